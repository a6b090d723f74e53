/*
 * A script holding one static flag, isLvl, shared program-wide.
 */
using UnityEngine;

public class LevelSelection : MonoBehaviour
{
	public static bool isLvl;
}
