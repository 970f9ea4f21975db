/*
 * Main formats the current display resolution as "WxH". For six listed values it requests
 * fullscreen at a fixed size and 30 Hz, and any other value changes nothing.
 */
using UnityEngine;

[System.Serializable]
public class ResolAND : MonoBehaviour {
	
	public object  ResolutionLabel;
	
	
	public virtual void Main (){
		ResolutionLabel = 	Screen.currentResolution.width + "x" + Screen.currentResolution.height;
		// object.Equals compares the string by value. For example, a 1920x1080 display matches the
		// second check and requests 960x540.
		if (object.Equals(ResolutionLabel, "2048x1536")){
			Screen.SetResolution (1152,864,true,30);
		}
		if (object.Equals(ResolutionLabel, "1920x1080")){
			Screen.SetResolution (960,540,true,30);
		}
		if (object.Equals(ResolutionLabel, "1136x640")){
			Screen.SetResolution (1136,640,true,30);
		}
		if (object.Equals(ResolutionLabel, "1024x768")){
			Screen.SetResolution (1024,768,true,30);
		}
		if (object.Equals(ResolutionLabel, "960x640")){
			Screen.SetResolution (960,640,true,30);
		}
		if (object.Equals(ResolutionLabel, "480x320")){
			Screen.SetResolution (480,320,true,30);
		}
	}
}
