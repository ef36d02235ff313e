using UnityEngine;

public class Cookingscene1 : MonoBehaviour 
{
	GameObject Meat;
	GameObject Mixture;
	GameObject Meat1;
	GameObject Mixture1;
	GameObject Forward;
	GameObject Salt1;
	public tk2dSpriteCollectionData collection;
	int i;
	string gameObjName = "Fall";
	bool mixturedone;
	bool meatdone;
	bool saltdone;
	bool popcorn;
	bool onbtnstart;
	bool shake;
	float salttimer;
	float popcortimer;
	float shaketimer;
	GameObject indication;

	// Use this for initialization
	void Start () 
	{

		GameManager.Instance.i_SceneNo = 9;

		indication = GameObject.Find("IndicationHand");
		GameManager.Instance.greatjob = GameObject.Find("GreatJob");
		GameManager.Instance.forward = GameObject.Find("Forward");
		GameManager.Instance.greatjob.SetActive(false);
		GameManager.Instance.forward.SetActive(false);
		ConsoliAds.Instance.ShowAd(4);
	}
	
	// Update is called once per frame
	void Update () 
	{
		#if UNITY_ANDROID || UNITY_EDITOR
		if(Application.platform == RuntimePlatform.Android){
			if(Input.GetKey(KeyCode.Escape))
			{
				Application.LoadLevel(10);
			}
		}
#endif
		
		if (popcorn) 
		{
			popcortimer += 0.005f;
			
			if(popcortimer > 0.97)
			{
				GameObject.Find ("Box1cover").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Box1cover").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("top2"));
				GameObject.Find ("Corn").GetComponent<ParticleSystem>().Stop();
				popcorn = false;
				onbtnstart = true;
				iTween.MoveTo(GameObject.Find("Popcornwrapper"), iTween.Hash("x",10.827686f,"y",0.9461313,"time",1));
				Utils.ZoomInOutModifier(GameObject.Find("On"),0.5f, 1.1f,1.1f,0.0f);
				
			}
			
		}

		if (shake) 
		{
			shaketimer += 0.003f;
			
			if(shaketimer > 0.97)
			{
				shake = false;
				GameObject.Find ("Popcorsound").GetComponent<AudioSource>().Stop();
				iTween.Stop(GameObject.Find("BoxCorn").transform.gameObject);
				GameObject.Find ("Box1cover").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Box1cover").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("top1"));
				fallpopcorn();
			}
		}
		
	}
	


	public void CornMove()
	{
		GameObject.Find ("ClickSound").GetComponent<AudioSource>().Play ();
		iTween.MoveTo(GameObject.Find("Popcornwrapper"), iTween.Hash("x",1.827686f,"y",0.9461313,"time",1, "onComplete", "pocornroatate", "onCompleteTarget", gameObject));

		indication.SetActive (false);
		
	}
	
	public void nextscne()
	{
		GameObject.Find ("ClickSound").GetComponent<AudioSource>().Play ();
		Application.LoadLevel (11);
	}
	
	public void pocornroatate()
	{
		GameObject.Find ("Box1cover").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Box1cover").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("top1"));
		GameObject.Find("Popcornwrapper").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Popcornwrapper").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("1"));
		iTween.RotateTo(GameObject.Find("Popcornwrapper"), iTween.Hash("z",50f,"speed",50f,"time",1f, "onComplete", "startparitcal", "onCompleteTarget", gameObject));
	}
	public void startparitcal()
	{
		popcorn = true;
		GameObject.Find ("Corn").GetComponent<Renderer> ().sortingOrder = 1;
		GameObject.Find ("Corn").GetComponent<ParticleSystem>().Play();
		
	}

	public void back()
	{
		GameObject.Find ("ClickSound").GetComponent<AudioSource>().Play ();
		Application.LoadLevel (10);
	}

	public void btnstart()
	{
		if (onbtnstart) 
		{
			onbtnstart = false;
			GameObject.Find("ClickSound").GetComponent<AudioSource>().Play();
			GameObject.Find("Popcorsound").GetComponent<AudioSource>().Play();
			shake = true;
			iTween.ShakePosition(GameObject.Find("BoxCorn"),iTween.Hash("x",0.013,"y",0.013,"time",0.1f,"onComplete", string.Empty, "onCompleteTarget", gameObject,"looptype", iTween.LoopType.loop));
			iTween.Stop (GameObject.Find ("On"));
		}
		
	}

	
	//Popcorn fall
	

	public void fallpopcorn()
	{
		
		i++;

		if(i  > 25)
		{
			Utils.punch();
		}
		else
		{
			GameObject go = new GameObject(gameObjName + i);
			go.transform.position = new Vector2(0.4399174f,0.8808538f);
			go.transform.parent = this.gameObject.transform;
			go.transform.localScale = new  Vector3(0,0,0);
			go.AddComponent<Rigidbody2D>();
			go.GetComponent<Rigidbody2D>().gravityScale = 1;
			go.GetComponent<Rigidbody2D>().mass = 0.01f;
			go.AddComponent<BoxCollider2D>();
			go.GetComponent<BoxCollider2D>().size = new Vector2(0.5f,0.3f);
			tk2dSprite sprite = go.AddComponent<tk2dSprite>();

			iTween.MoveTo(go, iTween.Hash("x",0.9796631f,"y",1.108154f,"time",0.5f, "onComplete", "fallpopcorn", "onCompleteTarget", gameObject,"easeType",iTween.EaseType.linear));
			iTween.ScaleTo(go, iTween.Hash("x",0.8,"y",0.8,"time",0.5f));
			iTween.RotateTo(go, iTween.Hash("z",1050,"time",2f));
			
			
			sprite.Collection = collection;
			sprite.GetComponent<Renderer>().sortingOrder = 3;
			sprite.SetSprite(sprite.Collection.GetSpriteIdByName("popcorn"));
		}
		
		
	}
	
}
