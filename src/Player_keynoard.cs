/*
 * Moves a ball with a Rigidbody2D by drag-to-launch: newTouch records where a mouse press or the
 * first touch goes down and, on release, sets the velocity to speed along the drag. While a drag
 * that began with charge left in the DragSlow meter is held, Update asks TimeManager for slow
 * motion and drains the meter; otherwise the meter regains. The colour flags decide which edges
 * kill or clamp the ball in CheckBounds and which triggers reflect it in OnTriggerEnter2D.
 * mousePressed is set by newTouch and read by Update each frame.
 */
using UnityEngine;
using UnityEngine.UI;
public class Player_keynoard : MonoBehaviour
{
    [SerializeField]
    private float min_X = -2.45f;
    [SerializeField]
    private float max_X = 2.45f;
    /// <summary>
    /// Vertical limits; touching or passing either one ends the game for the purp, yellow, green,
    /// red and sky balls.
    /// </summary>
    private float max_Y = 5.12f;
    private float min_Y = -5.12f;
    public Rigidbody2D rigbody;
    /// <summary>
    /// Launch speed used only when a drag is released; each shield hit adds 1, so later launches
    /// are faster.
    /// </summary>
    public float speed = 3f;
    public static Player_keynoard instance;
    public Swipe swipControls;
    public bool purp, white, orange, yellow, red, green, blue, or_ye, dark, sky;
    public float fireForce;

    public bool mousePressed;
    public Vector2 mouseStartPosition, mouseEndPosition, heading;
    public float distance;
    public Vector2 direction;


    public Text Bounce;
    public TimeManager timeManager;
    public CameraShake cameraShake;

    [SerializeField]
    private float slowDownLength = 2f;


    private void Awake()
    {
        rigbody = GetComponent<Rigidbody2D>();
        if (instance == null)
        {
            instance = this;
        }
    }

    // Update is called once per frame
    void Update()
    {
        CheckBounds();

        newTouch();
        if (!mousePressed)
        {
            Time.timeScale += (1f / slowDownLength) * Time.unscaledDeltaTime;
            Time.timeScale = Mathf.Clamp(Time.timeScale, 0f, 1f);
            DragSlow.instance.Regain();
        }
        
        // This forces timeScale to 0 or 1 every frame, after the gradual recovery above, so that
        // recovery has no lasting effect; any slow motion comes only from DoSlowMotion below, and
        // never while the game is paused.
        if (Menus.isGamePaused == true)
        {
            Time.timeScale = 0f;
        }
        else { Time.timeScale = 1f; }

        // Slow motion runs only while a charged drag is held, the meter is above 0 and the game is
        // not paused, and InSlow is called on every such frame.
        if (mousePressed == true && DragSlow.instance.Slow.fillAmount > 0 && Menus.isGamePaused == false)
        {
            timeManager.DoSlowMotion();
            DragSlow.instance.InSlow();
        }
    }

    void newTouch()
    {
        // Only on the frame the button goes down, so the start point is where the drag began.
        if (Input.GetMouseButtonDown(0))
        {
            // A press that starts with an empty meter leaves mousePressed false, so its release
            // launches nothing and Update keeps regaining.
            if (DragSlow.instance.Slow.fillAmount <= 0)
            {
                mousePressed = false;
            }
            else
            {
                mousePressed = true;
            }
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            mouseStartPosition = ray.origin;
        }

        if (Input.GetMouseButtonUp(0) && mousePressed == true)
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            mouseEndPosition = ray.origin;
            // Example: a start of (0,0) and an end of (3,4) give heading (3,4), distance 5,
            // direction (0.6,0.8) and, with speed 3, velocity (1.8,2.4).
            heading = mouseEndPosition - mouseStartPosition;
            distance = heading.magnitude;
            // If start and end coincide, distance is 0 and direction is zero.
            direction = heading.normalized;
            // The ball is launched at speed along the drag.
            rigbody.velocity = speed * direction;
            mousePressed = false;
        }

