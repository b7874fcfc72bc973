using UnityEngine;
using UnityEngine.UI;

public class myTextManager : MonoBehaviour {

    public static int score;

    private Text scoreText;

	// Use this for initialization
	void Start () {
        scoreText = GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update () {

        // A negative score is clamped to 0 before it is shown.
        if(score < 0)
        {
            score = 0;
        }

        scoreText.text = "" + score;

        if (score < 0)
        {
            score = 0;
        }
	}
}
