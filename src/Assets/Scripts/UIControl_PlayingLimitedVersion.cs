/*
 * One button loads FreeVersion directly; the other sets GameManager to pattern A and time trial,
 * then loads KingstonJamaica asynchronously while a coroutine shows load progress on a bar.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using UnityEngine.UI;

public class UIControl_PlayingLimitedVersion : MonoBehaviour
{
    public GameObject LoadingScene;
    public Image LoadingBar;
    private AsyncOperation async;

    void Start()
    {

    }

    public void buyNow()
    {
        SceneManager.LoadScene("FreeVersion");        
    }

    public void playFree()
    {
        // These static GameManager settings are set before loading starts, so the new scene sees
        // them.
        GameManager.trafficPattern = GameManager.TrafficPattern.PatternA;

        GameManager.gameMode = GameMode.timeTrial;

        StartCoroutine(TimeTrialCoroutine());

    }

    IEnumerator TimeTrialCoroutine()
    {
        LoadingScene.SetActive(true);

        async = SceneManager.LoadSceneAsync("KingstonJamaica");

        LoadingBar.fillAmount = 0;



        while (!async.isDone)
        {            
            // Updated once per frame from the async load's progress.
            LoadingBar.fillAmount = async.progress;                       
            yield return null;
        }

    }

}
