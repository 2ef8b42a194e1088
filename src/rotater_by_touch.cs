using UnityEngine;

//Used for camera and menu scroll
public class RotaterByTouch : MonoBehaviour
{
	// Update is called once per frame
	void Update ()
	{
        // Two or more fingers are ignored here.
        if (Input.touchCount == 1)
        {
            // Get movement of the finger since last frame
            Touch touch = Input.GetTouch(0);

            // Dragging across the full screen width turns the object one full turn about the
            // vertical axis.
            if (touch.phase == TouchPhase.Moved)
            {
                // Rotate the object
                gameObject.transform.Rotate(new Vector3(0f, -touch.deltaPosition.x * 360 / Screen.width, 0f));
            }
        }
    }
}
