// Stand-in for the host editor's framework (TELTATRO.CoreKit): only what the plug-in calls.
using System;
using System.Collections.Generic;

namespace TELTATRO.CoreKit
{
	/// <summary>
	/// A list of languages to look strings up in.
	/// </summary>
	public class StringList : List<string> {}

	/// <summary>
	/// Looks up string catalog texts. The host's catalogs are not here, so the default text is
	/// returned, as for a missing catalog.
	/// </summary>
	public abstract class StringManager
	{
		public static string Get(Type type, int id, string s) { return s; }
		public static string Get(StringList langs, Type type, int id, string s) { return s; }
		public static string GetSL(Type type, int id, string s) { return s; }
	}

	public interface IUrl
	{
		string Path { get; }
		string OpenAs { get; }
		bool HasExtensionIn(string extension);
	}

	/// <summary>
	/// The url of a file on disk.
	/// </summary>
	public class Url : IUrl
	{
		public Url(string path) { Path = path; }
		public string Path { get; }
		public string OpenAs { get; set; }
		public bool HasExtensionIn(string extension)
		{
			return string.Equals(System.IO.Path.GetExtension(Path), "." + extension, StringComparison.OrdinalIgnoreCase);
		}
	}
}
