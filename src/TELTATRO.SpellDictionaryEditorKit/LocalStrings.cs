/*
 * Forwards lookups by id and default text to StringManager, passing typeof(LocalStrings) as the
 * type argument.
 */
using TELTATRO.CoreKit;

namespace TELTATRO.SpellDictionaryEditorKit
{
	abstract class LocalStrings : StringManager
	{

		public static string Get (int id, string s)
		{
			return Get (typeof (LocalStrings), id, s);
		}

		public static string Get (StringList langs, int id, string s)
		{
			return Get (langs, typeof (LocalStrings), id, s);
		}

		/// <summary>
		/// Same forwarding as Get, but through the base class's GetSL.
		/// </summary>
		public static string GetSL (int id, string s)
		{
			return GetSL (typeof (LocalStrings), id, s);
		}
	}
}
