/*
 * Keeps a transform on a sphere around a center point, moving it by free horizontal orbit, clamped
 * vertical orbit and clamped zoom.
 */
using UnityEngine;

//Move point on sphere's surface
public class SphericalSurfaceMover : MonoBehaviour 
{
    public Transform center; //point sphere rotates around
    public float maxVerticalAngle, minVerticalAngle; //vertical rotation limits
    public float minRadius, maxRadius; //zoom limits

    [SerializeField] float verticalAngle, radius;


    //getters
    public float Radius { get { return radius; } }


    //change radius
    public void setRadius(float r)
    {
        float oldRadius = radius;
        radius = Mathf.Clamp(r, minRadius, maxRadius);

        // Scales the offset from center by new over old radius, e.g. 4 to 6 stretches it 1.5
        // times, same direction.
        transform.position = center.position + radius / oldRadius * (transform.position - center.position);
    }


    //left-right rotation
    public void rotateHorizontal(float angle)
    {
        transform.RotateAround(center.position, Vector3.up, angle);
    }


    //up-down rotation
    public void rotateVertical(float angle)
    {
        float oldVerticalAngle = verticalAngle;
        verticalAngle = Mathf.Clamp(verticalAngle + angle, minVerticalAngle, maxVerticalAngle);

        // Turns only by the clamped change, so at a limit the step becomes zero; axis is the
        // object's local right.
        transform.RotateAround(center.position, transform.TransformDirection(Vector3.right), verticalAngle - oldVerticalAngle);
    }
}
