using UnityEngine;

[System.Serializable]
public class Money : MonoBehaviour {

public static int Moneys = 0;

/// <summary>
/// Dead saves the coin total under "Moneys", so each scene reads it back here.
/// </summary>
public void Start () {
Moneys = PlayerPrefs.GetInt("Moneys");
}
}
