/*
 * Runs a timed tap game on a three-by-three grid of digit cells: the player must tap the cell
 * showing the target digit, and gets strikes for wrong taps and for intervals that pass with no
 * tap. FixedUpdate drives a state machine in currentPlayMode: WAIT reshuffles the idle grid,
 * TRANSITION plays a 3-2-1 countdown after the start button, and PLAY, PLAYKID or PLAYNCM run the
 * chosen mode until checkForEnd or a tap limit calls gameEnded. The mode name stored in
 * PlayerPrefs picks one flag, the tick interval timerHelper and the music pitch, and the per-mode
 * branches use counterHelper2 to flash and change the target. Grids come from a shared digit pool
 * that initColl refills and getMyNums drains, so each draw needs a refill before the next. In the
 * number-and-color mode, buildListForNCM and matchMyBox put the target digit in three cells and
 * mark one of them by color as the only correct box. gameEnded saves a per-mode best score and the
 * final score to PlayerPrefs and loads the end scene.
 */
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using System;

/// <summary>
/// Unity calls Awake, Start and FixedUpdate; touchButton reads the EventSystem's currently selected
/// object, so it expects to run from a UI button click on one of the nine cells.
/// </summary>
public class ButtonZoneFromGamePlay : MonoBehaviour
{
    private int fadeDownInt = 1;
    /// <summary>
    /// Counts correct taps since the last miss or target change; tapWasCorrect raises it,
    /// tapWasIncorrect and the per-mode branches in FixedUpdate reset it to 0, and its value
    /// decides when the target flashes and when it changes.
    /// </summary>
    private int counterHelper2=0;
    /// <summary>
    /// updateMySettingsBasedOnMode sets at most one mode flag to true, and nothing here clears
    /// them. needStrike is true from each grid refresh until a tap, so a refresh that still finds
    /// it true counts a missed interval; buttonTapped lets only the first tap of an interval count
    /// in PLAY and PLAYNCM; firstRun makes sporadic mode draw a new flash window.
    /// </summary>
    private bool firstRun = true, needStrike, fadeDown, buttonTapped, successForCounter2Helper, veryEasyModeBool, easyModeBool, normalModeBool, veryHardModeBool, hardModeBool, marathonModeBool, sporadicModeBool, bonkersModeBool, unrealModeBool, kidModeBool,
        numAndColorModeBool, staticModeBool;
    /// <summary>
    /// The in..now fields hold the digit currently shown in each grid cell, by row (top, middle,
    /// bottom) and column (left, middle, right); touchButton reads them back to judge a tap.
    /// targetNumberToPress is the digit to tap in every mode except the color mode.
    /// </summary>
    public int numberOfCorrectClicks=0, numberOfStrikes = 0, inTLnow, inTMnow, inTRnow, inMLnow, inMMnow, inMRnow, inBLnow, inBMnow, inBRnow, targetNumberToPress;
    /// <summary>
    /// Best scores loaded by initMyPrefs and compared in gameEnded; a score is only written back
    /// when it is strictly higher.
    /// </summary>
    private int myHighScoreVeryEasy=0, myHighScoreEasy = 0, myHighScoreNormal = 0, myHighScoreHard = 0,
        myHighScoreVeryHard = 0, myHighScoreMarathon = 0, myHighScoreSporadic = 0, numberOfFlipsSoFar = 0;
    /// <summary>
    /// One copy of each digit; initColl appends it to the draw pool, which is why a draw from a
    /// freshly filled pool is a shuffle of 1 to 9.
    /// </summary>
    private int[] array = new[] { 1, 2, 3, 4, 5, 6, 7, 8, 9 };
    /// <summary>
    /// counterhelper counts countdown ticks in TRANSITION, 1 to 4; min and max bound sporadic
    /// mode's flash window; kidCounter counts the one-second ticks of kid mode and is that mode's
    /// score.
    /// </summary>
    private int counterhelper=0, currentPlayMode, min, max, kidCounter=0;    
    private GameObject targetButton, targetButtonText, buttonTL, buttonTLtext, buttonTM, buttonTMtext, buttonTR, buttonTRtext, buttonML, buttonMLtext, buttonMM, buttonMMtext, buttonMR, buttonMRtext, 
        buttonBL, buttonBLtext, 
        buttonBM, buttonBMtext, buttonBR, buttonBRtext, stopButton, endButton, startButton, startButtonText, buttonPressedText, buttonPressedTextStrike, rightAudio, wrongAudio, ChangeAudio, ChangedAudio, mainAudioGO, textForMode;
    private Image TLImage, TMImage, TRImage, MLImage, MMImage, MRImage, BLImage, BMImage, BRImage, TARGETImage;
    private Text TLText, TMText, TRText, MLText, MMText, MRText, BLText, BMText, BRText, TARGETText, countdownText;
    /// <summary>
    /// timer accumulates fixed-step time and is compared with timerHelper, the per-mode tick
    /// interval (1.5 s in Normal, for example) that Marathon and Static shorten; volumeControl is
    /// the music volume that FixedUpdate ramps up.
    /// </summary>
    private float timerHelper, timer, volumeControl = -0.05f;
    List<int> RandomCollectionOfNumsNCM = new List<int>();
    /// <summary>
    /// Draw pool for grids: initColl adds nine digits, getMyNums removes nine. Between draws the
    /// callers keep it at nine entries, except in PLAYNCM, where it rests empty and is refilled
    /// just before each buildListForNCM.
    /// </summary>
    List<int> RandomCollectionOfNums = new List<int>();
    /// <summary>
    /// tempList holds the next PLAY or kid grid, tempList2 the next idle grid for
    /// changeButtonsWait, and NCMlist1 the digits of the next color-mode grid.
    /// </summary>
    List<int> tempList, tempList2, NCMlist1;
    /// <summary>
    /// Colors for the nine cells of the next color-mode grid; buildRandomNCMcolorList2 fills it and
    /// changeButtonsNCM empties it after display.
    /// </summary>
    List<Color> NCMlist2;
    private AudioSource audioRight, audioWrong, audioChange, audioChanged, mainAudio;
    private string myMode;
    /// <summary>
    /// Values of currentPlayMode, which FixedUpdate and touchButton switch on.
    /// </summary>
    public const int GAME_MODE_WAIT = 3, GAME_MODE_PLAY = 1, GAME_MODE_PAUSED = 2, GAME_MODE_TRANSITION = 4, GAME_MODE_PLAYKID = 5, GAME_MODE_PLAYNCM = 6;
    /// <summary>
    /// Color of the single correct cell in the color mode; changeButtonsNCM paints the target digit
    /// with it so the player can match the two.
    /// </summary>
    private Color nextColorHere;
    /// <summary>
    /// correctBoxForNCM and targetNumberForNCM describe the grid being prepared, while boxhelper
    /// and NCMtargethelper keep the answer for the grid already on screen, which touchButton and
    /// the tap handlers check.
    /// </summary>
    private int NCMtargethelper, correctBoxForNCM, myHighScoreStatic, myHighScoreBonkers, myHighScoreNumAndColor, myHighScoreKid, myHighScoreUnreal, boxhelper, targetNumberForNCM;
    private string username;
    /// <summary>
    /// Finds the music source by object name and starts it at the negative starting volume, which
    /// FixedUpdate then raises. This runs before Start, so mainAudio already exists when
    /// updateMySettingsBasedOnMode sets its pitch.
    /// </summary>
    public void Awake()
    {
        mainAudioGO = GameObject.Find("_audio");
        username = PlayerPrefs.GetString("userNAME","unknown");
        mainAudio = mainAudioGO.GetComponent<AudioSource>();
        mainAudio.volume = volumeControl;
        mainAudio.Play();
    }
    public void Start()
    {
        // GameObject.Find only returns active objects, so every object named here must be active
        // in the scene when Start runs; the stop button and the countdown text are found first and
        // only hidden afterwards.
        stopButton = GameObject.Find("StopButton");
        targetButton = GameObject.Find("buttonTarget");
        targetButtonText = GameObject.Find("buttonTargetText");
        rightAudio = GameObject.Find("_audioRight");
        wrongAudio = GameObject.Find("_audioWrong");
        ChangeAudio = GameObject.Find("_audioChange");
        ChangedAudio = GameObject.Find("_audioChanged");
        targetNumberToPress = 3;
        endButton = GameObject.Find("Button"); 
        startButton = GameObject.Find("StartButton");
        startButtonText = GameObject.Find("startButtonText");
        stopButton.SetActive(false); 
        textForMode = GameObject.Find("modeText");
        audioRight = rightAudio.GetComponent<AudioSource>();
        audioWrong = wrongAudio.GetComponent<AudioSource>();
        audioChange = ChangeAudio.GetComponent<AudioSource>();
        audioChanged = ChangedAudio.GetComponent<AudioSource>();
        countdownText = GameObject.Find("countDownText").GetComponent<Text>();
        countdownText.gameObject.SetActive(false);
        NCMlist2 = new List<Color>();
        buttonPressedText = GameObject.Find("buttonPressedText");
        buttonPressedTextStrike = GameObject.Find("buttonPressedTextStrike");

        buttonTL = GameObject.Find("buttonTL");
        buttonTLtext = GameObject.Find("buttonTLtext");
        buttonTM = GameObject.Find("buttonTM");
        buttonTMtext = GameObject.Find("buttonTMtext");
        buttonTR = GameObject.Find("buttonTR");
        buttonTRtext = GameObject.Find("buttonTRtext");
        buttonML = GameObject.Find("buttonML");
        buttonMLtext = GameObject.Find("buttonMLtext");
        buttonMM = GameObject.Find("buttonMM");
        buttonMMtext = GameObject.Find("buttonMMtext");
        buttonMR = GameObject.Find("buttonMR");
        buttonMRtext = GameObject.Find("buttonMRtext");
        buttonBL = GameObject.Find("buttonBL");
        buttonBLtext = GameObject.Find("buttonBLtext");
        buttonBM = GameObject.Find("buttonBM");
        buttonBMtext = GameObject.Find("buttonBMtext");
        buttonBR = GameObject.Find("buttonBR");
        buttonBRtext = GameObject.Find("buttonBRtext");

        TLImage = GameObject.Find("buttonTL").GetComponent<Image>();
        TLText = GameObject.Find("buttonTLtext").GetComponent<Text>();
        TMImage = GameObject.Find("buttonTM").GetComponent<Image>();
        TMText = buttonTMtext.GetComponent<Text>();
        TRImage = GameObject.Find("buttonTR").GetComponent<Image>();
        TRText = buttonTRtext.GetComponent<Text>();
        MLImage = GameObject.Find("buttonML").GetComponent<Image>();
        MLText = buttonMLtext.GetComponent<Text>();
        MMImage = GameObject.Find("buttonMM").GetComponent<Image>();
        MMText = buttonMMtext.GetComponent<Text>();
        MRImage = GameObject.Find("buttonMR").GetComponent<Image>();
        MRText = buttonMRtext.GetComponent<Text>();
        BLImage = GameObject.Find("buttonBL").GetComponent<Image>();
        BLText = buttonBLtext.GetComponent<Text>();
        BMImage = GameObject.Find("buttonBM").GetComponent<Image>();
        BMText = buttonBMtext.GetComponent<Text>();
        BRImage = GameObject.Find("buttonBR").GetComponent<Image>();
        BRText = buttonBRtext.GetComponent<Text>();
        TARGETImage = GameObject.Find("buttonTarget").GetComponent<Image>();
        TARGETText = targetButtonText.GetComponent<Text>();

        // Each getMyNums empties the pool, so each one is followed by initColl. After this
        // sequence tempList holds the first play grid, changeButtonsWait has shown one idle grid,
        // tempList2 holds the next idle grid, and the pool is back to nine entries.
        timer = 0;
        initMyPrefs();
        updateMySettingsBasedOnMode();
        
        initColl();       
        tempList = getMyNums();
        initColl();
        tempList2 = getMyNums();
        initColl();
        changeButtonsWait();
        tempList2 = getMyNums();
        initColl();



        // Stay idle until the start button; the target cell's backdrop is transparent while
        // waiting.
        currentPlayMode = GAME_MODE_WAIT;
        targetButton.GetComponent<Image>().color = Color.clear;
        updateMySettingsBasedOnMode();
        // Kid mode shows elapsed time in the strike label instead of strikes, starting at zero.
        if(kidModeBool)
        {
            buttonPressedTextStrike.GetComponent<Text>().text = "0 mins 0 secs";
        }
        startButton.SetActive(true);
        endButton.SetActive(true);
    }
    /// <summary>
    /// Inside FixedUpdate, Time.deltaTime returns the fixed step, so timer grows by the same amount
    /// each call and each mode ticks once timer reaches timerHelper.
    /// </summary>
    public void FixedUpdate()
    {
        // Music fade-in: starting at -0.05 and rising 0.0009 per step, the volume needs 334 fixed
        // steps to pass 0.25, about 6.7 s at a 0.02 s fixed step, and then stays put.
        if(volumeControl<0.25f)
        {
            Debug.Log("Riley yo here volume control LOL " + volumeControl);
            volumeControl = volumeControl + 0.0009f;
            mainAudio.volume = volumeControl;
        }
        else
        {
            Debug.Log("Riley yo here volume control LOL2 " + volumeControl);
        }
        

        switch (currentPlayMode)
        {
           
            // Each tick runs the end check, then the mode-specific target handling; then
            // changeButtons shows the grid drawn on the last tick, and a fresh grid is drawn for
            // the next one.
            case GAME_MODE_PLAY:
                timer += Time.deltaTime;
                if (timer >= timerHelper)
                {
                    // Ends at five strikes in any mode that reaches this loop; checkForEnd usually
                    // ends the game earlier, using each mode's own limit.
                    if(numberOfStrikes>=5)
                    {
                        gameEnded();
                    }
                    // Normal and Hard: at 8, 9 and 10 correct taps in a row the flip is called,
                    // and at 11 a new target is picked and the count restarts. Range(1, 9) on ints
                    // returns 1 through 8.
                    if (normalModeBool||hardModeBool)
                    {
                        if (successForCounter2Helper)
                        {
                            counterHelper2++;
                            successForCounter2Helper = false;
                        }


                        if (counterHelper2 > 7 && counterHelper2 < 11)
                        {
                            startAnimationForTargetFlip(counterHelper2);
                        }
                        if (counterHelper2 >= 11)
                        {
                            targetNumberToPress = UnityEngine.Random.Range(1, 9);
                            counterHelper2 = 0;
                            targetButton.GetComponent<Image>().color = Color.clear;
                            TARGETText.color = Color.white;
                            audioChanged.Play();
                        }
                    }
                    // Marathon flashes at counts 7, 8 and 9 and at 10 changes the target and
                    // speeds up. Each change cuts the interval by 0.25 s and raises pitch by 0.05,
                    // so starting from 2 s the second change leaves 1.5 s. The == test is enough
                    // because PLAY accepts at most one tap per interval, so the count rises by at
                    // most one between ticks.
                    if(marathonModeBool)
                    {
                        if (counterHelper2 > 6 && counterHelper2 < 10)
                        {
                            startAnimationForTargetFlip(counterHelper2);
                        }
                        if (counterHelper2 == 10)
                        {
                            targetNumberToPress = UnityEngine.Random.Range(1, 9);
                            counterHelper2 = 0;
                            targetButton.GetComponent<Image>().color = Color.clear;
                            TARGETText.color = Color.white;
                            audioChanged.Play();
                            timerHelper -= 0.25f;
                            mainAudio.pitch = mainAudio.pitch + 0.05f;
                        }
                    }
                    // Static keeps the target fixed; every 10 correct taps in a row it only speeds
                    // up, the same way Marathon does.
                    if(staticModeBool)
                    {
                        if (counterHelper2 == 10)
                        {
                            counterHelper2 = 0;
                            timerHelper -= 0.25f;
                            mainAudio.pitch = mainAudio.pitch + 0.05f;
                        }
                    }
                    // Bonkers draws a new target on every tick, before changeButtons shows it.
                    if(bonkersModeBool)
                    {
                        targetNumberToPress = UnityEngine.Random.Range(1, 9);
                    }
                    // Very Hard changes the target after 6 correct taps; at counts 3 to 5 the flip
                    // method only plays the change sound, because it recolors only at 7 to 9.
                    if (veryHardModeBool)
                    {
                        if (counterHelper2 > 2 && counterHelper2 < 6)
                        {
                            startAnimationForTargetFlip(counterHelper2);
                        }
                        if (counterHelper2 >= 6)
                        {
                            targetNumberToPress = UnityEngine.Random.Range(1, 9);
                            counterHelper2 = 0;
                            targetButton.GetComponent<Image>().color = Color.clear;
                            TARGETText.color = Color.white;
                            audioChanged.Play();
                        }
                    }
                    // Sporadic draws a new window for each target: temp 5..8 gives min 2..5 and
                    // max 6..9. For temp 6, min is 3 and max is 7, so counts 4, 5 and 6 call the
                    // flip, and 7 changes the target and sets firstRun so the next window is
                    // drawn.
                    if (sporadicModeBool)
                    {
                        if(firstRun)
                        {
                            int temp = UnityEngine.Random.Range(5, 9);
                            min = temp - 3;
                            max = temp + 1;
                            firstRun = false;
                        }
                        if (counterHelper2 > min && counterHelper2 < max)
                        {
                            startAnimationForTargetFlip(counterHelper2);
                        }
                        if (counterHelper2 == max)
                        {
                            targetNumberToPress = UnityEngine.Random.Range(1, 9);
                            counterHelper2 = 0;
                            targetButton.GetComponent<Image>().color = Color.clear;
                            TARGETText.color = Color.white;
                            audioChanged.Play();
                            firstRun = true;
                        }
                    }
                    Debug.Log("time is " + timer);
                    // changeButtons must run before the new draw: it shows tempList from the
                    // previous tick, and only then is tempList replaced and the pool refilled.
                    changeButtons();
                    timer = 0;
                    tempList = getMyNums();
                    initColl();
                }
                break;
            // Kid ticks count seconds, since timerHelper is set to 1 s when the mode starts. The
            // grid changes only on correct taps, so this draw into tempList2 only cycles the pool.
            case GAME_MODE_PLAYKID:
                timer += Time.deltaTime;
                if(timer>=timerHelper)
                {
                    timer = 0;
                    tempList2 = getMyNums();
                    initColl();
                   
                    kidCounter++;
                    // The elapsed seconds are shown through getTime; the game ends once 30 correct
                    // taps are reached, and kidCounter is then the score.
                    buttonPressedTextStrike.GetComponent<Text>().text = getTime(kidCounter);
                    if (numberOfCorrectClicks>=30)
                    {
                        gameEnded();
                    }
                }
                break;
            case GAME_MODE_PAUSED:
                gameEnded();
                break;
            // Color-mode tick: show the prepared grid, counting a strike first if the last grid
            // got no tap; copy its answer into the helpers; then refill the pool and prepare the
            // next grid. The helpers must be copied after changeButtonsNCM and before
            // buildListForNCM overwrites the answer.
            case GAME_MODE_PLAYNCM:
                timer += Time.deltaTime;
                if(timer>=timerHelper)
                {
                    changeButtonsNCM();
                    timer = 0;
                    initColl();
                    NCMtargethelper = targetNumberForNCM;
                    boxhelper = correctBoxForNCM;
                    buildListForNCM();
                }
                break;
            // Countdown after the start button: each interval advances counterhelper, showing 3, 2
            // and 1, and the fourth tick enters the play mode. timer is not reset on the fourth
            // tick, so the new mode's first tick comes on the next fixed step.
            case GAME_MODE_TRANSITION:
                // The color-mode countdown also shows a question mark in a random color on each
                // count, and on the fourth tick prepares the first color grid and stores its
                // answer.
                if(numAndColorModeBool)
                {
                    timer += Time.deltaTime;
                    if (timer >= timerHelper)
                    {
                        counterhelper++;
                        Debug.Log("here is counterhelper amount = " + counterhelper);
                        switch (counterhelper)
                        {

                            case 1:
                                startingSequence();
                                TARGETText.text = "?";
                                TARGETText.color = getRandomColor();
                                countdownText.text = "3";
                                countdownText.gameObject.SetActive(true);
                                // ColorHSV with hue 0 to 1, saturation 1 and value .9 to 1 gives a
                                // fully saturated, bright color for each count.
                                countdownText.color = UnityEngine.Random.ColorHSV(0f, 1f, 1f, 1f, .9f, 1f);
                                timer = 0f;
                                break;
                            case 2:
                                TARGETText.text = "?";
                                TARGETText.color = getRandomColor();
                                countdownText.color = UnityEngine.Random.ColorHSV(0f, 1f, 1f, 1f, .9f, 1f);
                                countdownText.text = "2";
                                timer = 0f;
                                break;
                            case 3:
                                TARGETText.text = "?";
                                TARGETText.color = getRandomColor();
                                countdownText.color = UnityEngine.Random.ColorHSV(0f, 1f, 1f, 1f, .9f, 1f);
                                countdownText.text = "1";
                                timer = 0f;
                                break;
                            case 4:

                                countdownText.gameObject.SetActive(false);
                                buildListForNCM();
                                boxhelper = correctBoxForNCM;
                                NCMtargethelper = targetNumberForNCM;
                                currentPlayMode = GAME_MODE_PLAYNCM;
                                break;
                        }
                    }

                }
                else
                {
                    timer += Time.deltaTime;
                    if (timer >= timerHelper)
                    {
                        counterhelper++;
                        Debug.Log("here is counterhelper amount = " + counterhelper);
                        switch (counterhelper)
                        {

                            case 1:
                                startingSequence();
                                countdownText.text = "3";
                                countdownText.gameObject.SetActive(true);
                                countdownText.color = UnityEngine.Random.ColorHSV(0f, 1f, 1f, 1f, .9f, 1f);
                                timer = 0f;
                                break;
                            case 2:
                                countdownText.color = UnityEngine.Random.ColorHSV(0f, 1f, 1f, 1f, .9f, 1f);
                                countdownText.text = "2";
                                timer = 0f;
                                break;
                            case 3:
                                countdownText.color = UnityEngine.Random.ColorHSV(0f, 1f, 1f, 1f, .9f, 1f);
                                countdownText.text = "1";
                                timer = 0f;
                                break;
                            case 4:

                                countdownText.gameObject.SetActive(false);
                                // Kid mode shows its first grid at once and switches to one-second
                                // ticks; the other modes just start ticking.
                                if (kidModeBool)
                                {
                                    changeButtons();
                                    timerHelper = 1f;
                                    currentPlayMode = GAME_MODE_PLAYKID;
                                }
                                else if (numAndColorModeBool)
                                {

                                    buildListForNCM();
                                    NCMtargethelper = targetNumberForNCM;
                                    currentPlayMode = GAME_MODE_PLAYNCM;
                                }
                                else
                                {
                                    currentPlayMode = GAME_MODE_PLAY;
                                }
                                break;
                        }
                    }

                }
               
                break;
            // Idle animation: reshuffle and recolor the grid every interval, drawing the next idle
            // grid into tempList2.
            case GAME_MODE_WAIT:
                timer += Time.deltaTime;
                if (timer >= timerHelper)
                {
                    Debug.Log("time is " + timer);
                    changeButtonsWait();
                    timer = 0;
                    tempList2 = getMyNums();
                    initColl();
                }
                break;

        }
    }
    /// <summary>
    /// Shows tempList and the target. If needStrike is still true, no tap came since the last
    /// refresh, so a miss is counted first. Afterwards needStrike is raised again (kid mode never
    /// strikes) and buttonTapped is cleared so the new interval accepts one tap.
    /// </summary>
    public void changeButtons()
    {
        if(needStrike)
        {
            tapWasIncorrect();
        }
        // The target text goes back to white on each refresh, ending any green or red feedback
        // from the last tap.
        TARGETText.text = String.Empty + targetNumberToPress;
        TARGETText.color = Color.white;

        inTLnow = tempList.ElementAt(0);
        TLText.text = String.Empty + inTLnow;
        TLText.color = UnityEngine.Random.ColorHSV(0f, 1f, 1f, 1f, .9f, 1f);
        inTMnow = tempList.ElementAt(1);
        TMText.text = String.Empty + inTMnow;
        TMText.color = UnityEngine.Random.ColorHSV(0f, 1f, 1f, 1f, .9f, 1f);
        inTRnow = tempList.ElementAt(2);
        TRText.text = String.Empty + inTRnow;
        TRText.color = UnityEngine.Random.ColorHSV(0f, 1f, 1f, 1f, .9f, 1f);
        inMLnow = tempList.ElementAt(3);
        MLText.text = String.Empty + inMLnow;
        MLText.color = UnityEngine.Random.ColorHSV(0f, 1f, 1f, 1f, .9f, 1f);
        inMMnow = tempList.ElementAt(4);
        MMText.text = String.Empty + inMMnow;
        MMText.color = UnityEngine.Random.ColorHSV(0f, 1f, 1f, 1f, .9f, 1f);
        inMRnow = tempList.ElementAt(5);
        MRText.text = String.Empty + inMRnow;
        MRText.color = UnityEngine.Random.ColorHSV(0f, 1f, 1f, 1f, .9f, 1f);
        inBLnow = tempList.ElementAt(6);
        BLText.text = String.Empty + inBLnow;
        BLText.color = UnityEngine.Random.ColorHSV(0f, 1f, 1f, 1f, .9f, 1f);
        inBMnow = tempList.ElementAt(7);
        BMText.text = String.Empty + inBMnow;
        BMText.color = UnityEngine.Random.ColorHSV(0f, 1f, 1f, 1f, .9f, 1f);
        inBRnow = tempList.ElementAt(8);
        BRText.text = String.Empty + inBRnow;
        BRText.color = UnityEngine.Random.ColorHSV(0f, 1f, 1f, 1f, .9f, 1f);

        // The cell backgrounds get new random colors on each refresh too, using different value
        // bounds from the digit colors above.
        TLImage.color = UnityEngine.Random.ColorHSV(0f, 1f, 1f, 1f, .9f, 0.1f);
        TMImage.color = UnityEngine.Random.ColorHSV(0f, 1f, 1f, 1f, .9f, 0.1f);
        TRImage.color = UnityEngine.Random.ColorHSV(0f, 1f, 1f, 1f, .9f, 0.1f);
        MLImage.color = UnityEngine.Random.ColorHSV(0f, 1f, 1f, 1f, .9f, 0.1f);
        MMImage.color = UnityEngine.Random.ColorHSV(0f, 1f, 1f, 1f, .9f, 0.1f);
        MRImage.color = UnityEngine.Random.ColorHSV(0f, 1f, 1f, 1f, .9f, 0.1f);
        BLImage.color = UnityEngine.Random.ColorHSV(0f, 1f, 1f, 1f, .9f, 0.1f);
        BMImage.color = UnityEngine.Random.ColorHSV(0f, 1f, 1f, 1f, .9f, 0.1f);
        BRImage.color = UnityEngine.Random.ColorHSV(0f, 1f, 1f, 1f, .9f, 0.1f);
        buttonTapped = false;
        if (kidModeBool)
        {
            //DO NOTHING
        }
        else
        {
            needStrike = true;
        }
    }
    /// <summary>
    /// Draws nine entries from the pool without replacement, removing each one, so a draw from a
    /// freshly filled pool empties it and returns a shuffle of 1 to 9. Example: from pool 1..9,
    /// draws at index 4 and then 0 give 5 and then 1, leaving 2,3,4,6,7,8,9. The pool needs at
    /// least nine entries; anything beyond nine stays for the next draw.
    /// </summary>
    public List<int> getMyNums()
    {
        List<int> myNums = new List<int>();
        for (int i = 0; i < 9; i++)
        {
            int tempCount = RandomCollectionOfNums.Count;
            Debug.Log("on iteration " + i + "in for loop, size of randcollectionList = " + tempCount);
            int tempRan = UnityEngine.Random.Range(0, tempCount);
            Debug.Log("on iteration " + i + "in for loop, UnityEngine.Random int is = " + tempRan);
            myNums.Add(RandomCollectionOfNums[tempRan]);
            Debug.Log("on iteration " + i + "in for loop, this is extracted value being put into the tempList = " + RandomCollectionOfNums[tempRan]);
            RandomCollectionOfNums.RemoveAt(tempRan);
        }
        Debug.Log("All removed");
        return myNums;
    }
    /// <summary>
    /// Appends rather than replaces: calling it twice without a draw in between leaves two copies
    /// of each digit, and a grid drawn from that pool can show repeats.
    /// </summary>
    public void initColl()
    {
        RandomCollectionOfNums.AddRange(array);
    }
    /// <summary>
    /// The selected object's tag must be a digit 1 to 9 naming its cell in reading order, 1
    /// top-left through 9 bottom-right; int.Parse throws on any other tag. The tag picks the
    /// in..now value shown in that cell for compareToTarget.
    /// </summary>
    public void touchButton()
    {
        int whichButton = int.Parse(EventSystem.current.currentSelectedGameObject.tag);
        // PLAY accepts one tap per interval; clearing needStrike stops the next refresh from
        // adding a missed-interval strike as well.
        if (currentPlayMode==GAME_MODE_PLAY&&!buttonTapped)
        {            
                buttonTapped = true;
                //will take care of comparing here that the pressed button is the correct one
                needStrike = false;
                switch (whichButton)
                {
                    case 1:
                        compareToTarget(inTLnow);
                        break;
                    case 2:
                        compareToTarget(inTMnow);
                        break;
                    case 3:
                        compareToTarget(inTRnow);
                        break;
                    case 4:
                        compareToTarget(inMLnow);
                        break;
                    case 5:
                        compareToTarget(inMMnow);
                        break;
                    case 6:
                        compareToTarget(inMRnow);
                        break;
                    case 7:
                        compareToTarget(inBLnow);
                        break;
                    case 8:
                        compareToTarget(inBMnow);
                        break;
                    case 9:
                        compareToTarget(inBRnow);
                        break;
                }
        }
        else if(currentPlayMode==GAME_MODE_PLAYKID)
        {
            switch (whichButton)
            {
                case 1:
                    Debug.Log("RILEY button pressed =  " + whichButton + "in box now = " + inTLnow);
                    compareToTarget(inTLnow);
                    break;
                case 2:
                    Debug.Log("RILEY button pressed =  " + whichButton + "in box now = " + inTMnow);
                    compareToTarget(inTMnow);
                    break;
                case 3:
                    Debug.Log("RILEY button pressed =  " + whichButton + "in box now = " + inTRnow);
                    compareToTarget(inTRnow);
                    break;
                case 4:
                    Debug.Log("RILEY button pressed =  " + whichButton + "in box now = " + inMLnow);
                    compareToTarget(inMLnow);
                    break;
                case 5:
                    Debug.Log("RILEY button pressed =  " + whichButton + "in box now = " + inMMnow);
                    compareToTarget(inMMnow);
                    break;
                case 6:
                    Debug.Log("RILEY button pressed =  " + whichButton + "in box now = " + inMRnow);
                    compareToTarget(inMRnow);
                    break;
                case 7:
                    Debug.Log("RILEY button pressed =  " + whichButton + "in box now = " + inBLnow);
                    compareToTarget(inBLnow);
                    break;
                case 8:
                    Debug.Log("RILEY button pressed =  " + whichButton + "in box now = " + inBMnow);
                    compareToTarget(inBMnow);
                    break;
                case 9:
                    Debug.Log("RILEY button pressed =  " + whichButton + "in box now = " + inBRnow);
                    compareToTarget(inBRnow);
                    break;
            }
        }
        else if(currentPlayMode==GAME_MODE_PLAYNCM&&!buttonTapped)
        {
            buttonTapped = true;
            //will take care of comparing here that the pressed button is the correct one
            needStrike = false;         
            switch (whichButton)
            {
                case 1:
                    if(boxhelper==1)
                    {
                        tapWasCorrect();
                    }
                    else
                    {
                        tapWasIncorrect();
                    }
                    break;
                case 2:
                    if (boxhelper == 2)
                    {
                        tapWasCorrect();
                    }
                    else
                    {
                        tapWasIncorrect();
                    }
                    break;
                case 3:
                    if (boxhelper == 3)
                    {
                        tapWasCorrect();
                    }
                    else
                    {
                        tapWasIncorrect();
                    }
                    break;
                case 4:
                    if (boxhelper == 4)
                    {
                        tapWasCorrect();
                    }
                    else
                    {
                        tapWasIncorrect();
                    }
                    break;
                case 5:
                    if (boxhelper == 5)
                    {
                        tapWasCorrect();
                    }
                    else
                    {
                        tapWasIncorrect();
                    }
                    break;
                case 6:
                    if (boxhelper == 6)
                    {
                        tapWasCorrect();
                    }
                    else
                    {
                        tapWasIncorrect();
                    }
                    break;
                case 7:
                    if (boxhelper == 7)
                    {
                        tapWasCorrect();
                    }
                    else
                    {
                        tapWasIncorrect();
                    }
                    break;
                case 8:
                    if (boxhelper == 8)
                    {
                        tapWasCorrect();
                    }
                    else
                    {
                        tapWasIncorrect();
                    }
                    break;
                case 9:
                    if (boxhelper == 9)
                    {
                        tapWasCorrect();
                    }
                    else
                    {
                        tapWasIncorrect();
                    }
                    break;
            }
        }
    }
    /// <summary>
    /// Equal digits count as correct; any other digit is a miss.
    /// </summary>
    public void compareToTarget(int currentNumberpressed)
    {
        
        if (currentNumberpressed==targetNumberToPress)
        {
            tapWasCorrect();
        }
        else
        {
            tapWasIncorrect();
        }
    }
    /// <summary>
    /// Every branch adds to the score and to counterHelper2 and shows the target in green. Kid mode
    /// also draws and shows a new grid at once, refilling the pool after the draw so it holds nine
    /// again.
    /// </summary>
    public void tapWasCorrect()
    {
        if (kidModeBool)
        {
            numberOfCorrectClicks++;
            counterHelper2++;
            buttonPressedText.GetComponent<Text>().text = "TAPS: " + numberOfCorrectClicks;
            TARGETText.text = String.Empty + targetNumberToPress;
            TARGETText.color = Color.green;
            audioRight.Play();
            tempList = getMyNums();
            initColl();
            changeButtons();
        }
        else if(numAndColorModeBool)
        {
            numberOfCorrectClicks++;
            counterHelper2++;
            buttonPressedText.GetComponent<Text>().text = "TAPS: " + numberOfCorrectClicks;
            TARGETText.text = String.Empty + NCMtargethelper;
            TARGETText.color = Color.green;
            audioRight.Play();
        }
        else
        {
            numberOfCorrectClicks++;
            counterHelper2++;
            buttonPressedText.GetComponent<Text>().text = "TAPS: " + numberOfCorrectClicks;
            TARGETText.text = String.Empty + targetNumberToPress;
            TARGETText.color = Color.green;
            audioRight.Play();
        }       
    }
    /// <summary>
    /// Kid mode only plays the wrong sound. The other modes add a strike, reset counterHelper2 so
    /// the flash sequence starts over, clear the flashed target backdrop, show the target in red,
    /// and call checkForEnd, which may load the end scene.
    /// </summary>
    public void tapWasIncorrect()
    {
        if (kidModeBool)
        {
            audioWrong.Play();
            TARGETText.text = String.Empty + targetNumberToPress;
        }
        else if(numAndColorModeBool)
        {
            counterHelper2 = 0;
            targetButton.GetComponent<Image>().color = Color.clear;
            numberOfStrikes++;
            audioWrong.Play();
            TARGETText.text = String.Empty + NCMtargethelper;
            TARGETText.color = Color.red;
            buttonPressedTextStrike.GetComponent<Text>().text = "STRIKES: " + numberOfStrikes;
            checkForEnd();
        }
        else
        {
            counterHelper2 = 0;
            targetButton.GetComponent<Image>().color = Color.clear;
            numberOfStrikes++;
            audioWrong.Play();
            TARGETText.text = String.Empty + targetNumberToPress;
            TARGETText.color = Color.red;
            buttonPressedTextStrike.GetComponent<Text>().text = "STRIKES: " + numberOfStrikes;
            checkForEnd();
        }    
    }

