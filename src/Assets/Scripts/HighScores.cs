/*
 * Fetches and shows three online leaderboards, for the last 1, 7 and 30 days, for the airport and
 * game mode held in GameManager. Start first turns that pair into a numeric levelMode code and
 * writes a heading. It then starts a chain of three coroutines. Each one sends a request carrying
 * levelMode and a day count, parses the JSON array reply with LitJson, fills up to 25 rank, name
 * and score Text rows of its own group, and then starts the next. Because the requests run one
 * after another, all three can reuse jsonString and itemData. Two public methods leave the screen
 * by loading another scene.
 */
using LitJson;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Nothing in this class assigns the Text references. Each must therefore be set from outside, such
/// as in the Unity Inspector, before a coroutine writes to it. The class reads the static
/// GameManager.airport and GameManager.gameMode but never changes them.
/// </summary>
public class HighScores : MonoBehaviour
{
    /// <summary>
    /// Airport part of the heading, filled by setTitle. It ends in a colon and two spaces so the
    /// mode name that follows is set apart, as in "VANCOUVER:  MOVE 100".
    /// </summary>
    private string airportText;
    /// <summary>
    /// Mode part of the heading, filled by setTitle and appended after airportText.
    /// </summary>
    private string modeText;
    /// <summary>
    /// Code sent as the levelmode query value. setLevelMode maps each of the 5 airports times 4
    /// modes to one of 201 to 220. If no case matches, the field keeps its previous value, which
    /// starts at 201. It must be set before GetScores1 builds its request, which is why Start calls
    /// setLevelMode first.
    /// </summary>
    private int levelMode = 201;

    /// <summary>
    /// Heading Text that receives airportText followed by modeText.
    /// </summary>
    public Text title;
    /// <summary>
    /// Raw reply text of the most recent successful request. Each of the three coroutines
    /// overwrites it in turn, so after the chain ends it holds the last reply that arrived without
    /// error.
    /// </summary>
    public string jsonString;
    /// <summary>
    /// Parsed form of jsonString, read as an array of objects that have "username" and "score"
    /// keys. It is shared by all three coroutines and is replaced each time a reply parses.
    /// </summary>
    private JsonData itemData;

    private string webURL;

    /// <summary>
    /// Rows 1 to 25 form the 1-day leaderboard filled by GetScores1. The number in each field name
    /// equals the rank shown, and reply entry i goes into row i + 1, so entry 0 goes into rank1,
    /// name1 and score1.
    /// </summary>
    public Text rank1;
    public Text name1;
    public Text score1;

    public Text rank2;
    public Text name2;
    public Text score2;

    public Text rank3;
    public Text name3;
    public Text score3;

    public Text rank4;
    public Text name4;
    public Text score4;

    public Text rank5;
    public Text name5;
    public Text score5;

    public Text rank6;
    public Text name6;
    public Text score6;

    /// <summary>
    /// Row 7 of the 1-day board receives reply entry 6 when the reply has at least 7 entries.
    /// </summary>
    public Text rank7;
    public Text name7;
    public Text score7;

    public Text rank8;
    public Text name8;
    public Text score8;

    public Text rank9;
    public Text name9;
    public Text score9;

    public Text rank10;
    public Text name10;
    public Text score10;

    public Text rank11;
    public Text name11;
    public Text score11;

    public Text rank12;
    public Text name12;
    public Text score12;

    public Text rank13;
    public Text name13;
    public Text score13;

    public Text rank14;
    public Text name14;
    public Text score14;

    public Text rank15;
    public Text name15;
    public Text score15;

    public Text rank16;
    public Text name16;
    public Text score16;

    public Text rank17;
    public Text name17;
    public Text score17;

    public Text rank18;
    public Text name18;
    public Text score18;

    public Text rank19;
    public Text name19;
    public Text score19;

    /// <summary>
    /// Row 20 of the 1-day board receives reply entry 19.
    /// </summary>
    public Text rank20;
    public Text name20;
    public Text score20;

    public Text rank21;
    public Text name21;
    public Text score21;

    public Text rank22;
    public Text name22;
    public Text score22;

    public Text rank23;
    public Text name23;
    public Text score23;

    public Text rank24;
    public Text name24;
    public Text score24;

    /// <summary>
    /// Row 25 is the last 1-day row. Reply entries past index 24 have no row and are never shown.
    /// </summary>
    public Text rank25;
    public Text name25;
    public Text score25;


