/*
 * Seeds first-launch defaults: when isFirstTime is absent or false, it is set true and each listed
 * item and category flag is stored as locked.
 */
using UnityEngine;

public class LockInApps : MonoBehaviour 
{
	// Use this for initialization
	void Start()
	{

		if (PlayerPrefsX.GetBool("isFirstTime", false) == false)
		{

			PlayerPrefsX.SetBool("isFirstTime",true);

			PlayerPrefsX.SetBool("EYE_1_LOCKED", true);
			PlayerPrefsX.SetBool("RIBBON_1_LOCKED",true);

			PlayerPrefsX.SetBool("addons",true);
			PlayerPrefsX.SetBool("backgrounds",true);
			PlayerPrefsX.SetBool("baskets",true);
			PlayerPrefsX.SetBool("drinks",true);
			PlayerPrefsX.SetBool("flavor",true);
		}
	}

}
