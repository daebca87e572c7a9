/*
 * Runs one timed level. Start gathers spawn points by name, and whatlevel reads the level from the
 * scene index and schedules repeating spawners and a half-second clock. Update redraws score,
 * target and time, and ends the round once, when the clock reaches 0 or the shared cucumber flag
 * is 1, showing pass or fail buttons. Score and cucumber flag are static and changed by other
 * scripts, so they outlive scene loads and the button scripts reset them.
 */
using UnityEngine;

public class TimedGameController : MonoBehaviour
{
/// <summary>
/// Shared across scenes and raised by clicked objects such as whiteheads; whatlevel sets it to 0 at
/// the start of each level from 1 to 25.
/// </summary>
static public int scoreinplay = 0;
/// <summary>
/// Set to 1 elsewhere to end the round; whatlevel leaves it alone, so it must be 0 when the scene
/// starts or the round ends on the first frame.
/// </summary>
static public int cucumber = 0;
/// <summary>
/// Default only; whatlevel replaces it for levels 1 to 25.
/// </summary>
public int targetscore = 14;
public int levelnumber = 1;
/// <summary>
/// Counts half-second ticks of scaled time: 30 ticks take 15 s at time scale 1, or 30 s at the 0.5
/// set by the resume button.
/// </summary>
public int clock = 30;
/// <summary>
/// Set to 1 when the round ends so the end-of-round checks in Update run only once.
/// </summary>
public int finished = 0;	
public tk2dTextMesh targetscoregui;
public tk2dTextMesh scoreinplaygui;	
public tk2dTextMesh timergui;		
	
public GameObject[] spawnLocations;
public GameObject[] blackLocations;
public GameObject[] whiteLocations;
public GameObject[] cucumberLocations;
public GameObject[] PimpleType;
public GameObject newspawn;
public GameObject newpimple;
static public int levelinplay = 1;		
	
	
	public virtual void Start()
{
AppLovin.HideAd();		

	// Spawn points are found by exact object name; if one is missing, Find returns null and any
	// spawner that picks that slot fails when it reads its transform.
	spawnLocations = new GameObject[12];
		spawnLocations[0] = GameObject.Find("PimpleSpawn1");
		spawnLocations[1] = GameObject.Find("PimpleSpawn2");
		spawnLocations[2] = GameObject.Find("PimpleSpawn3");
		spawnLocations[3] = GameObject.Find("PimpleSpawn4");		
		spawnLocations[4] = GameObject.Find("PimpleSpawn5");		
		spawnLocations[5] = GameObject.Find("PimpleSpawn6");		
		spawnLocations[6] = GameObject.Find("PimpleSpawn7");		
		spawnLocations[7] = GameObject.Find("PimpleSpawn8");		
		spawnLocations[8] = GameObject.Find("PimpleSpawn9");		
		spawnLocations[9] = GameObject.Find("PimpleSpawn10");		
		spawnLocations[10] = GameObject.Find("PimpleSpawn11");		
		spawnLocations[11] = GameObject.Find("PimpleSpawn12");		
	
	blackLocations = new GameObject[12];
		blackLocations[0] = GameObject.Find("BlackSpawn1");
		blackLocations[1] = GameObject.Find("BlackSpawn2");
		blackLocations[2] = GameObject.Find("BlackSpawn3");
		blackLocations[3] = GameObject.Find("BlackSpawn4");		
		blackLocations[4] = GameObject.Find("BlackSpawn5");		
		blackLocations[5] = GameObject.Find("BlackSpawn6");		
		blackLocations[6] = GameObject.Find("BlackSpawn7");		
		blackLocations[7] = GameObject.Find("BlackSpawn8");		
		blackLocations[8] = GameObject.Find("BlackSpawn9");		
		blackLocations[9] = GameObject.Find("BlackSpawn10");		
		blackLocations[10] = GameObject.Find("BlackSpawn11");		
		blackLocations[11] = GameObject.Find("BlackSpawn12");		
	
	whiteLocations = new GameObject[6];
		whiteLocations[0] = GameObject.Find("WhiteSpawn1");
		whiteLocations[1] = GameObject.Find("WhiteSpawn2");
		whiteLocations[2] = GameObject.Find("WhiteSpawn3");
		whiteLocations[3] = GameObject.Find("WhiteSpawn4");		
		whiteLocations[4] = GameObject.Find("WhiteSpawn5");		
		whiteLocations[5] = GameObject.Find("WhiteSpawn6");		
		
	
	cucumberLocations = new GameObject[5];
		cucumberLocations[0] = GameObject.Find("CucumberSpawn1");
		cucumberLocations[1] = GameObject.Find("CucumberSpawn2");
		cucumberLocations[2] = GameObject.Find("CucumberSpawn3");
		cucumberLocations[3] = GameObject.Find("CucumberSpawn4");		
		cucumberLocations[4] = GameObject.Find("CucumberSpawn5");		
		
	PimpleType = new GameObject[3];
		PimpleType[0] = (GameObject)Resources.Load("Sprites/Pimple", typeof(GameObject));
		PimpleType[1] = (GameObject)Resources.Load("Sprites/Blackhead", typeof(GameObject));
		PimpleType[2] = (GameObject)Resources.Load("Sprites/Whitehead", typeof(GameObject));		
		
		whatlevel();
}
	
