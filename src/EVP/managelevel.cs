/*
 * Sets up one mission when the scene starts. Start reads the static sceneManager.level picked in
 * the menu and calls the matching levelN method. That method switches on the mission's root object
 * and places the player at its start. Missions 1 to 10 copy position and rotation from a marker
 * object each. Missions 11 to 15 use fixed world coordinates and turn only around Y. Only the
 * chosen mission object is switched on; the others keep whatever active state the scene gave them.
 */
using UnityEngine;

namespace EVP
{
    /// <summary>
    /// L1 to L15 are the mission roots and ref1 to ref10 the spawn markers for missions 1 to 10.
    /// Each must be assigned in the Inspector for any mission that uses it, or the matching levelN
    /// fails on an unassigned reference before the player is moved.
    /// </summary>
    public class managelevel : MonoBehaviour
    {

        public GameObject L1;
        public GameObject L2;
        public GameObject L3;
        public GameObject L4;
        public GameObject L5;
        public GameObject L6;
        public GameObject L7;
        public GameObject L8;
        public GameObject L9;
        public GameObject L10;
        public GameObject L11;
        public GameObject L12;
        public GameObject L13;
        public GameObject L14;
        public GameObject L15;
        /// <summary>
        /// The player's transform is overwritten rather than offset, so wherever the scene first
        /// placed the player is discarded once a mission method runs.
        /// </summary>
        public GameObject player;
        public GameObject ref1;
        public GameObject ref2;
        public GameObject ref3;
        public GameObject ref4;
        public GameObject ref5;
        public GameObject ref6;
        public GameObject ref7;
        public GameObject ref8;
        public GameObject ref9;
        public GameObject ref10;
        public bool c;

        public AudioClip impact;
        public AudioSource audioSrc;

        // Use this for initialization
        void Start()
        {

            // level is static and set by sceneManager before the scene loads. A value outside 1 to
            // 15, such as the default 0 when no mission button ran, matches no branch. In that
            // case no mission object is switched on and the player stays where the scene put it.
            if (sceneManager.level == 1)
            {
                level1();
            }
            else if (sceneManager.level == 2)
            {
                level2();
            }
            else if (sceneManager.level == 3)
            {
                level3();
            }
            else if (sceneManager.level == 4)
            {
                level4();
            }
            else if (sceneManager.level == 5)
            {
                level5();
            }
            else if (sceneManager.level == 6)
            {
                level6();
            }
            else if (sceneManager.level == 7)
            {
                level7();
            }
            else if (sceneManager.level == 8)
            {
                level8();
            }
            else if (sceneManager.level == 9)
            {
                level9();
            }
            else if (sceneManager.level == 10)
            {
                level10();
            }
            else if (sceneManager.level == 11)
            {
                level11();
            }
            else if (sceneManager.level == 12)
            {
                level12();
            }
            else if (sceneManager.level == 13)
            {
                level13();
            }
            else if (sceneManager.level == 14)
            {
                level14();
            }
            else if (sceneManager.level == 15)
            {
                level15();
            }

        }

        // Update is called once per frame
        void Update()
        {

        }

        public void level1()
        {
            L1.SetActive(true);
            Debug.Log("1 is called");
            // Both position and rotation come from ref1, so moving or turning that marker in the
            // scene changes the spawn without touching code. Missions 2 to 10 work the same way,
            // each with its own marker.
            player.transform.position = ref1.transform.position;
            player.transform.rotation = ref1.transform.rotation;
        }

        public void level2()
        {
            L2.SetActive(true);
            player.transform.position = ref2.transform.position;
            player.transform.rotation = ref2.transform.rotation;
        }

        public void level3()
        {
            L3.SetActive(true);
            player.transform.position = ref3.transform.position;
            player.transform.rotation = ref3.transform.rotation;
        }

        public void level4()
        {
            L4.SetActive(true);
            player.transform.position = ref4.transform.position;
            player.transform.rotation = ref4.transform.rotation;
        }

        public void level5()
        {
            L5.SetActive(true);
            player.transform.position = ref5.transform.position;
            player.transform.rotation = ref5.transform.rotation;
        }

        public void level6()
        {
            L6.SetActive(true);
            player.transform.position = ref6.transform.position;
            player.transform.rotation = ref6.transform.rotation;
        }

        public void level7()
        {
            L7.SetActive(true);
            player.transform.position = ref7.transform.position;
            player.transform.rotation = ref7.transform.rotation;
        }
        public void level8()
        {
            L8.SetActive(true);
            player.transform.position = ref8.transform.position;
            player.transform.rotation = ref8.transform.rotation;
        }

        public void level9()
        {
            L9.SetActive(true);
            player.transform.position = ref9.transform.position;
            player.transform.rotation = ref9.transform.rotation;
        }

        public void level10()
        {
            L10.SetActive(true);
            player.transform.position = ref10.transform.position;
            player.transform.rotation = ref10.transform.rotation;
        }

        public void level11()
        {
            L11.SetActive(true);
            // From mission 11 on the spawn is written as literals. Each uses the same height,
            // 9.420263, and a rotation only around Y, here 306.3201 degrees. Moving one of these
            // spawns means editing the numbers here.
            player.transform.position = new Vector3(375.2f, 9.420263f, 196.2f);
            player.transform.rotation = Quaternion.Euler(0, 306.3201f, 0);
        }

        public void level12()
        {
            L12.SetActive(true);
            player.transform.position = new Vector3(336.2718f, 9.420263f, 155.7524f);
            // Missions 12 and 13 share the 346-degree heading and differ only in their X and Z
            // coordinates.
            player.transform.rotation = Quaternion.Euler(0, 346, 0);
        }

        public void level13()
        {
            L13.SetActive(true);
            player.transform.position = new Vector3(319.38f, 9.420263f, 170.06f);
            player.transform.rotation = Quaternion.Euler(0, 346, 0);
        }

        public void level14()
        {
            L14.SetActive(true);
            // Missions 14 and 15 share the 273.84-degree heading; only their X and Z start points
            // differ.
            player.transform.position = new Vector3(415.13f, 9.420263f, 171.943f);
            player.transform.rotation = Quaternion.Euler(0, 273.84f, 0);
        }

        public void level15()
        {
            L15.SetActive(true);
            player.transform.position = new Vector3(400.21f, 9.420263f, 216.605f);
            player.transform.rotation = Quaternion.Euler(0, 273.84f, 0);
        }



    }

}
