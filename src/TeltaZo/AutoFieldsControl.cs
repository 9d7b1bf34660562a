using BaseLibNet2020;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList.Nodes;
using DaltaraCommon;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace TeltaZo
{
    public partial class AutoFieldsControl : PanelControl, ISupportInitialize
    {
        private static readonly ClassDefinitionAttribute defaultClassDefinition = new ClassDefinitionAttribute(null, null, ConfigStream.UncheckDisk(5864), ConfigStream.UncheckDisk(5868) != 0, ConfigStream.UncheckDisk(5872), ConfigStream.UncheckDisk(5876) != 0, ConfigStream.UncheckDisk(5880) != 0, ConfigStream.UncheckDisk(5884) != 0, ConfigStream.UncheckDisk(5888) != 0, ConfigStream.UncheckDisk(5892));

        private static int defaultModifiedTime = ConfigStream.UncheckDisk(5896);

        private static List<CustomControlDefinition> customControlDefinitions = new List<CustomControlDefinition>();

        public static int columnsCount;

        public static int spacing;

        public static int verticalSpacing;

        public static int blockMargins;

        public static int blockVerticalMarginsUp;

        public static int blockVerticalMarginsDn;

        public static int tabMargins;

        public static int hGroup;

        public static int miniCaptionHeight;

        public static int miniCaptionVerticalMarginsUp;

        private static BindingFlags binding;

        private List<FieldEntry> entries = new List<FieldEntry>();

        private object boundObject;

        private Dictionary<object, double> scales;

        private Dictionary<string, DataDefinitionAttribute> fieldDefinitions;

        private Dictionary<string, ClassDefinitionAttribute> classDefinitions;

        internal bool ignoreChanges;

        private HashSet<string> acceptedNames;

        private List<string> attributeKeys;

        private Dictionary<string, FieldPage> tabsByName = new Dictionary<string, FieldPage>();

        private HashSet<string> rejectedNames;

        private HashSet<string> acceptedClasses;

        private HashSet<string> unusedNames = new HashSet<string>();

        private HashSet<Regex> rejectedPatterns = new HashSet<Regex>();

        private string prefix;

        private bool building;

        private bool ignoreMainClass;

        private List<Control> initialControls = new List<Control>();

        private bool collectInitialControls = ConfigStream.UncheckDisk(5856) != 0;

        private int builtWidth;

        private XtraTabControl tabControl;

        private string localizerPrefix;

        private int blockWidth;

        private LabelPositionType labelPosition;

        private int modifiedTime = AutoFieldsControl.DefaultModifiedTime;

        private int maxColumns;

        private bool delayInitialization;

        private bool accordion;

        private OnInitEvent onInit;

        private EventHandler onAfterInit;

        private OnButtonClickEvent onButtonClick;

        private OnPopulateSelectEvent onPopulateSelect;

        internal static OnPopulateSelectEvent onPopulateSelectDefault;

        private OnDefaultValueEvent onDefaultValue;

        internal List<int> columnSizes;

        private System.Windows.Forms.Timer saveTimer;

        private DateTime lastChangeTime;

        private Control pendingEditor;

        private OnChangeFieldEvent onChangeField;

        private EventHandler onChange;

        private OnVisibleEvent onVisible;

        private OnEnabledEvent onEnabled;

        private static int tabHeaderHeight = ConfigStream.UncheckDisk(5900);

        public AutoFieldsControl()
        {
            this.Padding = new Padding(ConfigStream.UncheckDisk(5860));
        }

        public static int DefaultModifiedTime
        {
            get
            {
                return defaultModifiedTime;
            }
            set
            {
                defaultModifiedTime = value;
            }
        }

        public int hRow => Convert.ToInt32(ConfigStream.ub(3532) * Control.DefaultFont.Height);

        public static void AddCustomControls(IEnumerable<CustomControlDefinition> customControls)
        {
            if (customControls == null)
            {
                return;
            }

            // A null argument is ignored. Otherwise the definitions are added to a single static
            // list shared by every instance.
            customControlDefinitions.AddRange(customControls);
        }

        internal int widthBlock
        {
            get
            {
                return blockWidth;
            }
            set
            {
                blockWidth = value;
            }
        }

        public LabelPositionType LabelPosition
        {
            get
            {
                return labelPosition;
            }
            set
            {
                labelPosition = value;
            }
        }

        public int minModifiedTime
        {
            get
            {
                return modifiedTime;
            }
            set
            {
                modifiedTime = value;
            }
        }

        public static List<CustomControlDefinition> customControls => customControlDefinitions;

        protected override BorderStyles DefaultBorderStyle => (BorderStyles)ConfigStream.UncheckDisk(3540);

        protected override void OnPaint(PaintEventArgs e)
        {
            // The base painting runs first, so the border lines are drawn on top of it. The lines
            // are drawn only in design mode.
            base.OnPaint(e);
            if (!DesignMode)
            {
                return;
            }

            Graphics graphics = e.Graphics;
            Pen pen = SystemPens.ControlDark;
            Padding padding = this.Padding;
            Size size = this.ClientSize;
            // The right and bottom edges are pulled in by the padding plus a fixed offset, so the
            // lines stay inside the client area.
            int right = size.Width - padding.Right - ConfigStream.UncheckDisk(3544);
            graphics.DrawLine(pen, padding.Left, padding.Top, right, size.Height - padding.Bottom - ConfigStream.UncheckDisk(3548));

            // The second line runs from the right edge back to the left padding, giving the
            // opposite diagonal of the first.
            int startX = size.Width - padding.Right - ConfigStream.UncheckDisk(3552);
            graphics.DrawLine(pen, startX, padding.Top, padding.Left, size.Height - padding.Bottom - ConfigStream.UncheckDisk(3556));

            int rectWidth = size.Width - ConfigStream.UncheckDisk(3560) - padding.Horizontal;
            int rectHeight = size.Height - ConfigStream.UncheckDisk(3564);
            graphics.DrawRectangle(pen, padding.Left, padding.Top, rectWidth, rectHeight - padding.Vertical);
        }

        [DefaultValue(0)]
        public int maxSize
        {
            get
            {
                return maxColumns;
            }
            set
            {
                maxColumns = value;
            }
        }

        [DefaultValue(false)]
        public bool delayInit
        {
            get
            {
                return delayInitialization;
            }
            set
            {
                delayInitialization = value;
            }
        }

        private int LayoutColumns
        {
            get
            {
                int minimum = ConfigStream.UncheckDisk(3568);
                Size size = this.ClientSize;
                // The column count has a fixed minimum. When maxSize is more than
                // its threshold, that value caps the count.
                int a = Math.Max(minimum, (size.Width + ConfigStream.UncheckDisk(3572)) / this.widthBlock);
                if (this.maxSize > ConfigStream.UncheckDisk(3576))
                {
                    return Math.Min(a, this.maxSize);
                }
                return a;
            }
        }

        public bool useAccordion
        {
            get
            {
                return accordion;
            }
            set
            {
                accordion = value;
            }
        }

        public override void BeginInit()
        {
        }

        private void ClearFields()
        {
            // collectInitialControls makes this branch run only once. It is cleared before the child controls are
            // copied into initialControls, so later calls do not add the same controls again.
            if (collectInitialControls)
            {
                collectInitialControls = ConfigStream.UncheckDisk(3580) != 0;
                IEnumerator controls = this.Controls.GetEnumerator();

                try
                {
                    while (controls.MoveNext())
                    {
                        Control control = (Control)controls.Current;

                        initialControls.Add(control);
                    }
                }
                finally
                {
                    IDisposable disposable = controls as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }

            // Clearing boundObject and scales here means a later OnResize rebuild has no object to bind until
            // Reset supplies one again.
            boundObject = null;
            scales = null;

            this.Controls.Clear();
            entries.Clear();
        }

        public void Init()
        {
            this.Reset();
        }

        public void Reset()
        {
            // With no OnInit subscriber, Reset falls back to the parameterless rebuild. localizerPrefix, tabControl and
            // the selected tab are then left untouched.
            if (onInit == null)
            {
                ClearFields();
                return;
            }

            localizerPrefix = null;
            // The walk climbs the parent chain and stops at the first ancestor that supplies a
            // localizer, or at the root. localizerPrefix is cleared first so an earlier value cannot stop the
            // walk early.
            for (Control control = this.Parent; control != null && localizerPrefix == null; control = control.Parent)
            {
                ILocalizerPrefix localizer = control as ILocalizerPrefix;
                if (localizer != null)
                {
                    localizerPrefix = localizer.LocalizerPrefix;
                }
            }

            // The current tab index is captured before tabControl is replaced. It is restored below once
            // the rebuild has made a new tab control.
            int selectedTab = (tabControl != null) ? tabControl.SelectedTabPageIndex : ConfigStream.UncheckDisk(3584);

            tabControl = null;
            OnInitArgs onInitArgs = new OnInitArgs();
            onInit(this, onInitArgs);
            fieldDefinitions = onInitArgs.vFields;
            classDefinitions = onInitArgs.vClasses;
            attributeKeys = onInitArgs.vAttributeKeys;
            acceptedNames = onInitArgs.vAccept;
            rejectedNames = onInitArgs.vReject;
            acceptedClasses = onInitArgs.vAcceptClasses;
            scales = onInitArgs.vScale;
            prefix = onInitArgs.prefix;
            ignoreMainClass = onInitArgs.ignoreMainClass;
            // A null obj from the OnInit handler means there is nothing to bind. The parameterless
            // rebuild runs instead, and OnAfterInit is not raised.
            if (onInitArgs.obj != null)
            {
                Rebuild(onInitArgs.obj, onInitArgs.vScale);
                EventHandler eventHandler = onAfterInit;
                if (eventHandler != null)
                {
                    eventHandler(this, EventArgs.Empty);
                }
            }
            else
            {
                ClearFields();
            }

            // The saved tab index is restored only when it still lies within the new tab control's
            // page range. A rebuild that yields fewer tabs then cannot select a page that no
            // longer exists.
            if (tabControl != null && selectedTab >= ConfigStream.UncheckDisk(3588) && selectedTab < tabControl.TabPages.Count)
            {
                tabControl.SelectedTabPageIndex = selectedTab;
            }
        }

        private void BuildRejectPatterns()
        {
            rejectedPatterns.Clear();
            // A Regex is collected only for reject entries that end with the given suffix. rejectedPatterns is
            // cleared first, so it always reflects the current rejectedNames and never keeps old
            // patterns.
            IEnumerator<string> enumerator = rejectedNames.Where(name => name.EndsWith(char.ConvertFromUtf32(ConfigStream.UncheckDisk(3596)))).GetEnumerator();

            try
            {
                while (enumerator.MoveNext())
                {
                    string item = enumerator.Current;

                    rejectedPatterns.Add(new Regex(item.Replace("*", ".*")));
                }
            }
            finally
            {
                if (enumerator != null)
                {
                    enumerator.Dispose();
                }
            }
        }

        /// <summary>
        /// Unlike Reset(), this overload does not take vScale into scales. It passes args.vScale
        /// straight to the rebuild. It also never raises OnAfterInit and does nothing when obj is
        /// null.
        /// </summary>
        public void Reset(OnInitArgs args)
        {
            fieldDefinitions = args.vFields;
            classDefinitions = args.vClasses;
            attributeKeys = args.vAttributeKeys;
            acceptedNames = args.vAccept;
            rejectedNames = args.vReject;
            acceptedClasses = args.vAcceptClasses;
            prefix = args.prefix;
            ignoreMainClass = args.ignoreMainClass;
            if (args.obj != null)
            {
                Rebuild(args.obj, args.vScale);
            }
        }

        public void Populate()
        {
            this.RefreshFields();
        }

        public void RefreshFields()
        {
            if (entries != null)
            {
                List<FieldEntry>.Enumerator enumerator = entries.GetEnumerator();

                try
                {
                    while (enumerator.MoveNext())
                    {
                        // Each stored field refreshes with the current scale map scales. Fields are
                        // not rebuilt, so the layout stays as it is.
                        enumerator.Current.ReadValue(scales, ConfigStream.UncheckDisk(3592) != 0);
                    }
                }
                finally
                {
                    enumerator.Dispose();
                }
            }
        }

        public override void EndInit()
        {
            // Initialization is skipped while delayInit is set or the designer is
            // running. In that case EndInit does nothing and Init must be called
            // explicitly.
            if (this.delayInit || LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                return;
            }

            this.Reset();
        }

        public event OnInitEvent OnInit
        {
            add
            {
                onInit = (OnInitEvent)Delegate.Combine(onInit, value);
            }
            remove
            {
                onInit = (OnInitEvent)Delegate.Remove(onInit, value);
            }
        }

        public event EventHandler OnAfterInit
        {
            add
            {
                onAfterInit = (EventHandler)Delegate.Combine(onAfterInit, value);
            }
            remove
            {
                onAfterInit = (EventHandler)Delegate.Remove(onAfterInit, value);
            }
        }

        public event OnButtonClickEvent OnButtonClick
        {
            add
            {
                onButtonClick = (OnButtonClickEvent)Delegate.Combine(onButtonClick, value);
            }
            remove
            {
                onButtonClick = (OnButtonClickEvent)Delegate.Remove(onButtonClick, value);
            }
        }

        public event OnPopulateSelectEvent OnPopulateSelect
        {
            add
            {
                onPopulateSelect = (OnPopulateSelectEvent)Delegate.Combine(onPopulateSelect, value);
            }
            remove
            {
                onPopulateSelect = (OnPopulateSelectEvent)Delegate.Remove(onPopulateSelect, value);
            }
        }

        /// <summary>
        /// This event is static, so a handler added here applies to all instances. It stays
        /// referenced until it is removed.
        /// </summary>
        public static event OnPopulateSelectEvent OnPopulateSelectDefault
        {
            add
            {
                onPopulateSelectDefault = (OnPopulateSelectEvent)Delegate.Combine(onPopulateSelectDefault, value);
            }
            remove
            {
                onPopulateSelectDefault = (OnPopulateSelectEvent)Delegate.Remove(onPopulateSelectDefault, value);
            }
        }

        public event OnDefaultValueEvent OnDefaultValue
        {
            add
            {
                onDefaultValue = (OnDefaultValueEvent)Delegate.Combine(onDefaultValue, value);
            }
            remove
            {
                onDefaultValue = (OnDefaultValueEvent)Delegate.Remove(onDefaultValue, value);
            }
        }

        private static int TabHeaderHeight
        {
            get
            {
                // tabHeaderHeight is computed lazily: a zero value means it has not been measured yet. A hidden
                // form with a tab control is built and the tab control's height is compared with
                // one page's height. The difference is kept as the tab header overhead. The form
                // is disposed afterwards, so this work happens at most once per process unless tabHeaderHeight
                // is reset to zero.
                if (tabHeaderHeight == 0)
                {
                    System.Windows.Forms.Form form = new System.Windows.Forms.Form();
                    XtraTabControl tabControl = new XtraTabControl();
                    tabControl.TabPages.Add(AddinStream.UncheckDisk(2177));
                    form.Controls.Add(tabControl);
                    form.ShowInTaskbar = ConfigStream.UncheckDisk(3596) != 0;
                    form.Location = new Point(ConfigStream.UncheckDisk(3600), ConfigStream.UncheckDisk(3604));
                    form.Size = new Size(ConfigStream.UncheckDisk(3608), ConfigStream.UncheckDisk(3612));
                    form.StartPosition = (FormStartPosition)ConfigStream.UncheckDisk(3616);
                    form.Show();
                    tabControl.SelectedTabPageIndex = ConfigStream.UncheckDisk(3620);
                    int tabHeight = tabControl.Height;
                    Size pageSize = tabControl.TabPages[ConfigStream.UncheckDisk(3624)].Size;
                    // The tab height minus the page height gives the space the tab strip takes up,
                    // not counting the page body.
                    tabHeaderHeight = tabHeight - pageSize.Height;
                    form.Dispose();
                }
                return tabHeaderHeight;
            }
        }

        private static void FillColumnSizes(ref List<int> sizes, int unused1, int columnWidth, int unused2, int unused3, int columns, bool unusedFlag1, bool unusedFlag2)
        {
            // The list is built once and kept. Callers must null it to force new positions;
            // OnResize does this through columnSizes.
            if (sizes != null)
            {
                return;
            }

            sizes = new List<int>();
            // Each step adds step, derived from columnWidth, to the running position and
            // records it. It then adds a fixed gap. The list ends up holding one entry per
            // iteration, bounded by columns.
            int step = columnWidth - ConfigStream.UncheckDisk(3628);
            int position = ConfigStream.UncheckDisk(3632);
            for (int i = ConfigStream.UncheckDisk(3636); i < columns; i += ConfigStream.UncheckDisk(3644))
            {
                position += step;
                sizes.Add(position);
                position += ConfigStream.UncheckDisk(3640);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // The layout is rebuilt only when several conditions all hold. The control must pass
            // the check used at the top of OnPaint, negated here. building must be false. columnSizes must be
            // non-null or delayInit must be false. builtWidth must differ from the value
            // read back from the control. This keeps repeated resizes from rebuilding when nothing
            // changed.
            if (!DesignMode && !building && (!this.delayInit || columnSizes != null) && builtWidth != this.Width)
            {
                Size size = this.ClientSize;
                // A zero width means there is no room to lay fields out, so the rebuild is
                // skipped. columnSizes is left as it was in that case.
                if (size.Width != 0)
                {
                    // columnSizes is reassigned before the rebuild so the cached list is not reused for the
                    // new size. FillColumnSizes fills the list only when it is null.
                    columnSizes = null;
                    // The rebuild runs again with the object and scale stored by the last run, boundObject
                    // and scales. OnAfterInit then fires just as it does after Reset.
                    Rebuild(boundObject, scales);
                    EventHandler eventHandler = onAfterInit;
                    if (eventHandler != null)
                    {
                        eventHandler(this, EventArgs.Empty);
                    }
                }
            }
        }
    }
}
