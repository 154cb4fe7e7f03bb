using UnityEngine;

[System.Serializable]
public class Level1 : MonoBehaviour {

public static int level = 0;

/// <summary>
/// The round plays the chosen level, so Dead.LevelGo unlocks the one after it.
/// </summary>
public void Start () {
level = Menu1.levelgo;
}
}