    /// <summary>
    /// Idle counterpart of changeButtons: shows tempList2, keeps the target as a question mark in a
    /// random color and recolors the start button text; it leaves strikes and tap flags alone.
    /// </summary>
    public void changeButtonsWait()
    {
        inTLnow = tempList2.ElementAt(0);
        TLText.text = String.Empty + inTLnow;
        TLText.color = UnityEngine.Random.ColorHSV(0f, 1f, 1f, 1f, .9f, 1f);
        inTMnow = tempList2.ElementAt(1);
        TMText.text = String.Empty + inTMnow;
        TMText.color = UnityEngine.Random.ColorHSV(0f, 1f, 1f, 1f, .9f, 1f);
        inTRnow = tempList2.ElementAt(2);
        TRText.text = String.Empty + inTRnow;
        TRText.color = UnityEngine.Random.ColorHSV(0f, 1f, 1f, 1f, .9f, 1f);
        inMLnow = tempList2.ElementAt(3);
        MLText.text = String.Empty + inMLnow;
        MLText.color = UnityEngine.Random.ColorHSV(0f, 1f, 1f, 1f, .9f, 1f);
        inMMnow = tempList2.ElementAt(4);
        MMText.text = String.Empty + inMMnow;
        MMText.color = UnityEngine.Random.ColorHSV(0f, 1f, 1f, 1f, .9f, 1f);
        inMRnow = tempList2.ElementAt(5);
        MRText.text = String.Empty + inMRnow;
        MRText.color = UnityEngine.Random.ColorHSV(0f, 1f, 1f, 1f, .9f, 1f);
        inBLnow = tempList2.ElementAt(6);
        BLText.text = String.Empty + inBLnow;
        BLText.color = UnityEngine.Random.ColorHSV(0f, 1f, 1f, 1f, .9f, 1f);
        inBMnow = tempList2.ElementAt(7);
        BMText.text = String.Empty + inBMnow;
        BMText.color = UnityEngine.Random.ColorHSV(0f, 1f, 1f, 1f, .9f, 1f);
        inBRnow = tempList2.ElementAt(8);
        BRText.text = String.Empty + inBRnow;
        BRText.color = UnityEngine.Random.ColorHSV(0f, 1f, 1f, 1f, .9f, 1f);
        TARGETText.text = "?";
        TARGETText.color = UnityEngine.Random.ColorHSV(0f, 1f, 1f, 1f, .9f, 1f);
        startButtonText.GetComponent<Text>().color = UnityEngine.Random.ColorHSV(0f, 1f, 1f, 1f, .9f, 1f);

        TLImage.color = UnityEngine.Random.ColorHSV(0f, 1f, 1f, 1f, .9f, 0.1f);
        TMImage.color = UnityEngine.Random.ColorHSV(0f, 1f, 1f, 1f, .9f, 0.1f);
        TRImage.color = UnityEngine.Random.ColorHSV(0f, 1f, 1f, 1f, .9f, 0.1f);
        MLImage.color = UnityEngine.Random.ColorHSV(0f, 1f, 1f, 1f, .9f, 0.1f);
        MMImage.color = UnityEngine.Random.ColorHSV(0f, 1f, 1f, 1f, .9f, 0.1f);
        MRImage.color = UnityEngine.Random.ColorHSV(0f, 1f, 1f, 1f, .9f, 0.1f);
        BLImage.color = UnityEngine.Random.ColorHSV(0f, 1f, 1f, 1f, .9f, 0.1f);
        BMImage.color = UnityEngine.Random.ColorHSV(0f, 1f, 1f, 1f, .9f, 0.1f);
        BRImage.color = UnityEngine.Random.ColorHSV(0f, 1f, 1f, 1f, .9f, 0.1f);

    }
    /// <summary>
    /// Spends one play from the PlaysRemaining pref, which counts as 6 when unset; at zero or below
    /// it loads the _get_plays scene instead. Example: the first start stores 5, after six starts
    /// the stored value is 0, and the seventh click leaves the scene.
    /// </summary>
    public void StartButtonClickMethod()
    {
        int tempPlays = PlayerPrefs.GetInt("PlaysRemaining",6);
        if(tempPlays<=0)
        {
            SceneManager.LoadScene("_get_plays");
        }
        else
        {
            PlayerPrefs.SetInt("PlaysRemaining", tempPlays - 1);
            // Color and Bonkers modes show a question mark because their target is set later, by
            // buildListForNCM or on each Bonkers tick; the other modes pick a target from 1 to 8
            // now.
            if(numAndColorModeBool||bonkersModeBool)
            {
                startButton.SetActive(false);
                startButtonText.GetComponent<Text>().text = "Stop"; 
                stopButton.SetActive(true);
                TARGETText.text = "?";
                targetButtonText.GetComponent<Text>().fontSize = 300;
                TARGETText.color = Color.white;
                // Blank the grid, reset the timer, and let FixedUpdate run the countdown from
                // here.
                startingSequence();
                timer = 0;
                currentPlayMode = GAME_MODE_TRANSITION;
            }
            else
            {
                targetNumberToPress = UnityEngine.Random.Range(1, 9);
                startButton.SetActive(false);
                startButtonText.GetComponent<Text>().text = "Stop";
                stopButton.SetActive(true);
                TARGETText.text = String.Empty + targetNumberToPress;
                targetButtonText.GetComponent<Text>().fontSize = 300;
                TARGETText.color = Color.white;
                startingSequence();
                timer = 0;
                currentPlayMode = GAME_MODE_TRANSITION;
            }
        }     
    }

