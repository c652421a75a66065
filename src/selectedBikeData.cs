/*
 * Runs a vehicle-selection scene. On a left click it raycasts from the main camera; if the hit
 * object's name matches one of five buses and the saved LevelsUnlocked count passes that bus's
 * threshold, it stores the matching truck name in the static selectedbike and loads the next
 * scene. Every frame it reads SelectCar.clickCount to choose a camera anchor and decide which lock
 * overlay shows. It also raises the current truck while dropping the others, and HandleCamera
 * eases this object toward the anchor. Start must run first because it finds the trucks and share
 * button by name and sizes the button.
 */
using UnityEngine;
using System.Collections;

public class selectedBikeData : MonoBehaviour
{
    /// <summary>
    /// Static, so the chosen truck name ("truck1" to "truck5") outlives the scene load that
    /// goToOtherLevel starts.
    /// </summary>
    public static string selectedbike;
    GameObject newtruck1;
    GameObject newtruck2;
    GameObject newtruck3;
    GameObject newtruck4;
    GameObject newtruck5;

    public GameObject lockTex2;
    public GameObject lockTex3;
    public GameObject lockTex4;
    public GameObject lockTex5;
    /// <summary>
    /// Static and shared with the coroutine, which hides it three seconds after it is tapped.
    /// </summary>
    private static GameObject fbShareButton;
    private GameObject fiveUnlock;
    private GameObject sevenUnlock;
    private GameObject eightUnlock;
    private GameObject nineUnlock;
    /// <summary>
    /// Intermediate ratios written by buttoncalculations and read in Start to size the share
    /// button; see buttoncalculations for the trace.
    /// </summary>
    float xval;
    float xdashval;
    float ydashval;
    float zval;
    /// <summary>
    /// Stays false until clickCount matches 0 to 4, so the camera holds still before any vehicle is
    /// shown.
    /// </summary>
    bool useCam;
    int bikesUnlocked = 0;
    public static bool cameFromLevelCompeter = false;

    RaycastHit hit = new RaycastHit();
    Ray ray = new Ray();
    public static selectedBikeData mee;
    public GameObject Cam1Pos;
    public GameObject Cam2Pos;
    public GameObject Cam3Pos;
    public GameObject Cam4Pos;
    public GameObject Cam5Pos;
    GameObject camPos;

    void Start()
    {
       
        newtruck1 = GameObject.Find("truck1");
        newtruck2 = GameObject.Find("truck2");
        newtruck3 = GameObject.Find("truck3");
        newtruck4 = GameObject.Find("truck4");
        newtruck5 = GameObject.Find("truck5");
        mee = this;
       
        fiveUnlock = GameObject.Find("5Unlock");
        sevenUnlock = GameObject.Find("7Unlock");
        eightUnlock = GameObject.Find("8Unlock");
        nineUnlock = GameObject.Find("9Unlock");

        fbShareButton = GameObject.Find("fbshare");

        // Sizes the button against a 1280 px reference width. The 480 passed as minscreen cancels
        // out of the result.
        buttoncalculations(fbShareButton.gameObject.guiTexture.pixelInset.width, fbShareButton.gameObject.guiTexture.pixelInset.height, 1280, 480);

        // Width becomes Screen.width * w / 1280 and height Screen.width * h / 1280, so the button
        // keeps its aspect and scales with screen width.
        fbShareButton.guiTexture.pixelInset = new Rect(0, 0, Screen.width / ydashval, Screen.width / zval);
        checkBikesLockStatus();
      
    }


 

    void xfun(float buttonwidth, float buttonheight)
    {
        xval = buttonwidth / buttonheight;
    }

    void xdashfun(float buttonwidth, float pageres, float minscreen)
    {
        xdashval = buttonwidth * minscreen / pageres;
    }

    void ydashfun(float minscreen, float xdashval)
    {
        ydashval = minscreen / xdashval;
    }

    void zfun()
    {
        zval = xval * ydashval;
    }


    /// <summary>
    /// Chains four helpers, each reading fields the previous one set, so their order matters. With
    /// w=128, h=64: xval = 2, xdashval = 128*480/1280 = 48, ydashval = 480/48 = 10, zval = 2*10 =
    /// 20. On a 1920-wide screen, Start then gets 1920/10 = 192 by 1920/20 = 96.
    /// </summary>
    void buttoncalculations(float buttonwidth, float buttonheight, float pageres, float minscreen)
    {
        xfun(buttonwidth, buttonheight);
        xdashfun(buttonwidth, pageres, minscreen);
        ydashfun(minscreen, xdashval);
        zfun();
    }


