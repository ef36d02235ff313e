/*
 * Static helpers shared by scenes: mapping a 480 by 800 layout to the real screen, iTween scale
 * effects, a fixed sprite palette, a completion effect built from GameManager fields, and
 * PlayerPrefsX lock flags. The category flags cleared here are the ones LockInApps sets true on
 * first launch, and most single-category unlocks also call ConsoliAds after clearing their flag.
 */
using UnityEngine;

public class Utils
{
	public Utils()
	{
	}
	/// <summary>
	/// Maps an x from a 480-wide layout to pixels by taking its share of 480 and applying it to
	/// Screen.width; for example 240 gives half of Screen.width.
	/// </summary>
	public static float getX(float valX)
	{
		float xvalue = (valX /480) * 100; 
		
		return (xvalue /100) * Screen.width;
	}
	/// <summary>
	/// Same mapping against an 800-tall layout and Screen.height, so 200 gives a quarter of the
	/// height.
	/// </summary>
	public static float getY(float valY)
	{
		float yvalue = (valY /800) * 100; 
		
		return (yvalue/100) * Screen.height;
	}

	public bool isBackKeyPressed()
	{
		return Input.GetKeyDown(KeyCode.Escape);
	}

	/// <summary>
	/// Returns the same value as getX, written with float literals.
	/// </summary>
	public static float percX(float valX)
	{
		float percX = (valX/480.0f) * 100.0f;

		return (percX/100) * Screen.width;
	}
	public static float percY(float valY)
	{
		float percY = (valY/800.0f) * 100.0f;

		return (percY/100) * Screen.height;
	}

	

	/// <summary>
	/// The pingPong loop type makes iTween scale the object to the given values and back again
	/// repeatedly, each half taking pTime seconds.
	/// </summary>
	public static void ZoomInOutModifier(GameObject pGameObject, float pTime, float pScaleValueX, float pScaleValueY, float pScaleValueZ)
	{
		iTween.ScaleTo(pGameObject,iTween.Hash("x", pScaleValueX,"y",pScaleValueY,"z",pScaleValueZ, "time",pTime,"loopType",iTween.LoopType.pingPong));
		
		
	}


	/// <summary>
	/// Only indexes 0 to 14 pick a colour; any other value leaves the sprite's colour as it was.
	/// </summary>
	public static void setSpriteColor(tk2dSprite sprite,int colorNum)
	{
		if (colorNum == 0) {
			changeSpriteColor (sprite, 238, 150, 37);
		} else if (colorNum == 1) {
			changeSpriteColor (sprite, 125, 143, 57);
		} else if (colorNum == 2) {
			changeSpriteColor (sprite, 98, 36, 71);										
		} else if (colorNum == 3) {
			changeSpriteColor (sprite, 189, 0, 6);								
		} else if (colorNum == 4) {
			changeSpriteColor (sprite, 212, 41, 35);								
		} else if (colorNum == 5) {
			changeSpriteColor (sprite, 174, 0, 0);								
		} else if (colorNum == 6) {
			changeSpriteColor (sprite, 172, 208, 86);								
		} else if (colorNum == 7) {
			changeSpriteColor (sprite, 125, 187, 70);								
		} else if (colorNum == 8) {
			changeSpriteColor (sprite, 251, 230, 181);								
		} else if (colorNum == 9) {
			changeSpriteColor (sprite, 227, 55, 36);								
		} else if (colorNum == 10) {
			changeSpriteColor (sprite, 235, 170, 45);								
		} else if (colorNum == 11) {
			changeSpriteColor (sprite, 252, 149, 31);								
		} else if (colorNum == 12) {
			changeSpriteColor (sprite, 149, 37, 46);								
		} else if (colorNum == 13) {
			changeSpriteColor (sprite, 255, 244, 134);								
		} else if (colorNum == 14) {
			changeSpriteColor (sprite, 140, 48, 53);								
		}	  
	}

	/// <summary>
	/// Converts 0 to 255 channel values into Unity's 0 to 1 range, so 238 becomes about 0.93; the
	/// three-argument Color sets alpha to 1.
	/// </summary>
	public static void changeSpriteColor(tk2dSprite sprite,float rValue,float gValue,float bValue)
	{
		float r = rValue / 255.0f;
		float g = gValue / 255.0f;
		float b = bValue / 255.0f;
		sprite.color = new Color(r,g,b);
	}

	public static void unlockEYE()
	{
		PlayerPrefsX.SetBool("EYE_1_LOCKED", false);
	}

	public static void unlockRibbon()
	{
		PlayerPrefsX.SetBool("RIBBON_1_LOCKED", false);
	}

	public static void unlockVAG()
	{
		PlayerPrefsX.SetBool("VAGETABLE_10_LOCKED", false);
		PlayerPrefsX.SetBool("VAGETABLE_11_LOCKED", false);
		PlayerPrefsX.SetBool("VAGETABLE_12_LOCKED", false);
		PlayerPrefsX.SetBool("VAGETABLE_13_LOCKED", false);
		PlayerPrefsX.SetBool("VAGETABLE_14_LOCKED", false);
		PlayerPrefsX.SetBool("VAGETABLE_15_LOCKED", false);
	}

	public static void unlockmeatchicken()
	{
		PlayerPrefsX.SetBool("MEATCHICKEN_LOCKED", false);
	}

	/// <summary>
	/// Needs GameManager.Instance.greatjob and forward assigned, and active scene objects named
	/// Nuggets, GreatJob and CompleteSound, because GameObject.Find returns only active objects.
	/// </summary>
	public static void punch()
	{
		Debug.Log ("inside the function");
		GameManager.Instance.greatjob.SetActive(true);
		GameManager.Instance.forward.SetActive(true);
		// Sorting order 50 draws the particles above renderers with a lower order.
		GameObject.Find("Nuggets").GetComponent<Renderer>().sortingOrder=50;
		GameObject.Find("Nuggets").GetComponent<ParticleSystem>().Play();
		GameObject.Find("CompleteSound").GetComponent<AudioSource>().Play();
		iTween.PunchScale(GameObject.Find("GreatJob"), iTween.Hash("x", 0.3f,"y", 0.3f, "time",2,"easeType", iTween.EaseType.easeInOutBounce));
	}


	#region IAP
	/// <summary>
	/// Clears all five category flags at once, without the ad call the single unlocks make.
	/// </summary>
	public static void unlockAll()
	{
		PlayerPrefsX.SetBool("addons",false);
		PlayerPrefsX.SetBool("backgrounds",false);
		PlayerPrefsX.SetBool("baskets",false);
		PlayerPrefsX.SetBool("drinks",false);
		PlayerPrefsX.SetBool("flavor",false);
	}

	public static void unlockAddons()
	{
		PlayerPrefsX.SetBool("addons",false);
		ConsoliAds.Instance.ShowAd(9);
	}

	public static void unlockBackgrounds()
	{
		PlayerPrefsX.SetBool("backgrounds",false);
		ConsoliAds.Instance.ShowAd(9);
	}

	public static void unlockBasket()
	{
		PlayerPrefsX.SetBool("baskets",false);
		ConsoliAds.Instance.ShowAd(9);
	}

	public static void unlockDrinks()
	{
		PlayerPrefsX.SetBool("drinks",false);
		ConsoliAds.Instance.ShowAd(9);
	}

	public static void unlockFlavors()
	{
		PlayerPrefsX.SetBool("flavor",false);
		ConsoliAds.Instance.ShowAd(9);
	}
	#endregion
}
