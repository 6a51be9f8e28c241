using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NorviTec.Cls;

namespace NorviTec.Forms
{
	/// <summary>
	/// Výběr šablony nového dokumentu. The configured "Template.*" keys are shown without their
	/// prefix; SelectedItem is the chosen key's value, the template name that NewDoc loads.
	/// </summary>
	public class SelectTemplateF : Form
	{
		private const string KeyPrefix = "Template.";

		private readonly ListBox lbTemplates = new ListBox();
		private readonly List<string> values = new List<string>();

		public string SelectedItem
		{
			get { return lbTemplates.SelectedIndex < 0 ? null : values[lbTemplates.SelectedIndex]; }
		}

		public SelectTemplateF()
		{
			Text = "Nový dokument - výběr šablony";
			FormBorderStyle = FormBorderStyle.SizableToolWindow;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(520, 320);

			lbTemplates.Dock = DockStyle.Fill;
			lbTemplates.IntegralHeight = false;
			lbTemplates.DoubleClick += (s, e) => { if (lbTemplates.SelectedIndex >= 0) DialogResult = DialogResult.OK; };

			Controls.Add(lbTemplates);
			DialogButtons.Add(this, true);
		}

		/// <summary>
		/// Returns false when none of the keys names a configured template.
		/// </summary>
		public bool Init(List<string> keys)
		{
			Dictionary<string, string> docs = Config.GetAvailDocs();
			lbTemplates.Items.Clear();
			values.Clear();
			foreach (string key in keys ?? new List<string>())
			{
				string value;
				if (!docs.TryGetValue(key, out value))
					continue;
				lbTemplates.Items.Add(key.StartsWith(KeyPrefix) ? key.Substring(KeyPrefix.Length) : key);
				values.Add(value);
			}
			if (values.Count == 0)
				return false;
			lbTemplates.SelectedIndex = 0;
			return true;
		}
	}
}
