using UnityEngine;
using UnityEngine.SceneManagement;

public class Instructions3 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void selectIntro()
    {
        SceneManager.LoadScene("Instructions2");
    }

    public void selectNext()
    {
        SceneManager.LoadScene("Instructions4");
    }
}
