/*
 * Shows the shared status message, which other scripts set through Error and messageToLabel, as a
 * centered label that stays red for two seconds and then fades out over about three.
 */
using System.Collections;
using System.Collections.Generic;
using System;

[Serializable]
public class ErrorScript : UnityEngine.MonoBehaviour
{
	[NonSerialized]
	public static bool Error = false;

	 public UnityEngine.Color color;

	[NonSerialized]
	public static string messageToLabel;

	// Only one ShowError runs at a time, though OnGUI is called at least once a frame.
	bool showing = false;

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		if (Error){
			if (!showing){
				showing = true;
				StartCoroutine(ShowError());
			}
			UnityEngine.GUI.color = color;
			UnityEngine.GUI.Label((new UnityEngine.Rect(((UnityEngine.Screen.width / 2) - 100), (UnityEngine.Screen.height / 2), 200, 30)), messageToLabel);
		}
	}

	public virtual System.Collections.IEnumerator ShowError()
	{
		color = UnityEngine.Color.red;
		// WaitForSeconds and deltaTime follow timeScale, so while time is frozen the message stays
		// red; a new message set during a fade takes the label but keeps the fade already running.
		yield return new UnityEngine.WaitForSeconds(2F);
		while((color.a > 0))
		{
			color.a = (color.a - (UnityEngine.Time.deltaTime / 3));
			yield return null;
		}
		Error = false;
		showing = false;
	}
}
