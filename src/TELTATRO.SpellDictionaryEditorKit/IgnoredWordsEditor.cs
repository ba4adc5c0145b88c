/*
 * Shows an ignored-words file as a grid in which each XML element named "Word" is one row. Each
 * row has a Word column named InnerText, which is also the unique key, plus a Comment column.
 * CreateEditor picks this editor when the URL's OpenAs is "mcign", or when OpenAs is empty and the
 * file has the mcign extension. After the base class opens the document, OnOpened builds an
 * IgnoredWordsDictionary from the same Document and exposes it through Dictionary.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using TELTATRO.CoreKit;
using TELTATRO.XmlKit;
using TELTATRO.AppKit;
using TELTATRO.GridViewEditorKit;
using TELTATRO.SpellCheckKit;

namespace TELTATRO.SpellDictionaryEditorKit
{
	public class IgnoredWordsEditor : GridViewEditor
	{
		/// <summary>
		/// Null until OnOpened runs, so Dictionary returns null before the document has been
		/// opened.
		/// </summary>
		private IgnoredWordsDictionary mFile;



		#region PROPERTIES

		public IgnoredWordsDictionary Dictionary { get { return mFile; } }
		
		public override string RegistryRoot { get { return "IgnoredWordsEditor"; } }

		public override string TypeLabel { get { return LocalStrings.Get (4, "Ignored Words Editor"); } }
		#endregion

		public IgnoredWordsEditor()
		{
			this.HideExtension = true;
			// The file name only carries the mcign extension into the per-extension icon lookup.
			this.SmallTypeImage = ExternalImageManager.Shared.GetSmallImageForExtension(new Url("Temp.mcign"));
			
			this.HelpSystemCSHID = "Ignored_Words_Dialog";
		}

		public override string CreateNewItemSource()
		{
			// The new item is a Word element, so it passes IsRow and shows up as a row.
			return new XmlNodeCreator("Word") { Node = { InnerText = "NewWord" } }.ToString();
		}

		public static Editor CreateEditor(IUrl url) // searches for the right editor to open a file
		{
			// An explicit OpenAs wins. The extension is checked only when OpenAs is null or empty,
			// so a file "list.mcign" opened with OpenAs "mcdic" gets null here.
			if (url.OpenAs == "mcign")
				return new IgnoredWordsEditor();

			if (string.IsNullOrEmpty(url.OpenAs) && url.HasExtensionIn("mcign"))
				return new IgnoredWordsEditor();
			

			return null;
		}

		protected override void LoadColumns(GridViewPaneView view)
		{
			DataGridViewCellStyle okStyle = new DataGridViewCellStyle();

			okStyle.ForeColor = SystemColors.InfoText;
			okStyle.BackColor = SystemColors.Info;

			DataGridViewTextBoxColumn wordCol = new DataGridViewTextBoxColumn();

			wordCol.DefaultCellStyle = okStyle;
			wordCol.HeaderText = LocalStrings.Get(1, "Word");
			// This name is also passed to UniqueKeyColumns at the end of the method, so the two
			// strings must stay equal.
			wordCol.Name = "InnerText";
			wordCol.Resizable = DataGridViewTriState.True;
			wordCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;

			view.Columns.Add(wordCol);


			DataGridViewCellStyle commentStyle = new DataGridViewCellStyle();

			DataGridViewTextBoxColumn commentCol = new DataGridViewTextBoxColumn();
			commentCol.DefaultCellStyle = commentStyle;
			commentCol.HeaderText = LocalStrings.Get (2, "Comment");
			commentCol.Name = "Comment";
			commentCol.Resizable = DataGridViewTriState.True;
			commentCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;

			view.Columns.Add(commentCol);

			// The filler column is added after both data columns, so it sits to their right.
			this.LoadFillerColumn (view);

			// Rows are keyed on the word text, so two rows with the same word count as duplicates.
			view.UniqueKeyColumns.Add ("InnerText");
		}

		public override bool IsRow(XmlNode root)
		{
			return root.Name == "Word";
		}

		protected override void OnOpened()
		{
			base.OnOpened();

			mFile = new IgnoredWordsDictionary();
			// Each open replaces mFile with a new dictionary read from the editor's Document,
			// after the base class has finished its own open handling.
			mFile.Load(this.Document);

		}

		protected override void OnSaved()
		{

			base.OnSaved();

		}
	}
}
