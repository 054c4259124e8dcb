/*
 * Plays one background track at a time from musics. The array needs at least seven entries,
 * because indices 0 to 6 are used. Start picks a random position and advances once. Each
 * changeTrack call then turns the previous track off and the next one on, wrapping from 6 back to
 * 0.
 */
using UnityEngine;

public class musicmanager : MonoBehaviour
{

    public GameObject[] musics;
    public int trackNo;
	// Use this for initialization
	void Start ()
    {
        // The integer Random.Range excludes its upper bound, giving 0 to 5. After changeTrack's
        // increment, the first track played is therefore 1 to 6.
        trackNo = Random.Range(0, 6);
        changeTrack();
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    public void changeTrack()
    {
        trackNo += 1;

        // Example: from 6 the increment gives 7, which wraps to 0. The branch below then enables
        // musics[0] and disables musics[6].
        if(trackNo == 7)
        {
            trackNo = 0;
        }

        if(trackNo == 0)
        {
            musics[0].SetActive(true);
            musics[6].SetActive(false);
        }
        else if (trackNo == 1)
        {
            musics[0].SetActive(false);
            musics[1].SetActive(true);
            musics[6].SetActive(false);
        }

        else if (trackNo == 2)
        {
            musics[1].SetActive(false);
            musics[2].SetActive(true);
        }

        else if (trackNo == 3)
        {
            musics[2].SetActive(false);
            musics[3].SetActive(true);
        }

        else if (trackNo == 4)
        {
            musics[3].SetActive(false);
            musics[4].SetActive(true);
        }

        else if (trackNo == 5)
        {
            musics[4].SetActive(false);
            musics[5].SetActive(true);
        }
        else if (trackNo == 6)
        {
            musics[5].SetActive(false);
            musics[6].SetActive(true);
        }
    }
}
