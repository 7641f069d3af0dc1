// Stand-in for Unity's textures, web forms and the bridge to the phone's Java side
// (Texture2D, WWW, WWWForm, AndroidJavaClass, AndroidJavaObject, Sprite). Textures are blank;
// a Java call prints "[android] CLASS.method(args)".
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;

namespace UnityEngine
{
	/// <summary>
	/// Nothing here reaches a device: textures keep no pixels and Java calls are only printed.
	/// </summary>
	public class Sprite : Object
	{
	}

	/// <summary>A blank texture; EncodeToPNG gives a PNG image of its size.</summary>
	public class Texture2D : Object
	{
		public Texture2D(int width, int height, TextureFormat format, bool mipmap)
		{
			this.width = width;
			this.height = height;
		}

		public int width { get; }
		public int height { get; }

		/// <summary>
		/// Empty, unlike Unity, which copies pixels from the active render target into the texture.
		/// </summary>
		public void ReadPixels(Rect source, int destX, int destY) { }

		public void Apply() { }

		public byte[] EncodeToPNG()
		{
			var png = new MemoryStream();
			png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
			var header = new MemoryStream();
			WriteInt(header, width);
			WriteInt(header, height);
			header.Write(new byte[] { 8, 2, 0, 0, 0 });
			WriteChunk(png, "IHDR", header.ToArray());
			var pixels = new MemoryStream();
			using (var zlib = new ZLibStream(pixels, CompressionLevel.Fastest, true))
			{
				byte[] row = new byte[1 + width * 3];
				for (int y = 0; y < height; y++) zlib.Write(row);
			}
			WriteChunk(png, "IDAT", pixels.ToArray());
			WriteChunk(png, "IEND", new byte[0]);
			return png.ToArray();
		}

		static void WriteInt(Stream s, int value)
		{
			s.Write(new[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value });
		}

		static void WriteChunk(Stream s, string type, byte[] data)
		{
			byte[] typed = new byte[4 + data.Length];
			for (int i = 0; i < 4; i++) typed[i] = (byte)type[i];
			data.CopyTo(typed, 4);
			WriteInt(s, data.Length);
			s.Write(typed);
			WriteInt(s, (int)Crc(typed));
		}

		static uint Crc(byte[] bytes)
		{
			uint crc = 0xFFFFFFFF;
			foreach (byte b in bytes)
			{
				crc ^= b;
				for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
			}
			return ~crc;
		}
	}

	public static class WWW
	{
		/// <summary>Form encoding: a space becomes '+'.</summary>
		public static string EscapeURL(string s) => WebUtility.UrlEncode(s);
	}

	public class WWWForm
	{
		internal readonly List<string> fields = new List<string>();

		public void AddField(string fieldName, string value) { fields.Add(fieldName + "=" + value); }

		public void AddBinaryData(string fieldName, byte[] contents, string fileName)
		{
			fields.Add($"{fieldName}={fileName} ({contents.Length} bytes)");
		}
	}

	public class AndroidJavaObject
	{
		internal readonly string className;

		internal AndroidJavaObject(string className, bool _) { this.className = className; }

		public void Call(string methodName, params object[] args)
		{
			Host.Out.WriteLine($"[android] {className}.{methodName}({string.Join(", ", args)})");
		}
	}

	/// <summary>CallStatic and GetStatic give an object standing for the named Java object.</summary>
	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className, true) { }

		/// <summary>
		/// Unity calls the static Java method or reads the field; here any type but
		/// AndroidJavaObject gives its default.
		/// </summary>
		public T CallStatic<T>(string methodName, params object[] args) => Stand<T>();

		public T GetStatic<T>(string fieldName) => Stand<T>();

		T Stand<T>() => typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(className, true) : default(T);
	}
}
