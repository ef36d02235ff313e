/*
 * Runs the sharing scene. Start stores the "buttons" object on GameManager as the home-button
 * group and calls the Utils unlocks. The Facebook button starts a coroutine that waits for the
 * frame to end, reads the whole screen into an RGB texture and posts it as a PNG with a message to
 * the player's photos. The capture button hides the home buttons and saves a screenshot file;
 * screenShotCapture shows them again. AddMask stamps DepthMask copies inside a fixed rectangle.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
	
public class FSCMainScript : MonoBehaviour
{
	private static FSCMainScript instance;
	public string ApiQuery = string.Empty;
	GameObject BtnReplay;
	GameObject BtnCapture;
	GameObject BtnFacebook;
	Vector3 screenPoint;
	Vector3 offset;

	/// <summary>
	/// Finds the scene's instance on first access and caches it. If none exists it returns null,
	/// and the search runs again on the next access.
	/// </summary>
	public static FSCMainScript Instance
	{
		get
		{
			if (instance == null)
				instance = FindObjectOfType<FSCMainScript>();
			return instance;
		}
	}

	void Start()
	{
		GameManager.Instance.BtnHome = GameObject.Find ("buttons");
		
		Utils.unlockEYE();
		Utils.unlockRibbon();

	}

	void Update()
	{
		
	}

	public void FacebookButtonUp()
	{
		StartCoroutine(TakeScreenshot());
	}

	public void CaptureButtonUp()
	{
		CaptureScreen();
	}

	IEnumerator TakeScreenshot()
	{
		// ReadPixels needs the finished frame, so the read waits until rendering ends.
		yield return new WaitForEndOfFrame();

		int width = Screen.width;
		int height = Screen.height;
		Texture2D tex = new Texture2D(width, height, TextureFormat.RGB24, false);
		
		tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
		tex.Apply();
		
		byte[] screenshot = tex.EncodeToPNG();
		
		WWWForm wwwForm = new WWWForm();
		wwwForm.AddBinaryData("image", screenshot, "InteractiveConsole.png");
		wwwForm.AddField ("message", "Hey Friends! Run your own popcorn booth and make delicious popcorns in this FREE Magic Popcorn Maker cooking game for kids. Download Now.\nhttps://play.google.com/store/apps/details?id=com.example.popcorn.maker");
		FB.API("me/photos", HttpMethod.POST, null, wwwForm);
	}

	public void disableButtons()
	{
		GameManager.Instance.BtnHome.SetActive(false);
	}

	public void enableButtons()
	{
		GameManager.Instance.BtnHome.SetActive(true);
	}

	public void CaptureScreen()
	{
		// The buttons are hidden before the capture so they stay out of the image. Nothing here
		// shows them again, so screenShotCapture must be called afterwards.
		disableButtons ();
		string url = "screenshot.png";
		Application.CaptureScreenshot (url);
		Debug.Log("Application Data-->"+Application.persistentDataPath);
	}

	public void screenShotCapture()
	{
		enableButtons ();
	}

	private void ResetAccScene()
	{
		GameObject.Find ("ParticleFirst").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("ParticleSecond").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("ParticleThird").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("ParticleFourth").GetComponent<ParticleSystem> ().Stop ();
	}

	public void AddMask(float x,float y)
	{
		// Only points with x between -1.07678 and 0.8843504 and y between 0.6262493 and 1.367121
		// get a mask. For example, (0, 1) qualifies and (1, 1) does not.
		if(x > -1.07678&& x <  0.8843504 && y <  1.367121 && y >  0.6262493 ) 
		{
			
			Instantiate(GameObject.Find("DepthMask"), new Vector3 (x,y,0), Quaternion.identity);
			// The sound starts only when it is idle, so repeated calls don't restart it.
			if(!GameObject.Find("EatSound").GetComponent<AudioSource>().isPlaying)
			{
			GameObject.Find("EatSound").GetComponent<AudioSource>().Play();
			}
			
			GameObject.Find ("Eatpartical").GetComponent<Renderer> ().sortingOrder = 50;
			GameObject.Find ("Eatpartical").GetComponent<ParticleSystem> ().Play ();

		}
		
	}
}
