using System.Linq;
using System.Reflection;
using Soomla.Store;
using UnityEngine;
using Xunit;

// The engine stand-in's scene and GameManager are static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Launch
{
	// A new launch of the game, then the example's commands; Program.Run goes on in the same launch.
	public static void Run(params string[] commands)
	{
		typeof(GameManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		PlayerPrefs.DeleteAll();
		AppConstants.isAdFree = false;
		ConsoliAds.Instance.asked.Clear();
		StoreInventory.asked.Clear();
		StoreInventory.paid = false;
		Application.loadedLevel = 0;
		FB.form = null;
		Program.Run(commands);
	}

	// The object of that name in the scene, shown or hidden.
	public static GameObject Object(string name) => UnityEngine.Object.FindObjectsOfType<GameObject>(true).SingleOrDefault(o => o.name == name);

	public static string Sprite(string name)
	{
		tk2dSprite sprite = GameObject.Find(name).GetComponent<tk2dSprite>();
		return sprite.Collection.spriteNames[sprite.spriteId];
	}

	public static bool Playing(string name) => GameObject.Find(name).GetComponent<Playable>().isPlaying;
}
