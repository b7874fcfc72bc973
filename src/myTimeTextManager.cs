/*
 * Counts a five-second timer down each frame, loads the outOfTime scene when it reaches zero, and
 * tints the text red at three seconds or less. Setting the static pauseTimerBool holds the timer
 * at 5 for five seconds before the countdown resumes.
 */
using UnityEngine;
using UnityEngine.UI;

public class myTimeTextManager : MonoBehaviour {

    public static float deadTimer;
    public static bool pauseTimerBool;
    public static float pauseTimerTimer;

    private float fadeSpeed;
    public static bool makeTextRed;

    private Text timeText;

	// Use this for initialization
	void Start () {

        fadeSpeed = 200f;

        makeTextRed = false;

        pauseTimerBool = false;

        deadTimer = 5f;
        pauseTimerTimer = 0f;

        timeText = GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update () {

        // Rounded to whole seconds; for example, 2.6 shows as 3.
        timeText.text = "" + Mathf.Round(deadTimer);

        if (pauseTimerBool == false)
        {
            deadTimer -= Time.deltaTime;
        }

        if (deadTimer <= 0)
        {
            Application.LoadLevel("outOfTime");
        }

        if (pauseTimerBool == true)
        {
            // While paused, the countdown is reset to 5 on every frame, and pauseTimerTimer
            // measures how long the pause has lasted.
            deadTimer = 5;

            pauseTimerTimer += Time.deltaTime;
        }
        if (pauseTimerTimer >= 5f)
        {
            pauseTimerTimer = 0;
            pauseTimerBool = false;
        } 

        if (makeTextRed == false)
        {
            // At 60 fps, 200 × deltaTime is about 3.3, and Lerp clamps t to 1, so the colour
            // switches in effectively one frame.
            timeText.color = Color.Lerp(timeText.color, Color.white, fadeSpeed * Time.deltaTime);
        }
        if(makeTextRed == true)
        {
            timeText.color = Color.Lerp(timeText.color, Color.red, fadeSpeed * Time.deltaTime);
        }

        if(deadTimer >= 3)
        {
            makeTextRed = false;
        }
        // At exactly 3 both checks match and this later one wins, so 3 counts as red.
        if(deadTimer <= 3)
        {
            makeTextRed = true;
        }
	}
}
