using UnityEngine;

[System.Serializable]
public class Menu1 : MonoBehaviour {

/// <summary>
/// The chosen level. GameMenu's Next raises it and "preload" plays it.
/// </summary>
public static int levelgo = 1;
}
