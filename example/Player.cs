// The player: it does the host's part of the engine and no more. It lays out each scene's objects
// (no scene files are written), plays frames for the clicks and waits it is given, and prints what
// the screen shows.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;

/// <summary>
/// Each scene is laid out in code rather than loaded from a file. The static state it builds lives
/// in Engine, so only one game can be played at a time in a process.
/// </summary>
public static class Player
{
	/// <summary>
	/// Maps each scene name to the action that creates its objects, with case ignored, so "LEVEL1"
	/// reaches the same builder as "level1". The story, instruction and end scenes get no camera
	/// and no collider, so only click X Y reaches their GUI buttons there.
	/// </summary>
	static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>(StringComparer.OrdinalIgnoreCase)
	{
		{ "startscreen", StartScreen },
		{ "Level1Story", () => { Make("story", typeof(storyscript)); Make("text", typeof(aw)); } },
		{ "Level2Story", () => { Make("story", typeof(storyscript2)); Make("text", typeof(Level2Story)); } },
		{ "Level3Story", () => { Make("story", typeof(storyscript3)); Make("text", typeof(Level3Story)); } },
		{ "Instructions", () => Make("instructions", typeof(Instructions)) },
		{ "Instructions2", () => Make("instructions", typeof(Instructions2)) },
		{ "Instructions3", () => Make("instructions", typeof(Instructions3)) },
		{ "level1", Level1 },
		{ "level2", Level2 },
		{ "level3", Level3 },
		{ "Escaped!", () => Make("screen", typeof(escaped)) },
		{ "loser", () => Make("screen", typeof(Button)) },
		{ "Die in Level", () => Make("screen", typeof(creditScript)) },
		{ "credits", () => Make("screen", typeof(credits)) },
	};

	/// <summary>
	/// The layout callback has to be installed before Engine.Load, because Load calls it. Every
	/// later scene change, including one that a script asks for through Application.LoadLevel, goes
	/// through the same callback.
	/// </summary>
	public static void Start(string scene)
	{
		Engine.layout = name =>
		{
			// Rewrites Engine.scene to the dictionary's own spelling of the key, so a start from
			// "LEVEL1" is printed as "level1".
			foreach (string key in scenes.Keys)
				if (string.Equals(key, name, StringComparison.OrdinalIgnoreCase))
					Engine.scene = key;
			// An unknown name throws KeyNotFoundException here, after Engine.Load has already
			// cleared the previous scene's objects.
			scenes[name]();
		};
		Engine.Load(scene);
	}

	// click X Y, click NAME or wait S; returns the screen after it.
	public static string Run(string command)
	{
		// Splits off the verb at the first space; the remainder is trimmed next and then read
		// either as two coordinates or as one object name or number.
		string[] words = command.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
		string rest = words.Length > 1 ? words[1].Trim() : "";
		string[] xy = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float x, y, seconds;
		// Coordinates are tried first, so a name made of two numbers is never looked up. For a
		// name, the object's world position becomes a screen pixel: key1 at (-10, 0) with the
		// camera at (0, 0, -10) gives ((-10 + 27.5) * 20, (0 + 12) * 35) = (350, 420). A wait of
		// 3.1 s plays round(3.1 * 30) = 93 frames without a click at the last mouse position, and
		// a wait under half a frame plays none.
		if (words.Length > 0 && words[0] == "click" && xy.Length == 2 && Number(xy[0], out x) && Number(xy[1], out y))
			Engine.Frame(true, new Vector3(x, y, 0));
		else if (words.Length > 0 && words[0] == "click" && GameObject.Find(rest) != null && Camera.main != null)
			Engine.Frame(true, Camera.main.WorldToScreenPoint(GameObject.Find(rest).transform.position));
		else if (words.Length > 0 && words[0] == "wait" && Number(rest, out seconds))
			for (int i = (int)Math.Round(seconds / Engine.frameTime); i > 0; i--)
				Engine.Frame(false, Input.mousePosition);
		else
			return "? " + command.Trim() + ": the commands are click X Y, click NAME and wait S\n";
		return Screen();
	}

