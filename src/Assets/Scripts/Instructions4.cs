using UnityEngine;
using UnityEngine.SceneManagement;

public class Instructions4 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void selectPrevious()
    {
        SceneManager.LoadScene("Instructions3");
    }
    public void selectIntro()
    {
        SceneManager.LoadScene("Intro");
    }
}
