/*
 * Keeps one AudioScript across scene loads: the first to wake is stored and persisted, and any
 * later duplicate destroys its own object.
 */
using System;

[Serializable]
public class AudioScript : UnityEngine.MonoBehaviour
{
	[NonSerialized]
	static AudioScript instance = null;

	public static AudioScript GetInstance()
	{
		return instance;
	}

	public virtual void Awake()
	{
		if (((instance != null))&&instance != this){
			UnityEngine.Object.Destroy(gameObject);
		}
		else{
			instance = this;
			UnityEngine.Object.DontDestroyOnLoad(gameObject);
		}
	}
}
