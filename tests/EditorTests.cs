/*
 * Exercises the spell-dictionary editors end to end. Each test writes a two-word XML file into a
 * random temp folder and opens it through Program.Open, which creates the editor and runs Init. It
 * then checks the grid, tool strip and info bar that the editor builds, as a user would see them.
 * SpellDictionaryManager.Shared.GlobalFolder is static, so its change in the last test stays for
 * later tests in the same process.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

using TELTATRO.AppKit;
using TELTATRO.CoreKit;
using TELTATRO.GridViewEditorKit;
using TELTATRO.SpellCheckKit;
using TELTATRO.SpellDictionaryEditorKit;

public class EditorTests
{
	/// <summary>
	/// xUnit makes a new instance for each test, so each test gets its own folder.
	/// </summary>
	private string mFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

	/// <summary>
	/// Subfolders in name, such as "global/a.mcdic", are created first; the first Word has Comment
	/// "c" and the second has none.
	/// </summary>
	private GridViewEditor Open(string name)
	{
		Url url = new Url(Path.Combine(mFolder, name));
		Directory.CreateDirectory(Path.GetDirectoryName(url.Path));
		File.WriteAllText(url.Path, "<D><Word Comment=\"c\">one</Word><Word>two</Word></D>");
		return (GridViewEditor)Program.Open(url);
	}

	/// <summary>
	/// Single throws unless OuterEditorBody holds exactly one grid.
	/// </summary>
	private static GridViewPaneView Grid(GridViewEditor editor)
	{
		return editor.OuterEditorBody.Controls.OfType<GridViewPaneView>().Single();
	}

	private static object[] Column(GridViewEditor editor, int index)
	{
		return Grid(editor).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[index].Value).ToArray();
	}

	private static void Click(GridViewEditor editor, string text)
	{
		// Needs exactly one ToolStrip among the editor's direct controls and one item with this
		// text.
		editor.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Single(i => i.Text == text).PerformClick();
	}

	[Fact]
	public void CreateEditorChoosesByOpenAsThenExtension()
	{
		Assert.IsType<SpellDictionaryEditor>(SpellDictionaryEditor.CreateEditor(new Url("a.mcdic")));
		Assert.IsType<IgnoredWordsEditor>(SpellDictionaryEditor.CreateEditor(new Url("a.mcign")));
		// OpenAs takes precedence over the extension: a.mcdic opened as mcign gives an
		// IgnoredWordsEditor, and opened as xml gives null.
		Assert.IsType<IgnoredWordsEditor>(SpellDictionaryEditor.CreateEditor(new Url("a.mcdic") { OpenAs = "mcign" }));
		Assert.Null(SpellDictionaryEditor.CreateEditor(new Url("a.mcdic") { OpenAs = "xml" }));
		Assert.Null(SpellDictionaryEditor.CreateEditor(new Url("a.txt")));
		Assert.IsType<IgnoredWordsEditor>(IgnoredWordsEditor.CreateEditor(new Url("a.mcign")));
		Assert.Null(IgnoredWordsEditor.CreateEditor(new Url("a.mcdic")));
	}

	[Fact]
	public void OpenShowsARowAWordAndLoadsTheDictionary()
	{
		SpellDictionaryEditor dictionary = (SpellDictionaryEditor)Open("a.mcdic");
		// The third column has an empty header.
		Assert.Equal(new[] { "Word", "Comment", "" }, Grid(dictionary).Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
		// The second Word has no Comment attribute, and XmlElement.GetAttribute gives "" for a
		// missing attribute.
		Assert.Equal(new[] { "c", "" }, Column(dictionary, 1));
		Assert.Equal(new[] { "one", "two" }, dictionary.Dictionary.Words);
		Assert.Equal(new[] { "one", "two" }, ((IgnoredWordsEditor)Open("a.mcign")).Dictionary.Words);
	}

	[Fact]
	public void AddMakesTheNewWordUniqueOnlyInTheIgnoredWordsEditor()
	{
		GridViewEditor dictionary = Open("a.mcdic");
		GridViewEditor ignored = Open("a.mcign");
		// Each editor gets two Adds. In the ignored-words editor, the second "NewWord" matches an
		// existing row, so MakeUnique tries start + 2, gets "NewWord2", finds no match and stops.
		// The dictionary editor keeps the duplicate.
		foreach (GridViewEditor editor in new[] { dictionary, ignored, dictionary, ignored })
			Click(editor, "Add");
		Assert.Equal(new[] { "one", "two", "NewWord", "NewWord" }, Column(dictionary, 0));
		Assert.Equal(new[] { "one", "two", "NewWord", "NewWord2" }, Column(ignored, 0));
	}

	[Fact]
	public void EditAndSaveWritesTheTypedValuesToTheFile()
	{
		GridViewEditor editor = Open("a.mcign");
		// Setting a cell value raises CellValueChanged, which copies the value into the row's
		// XmlNode; Save then writes the document back to the same path.
		Grid(editor).Rows[1].Cells[0].Value = "too";
		Grid(editor).Rows[1].Cells[1].Value = "typo";
		Click(editor, "Save");
		Assert.Contains("<Word Comment=\"typo\">too</Word>", File.ReadAllText(editor.StartUpUrl.Path));
	}

	[Fact]
	public void GlobalNoticeShowsOnlyUnderTheGlobalFolder()
	{
		SpellDictionaryManager.Shared.GlobalFolder = new Url(Path.Combine(mFolder, "global"));
		InfoBarControl info = (InfoBarControl)Open("global/a.mcdic").OuterEditorBody.Controls.Find("OutsideProject", false).Single();
		Assert.Equal("You are currently editing the global dictionary.", info.InfoText);
		// "global2" starts with the text "global" but is a sibling folder, so the check must treat
		// the global folder as a directory and not as a string prefix.
		Assert.Empty(Open("global2/a.mcdic").OuterEditorBody.Controls.Find("OutsideProject", false));
	}
}
