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
        private static readonly ClassDefinitionAttribute activeManager = new ClassDefinitionAttribute(null, null, ConfigStream.UncheckDisk(5864), ConfigStream.UncheckDisk(5868) != 0, ConfigStream.UncheckDisk(5872), ConfigStream.UncheckDisk(5876) != 0, ConfigStream.UncheckDisk(5880) != 0, ConfigStream.UncheckDisk(5884) != 0, ConfigStream.UncheckDisk(5888) != 0, ConfigStream.UncheckDisk(5892));

        private static int gj = ConfigStream.UncheckDisk(5896);

        private static List<CustomControlDefinition> gk = new List<CustomControlDefinition>();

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

        private int hg = AutoFieldsControl.DefaultModifiedTime;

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
            this.Padding = new Padding(ConfigStream.UncheckDisk(5860));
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

        public int hRow => Convert.ToInt32(ConfigStream.ub(3532) * Control.DefaultFont.Height);

        public static void AddCustomControls(IEnumerable<CustomControlDefinition> customControls)
        {
            if (customControls == null)
            {
                return;
            }

            // A null argument is ignored. Otherwise the definitions are added to a single static
            // list shared by every instance.
            gk.AddRange(customControls);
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

            Graphics graphics = e.Graphics;
            Pen pen = SystemPens.ControlDark;
            Padding padding = this.Padding;
            int left = padding.Left;
            padding = this.Padding;
            int top = padding.Top;
            Size size = this.ClientSize;
            int width = size.Width;
            padding = this.Padding;
            // The right and bottom edges are pulled in by the padding plus a fixed offset, so the
            // lines stay inside the client area.
            int right = width - padding.Right - ConfigStream.UncheckDisk(3544);
            size = this.ClientSize;
            int height = size.Height;
            padding = this.Padding;
            graphics.DrawLine(pen, left, top, right, height - padding.Bottom - ConfigStream.UncheckDisk(3548));

            graphics = e.Graphics;
            pen = SystemPens.ControlDark;
            size = this.ClientSize;
            width = size.Width;
            padding = this.Padding;
            // The second line runs from the right edge back to the left padding, giving the
            // opposite diagonal of the first.
            int startX = width - padding.Right - ConfigStream.UncheckDisk(3552);
            padding = this.Padding;
            int startY = padding.Top;
            padding = this.Padding;
            int endX = padding.Left;
            size = this.ClientSize;
            height = size.Height;
            padding = this.Padding;
            graphics.DrawLine(pen, startX, startY, endX, height - padding.Bottom - ConfigStream.UncheckDisk(3556));

            graphics = e.Graphics;
            pen = SystemPens.ControlDark;
            padding = this.Padding;
            int rectLeft = padding.Left;
            padding = this.Padding;
            int rectTop = padding.Top;
            size = this.ClientSize;
            int rectWidth = size.Width - ConfigStream.UncheckDisk(3560);
            padding = this.Padding;
            rectWidth -= padding.Horizontal;
            size = this.ClientSize;
            int rectHeight = size.Height - ConfigStream.UncheckDisk(3564);
            padding = this.Padding;
            graphics.DrawRectangle(pen, rectLeft, rectTop, rectWidth, rectHeight - padding.Vertical);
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
                Size size = this.ClientSize;
                // The per-column width has a fixed minimum. When maxSize is more than
                // its threshold, that value caps the width.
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
                IEnumerator value = this.Controls.GetEnumerator();

                try
                {
                    while (value.MoveNext())
                    {
                        Control value2 = (Control)value.Current;

                        gz.Add(value2);
                    }
                }
                finally
                {
                    IDisposable disposable = value as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }

            // Clearing gn and go here means a later OnResize rebuild has no object to bind until
            // Reset supplies one again.
            gn = null;
            go = null;

            this.Controls.Clear();
            gm.Clear();
        }

        public void Init()
        {
            this.Reset();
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

            hd = null;
            // The walk climbs the parent chain and stops at the first ancestor that supplies a
            // localizer, or at the root. hd is cleared first so an earlier value cannot stop the
            // walk early.
            for (Control control = this.Parent; control != null && hd == null; control = control.Parent)
            {
                ILocalizerPrefix localizer = control as ILocalizerPrefix;
                if (localizer != null)
                {
                    hd = localizer.LocalizerPrefix;
                }
            }

            // The current tab index is captured before hc is replaced. It is restored at 402 once
            // the rebuild has made a new tab control.
            int num = (hc != null) ? hc.SelectedTabPageIndex : ConfigStream.UncheckDisk(3584);

            hc = null;
            OnInitArgs onInitArgs = new OnInitArgs();
            hi(this, onInitArgs);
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
                    eventHandler(this, EventArgs.Empty);
                }
            }
            else
            {
                UncheckDisk();
            }

            // The saved tab index is restored only when it still lies within the new tab control's
            // page range. A rebuild that yields fewer tabs then cannot select a page that no
            // longer exists.
            if (hc != null && num >= ConfigStream.UncheckDisk(3588) && num < hc.TabPages.Count)
            {
                hc.SelectedTabPageIndex = num;
            }
        }

        private void BuildQueue()
        {
            gv.Clear();
            // A Regex is collected only for reject entries that end with the given suffix. gv is
            // cleared first, so it always reflects the current nameHeader and never keeps old
            // patterns.
            IEnumerator<string> enumerator = nameHeader.Where(name => name.EndsWith(char.ConvertFromUtf32(ConfigStream.UncheckDisk(3596)))).GetEnumerator();

            try
            {
                while (enumerator.MoveNext())
                {
                    string item = enumerator.Current;

                    gv.Add(new Regex(item.Replace("*", ".*")));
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
            this.RefreshFields();
        }

        public void RefreshFields()
        {
            if (gm != null)
            {
                List<Activity>.Enumerator enumerator = gm.GetEnumerator();

                try
                {
                    while (enumerator.MoveNext())
                    {
                        // Each stored field refreshes with the current scale map go. Fields are
                        // not rebuilt, so the layout stays as it is.
                        enumerator.Current.InitTree(go, ConfigStream.UncheckDisk(3592) != 0);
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
                hi = (OnInitEvent)Delegate.Combine(hi, value);
            }
            remove
            {
                hi = (OnInitEvent)Delegate.Remove(hi, value);
            }
        }

        public event EventHandler OnAfterInit
        {
            add
            {
                hj = (EventHandler)Delegate.Combine(hj, value);
            }
            remove
            {
                hj = (EventHandler)Delegate.Remove(hj, value);
            }
        }

        public event OnButtonClickEvent OnButtonClick
        {
            add
            {
                hk = (OnButtonClickEvent)Delegate.Combine(hk, value);
            }
            remove
            {
                hk = (OnButtonClickEvent)Delegate.Remove(hk, value);
            }
        }

        public event OnPopulateSelectEvent OnPopulateSelect
        {
            add
            {
                hl = (OnPopulateSelectEvent)Delegate.Combine(hl, value);
            }
            remove
            {
                hl = (OnPopulateSelectEvent)Delegate.Remove(hl, value);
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
                hm = (OnPopulateSelectEvent)Delegate.Combine(hm, value);
            }
            remove
            {
                hm = (OnPopulateSelectEvent)Delegate.Remove(hm, value);
            }
        }

        public event OnDefaultValueEvent OnDefaultValue
        {
            add
            {
                hn = (OnDefaultValueEvent)Delegate.Combine(hn, value);
            }
            remove
            {
                hn = (OnDefaultValueEvent)Delegate.Remove(hn, value);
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
                    ho = tabHeight - pageSize.Height;
                    form.Dispose();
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

            collection = new List<int>();
            // Each step adds num, a step derived from templateIcon, to the running position and
            // records it. It then adds a fixed gap. The list ends up holding one entry per
            // iteration, bounded by management.
            int num = templateIcon - ConfigStream.UncheckDisk(3628);
            int num2 = ConfigStream.UncheckDisk(3632);
            for (int i = ConfigStream.UncheckDisk(3636); i < management; i += ConfigStream.UncheckDisk(3644))
            {
                num2 += num;
                collection.Add(num2);
                num2 += ConfigStream.UncheckDisk(3640);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // The layout is rebuilt only when several conditions all hold. The control must pass
            // the check used at the top of OnPaint, negated here. gx must be false. hp must be
            // non-null or delayInit must be false. hb must differ from the value
            // read back from the control. This keeps repeated resizes from rebuilding when nothing
            // changed.
            if (!DesignMode && !gx && (!this.delayInit || hp != null) && hb != this.Width)
            {
                Size size = this.ClientSize;
                // A zero width means there is no room to lay fields out, so the rebuild is
                // skipped. hp is left as it was in that case.
                if (size.Width != 0)
                {
                    // hp is reassigned before the rebuild so the cached list is not reused for the
                    // new size. The helper at 579 fills the list only when it is null.
                    hp = null;
                    // The rebuild runs again with the object and scale stored by the last run, gn
                    // and go. OnAfterInit then fires just as it does after Reset.
                    UncheckDisk(gn, go);
                    EventHandler eventHandler = hj;
                    if (eventHandler != null)
                    {
                        eventHandler(this, EventArgs.Empty);
                    }
                }
            }
        }
    }
}
