/*
 * Runs the endless mode. Start finds spawn points by object name and calls whatlevel, which zeroes
 * the shared score and starts repeating spawn and clock timers. ClockDown lowers clock every half
 * second. Each frame, Update redraws score, best and lives, and moves through six faster stages as
 * clock reaches set values, using canceled so each stage starts once. When the static lives hits
 * zero, Update stops every timer, spawns the game-over objects and saves a new personal best.
 */
using UnityEngine;
using System;

[Serializable]
public class InfinateController : MonoBehaviour {
	/// <summary>
	/// This is static, so it survives scene loads; the level buttons set it back to 8, and spawned
	/// objects change it directly.
	/// </summary>
	public static int lives = 8;
	public int personalbest;
	/// <summary>
	/// Counts half-second ticks down from 300; for example, 280 comes after 20 ticks, about 10
	/// scaled seconds in.
	/// </summary>
	public int clock = 300;
	/// <summary>
	/// These are ints, so the first three stages can only spawn at whole-second intervals; later
	/// stages use fixed literals.
	/// </summary>
	public int pimpletime = 1;
	public int blacktime = 1;
	public int whitetime = 1;
	/// <summary>
	/// Stage marker, 0 to 6 for the stages and 99 after game over. It is static, so Awake clears it
	/// for each new scene.
	/// </summary>
	public static int canceled = 0;
	public int finished;
	public tk2dTextMesh targetscoregui;
	public tk2dTextMesh scoreinplaygui;
	public tk2dTextMesh livesgui;
	public GameObject[] spawnLocations;
	public GameObject[] blackLocations;
	public GameObject[] whiteLocations;
	public GameObject[] cucumberLocations;
	public GameObject[] PimpleType;
	public GameObject newspawn;
	public GameObject newpimple;
	public virtual void Awake() {
		// GetInt returns 0 for a key that was never saved, so a first run shows a best of 0.
		personalbest = PlayerPrefs.GetInt("PersonalBest");
		canceled = 0;
	}
	public virtual void Start() {
		AppLovin.HideAd();
		// GameObject.Find returns null for a name with no active object, so every listed name must
		// exist in the scene or picking that slot later throws.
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
		PimpleType[0] = Resources.Load("Sprites/Pimple", typeof(GameObject)) as GameObject;
		PimpleType[1] = Resources.Load("Sprites/Blackhead", typeof(GameObject)) as GameObject;
		PimpleType[2] = Resources.Load("Sprites/Whitehead", typeof(GameObject)) as GameObject;
		whatlevel();
	}
	public virtual void whatlevel() {
		TimedGameController.scoreinplay = 0;
		// Timers are addressed by method-name strings, so renaming a spawn method means changing
		// these strings too.
		InvokeRepeating("SimpleSpawn", 0.1f, pimpletime);
		InvokeRepeating("ClockDown", 0.5f, 0.5f);
		InvokeRepeating("Cucumberspawn", 1, 6);
	}
	public virtual void changeone() {
		InvokeRepeating("SimpleSpawn", 0.1f, pimpletime);
		InvokeRepeating("BlackSpawn", 0.6f, blacktime);
		// Update's CancelInvoke also stops ClockDown, so every stage method restarts it; without
		// that, clock would freeze and no later stage would start.
		InvokeRepeating("ClockDown", 0.5f, 0.5f);
		InvokeRepeating("Cucumberspawn", 1, 5.5f);
	}
	public virtual void changetwo() {
		InvokeRepeating("SimpleSpawn", 0.1f, pimpletime);
		InvokeRepeating("BlackSpawn", 0.6f, blacktime);
		InvokeRepeating("WhiteSpawn", 0.9f, whitetime);
		InvokeRepeating("ClockDown", 0.5f, 0.5f);
		InvokeRepeating("Cucumberspawn", 1, 5);
	}
	/// <summary>
	/// From this stage on, intervals are literals: 0.8, 0.6, 0.4, then 0.2 seconds, with cucumbers
	/// every 4, 3.8, 3, then 2 seconds.
	/// </summary>
	public virtual void changethree() {
		InvokeRepeating("SimpleSpawn", 0.1f, 0.8f);
		InvokeRepeating("BlackSpawn", 0.6f, 0.8f);
		InvokeRepeating("WhiteSpawn", 0.9f, 0.8f);
		InvokeRepeating("ClockDown", 0.5f, 0.5f);
		InvokeRepeating("Cucumberspawn", 1, 4);
	}
	public virtual void changefour() {
		InvokeRepeating("SimpleSpawn", 0.1f, 0.6f);
		InvokeRepeating("BlackSpawn", 0.6f, 0.6f);
		InvokeRepeating("WhiteSpawn", 0.9f, 0.6f);
		InvokeRepeating("ClockDown", 0.5f, 0.5f);
		InvokeRepeating("Cucumberspawn", 1, 3.8f);
	}
	public virtual void changefive() {
		InvokeRepeating("SimpleSpawn", 0.1f, 0.4f);
		InvokeRepeating("BlackSpawn", 0.6f, 0.4f);
		InvokeRepeating("WhiteSpawn", 0.9f, 0.4f);
		InvokeRepeating("ClockDown", 0.5f, 0.5f);
		InvokeRepeating("Cucumberspawn", 1, 3);
	}
	public virtual void changesix() {
		InvokeRepeating("SimpleSpawn", 0.1f, 0.2f);
		InvokeRepeating("BlackSpawn", 0.6f, 0.2f);
		InvokeRepeating("WhiteSpawn", 0.9f, 0.2f);
		InvokeRepeating("ClockDown", 0.5f, 0.5f);
		InvokeRepeating("Cucumberspawn", 1, 2);
	}
	public virtual void SimpleSpawn() {
		// Random.Range with ints excludes the upper bound, so with 12 points it returns 0 to 11.
		newspawn = spawnLocations[UnityEngine.Random.Range(0, spawnLocations.Length)];
		Instantiate(Resources.Load("Sprites/Pimple", typeof(GameObject)), newspawn.transform.position, Quaternion.identity);
	}
	public virtual void BlackSpawn() {
		newspawn = blackLocations[UnityEngine.Random.Range(0, blackLocations.Length)];
		Instantiate(Resources.Load("Sprites/Blackhead", typeof(GameObject)), newspawn.transform.position, Quaternion.identity);
	}
	public virtual void WhiteSpawn() {
		newspawn = whiteLocations[UnityEngine.Random.Range(0, whiteLocations.Length)];
		Instantiate(Resources.Load("Sprites/Whitehead", typeof(GameObject)), newspawn.transform.position, Quaternion.identity);
	}
	public virtual void Cucumberspawn() {
		newspawn = cucumberLocations[UnityEngine.Random.Range(0, cucumberLocations.Length)];
		Instantiate(Resources.Load("Sprites/Cucumber", typeof(GameObject)), newspawn.transform.position, Quaternion.identity);
	}
	public virtual void ClockDown() {
		// Nothing reacts below 80, so after the last stage the value just keeps falling past zero.
		clock--;
	}
	public virtual void Update() {
		// Leaving this way skips the game-over branch, so no best score is saved.
		if (Input.GetKeyDown(KeyCode.Escape)) Application.LoadLevel(1);
		scoreinplaygui.text = "Points Scored : " + TimedGameController.scoreinplay.ToString();
		scoreinplaygui.Commit();
		targetscoregui.text = "Personal Best : " + personalbest.ToString();
		targetscoregui.Commit();
		livesgui.text = "Lives : " + lives.ToString();
		livesgui.Commit();
		// Exact matches work because clock keeps each value for half a second, which spans many
		// frames; the canceled check makes the stage fire once instead of on every one of those
		// frames.
		if (clock == 280 && canceled == 0) {
			CancelInvoke();
			canceled = 1;
			changeone();
		}
		if (clock == 240 && canceled == 1) {
			CancelInvoke();
			canceled = 2;
			changetwo();
		}
		if (clock == 200 && canceled == 2) {
			CancelInvoke();
			canceled = 3;
			changethree();
		}
		if (clock == 170 && canceled == 3) {
			CancelInvoke();
			canceled = 4;
			changefour();
		}
		if (clock == 130 && canceled == 4) {
			CancelInvoke();
			canceled = 5;
			changefive();
		}
		if (clock == 80 && canceled == 5) {
			CancelInvoke();
			canceled = 6;
			changesix();
		}
		// Setting canceled to 99 stops this block from running again on later frames while lives
		// stays 0.
		if (lives == 0 && canceled != 99) {
			CancelInvoke();
			canceled = 99;
			AppLovin.ShowInterstitial();
			Instantiate(Resources.Load("Sprites/GameOver", typeof(GameObject)));
			Instantiate(Resources.Load("Sprites/GameOverTEXT", typeof(GameObject)));
			Instantiate(Resources.Load("Sprites/MenubuttonInfinate", typeof(GameObject)));
			Instantiate(Resources.Load("Sprites/Restartbutton", typeof(GameObject)));
			lives = 0;
			// A tie also rewrites the key. The personalbest field is not updated, so the HUD shows
			// the older best until Awake runs again.
			if (personalbest <= TimedGameController.scoreinplay) PlayerPrefs.SetInt("PersonalBest", TimedGameController.scoreinplay);
		}
		// Objects already spawned can still expire and change lives after game over; this pins
		// lives at 0 every frame.
		if (canceled == 99) lives = 0;
	}
}