    /// <summary>
    /// Countdown look: digits made transparent on white cells. The digits stay in place and
    /// reappear when the next refresh sets their colors.
    /// </summary>
    public void startingSequence()
    {
       TLText.color = Color.clear;
       TMText.color = Color.clear;
       TRText.color = Color.clear;
       MLText.color = Color.clear;
       MMText.color = Color.clear;
       MRText.color = Color.clear;
       BLText.color = Color.clear;
       BMText.color = Color.clear;
       BRText.color = Color.clear;

       TLImage.color = Color.white;
       TMImage.color = Color.white;
       TRImage.color = Color.white;
       MLImage.color = Color.white;
       MMImage.color = Color.white;
       MRImage.color = Color.white;
       BLImage.color = Color.white;
       BMImage.color = Color.white;
       BRImage.color = Color.white;
    }
    /// <summary>
    /// Writes the target digit into every cell, then makes both the digits and the cell backgrounds
    /// fully transparent.
    /// </summary>
    public void startingSequence2()
    {
        TLText.text = String.Empty + targetNumberToPress;
        TLText.color = Color.clear;
        TMText.text = String.Empty + targetNumberToPress;
        TMText.color = Color.clear;
        TRText.text = String.Empty + targetNumberToPress;
        TRText.color = Color.clear;
        MLText.text = String.Empty + targetNumberToPress;
        MLText.color = Color.clear;
        MMText.text = String.Empty + targetNumberToPress;
        MMText.color = Color.clear;
        MRText.text = String.Empty + targetNumberToPress;
        MRText.color = Color.clear;
        BLText.text = String.Empty + targetNumberToPress;
        BLText.color = Color.clear;
        BMText.text = String.Empty + targetNumberToPress;
        BMText.color = Color.clear;
        BRText.text = String.Empty + targetNumberToPress;
        BRText.color = Color.clear;

        TLImage.color = Color.clear;
        TMImage.color = Color.clear;
        TRImage.color = Color.clear;
        MLImage.color = Color.clear;
        MMImage.color = Color.clear;
        MRImage.color = Color.clear;
        BLImage.color = Color.clear;
        BMImage.color = Color.clear;
        BRImage.color = Color.clear;
    }
    /// <summary>
    /// Loads each mode's stored best (0 if none) and the chosen mode name, which defaults to Easy.
    /// </summary>
    public void initMyPrefs()
    {
        myHighScoreVeryEasy = PlayerPrefs.GetInt("HighScoreVeryEasy", 0);
        myHighScoreEasy = PlayerPrefs.GetInt("HighScoreEasy", 0);
        myHighScoreNormal = PlayerPrefs.GetInt("HighScoreNormal", 0);
        myHighScoreHard = PlayerPrefs.GetInt("HighScoreHard", 0);
        myHighScoreVeryHard = PlayerPrefs.GetInt("HighScoreVeryHard", 0);
        myHighScoreMarathon = PlayerPrefs.GetInt("HighScoreMarathon", 0);
        myHighScoreSporadic = PlayerPrefs.GetInt("HighScoreSporadic", 0);
        myHighScoreStatic = PlayerPrefs.GetInt("HighScoreStatic", 0);
        myHighScoreBonkers = PlayerPrefs.GetInt("HighScoreBonkers", 0);
        myHighScoreNumAndColor = PlayerPrefs.GetInt("HighScoreNumAndColor", 0);
        myHighScoreKid = PlayerPrefs.GetInt("HighScoreKid", 0);
        myHighScoreUnreal = PlayerPrefs.GetInt("HighScoreUnreal", 0);
        myMode = PlayerPrefs.GetString("MyMode", "Easy");
    }
    /// <summary>
    /// Maps the mode name to its flag, tick interval and music pitch; shorter intervals go with
    /// higher pitch. Very Easy, Easy and Unreal have no branch in FixedUpdate's PLAY loop, so their
    /// target stays the same for the whole game. A name with no case here leaves every flag false
    /// and timerHelper at 0.
    /// </summary>
    public void updateMySettingsBasedOnMode()
    {
        textForMode.GetComponent<Text>().text = "MODE: " + myMode;
        switch (myMode)
        {
            case "Very Easy":
                timerHelper = 2f;
                mainAudio.pitch = .9f;
                veryEasyModeBool = true;
                break;
            case "Easy":
                easyModeBool = true;
                mainAudio.pitch = .95f;
                timerHelper = 1.75f;
                break;
            case "Normal":
                timerHelper = 1.5f;
                normalModeBool = true;
                mainAudio.pitch = 1f;
                Debug.Log("Riley, normal ok lol");
                break;
            case "Hard":
                hardModeBool = true;
                mainAudio.pitch = 1.05f;
                timerHelper = 1.25f;
                break;
            case "Very Hard":
                veryHardModeBool = true;
                mainAudio.pitch = 1.1f;
                timerHelper = 1f;
                break;
            case "Marathon":
                marathonModeBool = true;
                timerHelper = 2f;
                mainAudio.pitch = .9f;
                break;
            case "Sporadic":
                sporadicModeBool = true;
                timerHelper = 1.5f;
                mainAudio.pitch = 1f;
                break;
            case "Unreal":
                unrealModeBool = true;
                mainAudio.pitch = 1.1f;
                timerHelper = 1f;
                break;
            case "Kid":
                kidModeBool = true;
                timerHelper = 2f;
                mainAudio.pitch = .9f;
                break;
            case "Bonkers":
                bonkersModeBool = true;
                timerHelper = 1.5f;
                mainAudio.pitch = 1;
                break;
            case "Static":
                staticModeBool = true;
                timerHelper = 2f;
                mainAudio.pitch = .9f;
                break;
            case "# & Color":
                numAndColorModeBool = true;
                timerHelper = 1.75f;
                mainAudio.pitch = .95f;
                break;

        }
    }
    /// <summary>
    /// Writes a new best only when it is strictly above the stored one; kid mode scores elapsed
    /// seconds, every other mode scores correct taps. finishedTaps holds this game's score for the
    /// end scene, and then that scene is loaded.
    /// </summary>
    public void gameEnded()
    {
        switch (myMode)
        {
            case "Very Easy":
                if (numberOfCorrectClicks>myHighScoreVeryEasy)
                {
                    PlayerPrefs.SetInt("HighScoreVeryEasy", numberOfCorrectClicks);
                }
                break;
            case "Easy":
                if (numberOfCorrectClicks > myHighScoreEasy)
                {
                    Debug.Log("RILEY here condition passed");
                    PlayerPrefs.SetInt("HighScoreEasy", numberOfCorrectClicks);
                }
                break;
            case "Normal":
                if (numberOfCorrectClicks > myHighScoreNormal)
                {
                    PlayerPrefs.SetInt("HighScoreNormal", numberOfCorrectClicks);
                }
                break;
            case "Hard":
                if (numberOfCorrectClicks > myHighScoreHard)
                {
                    PlayerPrefs.SetInt("HighScoreHard", numberOfCorrectClicks);
                }
                break;
            case "Very Hard":
                if (numberOfCorrectClicks > myHighScoreVeryHard)
                {
                    PlayerPrefs.SetInt("HighScoreVeryHard", numberOfCorrectClicks);
                }
                break;
            case "Bonkers":
                if (numberOfCorrectClicks > myHighScoreBonkers)
                {
                    PlayerPrefs.SetInt("HighScoreBonkers", numberOfCorrectClicks);
                }
                break;
            case "Marathon":
                if (numberOfCorrectClicks > myHighScoreMarathon)
                {
                    PlayerPrefs.SetInt("HighScoreMarathon", numberOfCorrectClicks);
                }
                break;
            case "Static":
                if (numberOfCorrectClicks > myHighScoreStatic)
                {
                    PlayerPrefs.SetInt("HighScoreStatic", numberOfCorrectClicks);
                }
                break;
            case "Unreal":
                if (numberOfCorrectClicks > myHighScoreUnreal)
                {
                    PlayerPrefs.SetInt("HighScoreUnreal", numberOfCorrectClicks);
                }
                break;
            case "Kid":
                if (kidCounter > myHighScoreKid)
                {
                    PlayerPrefs.SetInt("HighScoreKid", kidCounter);
                }
                break;
            case "Sporadic":
                if (numberOfCorrectClicks > myHighScoreSporadic)
                {
                    PlayerPrefs.SetInt("HighScoreSporadic", numberOfCorrectClicks);
                }
                break;
            case "# & Color":
                if (numberOfCorrectClicks > myHighScoreNumAndColor)
                {
                    PlayerPrefs.SetInt("HighScoreNumAndColor", numberOfCorrectClicks);
                }
                break;
        }
        if(kidModeBool)
        {
            PlayerPrefs.SetInt("finishedTaps", kidCounter);
        }
        else
        {
            PlayerPrefs.SetInt("finishedTaps", numberOfCorrectClicks);
        }
        
        SceneManager.LoadScene("_game_ended");
    }