    void Update()
    {
        if (useCam)
        {

            HandleCamera();
        }


        if(Input.GetMouseButtonDown(0))
        {
            // The share-button check runs before the raycast, so one click can both open the store
            // page and select a bus behind it.
            movementcontrol(Input.mousePosition);
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if(Physics.Raycast(ray, out hit, 100))
            {
                // Names are distinct, so at most one branch fires. Bus1 has no unlock check; buses
                // 2 to 5 need LevelsUnlocked above 2, 3, 5 and 7.
                if (hit.transform.name == "Bus1")
                {
                    selectedbike = "truck1";
                    print(selectedbike + "got selected");
                    goToOtherLevel();
                }
                if (hit.transform.name == "Bus2" && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) > 2)
                {
                    selectedbike = "truck2";
                    goToOtherLevel();
                }
                if (hit.transform.name == "Bus3" && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) > 3)
                {
                    selectedbike = "truck3";
                    goToOtherLevel();
                }
                if (hit.transform.name == "Bus4" && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) > 5)
                {
                    selectedbike = "truck4";
                    goToOtherLevel();
                }
                if (hit.transform.name == "Bus5" && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) > 7)
                {
                    selectedbike = "truck5";
                    goToOtherLevel();
                }
                 
                
            }
        }

        
            // These blocks run every frame, not only on clicks, so the overlays and tweens keep
            // following clickCount as another script changes it.
            if (SelectCar.clickCount == 0)
            {
                useCam = true;
                camPos = Cam1Pos;
                // The first vehicle is always unlocked, so every overlay is hidden.
                lockTex2.gameObject.SetActive(false);
                lockTex3.gameObject.SetActive(false);
                lockTex4.gameObject.SetActive(false);
                lockTex5.gameObject.SetActive(false);
                iTween.MoveTo(newtruck2, iTween.Hash("y", -15, "time", 2));
                iTween.MoveTo(newtruck3, iTween.Hash("y", -15, "time", 2));
                iTween.MoveTo(newtruck4, iTween.Hash("y", -15, "time", 2));
                iTween.MoveTo(newtruck5, iTween.Hash("y", -15, "time", 2));
                iTween.MoveTo(newtruck1, iTween.Hash("y", 17, "time", 2));
                print("hi ...............1");
            }
            if (SelectCar.clickCount == 1)
            {
                useCam = true;
                camPos = Cam2Pos;
                // If unlocked, the other overlays are hidden but lockTex2 is left as Start's
                // checkBikesLockStatus set it. Otherwise only lockTex2 is shown. Cases 2 to 4
                // repeat this pattern with thresholds 3, 5 and 7.
                if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>2)
                {
                    lockTex3.gameObject.SetActive(false);
                    lockTex4.gameObject.SetActive(false);
                    lockTex5.gameObject.SetActive(false);
                }
                else
                {
                    lockTex2.gameObject.SetActive(true);
                    lockTex3.gameObject.SetActive(false);
                    lockTex4.gameObject.SetActive(false);
                    lockTex5.gameObject.SetActive(false);
                }
                // Drops the unselected trucks to y=-15 and lifts the selected one to y=17 over two
                // seconds.
                iTween.MoveTo(newtruck1, iTween.Hash("y", -15, "time", 2));
                iTween.MoveTo(newtruck3, iTween.Hash("y", -15, "time", 2));
                iTween.MoveTo(newtruck4, iTween.Hash("y", -15, "time", 2));
                iTween.MoveTo(newtruck5, iTween.Hash("y", -15, "time", 2));
                iTween.MoveTo(newtruck2, iTween.Hash("y", 17, "time", 2));
                print("hi ...............2");
               

            }
            if (SelectCar.clickCount == 2)
            {
                useCam = true;
                camPos = Cam3Pos;
                if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) > 3)
                {
                    lockTex2.gameObject.SetActive(false);
                    lockTex4.gameObject.SetActive(false);
                    lockTex5.gameObject.SetActive(false);
                }
                else
                {
                    lockTex3.gameObject.SetActive(true);
                    lockTex2.gameObject.SetActive(false);
                    lockTex4.gameObject.SetActive(false);
                    lockTex5.gameObject.SetActive(false);
                }
                iTween.MoveTo(newtruck1, iTween.Hash("y", -15, "time", 2));
                iTween.MoveTo(newtruck2, iTween.Hash("y", -15, "time", 2));
                iTween.MoveTo(newtruck4, iTween.Hash("y", -15, "time", 2));
                iTween.MoveTo(newtruck5, iTween.Hash("y", -15, "time", 2));
                iTween.MoveTo(newtruck3, iTween.Hash("y", 17, "time", 2));
                print("hi ...............3");
            }
            if (SelectCar.clickCount == 3)
            {
                useCam = true;
                camPos = Cam4Pos;
                if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) > 5)
                {
                    lockTex2.gameObject.SetActive(false);
                    lockTex3.gameObject.SetActive(false);
                    lockTex5.gameObject.SetActive(false);
                }
                else
                {
                    lockTex4.gameObject.SetActive(true);
                    lockTex2.gameObject.SetActive(false);
                    lockTex3.gameObject.SetActive(false);
                    lockTex5.gameObject.SetActive(false);
                }
                iTween.MoveTo(newtruck1, iTween.Hash("y", -15, "time", 2));
                iTween.MoveTo(newtruck2, iTween.Hash("y", -15, "time", 2));
                iTween.MoveTo(newtruck3, iTween.Hash("y", -15, "time", 2));
                iTween.MoveTo(newtruck5, iTween.Hash("y", -15, "time", 2));
                iTween.MoveTo(newtruck4, iTween.Hash("y", 17, "time", 2));
                print("hi ...............4");
            }
            if (SelectCar.clickCount == 4)
            {
                useCam = true;
                camPos = Cam5Pos;
                if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) > 7)
                {
                    lockTex2.gameObject.SetActive(false);
                    lockTex3.gameObject.SetActive(false);
                    lockTex4.gameObject.SetActive(false);
                }
                else
                {
                    lockTex5.gameObject.SetActive(true);
                    lockTex2.gameObject.SetActive(false);
                    lockTex3.gameObject.SetActive(false);
                    lockTex4.gameObject.SetActive(false);
                }
                iTween.MoveTo(newtruck1, iTween.Hash("y", -15, "time", 2));
                iTween.MoveTo(newtruck2, iTween.Hash("y", -15, "time", 2));
                iTween.MoveTo(newtruck3, iTween.Hash("y", -15, "time", 2));
                iTween.MoveTo(newtruck4, iTween.Hash("y", -15, "time", 2));
                iTween.MoveTo(newtruck5, iTween.Hash("y", 17, "time", 2));
                print("hi ...............5");
            }
         }


    void movementcontrol(Vector2 position)
    {
        // Tests the raw mouse position against the button's screen rectangle. Both use a
        // bottom-left origin, so no flip is needed.
        if(fbShareButton.guiTexture.GetScreenRect().Contains(position))
        {
            // Opens the store listing for the package name held in AdIDs.
            Application.OpenURL("market://details?id=" + AdIDs.GamePackageName);
            StartCoroutine(waitforgpclicked());
        }
    }
    IEnumerator waitforgpclicked()
    {
        yield return new WaitForSeconds(3);
        fbShareButton.gameObject.SetActive(false);
    }

    void goToOtherLevel()
    {
        // Reads Levelcomplete's flag, not this class's own static field of the same name. When it
        // is set, the player jumps straight to the next numbered level and the flag is cleared.
        if (Levelcomplete.cameFromLevelCompeter)
        {
            Application.LoadLevel(("LEVEL" + Levelcomplete.nextlevel));
            Levelcomplete.cameFromLevelCompeter = false;
        }
        else
        {
            // Otherwise it routes through the Loading scene, which reads Loading.levelName to know
            // its destination.
            Loading.levelName = "LevelSelect";
            Application.LoadLevel("Loading");
        }
    }
    /// <summary>
    /// Hides each overlay whose unlock threshold has been passed, touching only ones still active.
    /// It is public so other scripts can refresh lock state after progress changes.
    /// </summary>
    public void checkBikesLockStatus()
    {
        if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) > 2 && lockTex2.gameObject.activeInHierarchy)
        {

            lockTex2.SetActive(false);
        }

        if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) > 3 && lockTex3.gameObject.activeInHierarchy)
        {
            lockTex3.SetActive(false);
        }

        if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) > 5 && lockTex4.gameObject.activeInHierarchy)
        {
            lockTex4.SetActive(false);
        }

        if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) > 7 && lockTex5.gameObject.activeInHierarchy)
        {
            lockTex5.SetActive(false);
        }


        print("Status" + gameEnum.Truck2UnLocked + gameEnum.Truck3UnLocked + gameEnum.Truck3UnLocked + gameEnum.Truck4UnLocked);
    }

    void HandleCamera()
    {
            // Lerping by deltaTime*2 closes a fixed fraction of the remaining gap each frame,
            // about 3.3% at 60 fps, so motion eases out and only approaches the anchor. The target
            // sits 0.5 units right of the anchor on x.
            transform.position = Vector3.Lerp(transform.position, new Vector3(camPos.transform.position.x + .5f, camPos.transform.position.y, camPos.transform.position.z), Time.deltaTime * 2);
            transform.rotation = Quaternion.Lerp(transform.rotation, camPos.transform.rotation, Time.deltaTime * 2);
     }
}
