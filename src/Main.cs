/*
 * Runs a timed letter-swapping word game inside one Unity component. Start builds the menu, and a
 * menu click (delayed through currentMenuTimer, which OnGUI counts down) calls CreateBoard; Update
 * then turns clicks into swaps of two neighbouring tiles. Each swap is animated by cs_Anim, and
 * its completion callback, AnimateSwitchComplete, rescans every full line with CheckLetters
 * against the word list in cs_Letters. In GameType 0 found words are only highlighted until the
 * countdown ends, when DestroyFoundWords scores and fades them and ClearFoundWords drops the
 * remaining tiles; in GameType 1 this happens after every swap and AddNewTiles refills the gaps,
 * which triggers the check again. Update owns input and timers, OnGUI draws with the
 * immediate-mode GUI, and both read the shared flags GameOn, pausedGame, RoundOver and gameOver to
 * pick the active screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Main : MonoBehaviour
{
    /// <summary>
    /// True once a board exists and false while the start menu shows; as a static it outlives a
    /// scene reload until Start resets it.
    /// </summary>
    public static bool GameOn;

    public LettersScript cs_Letters;
    public AnimScript cs_Anim;
    public WordAnimScript cs_Word;

    public AudioClip pop1;
    public AudioClip pop2;
    public AudioClip pop3;
    public AudioClip pop4;

    public AudioClip woosh1;
    public AudioClip woosh2;
    public AudioClip woosh3;

    public AudioClip click;

    public AudioClip beep;

    public AudioClip bigswoosh;

    /// <summary>
    /// Last whole second for which the countdown beep played; OnGUI compares against it so each of
    /// the final seconds beeps once.
    /// </summary>
    public int lastBeepPlay = 0;

    /// <summary>
    /// OnGUI shows Tutorial01 with Tutorial03 in GameType 0 and with Tutorial02 otherwise.
    /// </summary>
    string Tutorial00 = "How to play :";
    string Tutorial01 = "Slide letters to make words.";
    string Tutorial02 = "Make as many words before the time runs out.";
    string Tutorial03 = "Use as many letters to make words before the round ends.";

    private Texture2D TileTexture;
    private Vector2 startPos;
    /// <summary>
    /// Non-zero while a menu choice is pending; Update does nothing until OnGUI has counted it down
    /// to 0 and applied the choice.
    /// </summary>
    float currentMenuTimer = 0;

    /// <summary>
    /// Update lowers this every frame; OnGUI flips blinkingTimerBool and reloads it with
    /// blinkingTimerReset whenever it reaches 0.
    /// </summary>
    float blinkingTimer = 0;
   
    float blinkingTimerReset = 0.4f;
    bool blinkingTimerBool = false;

    private float tileWidth;
    private float tileHeight;
    private float selectionWidth;
    private float selectionHeight;
    /// <summary>
    /// Half the spacing, used to centre the red selection square around the selected tile.
    /// </summary>
    private float selectionOffset;
    private float TileAnimateSpeed;
    private float TileFadeSpeed;
    private int tileRows;
    private int tileColumns;
    private int spacing;
    /// <summary>
    /// Outline rectangles for highlighted words, one per found word; OnGUI colours each by its list
    /// index.
    /// </summary>
    private List<selectionTiles> selectList;
    private int TotalPoints;
    /// <summary>
    /// Board indexed [a, b]: GetScreenPos turns a into screen x and b into screen y, so the first
    /// index picks a screen column and the second runs downward. Cells are null between
    /// ClearFoundWords removing tiles and AddNewTiles refilling them.
    /// </summary>
    private gameTile[,] tileArray;
    /// <summary>
    /// Candidates on the single line being scanned; CheckLetters recreates it per line,
    /// CheckLettersRecurse fills it and CheckForOverlapping prunes it.
    /// </summary>
    private List<foundWord> foundWordsInSeq;
    /// <summary>
    /// Every word currently on the board, rebuilt from scratch by each CheckLetters call.
    /// </summary>
    private List<foundWord> foundWords;
    /// <summary>
    /// First clicked tile, with pos1 == -1 meaning nothing is selected; selectionB only holds the
    /// second tile while a swap is set up.
    /// </summary>
    private IntPos selectionA;
    private IntPos selectionB;
    /// <summary>
    /// Desktop edge detection: true once the button has been released, so a held button counts as a
    /// single click.
    /// </summary>
    private bool mouseUp;
    private List<MenuSelection> MenuSelectionList;
    private Texture2D TitleObj;
    private Texture2D PauseButton;
    private Texture2D FinishedButton;
    private Texture2D NewRound;
    /// <summary>
    /// Set by the pause menu's "Main Menu" entry; OnGUI then reloads Scene01 instead of resuming.
    /// </summary>
    private bool MainMenuGoTo;
    private static bool gameOver;
    /// <summary>
    /// Delay copied into currentMenuTimer when a pause-menu entry is hit; the pause button sets it
    /// to 0.5 s.
    /// </summary>
    private float MenuTimer = 2f;
    /// <summary>
    /// Pause button rectangle; w is read as width and z as height, so (0, 0, 70, 65) is 65 wide and
    /// 70 tall, and the desktop value set in Start, (0, 0, 50, 45), is 45 wide and 50 tall.
    /// </summary>
    private Vector4 PauseB = new Vector4(0, 0, 70, 65);
    /// <summary>
    /// Shortest word length passed to LoadWords and used by the outer loop of CheckLettersRecurse.
    /// </summary>
    private int minimum = 3;
    /// <summary>
    /// Seconds left in the round; OnGUI truncates it, so 25.5 shows as 25 for the first half
    /// second.
    /// </summary>
    private float gameCountdown = 25.5f;
    /// <summary>
    /// A round ends the game once currentRound reaches totalRounds; with 3, rounds 1 and 2 are
    /// followed by a 5 s break and round 3 by game over.
    /// </summary>
    private int totalRounds = 3;
    private int currentRound = 1;

     private void PlayBeep()
    {
        audio.PlayOneShot(beep);
  
    }

    /// <summary>
    /// Silent while gameOver or RoundOver is set; the countdown handler in Update calls it before
    /// setting either flag, so the end-of-round woosh still sounds.
    /// </summary>
    private void PlayBigWoosh()
    {
        if (gameOver || RoundOver)
        {
            return;
        }

        audio.PlayOneShot(bigswoosh);
    }

    private void PlayClick()
    {
        audio.PlayOneShot(click);

    }

    private void PlayPop()
    {
        // The int overload of Random.Range excludes its upper bound, so randomPlay is 1, 2 or 3.
        int randomPlay = UnityEngine.Random.Range(1, 4);
        if (randomPlay == 1)
        {
            audio.PlayOneShot(pop1);
        }
        if (randomPlay == 2)
        {
            audio.PlayOneShot(pop2);

        }
        if (randomPlay == 3)
        {
            audio.PlayOneShot(pop3);

        }
        else
        {
            audio.PlayOneShot(pop4);

        }
    }

    private void PlayWoosh()
    {
        // The int overload excludes 3, so randomPlay is 1 or 2.
        int randomPlay = UnityEngine.Random.Range(1, 3);
        if (randomPlay == 1)
        {
            audio.PlayOneShot(woosh1);
        }
        if (randomPlay == 2)
        {
            audio.PlayOneShot(woosh2);

        }
        else
        {
            audio.PlayOneShot(woosh3);

        }
    }

    /// <summary>
    /// Resets the static flags, which otherwise keep their values from the previous scene load,
    /// loads textures from a Resources folder and builds the two menu entries.
    /// </summary>
    private void Start()
    {

        // Desktop builds put the restart bar in the bottom 70 pixels across the full width and use
        // a smaller pause button.
        if (Application.platform != RuntimePlatform.Android)
        {
            xpos = 0;

            ypos = Screen.height - 70;
            wpos = Screen.width;
            hpos = 70;


            PauseB = new Vector4(0, 0, 50, 45);
        }
        RoundOver = false;
        gameOver = false;
        GameOn = false;
        pausedGame = false;
       
        FinishedButton = Resources.Load("ReplyTest_02") as Texture2D;
        PauseButton = Resources.Load("PauseButton") as Texture2D;
        NewRound = Resources.Load("WhiteTextureA") as Texture2D;
        TitleObj = Resources.Load("Title") as Texture2D;

        MenuSelectionList = new List<MenuSelection>();

        MenuSelection MenuSelectionA = new MenuSelection();

        // postionSetup holds x and y as the top-left corner in GUI coordinates, w as width and z
        // as height; OnGUI's Rect and Update's hit tests both read it that way.
        MenuSelectionA.postionSetup.x = 0;
        MenuSelectionA.postionSetup.y = 450;
        MenuSelectionA.postionSetup.w = Screen.width;

        if (Application.platform != RuntimePlatform.Android)
        {
            MenuSelectionA.postionSetup.x = 100 / 2;
            MenuSelectionA.postionSetup.y = 250;
            MenuSelectionA.postionSetup.w = Screen.width - 100;
        }
        
        MenuSelectionA.postionSetup.z = 80;

        MenuSelectionA.ObjectString = "Start Game";
        MenuSelectionList.Add(MenuSelectionA);

        // Built from MenuSelectionA and then given its own y, text and visibility; Update later
        // reuses this entry as "Main Menu" while paused.
        MenuSelection MenuSelectionB = new MenuSelection(MenuSelectionA);
        MenuSelectionB.postionSetup.y = 450;

        if (Application.platform != RuntimePlatform.Android)
        {
            MenuSelectionB.postionSetup.y = 350;
        }
        MenuSelectionB.ObjectString = "Free For All";
        MenuSelectionB.show = false;

        MenuSelectionList.Add(MenuSelectionB);

       
        
    }

    /// <summary>
    /// Create the Board
    /// </summary>
    private void CreateBoard(int rows, int columns)
    {

        if (selectList != null)
        {
            selectList = null;
        }
        // A fresh list so outlines from the previous round are not drawn over the new board.
        selectList = new List<selectionTiles>();
        PlayBigWoosh();
        // Switches OnGUI from the title to the board and Update from menu handling to play.
        GameOn = true;

        spacing = 10;

        if (Application.platform == RuntimePlatform.Android)
        {
            tileWidth = 70;
            tileHeight = 70;
        }
        else
        {
            tileWidth = 50;
            tileHeight = 50;
        }

        // Centres the board horizontally; the first index is laid out across the screen, so rows
        // sets the width. With rows 5, Android's 70 px tiles and 10 spacing on a 720 px screen:
        // (720 - 5 * 80) / 2 = 160.
        startPos.x = (Screen.width - ((rows * (tileWidth + spacing)))) / 2;
        startPos.y = 150;

        if (Application.platform == RuntimePlatform.Android)
        {
            startPos.y = 150;
        }
        else
        {
            startPos.y = 110;
        }

        TileAnimateSpeed = 0.25f;
        TileFadeSpeed = 0.25f;

        TileTexture = Resources.Load("WhiteTextureA") as Texture2D;
        tileRows = rows;
        tileColumns = columns;

        // LoadWords gets the longer board side, which is the longest line CheckLetters scans;
        // CreateBoard(5, 6) passes 6 with a minimum of 3.
        if (tileColumns >= tileRows)
        {
            cs_Letters.LoadWords(tileColumns, minimum); //min 3 char word length
        }
        else
        {
            cs_Letters.LoadWords(tileRows, minimum); 

        }

        SetupTiles(tileRows, tileColumns);
        mouseUp = true;
        selectionA = new IntPos();
        selectionB = new IntPos();

        // -1 marks an empty selection; Update and OnGUI test pos1 against it.
        selectionA.pos1 = -1;
        selectionA.pos2 = -1;

        selectionB.pos1 = -1;
        selectionB.pos2 = -1;


        // spacing / 2 is integer division, 5 here; the red square is one spacing larger than a
        // tile and shifted up-left by 5, leaving a 5 px border on every side.
        selectionOffset = spacing / 2;
        selectionHeight = tileHeight + spacing;
        selectionWidth = tileWidth + spacing;
     

    }

    /// <summary>
    /// Setup the tiles
    /// </summary>
    private void SetupTiles(int rows, int columns)
    {
        tileArray = null;
        tileArray = new gameTile[rows, columns];

        // Redraws the whole board with random letters until CheckLetters finds no word, so a round
        // never starts with words already formed; each pass overwrites every cell.
        bool noWordsOnBoard = false;

        while (noWordsOnBoard == false)
        {

            for (int y = 0; y < rows; y++)
            {
                for (int x = 0; x < columns; x++)
                {

                    Vector2 screenPos = GetScreenPos(y, x);

                    tileArray[y, x] = new gameTile(cs_Letters.GetRandomLetter(), screenPos.x, screenPos.y, 0);
                }
            }

            // CheckLetters rebuilds foundWords from tileArray, and the loop's exit depends on it.
            CheckLetters();

            if (foundWords.Count == 0)
            {
                noWordsOnBoard = true;
            }
        }

      
    }

    /// <summary>
    /// Get screen position
    /// </summary>
    private Vector2 GetScreenPos(int x, int y)
    {
        // The first parameter sets screen x and the second screen y. With startPos (160, 150) and
        // 80 px steps, cell [2, 3] lands at (160 + 160, 150 + 240) = (320, 390). tileWidth and
        // tileHeight are equal on both platforms, so both axes step alike.
        Vector2 temp = new Vector2();

        temp.x = startPos.x + ((x * tileWidth) + (x * spacing));
        temp.y = startPos.y + ((y * tileWidth) + (y * spacing));
        return temp;

    }

    /// <summary>
    /// Static like GameOn, so it is reset in Start; other code may read it.
    /// </summary>
    public static bool pausedGame = false;

    /// <summary>
    /// Seconds until the next round once RoundOver is set; OnGUI also shows the between-rounds
    /// banner while it is non-zero.
    /// </summary>
    float roundOverTimer = 0;

   
    private void Update()
    {
        // Lowered in every state; OnGUI reloads it when it runs out.
        blinkingTimer -= Time.deltaTime;

        // Turns the object 0.01 degrees around Y per frame, so the spin speed follows the frame
        // rate.
        transform.Rotate(0, 0.01f, 0);

        // A menu choice is pending; input and timers wait until OnGUI has counted the delay down
        // and applied it.
        if (currentMenuTimer != 0)
        {
            return;
        }

        // Between rounds the selection is cleared so no tile stays marked, and the 5 s wait only
        // starts after cs_Anim has finished the fade and drop animations.
        if (RoundOver == true)
        {

            selectionA.pos1 = -1;
            selectionA.pos2 = -1;

            selectionB.pos1 = -1;
            selectionB.pos2 = -1;
      

            if (!cs_Anim.isAnimating())
            {
                roundOverTimer -= Time.deltaTime;

                if (roundOverTimer <= 0)
                {
                    roundOverTimer = 0;


                    RoundOver = false;

                    gameCountdown = 25.5f;

                    currentRound++;
                    // CreateBoard sets up a new letter set, fresh outlines and cleared selections
                    // for the next round.
                    CreateBoard(5, 6);
                  
                }
            }
            return;
        }
        // After the last round only a press inside the restart bar (xpos, ypos, wpos, hpos)
        // matters; it reloads Scene01, whose Start resets the static flags.
        if (gameOver == true)
        {
            if (!cs_Anim.isAnimating() && Input.GetKey (KeyCode.Mouse0))
            {
                Vector3 mouseXY = Input.mousePosition;

                if (mouseXY.x > xpos && mouseXY.x < xpos + wpos)
                {
                    // Input.mousePosition counts y up from the bottom while GUI rects count down
                    // from the top, so y is flipped before testing.
                    float newY = Screen.height - mouseXY.y;


                    if (newY > ypos && newY < ypos + hpos)
                    {
                        PlayClick();
                        Application.LoadLevel("Scene01");
                    }
                }
            }
            return;
        }

        if (GameOn == true && pausedGame == false)
        {

            gameCountdown -= Time.deltaTime;
            if (gameCountdown <= 0)
            {
                gameCountdown = 0;

                // In GameType 0 words were only highlighted during play; they are scored and
                // removed now, and either the game ends or a 5 s break is set before the next
                // round.
                if (GameType == 0)
                {
                    PlayBigWoosh();
                    DestroyFoundWords(); //get found words if line go

                    if (selectList != null)
                    {
                        selectList.Clear();
                    }
                    

                

                    if (currentRound >= totalRounds)
                    {
                        gameOver = true;
                    }
                    else
                    {
                        roundOverTimer = 5;
                        RoundOver = true;
                    }
                
                }
                else
                {
                    // Any other game type ends on the first timeout with no scoring pass here,
                    // since words were already scored after each swap.
                    PlayBigWoosh();
                    gameOver = true;
                }

                
                return;
            }
        }

        //LOADING 
        if (GameOn == false)
        {
           
           

            // Start menu: a press inside an entry's rectangle starts a 0.1 s delay, after which
            // OnGUI starts the music and builds the board.
            if (Input.GetKey(KeyCode.Mouse0))
            {
                Vector3 mouseXY = Input.mousePosition;

                for (int i = 0; i < MenuSelectionList.Count; i++)
                {

                    if (mouseXY.x > MenuSelectionList[i].postionSetup.x && mouseXY.x < MenuSelectionList[i].postionSetup.x + MenuSelectionList[i].postionSetup.w)
                    {
                        float newY = Screen.height - mouseXY.y;
                        if (newY > MenuSelectionList[i].postionSetup.y && newY < MenuSelectionList[i].postionSetup.y + MenuSelectionList[i].postionSetup.z)
                        {
                            currentMenuTimer = 0.1f;

                            // Only "Start Game" sets GameType 0 and resets the clock; any other
                            // hit entry still sets currentMenuTimer, so OnGUI builds a board with
                            // GameType left as it was.
                            if (MenuSelectionList[i].ObjectString == "Start Game")
                            {
                                MenuSelectionList[1].show = false; //make free for all menu invisible

                                gameCountdown = 25.5f;

                                GameType = 0;
                                PlayClick();
                            }

                            break;
                        }
                    }


                }

            }
            // Nothing below runs until a board exists.
            return;

        }


        if (pausedGame == false && Input.GetKey(KeyCode.Mouse0))
        {
            Vector3 mouseXY = Input.mousePosition;

            if (mouseXY.x > PauseB.x && mouseXY.x < PauseB.x + PauseB.w)
            {
                float newY = Screen.height - mouseXY.y;

                if (newY > PauseB.y && newY < PauseB.y + PauseB.z && pausedGame == false)
                {

                    // Reuses the two start-menu entries as the pause menu; their new texts are
                    // what the pause handler below matches on.
                    MenuTimer = 0.5f;
                    MenuSelectionList[0].show = true;
                    MenuSelectionList[0].postionSetup.y = 150;
                    MenuSelectionList[0].ObjectString = "Resume Game"; //Change the Start Game menu to Resume
                    MenuSelectionList[1].show = true;
                    MenuSelectionList[1].ObjectString = "Main Menu";
                    pausedGame = true;
                }

            }
        }


        // While paused a hit entry starts a MenuTimer delay, after which OnGUI unpauses or, with
        // MainMenuGoTo set, reloads Scene01. The countdown stays frozen because its block checks
        // pausedGame.
        if (pausedGame == true)
        {

            if (Input.GetKey(KeyCode.Mouse0))
            {
                Vector3 mouseXY = Input.mousePosition;

                for (int i = 0; i < MenuSelectionList.Count; i++)
                {

                    if (mouseXY.x > MenuSelectionList[i].postionSetup.x && mouseXY.x < MenuSelectionList[i].postionSetup.x + MenuSelectionList[i].postionSetup.w)
                    {
                        float newY = Screen.height - mouseXY.y;

                        if (newY > MenuSelectionList[i].postionSetup.y && newY < MenuSelectionList[i].postionSetup.y + MenuSelectionList[i].postionSetup.z)
                        {
                            currentMenuTimer = MenuTimer;

                            if (MenuSelectionList[i].ObjectString == "Resume Game")
                            {
                                MenuSelectionList[1].show = false; //make free for all menu invisible
                                PlayClick();
                            }
                            if (MenuSelectionList[i].ObjectString == "Main Menu")
                            {
                                MenuSelectionList[0].show = false; //make restart menu invisible
                                PlayClick();
                                MainMenuGoTo = true;

                                if (selectList != null)
                                {
                                    selectList = null;
                                }
                                selectList = new List<selectionTiles>();
                            }
                            break;
                        }
                    }


                }

            }

            return;
        }


        // Clicks are ignored while any tile is moving; both release flags are cleared so a press
        // held through the animation is not taken as a new click.
        if (cs_Anim.isAnimating())
        {
            mouseUp_02 = false;
            mouseUp = false;
            return;
        }

        //Tiles Click
        if (Input.GetKey(KeyCode.Mouse0))
        {
            #region new code

            //for computer testing
            if (mouseUp_02 == true || Application.platform == RuntimePlatform.Android)
            {

                // Touch path: on Android it runs on every frame the finger is down, elsewhere only
                // while mouseUp_02 is true. A first hit stores selectionA, and a later hit on one
                // of its four neighbours swaps the two tiles.
                IntPos tempPos = CheckClick(Input.mousePosition);

                if (tempPos.pos1 != -1)
                {

                    //check to see if first click
                    if (selectionA.pos1 != -1)
                    {
                        if (CheckifSurrounding(tempPos) == true)
                        {
                            mouseUp_02 = false;
                            PlayWoosh();
                            selectionB = tempPos;

                            // The array swap happens at once while each tile's pos still holds its
                            // old screen spot, so each tile is sent to where the other sits. E.g.
                            // A at (320, 390) and B at (320, 470): the tile now in A moves from
                            // 470 to 390.
                            gameTile temp = tileArray[selectionA.pos1, selectionA.pos2];
                            tileArray[selectionA.pos1, selectionA.pos2] = tileArray[selectionB.pos1, selectionB.pos2];
                            tileArray[selectionB.pos1, selectionB.pos2] = temp;

                            Vector2 firstPos = tileArray[selectionA.pos1, selectionA.pos2].pos;
                            Vector2 secondPos = tileArray[selectionB.pos1, selectionB.pos2].pos;

                            cs_Anim.AnimateTile(tileArray[selectionA.pos1, selectionA.pos2], null, secondPos, TileAnimateSpeed);
                            // Only the second animation carries AnimateSwitchComplete, so the word
                            // check runs once per swap.
                            cs_Anim.AnimateTile(tileArray[selectionB.pos1, selectionB.pos2], AnimateSwitchComplete, firstPos, TileAnimateSpeed);

                            selectionA.pos1 = -1;
                            selectionA.pos2 = -1;

                            selectionB.pos1 = -1;
                            selectionB.pos2 = -1;

                        }
                    }
                    else
                    {
                        selectionA = tempPos;
                    }

                }
            }

            #endregion
        }
        else
        {
            // Released: the touch path may take the next press. On Android lifting the finger also
            // drops a half-made selection, so a swap needs the finger held while sliding onto the
            // neighbour.
            mouseUp_02 = true;

            if (Application.platform == RuntimePlatform.Android)
            {
                selectionA.pos1 = -1;
                selectionA.pos2 = -1;

                selectionB.pos1 = -1;
                selectionB.pos2 = -1;
            }

        }


        // Checked again because a swap above may have started animations this frame.
        if (cs_Anim.isAnimating())
        {
            mouseUp_02 = false;
            mouseUp = false;
            return;
        }


        //Tiles Click
        if (Application.platform != RuntimePlatform.Android)
        {


            // Desktop path: mouseUp makes each press count once. A press off the board clears the
            // selection, a first press selects, and a second press swaps with a neighbour or, if
            // not adjacent, only cancels the first selection.
            if (Input.GetKey(KeyCode.Mouse0))
            {
                if (mouseUp == false)
                {
                    return;
                }

                mouseUp = false;

                IntPos tempPos = CheckClick(Input.mousePosition);



                if (tempPos.pos1 == -1) //reset
                {

                    selectionA.pos1 = -1;
                    selectionA.pos2 = -1;

                    selectionB.pos1 = -1;
                    selectionB.pos2 = -1;

                }
                else
                {
                    //check to see if first click
                    if (selectionA.pos1 == -1)
                    {
                        selectionA = tempPos;


                    }
                    else
                    {

                        if (CheckifSurrounding(tempPos) == true)
                        {
                            mouseUp_02 = false;

                            PlayWoosh();

                            selectionB = tempPos;

                            gameTile temp = tileArray[selectionA.pos1, selectionA.pos2];
                            tileArray[selectionA.pos1, selectionA.pos2] = tileArray[selectionB.pos1, selectionB.pos2];
                            tileArray[selectionB.pos1, selectionB.pos2] = temp;

                            Vector2 firstPos = tileArray[selectionA.pos1, selectionA.pos2].pos;
                            Vector2 secondPos = tileArray[selectionB.pos1, selectionB.pos2].pos;

                            cs_Anim.AnimateTile(tileArray[selectionA.pos1, selectionA.pos2], null, secondPos, TileAnimateSpeed);
                            cs_Anim.AnimateTile(tileArray[selectionB.pos1, selectionB.pos2], AnimateSwitchComplete, firstPos, TileAnimateSpeed);

                            selectionA.pos1 = -1;
                            selectionA.pos2 = -1;

                            selectionB.pos1 = -1;
                            selectionB.pos2 = -1;
                        }
                        else
                        {
                            selectionA.pos1 = -1;
                            selectionA.pos2 = -1;
                        }
                    }
                }

            }
            else
            {
                mouseUp = true;

            }
        }
    }

    /// <summary>
    /// Release flag for the touch path; cleared after a swap and while animations run, set again
    /// once the button is up.
    /// </summary>
    bool mouseUp_02 = true;
    /// <summary>
    /// Runs when a swap or refill animation ends: rebuilds foundWords, then in GameType 0
    /// highlights them (or clears highlights once the round is over) and otherwise removes them.
    /// Removal chains: DestroyFoundWords calls back ClearFoundWords, which calls AddNewTiles, whose
    /// first new tile calls back here, until a check finds no word and no fade callback is set.
    /// </summary>
    public void AnimateSwitchComplete()
    {
        mouseUp_02 = false;

        CheckLetters();

        if (GameType == 0)
        {
            if (RoundOver)
            {
                ClearAllWords();
            }
            else
            {
                HighlightFoundWords();
            }
        }
        else
        {
            DestroyFoundWords();
        }


    }

    /// <summary>
    /// Set when a non-final round times out and cleared when Update builds the next board; it also
    /// mutes PlayBigWoosh.
    /// </summary>
    bool RoundOver = false; //is the round over ? animation playing

 
    public void DestroyFoundWords()
    {
        //Destroy Points
        bool callbackSet = false;

        for (int i = 0; i < foundWords.Count; i++)
        {
            // 10 points per letter plus a length bonus (4 letters +5, 5 +15, 6 +30): 3 letters
            // give 30, 4 give 45, 5 give 65 and 6 give 90.
            int tempAdd = foundWords[i].pos.Count * 10;

            if (foundWords[i].pos.Count == 4)
            {
                tempAdd += 5;
            }
            if (foundWords[i].pos.Count == 5)
            {
                tempAdd += 15;
            }
            if (foundWords[i].pos.Count == 6)
            {
                tempAdd += 30;
            }
            cs_Word.AddNewWord(foundWords[i].Word, tempAdd);

            TotalPoints += tempAdd;


            for (int j = 0; j < foundWords[i].pos.Count; j++)
            {
                int pos1 = foundWords[i].pos[j].pos1;
                int pos2 = foundWords[i].pos[j].pos2;

                // Only the first faded tile carries ClearFoundWords, and every fade uses
                // TileFadeSpeed; with no found words nothing fades and ClearFoundWords is not
                // called.
                if (callbackSet == false)
                {
                    PlayPop();
                    callbackSet = true;
                    cs_Anim.Fadeout(tileArray[pos1, pos2], ClearFoundWords, TileFadeSpeed);
                }
                else
                {
                    cs_Anim.Fadeout(tileArray[pos1, pos2], null, TileFadeSpeed);
                }

            }

        }


    }

   

    /// <summary>
    /// Removes every tile highlight and every outline; HighlightFoundWords starts with it and
    /// AnimateSwitchComplete uses it once the round is over.
    /// </summary>
    public void ClearAllWords()
    {
        for (int y = 0; y < tileRows; y++)
        {
            for (int x = 0; x < tileColumns; x++)
            {
                tileArray[y, x].highlighted = false;
            }
        }
        selectList.Clear();
    }

    /// <summary>
    /// Rebuilds highlights from foundWords: each word's tiles are flagged and one outline spans
    /// from its first to its last tile.
    /// </summary>
    public  void HighlightFoundWords()
    {

        ClearAllWords();

        for (int i = 0; i < foundWords.Count; i++)
        {
            selectionTiles tempSelect = new selectionTiles();

            for (int j = 0; j < foundWords[i].pos.Count; j++)
            {
                int pos1 = foundWords[i].pos[j].pos1;
                int pos2 = foundWords[i].pos[j].pos2;

                // Positions are stored in increasing index order, so the first tile is the
                // top-left end and the last the bottom-right end. A vertical 3-letter word from
                // (320, 150) with 70 px tiles gives w 70 and z 310 + 70 - 150 = 230.
                if (j == 0)
                {
                    tempSelect.pos.x = tileArray[pos1, pos2].pos.x ;
                    tempSelect.pos.y = tileArray[pos1, pos2].pos.y ;
                }

                if (j == foundWords[i].pos.Count -1)
                {
                    tempSelect.pos.w = tileArray[pos1, pos2].pos.x + tileWidth - tempSelect.pos.x;
                    tempSelect.pos.z = tileArray[pos1, pos2].pos.y + tileHeight - tempSelect.pos.y;
                }

                tileArray[pos1, pos2].highlighted = true;

                
                
            }
            selectList.Add(tempSelect);
        }

    }

    /// <summary>
    /// Go through all the found words and set them to null.
    /// </summary>
    public void ClearFoundWords()
    {

        // Empties every cell of every found word first; a cell shared by two words is simply set
        // to null twice.
        for (int i = 0; i < foundWords.Count; i++)
        {
            for (int j = 0; j < foundWords[i].pos.Count; j++)
            {
                int pos1 = foundWords[i].pos[j].pos1;
                int pos2 = foundWords[i].pos[j].pos2;
          
                tileArray[pos1, pos2] = null;
            }

           
        }

        // Then tiles fall: each line along the second index (screen downward) is walked from its
        // last cell up, and a tile with an empty cell below moves to the lowest one and animates
        // there. E.g. gaps at 4 and 5: the tile at 3 goes to 5, then the tile at 2 goes to 4.
        for (int y = 0; y < tileRows; y++)
        {
            for (int x = tileColumns - 1; x >= 0; x--)
            {
                if (tileArray[y, x] != null)
                {

                    int tempFindNextNullInColumn = FindNextNullInColumn(y, x);

                    if (tempFindNextNullInColumn != -1)
                    {
                        if (tileArray[y, tempFindNextNullInColumn] == null)
                        {
                            tileArray[y, tempFindNextNullInColumn] = tileArray[y, x];
                            tileArray[y, x] = null;

                            Vector2 newScreenPos = GetScreenPos(y, tempFindNextNullInColumn);
                            cs_Anim.AnimateTile(tileArray[y, tempFindNextNullInColumn], null,
                            newScreenPos, TileAnimateSpeed);
                        }
                    }
                }
            }
        }

        // Only GameType 1 refills; in GameType 0 this runs at round end and the gaps stay until
        // CreateBoard.
        if (GameType == 1)
        {
            AddNewTiles();
        }
    }


    /// <summary>
    /// Find next null in column
    /// </summary>
    public int FindNextNullInColumn(int row, int current)
    {
        // Scans from the last index toward current and returns the highest-index empty cell below
        // current, or -1 when it reaches current first, meaning no empty cell lies below it.
        for (int i = tileColumns - 1; i >= 0; i--)
        {
            if (i == current)
            {
                return -1;
            }
            if (tileArray[row, i] == null)
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// Add new tiles
    /// </summary>
    public void AddNewTiles()
    {
        // Only the first new tile carries AnimateSwitchComplete, so the refilled board is checked
        // once more and can chain further removals.
        bool callbackSet = false;

        for (int y = 0; y < tileRows; y++)
        {
            for (int x = 0; x < tileColumns; x++)
            {
                if (tileArray[y, x] == null)
                {
                    Vector2 screenPos = GetScreenPos(y, x);

                    tileArray[y, x] = new gameTile(cs_Letters.GetRandomLetter(), screenPos.x, screenPos.y, 0);
                    // Each new tile starts 350 px above its slot and drops into it.
                    tileArray[y, x].pos.y -= 350;



                    if (callbackSet == false)
                    {
                        cs_Anim.AnimateTile(tileArray[y, x], AnimateSwitchComplete,
                        screenPos, TileAnimateSpeed);

                        callbackSet = true;
                    }
                    else
                    {
                        cs_Anim.AnimateTile(tileArray[y, x], null,
                        screenPos, TileAnimateSpeed);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Check if tiles are surrounding
    /// </summary>
    public bool CheckifSurrounding(IntPos foundPos)
    {
        // True only for the four orthogonal neighbours of selectionA; the same tile or a diagonal
        // gives false. No bounds test is needed because foundPos always comes from CheckClick and
        // names a real cell.
        for (int i = 0; i < 4; i++)
        {
            int x = selectionA.pos1;
            int y = selectionA.pos2;

            if (i == 0)
            {
                x -= 1;
            }
            if (i == 1)
            {
                x += 1;
            }
            if (i == 2)
            {
                y -= 1;
            }
            if (i == 3)
            {
                y += 1;
            }

            if (foundPos.pos1 == x && foundPos.pos2 == y)
            {
                return true;
            }

        }
        return false;
    }

    /// <summary>
    /// Check tile row to see which one is clicked
    /// </summary>
    public IntPos CheckClick(Vector3 mousePos)
    {
        // Hit-tests against each tile's current pos, so a tile is found where it is drawn; the
        // strict comparisons exclude edges and the 10 px gaps, which return -1, -1.
        float newMouse_Y = Screen.height - mousePos.y;

        IntPos temp = new IntPos();
        temp.pos1 = -1;
        temp.pos2 = -1;

        for (int y = 0; y < tileRows; y++)
        {
            for (int x = 0; x < tileColumns; x++)
            {
                if (newMouse_Y > tileArray[y, x].pos.y && newMouse_Y < tileArray[y, x].pos.y + tileHeight)
                {
                    if (mousePos.x > tileArray[y, x].pos.x && mousePos.x < tileArray[y, x].pos.x + tileWidth)
                    {
                        temp.pos1 = y;
                        temp.pos2 = x;
                        return temp;
                    }
                }
            }
        }
        return temp;
    }

    /// <summary>
    /// Check letter combinations
    /// </summary>
    public void CheckLetters()
    {
        // Scans every line twice: pass 0 takes each first index and reads along the second (a
        // screen column), pass 1 swaps the counts and reads across (a screen row). A 5 x 6 board
        // gives 5 lines of 6 cells, then 6 lines of 5.
        foundWords = null;
        foundWords = new List<foundWord>();

        int countRows = tileRows;
        int countColumns = tileColumns;

        //loop 0 is rows wise
        //loop 1 is vice versam.. so columns wise
        for (int loop = 0; loop < 2; loop++)
        {
            if (loop == 1)
            {
                countRows = tileColumns;
                countColumns = tileRows;
            }

            for (int y = 0; y < countRows; y++)
            {
                foundWordsInSeq = null;
                foundWordsInSeq = new List<foundWord>();


                CheckLettersRecurse(y, countColumns, loop);         //recurse

                // A single match is kept as is; several on one line go through CheckForOverlapping
                // first, which may take some out of play.
                if (foundWordsInSeq.Count == 1)
                {
                    foundWords.Add(foundWordsInSeq[0]);
                    continue;
                }
                else if (foundWordsInSeq.Count > 1)
                {
                    //check overlapping bits... 

                    CheckForOverlapping(loop);

                    //add found words.
                    for (int v = 0; v < foundWordsInSeq.Count; v++)
                    {
                        if (foundWordsInSeq[v].inPlay == true)
                        {
                            foundWords.Add(foundWordsInSeq[v]);
                        }
                    }

                }
            }
        }
    }

    //does check to see if selected "in line" tiles bordering each other
    public void CheckForOverlapping(int flipped)
    {
        // Compares every ordered pair of words still in play on the current line by their
        // positions along it (pos2 in pass 0, pos1 in pass 1). Sharing two or more cells drops the
        // shorter word; sharing one cell keeps both. E.g. cells 0-2 and 0-3 share three, so the
        // 3-letter word drops; 0-2 and 2-4 share only cell 2, so both stay.
        for (int v = 0; v < foundWordsInSeq.Count; v++)
        {
            for (int w = 0; w < foundWordsInSeq.Count; w++)
            {
                if (w == v) //not to test against self
                {
                    continue;
                }

                if (foundWordsInSeq[w].inPlay && foundWordsInSeq[v].inPlay == true)
                {

                    List<int> compare1 = new List<int>();
                    List<int> compare2 = new List<int>();

                    for (int x = 0; x < foundWordsInSeq[w].pos.Count; x++)
                    {
                        if (flipped == 0)
                        {
                            compare1.Add(foundWordsInSeq[w].pos[x].pos2);
                        }
                        else
                        {
                            compare1.Add(foundWordsInSeq[w].pos[x].pos1);
                        }
                    }

                    for (int x = 0; x < foundWordsInSeq[v].pos.Count; x++)
                    {
                        if (flipped == 0)
                        {
                            compare2.Add(foundWordsInSeq[v].pos[x].pos2);
                        }
                        else
                        {
                            compare2.Add(foundWordsInSeq[v].pos[x].pos1);
                        }
                    }

                    //check error
                    bool overlapFound = false;
                    int matchCounter = 0;

                    for (int y = 0; y < compare1.Count; y++)
                    {
                        for (int z = 0; z < compare2.Count; z++)
                        {
                            if (overlapFound == false)
                            {
                                if (compare1[y] == compare2[z])
                                {
                                    matchCounter++;
                                }

                                if (matchCounter >= 2)
                                {
                                    overlapFound = true;
                                    // With equal lengths v is dropped; once a word is out, the
                                    // inPlay test skips its later pairs.
                                    if (foundWordsInSeq[w].pos.Count >= foundWordsInSeq[v].pos.Count)
                                    {
                                        foundWordsInSeq[v].inPlay = false; //remove smallest word
                                    }
                                    else
                                    {
                                        foundWordsInSeq[w].inPlay = false; //remove smallest word
                                    }
                                }

                            }
                        }
                    }


                }

            }

        }


    }

    /// <summary>
    /// Check which words have been found, going through all over over either rows or columns
    /// </summary>
    public void CheckLettersRecurse(int rowNum, int sizeTotal, int flipped)
    {
        // Not recursive: two nested loops test every run of 3 or more cells on one line, with
        // counter as the start and tempSize as the length. For sizeTotal 6, start 0 tests lengths
        // 3 to 6, start 1 tests 3 to 5, start 2 tests 3 and 4, and start 3 tests 3.
        string tempLetters = string.Empty;

        int counter = -1;

        int tempSize = minimum; //Minimum words length 
        List<foundWord> tempFoundWords = new List<foundWord>();

        do
        {
            counter++;
            // Reset to 2 and raised before use, so each start begins at length 3 whatever minimum
            // holds; the outer loop's stop test does use minimum.
            tempSize = 2; //Minimum words length  THIS HAD TO BE 2.. WAS LOOPING BACK AROUND.. SO THE 3 WILL TURN INTO 2

            do //Minimum words length 

            {

                tempLetters = string.Empty;

                tempSize++;

                foundWord tempFoundWord = new foundWord();
                for (int i = counter; i < counter + tempSize; i++)
                {
                    IntPos addPos = new IntPos();
                    // flipped 0 reads along the second index and flipped 1 along the first; cells
                    // are recorded in the same order as the letters.
                    if (flipped == 0)
                    {

                        tempLetters += tileArray[rowNum, i].letter;
                        addPos.pos1 = rowNum;
                        addPos.pos2 = i;
                    }
                    else
                    {

                        tempLetters += tileArray[i, rowNum].letter;
                        addPos.pos1 = i;
                        addPos.pos2 = rowNum;
                    }

                    tempFoundWord.pos.Add(addPos);
                }


                // Every matching run is kept, including runs inside longer ones;
                // CheckForOverlapping sorts them out.
                if (cs_Letters.IsWord(tempLetters))
                {
                    tempFoundWord.Word = tempLetters;
                    foundWordsInSeq.Add(tempFoundWord);
                    
                }


            } while (counter + tempSize < sizeTotal);
        } while (counter + minimum < sizeTotal);
    }

    /// <summary>
    /// Ramdom select a color
    /// </summary>
    private void RandomColor(int num)
    {
        // Not random: maps an outline index to a fixed colour. Values 8 to 14 wrap once to 1-7, so
        // index 8 is green like index 1; black comes only from index 0, and values above 14 leave
        // GUI.color unchanged.
        if (num > 7)
        {
            num -= 7;
        }

        if (num == 0)
        {
            GUI.color = Color.black;
        }

        if (num == 1)
        {
            GUI.color = Color.green;
        }

        if (num == 2)
        {
            GUI.color = Color.yellow;
        }

        if (num == 3)
        {
            GUI.color = Color.red;
        }

        if (num == 4)
        {
            GUI.color = new Color(248f / 255f, 151f / 255f, 29f / 255f, 1f);
        }

        if (num == 5)
        {
            GUI.color = new Color(104f / 255f, 39f / 255f, 105f / 255f, 1f);
        }

        if (num == 6)
        {
            GUI.color = new Color(168f / 255f, 108f / 255f, 41f / 255f, 1f);
        }

        if (num == 7)
        {
            GUI.color = new Color(244f / 255f, 153f / 255f, 185f / 255f, 1f);
        }
    }

   

    /// <summary>
    /// Restart bar rectangle, hit-tested in Update and drawn in OnGUI; Start replaces these values
    /// on non-Android platforms.
    /// </summary>
    float xpos;
    float ypos = Screen.height - 100;
    float wpos = Screen.width;
    float hpos = 100;

    /// <summary>
    /// Highlight tint; red and blue default to 0, giving a green of (0, 0.75, 0).
    /// </summary>
    float highlightRed;
    float highlightGreen = 0.75f;
    float highlightBlue;

   

    /// <summary>
    /// 0 is the three-round timed mode where words score at round end; 1 scores and refills after
    /// every swap. Only "Start Game" sets it in this class, to 0.
    /// </summary>
    int GameType = 0;



    /// <summary>
    /// Draws in layers on each GUI event: headings or title, word outlines, the bottom score bar,
    /// the selection and tiles, the countdown (which also triggers beeps), the round or game
    /// banner, the pause button, then either the menu or the restart button. It also counts down
    /// currentMenuTimer and carries out the pending menu choice.
    /// </summary>
    void OnGUI()
    {

        #region Text Titles

        if (GameOn == true)
        {
            GUI.skin.label.fontSize = 18;
            GUI.color = Color.black;
            GUI.skin.label.alignment = TextAnchor.MiddleCenter;




            if (GameType == 0)
            {
                GUI.Label(new Rect(0, 70, Screen.width, 20), Tutorial01);
                GUI.Label(new Rect(0, 82, Screen.width, 30), Tutorial03);
            }
            else
            {
                GUI.Label(new Rect(0, 70, Screen.width, 20), Tutorial01);
                GUI.Label(new Rect(0, 82, Screen.width, 30), Tutorial02);
            }

            GUI.skin.label.alignment = TextAnchor.UpperLeft;
            GUI.color = Color.white;
        }
        else
        {

            // Before a board exists the title image fills the heading area instead of the
            // instructions.
            if (Application.platform == RuntimePlatform.Android)
            {
                GUI.DrawTexture(new Rect(0, 70, Screen.width, 170), TitleObj);
            }
            else
            {
                GUI.DrawTexture(new Rect(100, 30, 300, 100), TitleObj);
            }
        }

        #endregion

        #region Main Board Lines

        if (selectList != null && selectList.Count > 0)
        {


            // spacing / 2 is integer division, giving 5 and then 2.5; each outline sits 5 px
            // outside the word's tiles as four 3 px bars, and the bottom bar is 2.5 px longer than
            // the top one.
            float spacingAdjust = spacing / 2;
            float spacingHalf = spacingAdjust / 2;

            float eyeCandyThinkness = 3f;

            for (int i = 0; i < selectList.Count; i++)
            {

                // RandomColor picks the outline colour from its list index i.
                RandomColor(i);

                //top
                GUI.DrawTexture(new Rect(  selectList[i].pos.x - spacingAdjust, selectList[i].pos.y - spacingAdjust, 
                                            selectList[i].pos.w + spacing,
                                            eyeCandyThinkness), NewRound);

                // left
                GUI.DrawTexture(new Rect(selectList[i].pos.x - spacingAdjust, selectList[i].pos.y - spacingAdjust,
                                            eyeCandyThinkness,
                                            selectList[i].pos.z + spacing), NewRound);

                //right
                GUI.DrawTexture(new Rect(selectList[i].pos.x + selectList[i].pos.w + spacingAdjust, selectList[i].pos.y - spacingAdjust,
                                            eyeCandyThinkness,
                                            selectList[i].pos.z + spacing), NewRound);

                //bottom
                GUI.DrawTexture(new Rect(selectList[i].pos.x - spacingAdjust, selectList[i].pos.y + selectList[i].pos.z + spacingAdjust,
                                            selectList[i].pos.w + spacing + spacingHalf,
                                            eyeCandyThinkness), NewRound);


            }

            GUI.color = Color.white;

        }

        #endregion

        // selectionA is null until CreateBoard first runs.
        if (GameOn == true && selectionA != null)
        {
            int backBaseX = 0;
            int backHeight = 100;

            if (Application.platform == RuntimePlatform.Android)
            {

               

            }
            else
            {
                backHeight = 45;
            }

            // The score bar sits on the bottom edge: 100 px tall on Android, 45 px elsewhere.
            int backBaseY = Screen.height - backHeight;
            int backWidth = Screen.width;

            GUI.color = Color.black;
            GUI.DrawTexture(new Rect(backBaseX, backBaseY, backWidth, backHeight), NewRound);
               GUI.color = Color.white;
            GUI.skin.label.alignment = TextAnchor.MiddleCenter;


               if (Application.platform == RuntimePlatform.Android)
               {
                   GUI.skin.label.fontSize = 35;
               }
            GUI.Label(new Rect(backBaseX, backBaseY, backWidth, backHeight), "Total Points = " + TotalPoints);
            GUI.skin.label.alignment = TextAnchor.UpperLeft;

            GUI.skin.label.fontSize = 35;
            // The red square is drawn before the tiles, so it shows as a border around the
            // selected tile.
            if (selectionA.pos1 != -1)
            {
                int y = selectionA.pos1;
                int x = selectionA.pos2;

                GUI.color = Color.red;
                GUI.DrawTexture(new Rect(tileArray[y, x].pos.x - selectionOffset, tileArray[y, x].pos.y - selectionOffset,
                            selectionWidth, selectionHeight), TileTexture);
                GUI.color = Color.white;
            }

            // Empty cells are skipped; tile alpha comes from the fade animation, and highlighted
            // tiles take the green tint.
            for (int y = 0; y < tileRows; y++)
            {
                for (int x = 0; x < tileColumns; x++)
                {
                    if (tileArray[y, x] != null)
                    {
                        if (tileArray[y, x].highlighted)
                        {
                            GUI.color = new Color(highlightRed, highlightGreen, highlightBlue, tileArray[y, x].alpha);
                        }
                        else
                        {
                            GUI.color = new Color(1, 1, 1, tileArray[y, x].alpha);
                        }

                        GUI.DrawTexture(new Rect(tileArray[y, x].pos.x, tileArray[y, x].pos.y, tileWidth, tileHeight),
                            TileTexture);

                        GUI.skin.label.alignment = TextAnchor.MiddleCenter;
                        GUI.color = Color.white;

                        GUI.color = new Color(0, 0, 0, tileArray[y, x].alpha);
                        GUI.Label(new Rect(tileArray[y, x].pos.x, tileArray[y, x].pos.y, tileWidth, tileHeight), tileArray[y, x].letter);



                        GUI.color = Color.white;
                        GUI.skin.label.alignment = TextAnchor.UpperLeft;
                    }
                }
            }
        }

        if (GameOn == true)
        {
            GUI.DrawTexture(new Rect(100, 20, Screen.width - 200, 50), NewRound);
            GUI.skin.label.alignment = TextAnchor.MiddleCenter;
            GUI.color = Color.black;
            // The cast truncates, so 5.9 shows 5; below 6 each new whole second plays one beep
            // through lastBeepPlay, giving beeps at 5, 4, 3, 2, 1 and 0.
            int tempCountDown = (int)gameCountdown;

            if (tempCountDown < 6)
            {
                if (lastBeepPlay != tempCountDown)
                {
                    lastBeepPlay = tempCountDown;
                    PlayBeep();
                }
            }

            if (GameType == 0)
            {
                GUI.Label(new Rect(0, 20, Screen.width, 50), "Round " + currentRound + " of " + totalRounds + " : " + tempCountDown.ToString());
            }
            else
            {
                GUI.Label(new Rect(0, 20, Screen.width, 50), "Time Left : " + tempCountDown.ToString());
            }

            GUI.skin.label.alignment = TextAnchor.UpperLeft;
            GUI.color = Color.white;

        }

        // Shown between rounds and after the game, but only once animations have ended; the
        // truncated count shows 4 as soon as roundOverTimer drops below 5.
        if (roundOverTimer != 0 || gameOver)
        {
            if (!cs_Anim.isAnimating())
            {


                GUI.color = new Color(0.5f, 0, 0, 0.75f);
                GUI.DrawTexture(new Rect(0, Screen.height / 2 - 100 / 2, Screen.width, 100), NewRound);

                GUI.skin.label.alignment = TextAnchor.MiddleCenter;

                int tempRoundOverTimer = (int)roundOverTimer;

                GUI.color = new Color(1, 1, 1, 1);

                if (gameOver)
                {
                    GUI.Label(new Rect(0, Screen.height / 2 - 100 / 2, Screen.width, 100), "GAME OVER!" + "Total Points " + TotalPoints);
                }
                else
                {
                    GUI.Label(new Rect(0, Screen.height / 2 - 100 / 2, Screen.width, 100), "NEW ROUND IN " + tempRoundOverTimer.ToString());
                }


                 GUI.color = new Color(1, 1, 1, 1);
                 GUI.skin.label.alignment = TextAnchor.UpperLeft;

            }
        }


        #region Pause Button

        // Hidden while paused, when the pause menu is drawn instead.
        if (GameOn == true && pausedGame == false)
        {

            GUI.DrawTexture(new Rect(PauseB.x, PauseB.y, PauseB.w, PauseB.z), PauseButton);
        }


        #endregion

        #region menu load up
        // The menu delay is counted down here, then the choice is applied: while paused, resume or
        // reload Scene01 for "Main Menu"; otherwise start the music and build a 5 x 6 board.
        if (GameOn == false || pausedGame == true)
        {
            if (currentMenuTimer != 0)
            {
                currentMenuTimer -= Time.deltaTime;

                if (currentMenuTimer <= 0)
                {
                    currentMenuTimer = 0;
                    if (pausedGame == true)
                    {
                        if (MainMenuGoTo == false)
                        {
                            pausedGame = false; //resume game

                        }
                        else
                        {
                            GameOn = false;
                            Application.LoadLevel("Scene01");
                            pausedGame = false;
                        }
                        
                    }
                    else
                    {
                        cs_Word.StartGameMusic();
                        CreateBoard(5, 6);

                    }

                }
            }

            // Only entries with show set are drawn, though Update hit-tests all of them.
            for (int i = 0; i < MenuSelectionList.Count; i++)
            {
                if (MenuSelectionList[i].show == true)
                {
                    GUI.color = Color.white;
                    GUI.DrawTexture(new Rect(MenuSelectionList[i].postionSetup.x,
                        MenuSelectionList[i].postionSetup.y,
                        MenuSelectionList[i].postionSetup.w,
                        MenuSelectionList[i].postionSetup.z),
                        MenuSelectionList[i].ObjectGUI);

                    GUI.skin.label.fontSize = 30;
                    GUI.skin.label.alignment = TextAnchor.MiddleCenter;
                    GUI.Label(new Rect(MenuSelectionList[i].postionSetup.x + 5,
                        MenuSelectionList[i].postionSetup.y,
                        MenuSelectionList[i].postionSetup.w,
                        MenuSelectionList[i].postionSetup.z),
                        MenuSelectionList[i].ObjectString);
                    GUI.skin.label.alignment = TextAnchor.UpperLeft;
                    GUI.color = Color.white;
                }
            }

            // Returning here keeps the restart button from being drawn while a menu shows.
            return;
        }

        // Each time blinkingTimer runs out the flag flips and the timer reloads to 0.4 s, so the
        // restart button alternates between black-tinted and normal every 0.4 s.
        if (gameOver == true && !cs_Anim.isAnimating())
        {
            if(blinkingTimer <=0)
            {
                if(blinkingTimerBool == true)
                {
                    blinkingTimerBool = false;
                }
                else
                {
                     blinkingTimerBool = true;
                }
                blinkingTimer = blinkingTimerReset;
            }

            if(blinkingTimerBool == true)
            {
                 GUI.color = Color.black;
            }

            GUI.DrawTexture(new Rect(xpos, ypos, wpos, hpos), FinishedButton);
            GUI.color = Color.white;
            GUI.skin.label.alignment = TextAnchor.MiddleCenter;
            GUI.Label(new Rect(xpos, ypos, wpos, hpos), "CLICK HERE TO RESTART!");
            GUI.skin.label.alignment = TextAnchor.UpperLeft;
        }

        

        #endregion
    }

    /// <summary>
    /// One dictionary match: its letters, its cells in reading order, and inPlay, which
    /// CheckForOverlapping clears to drop it from the line.
    /// </summary>
    public class foundWord
    {
        public List<IntPos> pos;

        public string Word;

        public bool inPlay;
        public foundWord()
        {
            pos = new List<IntPos>();
            inPlay = true;
        }
    }

    /// <summary>
    /// A board cell: pos1 is tileArray's first index and pos2 its second; -1 in pos1 means no cell.
    /// </summary>
    public class IntPos
    {
        public int pos1;
        public int pos2;
        public IntPos()
        {

        }
    }

}
