/*
 * Turns touches on AButton into the static flags AOk and ATOk for other scripts, and cross-fades
 * to the Time animation every frame once Hbar.TimeOver is set.
 */
using UnityEngine;

[System.Serializable]
public class Attack : MonoBehaviour {


public GUITexture AButton;
public float TimeAnimSpeed = 1.0f;
public float TimeBlendTime = 0.05f;

public static bool ATOk = false;
public static bool AOk = false;

public void Start () 
{
ATOk = false;
AOk = false;
}

public void Update () 
{

if (Hbar.TimeOver == true){
animation.CrossFade ("Time",TimeBlendTime);
animation["Time"].speed = TimeAnimSpeed;
}

int count = Input.touchCount;
 
if ( count > 0 ) 
{
   for (int i = 0 ; i < count ; ++i) 
   {
      Touch touch = Input.GetTouch(i);
      
      if ( AButton.HitTest( touch.position ) )
      {
      AOk = true;
      ATOk = true;
      }
      
      // An ending touch clears both flags, whichever touch it is.
      if (touch.phase == TouchPhase.Ended)
       {
         ATOk = false;
         AOk = false;
        }

    }
}

}
}
