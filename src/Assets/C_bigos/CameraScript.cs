/*
 * Fits the outline sprite inside the main orthographic camera at start, whatever the screen's
 * aspect ratio.
 */
using UnityEngine;

public class CameraScript : MonoBehaviour
{
    public SpriteRenderer outline;

    // Start is called before the first frame update
    void Start()
    {
        float screenRatio = (float)Screen.width / Screen.height;
        float targetRatio = outline.bounds.size.x / outline.bounds.size.y;

        if (screenRatio >= targetRatio)
        {
            Camera.main.orthographicSize = outline.bounds.size.y / 2;
        }
        else
        {
            // On a narrower screen the half-height is scaled up so the width fits, e.g. target 2
            // and screen 1.5 give a factor of 1.33.
            float differenceInSize = targetRatio / screenRatio;
            Camera.main.orthographicSize = outline.bounds.size.y / 2 * differenceInSize;
        }
    }
}
