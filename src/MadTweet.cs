/*
 * Shows a social-media style popup about the airport on a timer. Every 120 seconds message picks a
 * poster and a line of text from game state, fills the portrait and text fields, and slides the
 * panel up beside the toolbar; it slides back down after 10 seconds. A rise in mishaps gives a
 * scared post first, then a backlog of waiting planes gives an angry one, and otherwise happy and
 * news posts take turns. Update does the sliding by chasing targetYPos, which showWindow and
 * hideWindow set.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;


public class MadTweet : MonoBehaviour
{

	/// <summary>
	/// Portrait used for news posts instead of a person; chooseNewsEntity pairs it with the news
	/// name and handle.
	/// </summary>
	public Sprite news;
	/// <summary>
	/// The 13 boy and 13 girl portraits are picked by choosePerson's random roll, boys for 1 to 13
	/// and girls for 14 to 26, each tied to a fixed name and handle.
	/// </summary>
	public Sprite boy1, boy2, boy3, boy4, boy5, boy6, boy7, boy8, boy9, boy10, boy11, boy12, boy13;	//boys
	public Sprite girl1, girl2, girl3, girl4, girl5, girl6, girl7, girl8, girl9, girl10, girl11, girl12, girl13;//girls
	/// <summary>
	/// Image that shows the poster's portrait; Start looks it up by object name, so the scene needs
	/// an object named face with an Image on it.
	/// </summary>
	private Image face;

	/// <summary>
	/// Filled for each post: name and handle by choosePerson or chooseNewsEntity, time by
	/// choosePerson only, comment by chooseComment.
	/// </summary>
	public Text tweetName, handle, time, comment;

	/// <summary>
	/// Value of Stats.sessionMishaps when the last scared post was shown, or when Start ran;
	/// message compares against it to detect mishaps since then.
	/// </summary>
	[System.NonSerialized] public float crashesAsOfLastAnnouncement;
	/// <summary>
	/// One pool per mood; initializeMessages appends the built-in lines, so any entries set in the
	/// Inspector stay in the pool as well.
	/// </summary>
	public List<string> comments_happy;
	public List<string> comments_angry;
	public List<string> comments_scared;
	public List<string> comments_news;
	/// <summary>
	/// Its world y plus 10 is where showWindow parks the panel while a post is visible.
	/// </summary>
	public GameObject toolBar;
	/// <summary>
	/// Y position that Update moves the panel toward; -72 is the starting rest position and
	/// hideWindow uses -110.
	/// </summary>
	[System.NonSerialized] public float targetYPos = -72;

	/// <summary>
	/// Decides which calm post comes next; starting at news means the first calm post is a news
	/// item, after which happy and news take turns.
	/// </summary>
	[System.NonSerialized] public HappyVsNewsFlipFlop happyVsNewsFlipFlop = HappyVsNewsFlipFlop.news;

	void Start ()
	{
		// If no object has this name, Find returns null and this line throws.
		face = GameObject.Find ("face").GetComponent<Image> ();
		// Fills the pools long before the first message call, which comes 120 seconds later.
		initializeMessages ();
		targetYPos= -72;

		// First call after 120 seconds, then every 120 seconds; message itself checks whether
		// posts are switched on.
		InvokeRepeating ("message", 120, 120);
		// Starting from the current count keeps mishaps that happened before this point from
		// triggering a scared post.
		crashesAsOfLastAnnouncement = Stats.sessionMishaps;
	}


	/// <summary>
	/// Appends the text of all four pools; chooseComment picks by uniform random index, so a line
	/// added twice is twice as likely.
	/// </summary>
	void initializeMessages ()
	{

		comments_happy.Add ("Sure wish I could get out of here.  The food sucks and the airplanes are far too slow!");

		comments_happy.Add ("This airport rocks! Whoops, not supposed to be using my phone during flight! #happyFlyer");
		comments_happy.Add ("This airport rocks!");

		comments_happy.Add ("These controllers work fast!  I hope they are being careful with us.");

		comments_happy.Add ("I sure hope those controllers are being careful.");

		comments_happy.Add ("No delays, this airport is great! #friendlySkies");

		comments_happy.Add ("No delays, how awesome is this airport? #friendlySkies");

		comments_happy.Add ("Wow, fast service at this airport! Time to power off my phone! #flying");
		comments_happy.Add ("Lightning fast service at this airport! #flying");

		comments_happy.Add ("This airport has the best air traffic controllers in the world! #atcRules");
		comments_happy.Add ("These controllers rule! #atcRules");

		comments_happy.Add ("I am one happy passenger.  Vegas, here I come!");
		comments_happy.Add ("Happy passenger!  Can't wait to get home!");

		comments_happy.Add ("I love travelling! Powering down my phone now for takeoff! #comeFlyWithMe");
		comments_happy.Add ("I love flying! #comeFlyWithMe");

		comments_happy.Add ("We're about to takeoff!   Time to put my phone away! #buckleUp");
		comments_happy.Add ("We're taxiing for takeoff!   Powering down my phone! #buckleUp");

		comments_happy.Add ("No delays!  I'll be home in no time!");
		comments_happy.Add ("No delays!  This airport is so great!");

		comments_happy.Add ("Praise those amazing air traffic controllers!");
		comments_happy.Add ("Those amazing air traffic controllers do the impossible!");
		comments_happy.Add ("This airport runs like a Swiss watch!");
		comments_happy.Add ("This airport is managed beautifully!");

		comments_happy.Add ("Wow, no flight delays!  Wish every airport was this smooth!");
		comments_happy.Add ("Wow, no flight delay!  I love it!");
		comments_happy.Add ("Great job, ATC!  No flight delays!");
		comments_happy.Add ("Good work, ATC!  Way to knock out those flight delays!");

		comments_happy.Add ("First day of my vacation.  About to take off!");
		comments_happy.Add ("First day of my vacation.  So far, so good!  No delays for takeoff.");

		comments_happy.Add ("Landing very soon! Hope they don't catch me using my phone during flight! :) #homeSweetHome");
		comments_happy.Add ("I shouldn't use my phone during flight, but gotta say how much I love this airport!");

		comments_happy.Add ("I always love flying out of this airport!");
		comments_happy.Add ("I love flying into this airport!");

		comments_happy.Add ("This airport is slick!  Give those controllers a RAISE!  #loveATC");
		comments_happy.Add ("Those controllers deserve a RAISE!  #loveATC");

		comments_happy.Add ("We departed 10 minutes early!  How great is that?");
		comments_happy.Add ("We departed 15 minutes early!  Love this airport!");
		comments_happy.Add ("We departed 5 minutes early!  A great start to my vacation. #vivaLasVegas");
		comments_happy.Add ("We departed right on time!  Now if only I could sit comfortably! #happyPassenger");

		comments_happy.Add ("Departing on time!  Terrific! #happyPassenger");
		comments_happy.Add ("Everything always runs so smoothly at this airport!");
		comments_happy.Add ("Traffic always flows so smoothly here!");
		comments_happy.Add ("Give those air traffic controllers a pat on the back!  Job well done!");
		comments_happy.Add ("Great work, ATC!  Job well done!");

		//Angry                 

		comments_angry.Add ("Waiting patiently for takeoff.  This airport is always like this! #GonnaBeLate"); 
		// Angry pool, used by message when five or more planes are waiting.
		comments_angry.Add ("Patiently waiting in my seat for takeoff.  Is it always like this?");

		comments_angry.Add ("We are finally taking off! Powering off my phone :)");
		comments_angry.Add ("FINALLY, we're on our way! Powering off now.");

		comments_angry.Add ("It's always slow at this airport. #FlightDelays");
		comments_angry.Add ("It's really slow at this airport. #FlightDelays");
		comments_angry.Add ("Waiting forever to take off!  #WhatCanYouDo");
		comments_angry.Add ("Still waiting in my seat for take off!  #WhatCanYouDo");

		comments_angry.Add ("Thanks, SlamJet Airlines, for making me miss my meeting! #SlamJetSucks");

		comments_angry.Add ("Thanks, BigJet Airlines, I'm gonna miss my connecting flight because of you! #BigJetSucks");

		comments_angry.Add ("Thanks, StarBurst Airlines, you always disappoint! #DontFlyStarburst");

		comments_angry.Add ("Looks like I'm not going to make my connecting flight! #Annoyed");
		comments_angry.Add ("Dang, I'm going to miss my connecting flight! #Annoyed");

		comments_angry.Add ("Next time, I'm taking the bus! #Annoyed");

		comments_angry.Add ("I'm going to drive, next time I go somewhere. #Annoyed");

		comments_angry.Add ("I'm going to lose my mind if ATC makes us sit here any longer!");
		comments_angry.Add ("How come they are making us sit here for so long?");
		comments_angry.Add ("Get me off this plane, already! #Annoyed #angryPassenger");
		comments_angry.Add ("My kid could do a better job of running this airport");
		comments_angry.Add ("My 6-year-old could run this airport better than this.");
		comments_angry.Add ("The control tower doesn't feel like working very hard today. #AreYouKidding");
		comments_angry.Add ("The control tower is being lazy. #AreYouKidding");
		comments_angry.Add ("When are we going to take off? #IHateAirports");
		comments_angry.Add ("How long until we depart? #IHateAirports");
		comments_angry.Add ("I can't handle any more flight delays! #flightDelays");
		comments_angry.Add ("This is taking far too long! #flightDelays");
		comments_angry.Add ("What the heck kind of airport is this?  We're just sitting here waiting!  #refundMe");
		comments_angry.Add ("What kind of airport is this?");
		comments_angry.Add ("This airport promised no more delays.  What's going on?");
		comments_angry.Add ("This airport promised ZERO flight delays.");


		comments_angry.Add ("What's the hold up?");
		comments_angry.Add ("What's the hold up our departure?");
		comments_angry.Add ("Why are we just sitting here?  This plane hasn't moved an inch in the last 10 minutes!");
		comments_angry.Add ("This plane hasn't moved an inch in like, an hour.");

		comments_angry.Add ("Can I sue the airline for making me late?");
		comments_angry.Add ("Can I sue the air traffic controller for making me late?");
		comments_angry.Add ("Have the air traffic controllers fallen asleep?");
		comments_angry.Add ("I think the air traffic controller just went on lunch break. #disappointedPassenger");
		comments_angry.Add ("Why the delay?  What about that new 'Zero Delays' initiative?");
		comments_angry.Add ("This 'Zero Delays' initiative is nonsense!");
		comments_angry.Add ("This whole 'Zero Delays' thing is just another empty promise!");


		//scared
		comments_scared.Add ("This airport is totally freaking me out! #aviationSafety");
		// Scared pool, used by message whenever the mishap count has grown since the last scared
		// post.
		comments_scared.Add ("This airport is the scariest I've seen! #aviationSafety");
		comments_scared.Add ("I swear we almost had a midair with another airplane!  #mayday");
		comments_scared.Add ("We just about had a midair collision with another airplane!  #mayday");
		comments_scared.Add ("This has got to be the world's scariest airport.");
		comments_scared.Add ("I just saw a fireball out the window.  This is the last time I ever fly!");
		comments_scared.Add ("Anyone else just see that airport collision?");
		comments_scared.Add ("Did anyone witness that midair a moment ago? #seeingThings");
		comments_scared.Add ("I'm totally reporting this airport to the FAA!");
		comments_scared.Add ("This airport should be reported to the authorities!");
		comments_scared.Add ("A midair collision?  What gives?");
		comments_scared.Add ("I want off this airplane.  Seems like a dangerous place to fly.");
		comments_scared.Add ("I'm NEVER flying into this airport again.  Too many accidents. #AviationDisaster");
		comments_scared.Add ("Are these air traffic controllers properly trained?");
		comments_scared.Add ("This is not a safe airport. #airCrashInvestigation");
		comments_scared.Add ("I'm praying that we get out of this airplane alive!");
		comments_scared.Add ("Is it just me or did I just see FLAMES out my window? #dangerousFlying");
		comments_scared.Add ("I think I just saw a piece of airplane go flying by my window!! #mayday");
		comments_scared.Add ("There's a piece of airplane wing lying on the grass next to my flight!! #fearOfFlying");
		comments_scared.Add ("A crash?  Are you kidding me? Get me out of this death trap!");
		comments_scared.Add ("Help!  I'm stuck in a narrow metal tube of death! #AviationDisaster");
		comments_scared.Add ("I just saw two airplanes crash into each other! #AviationDisaster");
		comments_scared.Add ("These controllers need to be more careful! #AviationDisaster");
		comments_scared.Add ("I just witnessed an explosion at the airport. #AviationDisaster");
		comments_scared.Add ("OMG, there was a collision at the airport. #AviationDisaster");
		comments_scared.Add ("Two planes just crashed at the airport. #AviationDisaster"); 

		//News
		comments_news.Add ("Local air traffic controllers forced to work 16 hour shifts.  Wow, that's aggressive!");
		// News pool, posted under the news identity on alternate calm ticks.
		comments_news.Add ("Local pilots have safety concerns with airport's new 'Zero Delays' initiative. #AviationNews");
		comments_news.Add ("Local airport promises passengers ZERO flight delays. #travel #AviationNews");
		comments_news.Add ("A local air traffic controller was fired for not moving airplanes quickly enough.");
		comments_news.Add ("Local pilots refusing ATC takeoff instructions. 'ATC being too aggressive', pilots say.");
		comments_news.Add ("Local pilots complaining that local air traffic controllers not playing it safe.");
		comments_news.Add ("New-hire air traffic controllers not making the cut, causing flight delays. ");
		comments_news.Add ("Local air traffic controllers being told to 'push tin hard' or go home. #AviationNews");
		comments_news.Add ("Passengers delighted with local airport's new 'Zero Delays' initiative. #AviationNews");
		comments_news.Add ("National airport collisions on the rise, up 50% from 2014. #AviationNews");
		comments_news.Add ("Local controllers honored for moving more than 100 flights per hour.  #AviationNews");
		comments_news.Add ("Local pilots complaining flights are run 'too close together'. #AviationNews");
		comments_news.Add ("Local air traffic controller falls asleep on the job. Says 'not enough coffee' to blame.");
		comments_news.Add ("Air traffic control in top 10 jobs for pay and benefits, if you can handle the stress.");
		comments_news.Add ("Aggressive new 'Zero Delays' policy is putting the pressure on local air traffic controllers.");
		comments_news.Add ("Local air traffic controller commended for 'pushing tin'. #travel #AviationNews");
		comments_news.Add ("Pilots accuse air traffic controller of pushing planes 'too tight' together. #travel");
		comments_news.Add ("ATC defends its controllers, saying 'no such thing as too close'. #travel #AviationNews");
		comments_news.Add ("ATC demanding faster work from its air traffic control staff. #travel #AviationNews");
		comments_news.Add ("ATC to offer pay incentive to air traffic controllers for 'pushing traffic'. #travel");
		comments_news.Add ("Local air traffic controllers are accusing pilots of taking too long on their runways. #travel");
		comments_news.Add ("ATC is fighting notorious 'SlamJet Airlines' for taxiing too slowly. #travel #AviationNews");


	}

	/// <summary>
	/// Runs on each timer tick and shows at most one post; the checks run in priority order, so a
	/// mishap outranks a backlog, which outranks the calm rotation. Example: 2 new mishaps and 6
	/// waiting planes give one scared post this tick and, if the backlog remains, an angry one on
	/// the next.
	/// </summary>
	public void message ()
	{		
		// Returning early leaves the counter and the flip-flop untouched, so mishaps that happen
		// while posts are off still bring a scared post on the first tick after they are switched
		// back on.
		if (GameManager.madTweetsOn == false) {
			return;
		}

		// Any rise counts, whether by one mishap or several, and it gets a single post.
		if (Stats.sessionMishaps > crashesAsOfLastAnnouncement) {
			choosePerson ();
			chooseComment (CommentType.scared);
			showWindow ();
			// Resync so the same mishaps are not reported again on the next tick.
			crashesAsOfLastAnnouncement = Stats.sessionMishaps;
			return;
		}

		// Five or more waiting planes give an angry post; with four the calm rotation runs. Angry
		// and scared posts leave the happy/news state as it was.
		if (Stats.numPlanesWaiting >= 5) {
			choosePerson ();
			chooseComment (CommentType.angry);
			showWindow ();
			return;
		}

		// Calm rotation: a happy person post and a news post alternate, and the state flips after
		// each one.
		if(happyVsNewsFlipFlop == HappyVsNewsFlipFlop.happy){
			choosePerson ();
			chooseComment (CommentType.happy);
			showWindow ();
			happyVsNewsFlipFlop = HappyVsNewsFlipFlop.news;
		}else {
			// News posts skip choosePerson, so the time label keeps whatever the previous person
			// post set.
			chooseNewsEntity();
			chooseComment (CommentType.news);
			showWindow ();
			happyVsNewsFlipFlop = HappyVsNewsFlipFlop.happy;
		}
	}

	/// <summary>
	/// Identity for news posts, with a fixed portrait, name and handle.
	/// </summary>
	public void chooseNewsEntity(){
		face.sprite = news;
		tweetName.text = "Local News";
		handle.text = "@localNews";
	}
	/// <summary>
	/// Picks one of 26 posters at random with equal odds, plus a random age label for the post.
	/// </summary>
	public void choosePerson ()
	{
		// Integer Random.Range excludes its upper bound, so this yields 1 to 26, one case per
		// portrait; cases 14 to 26 map to girl1 to girl13.
		switch (Random.Range (1, 27)) {

		case 1:
			face.sprite = boy1;
			tweetName.text = "Kevin";
			handle.text = "@kevin";
			break;
		case 2:
			face.sprite = boy2;
			tweetName.text = "Sean";
			handle.text = "@sean";
			break;
		case 3:
			face.sprite = boy3;
			tweetName.text = "Martin";
			handle.text = "@martin";
			break;
		case 4:
			face.sprite = boy4;
			tweetName.text = "Chris";
			handle.text = "@chris";
			break;
		case 5:
			face.sprite = boy5;
			tweetName.text = "James";
			handle.text = "@james";
			break;
		case 6:
			face.sprite = boy6;
			tweetName.text = "Stuart";
			handle.text = "@stuart";
			break;
		case 7:
			face.sprite = boy7;
			tweetName.text = "Andrew";
			handle.text = "@andrew";
			break;
		case 8:
			face.sprite = boy8;
			tweetName.text = "Chet";
			handle.text = "@chet";
			break;
		case 9:
			face.sprite = boy9;
			tweetName.text = "Daniel";
			handle.text = "@daniel";
			break;
		case 10:
			face.sprite = boy10;
			tweetName.text = "Beau";
			handle.text = "@beau";
			break;
		case 11:
			face.sprite = boy11;
			tweetName.text = "Eric";
			handle.text = "@eric";
			break;
		case 12:
			face.sprite = boy12;
			tweetName.text = "Bill";
			handle.text = "@bill";
			break;
		case 13:
			face.sprite = boy13;
			tweetName.text = "John";
			handle.text = "@john";
			break;
		case 14:
			face.sprite = girl1;
			tweetName.text = "Denise";
			handle.text = "@denise";
			break;
		case 15:
			face.sprite = girl2;
			tweetName.text = "Joy";
			handle.text = "@joy";
			break;
		case 16:
			face.sprite = girl3;
			tweetName.text = "Annette";
			handle.text = "@annette";
			break;
		case 17:
			face.sprite = girl4;
			tweetName.text = "Kersten";
			handle.text = "@kersten";
			break;
		case 18:
			face.sprite = girl5;
			tweetName.text = "Julia";
			handle.text = "@julia";
			break;
		case 19:
			face.sprite = girl6;
			tweetName.text = "Rachel";
			handle.text = "@rachel";
			break;
		case 20:
			face.sprite = girl7;
			tweetName.text = "Allison";
			handle.text = "@allison";
			break;
		case 21:
			face.sprite = girl8;
			tweetName.text = "Staci";
			handle.text = "@staci";
			break;
		case 22:
			face.sprite = girl9;
			tweetName.text = "Sandi";
			handle.text = "@sandi";
			break;
		case 23:
			face.sprite = girl10;
			tweetName.text = "Tori";
			handle.text = "@tori";
			break;
		case 24:
			face.sprite = girl11;
			tweetName.text = "Megan";
			handle.text = "@megan";
			break;
		case 25:
			face.sprite = girl12;
			tweetName.text = "Hilary";
			handle.text = "@hilary";
			break;
		case 26:
			face.sprite = girl13;
			tweetName.text = "Andrea";
			handle.text = "@andrea";
			break;
		}
		// The same exclusive bound gives 1 to 4, one case per label, each with a one in four
		// chance.
		switch (Random.Range(1,5)) {
		case 1:
			time.text = "Just now";
			break;
		case 2:
			time.text = "30 seconds ago";
			break;
		case 3:
			time.text = "1 minute ago";
			break;
		case 4:
			time.text = "2 minutes ago";
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// Indexes run from 0 to Count-1 because the upper bound is exclusive; each pool must be
	/// non-empty, since Range(0, 0) returns 0 and indexing an empty list throws.
	/// </summary>
	public void chooseComment (CommentType commentType)
	{
		switch (commentType) {
		case CommentType.angry:
			comment.text = comments_angry [Random.Range (0, comments_angry.Count)];
			break;
		case CommentType.happy:
			comment.text = comments_happy [Random.Range (0, comments_happy.Count)];
			break;
		case CommentType.news:
			comment.text = comments_news [Random.Range (0, comments_news.Count)];
			break;
		case CommentType.scared:
			comment.text = comments_scared [Random.Range (0, comments_scared.Count)];
			break;
		}
	}

	/// <summary>
	/// Raises the panel by setting its target just above the toolbar, then schedules the drop;
	/// Update does the actual moving.
	/// </summary>
	void showWindow ()
	{
		targetYPos = toolBar.transform.position.y + 10;
		// Each call queues its own hide, so if message is called again within 10 seconds, the
		// earlier timer still lowers the panel early.
		Invoke ("hideWindow", 10);
	}

	/// <summary>
	/// Sets the target to -110, below the -72 starting rest point; the panel stays there until the
	/// next post.
	/// </summary>
	void hideWindow ()
	{
		targetYPos = -110;
	}



	/// <summary>
	/// Slides the panel at 100 units per second toward targetYPos. Example: from -110 to a target
	/// of 40 the gap is 150, so the rise takes about 1.5 seconds.
	/// </summary>
	void Update() {
		// Being within 1 unit counts as arrived, which stops the motion without snapping to the
		// exact value.
		if (Mathf.Abs (transform.position.y - targetYPos) < 1)
			return;
				// Translate moves along the object's local axes by default, so this matches world
				// y only while the panel is unrotated.
				if(transform.position.y < targetYPos) {
					transform.Translate(Vector3.up*Time.deltaTime*100);
				}

				if(transform.position.y > targetYPos) {
					transform.Translate(Vector3.down*Time.deltaTime*100);
				}
	}


	

}
