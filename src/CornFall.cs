using System.Collections.Generic;
using UnityEngine;



public class CornFall : MonoBehaviour 
{
	
	GameObject knife;
	GameObject indicationhand1;
	GameObject Forward;
	Vector3 screenPoint;
	Vector3 offset;
	bool knifedone = true;
	public tk2dSprite[] Corn;
	int i;
	GameObject indication;
	string corn = "corn";
	// Use this for initialization
	void Start () 
	{
		GameManager.Instance.CornFirst = new List<GameObject>();
		// Bowls 2 and 3 wait for the pour before them on every visit.
		GameManager.Instance.corn2 = GameManager.Instance.corn3 = false;
		indication = GameObject.Find("IndicationHand");
		Utils.ZoomInOutModifier(indication, 0.5f, 1.1f, 1.1f, 0.0f);

		GameManager.Instance.greatjob = GameObject.Find("GreatJob");
		GameManager.Instance.forward = GameObject.Find("Forward");
		GameManager.Instance.greatjob.SetActive(false);
		GameManager.Instance.forward.SetActive(false);

		var CornFallChildren = GameObject.Find("CornFallBowl1").transform.childCount;
		for(int x =0;x<CornFallChildren;x++)
		{
			GameManager.Instance.CornFirst.Add(GameObject.Find("CornFallBowl1").transform.GetChild(x).transform.gameObject);
		}

		for(int x = 0; x < 39; x++)
		{
			Corn[x] = GameObject.Find(corn + x).GetComponent<tk2dSprite>();
		}
		

		ConsoliAds.Instance.ShowAd(3);
	}
	
	
	// Update is called once per frame
	void Update () 
	{

		#if UNITY_ANDROID || UNITY_EDITOR
		if(Application.platform == RuntimePlatform.Android)
		{
			if(Input.GetKey(KeyCode.Escape))
			{
				Application.LoadLevel (2);
			}
		}
#endif
	}
	
	public void back ()
	{
		GameObject.Find ("ClickSound").GetComponent<AudioSource>().Play ();
		Application.LoadLevel (2);
	}

	public void nextscne()
	{
		GameObject.Find ("ClickSound").GetComponent<AudioSource>().Play ();
		Application.LoadLevel (10);
		
	}

	public void cornmove()
	{
		GameManager.Instance.corn1 = true;
		indication.SetActive(false);
		GameManager.Instance.currentcorn = GameObject.Find("CornFallBowl1");
		Destroy(GameObject.Find("Corn1").GetComponent<tk2dButton>());
		GameObject.Find("Corn1").transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0.3f);

		iTween.MoveTo(GameObject.Find("CornFallBowl1"), iTween.Hash("x",-0.09541038f,"y",0.9871981f,"time",1f,"easeType", iTween.EaseType.easeInExpo, "onComplete", "postFall", "onCompleteTarget", gameObject));
	}
	public void cornmove1()
	{
		if (GameManager.Instance.corn2 ==true) 
		{
			GameManager.Instance.corn2start = true;
			GameManager.Instance.currentcorn = GameObject.Find("CornFallBowl2");
			Destroy(GameObject.Find("Corn2").GetComponent<tk2dButton>());
			GameObject.Find("Corn2").transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0.3f);
			iTween.MoveTo(GameObject.Find("CornFallBowl2"), iTween.Hash("x",-0.09541038f,"y",0.9871981f,"time",1f,"easeType", iTween.EaseType.easeInExpo, "onComplete", "postFall", "onCompleteTarget", gameObject));
		}
	}
	public void cornmove2()
	{
		if (GameManager.Instance.corn3 ==true) 
		{
			GameManager.Instance.corn3start = true;
			GameManager.Instance.currentcorn = GameObject.Find("CornFallBowl3");
			Destroy(GameObject.Find("Corn3").GetComponent<tk2dButton>());
			GameObject.Find("Corn3").transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0.3f);
			iTween.MoveTo(GameObject.Find("CornFallBowl3"), iTween.Hash("x",-0.09541038f,"y",0.9871981f,"time",1f,"easeType", iTween.EaseType.easeInExpo, "onComplete", "postFall", "onCompleteTarget", gameObject));
		}
	}

	public void postFall()
	{
		if (GameManager.Instance.corn1 == true) 
		{
			indication.SetActive(true);
			Utils.ZoomInOutModifier(indication, 0.5f, 1.1f, 1.1f, 0.0f);
			indication.transform.position = new Vector2(-0.5148025f,0.5818491f);
		}
		GameManager.Instance.readytopress = true;
		// The end of each pour lets the next bowl pour; the third one ends the scene.
		if (GameManager.Instance.currentcorn.name == "CornFallBowl1")
			GameManager.Instance.corn2 = true;
		else if (GameManager.Instance.currentcorn.name == "CornFallBowl2")
			GameManager.Instance.corn3 = true;
		else
			Utils.punch();
	}
	public void backward()
	{
		GameObject.Find ("ClickSound").GetComponent<AudioSource>().Play ();
		
		Application.LoadLevel (2);
		
	}
}
