/*
 * Runs the round timer and draws it as a bar. Start sets Times to 1/TimeOk, so progress rises by
 * Times per second and reaches 1 after about TimeOk seconds of counted play; TimeOk 20 gives 0.05
 * per second. It counts only after the countdown, and only while not paused, won or lost.
 */
using UnityEngine;

[System.Serializable]
public class Hbar : MonoBehaviour {

public float progress;
public float Look;
public float Times;

public float TimeOk;

public Vector2 pos = new Vector2(20, 40);

public Vector2 size = new Vector2(60, 20);

public Texture2D progressBarEmpty;
public Texture2D progressBarFull;
public Texture2D progressBarEmpty2;

public static bool TimeOver = false;

public static int FaceC = 0;
private float baseW = 800;
private float baseH = 480;
private Vector2 scale;
public bool test;

public void Start () {
TimeOver = false;
Times = 1/TimeOk;
FaceC = 0;
}

public void Awake ()
{
    scale = new Vector2(Screen.width / baseW,Screen.height / baseH);
}

public void OnGUI(){

GUIUtility.ScaleAroundPivot(scale, new Vector2(0,0));
if((Dead.DeadOk == false) && (TimeOver == false) && (Dead.Win == false)){
  // The background switches at the halfway mark.
  if (progress < 0.5f){  
  // Negative width draws leftward from pos.x; the fill uses the same width times clamped progress.
  GUI.DrawTexture(new Rect(pos.x, pos.y, -size.x, size.y), progressBarEmpty);}
  if (progress >= 0.5f){  
  GUI.DrawTexture(new Rect(pos.x, pos.y, -size.x, size.y), progressBarEmpty2);}
    GUI.DrawTexture(new Rect(pos.x, pos.y, -size.x*Mathf.Clamp01(progress), 
	size.y), progressBarFull);
	}
}

public void Update(){
// Equals elapsed counted seconds: progress 0.5 with TimeOk 20 gives 10.
Look = (progress/Times);
if((progress < 1) && (Dead.DeadOk == false) && (Dead.Win == false) && (GameButton.PauseOk == false) && (GameStart.StartCanGo2 == true)){
    progress += Time.deltaTime*Times;
   }   
   if((Dead.Win == false) && (Dead.DeadOk == false) &&(progress >= 1)){TimeOver = true;}


}
}
