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
        private static readonly ClassDefinitionAttribute activeManager = GroupInvoker.UncheckDisk(null, null, ConfigStream.UncheckDisk(5864), ConfigStream.UncheckDisk(5868) != 0, ConfigStream.UncheckDisk(5872), ConfigStream.UncheckDisk(5876) != 0, ConfigStream.UncheckDisk(5880) != 0, ConfigStream.UncheckDisk(5884) != 0, ConfigStream.UncheckDisk(5888) != 0, ConfigStream.UncheckDisk(5892));

        private static int gj = ConfigStream.UncheckDisk(5896);

        private static List<CustomControlDefinition> gk = PcitureTree.UncheckDisk();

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

        private List<Activity> gm = new List<Activity>();

        private object gn;

        private Dictionary<object, double> go;

        private Dictionary<string, DataDefinitionAttribute> gp;

        private Dictionary<string, ClassDefinitionAttribute> gq;

        internal bool gr;

        private HashSet<string> gs;

        private List<string> gt;

        private Dictionary<string, ImageList> gu = new Dictionary<string, ImageList>();

        private HashSet<string> nameHeader;

        private HashSet<string> messageToken;

        private HashSet<string> nodeHeader = new HashSet<string>();

        private HashSet<Regex> gv = new HashSet<Regex>();

        private string gw;

        private bool gx;

        private bool gy;

        private List<Control> gz = new List<Control>();

        private bool ha = ConfigStream.UncheckDisk(5856) != 0;

        private int hb;

        private XtraTabControl hc;

        private string hd;

        private int he;

        private LabelPositionType hf;

        private int hg = NetworkManager.UncheckDisk();

        private int currentCaption;

        private bool hh;

        private bool urlHeader;

        private OnInitEvent hi;

        private EventHandler hj;

        private OnButtonClickEvent hk;

        private OnPopulateSelectEvent hl;

        internal static OnPopulateSelectEvent hm;

        private OnDefaultValueEvent hn;

        internal List<int> hp;

        private System.Windows.Forms.Timer hq;

        private DateTime hr;

        private Control hs;

        private OnChangeFieldEvent ht;

        private EventHandler hu;

        private OnVisibleEvent hv;

        private OnEnabledEvent hw;

        private static int ho = ConfigStream.UncheckDisk(5900);

        public AutoFieldsControl()
        {
            TreeNodeEventArgs.UncheckDisk(this, ConfigStream.UncheckDisk(5860));
        }

        public static int DefaultModifiedTime
        {
            get
            {
                return gj;
            }
            set
            {
                gj = value;
            }
        }

        public int hRow => AssistantOptions.UncheckDisk(ConfigStream.ub(3532) * TreeNodeTable.UncheckDisk());

        public static void AddCustomControls(IEnumerable<CustomControlDefinition> customControls)
        {
            if (customControls == null)
            {
                return;
            }

            // A null argument is ignored. Otherwise the definitions are added to a single static
            // list shared by every instance.
            AssistantSettings.UncheckDisk(gk, customControls);
        }

        internal int widthBlock
        {
            get
            {
                return he;
            }
            set
            {
                he = value;
            }
        }

        public LabelPositionType LabelPosition
        {
            get
            {
                return hf;
            }
            set
            {
                hf = value;
            }
        }

        public int minModifiedTime
        {
            get
            {
                return hg;
            }
            set
            {
                hg = value;
            }
        }

        public static List<CustomControlDefinition> customControls => gk;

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

            Graphics graphics = ResourceEditor.UncheckDisk(e);
            Pen pen = AddinQueue.UncheckDisk();
            Padding padding = MethodStream.UncheckDisk(this);
            int left = OptionsScope.UncheckDisk(ref padding);
            padding = MethodStream.UncheckDisk(this);
            int top = DriveResolver.UncheckDisk(ref padding);
            Size size = DatabaseCollection.BuildQueue(this);
            int width = IconCollection.UncheckDisk(ref size);
            padding = MethodStream.UncheckDisk(this);
            // The right and bottom edges are pulled in by the padding plus a fixed offset, so the
            // lines stay inside the client area.
            int right = width - ContextDictionary.UncheckDisk(ref padding) - ConfigStream.UncheckDisk(3544);
            size = DatabaseCollection.BuildQueue(this);
            int height = QueueOptions.UncheckDisk(ref size);
            padding = MethodStream.UncheckDisk(this);
            PaneInfo.UncheckDisk(graphics, pen, left, top, right, height - BuilderDictionary.UncheckDisk(ref padding) - ConfigStream.UncheckDisk(3548));

            graphics = ResourceEditor.UncheckDisk(e);
            pen = AddinQueue.UncheckDisk();
            size = DatabaseCollection.BuildQueue(this);
            width = IconCollection.UncheckDisk(ref size);
            padding = MethodStream.UncheckDisk(this);
            // The second line runs from the right edge back to the left padding, giving the
            // opposite diagonal of the first.
            int startX = width - ContextDictionary.UncheckDisk(ref padding) - ConfigStream.UncheckDisk(3552);
            padding = MethodStream.UncheckDisk(this);
            int startY = DriveResolver.UncheckDisk(ref padding);
            padding = MethodStream.UncheckDisk(this);
            int endX = OptionsScope.UncheckDisk(ref padding);
            size = DatabaseCollection.BuildQueue(this);
            height = QueueOptions.UncheckDisk(ref size);
            padding = MethodStream.UncheckDisk(this);
            PaneInfo.UncheckDisk(graphics, pen, startX, startY, endX, height - BuilderDictionary.UncheckDisk(ref padding) - ConfigStream.UncheckDisk(3556));

            graphics = ResourceEditor.UncheckDisk(e);
            pen = AddinQueue.UncheckDisk();
            padding = MethodStream.UncheckDisk(this);
            int rectLeft = OptionsScope.UncheckDisk(ref padding);
            padding = MethodStream.UncheckDisk(this);
            int rectTop = DriveResolver.UncheckDisk(ref padding);
            size = DatabaseCollection.BuildQueue(this);
            int rectWidth = IconCollection.UncheckDisk(ref size) - ConfigStream.UncheckDisk(3560);
            padding = MethodStream.UncheckDisk(this);
            rectWidth -= EmulatorQueue.UncheckDisk(ref padding);
            size = DatabaseCollection.BuildQueue(this);
            int rectHeight = QueueOptions.UncheckDisk(ref size) - ConfigStream.UncheckDisk(3564);
            padding = MethodStream.UncheckDisk(this);
            MemoryInvoker.UncheckDisk(graphics, pen, rectLeft, rectTop, rectWidth, rectHeight - ContextList.UncheckDisk(ref padding));
        }

        [DefaultValue(0)]
        public int maxSize
        {
            get
            {
                return currentCaption;
            }
            set
            {
                currentCaption = value;
            }
        }

        [DefaultValue(false)]
        public bool delayInit
        {
            get
            {
                return hh;
            }
            set
            {
                hh = value;
            }
        }

        private int d_
        {
            get
            {
                int minimum = ConfigStream.UncheckDisk(3568);
                Size size = DatabaseCollection.BuildQueue(this);
                // The per-column width has a fixed minimum. When ImageInvoker returns more than
                // its threshold, that value caps the width.
                int a = DriveOptions.UncheckDisk(minimum, (IconCollection.UncheckDisk(ref size) + ConfigStream.UncheckDisk(3572)) / TemplateType.UncheckDisk(this));
                if (ImageInvoker.UncheckDisk(this) > ConfigStream.UncheckDisk(3576))
                {
                    return PcitureEditor.UncheckDisk(a, ImageInvoker.UncheckDisk(this));
                }
                return a;
            }
        }

        public bool useAccordion
        {
            get
            {
                return urlHeader;
            }
            set
            {
                urlHeader = value;
            }
        }

        public override void BeginInit()
        {
        }

        private void UncheckDisk()
        {
            // ha makes this branch run only once. It is cleared before the child controls are
            // copied into gz, so later calls do not add the same controls again.
            if (ha)
            {
                ha = ConfigStream.UncheckDisk(3580) != 0;
                IEnumerator value = NetworkContext.UncheckDisk(AspectResolver.BuildQueue(this));

                try
                {
                    while (ResourceDesigner.UncheckDisk(value))
                    {
                        Control value2 = MenuItemStack.UncheckDisk(ProcessAttribute.UncheckDisk(value));

                        ResourceStream.UncheckDisk(gz, value2);
                    }
                }
                finally
                {
                    IDisposable disposable = PluginLoader.UncheckDisk(value);
                    if (disposable != null)
                    {
                        DeviceList.UncheckDisk(disposable);
                    }
                }
            }

            // Clearing gn and go here means a later OnResize rebuild has no object to bind until
            // Reset supplies one again.
            gn = DeviceType.activeManager;
            go = RegistryAttribute.activeManager;

            MenuItemSettings.UncheckDisk(AspectResolver.BuildQueue(this));
            MemoryConverter.UncheckDisk(gm);
        }

        public void Init()
        {
            VectorEditor.UncheckDisk(this);
        }

        public void Reset()
        {
            // With no OnInit subscriber, Reset falls back to the parameterless rebuild. hd, hc and
            // the selected tab are then left untouched.
            if (hi == null)
            {
                UncheckDisk();
                return;
            }

            hd = DialogLayout.activeManager;
            // The walk climbs the parent chain and stops at the first ancestor that supplies a
            // localizer, or at the root. hd is cleared first so an earlier value cannot stop the
            // walk early.
            for (Control control = PcitureConverter.BuildQueue(this); control != null && hd == null; control = PcitureConverter.UncheckDisk(control))
            {
                ILocalizerPrefix localizer = TreeNodeSite.UncheckDisk(control);
                if (localizer != null)
                {
                    hd = CommandOptions.UncheckDisk(localizer);
                }
            }

            // The current tab index is captured before hc is replaced. It is restored at 402 once
            // the rebuild has made a new tab control.
            int num = (hc != null) ? PcitureDictionary.UncheckDisk(hc) : ConfigStream.UncheckDisk(3584);

            hc = ConfigEditor.activeManager;
            OnInitArgs onInitArgs = ReferenceOptions.UncheckDisk();
            SolutionService.UncheckDisk(hi, this, onInitArgs);
            gp = onInitArgs.vFields;
            gq = onInitArgs.vClasses;
            gt = onInitArgs.vAttributeKeys;
            gs = onInitArgs.vAccept;
            nameHeader = onInitArgs.vReject;
            messageToken = onInitArgs.vAcceptClasses;
            go = onInitArgs.vScale;
            gw = onInitArgs.prefix;
            gy = onInitArgs.ignoreMainClass;
            // A null obj from the OnInit handler means there is nothing to bind. The parameterless
            // rebuild runs instead, and OnAfterInit is not raised.
            if (onInitArgs.obj != null)
            {
                UncheckDisk(onInitArgs.obj, onInitArgs.vScale);
                EventHandler eventHandler = hj;
                if (eventHandler != null)
                {
                    ResourceScope.UncheckDisk(eventHandler, this, EventArgs.Empty);
                }
            }
            else
            {
                UncheckDisk();
            }

            // The saved tab index is restored only when it still lies within the new tab control's
            // page range. A rebuild that yields fewer tabs then cannot select a page that no
            // longer exists.
            if (hc != null && num >= ConfigStream.UncheckDisk(3588) && num < ViewStack.UncheckDisk(ContextSettings.UncheckDisk(hc)))
            {
                ResourceList.UncheckDisk(hc, num);
            }
        }

        private void BuildQueue()
        {
            StoreSet.UncheckDisk(gv);
            // A Regex is collected only for reject entries that end with the given suffix. gv is
            // cleared first, so it always reflects the current nameHeader and never keeps old
            // patterns.
            IEnumerator<string> enumerator = TemplateSettings.UncheckDisk(nameHeader.Where(name => name.EndsWith(FilterType.UncheckDisk(ConfigStream.UncheckDisk(3596)))));

            try
            {
                while (ResourceDesigner.UncheckDisk(enumerator))
                {
                    string item = StoreSettings.UncheckDisk(enumerator);

                    NodeService.UncheckDisk(gv, DriveType.UncheckDisk(OutlineInfo.UncheckDisk(item)));
                }
            }
            finally
            {
                if (enumerator != null)
                {
                    DeviceList.UncheckDisk(enumerator);
                }
            }
        }

        /// <summary>
        /// Unlike Reset(), this overload does not take vScale into go. It passes args.vScale
        /// straight to the rebuild. It also never raises OnAfterInit and does nothing when obj is
        /// null.
        /// </summary>
        public void Reset(OnInitArgs args)
        {
            gp = args.vFields;
            gq = args.vClasses;
            gt = args.vAttributeKeys;
            gs = args.vAccept;
            nameHeader = args.vReject;
            messageToken = args.vAcceptClasses;
            gw = args.prefix;
            gy = args.ignoreMainClass;
            if (args.obj != null)
            {
                UncheckDisk(args.obj, args.vScale);
            }
        }

        public void Populate()
        {
            GroupInfo.UncheckDisk(this);
        }

        public void RefreshFields()
        {
            if (gm != null)
            {
                List<Activity>.Enumerator enumerator = SelectionInvoker.UncheckDisk(gm);

                try
                {
                    while (BitmapStack.UncheckDisk(ref enumerator))
                    {
                        // Each stored field refreshes with the current scale map go. Fields are
                        // not rebuilt, so the layout stays as it is.
                        ViewStream.UncheckDisk(ref enumerator).InitTree(go, ConfigStream.UncheckDisk(3592) != 0);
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
            // Initialization is skipped while the check on BitmapDesigner holds or the global
            // check succeeds. In that case EndInit does nothing and Init must be called
            // explicitly.
            if (BitmapDesigner.UncheckDisk(this) || WindowDictionary.UncheckDisk())
            {
                return;
            }

            VectorEditor.UncheckDisk(this);
        }

        public event OnInitEvent OnInit
        {
            add
            {
                hi = (OnInitEvent)SelectionScope.UncheckDisk(hi, value);
            }
            remove
            {
                hi = (OnInitEvent)StreamManager.UncheckDisk(hi, value);
            }
        }

        public event EventHandler OnAfterInit
        {
            add
            {
                hj = AssistantHelper.UncheckDisk(SelectionScope.UncheckDisk(hj, value));
            }
            remove
            {
                hj = AssistantHelper.UncheckDisk(StreamManager.UncheckDisk(hj, value));
            }
        }

        public event OnButtonClickEvent OnButtonClick
        {
            add
            {
                hk = (OnButtonClickEvent)SelectionScope.UncheckDisk(hk, value);
            }
            remove
            {
                hk = (OnButtonClickEvent)StreamManager.UncheckDisk(hk, value);
            }
        }

        public event OnPopulateSelectEvent OnPopulateSelect
        {
            add
            {
                hl = (OnPopulateSelectEvent)SelectionScope.UncheckDisk(hl, value);
            }
            remove
            {
                hl = (OnPopulateSelectEvent)StreamManager.UncheckDisk(hl, value);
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
                hm = (OnPopulateSelectEvent)SelectionScope.UncheckDisk(hm, value);
            }
            remove
            {
                hm = (OnPopulateSelectEvent)StreamManager.UncheckDisk(hm, value);
            }
        }

        public event OnDefaultValueEvent OnDefaultValue
        {
            add
            {
                hn = (OnDefaultValueEvent)SelectionScope.UncheckDisk(hn, value);
            }
            remove
            {
                hn = (OnDefaultValueEvent)StreamManager.UncheckDisk(hn, value);
            }
        }

        private static int e_
        {
            get
            {
                // ho is computed lazily: a zero value means it has not been measured yet. A hidden
                // form with a tab control is built and the tab control's height is compared with
                // one page's height. The difference is kept as the tab header overhead. The form
                // is disposed afterwards, so this work happens at most once per process unless ho
                // is reset to zero.
                if (ho == 0)
                {
                    System.Windows.Forms.Form form = AddinStack.UncheckDisk();
                    XtraTabControl tabControl = VectorTree.UncheckDisk();
                    AspectQueue.UncheckDisk(ContextSettings.UncheckDisk(tabControl), AddinStream.UncheckDisk(2177));
                    ImageSerializer.UncheckDisk(AspectResolver.UncheckDisk(form), tabControl);
                    FileEditor.BuildQueue(form, ConfigStream.UncheckDisk(3596) != 0);
                    PluginFactory.UncheckDisk(form, new Point(ConfigStream.UncheckDisk(3600), ConfigStream.UncheckDisk(3604)));
                    SymbolType.UncheckDisk(form, new Size(ConfigStream.UncheckDisk(3608), ConfigStream.UncheckDisk(3612)));
                    OutlineInvoker.UncheckDisk(form, (FormStartPosition)ConfigStream.UncheckDisk(3616));
                    StubService.UncheckDisk(form);
                    ResourceList.UncheckDisk(tabControl, ConfigStream.UncheckDisk(3620));
                    int tabHeight = SelectionConverter.BuildQueue(tabControl);
                    Size pageSize = DatabaseCollection.UncheckDisk(PcitureType.UncheckDisk(ContextSettings.UncheckDisk(tabControl), ConfigStream.UncheckDisk(3624)));
                    // The tab height minus the page height gives the space the tab strip takes up,
                    // not counting the page body.
                    ho = tabHeight - QueueOptions.UncheckDisk(ref pageSize);
                    MethodProvider.UncheckDisk(form);
                }
                return ho;
            }
        }

        private static void UncheckDisk(ref List<int> collection, int dataContext, int templateIcon, int proto, int deviceManager, int management, bool bitmapKey, bool databaseCollection)
        {
            // The list is built once and kept. Callers must null it to force new positions;
            // OnResize does this through hp.
            if (collection != null)
            {
                return;
            }

            collection = SolutionEditor.UncheckDisk();
            // Each step adds num, a step derived from templateIcon, to the running position and
            // records it. It then adds a fixed gap. The list ends up holding one entry per
            // iteration, bounded by management.
            int num = templateIcon - ConfigStream.UncheckDisk(3628);
            int num2 = ConfigStream.UncheckDisk(3632);
            for (int i = ConfigStream.UncheckDisk(3636); i < management; i += ConfigStream.UncheckDisk(3644))
            {
                num2 += num;
                PaneFactory.UncheckDisk(collection, num2);
                num2 += ConfigStream.UncheckDisk(3640);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // The layout is rebuilt only when several conditions all hold. The control must pass
            // the check used at the top of OnPaint, negated here. gx must be false. hp must be
            // non-null or the check on BitmapDesigner must be false. hb must differ from the value
            // read back from the control. This keeps repeated resizes from rebuilding when nothing
            // changed.
            if (!DesignMode && !gx && (!BitmapDesigner.UncheckDisk(this) || hp != null) && hb != SelectionConverter.UncheckDisk(this))
            {
                Size size = DatabaseCollection.BuildQueue(this);
                // A zero width means there is no room to lay fields out, so the rebuild is
                // skipped. hp is left as it was in that case.
                if (IconCollection.UncheckDisk(ref size) != 0)
                {
                    // hp is reassigned before the rebuild so the cached list is not reused for the
                    // new size. The helper at 579 fills the list only when it is null.
                    hp = ServerHelper.activeManager;
                    // The rebuild runs again with the object and scale stored by the last run, gn
                    // and go. OnAfterInit then fires just as it does after Reset.
                    UncheckDisk(gn, go);
                    EventHandler eventHandler = hj;
                    if (eventHandler != null)
                    {
                        ResourceScope.UncheckDisk(eventHandler, this, EventArgs.Empty);
                    }
                }
            }
        }
    }
}