    /// <summary>
    /// Rows 101 to 125 form the 7-day leaderboard filled by GetScores7. The field number is 100
    /// plus the rank shown, so rank 3 of that board lands in rank103, name103 and score103.
    /// </summary>
    public Text rank101;
    public Text name101;
    public Text score101;

    public Text rank102;
    public Text name102;
    public Text score102;

    public Text rank103;
    public Text name103;
    public Text score103;

    public Text rank104;
    public Text name104;
    public Text score104;

    public Text rank105;
    public Text name105;
    public Text score105;

    public Text rank106;
    public Text name106;
    public Text score106;

    public Text rank107;
    public Text name107;
    public Text score107;

    public Text rank108;
    public Text name108;
    public Text score108;

    public Text rank109;
    public Text name109;
    public Text score109;

    public Text rank110;
    public Text name110;
    public Text score110;

    public Text rank111;
    public Text name111;
    public Text score111;

    public Text rank112;
    public Text name112;
    public Text score112;

    /// <summary>
    /// Row 113 of the 7-day board shows rank 13, taken from reply entry 12.
    /// </summary>
    public Text rank113;
    public Text name113;
    public Text score113;

    public Text rank114;
    public Text name114;
    public Text score114;

    public Text rank115;
    public Text name115;
    public Text score115;

    public Text rank116;
    public Text name116;
    public Text score116;

    public Text rank117;
    public Text name117;
    public Text score117;

    public Text rank118;
    public Text name118;
    public Text score118;

    public Text rank119;
    public Text name119;
    public Text score119;

    public Text rank120;
    public Text name120;
    public Text score120;

    public Text rank121;
    public Text name121;
    public Text score121;

    public Text rank122;
    public Text name122;
    public Text score122;

    public Text rank123;
    public Text name123;
    public Text score123;

    public Text rank124;
    public Text name124;
    public Text score124;

    /// <summary>
    /// Row 125 is the last 7-day row. It receives reply entry 24.
    /// </summary>
    public Text rank125;
    public Text name125;
    public Text score125;


    /// <summary>
    /// Rows 201 to 225 form the 30-day leaderboard filled by GetScores30. The field number is 200
    /// plus the rank shown, so rank 10 lands in rank210, name210 and score210.
    /// </summary>
    public Text rank201;
    public Text name201;
    public Text score201;

    public Text rank202;
    public Text name202;
    public Text score202;

    public Text rank203;
    public Text name203;
    public Text score203;

    public Text rank204;
    public Text name204;
    public Text score204;

    public Text rank205;
    public Text name205;
    public Text score205;

    public Text rank206;
    public Text name206;
    public Text score206;

    public Text rank207;
    public Text name207;
    public Text score207;

    public Text rank208;
    public Text name208;
    public Text score208;

    public Text rank209;
    public Text name209;
    public Text score209;

    public Text rank210;
    public Text name210;
    public Text score210;

    public Text rank211;
    public Text name211;
    public Text score211;

    public Text rank212;
    public Text name212;
    public Text score212;

    /// <summary>
    /// Row 213 of the 30-day board shows rank 13, taken from reply entry 12.
    /// </summary>
    public Text rank213;
    public Text name213;
    public Text score213;

    public Text rank214;
    public Text name214;
    public Text score214;

    public Text rank215;
    public Text name215;
    public Text score215;

    public Text rank216;
    public Text name216;
    public Text score216;

    public Text rank217;
    public Text name217;
    public Text score217;

    public Text rank218;
    public Text name218;
    public Text score218;

    public Text rank219;
    public Text name219;
    public Text score219;

    public Text rank220;
    public Text name220;
    public Text score220;

    public Text rank221;
    public Text name221;
    public Text score221;

    public Text rank222;
    public Text name222;
    public Text score222;

    public Text rank223;
    public Text name223;
    public Text score223;

    public Text rank224;
    public Text name224;
    public Text score224;

    /// <summary>
    /// Row 225 is the last 30-day row. It receives reply entry 24.
    /// </summary>
    public Text rank225;
    public Text name225;
    public Text score225;


    // Start is called before the first frame update
    void Start()
    {
        // levelMode has to be computed before the first request URL is built. Running this after
        // StartCoroutine could still work, since the coroutine runs up to its first yield at once.
        // However, the URL is built before that yield, so it would use the default 201.
        setLevelMode();
        // The heading depends only on GameManager values. Its position relative to the score
        // requests does not matter.
        setTitle();
        // Starts only the 1-day request. GetScores1 starts GetScores7 when it finishes, and
        // GetScores7 then starts GetScores30, so one call runs all three in sequence.
        StartCoroutine(GetScores1());
    }

