using UnityEngine;

public class GamePlayController : MonoBehaviour
{
	public GameObject levelCompletePanel;

	/// <summary>
	/// Runs after every kill. The level is won once the kills that both enemy kinds share reach the
	/// target that the level's mission text states.
	/// </summary>
	public void CheckWin()
	{
		int[] targets = new int[] { 2, 3, 4, 5, 6, 6, 7, 7, 7, 8 };
		int lvlNo = PlayerPrefs.GetInt("LevelNo");
		if (lvlNo >= 1 && lvlNo <= targets.Length && EnemyRobotScript.enemyDead >= targets[lvlNo - 1])
		{
			this.levelCompletePanel.SetActive(true);
		}
	}
}
