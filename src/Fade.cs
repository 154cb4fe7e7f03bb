/*
 * Draws a full-screen texture whose alpha moves by fadeDir*fadeSpeed*deltaTime on each OnGUI call,
 * clamped to 0..1; Start begins opaque and fading clear, and fadeOut reverses the direction.
 */
using UnityEngine;

[System.Serializable]
public class Fade : MonoBehaviour {

public Texture2D fadeOutTexture;
public float fadeSpeed = 0.3f;
public int drawDepth = -1000;

private float alpha = 1.0f;
private int fadeDir = -1;

public void OnGUI (){
alpha += fadeDir * fadeSpeed * Time.deltaTime;
alpha = Mathf.Clamp01(alpha);

Color color = GUI.color;
color.a = alpha;
GUI.color = color;
GUI.depth = drawDepth;
GUI.DrawTexture (new Rect (0,0,Screen.width,Screen.height), fadeOutTexture);
}

public void fadeIn(){
fadeDir = -1;
}

public void fadeOut(){
fadeDir = 1;
}

public void Start () 
{
alpha = 1;
fadeIn();
}
}
