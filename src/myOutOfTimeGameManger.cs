/*
 * Out-of-time screen: it sets the score to zero at Start, then, after a two-second delay, a left
 * click shows an ad and loads the level whose index myChangeLevel stored.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class myOutOfTimeGameManger : MonoBehaviour {

	private float waitASecTimer;

	// Use this for initialization
	void Start () {
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
		// Restarting at zero each time the scene starts makes the delay count from when the scene
		// opens.
		waitASecTimer = 0f;
		myTextManager.score = 0;
	}
	
	// Update is called once per frame
	void Update () {
		waitASecTimer += Time.deltaTime;

		// Button 0 is the primary mouse button; the 2 second wait stops a click made as the scene
		// opens from moving on at once.
		if(Input.GetMouseButtonDown(0) && waitASecTimer >= 2f)
		{
            // Uses the index last written by myChangeLevel.Start and does not draw a new one, so
            // an index outside 0 to 6 loads nothing.
            if (myChangeLevel.randomLevel == 0)
            {
                Advertisement.Show();
                Application.LoadLevel("level1new");
            }

            if (myChangeLevel.randomLevel == 1)
            {
                Advertisement.Show();
                Application.LoadLevel("level2new");
            }

            if (myChangeLevel.randomLevel == 2)
            {
                Advertisement.Show();
                Application.LoadLevel("level3new");
            }

            if (myChangeLevel.randomLevel == 3)
            {
                Advertisement.Show();
                Application.LoadLevel("level4new");
            }

            if (myChangeLevel.randomLevel == 4)
            {
                Advertisement.Show();
                Application.LoadLevel("level5new");
            }

            if (myChangeLevel.randomLevel == 5)
            {
                Advertisement.Show();
                Application.LoadLevel("level6new");
            }

            if (myChangeLevel.randomLevel == 6)
            {
                Advertisement.Show();
                Application.LoadLevel("level7new");
            }
		}
	}
}
