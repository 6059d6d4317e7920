using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: does the host's part that Unity does for the game. It loads mainmenu, then reads
/// typed commands, one a line, running the frames at the engine stand-in's fixed step.
/// </summary>
public static class Player {
	public static void Main()
	{
		Scenes.Load("mainmenu");
		string line;
		while (!Engine.Quit && (line = Console.ReadLine()) != null) Do(line);
	}

	/// <summary>
	/// Runs one command; each but show and wait then runs a frame.
	/// </summary>
	public static void Do(string line)
	{
		var word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (word.Length == 0) return;
		GameObject target = word.Length > 1 ? GameObject.Find(word[1]) : null;
		switch (word[0] + "/" + word.Length)
		{
		case "tap/2":
			Press(target, true, true);
			break;
		case "down/2":
			Press(target, true, false);
			break;
		case "up/2":
			Press(target, false, true);
			break;
		case "key/2":
			Engine.ReleaseKey(Enum.Parse<KeyCode>(word[1]));
			break;
		case "wait/2":
			Engine.Run(Number(word[1]));
			return;
		case "touch/3":
			Engine.Touch(target, GameObject.Find(word[2]));
			break;
		case "part/3":
			Engine.Part(target, GameObject.Find(word[2]));
			break;
		case "drag/4":
			Drag(target, new Vector3(Number(word[2]), Number(word[3]), target.transform.position.z));
			return;
		case "clear/2":
			var sprite = target.GetComponent<tk2dSprite>();
			sprite.color = new Color(sprite.color.r, sprite.color.g, sprite.color.b, 0f);
			break;
		case "show/2":
			Show(target);
			return;
		case "load/2":
			Application.LoadLevel(word[1]);
			break;
		case "quit/1":
			Application.Quit();
			return;
		default:
			Console.WriteLine("commands: load NAME, tap NAME, down NAME, up NAME, key Escape, wait SECONDS, touch A B, part A B, drag NAME X Y, clear NAME, show NAME, quit");
			return;
		}
		Engine.Frame();
	}

	static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

	static void Press(GameObject target, bool down, bool up)
	{
		var button = target.GetComponents<tk2dButton>().FirstOrDefault();
		if (button == null)
			target.GetComponents<Button>().FirstOrDefault()?.Click();
		else
		{
			if (down) button.Press();
			if (up) button.Release();
		}
	}

	/// <summary>
	/// Grabs the object where it stands on screen and drags it to a world point, a frame each for
	/// OnMouseDown, OnMouseDrag and OnMouseUp.
	/// </summary>
	static void Drag(GameObject target, Vector3 point)
	{
		var camera = Camera.main;
		Input.mousePosition = camera.WorldToScreenPoint(target.transform.position);
		target.SendMessage("OnMouseDown");
		Engine.Frame();
		Input.mousePosition = camera.WorldToScreenPoint(point);
		target.SendMessage("OnMouseDrag");
		Engine.Frame();
		target.SendMessage("OnMouseUp");
		Engine.Frame();
	}

	/// <summary>
	/// One line: position, z angle, scale, sprite alpha, button and collider enabled, and the motor
	/// speed of the first wheel joint where there is one.
	/// </summary>
	static void Show(GameObject target)
	{
		var t = target.transform;
		var sprite = target.GetComponents<tk2dSprite>().FirstOrDefault();
		Behaviour button = target.GetComponents<tk2dButton>().FirstOrDefault() ?? (Behaviour)target.GetComponents<Button>().FirstOrDefault();
		Behaviour collider = target.GetComponents<Collider>().FirstOrDefault() ?? (Behaviour)target.GetComponents<Collider2D>().FirstOrDefault();
		var joint = target.GetComponents<WheelJoint2D>().FirstOrDefault();
		Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} at {1} angle {2:0.##} scale {3} alpha {4} button {5} collider {6}{7}",
			target.name, t.position, t.localEulerAngles.z, t.localScale, sprite == null ? "-" : sprite.color.a.ToString("0.###", CultureInfo.InvariantCulture),
			button == null ? "-" : button.enabled ? "on" : "off", collider == null ? "-" : collider.enabled ? "on" : "off",
			joint == null ? "" : " motor " + joint.motor.motorSpeed.ToString("0.##", CultureInfo.InvariantCulture)));
	}
}
