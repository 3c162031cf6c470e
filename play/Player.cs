using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

/// <summary>
/// The player's commands: tap, press and release a UI object, tilt the device, wait, load a scene
/// and show the screen as text. Each input is followed by one frame of the game.
/// </summary>
public static class Player
{
	public static string Do(string line)
	{
		string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
		string arg = words.Length > 1 ? words[1].Trim() : "";
		switch (words.Length == 0 ? "#" : words[0])
		{
			case "tap":
			case "press":
			case "release":
				GameObject target = Engine.Active().FirstOrDefault(g => g.name == arg && OnScreen(g));
				if (target == null) return "No " + arg + " on the screen.";
				Collider touch = target.GetComponent<Collider>();
				if (touch == null || !touch.enabled) return arg + " is disabled.";
				if (words[0] != "release") target.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
				if (words[0] != "press") target.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
				if (words[0] == "tap") target.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
				break;
			case "tilt":
				Input.acceleration = new Vector3(float.Parse(arg, CultureInfo.InvariantCulture), 0f, 0f);
				break;
			case "wait":
				Engine.Run(float.Parse(arg, CultureInfo.InvariantCulture));
				return "";
			case "scene":
				Engine.Load(arg);
				break;
			case "show":
				return Show();
			case "#":
				return "";
			default:
				return "Commands: tap NAME, press NAME, release NAME, tilt X, wait SECONDS, scene NAME, show.";
		}
		// A scene loaded by the input gets its first frame too, so that its scripts have started;
		// a load replaces every object of the scene.
		GameObject first = Engine.All().FirstOrDefault();
		Engine.Frame();
		if (Engine.All().FirstOrDefault() != first) Engine.Frame();
		return "";
	}

	/// <summary>An object on a tweened panel is on the screen only while the panel is out.</summary>
	static bool OnScreen(GameObject g)
	{
		for (Transform t = g.transform.parent; t != null; t = t.parent)
			if (t.GetComponent<UITweener>() is UITweener w && w.factor <= 0f) return false;
		return true;
	}

	/// <summary>The screen as text: labels, toggles, bars, tweened-out objects, cars, cubes, items and the buttons.</summary>
	public static string Show()
	{
		StringBuilder s = new StringBuilder("scene " + Engine.SceneName);
		List<string> buttons = new List<string>(), tweened = new List<string>();
		foreach (GameObject g in Engine.Active())
		{
			Transform root = g.transform;
			while (root.parent != null) root = root.parent;
			Collider touch = g.GetComponent<Collider>();
			if (touch != null && root.gameObject.name == "ui" && OnScreen(g))
				buttons.Add(touch.enabled ? g.name : g.name + " (disabled)");
			foreach (Component c in g.GetComponents<Component>())
			{
				string text = c switch
				{
					UILabel l when l.text != "" => ": " + l.text,
					UIToggle t => t.value ? " on" : " off",
					UIProgressBar p => " bar " + p.value.ToString("F2", CultureInfo.InvariantCulture),
					MyCarController car => " at " + car.transform.position + ", speed " + car.currentSpeed.ToString("F1") + ", gear " + car.currentGear,
					MyOtherCarController o => " at " + o.transform.position + ", heading " + o.transform.eulerAngles.y.ToString("F0"),
					Transform t when t.tag == "CollectCube" => " at " + t.position,
					InvAttachmentPoint a => " holds " + string.Join(", ", a.GetComponentsInChildren<Transform>().Skip(1).Select(t => t.gameObject.name)),
					_ => null
				};
				if (text != null) s.Append('\n').Append(g.name).Append(text);
				if (c is UITweener w && w.factor > 0f) tweened.Add(g.name);
			}
		}
		if (UIItemSlot.heldItem != null) s.Append("\nholding ").Append(UIItemSlot.heldItem.name);
		if (tweened.Count > 0) s.Append("\ntweened out: ").Append(string.Join(", ", tweened));
		return s.Append("\nbuttons: ").Append(string.Join(", ", buttons)).ToString();
	}
}
