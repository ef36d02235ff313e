// Facebook SDK stand-in (a sign-in service, not rebuilt): a Graph API call is kept and said on
// the console, and nothing is sent.
using System;
using UnityEngine;

public enum HttpMethod { GET, POST }

public static class FB
{
	public static string query;
	public static WWWForm form;

	public static void API(string query, HttpMethod method, Action<object> callback, WWWForm formData)
	{
		FB.query = query;
		form = formData;
		Debug.Log("Facebook " + method + " " + query + " kept, not sent");
	}
}
