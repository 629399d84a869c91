using UnityEngine;

/// <summary>
/// Handles drag input and hit effects for the flung character; the first instance becomes
/// aim.instance.
/// </summary>
public class aim : MonoBehaviour
{
    public float fireForce;
    public static aim instance;
    public bool mousePressed;
    public Vector2 mouseStartPosition;
    public Vector2 mouseEndPosition;
    public Vector2 heading;
    public float distance;
    public Vector2 direction;
    public Rigidbody2D rigbody;

    public TimeManager timeManager;
    public CameraShake cameraShake;

    void Awake()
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

        if (Input.GetMouseButtonDown(0))
        {
            mousePressed = true;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            // Set on the frame the button goes down, so the start point is where the press began.
            mouseStartPosition = ray.origin;
        }
        if (Input.GetMouseButtonUp(0))
        {
            if (mousePressed)
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                mouseEndPosition = ray.origin;
                heading = mouseEndPosition - mouseStartPosition;
                distance = heading.magnitude;
                // When the drag distance is zero, the direction is zero.
                direction = heading.normalized;
                // The character is flung along the drag with fireForce.
                rigbody.velocity = direction * fireForce;
                mousePressed = false;
            }
        }
    }


    void OnTriggerEnter2D(Collider2D target)
    {


        // Every trigger except "Death" starts slow motion.
        if (target.tag != "Death")

        {
            timeManager.DoSlowMotion();
        }

        if (target.tag == "Tiger" || target.tag == "Eye")
        {
            StartCoroutine(cameraShake.shake(.05f, .05f));
        }

    }


}
