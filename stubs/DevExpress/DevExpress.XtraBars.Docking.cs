// Stand-in for the DevExpress WinForms suite: XtraBars.Docking (DockManager with its dock panels, and the
// layout of the form's dock panels saved to and restored from XML with a layout version, which is
// empty here), built on Windows Forms.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Docking
{
	public partial class DockPanel : Panel
	{
		public Guid ID { get; } = Guid.NewGuid();
	}

	public partial class DockManagerSerializationOptions
	{
		public bool RestoreDockPanelsText { get; set; } = true;
	}

	public partial class DockManager : System.ComponentModel.Component
	{
		public DockManager(ContainerControl form) { Form = form; }

		public ContainerControl Form { get; }
		public DockManagerSerializationOptions SerializationOptions { get; } = new DockManagerSerializationOptions();

		public event LayoutAllowEventHandler BeforeLoadLayout;
		public event LayoutUpgradeEventHandler LayoutUpgrade;

		IEnumerable<DockPanel> Panels => Form.Controls.OfType<DockPanel>();

		public void SaveLayoutToStream(Stream stream)
		{
			var root = new XElement("DockManager", new XAttribute("LayoutVersion", string.Empty),
				Panels.Select(p => new XElement("Panel", new XAttribute("ID", p.ID), new XAttribute("Text", p.Text ?? string.Empty),
					new XAttribute("Dock", p.Dock), new XAttribute("Width", p.Width), new XAttribute("Height", p.Height),
					new XAttribute("Visible", p.Visible))));
			var writer = new StreamWriter(stream);
			writer.Write(root.ToString());
			writer.Flush();
		}

		public void SaveLayoutToXml(string xmlFile)
		{
			using (var stream = File.Create(xmlFile)) SaveLayoutToStream(stream);
		}

		/// <summary>
		/// BeforeLoadLayout may refuse the layout; otherwise each saved panel gets its dock, size and
		/// visibility back (its text too when the options allow), then LayoutUpgrade fires when the
		/// layout's version is not the empty one of this manager.
		/// </summary>
		public void RestoreLayoutFromStream(Stream stream)
		{
			var root = XElement.Load(new StreamReader(stream));
			string version = (string)root.Attribute("LayoutVersion") ?? string.Empty;
			var allow = new LayoutAllowEventArgs(version);
			BeforeLoadLayout?.Invoke(this, allow);
			if (!allow.Allow) return;
			foreach (var e in root.Elements("Panel"))
			{
				var panel = Panels.FirstOrDefault(p => p.ID == (Guid)e.Attribute("ID"));
				if (panel == null) continue;
				panel.Dock = (DockStyle)Enum.Parse(typeof(DockStyle), (string)e.Attribute("Dock"));
				panel.Width = (int)e.Attribute("Width");
				panel.Height = (int)e.Attribute("Height");
				panel.Visible = (bool)e.Attribute("Visible");
				if (SerializationOptions.RestoreDockPanelsText) panel.Text = (string)e.Attribute("Text");
			}
			if (version != string.Empty)
				LayoutUpgrade?.Invoke(this, new LayoutUpgradeEventArgs(version));
		}

		public void RestoreLayoutFromXml(string xmlFile)
		{
			using (var stream = File.OpenRead(xmlFile)) RestoreLayoutFromStream(stream);
		}
	}
}
