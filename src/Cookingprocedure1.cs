using UnityEngine;

public class Cookingprocedure1 : MonoBehaviour
{
	GameObject coal1;
	GameObject coal2;
	GameObject machispin;
	GameObject Coal;
	GameObject Forward;
	public tk2dSpriteCollectionData collection;
	int i;
	string gameObjName = "Fall";
	bool popcorn;
	float popcortimer;
	bool coaldone ;
	GameObject indication;
	GameObject fire;
	bool doneall;
	
	// Use this for initialization
	void Start () 
	{
		GameManager.Instance.i_SceneNo = 7;
		
		indication = GameObject.Find("IndicationHand");
		fire = GameObject.Find ("Fires");
		GameManager.Instance.greatjob = GameObject.Find("GreatJob");
		GameManager.Instance.forward = GameObject.Find("Forward");
		GameManager.Instance.greatjob.SetActive(false);
		GameManager.Instance.forward.SetActive(false);
		fire.SetActive(false);
		ConsoliAds.Instance.ShowAd(3);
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
				
				popcornbuild();
				popcorn = false;
				
			}
			
		}
		
	}

	public void fallpopcorn()
	{

		i++;
		if(i== 16)
		{
			GameObject.Find ("Corn").GetComponent<ParticleSystem>().Stop();
			iTween.MoveTo(GameObject.Find("Popcornwrapper"), iTween.Hash("x",10.827686f,"y",0.9461313,"time",1));
			Utils.ZoomInOutModifier(GameObject.Find("On"),0.5f, 1.1f,1.1f,0.0f);
			i = 0;
			doneall = true;
		}
		else
		{
			GameObject go = new GameObject(gameObjName + i);
			go.transform.position = new Vector2(Random.Range(0.2299433f,1.474305f),Random.Range(0.5864196f,0.348487f));
			go.transform.parent = this.gameObject.transform;
			go.AddComponent<Rigidbody2D>();
			go.GetComponent<Rigidbody2D>().gravityScale = 0;
			go.GetComponent<Rigidbody2D>().mass = 0.01f;
			go.AddComponent<BoxCollider2D>();
			go.GetComponent<BoxCollider2D>().size = new Vector2(0.13f,0.28f);
			tk2dSprite sprite = go.AddComponent<tk2dSprite>();
			iTween.PunchScale(go,iTween.Hash("x",0.5,"y",0.5,"time",0.5f,"onComplete", "fallpopcorn", "onCompleteTarget", gameObject,"easeType",iTween.EaseType.linear));

			sprite.Collection = collection;
			sprite.GetComponent<Renderer>().sortingOrder = 2;
			sprite.SetSprite(sprite.Collection.GetSpriteIdByName("corn_single"));
		}
		
		
	}


	public void popcornbuild()
	{
		if(i!=0)
		{
			Destroy(GameObject.Find((gameObjName + i)).GetComponent<tk2dSprite>());
		}
		i++;
		if(i== 16)
		{
			Utils.punch();
			
			GameObject.Find ("Fire").GetComponent<AudioSource>().Stop();
			GameObject.Find ("Fires").GetComponent<tk2dSpriteAnimator>().Stop();
			GameObject.Find ("PopcornSound").GetComponent<AudioSource>().Stop();

			i = 0;
		}
		else
		{
			
			iTween.MoveTo(GameObject.Find(gameObjName + i), iTween.Hash("x",Random.Range(-1.18f,1.18f),"y",1.770113,"time",0.5f, "onComplete", "popcornbuild", "onCompleteTarget", gameObject,"easeType",iTween.EaseType.linear));
			iTween.RotateTo(GameObject.Find(gameObjName + i), iTween.Hash("z",1050,"time",2f));
			GameObject.Find (gameObjName + i).GetComponent<tk2dSprite>().SetSprite(GameObject.Find (gameObjName + i).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("popcorn"));
			GameObject.Find(gameObjName + i).GetComponent<Rigidbody2D>().AddForce(new Vector2(Random.Range(-5,5),0));
			GameObject.Find(gameObjName + i).GetComponent<Rigidbody2D>().gravityScale = 1;
		}
	}
	


	public void CornMove()
	{


		
		GameObject.Find ("ClickSound").GetComponent<AudioSource>().Play ();
		iTween.MoveTo(GameObject.Find("Popcornwrapper"), iTween.Hash("x",2.533255f,"y",1.374751f,"time",1, "onComplete", "pocornroatate", "onCompleteTarget", gameObject));

		indication.SetActive (false);
	}


	public void pocornroatate()
	{
		GameObject.Find("Popcornwrapper").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Popcornwrapper").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("1"));
		iTween.RotateTo(GameObject.Find("Popcornwrapper"), iTween.Hash("z",50f,"speed",50f,"time",1f, "onComplete", "startparitcal", "onCompleteTarget", gameObject));
	}

	public void startparitcal()
	{
		GameObject.Find ("Corn").GetComponent<Renderer> ().sortingOrder = 3;
		GameObject.Find ("Corn").GetComponent<ParticleSystem>().Play();

		fallpopcorn ();
	}
	
	public void back ()
	{
		Application.LoadLevel (10);
		
		GameObject.Find ("ClickSound").GetComponent<AudioSource>().Play ();
	}
	
	public void nextscne()
	{
		GameObject.Find ("ClickSound").GetComponent<AudioSource>().Play ();
		Application.LoadLevel (11);
	}
	
	public void on()
	{
		if (doneall == true) 
		{
			GameObject.Find ("ClickSound").GetComponent<AudioSource>().Play ();
			GameObject.Find ("Fire").GetComponent<AudioSource>().Play ();
			fire.SetActive(true);
			GameObject.Find ("Fires").GetComponent<tk2dSpriteAnimator>().Play ();
			GameObject.Find ("PopcornSound").GetComponent<AudioSource>().Play ();
			popcorn = true;
			iTween.Stop (GameObject.Find("On"));
			Destroy(GameObject.Find("On").GetComponent<tk2dButton>());
			GameObject.Find ("Smoke").GetComponent<Renderer>().sortingOrder = 5;
			GameObject.Find ("Smoke").GetComponent<ParticleSystem>().Play();
		}
	}
	
}
