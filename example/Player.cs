// Stands in for the Unity player and the scene Scene01, which these machines lack: it builds Scene01 in code,
// calls Start on each script, then each frame Update and OnGUI at a fixed step, and drives the mouse.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

public class Player
{
	public const float Step = 1f / 30;

	public GameObject scene;
	private readonly List<string> played = new List<string>();

	public Player(bool android)
	{
		Application.platform = android ? RuntimePlatform.Android : RuntimePlatform.LinuxPlayer;
		Screen.width = android ? 720 : 500;
		Screen.height = android ? 1280 : 650;
		Input.held.Clear();
		LoadScene01();
	}

	// Scene01: one GameObject holding the game's scripts and an AudioSource, with the fields its inspector wires.
	public void LoadScene01()
	{
		scene = new GameObject("Scene01");
		Main main = scene.AddComponent<Main>();
		main.cs_Letters = scene.AddComponent<LettersScript>();
		main.cs_Anim = scene.AddComponent<AnimScript>();
		main.cs_Word = scene.AddComponent<WordAnimScript>();
		scene.AddComponent<AudioSource>();
		main.cs_Letters.asset = new TextAsset(File.ReadAllText(Path.Combine(Application.dataPath, "words.txt")));
		foreach (MonoBehaviour script in new MonoBehaviour[] { main, main.cs_Word })
		{
			foreach (FieldInfo field in script.GetType().GetFields().Where(field => field.FieldType == typeof(AudioClip)))
			{
				field.SetValue(script, new AudioClip { name = field.Name }); // a blank clip
			}
		}
		scene.SendMessage("Start");
	}

	public void Frame()
	{
		Time.deltaTime = Step;
		GUI.drawn.Clear();
		GUI.color = Color.white;
		scene.SendMessage("Update");
		scene.SendMessage("OnGUI");
		AudioSource audio = scene.GetComponent<AudioSource>();
		played.AddRange(audio.played.Select(clip => clip.name));
		audio.played.Clear();
		if (Application.isLoadingLevel)
		{
			Application.isLoadingLevel = false;
			LoadScene01();
		}
	}

	public void Wait(float seconds)
	{
		double frames = System.Math.Round(seconds / Step);
		for (int frame = 0; frame < frames; frame++)
		{
			Frame();
		}
	}

	// x and y in GUI coordinates, origin at the top left; Unity's mouse position has its origin at the bottom left.
	public void Press(float x, float y)
	{
		Input.mousePosition = new Vector3(x, Screen.height - y, 0);
		Input.held.Add(KeyCode.Mouse0);
	}

	public void Release()
	{
		Input.held.Remove(KeyCode.Mouse0);
		Frame();
	}

	public void Click(float x, float y)
	{
		Press(x, y);
		Wait(0.1f);
		Release();
	}

	public void Drag(float x1, float y1, float x2, float y2)
	{
		Press(x1, y1);
		Wait(0.1f);
		Press(x2, y2);
		Wait(0.1f);
		Release();
	}

	// The clips played since the last call.
	public List<string> TakePlayed()
	{
		List<string> clips = new List<string>(played);
		played.Clear();
		return clips;
	}

	// What the last frame drew: each label's rect and text, each texture's rect, name and colour.
	public static string Drawn()
	{
		StringBuilder text = new StringBuilder();
		foreach (GUI.Draw draw in GUI.drawn)
		{
			string rect = Numbers(draw.rect.x, draw.rect.y, draw.rect.width, draw.rect.height);
			Color c = draw.color;
			text.AppendLine(draw.text != null ? "label " + rect + " " + draw.text : "texture " + rect + " " + draw.texture + " colour " + Numbers(c.r, c.g, c.b, c.a));
		}
		return text.ToString();
	}

	private static string Numbers(params float[] values)
	{
		return string.Join(",", values.Select(value => value.ToString("0.##", CultureInfo.InvariantCulture)));
	}
}
