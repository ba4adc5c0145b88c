// Stand-in for the maker's TELTATRO.GridViewEditorKit: an editor that shows an XML file's row nodes in a grid.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

using TELTATRO.AppKit;

namespace TELTATRO.GridViewEditorKit
{
	public class GridViewPaneView : DataGridView
	{
		#region PROPERTIES

		public List<string> UniqueKeyColumns { get; } = new List<string>();
		#endregion
	}

	public abstract class GridViewEditor : Editor
	{
		private GridViewPaneView mView = new GridViewPaneView { Dock = DockStyle.Fill, AllowUserToAddRows = false };

		#region PROPERTIES

		public XmlDocument Document { get; } = new XmlDocument();

		public Panel OuterEditorBody { get; } = new Panel { Dock = DockStyle.Fill };
		#endregion

		protected abstract void LoadColumns(GridViewPaneView view);

		public abstract bool IsRow(XmlNode root);

		public abstract string CreateNewItemSource();

		public override void Init()
		{
			ToolStrip strip = new ToolStrip();

			LoadColumns(mView);
			BuildStandardToolStripItems(strip);
			OuterEditorBody.Controls.Add(mView);
			Controls.Add(OuterEditorBody);
			Controls.Add(strip);
			BuildInfoBar();

			Document.Load(StartUpUrl.Path);
			foreach (XmlNode node in Document.DocumentElement.ChildNodes)
				if (IsRow(node))
					AddRow(node);
			mView.CellValueChanged += OnCellValueChanged;
			OnOpened();
		}

		protected void LoadFillerColumn(GridViewPaneView view)
		{
			view.Columns.Add(new DataGridViewTextBoxColumn { ReadOnly = true, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
		}

		public virtual object GetColumn(XmlNode root, string attribute)
		{
			return attribute == "InnerText" ? root.InnerText : ((XmlElement)root).GetAttribute(attribute);
		}

		protected virtual void BuildStandardToolStripItems(ToolStrip strip)
		{
			strip.Items.Add("Add", null, delegate { AddItem(); });
			strip.Items.Add("Save", null, delegate { mView.EndEdit(); Document.Save(StartUpUrl.Path); OnSaved(); });
		}

		protected virtual void BuildInfoBar()
		{
		}

		protected virtual void OnOpened()
		{
		}

		protected virtual void OnSaved()
		{
		}

		protected virtual void MakeUnique(XmlNode node)
		{
			string key = mView.UniqueKeyColumns[0];
			string start = (string)GetColumn(node, key);
			for (int i = 2; mView.Rows.Cast<DataGridViewRow>().Any(row => Equals(row.Cells[key].Value, GetColumn(node, key))); i++)
				SetColumn(node, key, start + i);
		}

		private void AddRow(XmlNode node)
		{
			DataGridViewRow row = mView.Rows[mView.Rows.Add()];
			foreach (DataGridViewColumn column in mView.Columns)
				if (!column.ReadOnly)
					row.Cells[column.Index].Value = GetColumn(node, column.Name);
			row.Tag = node;
		}

		private void AddItem()
		{
			XmlDocumentFragment fragment = Document.CreateDocumentFragment();
			fragment.InnerXml = CreateNewItemSource();
			XmlNode node = Document.DocumentElement.AppendChild(fragment.FirstChild);
			MakeUnique(node);
			AddRow(node);
		}

		private void OnCellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			XmlNode node = (XmlNode)mView.Rows[e.RowIndex].Tag;
			if (node != null)
				SetColumn(node, mView.Columns[e.ColumnIndex].Name, (string)mView[e.ColumnIndex, e.RowIndex].Value ?? "");
		}

		private static void SetColumn(XmlNode node, string attribute, string value)
		{
			if (attribute == "InnerText")
				node.InnerText = value;
			else
				((XmlElement)node).SetAttribute(attribute, value);
		}
	}
}
