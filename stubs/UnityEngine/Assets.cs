// A stand-in for the Unity engine (UnityEngine.dll), which these machines lack: assets and sound, which it neither loads into memory nor plays.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public class Texture2D : Object
	{
	}

	public class TextAsset : Object
	{
		public TextAsset(string text)
		{
			this.text = text;
		}

		public string text { get; private set; }
	}

	public static class Resources
	{
		// A Texture2D named path when a file path.* lies under Application.dataPath/Resources, else null.
		public static Object Load(string path)
		{
			string file = Path.Combine(Application.dataPath, "Resources", path);
			string folder = Path.GetDirectoryName(file);
			if (Directory.Exists(folder) && Directory.GetFiles(folder, Path.GetFileName(file) + ".*").Length > 0)
			{
				return new Texture2D { name = path };
			}
			return null;
		}
	}

	public class AudioClip : Object
	{
	}

	// Renders no sound: records the clips it plays, for the host to read and clear.
	public class AudioSource : Component
	{
		public AudioClip clip;
		public readonly List<AudioClip> played = new List<AudioClip>();

		public void Play()
		{
			played.Add(clip);
		}

		public void Stop()
		{
			// Nothing sounds, so nothing is to be stopped.
		}

		public void PlayOneShot(AudioClip clip)
		{
			played.Add(clip);
		}
	}
}