    /// <summary>
    /// Plays the change sound on every call. Only counts 7, 8 and 9 recolor the target, alternating
    /// a white backdrop with a cyan digit and back, so any other count gives the sound alone.
    /// </summary>
    public void startAnimationForTargetFlip(int counterhelper2passed)
    {        
        audioChange.Play();
        switch (counterhelper2passed)
        {
            case 7:
                targetButton.GetComponent<Image>().color = Color.white;
                TARGETText.color = Color.cyan;
                break;
            case 8:
                targetButton.GetComponent<Image>().color = Color.cyan;
                TARGETText.color = Color.white;
                break;
            case 9:
                targetButton.GetComponent<Image>().color = Color.white;
                TARGETText.color = Color.cyan;
                break;
            
        }
    }
    /// <summary>
    /// Loads the named scene in place of the current one.
    /// </summary>
    public void ChangeToScene(string sceneToChangeTo)
    {
        SceneManager.LoadScene(sceneToChangeTo);
    }
    /// <summary>
    /// Formats seconds as minutes and seconds within one hour: 75 gives "1 mins 15 secs", and 3725
    /// wraps to 125, giving "2 mins 5 secs".
    /// </summary>
    public static string getTime(int secondsIn)
    {
        int minutes = (secondsIn % 3600) / 60;
        int seconds = (secondsIn % 3600) % 60;
        return minutes + " mins " + seconds + " secs";
    }
    /// <summary>
    /// Prepares the next color grid: a random target from 1 to 9, a shuffled grid from the pool,
    /// and two more cells overwritten with the target, so the target appears in exactly three
    /// cells. thirdPlacement is where the shuffle already put the target; the two loops redraw
    /// until the other two cells differ from it and from each other. Example: target 4 at index 2
    /// with draws 5 and 0 gives cells 2, 5 and 0. The pool must hold nine digits before this call.
    /// </summary>
    public void buildListForNCM()
    {
        List<int> listForMatch = new List<int>();
        targetNumberForNCM = getNewRandom(9);
        NCMlist1 = getMyNums();
        int thirdPlacement = NCMlist1.IndexOf(targetNumberForNCM);
        int firstPlacement = 0, secondPlacement = 0;
        bool repeatNums = true;
        while(repeatNums)
        {
            // getNewRandom(9) returns 1..9, so subtracting one gives a cell index from 0 to 8.
            firstPlacement = getNewRandom(9)-1;
            if(firstPlacement!=thirdPlacement)
            {
                repeatNums = false;
            }
        }
        repeatNums = true;
        while(repeatNums)
        {
            secondPlacement = getNewRandom(9)-1;
            if (secondPlacement != firstPlacement&&secondPlacement!=thirdPlacement)
            {
                repeatNums = false;
            }
        }
        listForMatch.Add(thirdPlacement);
        listForMatch.Add(firstPlacement);
        listForMatch.Add(secondPlacement);
        // Writing at thirdPlacement changes nothing, since IndexOf found the target there; the
        // other two writes replace whatever digits the shuffle put in those cells, so those two
        // digits are missing from this grid.
        NCMlist1[firstPlacement] = targetNumberForNCM;
        NCMlist1[secondPlacement] = targetNumberForNCM;
        NCMlist1[thirdPlacement] = targetNumberForNCM;
        Debug.Log("randoms" + thirdPlacement + firstPlacement + secondPlacement);
        Debug.Log("targetNCM" + targetNumberForNCM);
        // matchMyBox chooses which of the three cells is correct and colors them.
        matchMyBox(listForMatch);
        listForMatch.Clear();
    }

