// Stand-in for the DevExpress WinForms suite: XtraEditors.ComboBoxEdit, ImageComboBoxEdit, FontEdit
// and LookUpEdit, with Controls.ImageComboBoxItem, ImageComboBoxItemCollection, LookUpColumnInfo
// and LookUpColumnInfoCollection, ComboBoxItemCollection, ShowDropDown and TextEditStyles, built on
// the Windows Forms ComboBox of PopupBaseEdit.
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

		protected internal override void OnPropertiesChanged()
		{
			base.OnPropertiesChanged();
			if (!(this is ImageComboBoxEdit) && !(this is FontEdit)) SetListItems(Properties.Items.ToArray());
		}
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

	/// <summary>
	/// The items of a combo box, kept in the list its settings give (an image combo's own items);
	/// a change tells the owning settings.
	/// </summary>
	public partial class ComboBoxItemCollection
	{
		readonly IList list;
		readonly Action changed;

		public ComboBoxItemCollection(IList list, Action changed)
		{
			this.list = list;
			this.changed = changed;
		}

		public int Count => list.Count;
		public object this[int index] => list[index];

		public void Add(object item) { list.Add(item); changed(); }
		public void Insert(int index, object item) { list.Insert(index, item); changed(); }
		public void Clear() { list.Clear(); changed(); }
		public object[] ToArray() => list.Cast<object>().ToArray();
	}

	public enum ShowDropDown { Never, SingleClick, DoubleClick }

	public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
}

namespace DevExpress.XtraEditors.Repository
{
	/// <summary>
	/// The items of a combo, with how a null value shows and whether text can be typed.
	/// </summary>
	public partial class RepositoryItemComboBox : RepositoryItemButtonEdit
	{
		ComboBoxItemCollection items;

		public ComboBoxItemCollection Items => items ?? (items = new ComboBoxItemCollection(ItemList, OnPropertiesChanged));

		protected virtual IList ItemList => new List<object>();

		public DevExpress.Utils.DefaultBoolean AllowNullInput { get; set; }
		public ShowDropDown ShowDropDown { get; set; }
		public TextEditStyles TextEditStyle { get; set; }
	}

	public partial class RepositoryItemImageComboBox : RepositoryItemComboBox
	{
		public RepositoryItemImageComboBox()
		{
			Items = new ImageComboBoxItemCollection(OnPropertiesChanged);
		}

		public new ImageComboBoxItemCollection Items { get; }

		protected override IList ItemList => Items;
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
