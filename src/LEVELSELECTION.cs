/*
 * Runs a paged level-select screen built from legacy GUITexture elements: ten level tiles, with a
 * lock overlay for each, shown as four pages of three, three, three and one tile. Start lays out
 * page 1, scales every element from a 1366x768 design size to the current screen, and hides the
 * locks of levels already unlocked. Update turns arrow presses into a page change, refreshes the
 * locks and has CheckIndex tween the page's tiles into three fixed slots while the rest move
 * off-screen. The same press is then tested against the back button and the tiles, which load the
 * menu, or the loading scene for an unlocked level.
 */
using UnityEngine;

public class LEVELSELECTION : MonoBehaviour
{

    /// <summary>
    /// The arrows move between the four pages; CheckIndex hides the left arrow on page 1 and the
    /// right arrow on page 4.
    /// </summary>
    public GUITexture leftarrow, rightarrow;

    public GUITexture Back_Btn;


    /// <summary>
    /// Pages hold tiles 1-3, 4-6 and 7-9, and page 4 holds level10 alone; tiles off the current
    /// page are moved to x -2 or 2 in viewport units, outside the visible 0 to 1 range.
    /// </summary>
    public GUITexture level1, level2, level3, level4, level5, level6, level7, level8, level9, level10;
    /// <summary>
    /// Each lockN is tweened to the same slot as levelN, so it sits over that tile; checkLocks
    /// hides the locks of unlocked levels.
    /// </summary>
    public GUITexture lock1, lock2, lock3, lock4, lock5, lock6, lock7, lock8, lock9, lock10;


    /// <summary>
    /// Arrows get clickColor on press and return to defaultColor when the button is released over
    /// them.
    /// </summary>
    private Color defaultColor = new Color(0.5f, 0.5f, 0.5f, 0.5f);
    private Color clickColor = new Color(0.15f, 0.15f, 0.15f, 0.416f);

    /// <summary>
    /// Reference resolution the pixel sizes in Sizers are given in; GuiTextureSizer divides by
    /// these to get a fraction of the real screen.
    /// </summary>
    private float buildTexPageWidth = 1366;
    private float buildTexPageHeight = 768;

    /// <summary>
    /// Guard for CheckIndex: set after a page has been laid out, and cleared by the arrow handlers
    /// just before they request a new layout.
    /// </summary>
    bool loadIndex;

    /// <summary>
    /// Current page, kept between 1 and 4 by the clamps in Update.
    /// </summary>
    int currentIndex;


    /// <summary>
    /// Lays out page 1 before sizing and lock checks; checkLocks runs last so locks already
    /// unlocked are hidden from the first frame.
    /// </summary>
    void Start()
    {

        currentIndex = 1;

        CheckIndex();

        Debug.Log(currentIndex);

        Sizers();

        checkLocks();

    }

