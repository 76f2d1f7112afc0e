/*
 * Runs a lane-based crossing game: at startup it builds weighted lookup tables of lane and item
 * prefabs, activates the stored player, spawns lanes ahead and starts paused. Each frame it
 * handles the pause, confirm and swipe input, and passes moves to the active player through
 * SendMessage. It also adds a lane whenever the next spawn point comes within precreateLanes units
 * of the camera on x, eases the camera toward the player and pushes the death line forward. Score
 * changes count toward level-ups that speed the death line. The GameOver coroutine removes the
 * play canvases, adds the score to the stored "FinalScore" total and shows the results.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using RoadCrossing.Types;

public class RCGGameController : MonoBehaviour
{
    #region "Information"
    /// <summary>
    /// Only the entry at currentPlayer is active, because SetPlayer turns the others off; Start
    /// replaces currentPlayer with the stored "CurrentPlayer" value, using the inspector value as
    /// the default.
    /// </summary>
    public Transform[] playerObjects;
    public int currentPlayer;
    public static string coinsPlayerPrefs = "Coins";
    /// <summary>
    /// Shared loop counter reused by Start and SetPlayer, so those loops must not nest or call each
    /// other.
    /// </summary>
    internal int index;
    #endregion
    
    #region "Controls"
    public Transform cameraObject;
    public Transform moveButtonsObject;
    public bool swipeControls = false;
    public float swipeDistance = 10.0f;
    internal Vector3 swipeStart;
    internal Vector3 swipeEnd;
    public float swipeTimeout = 1.0f;
    /// <summary>
    /// Counts down from swipeTimeout once a touch begins; a touch that ends after it reaches zero
    /// is not treated as a swipe.
    /// </summary>
    internal float swipeTimeoutCount;
    #endregion
    
    #region "Lanes"
    public Lane[] lanes;
    public ObjectDrop[] objectDrops;
    public int objectDropOffset = 4;
    public int precreateLanes = 20;

    /// <summary>
    /// World x where the next lane is placed; each created lane advances it by that lane's
    /// laneWidth.
    /// </summary>
    internal float nextLanePosition = 1.0f;
    /// <summary>
    /// Weighted table in which each lane appears laneChance times, so a uniform pick favours
    /// heavier lanes; lanes A with chance 3 and B with chance 1 give [A,A,A,B], and A is picked 75%
    /// of the time.
    /// </summary>
    internal Lane[] lanesList;
    internal Transform[] objectDropList;
    #endregion

    #region "Score"
    public int score = 0;
    public Transform scoreText;
    /// <summary>
    /// Only displayed here; GameOver declares a local of the same name and never writes this field.
    /// </summary>
    public static int totalCoins = 0;
    public Transform totalCoinsText;

    public int totalscore = 0;
    public Transform totalscoreText;
    internal int highScore;

    public static string TotalScore;
    #endregion

    #region "LevelUp"
    public float gameSpeed = 1.0f;
    /// <summary>
    /// Accumulates score changes since the last level-up; the remainder past levelUpEveryCoins
    /// carries over.
    /// </summary>
    internal int increaseCount;
    public int levelUpEveryCoins = 5;
    public Transform deathLineObject;
    public float deathLineSpeed = 1.0f;
    public float deathLineSpeedIncrease = 1.0f;
    public float deathLineSpeedMax = 1.5f;
    #endregion

    #region "Canvases"
    public Transform gameCanvas;
    public Transform pauseCanvas;
    public Transform popupCancas;
    public Transform gameOverCanvas;
    internal bool isGameOver;
    #endregion

    #region "Sounds"
    public AudioClip soundLevelUp;
    public AudioClip soundGameOver;
    #endregion

    #region "Properties"
    public string mainMenuLevelName = "MainMenu";
    public string soundSourceTag = "GameController";
    public string confirmButton = "Submit";
    public string pauseButton = "Cancel";
    internal bool isPaused;
    #endregion

    void Start()
    {
        TotalScore = PlayerPrefs.GetInt("FinalScore").ToString() ;

      

        // A change of zero only refreshes the score texts.
        ChangeScore(0);
        if (gameOverCanvas)
        {
            // hide game over screen at the beginning
            gameOverCanvas.gameObject.SetActive(false);
        }
        // get hight score for current level
        highScore = PlayerPrefs.GetInt(Application.loadedLevelName+"_HighScore", 0);
        // initialize lane management
        int laneCount = 0;
        int laneIndex = 0;
        // The first pass sums the weights to size the table, and the second fills it. CreateLane
        // needs a non-empty table, so at least one lane must have a positive laneChance.
        for (index = 0; index < lanes.Length; index++)
        {
            laneCount += lanes[index].laneChance;
        }
        lanesList = new Lane[laneCount];
        for (index = 0; index < lanes.Length; index++)
        {
            for (var j = 0; j < lanes[index].laneChance; j++)
            {
                lanesList[laneIndex] = lanes[index];
                laneIndex++;
            }
        }
        // initialize object drop management
        int dropCount = 0;
        // Same weighting as the lanes, storing each drop's droppedObject transform dropChance
        // times.
        int dropIndex = 0;
        for (index = 0; index < objectDrops.Length; index++)
        {
            dropCount += objectDrops[index].dropChance;
        }
        objectDropList = new Transform[dropCount];
        for (index = 0; index < objectDrops.Length; index++)
        {
            for (int j = 0; j < objectDrops[index].dropChance; j++)
            {
                objectDropList[dropIndex] = objectDrops[index].droppedObject;
                dropIndex++;
            }
        }
        // set player and controls
        currentPlayer = PlayerPrefs.GetInt("CurrentPlayer", currentPlayer);
        // The stored index must fall within playerObjects, because Update and MovePlayer index the
        // array with it.
        SetPlayer(currentPlayer);

        if (cameraObject == null)
        {
            cameraObject = GameObject.FindGameObjectWithTag("MainCamera").transform;
        }

        // Precreate lanes
        CreateLane(precreateLanes);
        // The game opens frozen with the pause canvas showing, and the pause button calls Unpause
        // to start play.
        Pause();
    }
    
    void Update()
    {
        // After game over, only the restart and main-menu buttons are read.
        if (isGameOver) // if game is over, check for restart and main menu controls
        {
            if (Input.GetButtonDown(confirmButton))
            {
                Restart();
            }
            if (Input.GetButtonDown(pauseButton))
            {
                MainMenu();
            }
        }
        else // if the game has not been over yet ...
        {
            if (Input.GetButtonDown(pauseButton))
            {
                if (isPaused) Unpause();
                else Pause();
            }

            // if swipe controls is enabled
            if (swipeControls)
            {
                // count down the swipe timeout; once it runs out a swipe is no longer recognized
                if (swipeTimeoutCount > 0) swipeTimeoutCount -= Time.deltaTime;
                // for each touch on screen ...
                foreach (Touch touch in Input.touches)
                {
                    // record the currnet touch position to calculate in case of swipping
                    if (touch.phase == TouchPhase.Began)
                    {
                        // Start and end are reset together, so a tap with no Moved phase has zero
                        // distance and matches no direction.
                        swipeStart = touch.position;
                        swipeEnd = touch.position;
                        // Start to count down the time to reset
                        swipeTimeoutCount = swipeTimeout;
                    }

                    if (touch.phase == TouchPhase.Moved)
                    {
                        swipeEnd = touch.position;
                    }
                    // when the touch end, see if it was swipe or just touch
                    if (touch.phase == TouchPhase.Ended && swipeTimeoutCount>0)
                    {
                        // if player swipe more than the swipe distance
                        if (swipeStart.x - swipeEnd.x > swipeDistance &&
                            swipeStart.y - swipeEnd.y < -swipeDistance)
                        {
                            // Each branch needs both axes to move beyond swipeDistance in screen
                            // coordinates (y up), so only diagonal swipes register: up-left is
                            // left, down-right is right, up-right is forward, down-left is
                            // backward. With a distance of 10, a swipe from (100,100) to (80,130)
                            // gives differences of 20 and -30, which is left.
                            MovePlayer("left");
                        }
                        else if (swipeStart.x - swipeEnd.x < -swipeDistance &&
                                swipeStart.y - swipeEnd.y > swipeDistance)
                        {
                            MovePlayer("right");
                        }
                        else if (swipeStart.y - swipeEnd.y < -swipeDistance &&
                                 swipeStart.x - swipeEnd.x < -swipeDistance)
                        {
                            MovePlayer("forward");
                        }
                        else if (swipeStart.y - swipeEnd.y > swipeDistance &&
                                 swipeStart.x - swipeEnd.x > swipeDistance)
                        {
                            MovePlayer("backward");
                        }
                    }
                }
            }
        }

        // check for lane creation
        if (nextLanePosition - cameraObject.position.x < precreateLanes)
        {
            // This adds at most one lane per frame and keeps spawning ahead of the camera's x,
            // even while paused or after game over.
            CreateLane(1);
        }

        if (cameraObject)
        {
            // move camera to player
            if (playerObjects[currentPlayer])
            {
                // Each frame covers a fraction of the remaining gap, giving an eased follow with y
                // held at 0. While timeScale is 0, deltaTime is 0 and the camera stays where it
                // is.
                cameraObject.position = new Vector3(Mathf.Lerp(cameraObject.position.x, playerObjects[currentPlayer].position.x, Time.deltaTime * 3), 0, Mathf.Lerp(cameraObject.position.z, playerObjects[currentPlayer].position.z, Time.deltaTime * 3));
            }
            
            // move death line
            if (deathLineObject)
            {
                Vector3 tempNewPosition = deathLineObject.position;
                // The line never trails the camera: it snaps to the camera's x and then advances
                // at deathLineSpeed units per second. With the camera at 10 and the line at 7, it
                // moves to 10 plus speed times deltaTime.
                if (cameraObject.position.x > deathLineObject.position.x)
                {
                    tempNewPosition.x = cameraObject.position.x;
                }
                if (!isGameOver)
                {
                    tempNewPosition.x += deathLineSpeed * Time.deltaTime;
                }
                deathLineObject.position = tempNewPosition;
            }
            
        }
    }

    // CreateLane : create a lane
    void CreateLane(int laneCount)
    {
        while (laneCount > 0)
        {
            laneCount--;
            
            // The integer Random.Range excludes its maximum, so every table entry can be chosen.
            int createLaneIndex = Random.Range(0, lanesList.Length);
            var thisLane = (Transform)Instantiate(lanesList[createLaneIndex].laneObject, new Vector3(nextLanePosition, 0, 0), Quaternion.identity);
            
            // chance to create an item in this lane
            if (Random.value < lanesList[createLaneIndex].itemChance)
            {
                // Items are picked by weight from objectDropList, which must be non-empty whenever
                // itemChance succeeds.
                var thisItem = (Transform)Instantiate(objectDropList[Random.Range(0, objectDropList.Length)]);
                Vector3 itemPosition = thisLane.position;
                // Integer Random.Range with offset 4 gives a whole-number z shift from -4 to 3
                // around the lane centre.
                itemPosition.z += Random.Range(-objectDropOffset, objectDropOffset);
                thisItem.position = itemPosition;
            }
            // Places the next lane directly after this one.
            nextLanePosition += lanesList[createLaneIndex].laneWidth;
        }
    }

    // ChangeScore : handle score counting
    void ChangeScore(int changeValue)
    {
        score += changeValue;
        
        if (scoreText)
        {
            scoreText.GetComponent<Text>().text = score.ToString();
        }
        if (totalCoinsText)
        {
            totalCoinsText.GetComponent<Text>().text = totalCoins.ToString();
        }
        if (totalscoreText)
        {
            totalscoreText.GetComponent<Text>().text = totalscore.ToString();
        }

        increaseCount += changeValue;
        // Only one level-up happens per call: with a threshold of 5 and a count of 4, adding 3
        // gives 7, one LevelUp, and 2 carried over.
        if (increaseCount >= levelUpEveryCoins)
        {
            increaseCount -= levelUpEveryCoins;
            LevelUp();
        }
    }

    // LevelUp : handle level features and controls
    void LevelUp()
    {
        // The increase applies only if the result stays strictly below the maximum; with speed 1,
        // increase 1 and max 1.5, the total of 2 fails, so the speed stays at 1.
        if (deathLineSpeed + deathLineSpeedIncrease < deathLineSpeedMax)
        {
            deathLineSpeed += deathLineSpeedIncrease;
        }
        if (soundSourceTag != string.Empty && soundLevelUp)
        {
            // The tagged object is looked up on every level-up and must carry an AudioSource.
            GameObject.FindGameObjectWithTag(soundSourceTag).GetComponent<AudioSource>().PlayOneShot(soundLevelUp);
        }
    }
    void Pause()
    {
        isPaused = true;
        // A timeScale of 0 stops all deltaTime-driven motion and scaled-time waits.
        Time.timeScale = 0;
        if (pauseCanvas)
        {
            pauseCanvas.gameObject.SetActive(true);
        }
        if (gameCanvas)
        {
            gameCanvas.gameObject.SetActive(false);
        }
        
    }
    void Unpause()
    {
        isPaused = false;
        // Play resumes at gameSpeed rather than at normal speed.
        Time.timeScale = gameSpeed;
        if (pauseCanvas)
        {
            pauseCanvas.gameObject.SetActive(false);
        }
        if (popupCancas)
        {
            popupCancas.gameObject.SetActive(false);
        }
        if (gameCanvas)
        {
            gameCanvas.gameObject.SetActive(true);
        }
        
    }

    // GameOver!
    IEnumerator GameOver(float delay)
    {
        // WaitForSeconds uses scaled time, so the delay does not run down while the game is
        // paused.
        yield return new WaitForSeconds(delay);
        isGameOver = true;
        
        if (pauseCanvas)
        {
            // The canvases are destroyed rather than hidden, so later Pause or Unpause calls find
            // them null and skip them.
            Destroy(pauseCanvas.gameObject);
        }
        if (popupCancas)
        {
            Destroy(popupCancas.gameObject);
        }
        if (gameCanvas)
        {
            Destroy(gameCanvas.gameObject);
        }

        // The total starts from the "Coins" value, is replaced by "FinalScore" if that key exists,
        // then the score is added; no FinalScore, 20 coins and score 5 store 25, while a
        // FinalScore of 40 stores 45.
        int totalCoins =  PlayerPrefs.GetInt(coinsPlayerPrefs, 0);

        if (!PlayerPrefs.HasKey("FinalScore"))
			{
				PlayerPrefs.SetInt ("FinalScore",0);
			}
			else
			{
			totalCoins = PlayerPrefs.GetInt ("FinalScore");
			}
			totalCoins =totalCoins +score;
		PlayerPrefs.SetInt ("FinalScore",totalCoins);
	
		print("FinalScore"+PlayerPrefs.GetInt ("FinalScore"));
        // if there is a game over box object, show that
        if (gameOverCanvas)
        {
            gameOverCanvas.gameObject.SetActive(true);
            // The canvas needs direct children named TextScore, TextTotalCoins and TextHighScore
            // with Text components, or these lines throw.
            gameOverCanvas.Find("TextScore").GetComponent<Text>().text = "SCORE : " + score.ToString();
            print("Score"+score);
			// This label shows the running total just written to "FinalScore".
			gameOverCanvas.Find ("TextTotalCoins").GetComponent<Text> ().text = "TOTAL COINS : " + totalCoins.ToString ();
            // check for high hscore
            if (score > highScore)
            {
                highScore = score;
                // The per-scene high score is saved only when the score beats it.
                PlayerPrefs.SetInt(Application.loadedLevelName + "_HighScore", score);
            }
            gameOverCanvas.Find("TextHighScore").GetComponent<Text>().text = "HIGH SCORE : " + highScore.ToString();
        }
    }

    // Restart
    void Restart()
    {
        // Reloading resets every instance field, and the new Start pauses again.
        Application.LoadLevel(Application.loadedLevelName);
    }

    // MainMenu : go to main menu screen
    void MainMenu()
    {
        Application.LoadLevel(mainMenuLevelName);
    }

    // SetPlayer : set a player and active player controls
    void SetPlayer(int playerNumber)
    {
        for (index = 0; index < playerObjects.Length; index++)
        {
            if (index != playerNumber)
            {
                playerObjects[index].gameObject.SetActive(false);
            }
            else
            {
                playerObjects[index].gameObject.SetActive(true);
            }
        }
    }

    // MovePlayer : Call move function for the current player with given direction
    void MovePlayer(string moveDirection)
    {
        if (playerObjects[currentPlayer])
        {
            // With default options, Unity logs an error if no component on the player has a Move
            // method.
            playerObjects[currentPlayer].SendMessage("Move",moveDirection);
        }
    }
}
