/*
 * Draws a crosshair at the centre of the screen on every GUI pass, showing the heart texture after
 * interactionDetected and the standard texture after interactionFinished.
 */
using UnityEngine;

public class Crosshair : MonoBehaviour {

 	public Texture2D StandardCrosshairTexture;
	public Texture2D HeartCrosshairTexture;
	private Texture2D _currentCrosshairTexture;

	/// <summary>
	/// Placed and sized once in Awake from the standard texture: a 64px texture on a 1920x1080
	/// screen sits at 928,508, and the heart texture is drawn at that same size.
	/// </summary>
	Rect m_crosshairRect;
	
	bool m_bIsCrosshairVisible = true;

	void Awake () 
	{
		// set initial crosshair to standard
		_currentCrosshairTexture = StandardCrosshairTexture;
		
		// Create a Rect in the middle of the screen
		m_crosshairRect = new Rect((Screen.width - _currentCrosshairTexture.width) / 2, (Screen.height - _currentCrosshairTexture.height) / 2,
		                           _currentCrosshairTexture.width, _currentCrosshairTexture.height);
	}
	
	void OnGUI ()
	{
		if (m_bIsCrosshairVisible == true)
		{
			GUI.DrawTexture (m_crosshairRect, _currentCrosshairTexture);
		}
	}
	
	public void interactionDetected () 
	{
		_currentCrosshairTexture = HeartCrosshairTexture;
	}

	
	public void interactionFinished ()
	{
		_currentCrosshairTexture = StandardCrosshairTexture;
	}

}
