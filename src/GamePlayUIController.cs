/*
 * A script holding one static flag, isCarSelected, shared program-wide.
 */
using UnityEngine;

public class GamePlayUIController : MonoBehaviour
{
	public static bool isCarSelected;
}
