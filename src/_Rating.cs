/*
 * Drives a rating dialog: each public method first slides this object to the left with iTween,
 * then opens a prefilled feedback email or the store page, or flags a "later" choice and removes
 * the dialog.
 */
using UnityEngine;

public class _Rating : MonoBehaviour {

    GameObject rateUsDialog;

	// Use this for initialization
	void Start () {
        rateUsDialog = GameObject.Find("RatingDialog");
	}
	
	// Update is called once per frame
	void Update () 
    {
	}

    public void SendEmail()
    {
        // Tweens linearly to x = -6 over 0.5 seconds, keeping the current y and setting z to 0.
        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-6, gameObject.transform.position.y, 0), "easeType", iTween.EaseType.linear, "time", 0.5f, "oncompletetarget", transform.gameObject));
        string email = "feedback@studio.example";
        string subject = MyEscapeURL("Feeback | Popcorn Maker - Cooking Game | V 1.1.8 | Google Play");
        string body = MyEscapeURL("");
        Application.OpenURL("mailto:" + email + "?subject=" + subject + "&body=" + body);
    }
    string MyEscapeURL(string url)
    {
        // EscapeURL turns spaces into '+', so they become %20 for mailto, e.g. "a b" becomes
        // "a+b", then "a%20b".
        return WWW.EscapeURL(url).Replace("+", "%20");
    }

    public void rateUs()
    {
        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-6, gameObject.transform.position.y, 0), "easeType", iTween.EaseType.linear, "time", 0.5f, "oncompletetarget", transform.gameObject));
        // The time is saved as text in the current culture's format.
        PlayerPrefs.SetString("RatingDate", System.DateTime.Now.ToString());
        Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_PACKAGE_ID");
    }

    public void destroyDialog()
    {
        GameManager.Instance.onceLaterPressed = true;
        Destroy(GameObject.Find("RatingDialog"));
    }
}
