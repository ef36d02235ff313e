/*
 * Drives the size-selection scene. On start it records scene number 2 on the shared GameManager,
 * punches the food sprites, starts the background music and, unless the player is ad-free,
 * requests an interstitial. Each size button plays the click sound, sets exactly one of
 * GameManager's three size flags and loads scene 5. Medium and large go to a store purchase
 * instead while the saved "baskets" bool is true. Back destroys the music object and loads scene
 * 1.
 */
using UnityEngine;
public class CharacterSelection : MonoBehaviour
{
	GameObject Ingamesound;
	GameObject Btnclick;

	ParticleSystem SparkelParticalSystem;
	GameObject Sparkle;
	
	bool chezdone;
	bool choclatedone;
	bool orangecakedone;
	bool fruitecakedone;
	GameObject Lockchoclate;
	GameObject Lockfruit;
	GameObject Lockchicken; 
	GameObject Lockmeat;
	GameObject indicationhand1;
	bool bookpress;

	public GameObject VideoDialog;
	public GameObject buttons;

	// Use this for initialization
	void Start () 
	{
		// The video offer shows first, with the size buttons hidden until OnVideoAdCompleted swaps
		// the two; once a video has completed, the buttons show at once.
		VideoDialog.SetActive(!AppConstants.isAdFree);
		buttons.SetActive(AppConstants.isAdFree);

		GameManager.Instance.i_SceneNo = 2;
		// The Vector2 converts to a Vector3 with z 0, so the box collider is 1.88 by 2 with no
		// depth.
		GameObject.Find("Small").GetComponent<BoxCollider>().size = new Vector2(1.88f,2);
		GameObject.Find("Fallpartical").GetComponent<Renderer>().sortingOrder = 1;
		
		// Fish, Meet and Chicken each get a single one-second punch of 5 units along one axis.
		// Only Back loops, a 0.3 sway every 2 seconds.
		iTween.PunchPosition(GameObject.Find("Fish"),iTween.Hash("x",-5,"time",1,"onComplete", string.Empty, "onCompleteTarget", gameObject));
		iTween.PunchPosition(GameObject.Find("Meet"),iTween.Hash("x",5,"time",1,"onComplete", string.Empty, "onCompleteTarget", gameObject));
		iTween.PunchPosition(GameObject.Find("Chicken"),iTween.Hash("y",-5,"time",1,"onComplete", string.Empty, "onCompleteTarget", gameObject));
		iTween.PunchPosition(GameObject.Find("Back"),iTween.Hash("x",-0.3f,"time",2,"onComplete", string.Empty, "onCompleteTarget", gameObject,"looptype", iTween.LoopType.loop));
		
		//This is playing sound
		GameObject.Find ("InGameMusic").GetComponent<AudioSource>().Play ();
		Ingamesound = GameObject.Find ("InGameMusic");
		Btnclick =  GameObject.Find ("Btnpress");
		
		// Interstitial slot 1 is requested only for players without the ad-free flag.
		if(!AppConstants.isAdFree)
		{
				ConsoliAds.Instance.ShowAd(1);
		}
	}
	// Update is called once per frame
	void Update () 
	{
	
	}

	public void backpress()
	{
		//This is stopping sound
		
		Destroy (GameObject.Find ("InGameMusic"));
		
		Application.LoadLevel (1);
	}
	public void smallpressed()
	{
		////This is playing sound
		GameObject.Find ("BtnPress").GetComponent<AudioSource>().Play ();
		
		// The three flags are set together so only one size is ever marked when the next scene
		// reads them.
		GameManager.Instance.smallpressed = true;
		GameManager.Instance.mediumpressed = false; 
		GameManager.Instance.largepressed = false;
		
		GameObject.Find ("face").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("face").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("smile2"));

		Application.LoadLevel(5);
		
	}
	public void mediumpress()
	{
		////This is playing sound
		GameObject.Find ("BtnPress").GetComponent<AudioSource>().Play ();
		
		// While the saved "baskets" bool is true, a press buys the store good at index 3 and the
		// scene stays. Only when it is false is medium selected and scene 5 loaded.
		if(PlayerPrefsX.GetBool ("baskets"))
		{
			Soomla.Store.StoreInventory.BuyItem (Soomla.SoomlaTest.goods [3].ItemId);
		}
		else
		{
			GameObject.Find("face1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("face1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("smile2"));
			
			GameManager.Instance.smallpressed = false;
			GameManager.Instance.mediumpressed = true;
			GameManager.Instance.largepressed = false;

			Application.LoadLevel(5);
		}
		
	}
	public void largepress()
	{
		////This is playing sound
		GameObject.Find ("BtnPress").GetComponent<AudioSource>().Play ();
		
		
		// Same gate as medium: a true "baskets" bool turns the press into a purchase of good index
		// 3.
		if(PlayerPrefsX.GetBool ("baskets"))
		{
			Soomla.Store.StoreInventory.BuyItem (Soomla.SoomlaTest.goods [3].ItemId);
		}
		else
		{
			GameObject.Find("face2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("face2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("smile2"));
			GameManager.Instance.smallpressed = false;
			GameManager.Instance.mediumpressed = false;
			GameManager.Instance.largepressed = true;

			Application.LoadLevel(5);
		}
		
	}

	/// <summary>
	/// Runs when a rewarded video finishes. It sets the same global flag Start reads, then swaps
	/// the offer for the size buttons.
	/// </summary>
	public void OnVideoAdCompleted()
	{
		AppConstants.isAdFree = true;
		VideoDialog.SetActive(false);
		buttons.SetActive(true);
	}
}
