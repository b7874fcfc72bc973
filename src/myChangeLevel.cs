/*
 * Ends a level once the player is within 4 units of this object: the level index drawn at Start
 * picks which of seven scenes is loaded, right after an ad is shown. The index is kept in a static
 * field, so the out-of-time and stat scenes read the same value after a scene change.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class myChangeLevel : MonoBehaviour {

	private float playerDistance;

	/// <summary>
	/// Static, so it survives scene loads and other scripts can read it.
	/// </summary>
	public static int randomLevel;

	public Transform playerPosition;

	// Use this for initialization
	void Start () {
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
        // Integer Random.Range leaves out the upper bound, so the result is 0 to 6, one per scene
        // below; for example, 3 loads level4new.
        randomLevel = Random.Range(0, 7);
	}
	
	// Update is called once per frame
	void Update () {

        

        playerDistance = Vector3.Distance(playerPosition.position, transform.position);

        // This is the world-space distance between the two positions, checked every frame, so the
        // switch fires on the first frame the player is close enough.
        if (playerDistance <= 4)
        {
            if (randomLevel == 0)
            {
                Advertisement.Show();
                Application.LoadLevel("level1new");
            }

            if (randomLevel == 1)
            {
                Advertisement.Show();
                Application.LoadLevel("level2new");
            }

            if (randomLevel == 2)
            {
                Advertisement.Show();
                Application.LoadLevel("level3new");
            }

            if (randomLevel == 3)
            {
                Advertisement.Show();
                Application.LoadLevel("level4new");
            }

            if (randomLevel == 4)
            {
                Advertisement.Show();
                Application.LoadLevel("level5new");
            }

            if (randomLevel == 5)
            {
                Advertisement.Show();
                Application.LoadLevel("level6new");
            }

            if (randomLevel == 6)
            {
                Advertisement.Show();
                Application.LoadLevel("level7new");
            }
        }

	}
}
