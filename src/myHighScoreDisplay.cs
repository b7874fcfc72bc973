/*
 * Shows the best score. It is read from PlayerPrefs at Start and saved again whenever the static
 * score in myTextManager reaches or passes it.
 */
using UnityEngine;
using UnityEngine.UI;

public class myHighScoreDisplay : MonoBehaviour {

    public static int highScore;

    private Text highScoreText;

	// Use this for initialization
	void Start () {
        highScoreText = GetComponent<Text>();

        PlayerPrefs.GetInt("highSore");
        highScore = PlayerPrefs.GetInt("highScore");
	}
	
	// Update is called once per frame
	void Update () {
        if (myTextManager.score >= highScore)
        {
            highScore = myTextManager.score;

            PlayerPrefs.SetInt("highScore", highScore);
        }
        highScoreText.text = "" + highScore;
	}
}
