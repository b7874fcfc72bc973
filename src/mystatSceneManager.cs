/*
 * Stat screen: it sets the score to zero at Start and, after 1.5 seconds, a left click loads the
 * level picked by the stored myChangeLevel index, with no ad.
 */
using UnityEngine;

public class mystatSceneManager : MonoBehaviour {

	private float waitASecTimer;

	// Use this for initialization
	void Start () {
		waitASecTimer = 0f;
		// score is a static field, so setting it here makes the next level start counting from
		// zero.
		myTextManager.score = 0;
	}
	
	// Update is called once per frame
	void Update () {

		waitASecTimer += Time.deltaTime;

		// The 1.5 second wait ignores clicks made right after the scene opens; an index outside 0
		// to 6 matches no branch, and nothing loads.
		if(Input.GetMouseButtonDown(0) && waitASecTimer >= 1.5f)
		{
            if (myChangeLevel.randomLevel == 0)
            {
                Application.LoadLevel("level1new");
            }

            if (myChangeLevel.randomLevel == 1)
            {
                Application.LoadLevel("level2new");
            }

            if (myChangeLevel.randomLevel == 2)
            {
                Application.LoadLevel("level3new");
            }

            if (myChangeLevel.randomLevel == 3)
            {
                Application.LoadLevel("level4new");
            }

            if (myChangeLevel.randomLevel == 4)
            {
                Application.LoadLevel("level5new");
            }

            if (myChangeLevel.randomLevel == 5)
            {
                Application.LoadLevel("level6new");
            }

            if (myChangeLevel.randomLevel == 6)
            {
                Application.LoadLevel("level7new");
            }
		}
	}
}
