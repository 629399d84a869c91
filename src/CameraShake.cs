using System.Collections;
using UnityEngine;

public class CameraShake : MonoBehaviour {
    public IEnumerator shake(float duration, float magnitude)
    {
        // The starting position is read here, and the camera returns to it at the end.
        Vector3 originalPos = transform.localPosition;

        float elapsed = 0f;

        while (elapsed<duration)
        {
            float x = Random.Range(-1f, 1f) * magnitude;
            float y = Random.Range(-1f, 1f) * magnitude;

            transform.localPosition = new Vector3(x,y, originalPos.z);
            elapsed += Time.deltaTime;
            // Waits one frame per step, so the shake lasts at least duration seconds of scaled
            // time.
            yield return null;
        }
        transform.localPosition = originalPos;
    }

    
}