    /// <summary>
    /// All tiles and locks share one 192x250 design size, so each lock covers its tile exactly at
    /// any resolution.
    /// </summary>
    void Sizers()
    {


        GuiTextureSizer(level1, 192, 250);
        GuiTextureSizer(level2, 192, 250);
        GuiTextureSizer(level3, 192, 250);
        GuiTextureSizer(level4, 192, 250);
        GuiTextureSizer(level5, 192, 250);
        GuiTextureSizer(level6, 192, 250);
        GuiTextureSizer(level7, 192, 250);
        GuiTextureSizer(level8, 192, 250);
        GuiTextureSizer(level9, 192, 250);
        GuiTextureSizer(level10, 192, 250);


        GuiTextureSizer(lock1, 192, 250);
        GuiTextureSizer(lock2, 192, 250);
        GuiTextureSizer(lock3, 192, 250);
        GuiTextureSizer(lock4, 192, 250);
        GuiTextureSizer(lock5, 192, 250);
        GuiTextureSizer(lock6, 192, 250);
        GuiTextureSizer(lock7, 192, 250);
        GuiTextureSizer(lock8, 192, 250);
        GuiTextureSizer(lock9, 192, 250);
        GuiTextureSizer(lock10, 192, 250);

        GuiTextureSizer(leftarrow, 123, 150);
        GuiTextureSizer(rightarrow, 123, 150);

        GuiTextureSizer(Back_Btn, 174, 89);

        // When reached from Start, loadIndex is already true from the earlier CheckIndex call, so
        // this call returns without moving anything.
        CheckIndex();
    }


/// <summary>
/// Tweens the current page into place using viewport coordinates: slots at x .15, .425 and .7, all
/// at y .3, so with a tile width of 192/1366, about .14, each pair of slots leaves a gap of about
/// .13. Incoming items wait 0.1 or 0.2 seconds while those sent off-screen with delay 0 start at
/// once, and the loadIndex guard makes the whole layout run once per page change.
/// </summary>
void CheckIndex(){

      if (!loadIndex){

        switch (currentIndex){

        case 1:

        iTween.MoveTo(level1.gameObject, iTween.Hash("x", .15, "y", .3f, "time", .2, "delay", .1, "easetype", "easeOutQuint"));
        iTween.MoveTo(level2.gameObject, iTween.Hash("x", .425f, "y", .3f, "time", .2, "delay", .1, "easetype", "easeOutQuint"));
        iTween.MoveTo(level3.gameObject, iTween.Hash("x", .7, "y", .3f, "time", .2, "delay", .1, "easetype", "easeOutQuint"));





        // Once these moves end the tiles sit left of the screen, so their screen rects can no
        // longer contain a click and MovementControl cannot load them.
        iTween.MoveTo(level4.gameObject, iTween.Hash("x", -2, "y", .3f, "time", .2, "delay", 0, "islocal", true, "easetype", "easeOutQuint"));
        iTween.MoveTo(level5.gameObject, iTween.Hash("x", -2f, "y", .3f, "time", .2, "delay", 0, "islocal", true, "easetype", "easeOutQuint"));
        iTween.MoveTo(level6.gameObject, iTween.Hash("x", -2f, "y", .3f, "time", .2, "delay", 0, "islocal", true, "easetype", "easeOutQuint"));
        iTween.MoveTo(level7.gameObject, iTween.Hash("x", -2, "y", .3f, "time", .2, "delay", 0, "islocal", true, "easetype", "easeOutQuint"));
        iTween.MoveTo(level8.gameObject, iTween.Hash("x", -2f, "y", .3f, "time", .2, "delay", 0, "islocal", true, "easetype", "easeOutQuint"));
        iTween.MoveTo(level9.gameObject, iTween.Hash("x", -2f, "y", .3f, "time", .2, "delay", 0, "islocal", true, "easetype", "easeOutQuint"));
        iTween.MoveTo(level10.gameObject, iTween.Hash("x", -2, "y", .3f, "time", .2, "delay", .2, "easetype", "easeOutQuint"));



        // Page 1 is the first page, so there is nothing to go back to.
        leftarrow.gameObject.SetActive(false);

        // Level1 loads in MovementControl without an unlock check, so its lock is moved away and
        // deactivated.
        iTween.MoveTo(lock1.gameObject, iTween.Hash("x", -2, "y", .3f, "time", .2, "delay", .1, "easetype", "easeOutQuint"));

        lock1.gameObject.SetActive(false);

        // Locks 2 and 3 follow their tiles whether or not checkLocks has already deactivated them.
        iTween.MoveTo(lock2.gameObject, iTween.Hash("x", .425f, "y", .3f, "time", .2, "delay", .1, "easetype", "easeOutQuint"));
       
        iTween.MoveTo(lock3.gameObject, iTween.Hash("x", .7, "y", .3f, "time", .2, "delay", .1, "easetype", "easeOutQuint"));
       





        iTween.MoveTo(lock4.gameObject, iTween.Hash("x", -2, "y", .3f, "time", .2, "delay", 0, "islocal", true, "easetype", "easeOutQuint"));
        iTween.MoveTo(lock5.gameObject, iTween.Hash("x", -2f, "y", .3f, "time", .2, "delay", 0, "islocal", true, "easetype", "easeOutQuint"));
        iTween.MoveTo(lock6.gameObject, iTween.Hash("x", -2f, "y", .3f, "time", .2, "delay", 0, "islocal", true, "easetype", "easeOutQuint"));
        iTween.MoveTo(lock7.gameObject, iTween.Hash("x", -2, "y", .3f, "time", .2, "delay", 0, "islocal", true, "easetype", "easeOutQuint"));
        iTween.MoveTo(lock8.gameObject, iTween.Hash("x", -2f, "y", .3f, "time", .2, "delay", 0, "islocal", true, "easetype", "easeOutQuint"));
        iTween.MoveTo(lock9.gameObject, iTween.Hash("x", -2f, "y", .3f, "time", .2, "delay", 0, "islocal", true, "easetype", "easeOutQuint"));
        iTween.MoveTo(lock10.gameObject, iTween.Hash("x", -2, "y", .3f, "time", .2, "delay", .2, "easetype", "easeOutQuint"));


        break;
          

        // Page 2: tiles 4-6 take the slots, tiles 1-3 and 7-9 leave to the right (x 2) and level10
        // to the left.
        case 2:

        iTween.MoveTo(level7.gameObject, iTween.Hash("x", 2, "y", .3f, "time", .2, "delay", .2, "islocal", true, "easetype", "easeOutQuint"));
        iTween.MoveTo(level8.gameObject, iTween.Hash("x", 2f, "y", .3f, "time", .2, "delay", .2, "islocal", true, "easetype", "easeOutQuint"));
        iTween.MoveTo(level9.gameObject, iTween.Hash("x", 2, "y", .3f, "time", .2, "delay", .2, "islocal", true, "easetype", "easeOutQuint"));

        // Deactivated so MovementControl ignores them, since it also requires tiles 7-9 to be
        // active; case 3 turns them back on.
        level7.gameObject.SetActive(false);
        level8.gameObject.SetActive(false);
        level9.gameObject.SetActive(false);


        print("2nd index");

        iTween.MoveTo(level4.gameObject, iTween.Hash("x", .15, "y", .3f, "time", .2, "delay", .2, "easetype", "easeOutQuint"));
        iTween.MoveTo(level5.gameObject, iTween.Hash("x", .425f, "y", .3f, "time", .2, "delay", .2, "easetype", "easeOutQuint"));
        iTween.MoveTo(level6.gameObject, iTween.Hash("x", .7, "y", .3f, "time", .2, "delay", .2, "easetype", "easeOutQuint"));





        iTween.MoveTo(level1.gameObject, iTween.Hash("x", 2f, "y", .3f, "time", .2, "delay", 0, "islocal", true, "easetype", "easeOutQuint"));
        iTween.MoveTo(level2.gameObject, iTween.Hash("x", 2f, "y", .3f, "time", .2, "delay", 0, "islocal", true, "easetype", "easeOutQuint"));
        iTween.MoveTo(level3.gameObject, iTween.Hash("x", 2f, "y", .3f, "time", .2, "delay", 0, "islocal", true, "easetype", "easeOutQuint"));
        iTween.MoveTo(level10.gameObject, iTween.Hash("x", -2, "y", .3f, "time", .2, "delay", .2, "easetype", "easeOutQuint"));



        // Page 2 can be reached from page 1, where the left arrow was hidden, so both arrows are
        // switched on again.
        leftarrow.gameObject.SetActive(true);
        rightarrow.gameObject.SetActive(true);

        iTween.MoveTo(lock4.gameObject, iTween.Hash("x", .15, "y", .3f, "time", .2, "delay", .2, "easetype", "easeOutQuint"));

        


        iTween.MoveTo(lock5.gameObject, iTween.Hash("x", .425f, "y", .3f, "time", .2, "delay", .2, "easetype", "easeOutQuint"));

        

        iTween.MoveTo(lock6.gameObject, iTween.Hash("x", .7, "y", .3f, "time", .2, "delay", .2, "easetype", "easeOutQuint"));



        iTween.MoveTo(lock1.gameObject, iTween.Hash("x", -2, "y", .3f, "time", .2, "delay", 0, "islocal", true, "easetype", "easeOutQuint"));
        iTween.MoveTo(lock2.gameObject, iTween.Hash("x", -2f, "y", .3f, "time", .2, "delay", 0, "islocal", true, "easetype", "easeOutQuint"));
        iTween.MoveTo(lock3.gameObject, iTween.Hash("x", -2f, "y", .3f, "time", .2, "delay", 0, "islocal", true, "easetype", "easeOutQuint"));



        iTween.MoveTo(lock7.gameObject, iTween.Hash("x", -2, "y", .3f, "time", .2, "delay", .2, "easetype", "easeOutQuint"));
        iTween.MoveTo(lock8.gameObject, iTween.Hash("x", -2f, "y", .3f, "time", .2, "delay", .2, "easetype", "easeOutQuint"));
        iTween.MoveTo(lock9.gameObject, iTween.Hash("x", -2, "y", .3f, "time", .2, "delay", .2, "easetype", "easeOutQuint"));
        iTween.MoveTo(lock10.gameObject, iTween.Hash("x", -2, "y", .3f, "time", .2, "delay", .2, "easetype", "easeOutQuint"));

        break;


        // Page 3 reactivates tiles 7-9 first, because page 2 deactivated them and MovementControl
        // only accepts clicks on them while active.
        case 3:

        level7.gameObject.SetActive(true);
        level8.gameObject.SetActive(true);
        level9.gameObject.SetActive(true);

        iTween.MoveTo(level7.gameObject, iTween.Hash("x", .15, "y", .3f, "time", .2, "delay", .2, "easetype", "easeOutQuint"));
        iTween.MoveTo(level8.gameObject, iTween.Hash("x", .425f, "y", .3f, "time", .2, "delay", .2, "easetype", "easeOutQuint"));
        iTween.MoveTo(level9.gameObject, iTween.Hash("x", .7, "y", .3f, "time", .2, "delay", .2, "easetype", "easeOutQuint"));





        iTween.MoveTo(level1.gameObject, iTween.Hash("x", -2, "y", .3f, "time", .2, "delay", 0, "islocal", true, "easetype", "easeOutQuint"));
        iTween.MoveTo(level2.gameObject, iTween.Hash("x", -2f, "y", .3f, "time", .2, "delay", 0, "islocal", true, "easetype", "easeOutQuint"));
        iTween.MoveTo(level3.gameObject, iTween.Hash("x", -2f, "y", .3f, "time", .2, "delay", 0, "islocal", true, "easetype", "easeOutQuint"));
        iTween.MoveTo(level4.gameObject, iTween.Hash("x", -2, "y", .3f, "time", .2, "delay", 0, "islocal", true, "easetype", "easeOutQuint"));
        iTween.MoveTo(level5.gameObject, iTween.Hash("x", -2f, "y", .3f, "time", .2, "delay", 0, "islocal", true, "easetype", "easeOutQuint"));
        iTween.MoveTo(level6.gameObject, iTween.Hash("x", -2f, "y", .3f, "time", .2, "delay", 0, "islocal", true, "easetype", "easeOutQuint"));
        iTween.MoveTo(level10.gameObject, iTween.Hash("x", -2, "y", .3f, "time", .2, "delay", .2, "easetype", "easeOutQuint"));



        // Page 3 can be reached from page 4, which hid the right arrow, so both arrows are shown
        // again.
        leftarrow.gameObject.SetActive(true);
        rightarrow.gameObject.SetActive(true);

        iTween.MoveTo(lock7.gameObject, iTween.Hash("x", .15, "y", .3f, "time", .2, "delay", .2, "easetype", "easeOutQuint"));

        


        iTween.MoveTo(lock8.gameObject, iTween.Hash("x", .425f, "y", .3f, "time", .2, "delay", .2, "easetype", "easeOutQuint"));

        

        iTween.MoveTo(lock9.gameObject, iTween.Hash("x", .7, "y", .3f, "time", .2, "delay", .2, "easetype", "easeOutQuint"));



        iTween.MoveTo(lock1.gameObject, iTween.Hash("x", -2, "y", .3f, "time", .2, "delay", 0, "islocal", true, "easetype", "easeOutQuint"));
        iTween.MoveTo(lock2.gameObject, iTween.Hash("x", -2f, "y", .3f, "time", .2, "delay", 0, "islocal", true, "easetype", "easeOutQuint"));
        iTween.MoveTo(lock3.gameObject, iTween.Hash("x", -2f, "y", .3f, "time", .2, "delay", 0, "islocal", true, "easetype", "easeOutQuint"));



        iTween.MoveTo(lock4.gameObject, iTween.Hash("x", -2, "y", .3f, "time", .2, "delay", 0, "islocal", true, "easetype", "easeOutQuint"));
        iTween.MoveTo(lock5.gameObject, iTween.Hash("x", -2f, "y", .3f, "time", .2, "delay", 0, "islocal", true, "easetype", "easeOutQuint"));
        iTween.MoveTo(lock6.gameObject, iTween.Hash("x", -2f, "y", .3f, "time", .2, "delay", 0, "islocal", true, "easetype", "easeOutQuint"));
        iTween.MoveTo(lock10.gameObject, iTween.Hash("x", -2, "y", .3f, "time", .2, "delay", .2, "easetype", "easeOutQuint"));

        break;

        // Page 4 shows level10 alone in the middle slot (.425) and sends every other tile and lock
        // to the left.
        case 4:

        iTween.MoveTo(level10.gameObject, iTween.Hash("x", .425, "y", .3f, "time", .2, "delay", .2, "easetype", "easeOutQuint"));





        iTween.MoveTo(level1.gameObject, iTween.Hash("x", -2, "y", .3f, "time", .2, "delay", 0, "islocal", true, "easetype", "easeOutQuint"));
        iTween.MoveTo(level2.gameObject, iTween.Hash("x", -2f, "y", .3f, "time", .2, "delay", 0, "islocal", true, "easetype", "easeOutQuint"));
        iTween.MoveTo(level3.gameObject, iTween.Hash("x", -2f, "y", .3f, "time", .2, "delay", 0, "islocal", true, "easetype", "easeOutQuint"));
        iTween.MoveTo(level4.gameObject, iTween.Hash("x", -2, "y", .3f, "time", .2, "delay", 0, "islocal", true, "easetype", "easeOutQuint"));
        iTween.MoveTo(level5.gameObject, iTween.Hash("x", -2f, "y", .3f, "time", .2, "delay", 0, "islocal", true, "easetype", "easeOutQuint"));
        iTween.MoveTo(level6.gameObject, iTween.Hash("x", -2f, "y", .3f, "time", .2, "delay", 0, "islocal", true, "easetype", "easeOutQuint"));
        iTween.MoveTo(level7.gameObject, iTween.Hash("x", -2, "y", .3f, "time", .2, "delay", 0, "islocal", true, "easetype", "easeOutQuint"));
        iTween.MoveTo(level8.gameObject, iTween.Hash("x", -2f, "y", .3f, "time", .2, "delay", 0, "islocal", true, "easetype", "easeOutQuint"));
        iTween.MoveTo(level9.gameObject, iTween.Hash("x", -2f, "y", .3f, "time", .2, "delay", 0, "islocal", true, "easetype", "easeOutQuint"));


        // The clamp in Update only reaches page 4 from page 3, so the left arrow is still active
        // from that layout.
        rightarrow.gameObject.SetActive(false);

        iTween.MoveTo(lock10.gameObject, iTween.Hash("x", .425, "y", .3f, "time", .2, "delay", .2, "easetype", "easeOutQuint"));





        iTween.MoveTo(lock1.gameObject, iTween.Hash("x", -2, "y", .3f, "time", .2, "delay", 0, "islocal", true, "easetype", "easeOutQuint"));
        iTween.MoveTo(lock2.gameObject, iTween.Hash("x", -2f, "y", .3f, "time", .2, "delay", 0, "islocal", true, "easetype", "easeOutQuint"));
        iTween.MoveTo(lock3.gameObject, iTween.Hash("x", -2f, "y", .3f, "time", .2, "delay", 0, "islocal", true, "easetype", "easeOutQuint"));
        iTween.MoveTo(lock4.gameObject, iTween.Hash("x", -2, "y", .3f, "time", .2, "delay", 0, "islocal", true, "easetype", "easeOutQuint"));
        iTween.MoveTo(lock5.gameObject, iTween.Hash("x", -2f, "y", .3f, "time", .2, "delay", 0, "islocal", true, "easetype", "easeOutQuint"));
        iTween.MoveTo(lock6.gameObject, iTween.Hash("x", -2f, "y", .3f, "time", .2, "delay", 0, "islocal", true, "easetype", "easeOutQuint"));
        iTween.MoveTo(lock7.gameObject, iTween.Hash("x", -2, "y", .3f, "time", .2, "delay", 0, "islocal", true, "easetype", "easeOutQuint"));
        iTween.MoveTo(lock8.gameObject, iTween.Hash("x", -2f, "y", .3f, "time", .2, "delay", 0, "islocal", true, "easetype", "easeOutQuint"));
        iTween.MoveTo(lock9.gameObject, iTween.Hash("x", -2f, "y", .3f, "time", .2, "delay", 0, "islocal", true, "easetype", "easeOutQuint"));

        break;

        

   



        }// switch

        

        // Blocks later calls, such as the one at the end of Sizers, until an arrow press clears
        // the flag.
        loadIndex = true;


    } // check load if


}// check index



/// <summary>
/// Handles one button press per frame: arrow hits change the page, then MovementControl tests the
/// same position against the back button and the tiles.
/// </summary>
void Update()
    {




        if (Input.GetMouseButtonDown(0))
        {
            // GetScreenRect and Input.mousePosition are both in screen pixels with the origin at
            // the bottom left, so the rect test needs no conversion.
            if (leftarrow.GetScreenRect().Contains(Input.mousePosition))
            {
                leftarrow.color = 
                    clickColor;

                // Pressing left on page 1 takes the index to 0; the clamp sets it back to 1 and
                // page 1 is laid out again.
                currentIndex--;

                if (currentIndex < 1){

                    currentIndex = 1;
                }
                // Locks are refreshed before the layout so unlocked ones are already inactive when
                // their page comes in.
                checkLocks();
                // Must be cleared before CheckIndex, or its guard would skip the new layout.
                loadIndex = false;

                Debug.Log(currentIndex);

                CheckIndex();


            }

            if (rightarrow.GetScreenRect().Contains(Input.mousePosition))
            {
                rightarrow.color = 
                    clickColor;

                currentIndex++;
                
                // Pressing right on page 4 gives 5, which is clamped back to 4.
                if (currentIndex > 4){

                    currentIndex = 4;
                }

                checkLocks();

                 loadIndex = false;

                 Debug.Log(currentIndex);

                CheckIndex();


            }






            // Runs for every press, including presses on the arrows, so an arrow that overlaps a
            // tile or the back button would trigger both.
            MovementControl(Input.mousePosition);

        }

        // The normal color comes back only if the button is released over the arrow; releasing
        // elsewhere leaves it tinted until a later release over it.
        if (Input.GetMouseButtonUp(0))
        {
            if (leftarrow.GetScreenRect().Contains(Input.mousePosition))
            {
                leftarrow.color = defaultColor;
            }
            if (rightarrow.GetScreenRect().Contains(Input.mousePosition))
            {
                rightarrow.color = defaultColor;
            }
        }



    }

