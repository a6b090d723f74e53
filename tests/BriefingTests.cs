/*
 * Loads the Briefing scene for a given level number and checks the briefing controller over engine
 * time. It covers the day lighting and first camera target at start, the delayed mission panel
 * with its typed text and tick sound, a level with no text, the ok button that leads to Game_Play,
 * and the intro camera's target switching. Tests share PlayerPrefs and static state such as
 * LevelNo and isLvl, so the assembly attribute stops them from running in parallel.
 */
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class BriefingTests
{
	/// <summary>
	/// LevelNo must be stored before the scene loads. One Step lets the start-up code run before
	/// the controller is returned.
	/// </summary>
	private AnimSceneController Load(int level)
	{
		PlayerPrefs.SetInt("LevelNo", level);
		Scenes.Register();
		Engine.Load("Briefing");
		Engine.Step();
		return Scenes.briefing;
	}

	[Fact]
	public void BriefingLightsTheDayThenTypesTheMissionWithATick()
	{
		AnimSceneController briefing = this.Load(1);
		Assert.Equal(new Color(1f, 0.9f, 0.7f, 1f), RenderSettings.ambientLight);
		Assert.Same(briefing.camRef1, briefing.mainCamera.GetComponent<SmoothFollow>().target);
		Assert.True(LevelSelection.isLvl);
		// The panel is still hidden at 1 s and shown by 1.6 s. For level 1 the typed text is
		// "Level", and the tick clip has played five times.
		Engine.Run(1f);
		Assert.False(briefing.missionPanel.activeSelf);
		Engine.Run(0.6f);
		Assert.True(briefing.missionPanel.activeSelf);
		Assert.Equal("Level", briefing.missionText.text);
		Assert.Equal(5, briefing.GetComponent<AudioSource>().played.Count((AudioClip c) => c == briefing.clip));
	}

	[Fact]
	public void LevelOutsideOneToTenOpensThePanelWithNoText()
	{
		AnimSceneController briefing = this.Load(11);
		// Level 11 still opens the panel by 3 s but leaves the text empty.
		Engine.Run(3f);
		Assert.True(briefing.missionPanel.activeSelf);
		Assert.Equal(string.Empty, briefing.missionText.text);
	}

	[Fact]
	public void OkClicksClearsTheMissionShowsFadeAndLoadingThenLoadsGamePlay()
	{
		AnimSceneController briefing = this.Load(1);
		Engine.Run(1.5f);
		Scenes.Press("ok");
		Assert.Same(briefing.btnPress, briefing.GetComponent<AudioSource>().played.Last());
		Assert.Equal(string.Empty, briefing.missionText.text);
		Assert.False(briefing.missionPanel.activeSelf);
		Assert.True(briefing.fadePanel.activeSelf);
		Assert.True(briefing.loadingPanel.activeSelf);
		Engine.Step();
		Assert.Equal(string.Empty, briefing.missionText.text);
		Assert.Equal("Game_Play", Application.loadedLevelName);
	}

	[Fact]
	public void IntroCameraTakesTheFirstOrSecondTargetEveryFiveSeconds()
	{
		AnimSceneController briefing = this.Load(1);
		SmoothFollow follow = briefing.mainCamera.GetComponent<SmoothFollow>();
		// Starting on the third target lets the check tell a switch at five seconds apart from the
		// first target the scene set.
		follow.target = briefing.camRef3;
		Engine.Run(4.9f);
		Assert.Same(briefing.camRef3, follow.target);
		Engine.Run(0.2f);
		Assert.Contains(follow.target, new Transform[] { briefing.camRef1, briefing.camRef2 });
	}
}