	/// <summary>
	/// The first line shows the scene and its time. Then each object with a collider or renderer is
	/// listed with its screen position, along with GUIText contents and muted sources. Next come
	/// the GUI lines from the last frame's OnGUI pass, and last the sounds played since the
	/// previous call.
	/// </summary>
	public static string Screen()
	{
		StringBuilder s = new StringBuilder();
		s.AppendFormat(CultureInfo.InvariantCulture, "{0} at {1:0.00} s\n", Engine.scene, Time.timeSinceLevelLoad);
		foreach (GameObject o in Engine.objects)
		{
			Renderer r = o.GetComponent<Renderer>();
			// Camera.main is only reached for objects with a collider or renderer, and the scenes
			// without Room create neither, so their missing camera is never dereferenced.
			if (o.collider != null || r != null)
			{
				Vector3 p = Camera.main.WorldToScreenPoint(o.transform.position);
				s.AppendFormat("  {0} [{1}] at {2:0},{3:0}{4}\n", o.name, o.tag, p.x, p.y, r != null && !r.enabled ? " hidden" : "");
			}
			if (o.GetComponent<GUIText>() != null)
				s.AppendFormat("  text {0}: {1}\n", o.name, o.GetComponent<GUIText>().text);
			if (o.audio != null && o.audio.mute)
				s.AppendFormat("  muted: {0}\n", o.name);
		}
		foreach (string line in Engine.screen)
			s.AppendFormat("  {0}\n", line);
		foreach (string sound in Engine.sounds)
			s.AppendFormat("  sound: {0}\n", sound);
		// Clearing here means each sound appears in exactly one printed screen, whichever caller
		// asked for it.
		Engine.sounds.Clear();
		return s.ToString();
	}

	/// <summary>
	/// The invariant culture makes "3.1" parse the same under every locale.
	/// </summary>
	static bool Number(string text, out float value)
	{
		return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
	}

	/// <summary>
	/// The GameObject constructor registers the object and gives it a Transform. Each
	/// MonoBehaviour's Awake runs inside AddComponent, so a script's Awake sees only the components
	/// listed before it.
	/// </summary>
	static GameObject Make(string name, params Type[] components)
	{
		GameObject o = new GameObject(name);
		foreach (Type type in components)
			o.AddComponent(type);
		return o;
	}

	// Drawn only: a Renderer and no Collider, at (x, y) in the room; it takes no clicks.
	static GameObject Drawn(string name, float x, float y, params Type[] components)
	{
		GameObject o = Make(name, components);
		// The Renderer is added after the scripts, so their Awake cannot see it yet; it is there
		// by their Start on the first frame.
		o.AddComponent(typeof(Renderer));
		o.transform.position = new Vector3(x, y, 0);
		return o;
	}

	// A cube: drawn, with a 1x1x1 box Collider and the tag.
	static GameObject Item(string name, string tag, float x, float y, params Type[] components)
	{
		GameObject o = Drawn(name, x, y, components);
		o.AddComponent(typeof(Collider));
		// The tag is set after the scripts' Awake has run, so during Awake they still read
		// "Untagged".
		o.tag = tag;
		return o;
	}

	static AudioClip Clip(string name)
	{
		// The clip is only a name; the sound lines print it after the object's name, as in
		// "hangingMan snap".
		return new AudioClip { name = name };
	}

	static AudioSource Sound(GameObject o, string clip)
	{
		AudioSource source = (AudioSource)o.AddComponent(typeof(AudioSource));
		source.clip = Clip(clip);
		return source;
	}

	static GUIText Text(string name)
	{
		return Make(name, typeof(GUIText)).GetComponent<GUIText>();
	}

	// The camera, and a wall behind everything so that a click on no item hits the room.
	static void Room()
	{
		// At z = -10, WorldToScreenPoint maps world x from -27.5 to 27.5 onto pixels 0 to 1100,
		// and y from -12 to 12 onto 0 to 840, which is the stub screen's size.
		Make("Main Camera", typeof(Camera)).transform.position = new Vector3(0, 0, -10);
		GameObject wall = Make("wall", typeof(Collider));
		// The wall spans z 4.5 to 5.5 while items span -0.5 to 0.5, so a ray along +z meets an
		// item first and Raycast keeps that nearer hit. With a collider and no renderer, the wall
		// is still listed on screen at 550,420.
		wall.collider.size = new Vector3(100, 100, 1);
		wall.transform.position = new Vector3(0, 0, 5);
	}

