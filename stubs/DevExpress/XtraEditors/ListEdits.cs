// Stand-in for the DevExpress WinForms suite: XtraEditors.ComboBoxEdit, ImageComboBoxEdit, FontEdit
// and LookUpEdit, with Controls.ImageComboBoxItem, ImageComboBoxItemCollection, LookUpColumnInfo
// and LookUpColumnInfoCollection, built on the Windows Forms ComboBox of PopupBaseEdit.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public partial class ComboBoxEdit : PopupBaseEdit
	{
		protected override RepositoryItem CreateRepositoryItem()
		{
			return new RepositoryItemComboBox();
		}

		public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;
	}

	/// <summary>
	/// Lists Properties.Items by their description; the edit value is the chosen item's Value.
	/// </summary>
	public partial class ImageComboBoxEdit : ComboBoxEdit
	{
		protected override RepositoryItem CreateRepositoryItem()
		{
			return new RepositoryItemImageComboBox();
		}

		public new RepositoryItemImageComboBox Properties => (RepositoryItemImageComboBox)base.Properties;

		protected override object ItemValue(object item)
		{
			return ((ImageComboBoxItem)item).Value;
		}

		protected internal override void OnPropertiesChanged()
		{
			base.OnPropertiesChanged();
			SetListItems(Properties.Items.ToArray());
		}
	}

	/// <summary>
	/// Lists the installed font families; the edit value is a family name, chosen or typed.
	/// </summary>
	public partial class FontEdit : ComboBoxEdit
	{
		public FontEdit()
		{
			TextEditable = true;
			using (InstalledFontCollection fonts = new InstalledFontCollection())
				SetListItems(fonts.Families.Select(f => f.Name).ToArray());
		}

		protected override RepositoryItem CreateRepositoryItem()
		{
			return new RepositoryItemFontEdit();
		}

		public new RepositoryItemFontEdit Properties => (RepositoryItemFontEdit)base.Properties;
	}

	/// <summary>
	/// Lists the rows of Properties.DataSource by their DisplayMember; the edit value is the chosen
	/// row's ValueMember. An empty or unknown member stands for the row itself.
	/// </summary>
	public partial class LookUpEdit : PopupBaseEdit
	{
		protected override RepositoryItem CreateRepositoryItem()
		{
			return new RepositoryItemLookUpEdit();
		}

		public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)base.Properties;

		protected override object ItemValue(object item)
		{
			return ((LookUpRow)item).Member(Properties.ValueMember);
		}

		protected internal override void OnPropertiesChanged()
		{
			base.OnPropertiesChanged();
			object source = Properties.DataSource;
			IListSource listSource = source as IListSource;
			IEnumerable rows = listSource != null ? listSource.GetList() : source as IEnumerable;
			List<LookUpRow> items = new List<LookUpRow>();
			if (rows != null)
				foreach (object row in rows)
					items.Add(new LookUpRow(this, row));
			SetListItems(items);
		}

		sealed class LookUpRow
		{
			readonly LookUpEdit owner;
			readonly object row;

			public LookUpRow(LookUpEdit owner, object row)
			{
				this.owner = owner;
				this.row = row;
			}

			public object Member(string name)
			{
				PropertyDescriptor property = string.IsNullOrEmpty(name) ? null : TypeDescriptor.GetProperties(row).Find(name, true);
				return property == null ? row : property.GetValue(row);
			}

			public override string ToString()
			{
				return Convert.ToString(Member(owner.Properties.DisplayMember));
			}
		}
	}
}

namespace DevExpress.XtraEditors.Controls
{
	/// <summary>
	/// An item of an image combo: the text it is listed by and the value choosing it gives.
	/// </summary>
	public partial class ImageComboBoxItem
	{
		public string Description { get; set; }
		public object Value { get; set; }

		public override string ToString()
		{
			return Description;
		}
	}

	/// <summary>
	/// The items of an image combo; a change tells the owning settings.
	/// </summary>
	public partial class ImageComboBoxItemCollection : Collection<ImageComboBoxItem>
	{
		readonly Action changed;

		public ImageComboBoxItemCollection(Action changed)
		{
			this.changed = changed;
		}

		protected override void InsertItem(int index, ImageComboBoxItem item) { base.InsertItem(index, item); changed(); }
		protected override void SetItem(int index, ImageComboBoxItem item) { base.SetItem(index, item); changed(); }
		protected override void RemoveItem(int index) { base.RemoveItem(index); changed(); }
		protected override void ClearItems() { base.ClearItems(); changed(); }
	}

	/// <summary>
	/// A column of a lookup's list, by the field it shows.
	/// </summary>
	public partial class LookUpColumnInfo
	{
		public LookUpColumnInfo(string fieldName)
		{
			FieldName = fieldName;
		}

		public string FieldName { get; set; }
	}

	public partial class LookUpColumnInfoCollection : Collection<LookUpColumnInfo>
	{
	}
}

namespace DevExpress.XtraEditors.Repository
{
	public partial class RepositoryItemComboBox : RepositoryItemButtonEdit
	{
	}

	public partial class RepositoryItemImageComboBox : RepositoryItemComboBox
	{
		public RepositoryItemImageComboBox()
		{
			Items = new ImageComboBoxItemCollection(OnPropertiesChanged);
		}

		public ImageComboBoxItemCollection Items { get; }
	}

	public partial class RepositoryItemFontEdit : RepositoryItemComboBox
	{
	}

	/// <summary>
	/// The lookup's rows and the members it shows and returns; the list is rebuilt when one of
	/// them changes.
	/// </summary>
	public partial class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
	{
		object dataSource;
		string displayMember = string.Empty;
		string valueMember = string.Empty;

		public object DataSource
		{
			get { return dataSource; }
			set { dataSource = value; OnPropertiesChanged(); }
		}

		public string DisplayMember
		{
			get { return displayMember; }
			set { displayMember = value; OnPropertiesChanged(); }
		}

		public string ValueMember
		{
			get { return valueMember; }
			set { valueMember = value; OnPropertiesChanged(); }
		}

		public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();

		public bool ShowHeader { get; set; } = true;
	}
}
