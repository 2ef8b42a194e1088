using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;


//Manages interface
public class UIManager : MonoBehaviour 
{
    public AudioSource victoryMusic;
    public TimeManager timeManager;
    public GameManager gameManager;
    public CameraController cameraController;
    public Text victoryColor; //name of color that won
    public GameObject timer; //time showed or not 
    /// <summary>
    /// Indexed by UIState value, so the order must match Main, Play, Paused, Options, Players2,
    /// Victory.
    /// </summary>
    public GameObject[] panels;

    public TextSwitcher showTime, sounds;
    public ControllerGetter2 getter2;


    /// <summary>
    /// Starts as Main (0), so the first changeState in Start hides and reshows the Main panel.
    /// </summary>
    private UIState currentState;
    //info about state of the moment and state before
    private UIState prevState;


	//show main menu at start
	void Start () 
    {
        // Touches no longer also raise mouse events.
        Input.simulateMouseWithTouches = false;
        changeState(UIState.Main);

        // Applies the current show-time setting at startup.
        updateShowTime();
	}
	

    private GameObject panel(int index)
    {
        return panels[index];
    }


    private GameObject panel(UIState state)
    {
        return panel((int)state);
    }


    //open category of menu
    private void changeState(UIState state)
    {
        //don't show former panel
        panel(currentState).SetActive(false);

        //show new panel
        panel(state).SetActive(true);

        //save states
        prevState = currentState;
        currentState = state;
    }


    public void mainMenu()
    {
        gameManager.enabled = false;
        timeManager.enabled = false;
        cameraController.enabled = false;

        changeState(UIState.Main);
    }


    public void victory(Color color)
    {
        gameManager.enabled = false;
        timeManager.enabled = false;

        // Unlike pause, the camera controller stays enabled. A color that is not matched below
        // keeps the previous text.
        changeState(UIState.Victory);

        //make all letters of given color
        victoryColor.color = color;

        //chose name in correct case
        if (color == Color.black)
            victoryColor.text = "BLACK";
        else if (color == Color.white)
            victoryColor.text = "WHITE";
        else if (color == Color.blue)
            victoryColor.text = "BLUE";
        else if (color == Color.cyan)
            victoryColor.text = "CYAN";
        else if (color == Color.green)
            victoryColor.text = "GREEN";
        else if (color == Color.magenta)
            victoryColor.text = "MAGENTA";
        else if (color == Color.red)
            victoryColor.text = "RED";
        else if (color == Color.yellow)
            victoryColor.text = "YELLOW";


        victoryMusic.Play();
    }
      

    //select parameters of new game for two players
    public void players2()
    {
        changeState(UIState.Players2);
    }


    //create new game
    public void newGame()
    {
        //demand to put off an ad if we can
        if (Advertisement.IsReady())
            Advertisement.Show();

        gameManager.newGame(getter2.getType1(), getter2.getColor1(), getter2.getType2(), getter2.getColor2());
        timeManager.reset();
        // Enables the gameplay components and switches to the Play panel.
        continueGame();
    }


    //make a pause
    public void pause()
    {
        gameManager.enabled = false;
        timeManager.enabled = false;
        cameraController.enabled = false;

        changeState(UIState.Paused);
    }


    //resume the game
    public void continueGame()
    {
        gameManager.enabled = true;
        timeManager.enabled = true;
        cameraController.enabled = true;

        changeState(UIState.Play);
    }


    //open menu
    public void options()
    {
        changeState(UIState.Options);
    }


    //return to previous menu
    public void back()
    {
        // Only one step of history. prevState then becomes the panel just left, so calling back
        // twice returns to it.
        changeState(prevState);
    }


    public void quit()
    {
        Application.Quit();
    }


    public void updateShowTime()
    {
        // Index 0 shows the timer; any other index hides it.
        if (showTime.index == 0)
            timer.SetActive(true);
        else
            timer.SetActive(false);
    }


    public void updateSounds()
    {
        // Index 0 gives full volume; any other index mutes all audio globally.
        if (sounds.index == 0)
            AudioListener.volume = 1f;
        else
            AudioListener.volume = 0f;
    }
}


//Menu categories
public enum UIState { Main, Play, Paused, Options, Players2, Victory };
