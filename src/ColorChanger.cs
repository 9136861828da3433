/*
 * Tints this object's material with the serialized RGBA values while the mouse hovers over it,
 * then restores the color captured in Start when the mouse leaves.
 */
using System;
using UnityEngine;

[Serializable]
public class ColorChanger : MonoBehaviour
{
	public float redColor;
	public float greenColor;
	public float blueColor;
	public float AlphaColor;

	//Define variables
	Color totalColor;
	Color initColor;

	public ColorChanger()
	{
		// The default tint is opaque red: red 1, green 0, blue 0, alpha 1.
		redColor = 1f;
		greenColor = 0f;
		blueColor = 0f;
		AlphaColor = 1f;
	}

	// Use this for initialization
	public void Start ()
	{
		initColor = renderer.material.color;
	}

    public void OnMouseEnter()
    {
		//Get Color values for alpha blending purposes
		totalColor = new Color (this.redColor, this.greenColor, this.blueColor, this.AlphaColor);
		
		renderer.material.color = totalColor;
    }

	public void OnMouseExit()
	{
		renderer.material.color = initColor;
	}
	
    public void Main()
    {
    }
}