	/// <summary>
	/// The level is the scene index minus one, so scene 2 plays level 1. Each level sets its
	/// target, zeroes the score and schedules InvokeRepeating calls by method name, first delay
	/// then interval; renaming a spawner is not caught by the compiler. An index outside 1 to 25
	/// schedules nothing, so the clock stays at 30 and only the cucumber flag can end the round.
	/// </summary>
	public virtual void whatlevel(){	
levelnumber = Application.loadedLevel-1;
if (levelnumber==1){
	Instantiate(Resources.Load("Sprites/Guide2", typeof(GameObject)));
		Instantiate(Resources.Load("Sprites/GuideOFF", typeof(GameObject)));
	
levelinplay = 1;
targetscore = 15;
scoreinplay = 0;
	// Example: ClockDown fires at 0.5, 1.0 up to 15.0 s, so the round ends at 15 s; SimpleSpawn at
	// 0.1, 1.1 up to 14.1 s gives about 15 pimples against a target of 15.
	InvokeRepeating ("SimpleSpawn",0.1f,1f);
	InvokeRepeating ("ClockDown", 0.5f, .5f);
}
if (levelnumber==2){levelinplay = 2;
	targetscore = 20;
	scoreinplay = 0;
		InvokeRepeating ("SimpleSpawn",0.1f,.7f);
	InvokeRepeating ("ClockDown", 0.5f, .5f);
}
if (levelnumber==3){levelinplay = 3;
	targetscore = 25;
	scoreinplay = 0;
	InvokeRepeating ("SimpleSpawn",0.1f,.6f);
	InvokeRepeating ("ClockDown", 0.5f, .5f);
}
if (levelnumber==4){levelinplay = 4;
	targetscore = 30;
	scoreinplay = 0;
		InvokeRepeating ("SimpleSpawn",0.1f,1f);
	InvokeRepeating ("ClockDown", 0.5f, .5f);
	// Level 4 adds blackheads on their own points; with both spawners at one per second, about 15
	// of each appear before time runs out, against a target of 30.
	InvokeRepeating ("BlackSpawn",0.1f,1f);
}
if (levelnumber==5){levelinplay = 5;
	targetscore = 32;
	scoreinplay = 0;
		InvokeRepeating ("SimpleSpawn",0.1f,.8f);
	InvokeRepeating ("ClockDown", 0.5f, .5f);	InvokeRepeating ("BlackSpawn",0.1f,1f);
}
if (levelnumber==6){levelinplay = 6;
	targetscore = 36;
	scoreinplay = 0;
	InvokeRepeating ("SimpleSpawn",0.1f,.8f);
	InvokeRepeating ("ClockDown", 0.5f, .5f);	
	InvokeRepeating ("BlackSpawn",0.1f,.8f);
}
if (levelnumber==7){levelinplay = 7;
	targetscore = 42;
	scoreinplay = 0;
	InvokeRepeating ("SimpleSpawn",0.1f,.6f);
	InvokeRepeating ("ClockDown", 0.5f, .5f);
	InvokeRepeating ("BlackSpawn",0.1f,.7f);
}
if (levelnumber==8){
	// Level 8 shows another guide and is the first to add whiteheads and cucumbers; cucumbers
	// first appear after 1 s, then every 2 s.
	Instantiate(Resources.Load("Sprites/Guide3", typeof(GameObject)));
		Instantiate(Resources.Load("Sprites/GuideOFF", typeof(GameObject)));

levelinplay = 8;
	targetscore = 36;
	scoreinplay = 0;
	InvokeRepeating ("SimpleSpawn",0.1f,.9f);
	InvokeRepeating ("ClockDown", 0.5f, .5f);
	InvokeRepeating ("BlackSpawn",0.1f,1f);
	InvokeRepeating ("WhiteSpawn",0.1f,1f);
	InvokeRepeating ("Cucumberspawn",1f,2f);
}
	if (levelnumber==9){levelinplay = 9;
	targetscore = 40;
	scoreinplay = 0;
	InvokeRepeating ("SimpleSpawn",0.1f,.8f);
	InvokeRepeating ("ClockDown", 0.5f, .5f);
	InvokeRepeating ("BlackSpawn",0.1f,.9f);
	InvokeRepeating ("WhiteSpawn",0.1f,1f);
	InvokeRepeating ("Cucumberspawn",1f,1.9f);
	}
	if (levelnumber==10){levelinplay = 10;
	targetscore = 43;
	scoreinplay = 0;
	InvokeRepeating ("SimpleSpawn",0.1f,.8f);
	InvokeRepeating ("ClockDown", 0.5f, .5f);
	InvokeRepeating ("BlackSpawn",0.1f,.8f);
	InvokeRepeating ("WhiteSpawn",0.1f,.8f);
	InvokeRepeating ("Cucumberspawn",1f,2.3f);
	}
	if (levelnumber==11){levelinplay = 11;
	targetscore = 41;
	scoreinplay = 0;
	InvokeRepeating ("SimpleSpawn",0.1f,1f);
	InvokeRepeating ("ClockDown", 0.5f, .5f);
	InvokeRepeating ("BlackSpawn",0.1f,.7f);
	InvokeRepeating ("WhiteSpawn",0.1f,.7f);
	InvokeRepeating ("Cucumberspawn",.4f,1.6f);
	}
	if (levelnumber==12){levelinplay = 12;
	targetscore = 41;
	scoreinplay = 0;
	InvokeRepeating ("SimpleSpawn",0.1f,9f);
	InvokeRepeating ("ClockDown", 0.5f, .5f);
	InvokeRepeating ("BlackSpawn",0.1f,.6f);
	InvokeRepeating ("WhiteSpawn",0.1f,.6f);
	InvokeRepeating ("Cucumberspawn",1f,2f);
}
if (levelnumber==13){levelinplay = 13;
	targetscore = 37;
	scoreinplay = 0;
	// Level 13 schedules no plain pimples, only blackheads, whiteheads and cucumbers.
	InvokeRepeating ("ClockDown", 0.5f, .5f);
	InvokeRepeating ("BlackSpawn",0.1f,.5f);
	InvokeRepeating ("WhiteSpawn",0.1f,.5f);
	InvokeRepeating ("Cucumberspawn",1f,2f);
	}
if (levelnumber==14){levelinplay = 14;
	targetscore = 46;
	scoreinplay = 0;
		InvokeRepeating ("SimpleSpawn",0.1f,.5f);
	InvokeRepeating ("ClockDown", 0.5f, .5f);
	InvokeRepeating ("BlackSpawn",0.1f,.6f);
	InvokeRepeating ("WhiteSpawn",0.1f,.6f);
	InvokeRepeating ("Cucumberspawn",1f,2f);
	}
	if (levelnumber==15){levelinplay = 15;
	targetscore = 51;
	scoreinplay = 0;
		InvokeRepeating ("SimpleSpawn",0.1f,.4f);
	InvokeRepeating ("ClockDown", 0.5f, .5f);
	InvokeRepeating ("BlackSpawn",0.1f,.4f);
	InvokeRepeating ("WhiteSpawn",0.1f,.4f);
	InvokeRepeating ("Cucumberspawn",1f,2f);
	}
	if (levelnumber==16){levelinplay = 16;
	targetscore = 42;
	scoreinplay = 0;
	// Level 16 likewise has no plain pimples.
	InvokeRepeating ("ClockDown", 0.5f, .5f);
	InvokeRepeating ("BlackSpawn",0.1f,.4f);
	InvokeRepeating ("WhiteSpawn",0.1f,.4f);
	InvokeRepeating ("Cucumberspawn",1f,2f);
	}
	if (levelnumber==17){levelinplay = 17;
	targetscore = 44;
	scoreinplay = 0;
	InvokeRepeating ("SimpleSpawn",0.1f,.4f);
	InvokeRepeating ("ClockDown", 0.5f, .5f);
	// Level 17 schedules no blackheads.
	InvokeRepeating ("WhiteSpawn",0.1f,.4f);
	InvokeRepeating ("Cucumberspawn",1f,2f);
	}
	if (levelnumber==18){levelinplay = 18;
	targetscore = 63;
	scoreinplay = 0;
	InvokeRepeating ("SimpleSpawn",0.1f,.4f);
	InvokeRepeating ("ClockDown", 0.5f, .5f);
	// Level 18 schedules no whiteheads.
	InvokeRepeating ("BlackSpawn",0.1f,.4f);
	InvokeRepeating ("Cucumberspawn",1f,2f);
	}
	if (levelnumber==19){levelinplay = 19;
	targetscore = 56;
	scoreinplay = 0;
	InvokeRepeating ("SimpleSpawn",0.1f,.4f);
	InvokeRepeating ("ClockDown", 0.5f, .5f);
	InvokeRepeating ("BlackSpawn",0.1f,.4f);
	InvokeRepeating ("WhiteSpawn",0.1f,.4f);
	InvokeRepeating ("Cucumberspawn",1f,2f);
	}
	if (levelnumber==20){levelinplay = 20;
	targetscore = 69;
	scoreinplay = 0;
	InvokeRepeating ("SimpleSpawn",0.1f,.2f);
	InvokeRepeating ("ClockDown", 0.5f, .5f);
	InvokeRepeating ("BlackSpawn",0.1f,.2f);
	InvokeRepeating ("WhiteSpawn",0.1f,.2f);
	InvokeRepeating ("Cucumberspawn",1f,1.4f);
	}
	if (levelnumber==21){levelinplay = 21;
		targetscore = 69;
	scoreinplay = 0;
	InvokeRepeating ("SimpleSpawn",0.1f,.2f);
	InvokeRepeating ("ClockDown", 0.5f, .5f);
	InvokeRepeating ("BlackSpawn",0.1f,.2f);
	InvokeRepeating ("WhiteSpawn",0.1f,.2f);
	InvokeRepeating ("Cucumberspawn",1f,1.4f);
	}
	
	if (levelnumber==22){levelinplay = 22;
	targetscore = 70;
	scoreinplay = 0;


	InvokeRepeating ("SimpleSpawn",0.1f,.2f);
	InvokeRepeating ("ClockDown", 0.5f, .5f);
	InvokeRepeating ("BlackSpawn",0.1f,.2f);
	InvokeRepeating ("WhiteSpawn",0.1f,.2f);
	InvokeRepeating ("Cucumberspawn",1f,1f);
	}
	
	
	
if (levelnumber==23){levelinplay = 23;
	targetscore = 75;
	scoreinplay = 0;
	InvokeRepeating ("SimpleSpawn",0.1f,.2f);
	InvokeRepeating ("ClockDown", 0.5f, .5f);
	InvokeRepeating ("BlackSpawn",0.1f,.1f);
	InvokeRepeating ("WhiteSpawn",0.1f,.2f);
	InvokeRepeating ("Cucumberspawn",1f,3f);
	}
	if (levelnumber==24){levelinplay = 24;
	targetscore = 105;
	scoreinplay = 0;
	InvokeRepeating ("SimpleSpawn",0.1f,.1f);
	InvokeRepeating ("ClockDown", 0.5f, .5f);
	InvokeRepeating ("BlackSpawn",0.1f,.2f);
	InvokeRepeating ("WhiteSpawn",0.1f,.2f);
	InvokeRepeating ("Cucumberspawn",1f,2.2f);
	}
	if (levelnumber==25){levelinplay = 25;
	targetscore = 100;
	scoreinplay = 0;
	InvokeRepeating ("SimpleSpawn",0.1f,.1f);
	InvokeRepeating ("ClockDown", 0.5f, .5f);
	InvokeRepeating ("BlackSpawn",0.1f,.1f);
	InvokeRepeating ("WhiteSpawn",0.1f,.1f);
	InvokeRepeating ("Cucumberspawn",1f,1f);
	}
	
}
	
	
	
virtual public void SimpleSpawn(){
	
		// Random.Range with ints excludes the upper bound, so the index runs from 0 to Length-1
		// and every point has equal odds; one prefab is placed at that point's position with no
		// rotation.
		newspawn = spawnLocations[Random.Range(0, spawnLocations.Length)];
Instantiate(Resources.Load("Sprites/Pimple", typeof(GameObject)),newspawn.transform.position,Quaternion.identity);		

	
}

virtual public void BlackSpawn(){
	
		// Same pick as SimpleSpawn, over the 12 blackhead points.
		newspawn = blackLocations[Random.Range(0, blackLocations.Length)];
Instantiate(Resources.Load("Sprites/Blackhead", typeof(GameObject)),newspawn.transform.position,Quaternion.identity);		

	
}

virtual public void WhiteSpawn(){
	
		// Same pick, over the 6 whitehead points.
		newspawn = whiteLocations[Random.Range(0, whiteLocations.Length)];
Instantiate(Resources.Load("Sprites/Whitehead", typeof(GameObject)),newspawn.transform.position,Quaternion.identity);		

	
}

virtual public void Cucumberspawn(){
	
		// Same pick, over the 5 cucumber points.
		newspawn = cucumberLocations[Random.Range(0, cucumberLocations.Length)];
Instantiate(Resources.Load("Sprites/Cucumber", typeof(GameObject)),newspawn.transform.position,Quaternion.identity);		

	
}

