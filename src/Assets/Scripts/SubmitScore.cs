/*
 * Builds and sends a high-score entry at the end of a session, then moves to the high-score
 * screen. Start stamps the time as milliseconds since the Unix epoch, shows the session score and
 * maps the current airport and game mode to a numeric level code. When submit is called, a
 * coroutine strips spaces from the typed name and picks either the session score or the count of
 * landings plus takeoffs, depending on mode. It sends all four values as query parameters in a GET
 * request. The HighScores scene is loaded whatever the outcome of the request.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;

public class SubmitScore : MonoBehaviour
{

	/// <summary>
	/// The name is read only when submit runs, so the text typed up to that moment is what gets
	/// sent.
	/// </summary>
	public InputField inputField;
	public Text pointsTextField;

	private int score;
	private double time;
	private double timeInMilliseconds;
	private string timeString;
	private WWW data_post;
	/// <summary>
	/// Keeps this default if the airport or game mode matches none of the cases in setLevelMode,
	/// and is then sent unchanged.
	/// </summary>
	private int levelMode = 99999;

    // Use this for initialization
    void Start()
	{
        // set time variable
        time = (DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0)).TotalSeconds;
		// Seconds are scaled to milliseconds and turned into a string here, so the date sent is
		// when this screen opened, not when submit is pressed.
		timeInMilliseconds = time * 1000;
		timeString = timeInMilliseconds.ToString ();

		pointsTextField.text = Stats.sessionScore.ToString();

		setLevelMode ();

		GameManager.startIntroMusic ();

    }

    /// <summary>
    /// Codes run in blocks of four per airport starting at 201, with modes in the order
    /// buildingTraffic, timeTrial, continuousPlay, move100. For example, LaGuardia is the second
    /// block and timeTrial the second mode, giving 206.
    /// </summary>
    private void setLevelMode()
    {
        switch (GameManager.airport)
        {
            case Airport.KingstonJamaica:
                if (GameManager.gameMode == GameMode.buildingTraffic)
                {
                    levelMode = 201;
                }
                else if (GameManager.gameMode == GameMode.timeTrial)
                {
                    levelMode = 202;
                }
                else if (GameManager.gameMode == GameMode.continuousPlay)
                {
                    levelMode = 203;
                }
                else if (GameManager.gameMode == GameMode.move100)
                {
                    levelMode = 204;
                }
                break;
            case Airport.LaGuardia:
                if (GameManager.gameMode == GameMode.buildingTraffic)
                {
                    levelMode = 205;
                }
                else if (GameManager.gameMode == GameMode.timeTrial)
                {
                    levelMode = 206;
                }
                else if (GameManager.gameMode == GameMode.continuousPlay)
                {
                    levelMode = 207;
                }
                else if (GameManager.gameMode == GameMode.move100)
                {
                    levelMode = 208;
                }
                break;
            case Airport.RockyMountain:
                if (GameManager.gameMode == GameMode.buildingTraffic)
                {
                    levelMode = 209;
                }
                else if (GameManager.gameMode == GameMode.timeTrial)
                {
                    levelMode = 210;
                }
                else if (GameManager.gameMode == GameMode.continuousPlay)
                {
                    levelMode = 211;
                }
                else if (GameManager.gameMode == GameMode.move100)
                {
                    levelMode = 212;
                }
                break;
            case Airport.TorontoIsland:
                if (GameManager.gameMode == GameMode.buildingTraffic)
                {
                    levelMode = 213;
                }
                else if (GameManager.gameMode == GameMode.timeTrial)
                {
                    levelMode = 214;
                }
                else if (GameManager.gameMode == GameMode.continuousPlay)
                {
                    levelMode = 215;
                }
                else if (GameManager.gameMode == GameMode.move100)
                {
                    levelMode = 216;
                }
                break;
            case Airport.Vancouver:
                if (GameManager.gameMode == GameMode.buildingTraffic)
                {
                    levelMode = 217;
                }
                else if (GameManager.gameMode == GameMode.timeTrial)
                {
                    levelMode = 218;
                }
                else if (GameManager.gameMode == GameMode.continuousPlay)
                {
                    levelMode = 219;
                }
                else if (GameManager.gameMode == GameMode.move100)
                {
                    levelMode = 220;
                }
                break;
        }
    }

    public void submit()
    {
        StartCoroutine(PostData());
    }

    IEnumerator PostData()
    {
        var tempName = inputField.text.ToString();
        print("oldName=" + tempName);

        // Spaces are removed before escaping, so "A B" becomes "AB". EscapeURL then encodes any
        // remaining characters that are not allowed in a query string.
        tempName = tempName.Replace(" ", string.Empty);
        print("newName=" + tempName);
        var escapedName = WWW.EscapeURL(tempName);

        switch (GameManager.gameMode)
        {
            case GameMode.buildingTraffic:
            case GameMode.move100:
                data_post = new WWW("http://www.scores.example/assets/amwe_scores/receiveData.php?levelmode=" + levelMode.ToString() + "&username=" + escapedName + "&score=" + Stats.sessionScore.ToString()+"&date=" + timeString);
                break;
            case GameMode.continuousPlay:
            case GameMode.timeTrial:
                // Timed and continuous modes rank by traffic handled rather than points; for
                // example, 12 landings and 9 takeoffs send a score of 21.
                float totalMovements = Stats.sessionLandings + Stats.sessionTakeoffs;
                data_post = new WWW("http://www.scores.example/assets/amwe_scores/receiveData.php?levelmode=" + levelMode.ToString() + "&username=" + escapedName + "&score=" + totalMovements.ToString() + "&date=" + timeString);
                break;
        }

        // Suspends the coroutine until the request finishes, so error is read only after
        // completion.
        yield return data_post;

        // Both branches load HighScores, so a failed upload is only printed to the console and the
        // player is not told.
        if (data_post.error != null)
        {
            print("There was an error saving data: " + data_post.error);
            SceneManager.LoadScene("HighScores");
        }
        else
            SceneManager.LoadScene("HighScores");
    }

    /// <summary>
    /// Lets the player leave this screen without submitting a score.
    /// </summary>
    public void selectIntro()
    {
        SceneManager.LoadScene("Intro");
    }
}