    /// <summary>
    /// Picks one of the three target cells at random as correct, builds nine random cell colors,
    /// gives the chosen cell the target's color and the other two target cells contrasting colors,
    /// then converts the cell index to the 1-9 tag numbering. Example: list [2,5,0] with randomint
    /// 1 picks index 5, so correctBoxForNCM is 6, middle right.
    /// </summary>
    public void matchMyBox(List<int> listIn)
    {
        int randomint = getNewRandom(3)-1;
        buildRandomNCMcolorList2();
        // The chosen index is removed from the caller's list, leaving only the two decoy cells for
        // fillInTheColorSchemeNCM.
        int whichColor = listIn.ElementAt(randomint);
        listIn.RemoveAt(randomint);
        fillInTheColorSchemeNCM(listIn,whichColor);
        // Cell index 0..8 maps to tag 1..9, that is whichColor + 1.
        switch(whichColor)
        {
            case 0:
                correctBoxForNCM = 1;
                break;
            case 1:
                correctBoxForNCM = 2;
                break;
            case 2:
                correctBoxForNCM = 3;
                break;
            case 3:
                correctBoxForNCM = 4;
                break;
            case 4:
                correctBoxForNCM = 5;
                break;
            case 5:
                correctBoxForNCM = 6;
                break;
            case 6:
                correctBoxForNCM = 7;
                break;
            case 7:
                correctBoxForNCM = 8;
                break;
            case 8:
                correctBoxForNCM = 9;
                break;
        }
    }