    /// <summary>
    /// Builds the heading from two switches, one for the airport and one for the game mode, then
    /// joins them. For LaGuardia in time trial the result is "LAGUARDIA:  TIME TRIAL".
    /// </summary>
    void setTitle()
    {
        // An airport not listed here leaves airportText at its previous value.
        switch (GameManager.airport)
        {
            case Airport.KingstonJamaica:
                // The concatenation with two spaces puts a wider gap between the airport and mode
                // words than a single space would.
                airportText = "KINGSTON:" + "  ";
            break;

            case Airport.LaGuardia:
                airportText = "LAGUARDIA:" + "  ";
            break;

            case Airport.RockyMountain:
                airportText = "ROCKY MOUNTAIN:" + "  ";
            break;

            case Airport.TorontoIsland:
                airportText = "TORONTO ISLAND:" + "  ";
            break;

            case Airport.Vancouver:
                airportText = "VANCOUVER:" + "  ";
            break;
        }
        // The mode switch lists the same four modes as setLevelMode, though in a different order.
        // The text here has no effect on the code sent to the server.
        switch (GameManager.gameMode)
        {
            case GameMode.buildingTraffic:
                modeText = "BUILDING TRAFFIC";
            break;

            case GameMode.continuousPlay:
                modeText = "CONTINUOUS PLAY";
            break;

            case GameMode.move100:
                modeText = "MOVE 100";
            break;

            case GameMode.timeTrial:
                modeText = "TIME TRIAL";
            break;
        }
        // The heading is written once. Later changes to GameManager during this scene are not
        // reflected.
        title.text = airportText + modeText;
    }

    /// <summary>
    /// Derives the levelmode code as a base per airport plus an offset per mode. The bases are
    /// Kingston 201, LaGuardia 205, Rocky Mountain 209, Toronto Island 213 and Vancouver 217. The
    /// offsets are building traffic +0, time trial +1, continuous play +2 and move 100 +3. For
    /// example, Rocky Mountain in continuous play gives 209 + 2 = 211.
    /// </summary>
    void setLevelMode()
    {
        // Each airport case sets the field only if the mode matches one of its four branches.
        // Otherwise the field is left unchanged.
        switch(GameManager.airport)
        {
            case Airport.KingstonJamaica:
                if(GameManager.gameMode == GameMode.buildingTraffic)
                {
                    // Kingston in building traffic is the first code, 201, which is also the
                    // field's starting value.
                    levelMode = 201;
                }
                else if(GameManager.gameMode == GameMode.timeTrial)
                {
                    levelMode = 202;
                }
                else if(GameManager.gameMode == GameMode.continuousPlay)
                {
                    levelMode = 203;
                }
                else if(GameManager.gameMode == GameMode.move100)
                {
                    levelMode = 204;
                }
            break;

            // LaGuardia codes run 205 to 208 in the same mode order as Kingston.
            case Airport.LaGuardia:
                if(GameManager.gameMode == GameMode.buildingTraffic)
                {
                    levelMode = 205;
                }
                else if(GameManager.gameMode == GameMode.timeTrial)
                {
                    levelMode = 206;
                }
                else if(GameManager.gameMode == GameMode.continuousPlay)
                {
                    levelMode = 207;
                }
                else if(GameManager.gameMode == GameMode.move100)
                {
                    levelMode = 208;
                }
            break;

            // Rocky Mountain codes run 209 to 212.
            case Airport.RockyMountain:
                if(GameManager.gameMode == GameMode.buildingTraffic)
                {
                    levelMode = 209;
                }
                else if(GameManager.gameMode == GameMode.timeTrial)
                {
                    levelMode = 210;
                }
                else if(GameManager.gameMode == GameMode.continuousPlay)
                {
                    levelMode = 211;
                }
                else if(GameManager.gameMode == GameMode.move100)
                {
                    levelMode = 212;
                }
            break;

            // Toronto Island codes run 213 to 216.
            case Airport.TorontoIsland:
                if(GameManager.gameMode == GameMode.buildingTraffic)
                {
                    levelMode = 213;
                }
                else if(GameManager.gameMode == GameMode.timeTrial)
                {
                    levelMode = 214;
                }
                else if(GameManager.gameMode == GameMode.continuousPlay)
                {
                    levelMode = 215;
                }
                else if(GameManager.gameMode == GameMode.move100)
                {
                    levelMode = 216;
                }
            break;

            // Vancouver codes run 217 to 220. With four codes per airport, a new airport added
            // after this one would start at 221.
            case Airport.Vancouver:
                if(GameManager.gameMode == GameMode.buildingTraffic)
                {
                    levelMode = 217;
                }
                else if(GameManager.gameMode == GameMode.timeTrial)
                {
                    levelMode = 218;
                }
                else if(GameManager.gameMode == GameMode.continuousPlay)
                {
                    levelMode = 219;
                }
                else if(GameManager.gameMode == GameMode.move100)
                {
                    // Move 100 at Vancouver gives the highest code, 220.
                    levelMode = 220;
                }
            break;
        }
    }

