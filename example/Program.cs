// The start: does the host's part for the game's scripts. Sets the level as the level menu would, loads the
// briefing, then for each word presses that button, runs 1 s of game time and prints one status line.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static void Main(string[] args)
	{
		PlayerPrefs.SetInt("LevelNo", int.Parse(args[0]));
		Scenes.Register();
		Engine.Load("Briefing");
		for (int i = 1; i < args.Length; i++)
		{
			Scenes.Press(args[i]);
			Engine.Run(1f);
			Console.WriteLine(Program.Status(args[i]));
		}
	}

	private static string Status(string word)
	{
		string line = string.Format("{0,6:0.00}s {1,-8} {2}", Time.time, word, Application.loadedLevelName);
		if (Application.loadedLevelName == "Briefing")
		{
			return line + " text=\"" + Scenes.briefing.missionText.text.Replace("\r\n", " / ") + "\" camera=" + Scenes.briefing.mainCamera.GetComponent<SmoothFollow>().target.gameObject.name;
		}
		CarTransformation player = Scenes.player;
		string form = player.car.activeSelf ? "car" : (player.Robot.activeSelf ? "robot" : "transforming");
		return line + " form=" + form + " camera=" + GameObject.FindWithTag("MainCamera").GetComponent<VehicleCamera>().target.gameObject.name
			+ " bike=" + Program.Enemy(Scenes.bike.EnemyHealthBar) + " robot=" + Program.Enemy(Scenes.enemyRobot.roboHealthbar)
			+ " kills=" + EnemyRobotScript.enemyDead + " complete=" + (Scenes.gameController.levelCompletePanel.activeSelf ? "yes" : "no");
	}

	private static string Enemy(Image bar)
	{
		return string.Format("{0:0.00}/{1}/{2}", bar.fillAmount, bar.fillAmount > 0f ? "alive" : "dead", bar.transform.parent.gameObject.activeSelf ? "shown" : "hidden");
	}
}
