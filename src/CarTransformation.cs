/*
 * Swaps the player between car and robot forms through a shared transformation model. Each switch
 * hides the current form and its controls, places the model at that form's pose, plays a clip on
 * it and aims the VehicleCamera at camRef. After 3.5 s a coroutine moves the new form to the
 * model's pose, shows its controls and tells the map canvas which form is active. It also restores
 * that form's camera distance, angle and height. GamePlayUIController.isCarSelected records the
 * chosen form as soon as the switch starts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CarTransformation : MonoBehaviour
{
	public GameObject GamePanel;

	public static int TransfortoRoboAch;

	private GameObject gpuic;

	public Transform camRef;

	public Animator playerAnim;

	public GameObject carTransformation;

	private GameObject mc;

	public GameObject Robot;

	public GameObject car;

	public GameObject CarControls;

	public GameObject RoboControls;

	public MapCanvasController mccScript;

	private void Start()
	{
		this.mc = GameObject.FindWithTag("MainCamera");
		this.gpuic = GameObject.FindGameObjectWithTag("GameControllerUI");
	}

	private void Update()
	{
	}

	public void OnRoboClick()
	{
		GamePlayUIController.isCarSelected = false;
		this.GamePanel.SetActive(false);
		this.CarControls.SetActive(false);
		this.car.SetActive(false);
		this.carTransformation.SetActive(true);
		this.mc.GetComponent<VehicleCamera>().target = this.camRef;
		this.carTransformation.transform.position = this.car.transform.position;
		this.carTransformation.transform.rotation = this.car.transform.rotation;
		this.playerAnim.Play("Take 001");
		base.StartCoroutine(this.Wait());
		// Static count of car-to-robot switches; it only grows here.
		CarTransformation.TransfortoRoboAch += 1;
	}

	public void OnCarClick()
	{
		GamePlayUIController.isCarSelected = true;
		this.GamePanel.SetActive(false);
		this.RoboControls.SetActive(false);
		this.Robot.SetActive(false);
		this.carTransformation.SetActive(true);
		this.mc.GetComponent<VehicleCamera>().target = this.camRef;
		this.carTransformation.transform.position = this.Robot.transform.position;
		this.carTransformation.transform.rotation = this.Robot.transform.rotation;
		this.playerAnim.Play("BackAnim");
		base.StartCoroutine(this.Wait2());
	}

	public void OnKick()
	{
		this.Robot.GetComponent<Animator>().Play("kick");
	}

	private IEnumerator Wait()
	{
		// The robot takes the model's pose, which was copied from the car when the switch began,
		// so it appears where the car stood.
		yield return new WaitForSeconds(3.5f);
		this.Robot.transform.position = this.carTransformation.transform.position;
		this.Robot.transform.rotation = this.carTransformation.transform.rotation;
		this.RoboControls.SetActive(true);
		this.GamePanel.SetActive(true);
		this.mccScript.ChangeTarget(true);
		this.carTransformation.SetActive(false);
		this.Robot.SetActive(true);
		this.mc.GetComponent<VehicleCamera>().target = this.Robot.transform;
		this.mc.GetComponent<VehicleCamera>().distance = 5.1f;
		this.mc.GetComponent<VehicleCamera>().Angle = 18.91f;
		this.mc.GetComponent<VehicleCamera>().height = 1.85f;
	}

	private IEnumerator Wait2()
	{
		yield return new WaitForSeconds(3.5f);
		// The robot is inactive by now, so its transform still holds the pose that OnCarClick
		// copied into the model.
		this.car.transform.position = this.Robot.transform.position;
		this.car.transform.rotation = this.Robot.transform.rotation;
		this.CarControls.SetActive(true);
		this.GamePanel.SetActive(true);
		this.mccScript.ChangeTarget(false);
		this.carTransformation.SetActive(false);
		this.car.SetActive(true);
		this.mc.GetComponent<VehicleCamera>().target = this.car.transform;
		this.mc.GetComponent<VehicleCamera>().distance = 5f;
		this.mc.GetComponent<VehicleCamera>().Angle = 20f;
		this.mc.GetComponent<VehicleCamera>().height = 1f;
	}
}
