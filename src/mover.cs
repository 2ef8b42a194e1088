using UnityEngine;

//Moves object to its target
public abstract class Mover : MonoBehaviour
{
    /// <summary>
    /// Must stay above zero, since SlideMover divides elapsed frame time by it.
    /// </summary>
    [SerializeField] float totalTime = .5f; //seconds to move

    protected Vector3 target;
    protected bool isMoving;


    //getters
    public float TotalTime { get { return totalTime; } }


    public abstract Vector3 Target { get; set; }
}


//Change position of pieces
public class SlideMover : Mover 
{
    public AudioSource audioSource; //sound to move

    private Vector3 distance;
    private float elapsedTime; //time that has passed since move started


    //set destination
    public override Vector3 Target
    {
        get
        {
            return target;
        }
        set
        {
            //if nowhere to go
            if (value == transform.position)
                return;

            //start the move
            audioSource.Play();
            // Update runs only while enabled, so starting a move re-enables it.
            enabled = true;
            target = value;
            isMoving = true;
            // The full offset to cover; each frame adds a deltaTime/TotalTime share of it.
            distance = Target - transform.localPosition;
            elapsedTime = 0f;
        }
    }


    //move smoothly
    void Update()
    {
        elapsedTime += Time.deltaTime;

        //end the move
        if (elapsedTime >= TotalTime)
        {
            // Snap exactly onto the target, because summed per-frame steps can overshoot or fall
            // short.
            transform.localPosition = Target;
            isMoving = false;
            // Stops Update until Target is set again.
            enabled = false;
            return;
        }

        //move part of the way
        transform.localPosition += distance * (Time.deltaTime / TotalTime);
    }
}
