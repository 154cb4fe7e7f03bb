/*
 * Runs the start countdown: the first Update starts getReady, which after one second shows
 * countdown3 and plays CollectSound, after another shows countdown2, and after a third sets
 * StartCanGo2 and hides the image. Hbar's timer advances only while StartCanGo2 is true, and
 * setting GameCanGo to true restarts the sequence on the next Update.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GameStart : MonoBehaviour {



public Texture2D countdown3;
public Texture2D countdown2;
public Vector2 pos = new Vector2(20, 40);
public Vector2 size = new Vector2(60, 20);
public Texture2D progressBarEmpty;

public Vector2 Button1Pos = new Vector2(0.5f,0.5f);
public Vector2 Button1Size = new Vector2(0.5f,0.5f);
private Texture2D countdown;
private bool showCountdown = false;
public static bool  StartCanGo2 = false;




public AudioClip CollectSound;


private float baseW = 800;
private float baseH = 480;
private Vector3 scale;
public bool InFoOk;
public bool InO;
public static bool GameCanGo;

public void Awake ()
{
    // z stays 1 so Matrix4x4.Scale leaves depth unscaled; 1600x960 gives (2,2,1).
    scale = new Vector3(Screen.width / baseW,Screen.height / baseH, 1);
}

public void Start () {
StartCanGo2 = false;
GameCanGo = false;
}

public void Update () {
if((InO == false) || (GameCanGo == true)){
GameCanGo = false;
InO = true;
StartCoroutine(getReady());
}
}

public IEnumerator getReady () {

yield return new WaitForSeconds(1);
showCountdown = true;

audio.PlayOneShot(CollectSound);
countdown = countdown3;

    yield return new WaitForSeconds(1);
countdown = countdown2;

    yield return new WaitForSeconds(1);
    StartCanGo2 = true;
    
    showCountdown = false;
}

public void OnGUI(){

  GUI.matrix = Matrix4x4.Scale(scale);
if(showCountdown){
GUI.DrawTexture(new Rect (Button1Pos.x-Button1Size.x/2, Button1Pos.y-Button1Size.y/2, Button1Size.x, Button1Size.y), countdown);}
}
}
