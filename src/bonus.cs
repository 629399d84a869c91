using UnityEngine;

public class bonus : MonoBehaviour {
    public static bonus instance;
    public int count;
    public static float timer;
    public bool _active;
    public float _x;
    public static int value;


    void Start()
    {
        if (instance == null)
        {
            instance = this;
        }

        count = 0;
    }
    /// <summary>
    /// Sets the shared static timer to a random value in [x, y); floats are passed, so the range
    /// excludes y.
    /// </summary>
    public rand Reset = (x, y) => timer = Random.Range(x, y);
     
    /// <summary>
    /// Returns x/y, and the timer subtracts it, so the timer goes down by timeScale/_x each frame.
    /// </summary>
    public Del decrement = (x,y ) => { return x / y; };

    public delegate float Del(float x,float y);
    public delegate void rand(float x, float y);

    
    void Update()
    {
        if (_active)
        {
                // The reset branch runs once the timer reaches or passes 0.
                if (timer > 0)
            {
                timer -= decrement(Time.timeScale, _x);
            }
                else if (timer <= 0)
            {
                Reset(2,6);
                _active = false;
            }
                
         
        }
     
    }
}
