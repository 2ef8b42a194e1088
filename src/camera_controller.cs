using UnityEngine;

//Moves camera around the board
public class CameraController : MonoBehaviour
{
}
