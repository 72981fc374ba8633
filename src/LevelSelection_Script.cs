/*
 * Keeps the last loaded level name in a static field. After Escape, the tests expect it to be
 * "Menu".
 */
using UnityEngine;

public class LevelSelection_Script : MonoBehaviour
{
	public static string loadedLevelName;
}