    /// <summary>
    /// Fetches the 1-day board and fills rows 1 to 25. The coroutine keeps going whether the
    /// request succeeds or fails, and it ends by starting the 7-day fetch.
    /// </summary>
    IEnumerator GetScores1()
    {
        // The query carries two values, levelmode from setLevelMode and days=1. For levelMode 211
        // the query part reads levelmode=211&days=1. The other two coroutines differ only in the
        // days value and the rows they fill.
        WWW hs_get = new WWW("http://www.highscores.example/assets/amwe_scores/sendData.php?levelmode=" + levelMode + "&days=1");

        // Yielding the WWW object suspends the coroutine until the download has finished or
        // failed. Only after that can error and text be read.
        yield return hs_get;
        
        // A non-null error means no usable reply. The message goes to the Unity console through
        // print, and every 1-day row keeps its existing text.
        if (hs_get.error != null)
        {
            print("There was an error getting the high score: " + hs_get.error);
        }
        else
        {
            //get json data source text
            jsonString = hs_get.text;

            //parsing
            itemData = JsonMapper.ToObject(jsonString);


            // Row k is filled only when the array holds at least k entries. An empty array changes
            // no row, and a reply of 3 entries fills rows 1 to 3 while rows 4 to 25 keep their
            // existing text.
            if(itemData.Count >= 1)
            {
                // The rank text is a fixed string, not read from the reply. The displayed order
                // therefore follows the order of the array as received.
                rank1.text = "1";
                // Each entry must be an object with a "username" key. ToString on the JsonData
                // value gives its text form for display.
                name1.text = itemData[0]["username"].ToString();
                // The score is shown as its text form, with no number formatting applied here.
                score1.text = itemData[0]["score"].ToString();
                // In continuous play and time trial the score gets a " planes" suffix. Building
                // traffic and move 100 show the bare value. A score of 42 in time trial therefore
                // reads "42 planes".
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    // This reads back the text just set from the reply, so the suffix is always
                    // added after the value.
                    score1.text = score1.text + " planes";
                }
            }

            // Same pattern for rank 2, using reply entry 1. Each later block raises both the count
            // threshold and the index by one.
            if(itemData.Count >= 2)
            {
                rank2.text = "2";
                name2.text = itemData[1]["username"].ToString();
                score2.text = itemData[1]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score2.text = score2.text + " planes";
                }
            }

