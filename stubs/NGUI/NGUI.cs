// Stand-in for the NGUI user-interface toolkit: a plain replacement written from the calls the game's
// scripts make. Widgets keep the values the scripts set; nothing is drawn.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
}

public class UISprite : MonoBehaviour
{
	public float fillAmount = 1f;
	public Color color = new Color (1f, 1f, 1f, 1f);
}

public class UIPopupList : MonoBehaviour
{
	/// <summary>The list whose onChange is running.</summary>
	public static UIPopupList current;

	public List<string> items = new List<string> ();
	public List<EventDelegate> onChange = new List<EventDelegate> ();
	string selected;

	/// <summary>Setting it makes this list current and runs onChange.</summary>
	public string value {
		get { return selected; }
		set {
			selected = value;
			current = this;
			foreach (EventDelegate d in onChange.ToList ()) d.callback ();
		}
	}
}

public class EventDelegate
{
	public delegate void Callback ();

	internal Callback callback;

	public static EventDelegate Add (List<EventDelegate> list, Callback callback)
	{
		EventDelegate d = new EventDelegate { callback = callback };
		list.Add (d);
		return d;
	}
}

/// <summary>Reads the text resource "Localization": a header row "KEY,language,language…", then keys.</summary>
public static class Localization
{
	static string current;

	/// <summary>The language columns of the header row, or null without the resource.</summary>
	public static string[] knownLanguages {
		get {
			TextAsset asset = Resources.Load ("Localization") as TextAsset;
			return asset?.text.Split ('\n') [0].Trim ().Split (',').Skip (1).ToArray ();
		}
	}

	/// <summary>The first known language until one is set.</summary>
	public static string language {
		get { return current ?? knownLanguages?.FirstOrDefault (); }
		set { current = value; }
	}
}

public static class NGUITools
{
	public static void SetActive (GameObject go, bool state) { go.SetActive (state); }
}
