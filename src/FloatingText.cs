using UnityEngine;

/// <summary>
/// On Start, shifts its object by offset and destroys it DestroyTime seconds later.
/// </summary>
public class FloatingText : MonoBehaviour {
    public float DestroyTime = 2f;
    public Vector3 offset = new Vector3(0, 2, 0);
    public bool b;
	// Use this for initialization
	void Start () {
        Destroy(gameObject, DestroyTime);
        transform.localPosition += offset;
    }
	

}
