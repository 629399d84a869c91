/*
 * Destroys its GameObject DestroyTime seconds (2 by default) after Start.
 */
using UnityEngine;

public class Explosion : MonoBehaviour {

    public float DestroyTime = 2f;
    public Vector3 offset = new Vector3(0, 0, 0);
    // Use this for initialization
    void Start () {
        Destroy(gameObject, DestroyTime);
    }
    

}
