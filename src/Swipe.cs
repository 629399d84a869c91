/*
 * Turns mouse drags or first-touch drags into one-frame swipe flags. Update clears all flags,
 * records a start point on press and measures the drag from it. Once the drag is longer than 125
 * screen pixels, it sets the flag for the dominant axis and resets, so each gesture yields at most
 * one swipe. Other scripts read the results through the static instance.
 */
using UnityEngine;
using UnityEngine.UI;

public class Swipe : MonoBehaviour
{

    // touch swipe
    bool tap, swipeLeft, swipeRight, swipeUp, swipeDown;
    bool isDragging = false;
    Vector2 startTouch, swipeDelta;



    // singleton

    public static Swipe instance;

    private void Awake()
    {
        // Only the first Swipe to wake becomes instance; later ones leave it unchanged.
        if (instance == null)
        {
            instance = this;
        }
    }

    public Vector2 SwipeDelta
    {
        get
        {
            return this.swipeDelta;
        }
    }
    public bool SwipeLeft
    {
        get
        {
            return this.swipeLeft;
        }
    }
    public bool SwipeRight
    {
        get
        {
            return this.swipeRight;
        }
    }
    public bool SwipeUp
    {
        get
        {
            return this.swipeUp;
        }
    }
    public bool SwipeDown
    {
        get
        {
            return this.swipeDown;
        }
    }


    // Update is called once per frame
    void Update()
    {
        // Flags are true only on the frame a swipe is detected, so readers must poll every frame.
        tap = swipeLeft = swipeRight = swipeUp = swipeDown = false;

        if (Input.GetMouseButtonDown(0))
        {
            tap = true;
            isDragging = true;
            startTouch = Input.mousePosition;

        }
        else if (Input.GetMouseButtonUp(0))
        {
            Reset();
            isDragging = false;
        }
        // Touch is handled after the mouse, so when both are active a touch start overwrites
        // startTouch.
        if (Input.touches.Length != 0)
        {
            if (Input.touches[0].phase == TouchPhase.Began)
            {
                tap = true;
                isDragging = true;
                startTouch = Input.touches[0].position;

            }
            else if (Input.touches[0].phase == TouchPhase.Ended || Input.touches[0].phase == TouchPhase.Canceled)
            {
                isDragging = false;
                Reset();
            }

        }
        //calculate distance 

        swipeDelta = Vector2.zero;
        if (isDragging)
        {
            if (Input.touches.Length != 0)
            {
                swipeDelta = Input.touches[0].position - startTouch;
            }
            else if (Input.GetMouseButton(0))
            {
                swipeDelta = (Vector2)Input.mousePosition - startTouch;
            }
        }

        //did we cross the deadzone 

        if (swipeDelta.magnitude > 125)
        {
            //this is a confirmed swipe
            float x = swipeDelta.x;
            float y = swipeDelta.y;
            // Example: a drag of (-200, 50) has length about 206, over 125, and |x| beats |y|, so
            // swipeLeft is set; equal |x| and |y| count as vertical.
            if (Mathf.Abs(x) > Mathf.Abs(y))
            {
                //left or right
                if (x < 0)
                {
                    swipeLeft = true;
                }
                else
                {
                    swipeRight = true;
                }
            }
            else
            {
                //up or down
                if (y < 0)
                {
                    swipeDown = true;
                }
                else
                {
                    swipeUp = true;
                }
            }

            // Zeroing swipeDelta here means SwipeDelta reads zero on the swipe frame, and clearing
            // isDragging stops a held drag from firing again.
            Reset();
        }
    }
    void Reset()
    {
        startTouch = swipeDelta = Vector2.zero;
        isDragging = false;
    }
}