            if(itemData.Count >= 3)
            {
                rank3.text = "3";
                name3.text = itemData[2]["username"].ToString();
                score3.text = itemData[2]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score3.text = score3.text + " planes";
                }
            }

            if(itemData.Count >= 4)
            {
                rank4.text = "4";
                name4.text = itemData[3]["username"].ToString();
                score4.text = itemData[3]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score4.text = score4.text + " planes";
                }
            }

            if(itemData.Count >= 5)
            {
                rank5.text = "5";
                name5.text = itemData[4]["username"].ToString();
                score5.text = itemData[4]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score5.text = score5.text + " planes";
                }
            }

            if(itemData.Count >= 6)
            {
                rank6.text = "6";
                name6.text = itemData[5]["username"].ToString();
                score6.text = itemData[5]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score6.text = score6.text + " planes";
                }
            }

            if(itemData.Count >= 7)
            {
                rank7.text = "7";
                name7.text = itemData[6]["username"].ToString();
                score7.text = itemData[6]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score7.text = score7.text + " planes";
                }
            }

            if(itemData.Count >= 8)
            {
                rank8.text = "8";
                name8.text = itemData[7]["username"].ToString();
                score8.text = itemData[7]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score8.text = score8.text + " planes";
                }
            }

            if(itemData.Count >= 9)
            {
                rank9.text = "9";
                name9.text = itemData[8]["username"].ToString();
                score9.text = itemData[8]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score9.text = score9.text + " planes";
                }
            }

            // Rank 10 is the first two-digit rank. Its row needs the array to hold at least 10
            // entries, and it reads entry 9.
            if(itemData.Count >= 10)
            {
                rank10.text = "10";
                name10.text = itemData[9]["username"].ToString();
                score10.text = itemData[9]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score10.text = score10.text + " planes";
                }
            }

            if(itemData.Count >= 11)
            {
                rank11.text = "11";
                name11.text = itemData[10]["username"].ToString();
                score11.text = itemData[10]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score11.text = score11.text + " planes";
                }
            }

            if(itemData.Count >= 12)
            {
                rank12.text = "12";
                name12.text = itemData[11]["username"].ToString();
                score12.text = itemData[11]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score12.text = score12.text + " planes";
                }
            }

            if(itemData.Count >= 13)
            {
                rank13.text = "13";
                name13.text = itemData[12]["username"].ToString();
                score13.text = itemData[12]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score13.text = score13.text + " planes";
                }
            }

            if(itemData.Count >= 14)
            {
                rank14.text = "14";
                name14.text = itemData[13]["username"].ToString();
                score14.text = itemData[13]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score14.text = score14.text + " planes";
                }
            }

            if(itemData.Count >= 15)
            {
                rank15.text = "15";
                name15.text = itemData[14]["username"].ToString();
                score15.text = itemData[14]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score15.text = score15.text + " planes";
                }
            }

            if(itemData.Count >= 16)
            {
                rank16.text = "16";
                name16.text = itemData[15]["username"].ToString();
                score16.text = itemData[15]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score16.text = score16.text + " planes";
                }
            }

            if(itemData.Count >= 17)
            {
                rank17.text = "17";
                name17.text = itemData[16]["username"].ToString();
                score17.text = itemData[16]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score17.text = score17.text + " planes";
                }
            }

            if(itemData.Count >= 18)
            {
                rank18.text = "18";
                name18.text = itemData[17]["username"].ToString();
                score18.text = itemData[17]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score18.text = score18.text + " planes";
                }
            }

            if(itemData.Count >= 19)
            {
                rank19.text = "19";
                name19.text = itemData[18]["username"].ToString();
                score19.text = itemData[18]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score19.text = score19.text + " planes";
                }
            }

            // Rank 20 reads entry 19 and needs at least 20 entries.
            if(itemData.Count >= 20)
            {
                rank20.text = "20";
                name20.text = itemData[19]["username"].ToString();
                score20.text = itemData[19]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score20.text = score20.text + " planes";
                }
            }

            if(itemData.Count >= 21)
            {
                rank21.text = "21";
                name21.text = itemData[20]["username"].ToString();
                score21.text = itemData[20]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score21.text = score21.text + " planes";
                }
            }

            if(itemData.Count >= 22)
            {
                rank22.text = "22";
                name22.text = itemData[21]["username"].ToString();
                score22.text = itemData[21]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score22.text = score22.text + " planes";
                }
            }

            if(itemData.Count >= 23)
            {
                rank23.text = "23";
                name23.text = itemData[22]["username"].ToString();
                score23.text = itemData[22]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score23.text = score23.text + " planes";
                }
            }

            if(itemData.Count >= 24)
            {
                rank24.text = "24";
                name24.text = itemData[23]["username"].ToString();
                score24.text = itemData[23]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score24.text = score24.text + " planes";
                }
            }

            // Rank 25 is the last row filled. A reply with more than 25 entries shows only its
            // first 25.
            if(itemData.Count >= 25)
            {
                rank25.text = "25";
                name25.text = itemData[24]["username"].ToString();
                score25.text = itemData[24]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score25.text = score25.text + " planes";
                }
            }
        }
        // Dispose releases the request's resources. It sits after the if/else, so it runs on both
        // error and success.
        hs_get.Dispose();
        // Starting the 7-day fetch here, and not in parallel from Start, keeps the three requests
        // strictly in sequence. Each reply is therefore parsed and written to its rows before the
        // next one overwrites jsonString and itemData.
        StartCoroutine(GetScores7());
    }

    /// <summary>
    /// Fetches the 7-day board into rows 101 to 125, following the same steps as GetScores1. It
    /// ends by starting the 30-day fetch.
    /// </summary>
    IEnumerator GetScores7()
    {
        // Same query as the 1-day fetch except days=7. levelMode has not changed since Start, so
        // all three boards use the same code.
        WWW hs_get7 = new WWW("http://www.highscores.example/assets/amwe_scores/sendData.php?levelmode=" + levelMode + "&days=7");
        
        // Waits for this request alone, because the previous one was disposed before this
        // coroutine began.
        yield return hs_get7;
        
        // On error the 7-day rows keep their existing text, and itemData still holds the 1-day
        // reply. That does no harm here because the row filling sits in the else branch.
        if (hs_get7.error != null)
        {
            print("There was an error getting the high score: " + hs_get7.error);
        }
        else
        {
            //get json data source text
            jsonString = hs_get7.text;

            //parsing
            itemData = JsonMapper.ToObject(jsonString);


            // Rank 1 of the 7-day board goes into the 101 row set, from reply entry 0, when the
            // array has at least one entry.
            if(itemData.Count >= 1)
            {
                // As with the other boards, ranks are fixed labels in array order.
                rank101.text = "1";
                name101.text = itemData[0]["username"].ToString();
                score101.text = itemData[0]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    // The suffix rule is the same as for the 1-day board and is checked again for
                    // every row.
                    score101.text = score101.text + " planes";
                }
            }

            if(itemData.Count >= 2)
            {
                rank102.text = "2";
                name102.text = itemData[1]["username"].ToString();
                score102.text = itemData[1]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score102.text = score102.text + " planes";
                }
            }

            if(itemData.Count >= 3)
            {
                rank103.text = "3";
                name103.text = itemData[2]["username"].ToString();
                score103.text = itemData[2]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score103.text = score103.text + " planes";
                }
            }

            if(itemData.Count >= 4)
            {
                rank104.text = "4";
                name104.text = itemData[3]["username"].ToString();
                score104.text = itemData[3]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score104.text = score104.text + " planes";
                }
            }

            if(itemData.Count >= 5)
            {
                rank105.text = "5";
                name105.text = itemData[4]["username"].ToString();
                score105.text = itemData[4]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score105.text = score105.text + " planes";
                }
            }

            if(itemData.Count >= 6)
            {
                rank106.text = "6";
                name106.text = itemData[5]["username"].ToString();
                score106.text = itemData[5]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score106.text = score106.text + " planes";
                }
            }

            if(itemData.Count >= 7)
            {
                rank107.text = "7";
                name107.text = itemData[6]["username"].ToString();
                score107.text = itemData[6]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score107.text = score107.text + " planes";
                }
            }

            if(itemData.Count >= 8)
            {
                rank108.text = "8";
                name108.text = itemData[7]["username"].ToString();
                score108.text = itemData[7]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score108.text = score108.text + " planes";
                }
            }

            if(itemData.Count >= 9)
            {
                rank109.text = "9";
                name109.text = itemData[8]["username"].ToString();
                score109.text = itemData[8]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score109.text = score109.text + " planes";
                }
            }

            // Rank 10 of the 7-day board reads entry 9 into row set 110.
            if(itemData.Count >= 10)
            {
                rank110.text = "10";
                name110.text = itemData[9]["username"].ToString();
                score110.text = itemData[9]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score110.text = score110.text + " planes";
                }
            }

            if(itemData.Count >= 11)
            {
                rank111.text = "11";
                name111.text = itemData[10]["username"].ToString();
                score111.text = itemData[10]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score111.text = score111.text + " planes";
                }
            }

            if(itemData.Count >= 12)
            {
                rank112.text = "12";
                name112.text = itemData[11]["username"].ToString();
                score112.text = itemData[11]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score112.text = score112.text + " planes";
                }
            }

            if(itemData.Count >= 13)
            {
                rank113.text = "13";
                name113.text = itemData[12]["username"].ToString();
                score113.text = itemData[12]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score113.text = score113.text + " planes";
                }
            }

            if(itemData.Count >= 14)
            {
                rank114.text = "14";
                name114.text = itemData[13]["username"].ToString();
                score114.text = itemData[13]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score114.text = score114.text + " planes";
                }
            }

            if(itemData.Count >= 15)
            {
                rank115.text = "15";
                name115.text = itemData[14]["username"].ToString();
                score115.text = itemData[14]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score115.text = score115.text + " planes";
                }
            }

            if(itemData.Count >= 16)
            {
                rank116.text = "16";
                name116.text = itemData[15]["username"].ToString();
                score116.text = itemData[15]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score116.text = score116.text + " planes";
                }
            }

            if(itemData.Count >= 17)
            {
                rank117.text = "17";
                name117.text = itemData[16]["username"].ToString();
                score117.text = itemData[16]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score117.text = score117.text + " planes";
                }
            }

            if(itemData.Count >= 18)
            {
                rank118.text = "18";
                name118.text = itemData[17]["username"].ToString();
                score118.text = itemData[17]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score118.text = score118.text + " planes";
                }
            }

            if(itemData.Count >= 19)
            {
                rank119.text = "19";
                name119.text = itemData[18]["username"].ToString();
                score119.text = itemData[18]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score119.text = score119.text + " planes";
                }
            }

            if(itemData.Count >= 20)
            {
                rank120.text = "20";
                name120.text = itemData[19]["username"].ToString();
                score120.text = itemData[19]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score120.text = score120.text + " planes";
                }
            }

            if(itemData.Count >= 21)
            {
                rank121.text = "21";
                name121.text = itemData[20]["username"].ToString();
                score121.text = itemData[20]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score121.text = score121.text + " planes";
                }
            }

            if(itemData.Count >= 22)
            {
                rank122.text = "22";
                name122.text = itemData[21]["username"].ToString();
                score122.text = itemData[21]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score122.text = score122.text + " planes";
                }
            }

            if(itemData.Count >= 23)
            {
                rank123.text = "23";
                name123.text = itemData[22]["username"].ToString();
                score123.text = itemData[22]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score123.text = score123.text + " planes";
                }
            }

            if(itemData.Count >= 24)
            {
                rank124.text = "24";
                name124.text = itemData[23]["username"].ToString();
                score124.text = itemData[23]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score124.text = score124.text + " planes";
                }
            }

            // The last 7-day row, rank 25, reads entry 24. Extra entries are ignored.
            if(itemData.Count >= 25)
            {
                rank125.text = "25";
                name125.text = itemData[24]["username"].ToString();
                score125.text = itemData[24]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score125.text = score125.text + " planes";
                }
            }
        }
        // Released on both paths before the next request starts.
        hs_get7.Dispose();
        // Hands off to the last fetch in the chain.
        StartCoroutine(GetScores30());
    }
    /// <summary>
    /// Fetches the 30-day board into rows 201 to 225 and is the last link in the chain. Nothing
    /// runs after it finishes.
    /// </summary>
    IEnumerator GetScores30()
    {
        // Same query again with days=30.
        WWW hs_get30 = new WWW("http://www.highscores.example/assets/amwe_scores/sendData.php?levelmode=" + levelMode + "&days=30");
        
        // Suspends until the 30-day reply has arrived or the request has failed.
        yield return hs_get30;
        
        // On error the 30-day rows keep their existing text. The 1-day and 7-day boards already
        // written are not affected.
        if (hs_get30.error != null)
        {
            print("There was an error getting the high score: " + hs_get30.error);
        }
        else
        {
            //get json data source text
            jsonString = hs_get30.text;

            //parsing
            itemData = JsonMapper.ToObject(jsonString);


            // Rank 1 of the 30-day board goes into the 201 row set. Note that rank201 here is a
            // row of the 30-day board and has nothing to do with the levelmode code 201.
            if(itemData.Count >= 1)
            {
                rank201.text = "1";
                name201.text = itemData[0]["username"].ToString();
                score201.text = itemData[0]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    // A continuous play score of 7 reads "7 planes" here too.
                    score201.text = score201.text + " planes";
                }
            }

            if(itemData.Count >= 2)
            {
                rank202.text = "2";
                name202.text = itemData[1]["username"].ToString();
                score202.text = itemData[1]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score202.text = score202.text + " planes";
                }
            }

            if(itemData.Count >= 3)
            {
                rank203.text = "3";
                name203.text = itemData[2]["username"].ToString();
                score203.text = itemData[2]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score203.text = score203.text + " planes";
                }
            }

            if(itemData.Count >= 4)
            {
                rank204.text = "4";
                name204.text = itemData[3]["username"].ToString();
                score204.text = itemData[3]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score204.text = score204.text + " planes";
                }
            }

            if(itemData.Count >= 5)
            {
                rank205.text = "5";
                name205.text = itemData[4]["username"].ToString();
                score205.text = itemData[4]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score205.text = score205.text + " planes";
                }
            }

            if(itemData.Count >= 6)
            {
                rank206.text = "6";
                name206.text = itemData[5]["username"].ToString();
                score206.text = itemData[5]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score206.text = score206.text + " planes";
                }
            }

            if(itemData.Count >= 7)
            {
                rank207.text = "7";
                name207.text = itemData[6]["username"].ToString();
                score207.text = itemData[6]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score207.text = score207.text + " planes";
                }
            }

            if(itemData.Count >= 8)
            {
                rank208.text = "8";
                name208.text = itemData[7]["username"].ToString();
                score208.text = itemData[7]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score208.text = score208.text + " planes";
                }
            }

            if(itemData.Count >= 9)
            {
                rank209.text = "9";
                name209.text = itemData[8]["username"].ToString();
                score209.text = itemData[8]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score209.text = score209.text + " planes";
                }
            }

            // Rank 10 of the 30-day board reads entry 9 into row set 210.
            if(itemData.Count >= 10)
            {
                rank210.text = "10";
                name210.text = itemData[9]["username"].ToString();
                score210.text = itemData[9]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score210.text = score210.text + " planes";
                }
            }

            if(itemData.Count >= 11)
            {
                rank211.text = "11";
                name211.text = itemData[10]["username"].ToString();
                score211.text = itemData[10]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score211.text = score211.text + " planes";
                }
            }

            if(itemData.Count >= 12)
            {
                rank212.text = "12";
                name212.text = itemData[11]["username"].ToString();
                score212.text = itemData[11]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score212.text = score212.text + " planes";
                }
            }

            if(itemData.Count >= 13)
            {
                rank213.text = "13";
                name213.text = itemData[12]["username"].ToString();
                score213.text = itemData[12]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score213.text = score213.text + " planes";
                }
            }

            if(itemData.Count >= 14)
            {
                rank214.text = "14";
                name214.text = itemData[13]["username"].ToString();
                score214.text = itemData[13]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score214.text = score214.text + " planes";
                }
            }

            if(itemData.Count >= 15)
            {
                rank215.text = "15";
                name215.text = itemData[14]["username"].ToString();
                score215.text = itemData[14]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score215.text = score215.text + " planes";
                }
            }

            if(itemData.Count >= 16)
            {
                rank216.text = "16";
                name216.text = itemData[15]["username"].ToString();
                score216.text = itemData[15]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score216.text = score216.text + " planes";
                }
            }

            if(itemData.Count >= 17)
            {
                rank217.text = "17";
                name217.text = itemData[16]["username"].ToString();
                score217.text = itemData[16]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score217.text = score217.text + " planes";
                }
            }

            if(itemData.Count >= 18)
            {
                rank218.text = "18";
                name218.text = itemData[17]["username"].ToString();
                score218.text = itemData[17]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score218.text = score218.text + " planes";
                }
            }

            if(itemData.Count >= 19)
            {
                rank219.text = "19";
                name219.text = itemData[18]["username"].ToString();
                score219.text = itemData[18]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score219.text = score219.text + " planes";
                }
            }

            if(itemData.Count >= 20)
            {
                rank220.text = "20";
                name220.text = itemData[19]["username"].ToString();
                score220.text = itemData[19]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score220.text = score220.text + " planes";
                }
            }

            if(itemData.Count >= 21)
            {
                rank221.text = "21";
                name221.text = itemData[20]["username"].ToString();
                score221.text = itemData[20]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score221.text = score221.text + " planes";
                }
            }

            if(itemData.Count >= 22)
            {
                rank222.text = "22";
                name222.text = itemData[21]["username"].ToString();
                score222.text = itemData[21]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score222.text = score222.text + " planes";
                }
            }

            if(itemData.Count >= 23)
            {
                rank223.text = "23";
                name223.text = itemData[22]["username"].ToString();
                score223.text = itemData[22]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score223.text = score223.text + " planes";
                }
            }

            if(itemData.Count >= 24)
            {
                rank224.text = "24";
                name224.text = itemData[23]["username"].ToString();
                score224.text = itemData[23]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score224.text = score224.text + " planes";
                }
            }

            // The last 30-day row, rank 25, reads entry 24.
            if(itemData.Count >= 25)
            {
                rank225.text = "25";
                name225.text = itemData[24]["username"].ToString();
                score225.text = itemData[24]["score"].ToString();
                if(GameManager.gameMode == GameMode.continuousPlay || GameManager.gameMode == GameMode.timeTrial)
                {
                    score225.text = score225.text + " planes";
                }
            }
        }
        // With this Dispose the chain ends. jsonString and itemData keep the last reply that
        // parsed.
        hs_get30.Dispose();
    }

    /// <summary>
    /// Leaves the leaderboard screen. It is public and takes no parameters, so it can be called
    /// from outside this class.
    /// </summary>
    public void selectIntro()
    {
        // Loading by name requires a scene called "Intro" in the build settings. A single-mode
        // load destroys this object, which also stops any coroutine in the chain that is still
        // waiting.
        SceneManager.LoadScene("Intro");
    }

    /// <summary>
    /// Switches to the local high score screen. It is public and takes no parameters, like
    /// selectIntro.
    /// </summary>
    public void selectLocalHighScores()
    {
        // Loading the "LocalHighScores" scene by name replaces the current scene. Any score
        // request still in flight is abandoned along with this object.
        SceneManager.LoadScene("LocalHighScores");
    }
}
