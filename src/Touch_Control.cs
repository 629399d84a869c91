using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Holds no behaviour; Start and Update are empty.
/// </summary>
public class Touch_Control : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }



    // Update is called once per frame
    void Update()
    {
    }
}
