using UnityEngine;

[System.Serializable]
public class FailAn : MonoBehaviour {

public float speed;


public void Start () 
{
}

public void Update () 
{
// This shrinks by 1 on every axis each frame, not scaled by time, so the speed depends on frame
// rate.
if ( transform.localScale.x > 0 ){
		
		transform.localScale = transform.localScale + new Vector3(-1,-1,-1) ;
		}
		// Once x goes below zero, all three axes are clamped to zero. At zero the shrink condition
		// fails, so the object stays collapsed.
		if ( transform.localScale.x < 0 ){
Vector3 size1 = transform.localScale;     // Make a copy ...
    size1.x = 0;                      // Change the copy ...
    transform.localScale = size1;   
Vector3 size2 = transform.localScale;     // Make a copy ...
    size2.y = 0;                      // Change the copy ...
    transform.localScale = size2;   
Vector3 size3 = transform.localScale;     // Make a copy ...
    size3.z = 0;                      // Change the copy ...
    transform.localScale = size3;   
		}
}
}
