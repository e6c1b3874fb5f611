/*
 * Moves the object in world X and Y each frame by the first touch's drag delta, times a fixed
 * speed and the frame time.
 */
using UnityEngine;

public class MoveControl : MonoBehaviour
{
    private const float speed = 3f;

    private void Update()
    {
        float h, v;
        this.GetMobile(out h, out v);

        this.transform.position += new Vector3(h, v) * speed * Time.deltaTime;
    }

    private void GetMobile(out float h, out float v)
    {
        if (Input.touchCount > 0)
        {
            Touch touch = Input.GetTouch(0);
            // Only a moving finger counts, so a touch that just began, is held still or has ended
            // gives zero and the object stops.
            if (touch.phase == TouchPhase.Moved)
            {
                Vector2 delta = Input.GetTouch(0).deltaPosition;
                h = delta.x;
                v = delta.y;

                return;
            }
        }

        h = v = 0f;
    }

    private void GetDesktop(out float h, out float v)
    {
        h = Input.GetAxis("Horizontal");
        v = Input.GetAxis("Vertical");
    }
}