	virtual public void ClockDown(){
	// Scheduled every 0.5 s by whatlevel and stopped by CancelInvoke once Update sees 0.
	clock -= 1;
	}

virtual public void Update(){
	
	// Escape loads scene 1 at once, without resetting shared state.
	if (Input.GetKeyDown(KeyCode.Escape)) 
 {Application.LoadLevel (1);};	
	
	
	// Format "00" pads to two digits, so 7 shows as 07 while 105 stays 105.
	scoreinplaygui.text = "Points Scored : " + scoreinplay.ToString("00");
    scoreinplaygui.Commit();
	
	targetscoregui.text = "Target Score : " + targetscore.ToString("00");
    targetscoregui.Commit();
	
	timergui.text = "Time : " + clock.ToString("00");
    timergui.Commit();
	
// CancelInvoke stops the clock and every spawner, and finished blocks later frames. The clock is
// compared for equality, so the round ends on the frame that sees exactly 0.
if (clock == 0 && finished == 0){

CancelInvoke();
	// A score equal to the target passes: 30 of 30 passes, 29 of 30 fails.
	if(scoreinplay >= targetscore){
		Instantiate(Resources.Load("Sprites/Passedmessage", typeof(GameObject)));
		Instantiate(Resources.Load("Sprites/LevelNumberTEXT", typeof(GameObject)));
		Instantiate(Resources.Load("Sprites/Nextbutton", typeof(GameObject)));
		Instantiate(Resources.Load("Sprites/Menubutton", typeof(GameObject)));	
		Instantiate(Resources.Load("Sprites/Restartbutton", typeof(GameObject)));
		
		
		// Levels 3, 6, 9, 11, 14, 17, 20, 23 and 25 also show the rating popup on a pass.
		if (levelnumber==3|| 
			levelnumber==6|| 
			levelnumber==9|| 
			levelnumber==11|| 
			levelnumber==14|| 
			levelnumber==17|| 
			levelnumber==20|| 
			levelnumber==23|| 
			levelnumber==25){
		Instantiate(Resources.Load("Sprites/RatePop", typeof(GameObject)));}
		
	finished = 1;	
	}	

	// This test is the exact opposite of the pass test, so exactly one result is shown even though
	// it does not check finished.
	if (scoreinplay < targetscore){
		Instantiate(Resources.Load("Sprites/Failedmessage", typeof(GameObject)));
		Instantiate(Resources.Load("Sprites/Menubutton", typeof(GameObject)));	
		Instantiate(Resources.Load("Sprites/Restartbutton", typeof(GameObject)));
		finished = 1;}	
	
	
}	
	
	
	
	
	
	
// Checked after the clock, so if both happen on one frame the clock result wins and this is
// skipped. Objects already spawned stay; only new spawns stop.
if (cucumber == 1 && finished == 0){
	
CancelInvoke();
	Instantiate(Resources.Load("Sprites/Cucumbermessage", typeof(GameObject)));
		Instantiate(Resources.Load("Sprites/Menubutton", typeof(GameObject)));	
		Instantiate(Resources.Load("Sprites/Restartbutton", typeof(GameObject)));
		finished = 1;	
	}	
	
}
	
}
