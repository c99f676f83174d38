// Stand-in for the ComponentFactory Krypton Navigator, which no package registry serves.
// A navigator is a strip of tab buttons (one for each visible page) over the selected page; choosing a
// tab selects its page and raises Selected. A page raises Load the first time it is shown.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Navigator
{
    public enum NavigatorMode { BarRibbonTabGroup, HeaderBarCheckButtonGroup, StackCheckButtonGroup }
    public enum BarItemSizing { Individual, SameHeight, SameWidth, SameWidthAndHeight }
    public enum ButtonDisplay { Logic, Hide, ShowDisabled, ShowEnabled }
    public enum ButtonDisplayLogic { None, Context, NextPrevious, ContextNextPrevious }
    public enum CloseButtonAction { None, RemovePage, RemovePageAndDispose, HidePage }
    public enum PopupPageAllow { Never, OnlyOutsideView, OnlyCompatibleModes }
    public enum PopupPageElement { Item, Navigator }
    public enum PopupPagePosition { AboveFar, FarTop, FarMatch, BelowNear }

    public class KryptonPageEventArgs : EventArgs
    {
        public KryptonPageEventArgs(KryptonPage item, int index) { Item = item; Index = index; }
        public KryptonPage Item { get; }
        public int Index { get; }
    }

    public class CloseActionEventArgs : KryptonPageEventArgs
    {
        public CloseActionEventArgs(KryptonPage item, int index, CloseButtonAction action) : base(item, index) { Action = action; }
        public CloseButtonAction Action { get; set; }
    }

    public class ButtonSpecNavigator : ButtonSpec
    {
        public PaletteRelativeEdgeAlign Edge { get; set; }
    }

    public class NavBar
    {
        public VisualOrientation BarOrientation { get; set; }
        public BarItemSizing ItemSizing { get; set; }
    }

    public class NavButton
    {
        public NavButton() { ButtonSpecs = new ButtonSpecCollection<ButtonSpecNavigator>(() => { }); }
        public ButtonSpecCollection<ButtonSpecNavigator> ButtonSpecs { get; }
        public ButtonDisplayLogic ButtonDisplayLogic { get; set; }
        public ButtonDisplay CloseButtonDisplay { get; set; }
        public CloseButtonAction CloseButtonAction { get; set; }
    }

    public class NavHeader
    {
        public VisualOrientation HeaderPositionBar { get; set; }
        public bool HeaderVisibleBar { get; set; }
    }

    public class NavPopupPages
    {
        public PopupPageAllow AllowPopupPages { get; set; }
        public PopupPageElement Element { get; set; }
        public PopupPagePosition Position { get; set; }
    }

    public class KryptonPage : Panel, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        bool visible = true, loaded;
        internal KryptonNavigator navigator;

        public KryptonPage() { Dock = DockStyle.Fill; }
        public KryptonPage(string text) : this() { Text = text; }

        public event EventHandler Load;
        public string TextTitle { get; set; }
        public string TextDescription { get; set; }
        public string ToolTipTitle { get; set; }
        public Image ImageSmall { get; set; }
        public string UniqueName { get; set; }
        public int Flags { get; set; }
        public bool LastVisibleSet { get; set; }
        public Size AutoHiddenSlideSize { get; set; }
        public PaletteState StateCommon { get; } = new PaletteState();

        /// <summary>Whether the page has a tab in its navigator.</summary>
        public new bool Visible
        {
            get { return visible; }
            set { visible = value; if (navigator != null) navigator.Rebuild(); }
        }

        internal void Shown()
        {
            if (loaded) return;
            loaded = true;
            Load?.Invoke(this, EventArgs.Empty);
        }
    }

    public class KryptonPageCollection : Collection<KryptonPage>
    {
        readonly KryptonNavigator owner;
        internal KryptonPageCollection(KryptonNavigator owner) { this.owner = owner; }
        public void AddRange(KryptonPage[] pages) { foreach (KryptonPage p in pages) Items.Add(p); foreach (KryptonPage p in pages) p.navigator = owner; owner.Rebuild(); }
        protected override void InsertItem(int index, KryptonPage item) { base.InsertItem(index, item); item.navigator = owner; owner.Rebuild(); }
        protected override void RemoveItem(int index) { this[index].navigator = null; base.RemoveItem(index); owner.Rebuild(); }
        protected override void ClearItems() { base.ClearItems(); owner.Rebuild(); }
    }

    public class KryptonNavigator : Control, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        readonly FlowLayoutPanel strip = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, WrapContents = true };
        readonly Panel content = new Panel { Dock = DockStyle.Fill };
        KryptonPage selected;

        public KryptonNavigator()
        {
            Pages = new KryptonPageCollection(this);
            Controls.Add(content);
            Controls.Add(strip);
        }

        public event EventHandler<KryptonPageEventArgs> Selected;
        /// <summary>
        /// Never raised, since the tabs here have no close button and Button.CloseButtonAction is
        /// ignored. Krypton raises it when a page's close button is pressed.
        /// </summary>
        public event EventHandler<CloseActionEventArgs> CloseAction;
        public KryptonPageCollection Pages { get; }
        public NavBar Bar { get; } = new NavBar();
        public NavButton Button { get; } = new NavButton();
        public NavHeader Header { get; } = new NavHeader();
        public NavPopupPages PopupPages { get; } = new NavPopupPages();
        /// <summary>
        /// Only stored: tabs cannot be dragged to reorder pages. Krypton allows that when this is
        /// true.
        /// </summary>
        public bool AllowPageReorder { get; set; }
        public AutoSizeMode AutoSizeMode { get; set; }
        public PaletteBackStyle PageBackStyle { get; set; }
        public PaletteState StateCommon { get; } = new PaletteState();

        public NavigatorMode NavigatorMode
        {
            get { return mode; }
            set { mode = value; strip.Dock = value == NavigatorMode.BarRibbonTabGroup ? DockStyle.Bottom : DockStyle.Top; }
        }
        NavigatorMode mode;

        public KryptonPage SelectedPage
        {
            get { return selected; }
            set
            {
                if (value == selected) return;
                selected = value;
                content.Controls.Clear();
                if (value != null) { content.Controls.Add(value); value.Shown(); }
                Rebuild();
                if (value != null) Selected?.Invoke(this, new KryptonPageEventArgs(value, Pages.IndexOf(value)));
            }
        }

        public int SelectedIndex
        {
            get { return selected == null ? -1 : Pages.IndexOf(selected); }
            set { SelectedPage = value >= 0 && value < Pages.Count ? Pages[value] : null; }
        }

        /// <summary>
        /// Rebuild never chooses a page. Adding pages therefore leaves SelectedPage null and the
        /// content empty until it is set, and hiding the selected page removes its tab but keeps
        /// the page shown. Krypton moves the selection to a visible page itself in both cases.
        /// </summary>
        internal void Rebuild()
        {
            strip.Controls.Clear();
            if (selected != null && !Pages.Contains(selected)) { selected = null; content.Controls.Clear(); }
            foreach (KryptonPage page in Pages)
            {
                if (!page.Visible) continue;
                KryptonPage target = page;
                CheckBox tab = new CheckBox { Appearance = Appearance.Button, AutoSize = true, Text = page.Text, Image = page.ImageSmall, TextImageRelation = TextImageRelation.ImageBeforeText, Checked = page == selected, AutoCheck = false };
                tab.Click += (s, e) => SelectedPage = target;
                strip.Controls.Add(tab);
            }
        }
    }
}
