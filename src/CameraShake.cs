using System.Collections;
using UnityEngine;

public class CameraShake : MonoBehaviour {
    public IEnumerator shake(float duration, float magnitude)
    {
        // The z value is read here, but at the end x and y return to 0, not to the starting
        // position.
        Vector3 orginalPos = transform.localPosition;

        float elapsed = 0f;

        while (elapsed<duration)
        {
            float x = Random.Range(-1f, 1f) * magnitude;
            float y = Random.Range(-1f, 1f) * magnitude;

            transform.localPosition = new Vector3(x,y, orginalPos.z);
            elapsed += Time.deltaTime;
            // Waits one frame per step, so the shake lasts at least duration seconds of scaled
            // time.
            yield return null;
        }
        transform.localPosition = new Vector3(0, 0, 0);
    }

    
}
