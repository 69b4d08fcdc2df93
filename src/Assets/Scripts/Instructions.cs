using UnityEngine;
using UnityEngine.SceneManagement;

public class Instructions : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void selectIntro()
    {
        SceneManager.LoadScene("Intro");
    }
    public void selectNext()
    {
        SceneManager.LoadScene("Instructions2");
    }
}
