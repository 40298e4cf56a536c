using UnityEngine;

public class SoundPoolInit : MonoBehaviour 
{
	/// <summary>
	/// These fields are declared but never set in this class.
	/// </summary>
	AndroidJavaObject testobj;
	AndroidJavaObject playerActivityContext;
	public static AndroidJavaObject activity;
	void Start () 
	{
	
	}
	
	
}
