/*
 * Draws a scaled GO!!! button that loads another scene when pressed.
 */
using UnityEngine;

[System.Serializable]
public class GameButton2 : MonoBehaviour {

public Texture2D MenuGui;
public Texture2D RetryGui;
public Texture2D NextGui;
public Texture2D ResumeGui;
public Vector2 Button1Pos = new Vector2(0.5f,0.5f);
public Vector2 Button2Pos = new Vector2(0.5f,0.5f);
public Vector2 Button3Pos = new Vector2(0.5f,0.5f);
public Vector2 Button4Pos = new Vector2(0.5f,0.5f);
public Vector2 ButtonGOPos = new Vector2(0.5f,0.5f);
public Vector2 ButtonGOSize = new Vector2(0.5f,0.5f);
public static bool WinGo=false;
public Vector2 Button1Size = new Vector2(0.5f,0.5f);
public Vector2 Button2Size = new Vector2(0.5f,0.5f);
public GUISkin StartSkin;
private float baseW = 800;
private float baseH = 480;
private Vector2 scale;
public void Start () {
}

public void Awake ()
{
    // Scales an 800x480 layout to the screen; for example, 1600x960 gives (2,2), so every rect
    // below is in layout units.
    scale = new Vector2(Screen.width / baseW,Screen.height / baseH);
}

public void Update()
{
}

public void OnGUI()
{


GUIUtility.ScaleAroundPivot(scale, new Vector2(0,0));
   GUI.skin = StartSkin;
   
        if (GUI.Button (new Rect (Button1Pos.x-Button1Size.x/2, Button1Pos.y-Button1Size.y/2, Button1Size.x, Button1Size.y), "GO!!!")) 
{Application.LoadLevel("sdsda2");}
{
// This brace block is not part of the if above: it runs on every OnGUI pass, drawing a money
// button over the same rect as GO!!!.
GUI.Button (new Rect (Button1Pos.x-Button1Size.x/2, Button1Pos.y-Button1Size.y/2, Button1Size.x, Button1Size.y), ""+Money.Moneys);
}
}
}
