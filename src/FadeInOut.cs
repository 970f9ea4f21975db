using UnityEngine;

/// <summary>
/// Fades the whole screen with fadeOutTexture: fadeDir -1 fades in, 1 fades out, at fadeSpeed per
/// second of game time.
/// </summary>
[System.Serializable]
public class FadeInOut : MonoBehaviour {
	
	public Texture2D fadeOutTexture;
	public float alpha = 0.0f;
	
	public static int fadeDir;
	public static float fadeSpeed;
	
	public virtual void  Update (){
		alpha = Mathf.Clamp01(alpha + fadeDir * fadeSpeed * Time.deltaTime);
	}
	
	public virtual void  OnGUI (){
		GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, alpha);
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeOutTexture);
	}
	public virtual void Main () {}
}
