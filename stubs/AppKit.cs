// Stand-in for the maker's TELTATRO.AppKit: the editor control a host shows, type images (none ship) and the info bar.
using System.Drawing;
using System.Windows.Forms;

using TELTATRO.CoreKit;

namespace TELTATRO.AppKit
{
	public abstract class Editor : UserControl
	{
		#region PROPERTIES

		public bool HideExtension { get; set; }

		public Image SmallTypeImage { get; set; }

		public string HelpSystemCSHID { get; set; }

		public IUrl StartUpUrl { get; set; }

		public abstract string RegistryRoot { get; }

		public abstract string TypeLabel { get; }
		#endregion

		public abstract void Init();
	}

	public class ExternalImageManager
	{
		public static readonly ExternalImageManager Shared = new ExternalImageManager();

		public Image GetSmallImageForExtension(IUrl url)
		{
			return new Bitmap(16, 16);
		}
	}

	public class InfoBarControl : UserControl
	{
		#region PROPERTIES

		public TextBox TextBox { get; } = new TextBox { ReadOnly = true, BorderStyle = BorderStyle.None, Dock = DockStyle.Fill };

		public string InfoText { get { return TextBox.Text; } set { TextBox.Text = value; } }
		#endregion

		public InfoBarControl()
		{
			Dock = DockStyle.Top;
			Controls.Add(TextBox);
		}
	}
}
