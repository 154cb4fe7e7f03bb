/*
 * Counts each instance once into Dead.WinPoint, on its first Update.
 */
using UnityEngine;

[System.Serializable]
public class EWinPoint : MonoBehaviour {

public bool E = false;

public void Start () {

}

public void Update () {
if(E == false){
Dead.WinPoint += 1;
E = true;
}
}
}
