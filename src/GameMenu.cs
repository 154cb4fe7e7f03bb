/*
 * Draws the in-game menu on an 800x480 layout scaled to the screen: a money label and a Time
 * button during play, Menu and Retry buttons once the round is won, lost, timed out or paused,
 * Resume while paused, and Next after a win. It reads shared statics from Dead, Hbar and
 * GameButton, and Next advances Menu1.levelgo by one before reloading the preload scene. WinGo is
 * cleared in Start, set by Update once Dead.Win is true, and consumed by Next so only one step of
 * the chain fires.
 */
using UnityEngine;

[System.Serializable]
public class GameMenu : MonoBehaviour {

public Texture2D MenuGui;
public Texture2D RetryGui;
public Texture2D NextGui;
public Texture2D ResumeGui;
/// <summary>
/// Positions are centres in layout units; each rect subtracts half the size, so centre (400,240)
/// with size (200,80) gives Rect(300,200,200,80).
/// </summary>
public Vector2 Button1Pos = new Vector2(0.5f,0.5f);
public Vector2 Button2Pos = new Vector2(0.5f,0.5f);
public Vector2 Button3Pos = new Vector2(0.5f,0.5f);
public Vector2 Button4Pos = new Vector2(0.5f,0.5f);
public Vector2 ButtonTPos = new Vector2(0.5f,0.5f);
public Vector2 ButtonMPos = new Vector2(0.5f,0.5f);
public static bool WinGo=false;
public Vector2 Button1Size = new Vector2(0.5f,0.5f);
public Vector2 ButtonMSize = new Vector2(0.5f,0.5f);
public Vector2 Button2Size = new Vector2(0.5f,0.5f);
public GUISkin StartSkin;
public GUISkin StartSkin2;

private float baseW = 800;
private float baseH = 480;
private Vector2 scale;

public void Start () {
// WinGo is static, so it keeps its value across scene loads unless it is reset here.
WinGo = false;
}

public void Update () {
if(Dead.Win == true){WinGo = true;}
}


public void Awake ()
{
    // Screen.width is an int but baseW is a float, so the division is floating; 1280x720 gives
    // (1.6, 1.5), stretching the layout unevenly.
    scale = new Vector2(Screen.width / baseW,Screen.height / baseH);
}

public void OnGUI(){

GUIUtility.ScaleAroundPivot(scale, new Vector2(0,0));

GUI.skin = StartSkin2;
// Always drawn, as a money display sized by ButtonMSize; its click result is not used.
GUI.Button (new Rect (ButtonMPos.x-ButtonMSize.x/2, ButtonMPos.y-ButtonMSize.y/2, ButtonMSize.x, ButtonMSize.y), ""+Money.Moneys);
// The && chain short-circuits, so the Time button is not drawn once any end state is set; it
// borrows ButtonMSize for its size.
if((Dead.DeadOk == false) && (Hbar.TimeOver == false) && (Dead.Win == false) &&  (GUI.Button (new Rect (ButtonTPos.x-ButtonMSize.x/2, ButtonTPos.y-ButtonMSize.y/2, ButtonMSize.x, ButtonMSize.y), "Time"))){
}

// Menu loads Shop and Retry reloads preload in any of the four end-or-pause states; both buttons
// take Button1Size.
if((Dead.Win == true) || (Dead.DeadOk == true) || (Hbar.TimeOver == true) || (GameButton.PauseOk == true)){
GUI.skin = StartSkin;
if (GUI.Button (new Rect (Button1Pos.x-Button1Size.x/2, Button1Pos.y-Button1Size.y/2, Button1Size.x, Button1Size.y), MenuGui)) 
{Application.LoadLevel("Shop");}
if (GUI.Button (new Rect (Button2Pos.x-Button1Size.x/2, Button2Pos.y-Button1Size.y/2, Button1Size.x, Button1Size.y), RetryGui)) 
{Application.LoadLevel("preload");}

// Resume appears only in a plain pause. Clearing PauseOk lets GameButton hide the panel and
// restore Man's collider on its next Update; clearing PauseS lets the pause sound play again.
if((GameButton.PauseOk == true) &&(Dead.Win == false) && (Dead.DeadOk == false) && (Hbar.TimeOver == false) &&(GUI.Button (new Rect (Button4Pos.x-Button2Size.x/2, Button4Pos.y-Button2Size.y/2, Button2Size.x, Button2Size.y), ResumeGui))) 
{
GameButton.PauseOk = false;
GameButton.PauseS = false;
}
}
// Next appears only after a win, and its press walks the chain below.
if((Dead.Win == true) && (GUI.Button (new Rect (Button3Pos.x-Button1Size.x/2, Button3Pos.y-Button1Size.y/2, Button1Size.x, Button1Size.y), NextGui))) 
{	

// These checks run one after another in the same press, so clearing WinGo is what stops the next
// one from matching the new value: levelgo 3 becomes 4, and the levelgo == 4 test then fails on
// WinGo. Without it, one press would cascade all the way up to 41.
if(Menu1.levelgo == 1 && WinGo == true){
WinGo = false;
Menu1.levelgo = 2;
	print("GOod");
	  Application.LoadLevel("preload");
  
}
if(Menu1.levelgo == 2 && WinGo == true){
WinGo = false;
Menu1.levelgo = 3;
	  Application.LoadLevel("preload");
  
}
if(Menu1.levelgo == 3 && WinGo == true){
WinGo = false;
	Menu1.levelgo = 4;
	  Application.LoadLevel("preload");
  
}
if(Menu1.levelgo == 4 && WinGo == true){
WinGo = false;
Menu1.levelgo = 5;
	  Application.LoadLevel("preload");
  
}
if(Menu1.levelgo == 5 && WinGo == true){
WinGo = false;
	Menu1.levelgo = 6;
	  Application.LoadLevel("preload");
  
}
if(Menu1.levelgo == 6 && WinGo == true){
WinGo = false;
	Menu1.levelgo = 7;
	  Application.LoadLevel("preload");
  
}
if(Menu1.levelgo == 7 && WinGo == true){
WinGo = false;
	Menu1.levelgo = 8;
	  Application.LoadLevel("preload");
  
}
if(Menu1.levelgo == 8 && WinGo == true){
WinGo = false;
	Menu1.levelgo = 9;
	  Application.LoadLevel("preload");
  
}
if(Menu1.levelgo == 9 && WinGo == true){
WinGo = false;
	Menu1.levelgo = 10;
	  Application.LoadLevel("preload");
  
}
if(Menu1.levelgo == 10 && WinGo == true){
WinGo = false;
	Menu1.levelgo = 11;
	  Application.LoadLevel("preload");
}
if(Menu1.levelgo == 11 && WinGo == true){
WinGo = false;
	Menu1.levelgo = 12;
	  Application.LoadLevel("preload");
}
if(Menu1.levelgo == 12 && WinGo == true){
WinGo = false;
	Menu1.levelgo = 13;
	  Application.LoadLevel("preload");
}
if(Menu1.levelgo == 13 && WinGo == true){
WinGo = false;
	Menu1.levelgo = 14;
	  Application.LoadLevel("preload");
}
if(Menu1.levelgo == 14 && WinGo == true){
WinGo = false;
	Menu1.levelgo = 15;
	  Application.LoadLevel("preload");
}
if(Menu1.levelgo == 15 && WinGo == true){
WinGo = false;
	Menu1.levelgo = 16;
	  Application.LoadLevel("preload");
}
if(Menu1.levelgo == 16 && WinGo == true){
WinGo = false;
	Menu1.levelgo = 17;
	  Application.LoadLevel("preload");
}
if(Menu1.levelgo == 17 && WinGo == true){
WinGo = false;
	Menu1.levelgo = 18;
	  Application.LoadLevel("preload");
}
if(Menu1.levelgo == 18 && WinGo == true){
WinGo = false;
	Menu1.levelgo = 19;
	  Application.LoadLevel("preload");
}
if(Menu1.levelgo == 19 && WinGo == true){
WinGo = false;
	Menu1.levelgo = 20;
	  Application.LoadLevel("preload");
}
if(Menu1.levelgo == 20 && WinGo == true){
WinGo = false;
	Menu1.levelgo = 21;
	  Application.LoadLevel("preload");
}
if(Menu1.levelgo == 21 && WinGo == true){
WinGo = false;
	Menu1.levelgo = 22;
	  Application.LoadLevel("preload");
}
if(Menu1.levelgo == 22 && WinGo == true){
WinGo = false;
	Menu1.levelgo = 23;
	  Application.LoadLevel("preload");
}
if(Menu1.levelgo == 23 && WinGo == true){
WinGo = false;
	Menu1.levelgo = 24;
	  Application.LoadLevel("preload");
}
if(Menu1.levelgo == 24 && WinGo == true){
WinGo = false;
	Menu1.levelgo = 25;
	  Application.LoadLevel("preload");
}
if(Menu1.levelgo == 25 && WinGo == true){
WinGo = false;
	Menu1.levelgo = 26;
	  Application.LoadLevel("preload");
}
if(Menu1.levelgo == 26 && WinGo == true){
WinGo = false;
	Menu1.levelgo = 27;
	  Application.LoadLevel("preload");
}
if(Menu1.levelgo == 27 && WinGo == true){
WinGo = false;
	Menu1.levelgo = 28;
	  Application.LoadLevel("preload");
}
if(Menu1.levelgo == 28 && WinGo == true){
WinGo = false;
	Menu1.levelgo = 29;
	  Application.LoadLevel("preload");
}
if(Menu1.levelgo == 29 && WinGo == true){
WinGo = false;
	Menu1.levelgo = 30;
	  Application.LoadLevel("preload");
}
if(Menu1.levelgo == 30 && WinGo == true){
WinGo = false;
	Menu1.levelgo = 31;
	  Application.LoadLevel("preload");
}
if(Menu1.levelgo == 31 && WinGo == true){
WinGo = false;
	Menu1.levelgo = 32;
	  Application.LoadLevel("preload");
}
if(Menu1.levelgo == 32 && WinGo == true){
WinGo = false;
	Menu1.levelgo = 33;
	  Application.LoadLevel("preload");
}
if(Menu1.levelgo == 33 && WinGo == true){
WinGo = false;
	Menu1.levelgo = 34;
	  Application.LoadLevel("preload");
}
if(Menu1.levelgo == 34 && WinGo == true){
WinGo = false;
	Menu1.levelgo = 35;
	  Application.LoadLevel("preload");
}
if(Menu1.levelgo == 35 && WinGo == true){
WinGo = false;
	Menu1.levelgo = 36;
	  Application.LoadLevel("preload");
}
if(Menu1.levelgo == 36 && WinGo == true){
WinGo = false;
	Menu1.levelgo = 37;
	  Application.LoadLevel("preload");
}
if(Menu1.levelgo == 37 && WinGo == true){
WinGo = false;
	Menu1.levelgo = 38;
	  Application.LoadLevel("preload");
}
if(Menu1.levelgo == 38 && WinGo == true){
WinGo = false;
	Menu1.levelgo = 39;
	  Application.LoadLevel("preload");
}
if(Menu1.levelgo == 39 && WinGo == true){
WinGo = false;
	Menu1.levelgo = 40;
	  Application.LoadLevel("preload");
}
// Stage 40 is the last: it sets levelgo to 41 and loads ChooseMenu instead of preload. A levelgo
// outside 1 to 40 matches no branch, so Next does nothing.
if(Menu1.levelgo == 40 && WinGo == true){
WinGo = false;
	Menu1.levelgo = 41;
	  Application.LoadLevel("ChooseMenu");
}



}
}
}
