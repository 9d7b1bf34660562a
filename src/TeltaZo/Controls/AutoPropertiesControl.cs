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

        private static readonly AutoFieldsControl.ClassDefinitionAttribute defaultClassDefinition;

        private static Bitmap headerIcon;
        private List<Field> fields = new List<Field>();
        private Dictionary<object, double> scales;
        private Dictionary<string, AutoFieldsControl.DataDefinitionAttribute> fieldDefinitions;
        private Dictionary<string, AutoFieldsControl.ClassDefinitionAttribute> classDefinitions;
        private List<string> attributeKeys;
        internal bool stateFlag;
        private HashSet<string> acceptedNames;
        private HashSet<string> rejectedNames;
        private string prefix;
         bool ignoreClassName;
        private Dictionary<string, Field> fieldsByName = new Dictionary<string, Field>();
        private Dictionary<string, EditorRow> rowsByName = new Dictionary<string, EditorRow>();
        private List<ICanHighlightField> highlightFields = new List<ICanHighlightField>();
        private static int defaultModifiedTime ;

        /// <summary>
        /// Each instance starts from this call, not from DefaultModifiedTime; changing the static
        /// value later does not affect existing controls.
        /// </summary>
        private int modifiedTime = BaseLibNet2020.BookmarkTree.UncheckDisk();

        /// <summary>
        /// 延时初始化
        /// </summary>
        private bool delayInitialization;
        private List<object> selectedObjectList = new List<object>();
        private Type objectType;
        private Timer timer;
        private DateTime lastTime;
        private Control ownerControl;
        private OnInitEvent onInit;
        private EventHandler changedHandler;

        public AutoFieldsControl.OnChangeFieldEvent _onChangeField;
		private AutoFieldsControl.OnPopulateSelectEvent onPopulateSelect;
        private OnDefaultValueEvent onDefaultValue;
        private OnVisibleEvent onVisible;
        private OnCustomClickEvent onCustomClick;

        public AutoPropertiesControl()
            : base()
        {
            BaseLibNet2020.DatabaseSite.UncheckDisk(this, BaseLibNet2020.ConfigStream.UncheckDisk(10412) != 0);
            BaseLibNet2020.ViewTable.UncheckDisk(BaseLibNet2020.PcitureSettings.UncheckDisk(this), BaseLibNet2020.ConfigStream.UncheckDisk(10416) != 0);

            // When this check passes, the rest of the setup is skipped, including hooking the
            // descriptor and focused-row handlers.
            if (BaseLibNet2020.WindowDictionary.UncheckDisk()) 
                return;

            BaseLibNet2020.AspectOptions.UncheckDisk(
                BaseLibNet2020.AssistantResolver.UncheckDisk(this),
                BaseLibNet2020.ConfigStream.UncheckDisk(10420));
            BaseLibNet2020.PageSite.UncheckDisk(BaseLibNet2020.AssistantResolver.UncheckDisk(this), BaseLibNet2020.ConfigStream.UncheckDisk(10424) != 0);

            BaseLibNet2020.OptionsInfo.UncheckDisk(
                BaseLibNet2020.PcitureSettings.UncheckDisk(this),
                (DevExpress.XtraVerticalGrid.PropertySort)BaseLibNet2020.ConfigStream.UncheckDisk(10428));
            BaseLibNet2020.MenuItemQueue.UncheckDisk(this, new CustomPropertyDescriptorsEventHandler(OnCustomPropertyDescriptors));
            BaseLibNet2020.EmulatorTable.UncheckDisk(this, new FocusedRowChangedEventHandler(OnFocusedRowChanged));
        }

        /// <summary>
        /// The default class definition and default modified time are set once for all instances.
        /// </summary>
        static AutoPropertiesControl()
        {
            defaultClassDefinition = BaseLibNet2020.GroupInvoker.UncheckDisk(null, null,
                BaseLibNet2020.ConfigStream.UncheckDisk(10432), BaseLibNet2020.ConfigStream.UncheckDisk(10436) != 0,
                BaseLibNet2020.ConfigStream.UncheckDisk(10440), BaseLibNet2020.ConfigStream.UncheckDisk(10444) != 0,
                BaseLibNet2020.ConfigStream.UncheckDisk(10448) != 0, BaseLibNet2020.ConfigStream.UncheckDisk(10452) != 0, BaseLibNet2020.ConfigStream.UncheckDisk(10456) != 0,
                BaseLibNet2020.ConfigStream.UncheckDisk(10460));

            defaultModifiedTime = BaseLibNet2020.ConfigStream.UncheckDisk(10464) ;
        }

        protected override void DestroyHandle()
        {
            // Highlight fields are released when the handle is destroyed, so none keep references
            // into a grid that no longer exists.
            base.DestroyHandle();
            ClearHighlightFields();
        }

        private void ClearHighlightFields()
        {
            // The enumerator is disposed in finally so it is released even if handling an item
            // throws; the list is cleared only after every item has been handled.
            var items = BaseLibNet2020.PartitionStack.UncheckDisk(highlightFields);
            try
            {
                while (BaseLibNet2020.VectorScope.UncheckDisk(ref items))
                    BaseLibNet2020.ControlLoader.UncheckDisk(BaseLibNet2020.AssemblyScope.UncheckDisk(ref items), BaseLibNet2020.DialogLayout.activeManager);
            }
            finally
            {
                items.Dispose();
            }

            BaseLibNet2020.OptionsStream.UncheckDisk(highlightFields);
        }

        protected override void OnLoaded()
        {
            base.OnLoaded();
            // The sort applied here is skipped under the same condition as the constructor's later
            // setup.
            if (BaseLibNet2020.WindowDictionary.UncheckDisk()) 
                return;

            BaseLibNet2020.OptionsInfo.UncheckDisk(
                BaseLibNet2020.PcitureSettings.UncheckDisk(this),
                (DevExpress.XtraVerticalGrid.PropertySort)BaseLibNet2020.ConfigStream.UncheckDisk(9128));
        }

        /// <summary>
        /// This value is static and shared by every instance.
        /// </summary>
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

        protected virtual void AfterOnInit(OnInitArgs args) { }

        public void Reset()
        {
            BaseLibNet2020.AssistantLayout.UncheckDisk(this);
            ClearHighlightFields();
			

            BaseLibNet2020.SolutionCollection.UncheckDisk(this, BaseLibNet2020.ControlOptions.UncheckDisk());
            BaseLibNet2020.ViewOptions.UncheckDisk(BaseLibNet2020.PcitureScope.UncheckDisk(this));

            BaseLibNet2020.VectorDictionary.UncheckDisk(fields);
            BaseLibNet2020.FileProvider.UncheckDisk(fieldsByName);
            BaseLibNet2020.LineTable.UncheckDisk(rowsByName);

            // Without an onInit handler, Reset only clears: fields, fieldsByName and rowsByName
            // are emptied and no rows are rebuilt, leaving the grid empty.
            if (onInit == null)
                return;

            OnInitArgs initArgs = BaseLibNet2020.PluginLayout.UncheckDisk();
            BaseLibNet2020.ControlDictionary.UncheckDisk(onInit, this, initArgs);
            AfterOnInit(initArgs);

            fieldDefinitions = initArgs.vFields;
            classDefinitions = initArgs.vClasses;
            attributeKeys = initArgs.vAttributeKeys;
            acceptedNames = initArgs.vAccept;
            rejectedNames = initArgs.vReject;
            prefix = initArgs.prefix;
             ignoreClassName = initArgs.ignoreClassName;
            BaseLibNet2020.SolutionCollection.UncheckDisk(this, BaseLibNet2020.ControlOptions.UncheckDisk());
            // A single obj wins over objs; objs is used only when obj is null, and neither being
            // set leaves the selection as it was.
            if (initArgs.obj != null)
                BaseLibNet2020.ViewLayout.UncheckDisk(BaseLibNet2020.ClientSerializer.UncheckDisk(this), initArgs.obj);
            else if (initArgs.objs != null)
                BaseLibNet2020.FormDesigner.UncheckDisk(BaseLibNet2020.ClientSerializer.UncheckDisk(this), initArgs.objs);
            
            UncheckDisk(initArgs.vScale);
        }

        /// <summary>
        /// Unlike Reset(), this overload neither clears fields, fieldsByName, rowsByName or the
        /// highlight list nor calls onInit; the caller supplies the definitions directly.
        /// </summary>
        public void Reset(OnInitArgs args)
        {
            BaseLibNet2020.ViewOptions.UncheckDisk(BaseLibNet2020.PcitureScope.UncheckDisk(this));
            BaseLibNet2020.SolutionCollection.UncheckDisk(this, BaseLibNet2020.ControlOptions.UncheckDisk());
            fieldDefinitions = args.vFields;
            classDefinitions = args.vClasses;
            attributeKeys = args.vAttributeKeys;
            acceptedNames = args.vAccept;
            rejectedNames = args.vReject;
            prefix = args.prefix;
             ignoreClassName = args.ignoreClassName;
            if (args.obj != null)
                BaseLibNet2020.ViewLayout.UncheckDisk(BaseLibNet2020.ClientSerializer.UncheckDisk(this), args.obj);
            else if (args.objs != null)
                BaseLibNet2020.FormDesigner.UncheckDisk(BaseLibNet2020.ClientSerializer.UncheckDisk(this), args.objs);
            UncheckDisk(args.vScale);
        }

        public void Renew(Dictionary<object, double> vScale = null)
        {
            // Rebuilding is skipped when there is nothing to edit or when the count from
            // DialogSite is above a threshold, so calling Renew with a large selection keeps the
            // current rows.
            if (BaseLibNet2020.ClientSerializer.UncheckDisk(this) == null || BaseLibNet2020.DialogSite.UncheckDisk(BaseLibNet2020.ClientSerializer.UncheckDisk(this)) > BaseLibNet2020.ConfigStream.UncheckDisk(9132))
                return;

            // Passing null reuses the scales from the last build, so Renew() alone repeats the
            // previous scaling rather than dropping it.
            UncheckDisk(vScale ?? scales);
        }

        /// <summary>
        /// This is left empty on purpose; all setup work happens in EndInit.
        /// </summary>
        public override void BeginInit()
        {
            
        }

        public override void EndInit()
        {
            // Setup is skipped under the same condition as in the constructor, or when the
            // XmlFileFactory check on this control holds.
            if (BaseLibNet2020.WindowDictionary.UncheckDisk() || BaseLibNet2020.XmlFileFactory.UncheckDisk(this))
                return;

            BaseLibNet2020.WindowStack.UncheckDisk(this);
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
            ContextStack context = new ContextStack();
            base.OnMouseDown(e);
            VGridHitInfo hitInfo = BaseLibNet2020.QueueContext.UncheckDisk(this, BaseLibNet2020.AssemblyManager.UncheckDisk(e));
            if (hitInfo.Row != null)
            {
                BaseRow row = hitInfo.Row;
                context.activeManager = row as PcitureEventArgs;
                if (context.activeManager != null)
                {
                    PcitureEventArgs headerRow = context.activeManager;
                    // row.rect is the icon rectangle stored while drawing the header, so a click
                    // only lands on the icon after that row has been painted at least once.
                    if (BaseLibNet2020.ProcessSite.UncheckDisk(ref headerRow.rect, BaseLibNet2020.AssemblyManager.UncheckDisk(e)))
                    {
                        // Nothing further happens unless the row passes this check, even when the
                        // click is inside the icon.
                        if (!BaseLibNet2020.PathContext.UncheckDisk(headerRow.selected))
                            return;
                        Field field = BaseLibNet2020.PcitureService.UncheckDisk(BaseLibNet2020.MenuInfo.UncheckDisk(headerRow)) as Field;
                        field.ReadValue(scales, BaseLibNet2020.ConfigStream.UncheckDisk(9136) != 0);
                        BaseLibNet2020.PackageInfo.UncheckDisk(
                            BaseLibNet2020.DeviceLayout.UncheckDisk(BaseLibNet2020.MenuInfo.UncheckDisk(headerRow)),
                            headerRow);
                        bool result = BaseLibNet2020.ControlCollection.UncheckDisk(field.providers,
                            BaseLibNet2020.XmlFileScope.UncheckDisk(field.providers, new Predicate<ViewProvider>(context.UncheckDisk)));

                        var providers = BaseLibNet2020.ImageStack.UncheckDisk(field.providers);
                        try
                        {
                            while (BaseLibNet2020.StubList.UncheckDisk(ref providers))
                            {
                                ViewProvider provider = BaseLibNet2020.ContextSerializer.UncheckDisk(ref providers);
                                BaseLibNet2020.StubCollection.UncheckDisk(BaseLibNet2020.SelectionList.UncheckDisk(provider.header), BaseLibNet2020.PathEventArgs.UncheckDisk(provider.item));
                            }
                        }
                        finally
                        {
                            providers.Dispose();
                        }
                    }
                }
            }
        }

        protected override void RaiseCustomDrawRowHeaderCell(DevExpress.XtraVerticalGrid.Events.CustomDrawRowHeaderCellEventArgs e)
        {
            PcitureEventArgs row = BaseLibNet2020.VectorLoader.UncheckDisk(e) as PcitureEventArgs;
            // Rows of any other type fall back to the standard header drawing and get no icon or
            // hit rectangle.
            if (row == null)
            {
                base.RaiseCustomDrawRowHeaderCell(e);
                return;
            }

            // The icon is static and loaded only once, so every instance of this control draws the
            // same bitmap.
            if (headerIcon == null)
                headerIcon = BaseLibNet2020.CommandSite.UncheckDisk(BaseLibNet2020.AddinStream.UncheckDisk(7620));

            Rectangle bounds = BaseLibNet2020.PcitureAttribute.UncheckDisk(e);
            Size boundsSize = BaseLibNet2020.SolutionInvoker.UncheckDisk(ref bounds);
            int side = BaseLibNet2020.QueueOptions.UncheckDisk(ref boundsSize);
            // bounds is read again before each helper call because the helpers take it by ref, and
            // reusing one copy could pass on a changed rectangle.
            bounds = BaseLibNet2020.PcitureAttribute.UncheckDisk(e);
            // The text area is the header width minus a multiple of the row height, which leaves
            // room at the right for the icon.
            int textWidth = BaseLibNet2020.ReferenceTable.UncheckDisk(ref bounds) - (int)(BaseLibNet2020.ConfigStream.ub(9140) * side);
            Rectangle textBounds = new Rectangle();
            bounds = BaseLibNet2020.PcitureAttribute.UncheckDisk(e);
            BaseLibNet2020.AssistantDesigner.UncheckDisk(ref textBounds, BaseLibNet2020.ContextResolver.UncheckDisk(ref bounds), new Size(textWidth, side));
            // The icon starts just past the text area, offset by a fixed gap, and is sized from
            // the same height so it stays square.
            int iconLeft = textBounds.Right + BaseLibNet2020.ConfigStream.UncheckDisk(9148);
            bounds = BaseLibNet2020.PcitureAttribute.UncheckDisk(e);
            row.rect = new Rectangle(iconLeft, BaseLibNet2020.DirectoryCollection.UncheckDisk(ref bounds) + BaseLibNet2020.ConfigStream.UncheckDisk(9152), side - BaseLibNet2020.ConfigStream.UncheckDisk(9156), side - BaseLibNet2020.ConfigStream.UncheckDisk(9160));
            // The derived font is disposed as soon as the text is drawn; headerIcon is kept for
            // later rows.
            using (Font font = BaseLibNet2020.AddinDictionary.UncheckDisk(BaseLibNet2020.OptionsTree.UncheckDisk(BaseLibNet2020.BuilderTable.UncheckDisk(e)), (FontStyle)BaseLibNet2020.ConfigStream.UncheckDisk(9164)))
                BaseLibNet2020.ActivitySettings.UncheckDisk(BaseLibNet2020.DialogTree.UncheckDisk(e), BaseLibNet2020.MenuItemSite.UncheckDisk(e), font,
                    BaseLibNet2020.ProjectTable.UncheckDisk(BaseLibNet2020.BuilderTable.UncheckDisk(e), BaseLibNet2020.DialogTree.UncheckDisk(e)), textBounds,
                    BaseLibNet2020.TemplateManager.UncheckDisk(BaseLibNet2020.BuilderTable.UncheckDisk(e)));
            BaseLibNet2020.EmulatorInfo.UncheckDisk(BaseLibNet2020.DialogTree.UncheckDisk(e), headerIcon, row.rect);
            BaseLibNet2020.IconTable.UncheckDisk(e, BaseLibNet2020.ConfigStream.UncheckDisk(9168) != 0);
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

            UncheckDisk(scales);
        }

        private void AddFieldRow(VGridRows rows, Field field)
        {
            EditorRow editorRow = BaseLibNet2020.BuilderManager.UncheckDisk(BaseLibNet2020.ControlStream.UncheckDisk(BaseLibNet2020.ImageFactory.UncheckDisk(field.fi),
                BaseLibNet2020.AddinStream.UncheckDisk(8398)));
            BaseLibNet2020.WindowToken.UncheckDisk(BaseLibNet2020.SelectionList.UncheckDisk(editorRow), BaseLibNet2020.FileService.BuildQueue(field.editor));
            BaseLibNet2020.StubCollection.UncheckDisk(BaseLibNet2020.SelectionList.UncheckDisk(editorRow), field.label);
            BaseLibNet2020.PathDictionary.UncheckDisk(BaseLibNet2020.SelectionList.UncheckDisk(editorRow), new bool?(field.locked));
            BaseLibNet2020.NodeEventArgs.UncheckDisk(editorRow, field.visible);
            BaseLibNet2020.QueueDesigner.UncheckDisk(editorRow, BaseLibNet2020.MemorySite.UncheckDisk(field.editor));
            BaseLibNet2020.XmlFileStack.UncheckDisk(editorRow, BaseLibNet2020.ConfigStream.UncheckDisk(9220) != 0);
            BaseLibNet2020.StreamEventArgs.UncheckDisk(editorRow, field.enabled);
            // The row is stored on the field before children are added, because the child and
            // group rows below are placed under field.row.
            field.row = editorRow;
            // rowsByName is keyed by field.fieldName, so each field's editor row can be looked up
            // again later by that name.
            BaseLibNet2020.DeploymentScope.UncheckDisk(rowsByName, field.fieldName, editorRow);
            int index = BaseLibNet2020.ProjectSettings.UncheckDisk(rows, editorRow);
            // Category children are added by recursion, so nested fields get their own rows and
            // category rows under this one to any depth.
            if (field.providers != null)
            {
                var providers = BaseLibNet2020.ImageStack.UncheckDisk(field.providers);
                try
                {
                    while (BaseLibNet2020.StubList.UncheckDisk(ref providers))
                    {
                        ViewProvider provider = BaseLibNet2020.ContextSerializer.UncheckDisk(ref providers);
                        CategoryRow categoryRow = provider.CreateHeaderField();
                        BaseLibNet2020.MenuContext.UncheckDisk(BaseLibNet2020.PackageFactory.UncheckDisk(categoryRow), BaseLibNet2020.ConfigStream.UncheckDisk(9224) != 0);
                        BaseLibNet2020.XmlFileStack.UncheckDisk(categoryRow, BaseLibNet2020.ConfigStream.UncheckDisk(9228) != 0);
                        int categoryIndex = BaseLibNet2020.ProjectSettings.UncheckDisk(BaseLibNet2020.DeviceLayout.UncheckDisk(editorRow), categoryRow);
                        var children = BaseLibNet2020.ProcessHelper.UncheckDisk(provider.fields);
                        try
                        {
                            while (BaseLibNet2020.ClientFactory.UncheckDisk(ref children))
                                AddFieldRow(BaseLibNet2020.DeviceLayout.UncheckDisk(categoryRow), BaseLibNet2020.GroupService.UncheckDisk(ref children));
                        }
                        finally
                        {
                            children.Dispose();
                        }
                    }
                }
                finally
                {
                    providers.Dispose();
                }
            }

            if (field.group != null)
            {
                // Children in field.group are laid out only when their count is above a threshold.
                if (BaseLibNet2020.DockingPaneSet.UncheckDisk(field.group.fields) > BaseLibNet2020.ConfigStream.UncheckDisk(9232))
                {
                    // The number of distinct labels decides whether group label rows are worth
                    // inserting at all.
                    int groupCount = field.group.fields.Select(j => j.label).Distinct().Count();
                    // lastGroup starts empty and is compared with each child's group name; the
                    // label row is added only when this check and the group count allow it.
                    string lastGroup = string.Empty;
                    // Sorting by label then position keeps children with the same label together,
                    // so a group label row is inserted only when the group changes.
                    var sortedFields = BaseLibNet2020.OptionsSerializer.UncheckDisk(field.group.fields.OrderBy(j => j.label).
                        ThenBy(j => j.position));
                    try
                    {
                        while (BaseLibNet2020.ResourceDesigner.UncheckDisk(sortedFields))
                        {
                            Field child = BaseLibNet2020.ActivatorTable.UncheckDisk(sortedFields);
                            string groupLabel = child.definition.groupLabel;
                            // A child without a group label is treated as having an empty group
                            // name.
                            string groupName = (groupLabel == null ? null : BaseLibNet2020.PathScope.UncheckDisk(groupLabel, BaseLibNet2020.ConfigStream.UncheckDisk(9236) != 0)) ?? string.Empty;
                            if (BaseLibNet2020.IconList.UncheckDisk(lastGroup, groupName) && groupCount > BaseLibNet2020.ConfigStream.UncheckDisk(9240))
                            {
                                lastGroup = groupName;
                                int groupIndex = BaseLibNet2020.ProjectSettings.UncheckDisk(BaseLibNet2020.DeviceLayout.UncheckDisk(field.row), BaseLibNet2020.BitmapEventArgs.UncheckDisk(groupName));
                            }
                            AddFieldRow(BaseLibNet2020.DeviceLayout.UncheckDisk(field.row), child);
                        }
                    }
                    finally
                    {
                        if (sortedFields != null)
                            BaseLibNet2020.DeviceList.UncheckDisk(sortedFields);
                    }
                }
            }
        }

        private void AddCategoryRow(VGridRows rows, ViewProvider provider)
        {
            // A null provider adds no row.
            if (provider == null)
                return;
            CategoryRow categoryRow = provider.CreateHeaderField();
            BaseLibNet2020.MenuContext.UncheckDisk(BaseLibNet2020.PackageFactory.UncheckDisk(categoryRow), BaseLibNet2020.ConfigStream.UncheckDisk(9244) != 0);
            BaseLibNet2020.XmlFileStack.UncheckDisk(categoryRow, BaseLibNet2020.ConfigStream.UncheckDisk(9248) != 0);
            int index = BaseLibNet2020.ProjectSettings.UncheckDisk(rows, categoryRow);
            var children = BaseLibNet2020.ProcessHelper.UncheckDisk(provider.fields);
            try
            {
                while (BaseLibNet2020.ClientFactory.UncheckDisk(ref children))
                    AddFieldRow(BaseLibNet2020.DeviceLayout.UncheckDisk(categoryRow), BaseLibNet2020.GroupService.UncheckDisk(ref children));
            }
            finally
            {
                children.Dispose();
            }
        }

        private void AddGroupRows(ControlCollection controls, FieldGroup group, bool visible)
        {
            // A group with no fields adds nothing, not even its category row.
            if (BaseLibNet2020.DockingPaneSet.UncheckDisk(group.fields) == 0)
                return;
            VGridRows rows = BaseLibNet2020.PcitureScope.UncheckDisk(this);
            CategoryRow categoryRow;
            // When the check on group.name fails, a category row is created and the group's fields
            // go beneath it; otherwise they go straight into the top-level rows.
            if (!BaseLibNet2020.ClientAttribute.UncheckDisk(group.name))
            {
                categoryRow = BaseLibNet2020.BitmapEventArgs.UncheckDisk(group.name);
                BaseLibNet2020.MenuContext.UncheckDisk(BaseLibNet2020.PackageFactory.UncheckDisk(categoryRow), BaseLibNet2020.ConfigStream.UncheckDisk(9252) != 0);
                BaseLibNet2020.XmlFileStack.UncheckDisk(categoryRow, BaseLibNet2020.ConfigStream.UncheckDisk(9256) != 0);
                int index = BaseLibNet2020.ProjectSettings.UncheckDisk(rows, categoryRow);
                rows = BaseLibNet2020.DeviceLayout.UncheckDisk(categoryRow);
            }
            var groupFields = BaseLibNet2020.ProcessHelper.UncheckDisk(group.fields);
            try
            {
                while (BaseLibNet2020.ClientFactory.UncheckDisk(ref groupFields))
                    AddFieldRow(rows, BaseLibNet2020.GroupService.UncheckDisk(ref groupFields));
            }
            finally
            {
                groupFields.Dispose();
            }
        }

        private string GetFieldLabel(AutoFieldsControl.DataDefinitionAttribute definition)
        {
            // When the check on definition.label passes, no label is produced and null is
            // returned.
            if (BaseLibNet2020.ClientAttribute.UncheckDisk(definition.label))
                return null;
            string label = BaseLibNet2020.FunctionDesigner.UncheckDisk(definition.label,
                BaseLibNet2020.ConfigStream.UncheckDisk(9260) != 0, BaseLibNet2020.ConfigStream.UncheckDisk(9264) != 0,
                BaseLibNet2020.DialogLayout.activeManager);
            // A unit is appended only for number definitions that have a measureUnit and whose
            // unitTarget matches the configured value; other labels are returned unchanged.
            if (definition is AutoFieldsControl.NumberDefinitionAttribute numberDefinition)
                if (!BaseLibNet2020.ClientAttribute.UncheckDisk(numberDefinition.measureUnit))
                    if ((int)numberDefinition.unitTarget == BaseLibNet2020.ConfigStream.UncheckDisk(9268))
                        label = BaseLibNet2020.NetworkCollection.UncheckDisk(label, BaseLibNet2020.AddinStream.UncheckDisk(2188), numberDefinition.measureUnit, BaseLibNet2020.AddinStream.UncheckDisk(1516));
            return label;
        }
    }
}
