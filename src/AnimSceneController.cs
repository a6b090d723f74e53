/*
 * Runs the mission briefing scene. On load it sets the ambient light from the serialized colors
 * and points the SmoothFollow camera at camRef1. About a second later it opens the mission panel
 * and types the current level's goal one character at a time, with a sound for each character,
 * using a chain of coroutines that share l, mission1 and isMissionTyping. Pressing OK stops that
 * chain, starts a fade and loads the gameplay scene. The fade is split between StartFade, which
 * switches isFade over time, and Update, which moves the panel's alpha each frame.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AnimSceneController : MonoBehaviour
{
	/// <summary>
	/// Each color set is read by field name into a Color, so the r/b/g/a declaration order does not
	/// change the result.
	/// </summary>
	[Serializable]
	public class AmbientColors
	{
		[Serializable]
		public class ColorDay
		{
			public float r1;
			public float b1;
			public float g1;
			public float a1;
		}

		[Serializable]
		public class ColorNight
		{
			public float r2;
			public float b2;
			public float g2;
			public float a2;
		}

		public AnimSceneController.AmbientColors.ColorDay colorDay;

		public AnimSceneController.AmbientColors.ColorNight colorNight;
	}

	public AnimSceneController.AmbientColors ambientColors;

	public GameObject mainCamera;

	public Transform camRef1;

	public Transform camRef2;

	public Transform camRef3;

	public GameObject missionPanel;

	public GameObject fadePanel;

	public GameObject loadingPanel;

	public UnityEngine.UI.Text missionText;

	public string mission1;

	public AudioClip clip;

	public AudioClip btnPress;

	public bool isMissionTyping;

	public bool isFade;

	private int lvlNo;

	/// <summary>
	/// Index of the next character to append from mission1. It starts at 0, only grows, and nothing
	/// in this class resets it.
	/// </summary>
	private int l;

	private void Awake()
	{
		// Mode is written as 0 just before it is read, so the day branch below is the one that
		// runs here.
		PlayerPrefs.SetInt("Mode", 0);
		this.lvlNo = PlayerPrefs.GetInt("LevelNo");
		if (PlayerPrefs.GetInt("Mode") == 1)
		{
			RenderSettings.ambientLight = new UnityEngine.Color(this.ambientColors.colorNight.r2, this.ambientColors.colorNight.g2, this.ambientColors.colorNight.b2, this.ambientColors.colorNight.a2);
		}
		else if (PlayerPrefs.GetInt("Mode") == 0)
		{
			// Levels 3, 4, 7 and 8 only change the log text; both branches apply the same day
			// color afterwards.
			if (this.lvlNo == 3 || this.lvlNo == 4 || this.lvlNo == 7 || this.lvlNo == 8)
			{
				Debug.Log("Day1 :" + this.lvlNo);
			}
			else
			{
				Debug.Log("Day2 :" + this.lvlNo);
			}
			RenderSettings.ambientLight = new UnityEngine.Color(this.ambientColors.colorDay.r1, this.ambientColors.colorDay.g1, this.ambientColors.colorDay.b1, this.ambientColors.colorDay.a1);
		}
		this.mainCamera.transform.GetComponent<SmoothFollow>().SetTarget(this.camRef1);
		LevelSelection.isLvl = true;
	}

	private void Start()
	{
		this.lvlNo = PlayerPrefs.GetInt("LevelNo");
		Time.timeScale = 1f;
		base.StartCoroutine(this.CamSwitch());
	}

	private IEnumerator CamSwitch()
	{
		// Waits 0.75 s and then schedules Starter 0.3 s later, so the briefing appears about 1.05
		// s after Start.
		yield return new WaitForSeconds(0.75f);
		base.Invoke("Starter", 0.3f);
	}

	/// <summary>
	/// Shows the panel and stores the goal text in mission1, which missionOne reads from, for
	/// levels 1 to 10. Any other level number leaves the panel visible with no text typed.
	/// </summary>
	public void Starter()
	{
		this.missionPanel.SetActive(true);
		this.missionText.gameObject.SetActive(true);
		this.lvlNo = PlayerPrefs.GetInt("LevelNo");
		if (this.lvlNo == 1)
		{
			this.mission1 = "Level 1\r\nDestroy two enemy Tron Bikes or robots to win the level.";
			this.StartMissionMessage(0.1f, this.mission1);
		}
		if (this.lvlNo == 2)
		{
			this.mission1 = "Level 2\r\nDestroy three enemy Tron Bikes or robots to win the level.";
			this.StartMissionMessage(0.1f, this.mission1);
		}
		if (this.lvlNo == 3)
		{
			this.mission1 = "Level 3\r\nDestroy four enemy Tron Bikes or robots to win the level.";
			this.StartMissionMessage(0.1f, this.mission1);
		}
		if (this.lvlNo == 4)
		{
			this.mission1 = "Level 4\r\nDestroy five enemy Tron Bikes or robots to win the level.";
			this.StartMissionMessage(0.1f, this.mission1);
		}
		if (this.lvlNo == 5)
		{
			this.mission1 = "Level 5\r\nDestroy six enemy Tron Bikes or robots to win the level.";
			this.StartMissionMessage(0.1f, this.mission1);
		}
		if (this.lvlNo == 6)
		{
			this.mission1 = "Level 6\r\nDestroy six enemy Tron Bikes or robots to win the level.";
			this.StartMissionMessage(0.1f, this.mission1);
		}
		if (this.lvlNo == 7)
		{
			this.mission1 = "Level 7\r\nDestroy seven enemy Tron Bikes or robots to win the level.";
			this.StartMissionMessage(0.1f, this.mission1);
		}
		if (this.lvlNo == 8)
		{
			this.mission1 = "Level 8\r\nDestroy seven enemy Tron Bikes or robots to win the level.";
			this.StartMissionMessage(0.1f, this.mission1);
		}
		if (this.lvlNo == 9)
		{
			this.mission1 = "Level 9\r\nDestroy seven enemy Tron Bikes or robots to win the level.";
			this.StartMissionMessage(0.1f, this.mission1);
		}
		if (this.lvlNo == 10)
		{
			this.mission1 = "Level 10\r\nDestroy eight enemy Tron Bikes or robots to win the level.";
			this.StartMissionMessage(0.1f, this.mission1);
		}
	}

	/// <summary>
	/// StopAllCoroutines ends any earlier typing chain, and any fade still running on this object,
	/// so only one chain types at a time. Clearing isMissionTyping lets the new chain's first check
	/// pass.
	/// </summary>
	public void StartMissionMessage(float showtime, string str)
	{
		base.StopAllCoroutines();
		this.isMissionTyping = false;
		base.StartCoroutine(this.MissionCorutine(showtime, str));
	}

	/// <summary>
	/// Each pass waits t, plays the clip, appends one character and starts a new copy of itself.
	/// For a 50-character message at t = 0.1, that makes 51 passes and sounds, about 5.1 s, and the
	/// last pass only sets isMissionTyping.
	/// </summary>
	private IEnumerator MissionCorutine(float t, string str)
	{
		if (!this.isMissionTyping)
		{
			yield return new WaitForSeconds(t);
			base.GetComponent<AudioSource>().PlayOneShot(this.clip);
			this.missionOne(str);
			base.StartCoroutine(this.MissionCorutine(t, str));
		}
	}

	/// <summary>
	/// st only sets the bound, and characters come from mission1 at index l; Starter passes
	/// mission1 itself. Once l reaches the end, the flag ending the chain is set.
	/// </summary>
	public void missionOne(string st)
	{
		if (this.l < st.Length)
		{
			this.missionText.text += this.mission1[this.l];
			this.l++;
		}
		else
		{
			this.isMissionTyping = true;
		}
	}

	public void OnButtonOK()
	{
		base.GetComponent<AudioSource>().PlayOneShot(this.btnPress);
		Time.timeScale = 1f;
		// Stopping coroutines before clearing the text means no late character is appended. OnFade
		// runs after this, so its coroutine is not stopped as well.
		base.StopAllCoroutines();
		this.missionText.text = string.Empty;
		this.missionPanel.SetActive(false);
		this.missionText.gameObject.SetActive(false);
		this.OnFade();
		this.loadingPanel.SetActive(true);
		Application.LoadLevel("Game_Play");
	}

	/// <summary>
	/// Moves the fade alpha one step per frame: up 0.075 while isFade, otherwise down 0.05 until it
	/// reaches 0. From 0, it takes 14 frames to reach 1.05, and about 21 frames to fall back from
	/// there.
	/// </summary>
	private void Update()
	{
		if (this.isFade)
		{
			if (this.fadePanel.transform.GetComponent<UnityEngine.UI.Image>().color.a < 1f)
			{
				this.fadePanel.transform.GetComponent<UnityEngine.UI.Image>().color += new UnityEngine.Color(0f, 0f, 0f, 0.075f);
			}
		}
		else if (this.fadePanel.transform.GetComponent<UnityEngine.UI.Image>().color.a > 0f)
		{
			this.fadePanel.transform.GetComponent<UnityEngine.UI.Image>().color -= new UnityEngine.Color(0f, 0f, 0f, 0.05f);
		}
	}

	public void OnFade()
	{
		base.StartCoroutine(this.StartFade());
	}

	/// <summary>
	/// The panel fades in for 0.55 s and fades out for 0.9 s before it is hidden. Because the steps
	/// are per frame, the peak alpha depends on frame rate.
	/// </summary>
	private IEnumerator StartFade()
	{
		this.fadePanel.SetActive(true);
		this.isFade = true;
		yield return new WaitForSeconds(0.55f);
		this.isFade = false;
		yield return new WaitForSeconds(0.9f);
		this.fadePanel.SetActive(false);
	}
}
