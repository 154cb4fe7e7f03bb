/*
 * Each frame shows PauseGui and disables Man's collider while PauseOk is set, and undoes both
 * otherwise. Escape or a touch on RetryButton sets PauseOk, but only while no win, death or
 * timeout is active; PauseS keeps the touch sound to one play until GameMenu's Resume clears it.
 */
using UnityEngine;

[System.Serializable]
public class GameButton : MonoBehaviour {

public GUITexture RetryButton;
public static bool PauseOk = false;

public GameObject PauseGui;

public AudioClip PauseSound;

public static bool PauseS = false;

public GameObject Man;

public void Start () {
PauseOk = false;
PauseS = false;
}

public void Update () {

if (PauseOk == true){

PauseGui.SetActiveRecursively(true);
Man.collider.enabled = false;
}
if (PauseOk == false){

PauseGui.SetActiveRecursively(false);
Man.collider.enabled = true;
}

if(Dead.Win == false && Dead.DeadOk == false && Hbar.TimeOver == false){
if (Input.GetKeyDown("escape")) {
PauseOk = true;
audio.PlayOneShot(PauseSound);
}
int count = Input.touchCount;
 
if ( count > 0 ) 
{
   for (int i = 0 ; i < count ; ++i) 
   {
      Touch touch = Input.GetTouch(i);
      
      if ( RetryButton.HitTest( touch.position ) )
      {
      if(PauseS == false){
      audio.PlayOneShot(PauseSound);
      PauseS = true;}
       PauseOk = true;
       
      }

    }
}
}
}
}
