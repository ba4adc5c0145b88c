// The host application's part: opens the file given on the command line in the editor that claims it.
using System;
using System.Windows.Forms;

using TELTATRO.AppKit;
using TELTATRO.CoreKit;
using TELTATRO.SpellDictionaryEditorKit;

public static class Program
{
	/// <summary>
	/// Null when no editor claims the URL; the start-up URL is set before Init.
	/// </summary>
	public static Editor Open(Url url)
	{
		Editor editor = SpellDictionaryEditor.CreateEditor(url);
		if (editor != null)
		{
			editor.StartUpUrl = url;
			editor.Init();
		}
		return editor;
	}

	[STAThread]
	static void Main(string[] args)
	{
		// An optional second argument overrides the type, e.g. "a.mcdic mcign" opens the file as
		// ignored words.
		Url url = new Url(args[0]) { OpenAs = args.Length > 1 ? args[1] : null };
		Editor editor = Open(url);
		if (editor == null)
		{
			MessageBox.Show("No editor opens " + url.Path);
			return;
		}
		editor.Dock = DockStyle.Fill;
		Form form = new Form { Text = editor.TypeLabel };
		form.Controls.Add(editor);
		Application.Run(form);
	}
}
