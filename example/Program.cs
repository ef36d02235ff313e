// The start: Unity is not here, so this program does the engine's part. Its arguments run in order:
// a scene script's name starts that scene, a number runs that many frames, "escape" holds the back
// key for one frame, "Method:x,y" calls a method that takes numbers, and any other word is a tap
// on the button wired to that method.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Program
{
	// The objects that each scene script finds by name, with the components it reads off them.
	const string Finish = "GreatJob Forward ClickSound:AudioSource Nuggets:Renderer,ParticleSystem CompleteSound:AudioSource IndicationHand ";
	const string Cooking = Finish + "Popcornwrapper:tk2dSprite Corn:Renderer,ParticleSystem On:tk2dButton ";

	static readonly Dictionary<string, string> scenes = new Dictionary<string, string>
	{
		["LockInApps"] = "",
		["CharacterSelection"] = "VideoDialog buttons Small:BoxCollider Fallpartical:Renderer Fish Meet Chicken Back InGameMusic:AudioSource BtnPress:AudioSource face:tk2dSprite face1:tk2dSprite face2:tk2dSprite",
		["Cookingprocedure1"] = Cooking + "Fires:tk2dSpriteAnimator Fire:AudioSource PopcornSound:AudioSource Smoke:Renderer,ParticleSystem",
		["Cookingscene1"] = Cooking + "Box1cover:tk2dSprite Popcorsound:AudioSource BoxCorn",
		["CornFall"] = Finish + "CornFallBowl1 CornFallBowl2 CornFallBowl3 Corn1:tk2dButton,tk2dSprite Corn2:tk2dButton,tk2dSprite Corn3:tk2dButton,tk2dSprite"
			+ string.Concat(Enumerable.Range(0, 39).Select(n => " CornFallBowl" + (n / 13 + 1) + "/corn" + n + ":tk2dSprite")),
		["FSCMainScript"] = "buttons DepthMask EatSound:AudioSource Eatpartical:Renderer,ParticleSystem",
		["_Rating"] = "RatingDialog",
	};

	// Every sprite starts on the blank placeholder; the other names are those the scripts ask for.
	static readonly tk2dSpriteCollectionData sprites = new tk2dSpriteCollectionData
	{
		spriteNames = new[] { "blank", "smile2", "1", "top1", "top2", "corn_single", "popcorn" },
	};

	static readonly Assembly game = typeof(GameManager).Assembly;
	static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
	static MonoBehaviour script;

	public static void Main(string[] args)
	{
		Run(args);
		Console.WriteLine("level loaded: " + Application.loadedLevel);
		object fresh = Activator.CreateInstance(typeof(GameManager), true);
		foreach (FieldInfo field in typeof(GameManager).GetFields())
		{
			object value = field.GetValue(GameManager.Instance);
			if (!Equals(value, field.GetValue(fresh)))
				Console.WriteLine("GameManager." + field.Name + " = " + (value is IEnumerable<GameObject> list ? string.Join(", ", list) : value));
		}
	}

	public static void Run(params string[] commands)
	{
		Screen.width = 1080;
		Screen.height = 1920;
		Time.deltaTime = 1 / 60f;
		foreach (string command in commands)
		{
			if (scenes.ContainsKey(command))
				Load(command);
			else if (int.TryParse(command, out int frames))
				for (int i = 0; i < frames; i++)
					Frame();
			else if (command == "escape")
			{
				Input.Press(KeyCode.Escape);
				Frame();
				Input.Press(KeyCode.None);
			}
			else if (command.Contains(':'))
			{
				string[] parts = command.Split(':');
				object[] numbers = parts[1].Split(',').Select(n => (object)float.Parse(n, CultureInfo.InvariantCulture)).ToArray();
				script.GetType().GetMethod(parts[0]).Invoke(script, numbers);
			}
			else
				script.gameObject.SendMessage(command); // as tk2dButton sends a tap
		}
	}

	// The objects of the last scene go; PlayerPrefs and GameManager stay, as in one launch.
	static void Load(string name)
	{
		TextWriter console = Console.Out;
		Console.SetOut(TextWriter.Null);
		foreach (GameObject old in Object.FindObjectsOfType<GameObject>(true))
			Object.Destroy(old);
		foreach (string entry in scenes[name].Split(' ', StringSplitOptions.RemoveEmptyEntries))
			Make(entry);
		GameObject holder = GameObject.Find("RatingDialog") ?? new GameObject(name); // _Rating sits on its dialog
		script = (MonoBehaviour)holder.AddComponent(game.GetType(name));
		switch (script)
		{
			case CharacterSelection selection:
				selection.VideoDialog = GameObject.Find("VideoDialog");
				selection.buttons = GameObject.Find("buttons");
				break;
			case Cookingprocedure1 procedure:
				procedure.collection = sprites;
				break;
			case Cookingscene1 cooking:
				cooking.collection = sprites;
				break;
			case CornFall cornFall:
				cornFall.Corn = new tk2dSprite[39];
				break;
		}
		Console.SetOut(console);
		Console.WriteLine("scene " + name);
		StartNew();
	}

	// "Parent/name:Component,Component"
	static void Make(string entry)
	{
		string[] parts = entry.Split(':');
		string[] path = parts[0].Split('/');
		GameObject made = new GameObject(path[^1]);
		if (path.Length > 1)
			made.transform.parent = GameObject.Find(path[0]).transform;
		foreach (string type in parts.Skip(1).SelectMany(p => p.Split(',')))
			made.AddComponent(game.GetType(type) ?? game.GetType("UnityEngine." + type));
		if (made.GetComponent<tk2dSprite>() is tk2dSprite sprite)
			sprite.Collection = sprites;
	}

	static void StartNew()
	{
		foreach (MonoBehaviour behaviour in Object.FindObjectsOfType<MonoBehaviour>())
			if (started.Add(behaviour))
				Object.Call(behaviour, "Start");
	}

	// Start for new behaviours, then Update of every active one, tweens included, then the
	// coroutines waiting for the frame's end.
	static void Frame()
	{
		StartNew();
		foreach (MonoBehaviour behaviour in Object.FindObjectsOfType<MonoBehaviour>())
			if (started.Contains(behaviour))
				Object.Call(behaviour, "Update");
		MonoBehaviour.EndOfFrame();
	}
}