        // Only the first touch is tracked, and it shares mousePressed and the start point with the
        // mouse path.
        if (Input.touches.Length > 0)
        {
            if (Input.touches[0].phase == TouchPhase.Began)
            {
                if (DragSlow.instance.Slow.fillAmount <= 0)
                {
                    mousePressed = false;
                }
                else
                {
                    mousePressed = true;
                }
                Ray ray = Camera.main.ScreenPointToRay(Input.touches[0].position);
                mouseStartPosition = ray.origin;
            }

            // Like the mouse, only a touch that began with charge in the meter counts; a canceled
            // touch ends the drag without a launch.
            if ((Input.touches[0].phase == TouchPhase.Ended || Input.touches[0].phase == TouchPhase.Canceled) && mousePressed == true)
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.touches[0].position);
                mouseEndPosition = ray.origin;
                heading = mouseEndPosition - mouseStartPosition;
                distance = heading.magnitude;
                direction = heading.normalized;
                if (Input.touches[0].phase == TouchPhase.Ended)
                {
                    rigbody.velocity = speed * direction;
                }
                mousePressed = false;
            }
        }



    }


    void Touch()  //Swipe/Tap controls
    {
        if (swipControls.SwipeLeft)
        {
            rigbody.velocity = new Vector2(-speed * direction.y, rigbody.velocity.y);
        }
        if (swipControls.SwipeRight)
        {
            rigbody.velocity =new Vector2(speed * direction.y, rigbody.velocity.y);
        }
        if (swipControls.SwipeUp)
        {
            rigbody.velocity = new Vector2(rigbody.velocity.x, speed * direction.x);
        }
        if (swipControls.SwipeDown)
        {
            rigbody.velocity = new Vector2(rigbody.velocity.x, -speed * direction.x);
        }
    }
    void Start()
    {
        // Gives direction unit length before any drag, about (0.707, 0.707).
        direction = Vector2.one.normalized;
        timeManager.DoSlowMotion();
    }
    /// <summary>
    /// Called by name through Invoke in CheckBounds, so renaming this method stops the call without
    /// a compile error.
    /// </summary>
    void dead()
    {
        Menus.instance.reason.text = "Off-Grid?!";
        Menus.instance._dead();
    }
    void CheckBounds()
    {
        Vector3 ballPos = transform.position;
        if (purp || yellow || green || red || sky)
        {
            if (ballPos.y <= min_Y || ballPos.y >= max_Y)
            {
                // Moving both the body and ballPos to the origin puts the ball back in range, so
                // dead is scheduled once rather than every frame, and the final transform write
                // keeps the ball at the origin.
                rigbody.position = new Vector2(0f, 0f);
                ballPos = new Vector3(0f, 0f, ballPos.z);
                Invoke("dead", 0.1f);
            }
        }
        if (white || orange || or_ye)
        {
            // Example: x = 3.0 is pinned to 2.45, and the velocity is left unchanged.
            if (ballPos.x <= min_X)
            {
                ballPos.x = min_X;
            }

            if (ballPos.x >= max_X)
            {
                ballPos.x = max_X;
            }
        }
        transform.position = ballPos;
    }
    void OnTriggerEnter2D(Collider2D target)
    {
        if (target.tag == "side")
        {
            // Negating x reflects the ball off a side; the other balls keep their velocity here.
            if (blue || dark || red || yellow || sky || green || purp)
            {
                rigbody.velocity = new Vector2(-rigbody.velocity.x, rigbody.velocity.y);
            }
        }
        if (target.tag == "wallBottom")
        {
            if (or_ye || orange || white || blue || dark)
            {
                rigbody.velocity = new Vector2(rigbody.velocity.x, -rigbody.velocity.y);
            }
        }
        if (target.tag == "topshield")
        {
            // Both shields reflect the ball vertically for every colour and raise speed by 1, so 3
            // becomes 4; the current velocity is not rescaled, and only the next launch uses the
            // new speed.
            rigbody.velocity = new Vector2(rigbody.velocity.x, -rigbody.velocity.y);
            speed = speed + 1;
        }
        if (target.tag == "bottomshield")
        {
            rigbody.velocity = new Vector2(rigbody.velocity.x, -rigbody.velocity.y);
            speed = speed + 1;
        }

    }
}
