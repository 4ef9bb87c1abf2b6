using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// The start: registers the scenes, loads MainMenu, then runs frames of 1/30 s as the commands on
/// standard input ask (click, key, swipe, wait, seed, show, quit) and prints the screen on show.
/// </summary>
public static class Program
{
	public const float FRAME = 1f / 30;

	public static void Main(string[] args)
	{
		string prefsFile = args.Length > 0 ? args[0] : null;
		if (prefsFile != null && File.Exists(prefsFile))
		{
			PlayerPrefs.Load(prefsFile);
		}
		Start();
		string line;
		while ((line = Console.ReadLine()) != null && Run(line))
		{
		}
		if (prefsFile != null)
		{
			PlayerPrefs.Save(prefsFile);
		}
	}

	public static void Start()
	{
		Engine.AddScene("MainMenu", Scenes.MainMenu);
		Engine.AddScene("Game", Scenes.Game);
		Engine.LoadScene("MainMenu");
	}

	/// <summary>
	/// Runs one command; false once the game has quit.
	/// </summary>
	public static bool Run(string line)
	{
		string[] w = line.Trim().Split(' ');
		switch (w[0])
		{
			case "click":
				click(string.Join(" ", w, 1, w.Length - 2), w[w.Length - 1]);
				Engine.Frame(FRAME);
				break;
			case "key":
				Engine.Press((KeyCode)Enum.Parse(typeof(KeyCode), w[1] == "Escape" ? w[1] : w[1] + "Arrow"));
				Engine.Frame(FRAME);
				break;
			case "swipe":
				Engine.Touch(TouchPhase.Began, 360, 640);
				Engine.Frame(FRAME);
				Engine.Touch(TouchPhase.Moved, 360 + float.Parse(w[1]), 640 + float.Parse(w[2]));
				Engine.Frame(FRAME);
				Engine.Touch(TouchPhase.Ended, 360 + float.Parse(w[1]), 640 + float.Parse(w[2]));
				Engine.Frame(FRAME);
				break;
			case "wait":
				for (int i = (int)Math.Round(float.Parse(w[1]) / FRAME); i > 0 && !Engine.quit; i--)
				{
					Engine.Frame(FRAME);
				}
				break;
			case "seed":
				UnityEngine.Random.InitState(int.Parse(w[1]));
				break;
			case "show":
				show();
				break;
			case "quit":
				return false;
			case "":
				break;
			default:
				Console.WriteLine("unknown command: " + line);
				break;
		}
		return !Engine.quit;
	}

	/// <summary>
	/// Sends the method to the active object named name, or to the K-th of them for name#K, as
	/// an NGUI button would.
	/// </summary>
	static void click(string name, string method)
	{
		int k = 1;
		int hash = name.LastIndexOf('#');
		if (hash > 0)
		{
			k = int.Parse(name.Substring(hash + 1));
			name = name.Substring(0, hash);
		}
		foreach (GameObject go in active())
		{
			if (go.name == name && --k == 0)
			{
				go.SendMessage(method);
				return;
			}
		}
		Console.WriteLine("no active object: " + name);
	}

	/// <summary>
	/// Every active object in hierarchy order.
	/// </summary>
	static List<GameObject> active()
	{
		List<GameObject> list = new List<GameObject>();
		foreach (GameObject root in Engine.Roots)
		{
			walk(root, list);
		}
		return list;
	}

	static void walk(GameObject go, List<GameObject> list)
	{
		if (!go.activeSelf)
		{
			return;
		}
		list.Add(go);
		for (int i = 0; i < go.transform.childCount; i++)
		{
			walk(go.transform.GetChild(i).gameObject, list);
		}
	}

	static void show()
	{
		List<string> labels = new List<string>();
		List<string> open = new List<string>();
		Game game = null;
		OngNuocRoi falling = null;
		SelecLevel levels = null;
		foreach (GameObject go in active())
		{
			UILabel label = go.GetComponent<UILabel>();
			if (label != null)
			{
				labels.Add(go.name + "=" + label.text);
			}
			if (go.GetComponent<EndGame>() != null || go.GetComponent<PopupPause>() != null || go.GetComponent<MoreTurn>() != null || go.GetComponent<Complete>() != null
				|| go.GetComponent<EpisodeSelect>() != null || go.GetComponent<SelecLevel>() != null || go.GetComponent<Shop>() != null)
			{
				open.Add(go.name);
			}
			game = game ?? go.GetComponent<Game>();
			falling = falling ?? go.GetComponent<OngNuocRoi>();
			levels = levels ?? go.GetComponent<SelecLevel>();
		}
		Console.WriteLine("scene: " + Engine.scene);
		Console.WriteLine("labels: " + string.Join(" | ", labels));
		Console.WriteLine("open: " + string.Join(" ", open));
		if (game != null && BeChua.listOchua != null && BeChua.listOchua[0][0] != null)
		{
			foreach (List<OChua> row in BeChua.listOchua)
			{
				List<string> cells = new List<string>();
				foreach (OChua c in row)
				{
					cells.Add(c.isTrong() ? "." : pipe(c.Ong_nuoc));
				}
				Console.WriteLine(string.Join(" ", cells));
			}
			Console.WriteLine(falling == null ? "falling: none" : "falling: " + pipe(falling.GetComponentsInChildren<Ong>()[0]) + " row " + falling.ToaDo_Y() + " col " + falling.ToaDo_X());
			Console.WriteLine(game.gOngMoi.transform.childCount == 0 ? "next: none" : "next: " + pipe(game.gOngMoi.GetChild(0).GetComponent<Ong>()));
		}
		if (levels != null)
		{
			List<string> items = new List<string>();
			for (int i = 0; i < levels.listLevels.transform.childCount; i++)
			{
				Level item = levels.listLevels.transform.GetChild(i).GetComponent<Level>();
				int stars = (item.goStart1.activeSelf ? 1 : 0) + (item.goStart2.activeSelf ? 1 : 0) + (item.goStart3.activeSelf ? 1 : 0);
				items.Add(item.lblIndex.text + ":" + stars);
			}
			Console.WriteLine("levels: " + string.Join(" ", items));
		}
	}

	/// <summary>
	/// Type digit and direction digit, then s and the coating when there is one, and ! for a pipe
	/// that must be cleared.
	/// </summary>
	static string pipe(Ong o)
	{
		LoaiOng l = o.Loai_ong_nuoc;
		return "" + l.Loai_ong_nuoc + l.Huong_Ong + (l.Dac_tinh > 0 ? "s" + l.Dac_tinh : "") + (l.IsPha ? "!" : "");
	}
}
