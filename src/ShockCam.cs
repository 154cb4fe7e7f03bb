using UnityEngine;

[System.Serializable]
public class ShockCam : MonoBehaviour {

public static bool ShotShock = false;
public float ShockTime = 0.5f;
public float ShockSize = 0.2f;

private float left = 0;
private float side = 1;
private Vector3 home;

/// <summary>
/// The flag outlives a scene reload, so each new round starts with a still camera.
/// </summary>
public void Start () {
ShotShock = false;
}

/// <summary>
/// Dead sets ShotShock when the player dies. The camera then shakes from side to side for ShockTime
/// seconds, goes back where it was and clears the flag.
/// </summary>
public void Update () {
if(ShotShock == false){return;}
if(left <= 0){
home = transform.position;
left = ShockTime;
}
left -= Time.deltaTime;
side = -side;
transform.position = home + new Vector3(side*ShockSize, 0, 0);
if(left <= 0){
transform.position = home;
ShotShock = false;
}
}
}
