using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part of a scene load: it clears the objects and places each scene's scripts and the
/// few objects and values that the scripts read from the scene. Every other object is a blank
/// placeholder of the engine stand-in.
/// </summary>
public static class Scenes {
	public static string Current;

	static Scenes()
	{
		Engine.LoadScene = Load;
	}

	public static void Load(string name)
	{
		Engine.Clear();
		Current = name;
		Debug.Log("scene " + name);
		switch (name)
		{
		case "mainmenu": MainMenu(); break;
		case "scene1": LevelSelect(); break;
		case "scene2": Rocks(); break;
		case "scene10": Base(); break;
		case "scene7": RoadWorks(); break;
		case "scene11": DriveToStop(); break;
		default: Debug.Log(name + " holds no script of this project; waiting"); break;
		}
		Engine.Frame();
	}

	static void MainMenu()
	{
		var menu = Put<mainmenu>("mainmenu");
		menu.fill = GameObject.Find("fill");
		var ads = Put<TsAdsManager>("TsAdsManager");
		ads.PSBannerID = "ca-app-pub-3940256099942544/6300978111";
		ads.PSInterstitialID = "ca-app-pub-3940256099942544/1033173712";
		ads.PSUnityID = "14851";
		ads.GooglePackage = "com.example.trucks";
		ads.BannerPosition = AMPosition.Bottom;
		ads.GameAccount = AccountName.JalvaNex;
		Button("play", menu, "loadscene");
		Button("rateus", menu, "rate_us");
		var dialog = GameObject.Find("dialoge").transform;
		dialog.position = new Vector3(10.6f, 0f);
		Button("yes", menu, "Yess", true).transform.parent = dialog;
		Button("no", menu, "Noo", true).transform.parent = dialog;
	}

	static void LevelSelect()
	{
		var menu = Put<scene1>("scene1");
		for (int i = 1; i <= 4; i++)
		{
			int level = i;
			GameObject.Find("t" + i).AddComponent<Button>().onClick = () => menu.step1(level);
		}
	}

	static void Rocks()
	{
		var scene = Put<scene2>("scene2");
		Crane();
		for (int i = 1; i <= 4; i++)
		{
			Put<colider>("z" + i).gameObject.tag = "tag5";
			GameObject.Find("z" + i).AddComponent<BoxCollider2D>();
			GameObject.Find("rock" + i).tag = "tag4";
			GameObject.Find("rock" + i).AddComponent<BoxCollider>();
		}
		Put<colider>("box").gameObject.AddComponent<BoxCollider>();
		Button("jeck", scene, "jeck_down");
		Button("next", scene, "nxt_btn");
	}

	static void Base()
	{
		var scene = Put<scene10>("scene10");
		Button("base1", scene, "base_btn");
		Button("next", scene, "nxt_btn");
	}

	static void RoadWorks()
	{
		Put<Camera>("tk2dCamera");
		var scene = Put<scene7>("scene7");
		Button("right", scene, null).Hold("right_down", "right_up");
		Button("left", scene, null).Hold("left_down", "left_up");
		Button("jeckbtn", scene, "jeckcall");
		Button("right2", scene, null).Hold("right_down2", "right_up2");
		Button("next", scene, "nxt_btn");
	}

	static void DriveToStop()
	{
		var scene = Put<scene11>("scene11");
		Crane();
		Put<jcolider7>("z1").gameObject.tag = "tag5";
		GameObject.Find("z1").AddComponent<BoxCollider2D>();
		Put<jcolider6>("handle").gameObject.AddComponent<BoxCollider>();
		for (int i = 1; i <= 3; i++)
		{
			GameObject.Find("load" + i).tag = "tag4";
			GameObject.Find("load" + i).AddComponent<BoxCollider>();
		}
		Button("next", scene, "nxt_btn");
	}

	/// <summary>
	/// The truck: TruckDumper with its body, collider, two wheel joints and its centre of mass on a
	/// child; StartBanner lies to its right and Ending to its left; right and left drive it.
	/// </summary>
	static void Crane()
	{
		var crane = GameObject.Find("crane");
		var truck = crane.AddComponent<TruckDumper>();
		crane.AddComponent<Rigidbody2D>();
		crane.AddComponent<BoxCollider2D>();
		crane.AddComponent<WheelJoint2D>();
		crane.AddComponent<WheelJoint2D>();
		truck.centerOfMass = GameObject.Find("centerOfMass").transform;
		truck.centerOfMass.parent = crane.transform;
		truck.centerOfMass.localPosition = new Vector3(0f, -0.5f);
		GameObject.Find("StartBanner").transform.position = new Vector3(40f, 0f);
		GameObject.Find("Ending").transform.position = new Vector3(-40f, 0f);
		Button("right", truck, null).Hold("GasBtn", "BreakBtn");
		Button("left", truck, null).Hold("RevBtn", "BreakBtn");
	}

	static T Put<T>(string name) where T : Component
	{
		return GameObject.Find(name).AddComponent<T>();
	}

	/// <summary>
	/// A tk2d button that sends its press to the target. Buttons that a script turns on when they
	/// are due start off, as in the scenes.
	/// </summary>
	static tk2dButton Button(string name, Component target, string press, bool on = false)
	{
		var button = Put<tk2dButton>(name);
		button.targetObject = target.gameObject;
		button.messageName = press;
		button.enabled = on;
		return button;
	}

	static void Hold(this tk2dButton button, string down, string up)
	{
		button.buttonDownMessage = down;
		button.buttonUpMessage = up;
	}
}
