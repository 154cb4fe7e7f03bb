/*
 * Judges the round's end each frame from static state shared with other scripts: a win when WinWin
 * equals WinPoint with no death or timeout, a loss when DeadOk is set, and a crack sound when
 * Hbar.TimeOver is set. Start resets every static so values from a previous round do not carry
 * into a reloaded scene. Win and loss each show their panel through a coroutine that waits half a
 * second, and SoundOk keeps the end sounds to one play.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Dead : MonoBehaviour {

public static bool DeadOk = false;
public GameObject L;
public GameObject W;

public GameObject T;
public GameObject At;

public AudioClip CrackSound;
public AudioClip DeadSound;

public AudioClip WinSound;
public AudioClip FailSound;

public bool SoundOk;
public bool shock;

public bool WinO = false;

public static bool DeadSave = false ;
public static bool WinSave = false;
/// <summary>
/// Raised by one by each EWinPoint object; the win test compares WinWin against it.
/// </summary>
public static int WinPoint = 0;
public static int WinWin = 0;
public static bool Win = false;
public void Start () {
DeadOk = false;
DeadSave = false;
WinPoint = 0;
WinWin = 0;
Win = false;
WinSave = false;
}

public void Update () {

if (Hbar.TimeOver == true){
T.SetActiveRecursively(true);
		if(SoundOk == false){
			SoundOk = true;
audio.PlayOneShot(CrackSound);
}
}
// WinO lets LevelGo run only on the first frame of the win; the money save, the Win flag and a new
// Wins coroutine repeat on every frame the condition holds.
if ((WinWin == WinPoint) && (DeadOk == false)  && (Hbar.TimeOver == false) ){
At.SetActiveRecursively(false);
if(WinO == false){LevelGo();}
WinO = true;
Win = true;
PlayerPrefs.SetInt("Moneys", Money.Moneys);
	StartCoroutine(Wins());
	WinSave = true;
}
if(DeadOk == true){
// shock limits the camera shake and death sound to the first frame of the loss; Lose is still
// started every frame.
if(shock == false){
	ShockCam.ShotShock = true;
audio.PlayOneShot(DeadSound);
shock = true;
}
StartCoroutine(Lose());
}
}

public IEnumerator Wins () {
  yield return new WaitForSeconds (0.5f);
  W.SetActiveRecursively(true);
  if(SoundOk == false){
			SoundOk = true;
audio.PlayOneShot(CrackSound);
audio.PlayOneShot(WinSound);
}
}
public IEnumerator Lose () {
  yield return new WaitForSeconds (0.5f);
  L.SetActiveRecursively(true);
  if(SoundOk == false){
			SoundOk = true;
audio.PlayOneShot(FailSound);
}
}

/// <summary>
/// Unlocks the next stage: Level1.level n sets LoadStage.level(n+1)go to 1, so level 5 sets
/// level6go; a level outside 1 to 39 sets nothing.
/// </summary>
public void LevelGo(){
if(Level1.level == 1){LoadStage.level2go = 1;}
if(Level1.level == 2){LoadStage.level3go = 1;}
if(Level1.level == 3){LoadStage.level4go = 1;}
if(Level1.level == 4){LoadStage.level5go = 1;}
if(Level1.level == 5){LoadStage.level6go = 1;}
if(Level1.level == 6){LoadStage.level7go = 1;}
if(Level1.level == 7){LoadStage.level8go = 1;}
if(Level1.level == 8){LoadStage.level9go = 1;}
if(Level1.level == 9){LoadStage.level10go = 1;}
if(Level1.level == 10){LoadStage.level11go = 1;}
if(Level1.level == 11){LoadStage.level12go = 1;}
if(Level1.level == 12){LoadStage.level13go = 1;}
if(Level1.level == 13){LoadStage.level14go = 1;}
if(Level1.level == 14){LoadStage.level15go = 1;}
if(Level1.level == 15){LoadStage.level16go = 1;}
if(Level1.level == 16){LoadStage.level17go = 1;}
if(Level1.level == 17){LoadStage.level18go = 1;}
if(Level1.level == 18){LoadStage.level19go = 1;}
if(Level1.level == 19){LoadStage.level20go = 1;}
if(Level1.level == 20){LoadStage.level21go = 1;}
if(Level1.level == 21){LoadStage.level22go = 1;}
if(Level1.level == 22){LoadStage.level23go = 1;}
if(Level1.level == 23){LoadStage.level24go = 1;}
if(Level1.level == 24){LoadStage.level25go = 1;}
if(Level1.level == 25){LoadStage.level26go = 1;}
if(Level1.level == 26){LoadStage.level27go = 1;}
if(Level1.level == 27){LoadStage.level28go = 1;}
if(Level1.level == 28){LoadStage.level29go = 1;}
if(Level1.level == 29){LoadStage.level30go = 1;}
if(Level1.level == 30){LoadStage.level31go = 1;}
if(Level1.level == 31){LoadStage.level32go = 1;}
if(Level1.level == 32){LoadStage.level33go = 1;}
if(Level1.level == 33){LoadStage.level34go = 1;}
if(Level1.level == 34){LoadStage.level35go = 1;}
if(Level1.level == 35){LoadStage.level36go = 1;}
if(Level1.level == 36){LoadStage.level37go = 1;}
if(Level1.level == 37){LoadStage.level38go = 1;}
if(Level1.level == 38){LoadStage.level39go = 1;}
if(Level1.level == 39){LoadStage.level40go = 1;}

}
}
