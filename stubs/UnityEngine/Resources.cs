// Stand-in for the Unity engine: Resources and the assets it loads (TextAsset, Sprite, Texture2D,
// AudioClip, Font) from the Resources folder beside the program.
using System;
using System.IO;

namespace UnityEngine
{
	public static class Resources
	{
		/// <summary>The file whose path without its extension matches, or null.</summary>
		public static T Load<T>(string path) where T : Object
		{
			return Load(path, typeof(T)) as T;
		}

		public static Object Load(string path)
		{
			return Load(path, typeof(Object));
		}

		static Object Load(string path, Type type)
		{
			string dir = Path.Combine(AppContext.BaseDirectory, "Resources");
			foreach (string extension in new[] { ".txt", ".xml", ".png", ".wav" })
			{
				string file = Path.Combine(dir, path + extension);
				if (!File.Exists(file))
					continue;
				Object asset;
				if (extension == ".png")
				{
					byte[] header = new byte[24];
					using (FileStream stream = File.OpenRead(file))
						stream.ReadExactly(header);
					// Only the size is read from the PNG header. The texture holds no pixels,
					// unlike one that Unity loads.
					asset = new Sprite { texture = new Texture2D { width = BigEndian(header, 16), height = BigEndian(header, 20) } };
				}
				else if (extension == ".wav")
					asset = new AudioClip();
				else
					asset = new TextAsset { bytes = File.ReadAllBytes(file), text = File.ReadAllText(file) };
				asset.name = Path.GetFileName(path);
				if (type.IsInstanceOfType(asset))
					return asset;
			}
			return null;
		}

		static int BigEndian(byte[] bytes, int at)
		{
			return bytes[at] << 24 | bytes[at + 1] << 16 | bytes[at + 2] << 8 | bytes[at + 3];
		}
	}

	public class TextAsset : Object
	{
		public string text { get; internal set; }
		public byte[] bytes { get; internal set; }
	}

	public class Texture2D : Object
	{
		public int width, height;
	}

	public class Sprite : Object
	{
		public Texture2D texture;
	}

	public class AudioClip : Object
	{
	}

	public class Font : Object
	{
	}
}
