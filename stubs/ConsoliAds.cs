// ConsoliAds stand-in (an ad service, not rebuilt): no ad is shown; the indexes asked are kept.
using System.Collections.Generic;
using UnityEngine;

public class ConsoliAds
{
	public static readonly ConsoliAds Instance = new ConsoliAds();
	public readonly List<int> asked = new List<int>();

	public void ShowAd(int index)
	{
		asked.Add(index);
		Debug.Log("ad " + index + " asked (none shown)");
	}
}
