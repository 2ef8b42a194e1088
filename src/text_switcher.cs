using UnityEngine;
using UnityEngine.UI;

//Button that shows one of its options
public class TextSwitcher : MonoBehaviour
{
    public Text text;
    public string[] options;
    public int index; //option shown


    void Start()
    {
        text.text = options[index];
    }


    public void next()
    {
        // Wraps past the last option; Start then redraws the text.
        index = (index + 1) % options.Length;
        Start();
    }
}