    /// <summary>
    /// Each check is independent, so a press inside several rects acts on each of them in order.
    /// </summary>
    void MovementControl(Vector2 position)
    {
        if (Back_Btn.GetScreenRect().Contains(position))
        {
            // The back button is tinted on press and never reset here, as the scene is being
            // replaced.
            Back_Btn.color =
                    clickColor;

            Application.LoadLevel("Menu");
        }

        if (level1.GetScreenRect().Contains(position))
        {
            // Level1 needs no unlock count.
            loadGame("level1");
        }

        if (level2.GetScreenRect().Contains(position))
        {
            // PlayerPrefs.GetInt returns 0 when the key is missing, so with nothing saved only
            // level1 loads; with LevelsUnlocked at 3, levels 1-3 load and tiles 4-10 ignore
            // presses.
            if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 2){
            loadGame("level2");
            }
        }

        if (level3.GetScreenRect().Contains(position))
        {
            if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 3){
            loadGame("level3");
            }
        }

        if (level4.GetScreenRect().Contains(position))
        {
            if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 4){
            loadGame("level4");
            }
        }

        if (level5.GetScreenRect().Contains(position))
        {
            if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 5){
            loadGame("level5");
            }
        }

        if (level6.GetScreenRect().Contains(position))
        {
              if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 6){
            loadGame("level6");
              }
        }

        // The active check makes tiles 7-9 ignore presses while page 2 has them deactivated.
        if (level7.GetScreenRect().Contains(position) && level7.gameObject.activeInHierarchy)
        {
             if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 7){
            loadGame("level7");
             }
        }

        if (level8.GetScreenRect().Contains(position) && level8.gameObject.activeInHierarchy)
        {
            if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 8){
            loadGame("level8");
            }
        }

        if (level9.GetScreenRect().Contains(position) && level9.gameObject.activeInHierarchy)
        {
                if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 9){
            loadGame("level9");

                }
        }

        // Level10 is only on screen on page 4, in the middle slot.
        if (level10.GetScreenRect().Contains(position))
        {
              if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 10){
            loadGame("level10");
              }
        }






    }

