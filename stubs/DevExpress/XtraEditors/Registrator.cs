// Stand-in for the DevExpress WinForms suite: XtraEditors.Registrator (the editor registry, by which
// an editor gets the settings class registered under its EditorTypeName), with the view info and
// painter types a registration names; built on Windows Forms.
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Registrator
{
	/// <summary>An editor's registration: its name and settings (repository item) type.</summary>
	public partial class EditorClassInfo
	{
		public EditorClassInfo(string name, Type editorType, Type propertiesType, Type viewInfoType, BaseEditPainter painter, bool designTimeVisible, Image image)
		{
			Name = name;
			PropertiesType = propertiesType;
		}

		public string Name { get; }
		public Type PropertiesType { get; }
	}

	public partial class EditorRegistrationInfo
	{
		public static EditorRegistrationInfo Default { get; } = new EditorRegistrationInfo();

		public List<EditorClassInfo> Editors { get; } = new List<EditorClassInfo>();

		/// <summary>New settings of the type registered under the editor name; null when none is.</summary>
		internal RepositoryItem CreateRepositoryItem(string editorTypeName)
		{
			EditorClassInfo info = Editors.Find(i => i.Name == editorTypeName);
			return info == null ? null : (RepositoryItem)Activator.CreateInstance(info.PropertiesType, true);
		}
	}

	/// <summary>Names the static method that registers a custom editor.</summary>
	[AttributeUsage(AttributeTargets.Class)]
	public partial class UserRepositoryItemAttribute : Attribute
	{
		public UserRepositoryItemAttribute(string registerMethodName)
		{
		}
	}
}

namespace DevExpress.XtraEditors.Drawing
{
	public partial class BaseEditPainter
	{
	}

	public partial class ButtonEditPainter : BaseEditPainter
	{
	}
}

namespace DevExpress.XtraEditors.ViewInfo
{
	public partial class BaseSpinEditViewInfo
	{
	}
}