    /// <summary>
    /// Shows the NCMlist1 digits in the NCMlist2 colors, with the target in nextColorHere. If
    /// needStrike is still set, the last grid got no tap, and that counts as a strike first.
    /// NCMlist2 is cleared after use because buildRandomNCMcolorList2 appends; without the clear,
    /// the next grid would read the old colors at indices 0 to 8.
    /// </summary>
    public void changeButtonsNCM()
    {
        if (needStrike)
        {
            tapWasIncorrect();
        }
        // The target digit is the same as the digit in the three matching cells, and its color is
        // the same as the correct cell's color.
        TARGETText.text = String.Empty + targetNumberForNCM;
        TARGETText.color = nextColorHere;

        inTLnow = NCMlist1.ElementAt(0);
        Debug.Log("RILEY position 1" + NCMlist1.ElementAt(0) + " " + NCMlist2.ElementAt(0));
        TLText.text = String.Empty + inTLnow;
        TLText.color = NCMlist2.ElementAt(0);
        Debug.Log("RILEY position 2" + NCMlist1.ElementAt(1) + " " + NCMlist2.ElementAt(1));
        inTMnow = NCMlist1.ElementAt(1);
        TMText.text = String.Empty + inTMnow;
        TMText.color = NCMlist2.ElementAt(1);
        Debug.Log("RILEY position 3" + NCMlist1.ElementAt(2) + " " + NCMlist2.ElementAt(2));

        Debug.Log("RILEY position 4" + NCMlist1.ElementAt(3) + " " + NCMlist2.ElementAt(3));

        Debug.Log("RILEY position 5" + NCMlist1.ElementAt(4) + " " + NCMlist2.ElementAt(4));

        Debug.Log("RILEY position 6" + NCMlist1.ElementAt(5) + " " + NCMlist2.ElementAt(5));

        Debug.Log("RILEY position 7" + NCMlist1.ElementAt(6) + " " + NCMlist2.ElementAt(6));

        Debug.Log("RILEY position 8" + NCMlist1.ElementAt(7) + " " + NCMlist2.ElementAt(7));

        Debug.Log("RILEY position 9" + NCMlist1.ElementAt(8) + " " + NCMlist2.ElementAt(8));


        inTRnow = NCMlist1.ElementAt(2);
        TRText.text = String.Empty + inTRnow;
        TRText.color = NCMlist2.ElementAt(2);
        inMLnow = NCMlist1.ElementAt(3);
        MLText.text = String.Empty + inMLnow;
        MLText.color = NCMlist2.ElementAt(3);
        inMMnow = NCMlist1.ElementAt(4);
        MMText.text = String.Empty + inMMnow;
        MMText.color = NCMlist2.ElementAt(4);
        inMRnow = NCMlist1.ElementAt(5);
        MRText.text = String.Empty + inMRnow;
        MRText.color = NCMlist2.ElementAt(5);
        inBLnow = NCMlist1.ElementAt(6);
        BLText.text = String.Empty + inBLnow;
        BLText.color = NCMlist2.ElementAt(6);
        inBMnow = NCMlist1.ElementAt(7);
        BMText.text = String.Empty + inBMnow;
        BMText.color = NCMlist2.ElementAt(7);
        inBRnow = NCMlist1.ElementAt(8);
        BRText.text = String.Empty + inBRnow;
        BRText.color = NCMlist2.ElementAt(8);

        TLImage.color = UnityEngine.Random.ColorHSV(0f, 1f, 1f, 1f, .9f, 0.1f);
        TMImage.color = UnityEngine.Random.ColorHSV(0f, 1f, 1f, 1f, .9f, 0.1f);
        TRImage.color = UnityEngine.Random.ColorHSV(0f, 1f, 1f, 1f, .9f, 0.1f);
        MLImage.color = UnityEngine.Random.ColorHSV(0f, 1f, 1f, 1f, .9f, 0.1f);
        MMImage.color = UnityEngine.Random.ColorHSV(0f, 1f, 1f, 1f, .9f, 0.1f);
        MRImage.color = UnityEngine.Random.ColorHSV(0f, 1f, 1f, 1f, .9f, 0.1f);
        BLImage.color = UnityEngine.Random.ColorHSV(0f, 1f, 1f, 1f, .9f, 0.1f);
        BMImage.color = UnityEngine.Random.ColorHSV(0f, 1f, 1f, 1f, .9f, 0.1f);
        BRImage.color = UnityEngine.Random.ColorHSV(0f, 1f, 1f, 1f, .9f, 0.1f);
        NCMlist2.Clear();
        buttonTapped = false;
        needStrike = true;
    }
    /// <summary>
    /// Returns 1 through max: Range(0, max) on ints gives 0 to max-1, and one is added.
    /// </summary>
    public int getNewRandom(int max)
    {
        return UnityEngine.Random.Range(0,max) + 1;
    }
    /// <summary>
    /// Appends nine colors from the low-hue palette; the list must be empty beforehand so these
    /// land at indices 0 to 8.
    /// </summary>
    public void buildRandomNCMcolorList2()
    {
        for (int i = 0; i < 9; i++)
        {
            NCMlist2.Add(getRandomColor());
        }
       
    }

