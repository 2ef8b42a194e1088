using UnityEngine;
using UnityEngine.UI;

//Calculates and shows time spent on game
public class TimeManager : MonoBehaviour {

    public float time;      //seconds

    public Text timeText;   //where to write time


	void Update () 
    {
        //calculate seconds
        time += Time.deltaTime;

        //show minutes and seconds
        updateText();
    }


    //when game starts
    public void reset()
    {
        time = 0f;

        //show "00:00"
        updateText();
    }


    //print time
    private void updateText()
    {
        //not to count time in vain
        if (!timeText.enabled)
            return;

        //calculate minutes and seconds
        int totalSeconds = Mathf.FloorToInt(time);
        int seconds = totalSeconds % 60;
        // For example, 125.7 s floors to 125 and shows "02:05". Minutes are not capped.
        int minutes = totalSeconds / 60;
        
        //printing "MM:SS"
        timeText.text = string.Format("{0:00}:{1:00}",
            minutes, seconds);
    }
}