	// A level's setting: its inventory script and the clock, with the three texts that they write,
	// wired by field name as a scene wires them.
	static void Setting(string name, Type script)
	{
		// The script type must declare public fields named textInv and textTho, or GetField
		// returns null and the SetValue call throws.
		GameObject setting = Make(name, script, typeof(clockScript));
		script.GetField("textInv").SetValue(setting.GetComponent(script), Text("textInv"));
		script.GetField("textTho").SetValue(setting.GetComponent(script), Text("textTho"));
		setting.GetComponent<clockScript>().Text = Text("clock");
	}

	static void StartScreen()
	{
		Room();
		Make("title", typeof(titlescript));
		Item("exit", "exit", -15, -5, typeof(exitScript));
		Drawn("cursor", 0, 0, typeof(followMouse));
	}

	static void Level1()
	{
		Room();
		Setting("Setting", typeof(settingScript));
		Item("door", "door", 0, 5, typeof(doorScript));
		Item("key", "key", -20, 0, typeof(keyScript));
		Item("carpet", "carpet", -15, 0, typeof(carpetScript));
		Item("key1", "key1", -10, 0, typeof(key1Script));
		Item("vase", "vase", -5, 0, typeof(potScript));
		Item("key2", "key2", 0, 0, typeof(key2Script));
		Item("safeDoor", "sd", 5, 0, typeof(sdScript));
		Item("axe", "axe", 10, 0, typeof(axeScript));
		GameObject hangingMan = Item("hangingMan", "rope", 15, 0, typeof(hangScript), typeof(AudioSource));
		hangingMan.GetComponent<hangScript>().snap = Clip("snap");
		hangingMan.GetComponent<hangScript>().saved1 = Clip("saved1");
		Item("guile", "guile", 20, 0, typeof(guileScript));
		GameObject head = Item("head", "head", -20, -6, typeof(headScript), typeof(Rigidbody), typeof(AudioSource));
		// With gravity off, Engine.Frame leaves the head in place until something turns useGravity
		// on.
		head.GetComponent<Rigidbody>().useGravity = false;
		head.GetComponent<headScript>().decap = Clip("decap");
	}

	static void Level2()
	{
		Room();
		Setting("babySetting", typeof(babySettingScript));
		Item("door", "babydoor", 0, 5, typeof(babydoorScript));
		Sound(Item("bottle", "bottle", -20, 0, typeof(bottleScript)), "bottle");
		Sound(Item("diaper2", "diaper", -15, 0, typeof(diaperScript)), "diaper");
		GameObject pacifier = Item("pacifier", "pacifier", -10, 0, typeof(pacifierScript));
		Sound(pacifier, "pacifier");
		pacifier.GetComponent<pacifierScript>().clickedObject = Clip("clickedObject");
		Item("drawer", "drawer", -5, 0, typeof(drawerScript));
		Item("babykey1", "babykey1", 5, 0, typeof(babykey1Script));
		Item("babykey2", "babykey2", 10, 0, typeof(babykey2Script));
		Item("babykey3", "babykey3", 15, 0, typeof(babykey3Script));
		// The crying starts at layout, so it is recorded before the first frame and shows in the
		// scene's first printed screen.
		Sound(Item("cradle", "crib", 20, 0, typeof(rockingscript)), "crying").Play();
		Item("jar", "jar", 20, -6, typeof(jarScript));
	}

	static void Level3()
	{
		Room();
		Setting("Setting", typeof(setting3Script));
		Item("goodDoor", "doorGood", -10, 5, typeof(goodDoorScript));
		Item("badDoor", "doorBad", 10, 5, typeof(badDoorScript));
		Item("goldKey", "goldKey", -20, 0, typeof(goldKeyScript));
		Item("silverKey", "silverKey", -15, 0, typeof(silverKeyScript));
		Item("blackKey", "blackKey", -10, 0, typeof(blackKeyScript));
		Item("knife", "knife", -5, 0, typeof(knifeScript));
		Item("chainMan", "man", 0, 0, typeof(manScript), typeof(AudioSource)).GetComponent<manScript>().stab = Clip("stab");
		Item("box1", "box1", -10, -5, typeof(box1Script));
		Item("box2", "box2", 0, -5, typeof(box2Script));
		Item("barrel1", "barrel1", -5, -10, typeof(barrel1Script));
		Item("barrel2", "barrel2", 10, -10, typeof(barrel2Script));
		// The props are drawn only, so clicks pass through them to whatever collider lies behind.
		Drawn("prop1", -20, 5, typeof(fall));
		Drawn("prop2", 20, 5, typeof(bz));
	}
}
