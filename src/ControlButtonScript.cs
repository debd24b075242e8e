/*
 * Turns presses on an on-screen button into bike controls: pressing starts the chosen action and
 * releasing stops it, on the BikeController of the object tagged bikebody. Each event looks that
 * object up again, so the button keeps no reference between presses.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Velnotia.Admob;

public class ControlButtonScript : UIBehaviour, IPointerUpHandler, IPointerDownHandler, IPointerExitHandler
{
	public enum myAction{leanBack, LeanForward, Brake, Accelerate};

	public myAction action;

	/// <summary>
	/// If no object carries the bikebody tag, or it lacks a BikeController, the chained lookup
	/// throws instead of doing nothing.
	/// </summary>
	public void OnPointerDown(PointerEventData eventData)
	{
		switch (action) {
		case myAction.leanBack:
			GameObject.FindWithTag ("bikebody").GetComponent<BikeController> ().doLeanBack ();
			break;
		case myAction.LeanForward:
			GameObject.FindWithTag ("bikebody").GetComponent<BikeController> ().doLeanForward ();
			break;
		case myAction.Brake:
			GameObject.FindWithTag ("bikebody").GetComponent<BikeController> ().doBrake ();
			break;
		case myAction.Accelerate:
			GameObject.FindWithTag ("bikebody").GetComponent<BikeController> ().doAccelerate ();
			break;
		}

	}

	public void OnPointerUp(PointerEventData eventData)
	{
		switch (action) {
		case myAction.leanBack:
			GameObject.FindWithTag ("bikebody").GetComponent<BikeController> ().stopLeanBack ();
			break;
		case myAction.LeanForward:
			GameObject.FindWithTag ("bikebody").GetComponent<BikeController> ().stopLeanForward ();
			break;
		case myAction.Brake:
			GameObject.FindWithTag ("bikebody").GetComponent<BikeController> ().stopBrake ();
			break;
		case myAction.Accelerate:
			GameObject.FindWithTag ("bikebody").GetComponent<BikeController> ().stopAccelerate ();
			break;
		}
	}

	/// <summary>
	/// Left empty, so sliding a finger off the button keeps the action running; only a release
	/// calls the matching stop method.
	/// </summary>
	public void OnPointerExit (PointerEventData eventData)
	{

	}

}
