/*
 * Reads saved progress from PlayerPrefs when the scene starts and shows it on screen: float values
 * for five locations in four categories fill Text labels, and integer flags decide which of 32
 * GameObjects get hidden. Start fills the labels first and applies the flags second; neither step
 * reads what the other writes, so their order can be swapped. Nothing here writes to PlayerPrefs,
 * so the screen only shows values stored elsewhere. selectIntro leaves for the Intro scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


/// <summary>
/// Every field must be assigned in the Inspector; an unassigned Text or GameObject throws at its
/// first use in Start, and every label or flag after it is left unapplied.
/// </summary>
public class LocalHighScores : MonoBehaviour
{
    /// <summary>
    /// Each object is hidden when its matching PlayerPrefs flag equals 1; the key is the field name
    /// without its BW prefix, so BWcrash10 is tied to "crash10".
    /// </summary>
    public GameObject BWAMjamaica;
    public GameObject BWAMnewyork;
    public GameObject BWAMontario;
    public GameObject BWAMrockymt;
    public GameObject BWAMvancouver;
    public GameObject BWBTjamaica;
    public GameObject BWBTnewyork;
    public GameObject BWBTontario;
    public GameObject BWBTrockymt;
    public GameObject BWBTvancouver;
    public GameObject BWCPjamaica;
    public GameObject BWCPnewyork;
    public GameObject BWCPontario;
    public GameObject BWCProckymt;
    public GameObject BWCPvancouver;
    public GameObject BWmove100jamaica;
    public GameObject BWmove100newyork;
    public GameObject BWmove100ontario;
    public GameObject BWmove100rockymt;
    public GameObject BWmove100vancouver;
    public GameObject BWTTjamaica;
    public GameObject BWTTnewyork;
    public GameObject BWTTontario;
    public GameObject BWTTrockymt;
    public GameObject BWTTvancouver;
    public GameObject BWlanding;
    public GameObject BWtakeoff;
    public GameObject BWcrash1;
    public GameObject BWcrash10;
    public GameObject BWcrash25;
    public GameObject BWcrash50;
    public GameObject BWcrash100;


    /// <summary>
    /// Filled from float keys named location_suffix, such as "ontario_tt"; these keys are separate
    /// from the flag keys checked for the BW objects.
    /// </summary>
    public Text jamaica_cp;
    public Text newyork_cp;
    public Text ontario_cp;
    public Text rockymt_cp;
    public Text vancouver_cp;
    public Text jamaica_bt;
    public Text newyork_bt;
    public Text ontario_bt;
    public Text rockymt_bt;
    public Text vancouver_bt;
    public Text jamaica_tt;
    public Text newyork_tt;
    public Text ontario_tt;
    public Text rockymt_tt;
    public Text vancouver_tt;
    public Text jamaica_m100;
    public Text newyork_m100;
    public Text ontario_m100;
    public Text rockymt_m100;
    public Text vancouver_m100;
    // Use this for initialization
    void Start()
    {
        checkForScores();
        checkForAchievements();
    }

    /// <summary>
    /// Each value is read with GetFloat, which returns 0 for a key that was never saved, so a fresh
    /// install shows "0 planes" or "0" rather than an empty label.
    /// </summary>
    private void checkForScores()
    {
        // The cp and tt rows append " planes" to the number, so a stored 12 becomes "12 planes";
        // the bt and m100 rows show the bare number.
        jamaica_cp.text = PlayerPrefs.GetFloat("jamaica_cp").ToString() + " planes";
        newyork_cp.text = PlayerPrefs.GetFloat("newyork_cp").ToString() + " planes";
        ontario_cp.text = PlayerPrefs.GetFloat("ontario_cp").ToString() + " planes";
        rockymt_cp.text = PlayerPrefs.GetFloat("rockymt_cp").ToString() + " planes";
        vancouver_cp.text = PlayerPrefs.GetFloat("vancouver_cp").ToString() + " planes";
        // No unit or rounding is applied to these rows, so a stored 3.5 appears as "3.5".
        jamaica_bt.text = PlayerPrefs.GetFloat("jamaica_bt").ToString();
        newyork_bt.text = PlayerPrefs.GetFloat("newyork_bt").ToString();
        ontario_bt.text = PlayerPrefs.GetFloat("ontario_bt").ToString();
        rockymt_bt.text = PlayerPrefs.GetFloat("rockymt_bt").ToString();
        vancouver_bt.text = PlayerPrefs.GetFloat("vancouver_bt").ToString();
        jamaica_tt.text = PlayerPrefs.GetFloat("jamaica_tt").ToString() + " planes";
        newyork_tt.text = PlayerPrefs.GetFloat("newyork_tt").ToString() + " planes";
        ontario_tt.text = PlayerPrefs.GetFloat("ontario_tt").ToString() + " planes";
        rockymt_tt.text = PlayerPrefs.GetFloat("rockymt_tt").ToString() + " planes";
        vancouver_tt.text = PlayerPrefs.GetFloat("vancouver_tt").ToString() + " planes";
        jamaica_m100.text = PlayerPrefs.GetFloat("jamaica_m100").ToString();
        newyork_m100.text = PlayerPrefs.GetFloat("newyork_m100").ToString();
        ontario_m100.text = PlayerPrefs.GetFloat("ontario_m100").ToString();
        rockymt_m100.text = PlayerPrefs.GetFloat("rockymt_m100").ToString();
        vancouver_m100.text = PlayerPrefs.GetFloat("vancouver_m100").ToString();

    }
    /// <summary>
    /// This method only hides objects and never shows them, so an object whose flag is not 1 keeps
    /// whatever active state the scene gave it.
    /// </summary>
    private void checkForAchievements()
    {
        // The test is strict equality with 1: a missing key reads as 0, and any other stored
        // value, such as 2, also leaves the object visible.
        if (PlayerPrefs.GetInt("AMjamaica") == 1)
        {
            BWAMjamaica.SetActive(false);
        }
        if (PlayerPrefs.GetInt("AMnewyork") == 1)
        {
            BWAMnewyork.SetActive(false);
        }
        if (PlayerPrefs.GetInt("AMontario") == 1)
        {
            BWAMontario.SetActive(false);
        }
        if (PlayerPrefs.GetInt("AMrockymt") == 1)
        {
            BWAMrockymt.SetActive(false);
        }
        if (PlayerPrefs.GetInt("AMvancouver") == 1)
        {
            BWAMvancouver.SetActive(false);
        }
        if (PlayerPrefs.GetInt("BTjamaica") == 1)
        {
            BWBTjamaica.SetActive(false);
        }
        if (PlayerPrefs.GetInt("BTnewyork") == 1)
        {
            BWBTnewyork.SetActive(false);
        }
        if (PlayerPrefs.GetInt("BTontario") == 1)
        {
            BWBTontario.SetActive(false);
        }
        if (PlayerPrefs.GetInt("BTrockymt") == 1)
        {
            BWBTrockymt.SetActive(false);
        }
        if (PlayerPrefs.GetInt("BTvancouver") == 1)
        {
            BWBTvancouver.SetActive(false);
        }
        if (PlayerPrefs.GetInt("CPjamaica") == 1)
        {
            BWCPjamaica.SetActive(false);
        }
        if (PlayerPrefs.GetInt("CPnewyork") == 1)
        {
            BWCPnewyork.SetActive(false);
        }
        if (PlayerPrefs.GetInt("CPontario") == 1)
        {
            BWCPontario.SetActive(false);
        }
        if (PlayerPrefs.GetInt("CProckymt") == 1)
        {
            BWCProckymt.SetActive(false);
        }
        if (PlayerPrefs.GetInt("CPvancouver") == 1)
        {
            BWCPvancouver.SetActive(false);
        }
        if (PlayerPrefs.GetInt("move100jamaica") == 1)
        {
            BWmove100jamaica.SetActive(false);
        }
        if (PlayerPrefs.GetInt("move100newyork") == 1)
        {
            BWmove100newyork.SetActive(false);
        }
        if (PlayerPrefs.GetInt("move100ontario") == 1)
        {
            BWmove100ontario.SetActive(false);
        }
        if (PlayerPrefs.GetInt("move100rockymt") == 1)
        {
            BWmove100rockymt.SetActive(false);
        }
        if (PlayerPrefs.GetInt("move100vancouver") == 1)
        {
            BWmove100vancouver.SetActive(false);
        }
        if (PlayerPrefs.GetInt("TTjamaica") == 1)
        {
            BWTTjamaica.SetActive(false);
        }
        if (PlayerPrefs.GetInt("TTnewyork") == 1)
        {
            BWTTnewyork.SetActive(false);
        }
        if (PlayerPrefs.GetInt("TTontario") == 1)
        {
            BWTTontario.SetActive(false);
        }
        if (PlayerPrefs.GetInt("TTrockymt") == 1)
        {
            BWTTrockymt.SetActive(false);
        }
        if (PlayerPrefs.GetInt("TTvancouver") == 1)
        {
            BWTTvancouver.SetActive(false);
        }
        // These last seven flags carry no location in their key, and each one is tied to a single
        // object rather than to a set of five.
        if (PlayerPrefs.GetInt("landing") == 1)
        {
            BWlanding.SetActive(false);
        }
        if (PlayerPrefs.GetInt("takeoff") == 1)
        {
            BWtakeoff.SetActive(false);
        }
        // Each crash threshold has its own key and object and is checked on its own, so having
        // "crash50" set does not hide BWcrash10.
        if (PlayerPrefs.GetInt("crash1") == 1)
        {
            BWcrash1.SetActive(false);
        }
        if (PlayerPrefs.GetInt("crash10") == 1)
        {
            BWcrash10.SetActive(false);
        }
        if (PlayerPrefs.GetInt("crash25") == 1)
        {
            BWcrash25.SetActive(false);
        }
        if (PlayerPrefs.GetInt("crash50") == 1)
        {
            BWcrash50.SetActive(false);
        }
        if (PlayerPrefs.GetInt("crash100") == 1)
        {
            BWcrash100.SetActive(false);
        }
        
    }
    /// <summary>
    /// Public and without parameters so it can be wired to a UI button; loading Intro replaces this
    /// scene, and coming back to it runs Start again with the current PlayerPrefs values.
    /// </summary>
    public void selectIntro()
    {
        SceneManager.LoadScene("Intro");
    }
}
