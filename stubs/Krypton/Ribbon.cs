// Stand-in for the ComponentFactory Krypton Ribbon, which no package registry serves.
// The ribbon is a strip of tab buttons over the selected tab, which shows its groups as captioned boxes
// holding large buttons.
// Each button is a real Button kept in step with TextLine1/2, ImageLarge, Enabled and Visible, and a
// click raises the ribbon button's Click.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Ribbon
{
    public enum QATLocation { Above, Below, Hidden }
    public enum GroupItemSize { Small, Medium, Large }

    public class RibbonCollection<T> : Collection<T>
    {
        public void AddRange(T[] items) { foreach (T item in items) Add(item); }
    }

    public class RibbonAppButton
    {
        public bool AppButtonShowRecentDocs { get; set; }
        public bool AppButtonVisible { get; set; }
    }

    public class KryptonRibbon : Control, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        readonly FlowLayoutPanel strip = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 28, WrapContents = false };
        readonly Panel content = new Panel { Dock = DockStyle.Fill };
        KryptonRibbonTab selectedTab;

        public KryptonRibbon()
        {
            Dock = DockStyle.Top;
            Height = 160;
            Controls.Add(content);
            Controls.Add(strip);
        }

        public RibbonCollection<KryptonRibbonTab> RibbonTabs { get; } = new RibbonCollection<KryptonRibbonTab>();
        public RibbonAppButton RibbonAppButton { get; } = new RibbonAppButton();
        public bool AllowMinimizedChange { get; set; }
        public Size HideRibbonSize { get; set; }
        public bool InDesignHelperMode { get; set; }
        public QATLocation QATLocation { get; set; }
        public bool QATUserChange { get; set; }
        public bool ShowMinimizeButton { get; set; }

        public KryptonRibbonTab SelectedTab
        {
            get { return selectedTab; }
            set
            {
                selectedTab = value;
                if (strip.Controls.Count == 0 || value == null) return;
                content.Controls.Clear();
                content.Controls.Add(value.Page);
                foreach (CheckBox tab in strip.Controls) tab.Checked = tab.Tag == value;
            }
        }

        /// <summary>The ribbon keeps the height its buttons need, whatever size the designer gives it.</summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            base.SetBoundsCore(x, y, width, Math.Max(height, 160), specified);
        }

        protected override void OnCreateControl()
        {
            // The designer fills RibbonTabs after constructing the ribbon, so the tabs are built here.
            if (strip.Controls.Count == 0)
            {
                // Tabs, groups and buttons are gathered only on the first creation, so any added
                // to these collections later never appear. Krypton's ribbon lays itself out again
                // whenever its collections change.
                foreach (KryptonRibbonTab tab in RibbonTabs)
                {
                    KryptonRibbonTab target = tab;
                    CheckBox button = new CheckBox { Appearance = Appearance.Button, AutoCheck = false, AutoSize = true, Text = tab.Text, Tag = tab };
                    button.Click += (s, e) => SelectedTab = target;
                    strip.Controls.Add(button);
                }
                SelectedTab = selectedTab ?? (RibbonTabs.Count > 0 ? RibbonTabs[0] : null);
            }
            base.OnCreateControl();
        }
    }

    public class KryptonRibbonTab : Component
    {
        FlowLayoutPanel page;
        public RibbonCollection<KryptonRibbonGroup> Groups { get; } = new RibbonCollection<KryptonRibbonGroup>();
        public string Text { get; set; }
        public string KeyTip { get; set; }

        internal FlowLayoutPanel Page
        {
            get
            {
                if (page == null)
                {
                    page = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
                    foreach (KryptonRibbonGroup group in Groups) page.Controls.Add(group.Box);
                }
                return page;
            }
        }
    }

    public class KryptonRibbonGroup : Component
    {
        GroupBox box;
        bool visible = true;
        public RibbonCollection<KryptonRibbonGroupContainer> Items { get; } = new RibbonCollection<KryptonRibbonGroupContainer>();
        public string TextLine1 { get; set; }
        public string TextLine2 { get; set; }
        public Image Image { get; set; }
        public bool AllowCollapsed { get; set; }
        /// <summary>
        /// DialogBoxLauncher and AllowCollapsed are only stored: no launcher button is drawn and
        /// the group never collapses. Krypton shows the launcher and collapses an allowed group
        /// when the ribbon runs short of width.
        /// </summary>
        public bool DialogBoxLauncher { get; set; }
        public string KeyTipGroup { get; set; }
        public bool Visible { get { return visible; } set { visible = value; if (box != null) box.Visible = value; } }

        internal GroupBox Box
        {
            get
            {
                if (box == null)
                {
                    box = new GroupBox { Text = TextLine1, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Visible = visible, Height = 100 };
                    FlowLayoutPanel flow = new FlowLayoutPanel { Location = new Point(3, 16), AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false };
                    foreach (KryptonRibbonGroupContainer container in Items)
                        foreach (KryptonRibbonGroupItem item in container.Items)
                            if (item is KryptonRibbonGroupButton) flow.Controls.Add(((KryptonRibbonGroupButton)item).Button);
                    box.Controls.Add(flow);
                }
                return box;
            }
        }
    }

    public class KryptonRibbonGroupItem : Component
    {
    }

    public class KryptonRibbonGroupContainer : Component
    {
        public RibbonCollection<KryptonRibbonGroupItem> Items { get; } = new RibbonCollection<KryptonRibbonGroupItem>();
        public GroupItemSize MaximumSize { get; set; }
        public GroupItemSize MinimumSize { get; set; }
        /// <summary>
        /// Visible is only stored: the group box adds this container's buttons whatever it says.
        /// Krypton hides a container that is not visible, together with its items.
        /// </summary>
        public bool Visible { get; set; } = true;
    }

    public class KryptonRibbonGroupTriple : KryptonRibbonGroupContainer
    {
    }

    public class KryptonRibbonGroupButton : KryptonRibbonGroupItem
    {
        static readonly ToolTip toolTip = new ToolTip();
        Button button;
        string textLine1 = "", textLine2 = "", toolTipTitle, toolTipBody;
        Image imageLarge;
        bool enabled = true, visible = true;

        public event EventHandler Click;

        internal Button Button
        {
            get
            {
                if (button == null)
                {
                    button = new Button { Size = new Size(78, 80), TextImageRelation = TextImageRelation.ImageAboveText, Margin = new Padding(1) };
                    button.Click += (s, e) => PerformClick();
                    Refresh();
                }
                return button;
            }
        }

        void Refresh()
        {
            if (button == null) return;
            button.Text = (textLine1 + "\n" + textLine2).Trim();
            button.Image = imageLarge;
            button.Enabled = enabled;
            button.Visible = visible;
            toolTip.SetToolTip(button, ((toolTipTitle ?? "") + Environment.NewLine + (toolTipBody ?? "")).Trim());
        }

        /// <summary>Raises Click as a user's click does, when the button is enabled and visible.</summary>
        public void PerformClick()
        {
            if (enabled && visible) Click?.Invoke(this, EventArgs.Empty);
        }

        public string TextLine1 { get { return textLine1; } set { textLine1 = value ?? ""; Refresh(); } }
        public string TextLine2 { get { return textLine2; } set { textLine2 = value ?? ""; Refresh(); } }
        public Image ImageLarge { get { return imageLarge; } set { imageLarge = value; Refresh(); } }
        /// <summary>
        /// ImageSmall, KeyTip and ToolTipImage are only stored: the button always shows ImageLarge,
        /// no key tips appear and the tooltip has no image. Krypton uses each of them.
        /// </summary>
        public Image ImageSmall { get; set; }
        public bool Enabled { get { return enabled; } set { enabled = value; Refresh(); } }
        public bool Visible { get { return visible; } set { visible = value; Refresh(); } }
        public string KeyTip { get; set; }
        public string ToolTipTitle { get { return toolTipTitle; } set { toolTipTitle = value; Refresh(); } }
        public string ToolTipBody { get { return toolTipBody; } set { toolTipBody = value; Refresh(); } }
        public Image ToolTipImage { get; set; }
        public object Tag { get; set; }
    }
}
