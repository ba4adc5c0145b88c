/*
 * Shows a spell dictionary file as a grid, with the same layout as the ignored-words editor. Word
 * elements become rows, keyed on the InnerText column, with a Comment column beside it.
 * CreateEditor chooses between this editor and IgnoredWordsEditor, first from OpenAs and then,
 * only when OpenAs is empty, from the mcdic or mcign extension. OnOpened loads a SpellDictionary
 * from the Document. BuildInfoBar replaces the base info bar with a notice when the startup URL
 * lies inside the shared global dictionary folder.
 */
using System.Windows.Forms;
using System.Xml;
using System.Drawing;

using TELTATRO.CoreKit;
using TELTATRO.XmlKit;
using TELTATRO.AppKit;
using TELTATRO.GridViewEditorKit;
using TELTATRO.SpellCheckKit;


namespace TELTATRO.SpellDictionaryEditorKit
{
	public class SpellDictionaryEditor : GridViewEditor
	{
		/// <summary>
		/// Null until OnOpened runs; Dictionary returns this field.
		/// </summary>
		private SpellDictionary mFile;



		#region PROPERTIES

		public SpellDictionary Dictionary { get { return mFile; } }

		public override string RegistryRoot { get { return "SpellDictionaryEditor"; } }

		public override string TypeLabel { get { return LocalStrings.Get(3,  "Dictionary Editor"); } }
		#endregion

		public SpellDictionaryEditor()
		{
			this.HideExtension = true;
			this.SmallTypeImage = ExternalImageManager.Shared.GetSmallImageForExtension(new Url("Temp.mcdic"));
			
			this.HelpSystemCSHID = "Dictionary_Editor";
		}
	
		public static Editor CreateEditor(IUrl url)
		{
			// OpenAs "mcign" returns IgnoredWordsEditor from this factory as well. An empty OpenAs
			// on "x.mcdic" falls through to the extension checks and matches the second one. Any
			// other non-empty OpenAs gives null.
			if (url.OpenAs == "mcdic")
				return new SpellDictionaryEditor();
			else if (url.OpenAs == "mcign")
				return new IgnoredWordsEditor();

			if (string.IsNullOrEmpty(url.OpenAs) && url.HasExtensionIn("mcign"))
				return new IgnoredWordsEditor();
			
			if (string.IsNullOrEmpty(url.OpenAs) && url.HasExtensionIn("mcdic"))
				return new SpellDictionaryEditor();
			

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

			this.LoadFillerColumn (view);

			// Word text is the unique key, the same as in the ignored-words editor.
			view.UniqueKeyColumns.Add ("InnerText");
		}

		public override object GetColumn(XmlNode root, string attribute)
		{
			return base.GetColumn(root, attribute);
		}


		public override bool IsRow(XmlNode root)
		{
			return root.Name == "Word";
		}

		protected override void OnOpened()
		{
			base.OnOpened();

			mFile = new SpellDictionary ();
			// Each open replaces mFile with a new SpellDictionary read from Document.
			mFile.Load(this.Document);


		}

		protected override void BuildStandardToolStripItems(ToolStrip strip)
		{
			base.BuildStandardToolStripItems(strip);
		}

		protected override void Dispose (bool disposing)
		{
			base.Dispose (disposing);


		}

		public override string CreateNewItemSource()
		{
			return new XmlNodeCreator("Word") { Node = { InnerText = "NewWord" } }.ToString();
		}

		public override void Init()
		{
			base.Init();
		}

		protected override void BuildInfoBar()
		{
			// Files outside the global folder fall through to the base info bar.
			if (SpellDictionaryManager.Shared.GlobalFolder.IsPrefixOf (this.StartUpUrl))
			{
				// Find searches only the direct children of OuterEditorBody by name, so a repeated
				// BuildInfoBar call does not add a second bar.
				if (this.OuterEditorBody.Controls.Find ("OutsideProject", false).Length == 0)
				{
					InfoBarControl info = new InfoBarControl (); 

					info.Height = 25; 
					info.BackColor = Color.PapayaWhip; 
					info.TextBox.BackColor = Color.PapayaWhip; 
					info.Visible = true;
					info.InfoText = LocalStrings.Get (5, "You are currently editing the global dictionary.");
					// This name must match the key used in the Find call above.
					info.Name="OutsideProject";
					this.OuterEditorBody.Controls.Add (info);
				}
			}
			else
				base.BuildInfoBar ();
		}
		protected override void MakeUnique(XmlNode node)
		{
		}
	}
}
