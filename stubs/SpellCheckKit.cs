// Stand-in for the maker's TELTATRO.SpellCheckKit: the words of a dictionary file, and the global dictionary folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

using TELTATRO.CoreKit;

namespace TELTATRO.SpellCheckKit
{
	public class SpellDictionary
	{
		#region PROPERTIES

		public List<string> Words { get; } = new List<string>();
		#endregion

		public void Load(XmlDocument document)
		{
			foreach (XmlNode node in document.SelectNodes("//Word"))
				Words.Add(node.InnerText);
		}
	}

	public class IgnoredWordsDictionary : SpellDictionary
	{
	}

	public class SpellDictionaryManager
	{
		public static readonly SpellDictionaryManager Shared = new SpellDictionaryManager();

		#region PROPERTIES

		public Url GlobalFolder { get; set; } = new Url(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TELTATRO", "Dictionaries"));
		#endregion
	}
}