    /// <summary>
    /// Fully saturated bright color with hue .6 to 1, the range used for the two decoy target
    /// cells.
    /// </summary>
    public Color getRandomColor2()
    {
        return UnityEngine.Random.ColorHSV(.6f, 1f, 1f, 1f, .9f, 1f);
    }
    /// <summary>
    /// Bright color with hue 0 to .4 and saturation .1 to 1, used for ordinary color-mode cells,
    /// the correct cell, and the target during the countdown.
    /// </summary>
    public Color getRandomColor()
    {
        return UnityEngine.Random.ColorHSV(0f, .4f, .1f, 1f, .9f, 1f);
    }
    /// <summary>
    /// Colors the three target cells: the correct one gets nextColorHere, which is also the
    /// target's text color, and the other two get colors from getRandomColor2's separate hue range.
    /// The loops redraw until Color's == operator reports the colors as different. list must hold
    /// the two decoy indices, and NCMlist2 must already hold nine entries.
    /// </summary>
    public void fillInTheColorSchemeNCM(List<int> list, int matchedColorinThisIndex)
    {
        nextColorHere = getRandomColor();
        Color firstColor = nextColorHere;
        Color secondColor = getRandomColor2();
        Color thirdColor = getRandomColor2();
        while(secondColor==firstColor)
        {
            secondColor = getRandomColor2();
        }
        while(thirdColor==firstColor||thirdColor==secondColor)
        {
            thirdColor = getRandomColor2();
        }
        NCMlist2[matchedColorinThisIndex] = firstColor;
        NCMlist2[list.ElementAt(0)] = secondColor;
        NCMlist2[list.ElementAt(1)] = thirdColor;
        Debug.Log("RILEY colorMethod" + list.ElementAt(0) + list.ElementAt(1) + matchedColorinThisIndex);
    }