/// <summary>
/// Hands the chosen scene name to the loading scene through a static field, which keeps its value
/// across the scene change, then opens that scene.
/// </summary>
void loadGame(string levelName){
    Loading.levelName = levelName;
    Application.LoadLevel("Loading");
}

/// <summary>
/// Hides each lock from 2 to 10 whose level number is at or below the saved LevelsUnlocked count;
/// it only ever deactivates, so a lock hidden once stays hidden while this scene runs.
/// </summary>
void checkLocks(){

    // The activeInHierarchy check skips locks already hidden; with LevelsUnlocked at 4, locks 2-4
    // are turned off and locks 5-10 stay.
    if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 2 && lock2.gameObject.activeInHierarchy){
        lock2.gameObject.SetActive(false);
    }
    if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 3 && lock3.gameObject.activeInHierarchy){
        lock3.gameObject.SetActive(false);
    }
    if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 4 && lock4.gameObject.activeInHierarchy){
        lock4.gameObject.SetActive(false);
    }
    if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 5 && lock5.gameObject.activeInHierarchy){
        lock5.gameObject.SetActive(false);
    }
    if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 6 && lock6.gameObject.activeInHierarchy){
        lock6.gameObject.SetActive(false);
    }
    if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 7 && lock7.gameObject.activeInHierarchy){
        lock7.gameObject.SetActive(false);
    }
    if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 8 && lock8.gameObject.activeInHierarchy){
        lock8.gameObject.SetActive(false);
    }
    if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 9 && lock9.gameObject.activeInHierarchy){
        lock9.gameObject.SetActive(false);
    }
    if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 10 && lock10.gameObject.activeInHierarchy){
        lock10.gameObject.SetActive(false);
    }

}

    /// <summary>
    /// Turns a size in 1366x768 design pixels into real pixels with the inset origin at (0,0), so
    /// the transform position marks the element's bottom-left corner. On a 1920x1080 screen a
    /// 192x250 tile becomes 1920*192/1366 ≈ 269.9 by 1080*250/768 ≈ 351.6 pixels.
    /// </summary>
    void GuiTextureSizer(GUITexture element, int textureWidth, int textureHeight)
    {
        element.pixelInset = new Rect(0, 0, Screen.width * (textureWidth / buildTexPageWidth), Screen.height * (textureHeight / buildTexPageHeight));
    }

}
