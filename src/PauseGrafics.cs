/*
 * Each method sets the application-wide quality level: low sets Fastest, medium sets Simple, higt
 * sets Beautiful and Ultra sets Fantastic.
 */
using UnityEngine;

[System.Serializable]
public class PauseGrafics : MonoBehaviour {
	
	public virtual void  low (){
		QualitySettings.currentLevel = QualityLevel.Fastest;
	}
	public virtual void  medium (){
		QualitySettings.currentLevel = QualityLevel.Simple;
	}
	public virtual void  higt (){
		QualitySettings.currentLevel = QualityLevel.Beautiful;
	}
	public virtual void  Ultra (){
		QualitySettings.currentLevel = QualityLevel.Fantastic;
	}
	public virtual void Main () {}
}
