using UnityEngine;

public class SoundPoolInit : MonoBehaviour 
{
	/// <summary>
	/// activity is the game's Android activity, whose Java side plays pooled sound N; the other
	/// two fields are unused.
	/// </summary>
	AndroidJavaObject testobj;
	AndroidJavaObject playerActivityContext;
	public static AndroidJavaObject activity;
	void Start () 
	{
		activity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
	}
	
	
}
