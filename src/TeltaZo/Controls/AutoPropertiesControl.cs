/*
 * A DevExpress property grid that builds its rows from a list of selected objects and from
 * definition tables supplied by an onInit callback. Reset() saves data, clears highlights, rows
 * and the field lookups, then asks onInit for an OnInitArgs and copies its definitions, accept and
 * reject sets, prefix and objects into instance state before calling Rebuild with the args' scale
 * map. Reset(args) does the same from caller-supplied args but skips the saving, clearing and
 * callback steps. AddGroupRows, AddFieldRow and AddCategoryRow create the rows, recursing through
 * sections and groups and recording each editor row by field name. Item header rows draw a
 * trailing icon, and a click on that icon deletes the item, rereads the field and refreshes the
 * captions of the remaining sections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.IO;

using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Runtime.Serialization.Formatters;

using DevExpress.XtraBars ;
using DevExpress.Data;
using DevExpress.Utils;

using DevExpress.XtraLayout; 

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Filtering;


using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;

using DevExpress.LookAndFeel;
using DevExpress.Skins;

using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;


using DaltaraLib;

namespace TeltaZo.Controls
{
    public partial class AutoPropertiesControl : PropertyGridControl, ISupportInitialize
    {
        private static string sharedName;
        private static BindingFlags propertyFlags;

        /// <summary>
        /// Built once in the static constructor from config values, with both leading arguments
        /// null.
        /// </summary>
        private static readonly AutoFieldsControl.ClassDefinitionAttribute defaultClassDefinition;

        /// <summary>
        /// Shared by all instances and created lazily on the first draw of an item header row.
        /// </summary>
        private static Bitmap headerIcon;
        private List<Field> fields = new List<Field>();
        /// <summary>
        /// Scale map passed to Field.ReadValue; Renew (when given null), OnResize and the
        /// header-icon click reuse it.
        /// </summary>
        private Dictionary<object, double> scales;
        private Dictionary<string, AutoFieldsControl.DataDefinitionAttribute> fieldDefinitions;
        private Dictionary<string, AutoFieldsControl.ClassDefinitionAttribute> classDefinitions;
        private List<string> attributeKeys;
        internal bool ignoreChanges;
        /// <summary>
        /// Name sets taken from the init args on every Reset.
        /// </summary>
        private HashSet<string> acceptedNames;
        private HashSet<string> rejectedNames;
        private string prefix;
         bool ignoreClassName;
        /// <summary>
        /// Lookups keyed by field name; Reset() empties them, but Reset(args) leaves them as they
        /// are.
        /// </summary>
        private Dictionary<string, Field> fieldsByName = new Dictionary<string, Field>();
        private Dictionary<string, EditorRow> rowsByName = new Dictionary<string, EditorRow>();
        /// <summary>
        /// Every entry gets Highlight(null) and the list is emptied on Reset() and when the handle
        /// is destroyed.
        /// </summary>
        private List<ICanHighlightField> highlightFields = new List<ICanHighlightField>();
        private static int defaultModifiedTime ;

        /// <summary>
        /// Copied from the static default at construction, so changing DefaultModifiedTime later
        /// only affects controls created afterwards.
        /// </summary>
        private int modifiedTime = AutoPropertiesControl.DefaultModifiedTime;

        /// <summary>
        /// 延时初始化
        /// </summary>
        private bool delayInitialization;
        private List<object> selectedObjectList = new List<object>();
        private Type objectType;
        private Timer timer;
        private DateTime lastTime;
        private Control pendingEditor;
        /// <summary>
        /// Supplies the OnInitArgs for Reset(); while it is null, Reset() leaves the grid empty
        /// with an empty selection.
        /// </summary>
        private OnInitEvent onInit;
        private EventHandler changedHandler;

        public AutoFieldsControl.OnChangeFieldEvent _onChangeField;
		private AutoFieldsControl.OnPopulateSelectEvent onPopulateSelect;
        private OnDefaultValueEvent onDefaultValue;
        private OnVisibleEvent onVisible;
        private OnCustomClickEvent onCustomClick;

        /// <summary>
        /// In design mode only AutoGenerateRows and Editable are applied; the remaining view
        /// options and both event handlers are wired only at run time.
        /// </summary>
        public AutoPropertiesControl()
            : base()
        {
            this.AutoGenerateRows = BaseLibNet2020.ConfigStream.UncheckDisk(10412) != 0;
            this.OptionsBehavior.Editable = BaseLibNet2020.ConfigStream.UncheckDisk(10416) != 0;

            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime) 
                return;

            this.OptionsView.LevelIndent = BaseLibNet2020.ConfigStream.UncheckDisk(10420);
            this.OptionsView.ShowFocusedFrame = BaseLibNet2020.ConfigStream.UncheckDisk(10424) != 0;

            this.OptionsBehavior.PropertySort = (DevExpress.XtraVerticalGrid.PropertySort)BaseLibNet2020.ConfigStream.UncheckDisk(10428);
            this.CustomPropertyDescriptors += new CustomPropertyDescriptorsEventHandler(OnCustomPropertyDescriptors);
            this.FocusedRowChanged += new FocusedRowChangedEventHandler(OnFocusedRowChanged);
        }

        /// <summary>
        /// Runs once, before the first instance is created or any static member is used, so every
        /// instance starts from the same default class definition and modified time.
        /// </summary>
        static AutoPropertiesControl()
        {
            defaultClassDefinition = new AutoFieldsControl.ClassDefinitionAttribute(null, null, BaseLibNet2020.ConfigStream.UncheckDisk(10432), BaseLibNet2020.ConfigStream.UncheckDisk(10436) != 0, BaseLibNet2020.ConfigStream.UncheckDisk(10440), BaseLibNet2020.ConfigStream.UncheckDisk(10444) != 0, BaseLibNet2020.ConfigStream.UncheckDisk(10448) != 0, BaseLibNet2020.ConfigStream.UncheckDisk(10452) != 0, BaseLibNet2020.ConfigStream.UncheckDisk(10456) != 0, BaseLibNet2020.ConfigStream.UncheckDisk(10460));

            defaultModifiedTime = BaseLibNet2020.ConfigStream.UncheckDisk(10464) ;
        }

        protected override void DestroyHandle()
        {
            base.DestroyHandle();
            // Runs after the base teardown, so each registered field is told to drop its highlight
            // whenever the grid's handle goes away.
            ClearHighlightFields();
        }

        /// <summary>
        /// Calls Highlight(null) on each entry in list order and then empties the list; with no
        /// entries it only clears the list.
        /// </summary>
        private void ClearHighlightFields()
        {
            var items = highlightFields.GetEnumerator();
            try
            {
                while (items.MoveNext())
                    items.Current.Highlight(null);
            }
            finally
            {
                items.Dispose();
            }

            highlightFields.Clear();
        }

        protected override void OnLoaded()
        {
            base.OnLoaded();
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime) 
                return;

            // Applies PropertySort again from a different config entry than the constructor uses,
            // so this value wins once the control is loaded.
            this.OptionsBehavior.PropertySort = (DevExpress.XtraVerticalGrid.PropertySort)BaseLibNet2020.ConfigStream.UncheckDisk(9128);
        }

        public static int DefaultModifiedTime
        {
            get { return defaultModifiedTime; }
            set { defaultModifiedTime = value; }
        }

        public int minModifiedTime
        {
            get { return modifiedTime; }
            set { modifiedTime = value; }
        }

        /// <summary>
        /// Called after onInit has filled the args and before any of them are copied, so an
        /// override can still change what Reset() uses.
        /// </summary>
        protected virtual void AfterOnInit(OnInitArgs args) { }

        public void Reset()
        {
            // SaveData runs first, while the old rows and fields still exist; the clearing below
            // would otherwise discard them beforehand.
            this.SaveData();
            ClearHighlightFields();
			

            this.selectedObjects = new List<object>();
            this.Rows.Clear();

            fields.Clear();
            fieldsByName.Clear();
            rowsByName.Clear();

            if (onInit == null)
                return;

            OnInitArgs initArgs = new OnInitArgs();
            onInit(this, initArgs);
            AfterOnInit(initArgs);

            fieldDefinitions = initArgs.vFields;
            classDefinitions = initArgs.vClasses;
            attributeKeys = initArgs.vAttributeKeys;
            acceptedNames = initArgs.vAccept;
            rejectedNames = initArgs.vReject;
            prefix = initArgs.prefix;
             ignoreClassName = initArgs.ignoreClassName;
            this.selectedObjects = new List<object>();
            // obj takes precedence over objs: with obj = A and objs = [B, C], the selection
            // becomes just [A].
            if (initArgs.obj != null)
                this.selectedObjects.Add(initArgs.obj);
            else if (initArgs.objs != null)
                this.selectedObjects.AddRange(initArgs.objs);
            
            Rebuild(initArgs.vScale);
        }

        /// <summary>
        /// Unlike Reset(), this overload does not call SaveData, clear highlights, empty the field
        /// and row lookups, or invoke onInit and AfterOnInit.
        /// </summary>
        public void Reset(OnInitArgs args)
        {
            this.Rows.Clear();
            this.selectedObjects = new List<object>();
            fieldDefinitions = args.vFields;
            classDefinitions = args.vClasses;
            attributeKeys = args.vAttributeKeys;
            acceptedNames = args.vAccept;
            rejectedNames = args.vReject;
            prefix = args.prefix;
             ignoreClassName = args.ignoreClassName;
            if (args.obj != null)
                this.selectedObjects.Add(args.obj);
            else if (args.objs != null)
                this.selectedObjects.AddRange(args.objs);
            Rebuild(args.vScale);
        }

        public void Renew(Dictionary<object, double> vScale = null)
        {
            // Rebuilding is skipped when there is nothing to edit or when the count of
            // selectedObjects is above a threshold, so calling Renew with a large selection keeps the
            // current rows.
            if (this.selectedObjects == null || this.selectedObjects.Count > BaseLibNet2020.ConfigStream.UncheckDisk(9132))
                return;

            // A null argument falls back to the stored scale map.
            Rebuild(vScale ?? scales);
        }

        /// <summary>
        /// Nothing is prepared here; all setup happens in EndInit.
        /// </summary>
        public override void BeginInit()
        {
            
        }

        /// <summary>
        /// As the ISupportInitialize end call, this is where a non-delayed control first runs
        /// Reset; with delayInit set, Reset must be called explicitly.
        /// </summary>
        public override void EndInit()
        {
            // Setup is skipped under the same condition as in the constructor, or when
            // delayInit is set on this control.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || this.delayInit)
                return;

            this.Reset();
        }

        /// <summary>
        /// 延时初始化
        /// </summary>
        [DefaultValue(false)]
        public bool delayInit
        {
            get { return delayInitialization; }
            set { delayInitialization = value; }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // The clicked header row is stored in match so that its Matches predicate can locate
            // the section to remove below.
            HeaderRowMatch match = new HeaderRowMatch();
            base.OnMouseDown(e);
            VGridHitInfo hitInfo = this.CalcHitInfo(e.Location);
            if (hitInfo.Row != null)
            {
                BaseRow row = hitInfo.Row;
                match.row = row as ItemHeaderRow;
                if (match.row != null)
                {
                    ItemHeaderRow headerRow = match.row;
                    // row.rect is the icon rectangle stored while drawing the header, so a click
                    // only lands on the icon after that row has been painted at least once.
                    if (headerRow.rect.Contains(e.Location))
                    {
                        // When Delete returns false, the click changes nothing.
                        if (!headerRow.item.Delete())
                            return;
                        // The header's parent row Tag is cast to Field and the field is reread
                        // with the stored scales before its rows are touched.
                        Field field = headerRow.ParentRow.Tag as Field;
                        field.ReadValue(scales, BaseLibNet2020.ConfigStream.UncheckDisk(9136) != 0);
                        // The header row leaves the grid and the section selected by match.Matches
                        // leaves field.sections, keeping both in step.
                        headerRow.ParentRow.ChildRows.Remove(headerRow);
                        field.sections.Remove(field.sections.Find(new Predicate<ItemSection>(match.Matches)));

                        // Each remaining section header has its caption reset from its item's
                        // title.
                        var sections = field.sections.GetEnumerator();
                        try
                        {
                            while (sections.MoveNext())
                            {
                                ItemSection section = sections.Current;
                                section.header.Properties.Caption = section.item.title;
                            }
                        }
                        finally
                        {
                            sections.Dispose();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rows other than item headers keep the default drawing.
        /// </summary>
        protected override void RaiseCustomDrawRowHeaderCell(DevExpress.XtraVerticalGrid.Events.CustomDrawRowHeaderCellEventArgs e)
        {
            ItemHeaderRow row = e.Row as ItemHeaderRow;
            if (row == null)
            {
                base.RaiseCustomDrawRowHeaderCell(e);
                return;
            }

            if (headerIcon == null)
                headerIcon = new Bitmap(BaseLibNet2020.AddinStream.UncheckDisk(7620));

            Rectangle bounds = e.Bounds;
            int side = bounds.Height;
            // The icon area takes a config factor times the row height; for a cell 200 wide and 20
            // high, the text gets 200 minus the factor times 20, truncated to int.
            int textWidth = bounds.Width - (int)(BaseLibNet2020.ConfigStream.ub(9140) * side);
            Rectangle textBounds = new Rectangle(bounds.Location, new Size(textWidth, side));
            int iconLeft = textBounds.Right + BaseLibNet2020.ConfigStream.UncheckDisk(9148);
            // This rectangle is the icon's hit area that OnMouseDown tests, so it only becomes
            // valid once the row has been painted.
            row.rect = new Rectangle(iconLeft, bounds.Top + BaseLibNet2020.ConfigStream.UncheckDisk(9152), side - BaseLibNet2020.ConfigStream.UncheckDisk(9156), side - BaseLibNet2020.ConfigStream.UncheckDisk(9160));
            // The derived font is disposed as soon as the caption is drawn.
            using (Font font = new Font(e.Appearance.Font, (FontStyle)BaseLibNet2020.ConfigStream.UncheckDisk(9164)))
                e.Cache.DrawString(e.Caption, font, e.Appearance.GetForeBrush(e.Cache), textBounds, e.Appearance.GetStringFormat());
            e.Cache.DrawImage(headerIcon, row.rect);
            e.Handled = BaseLibNet2020.ConfigStream.UncheckDisk(9168) != 0;
        }

        /// <summary>
        /// Callers can change the list's contents but cannot replace the list itself; Reset does.
        /// </summary>
        public List<object> selectedObjects
        {
            get { return selectedObjectList; }
            internal set { selectedObjectList = value; }
        }

        /// <summary>
        /// Rows are rebuilt on every resize with the current scales, except in design mode.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (DesignMode)
                return;

            Rebuild(scales);
        }

        /// <summary>
        /// Creates one editor row from the field's editor properties, label, lock, visibility and
        /// enabled state, adds it to rows, then recursively adds rows for the field's sections and
        /// group members beneath it.
        /// </summary>
        private void AddFieldRow(VGridRows rows, Field field)
        {
            // The row name is the field member's name with a fixed suffix appended.
            EditorRow editorRow = new EditorRow(string.Concat(field.fi.Name, BaseLibNet2020.AddinStream.UncheckDisk(8398)));
            editorRow.Properties.RowEdit = field.editor.Properties;
            editorRow.Properties.Caption = field.label;
            editorRow.Properties.ReadOnly = new bool?(field.locked);
            editorRow.Visible = field.visible;
            editorRow.Tag = field.editor.Tag;
            editorRow.Expanded = BaseLibNet2020.ConfigStream.UncheckDisk(9220) != 0;
            editorRow.Enabled = field.enabled;
            // The row is stored on the field before children are added, because the child and
            // group rows below are placed under field.row.
            field.row = editorRow;
            // rowsByName is keyed by field.fieldName, so each field's editor row can be looked up
            // again later by that name.
            rowsByName[field.fieldName] = editorRow;
            rows.Add(editorRow);
            // Each section becomes a category header row under this editor row, and the section's
            // fields are added under that header by recursion.
            if (field.sections != null)
            {
                var sections = field.sections.GetEnumerator();
                try
                {
                    while (sections.MoveNext())
                    {
                        ItemSection section = sections.Current;
                        CategoryRow categoryRow = section.CreateHeaderRow();
                        categoryRow.OptionsRow.AllowFocus = BaseLibNet2020.ConfigStream.UncheckDisk(9224) != 0;
                        categoryRow.Expanded = BaseLibNet2020.ConfigStream.UncheckDisk(9228) != 0;
                        editorRow.ChildRows.Add(categoryRow);
                        var children = section.fields.GetEnumerator();
                        try
                        {
                            while (children.MoveNext())
                                AddFieldRow(categoryRow.ChildRows, children.Current);
                        }
                        finally
                        {
                            children.Dispose();
                        }
                    }
                }
                finally
                {
                    sections.Dispose();
                }
            }

            if (field.group != null)
            {
                // Children in field.group are laid out only when their count is above a threshold.
                if (field.group.fields.Count > BaseLibNet2020.ConfigStream.UncheckDisk(9232))
                {
                    // The number of distinct labels decides whether group label rows are worth
                    // inserting at all.
                    int groupCount = field.group.fields.Select(j => j.label).Distinct().Count();
                    // lastGroup starts empty, so children whose group name resolves to empty get
                    // no label row; for group names "", "", "X" only one row, "X", is inserted,
                    // before the third child.
                    string lastGroup = string.Empty;
                    // Sorting by label then position keeps children with the same label together,
                    // so a group label row is inserted only when the group changes.
                    var sortedFields = field.group.fields.OrderBy(j => j.label).
                        ThenBy(j => j.position).GetEnumerator();
                    try
                    {
                        while (sortedFields.MoveNext())
                        {
                            Field child = sortedFields.Current;
                            // A null groupLabel yields an empty group name, as does a null result
                            // from BuilderQuery.
                            string groupLabel = child.definition.groupLabel;
                            string groupName = (groupLabel == null ? null : SirioBase.SirioUti.BuilderQuery(groupLabel, BaseLibNet2020.ConfigStream.UncheckDisk(9236) != 0, true, null)) ?? string.Empty;
                            // groupCount counts distinct child labels, while the inserted rows
                            // follow each child's definition.groupLabel.
                            if (lastGroup != groupName && groupCount > BaseLibNet2020.ConfigStream.UncheckDisk(9240))
                            {
                                lastGroup = groupName;
                                field.row.ChildRows.Add(new CategoryRow(groupName));
                            }
                            // Children go directly under field.row; the group label rows are their
                            // siblings, placed just before each run, not their parents.
                            AddFieldRow(field.row.ChildRows, child);
                        }
                    }
                    finally
                    {
                        if (sortedFields != null)
                            sortedFields.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Adds the section's header row to rows and the section's fields as its children.
        /// </summary>
        private void AddCategoryRow(VGridRows rows, ItemSection section)
        {
            // A null section adds no row.
            if (section == null)
                return;
            CategoryRow categoryRow = section.CreateHeaderRow();
            categoryRow.OptionsRow.AllowFocus = BaseLibNet2020.ConfigStream.UncheckDisk(9244) != 0;
            categoryRow.Expanded = BaseLibNet2020.ConfigStream.UncheckDisk(9248) != 0;
            rows.Add(categoryRow);
            var children = section.fields.GetEnumerator();
            try
            {
                while (children.MoveNext())
                    AddFieldRow(categoryRow.ChildRows, children.Current);
            }
            finally
            {
                children.Dispose();
            }
        }

        private void AddGroupRows(ControlCollection controls, FieldGroup group, bool visible)
        {
            // An empty group adds nothing, not even its category row.
            if (group.fields.Count == 0)
                return;
            VGridRows rows = this.Rows;
            CategoryRow categoryRow;
            // When the check on group.name fails, a category row is created and the group's fields
            // go beneath it; otherwise they go straight into the top-level rows.
            if (!string.IsNullOrEmpty(group.name))
            {
                categoryRow = new CategoryRow(group.name);
                categoryRow.OptionsRow.AllowFocus = BaseLibNet2020.ConfigStream.UncheckDisk(9252) != 0;
                categoryRow.Expanded = BaseLibNet2020.ConfigStream.UncheckDisk(9256) != 0;
                rows.Add(categoryRow);
                rows = categoryRow.ChildRows;
            }
            var groupFields = group.fields.GetEnumerator();
            try
            {
                while (groupFields.MoveNext())
                    AddFieldRow(rows, groupFields.Current);
            }
            finally
            {
                groupFields.Dispose();
            }
        }

        /// <summary>
        /// Returns null for an empty label; otherwise the label as processed by BuilderQuery.
        /// </summary>
        private string GetFieldLabel(AutoFieldsControl.DataDefinitionAttribute definition)
        {
            if (string.IsNullOrEmpty(definition.label))
                return null;
            string label = SirioBase.SirioUti.BuilderQuery(definition.label, BaseLibNet2020.ConfigStream.UncheckDisk(9260) != 0, BaseLibNet2020.ConfigStream.UncheckDisk(9264) != 0, null);
            // For a number definition whose measureUnit is set and whose unitTarget equals a
            // config value, the unit is appended between two fixed strings; in all other cases the
            // label is returned unchanged.
            if (definition is AutoFieldsControl.NumberDefinitionAttribute numberDefinition)
                if (!string.IsNullOrEmpty(numberDefinition.measureUnit))
                    if ((int)numberDefinition.unitTarget == BaseLibNet2020.ConfigStream.UncheckDisk(9268))
                        label = string.Concat(label, BaseLibNet2020.AddinStream.UncheckDisk(2188), numberDefinition.measureUnit, BaseLibNet2020.AddinStream.UncheckDisk(1516));
            return label;
        }
    }
}
