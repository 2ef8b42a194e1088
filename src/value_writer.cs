using UnityEngine;
using UnityEngine.UI;

//Writes value of slider into text and in game manager
public class ValueWriter : MonoBehaviour
{
    public Slider slider;                 //value
    public Text secondsText;             //window to show value
    public GameManager gameManager; //control of gameplay


    public void updateThinkingTime()
    {
        //write
        secondsText.text = slider.value + "sec";
        // Shows the raw slider value, for example 2.5 gives "2.5sec". The same value is passed on
        // unrounded.
        gameManager.thinkingTime = slider.value;
    }
}
