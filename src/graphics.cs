/*
 * Sets the global quality level on click from GraphicSettings, where the values 1 to 6 run from
 * Fastest up to Fantastic.
 */
using System;
[System.Serializable]
public class graphics : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Defaults to 1. Any value other than a whole number from 1 to 6, such as 0 or 2.5, matches no
	/// branch and changes nothing.
	/// </summary>
	public float GraphicSettings;
	public graphics()
	{
		this.GraphicSettings = 1;
	}
	public virtual void OnClick()
	{
		if(this.GraphicSettings == 1)
		{
			UnityEngine.QualitySettings.currentLevel = UnityEngine.QualityLevel.Fastest;
		}
		if(this.GraphicSettings == 2)
		{
			UnityEngine.QualitySettings.currentLevel = UnityEngine.QualityLevel.Fast;
		}
		if(this.GraphicSettings == 3)
		{
			UnityEngine.QualitySettings.currentLevel = UnityEngine.QualityLevel.Simple;
		}
		if(this.GraphicSettings == 4)
		{
			UnityEngine.QualitySettings.currentLevel = UnityEngine.QualityLevel.Good;
		}
		if(this.GraphicSettings == 5)
		{
			UnityEngine.QualitySettings.currentLevel = UnityEngine.QualityLevel.Beautiful;
		}
		if(this.GraphicSettings == 6)
		{
			UnityEngine.QualitySettings.currentLevel = UnityEngine.QualityLevel.Fantastic;
		}
	}
}
