/*
 * Each frame feeds the Horizontal and Vertical axes to the mover's rotations and shrinks its
 * radius by the scroll-wheel axis.
 */
using UnityEngine;

//Moves camera around the board
public class CameraController : MonoBehaviour
{
    public SphericalSurfaceMover mover;


    void Update()
    {
        mover.rotateHorizontal(Input.GetAxis("Horizontal"));
        mover.rotateVertical(Input.GetAxis("Vertical"));
        mover.setRadius(mover.Radius - Input.GetAxis("Mouse ScrollWheel"));
    }
}
