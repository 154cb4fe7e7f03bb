/*
 * Keeps one unlock flag for each level from 2 to 40 as statics, so the flags survive scene loads
 * and carry over between tests. The example prints each static field that equals 1, and the tests
 * zero these fields and read them by reflection with int values, so a field of any other type
 * would make those casts and that SetValue throw.
 */
using UnityEngine;

[System.Serializable]
public class LoadStage : MonoBehaviour {

/// <summary>
/// 1 once Dead.LevelGo has unlocked that level, 0 until then.
/// </summary>
public static int level2go = 0;
public static int level3go = 0;
public static int level4go = 0;
public static int level5go = 0;
public static int level6go = 0;
public static int level7go = 0;
public static int level8go = 0;
public static int level9go = 0;
public static int level10go = 0;
public static int level11go = 0;
public static int level12go = 0;
public static int level13go = 0;
public static int level14go = 0;
public static int level15go = 0;
public static int level16go = 0;
public static int level17go = 0;
public static int level18go = 0;
public static int level19go = 0;
public static int level20go = 0;
public static int level21go = 0;
public static int level22go = 0;
public static int level23go = 0;
public static int level24go = 0;
public static int level25go = 0;
public static int level26go = 0;
public static int level27go = 0;
public static int level28go = 0;
public static int level29go = 0;
public static int level30go = 0;
public static int level31go = 0;
public static int level32go = 0;
public static int level33go = 0;
public static int level34go = 0;
public static int level35go = 0;
public static int level36go = 0;
public static int level37go = 0;
public static int level38go = 0;
public static int level39go = 0;
/// <summary>
/// No flag comes after level 40, and the tests expect a win on level 40 to set none of these flags.
/// </summary>
public static int level40go = 0;
}
