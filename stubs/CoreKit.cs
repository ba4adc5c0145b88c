// Stand-in for the maker's TELTATRO.CoreKit: string tables (none ship, so each text is its default) and file URLs.
using System;

namespace TELTATRO.CoreKit
{
	public class StringList
	{
	}

	public abstract class StringManager
	{
		public static string Get(Type type, int id, string s)
		{
			return s;
		}

		public static string Get(StringList langs, Type type, int id, string s)
		{
			return s;
		}

		public static string GetSL(Type type, int id, string s)
		{
			return s;
		}
	}

	public interface IUrl
	{
		string Path { get; }
		string OpenAs { get; }
		bool HasExtensionIn(params string[] extensions);
	}

	public class Url : IUrl
	{
		#region PROPERTIES

		public string Path { get; }

		public string OpenAs { get; set; }
		#endregion

		public Url(string path)
		{
			Path = System.IO.Path.GetFullPath(path);
		}

		public bool HasExtensionIn(params string[] extensions)
		{
			return Array.Exists(extensions, e => string.Equals(System.IO.Path.GetExtension(Path), "." + e, StringComparison.OrdinalIgnoreCase));
		}

		public bool IsPrefixOf(IUrl url)
		{
			return url.Path.StartsWith(Path.TrimEnd(System.IO.Path.DirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
		}
	}
}