    /// <summary>
    /// Ends the game once strikes exceed the mode's allowance: the fifth strike in Very Easy, Easy,
    /// Marathon and # &amp; Color, the third in Normal, Hard, Sporadic, Static and Bonkers, the
    /// second in Very Hard and the first in Unreal. Kid mode has no case here, and its miss branch
    /// never calls this method.
    /// </summary>
    public void checkForEnd()
    {
        switch (myMode)
        {
            case "Very Easy":
                if (numberOfStrikes > 4)
                {
                    gameEnded();
                }
                break;
            case "Easy":
                if (numberOfStrikes > 4)
                {
                    gameEnded();
                }
                break;
            case "Normal":
                if (numberOfStrikes > 2)
                {
                    gameEnded();
                }
                break;
            case "Hard":
                if (numberOfStrikes > 2)
                {
                    gameEnded();
                }
                break;
            case "Very Hard":
                if (numberOfStrikes > 1)
                {
                    gameEnded();
                }
                break;
            case "Sporadic":
                if (numberOfStrikes > 2)
                {
                    gameEnded();
                }
                break;
            case "Static":
                if (numberOfStrikes > 2)
                {
                    gameEnded();
                }
                break;
            case "Marathon":
                if (numberOfStrikes > 4)
                {
                    gameEnded();
                }
                break;
            case "# & Color":
                if (numberOfStrikes > 4)
                {
                    gameEnded();
                }
                break;
            case "Unreal":
                if (numberOfStrikes > 0)
                {
                    gameEnded();
                }
                break;
            case "Bonkers":
                if (numberOfStrikes > 2)
                {
                    gameEnded();
                }
                break;
        }
    }
}
