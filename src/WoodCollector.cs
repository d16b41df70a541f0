/*
 * Collects pickups when the character controller touches them: objects tagged Wood or Berry are
 * destroyed, raise GameManage's matching count and show a gain message through ErrorScript.
 */
using System;

[Serializable]
public class WoodCollector : UnityEngine.MonoBehaviour
{

	public virtual void Start()
	{
		GetComponent(typeof(GameManage));
		GetComponent(typeof(ErrorScript));
	}

	public virtual void OnControllerColliderHit(UnityEngine.ControllerColliderHit hit)
	{
		if ((hit.gameObject.tag == "Wood")){
			ErrorScript.Error = true;
			ErrorScript.messageToLabel = "You gained a piece of wood!";
			UnityEngine.Object.Destroy(hit.gameObject);
			// Each pickup hit adds one to its count, and the fire needs three of each.
			GameManage.woodCollected = (GameManage.woodCollected + 1);
		}
		if ((hit.gameObject.tag == "Berry")){
			ErrorScript.Error = true;
			ErrorScript.messageToLabel = "You gained some Berries!";
			UnityEngine.Object.Destroy(hit.gameObject);
			GameManage.berriesCollected = (GameManage.berriesCollected + 1);
		}
	}
}
