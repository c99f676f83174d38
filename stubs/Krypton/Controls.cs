// Stand-in for the ComponentFactory Krypton Toolkit controls, which no package registry serves.
// Each control is the standard WinForms control of its kind, with the Krypton members the program uses;
// header groups show their heading and their ButtonSpecs as real buttons that raise Click.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonForm : Form
    {
        public bool AllowButtonSpecToolTips { get; set; }
        /// <summary>
        /// PaletteMode, like the other palette and style members of these controls (StateCommon,
        /// StateNormal, PanelBackStyle, LabelStyle, ButtonStyle, InputControlStyle and the rest),
        /// is only stored and never read, so none of them changes how anything is drawn. Krypton
        /// paints each control from these values; here the plain WinForms look is kept.
        /// </summary>
        public PaletteMode PaletteMode { get; set; }
    }

    public class KryptonPanel : Panel, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        public PaletteState StateCommon { get; } = new PaletteState();
        public PaletteState StateNormal { get; } = new PaletteState();
        public PaletteBackStyle PanelBackStyle { get; set; }
        public PaletteMode PaletteMode { get; set; }
    }

    public class KryptonLabel : Label
    {
        public KryptonLabel() { AutoSize = true; Values = new ContentValues(() => Text, t => Text = t, i => Image = i); }
        public ContentValues Values { get; }
        public LabelStyle LabelStyle { get; set; }
        public PaletteMode PaletteMode { get; set; }
        public PaletteState StateCommon { get; } = new PaletteState();
        public PaletteState StateNormal { get; } = new PaletteState();
    }

    public class KryptonWrapLabel : Label
    {
        public LabelStyle LabelStyle { get; set; }
        public PaletteState StateCommon { get; } = new PaletteState();
        public PaletteState StateNormal { get; } = new PaletteState();
    }

    public class KryptonButton : Button
    {
        public KryptonButton() { Values = new ContentValues(() => Text, t => Text = t, i => { Image = i; ImageAlign = ContentAlignment.MiddleLeft; }); }
        public ContentValues Values { get; }
        public ButtonStyle ButtonStyle { get; set; }
        public PaletteMode PaletteMode { get; set; }
        public PaletteState StateCommon { get; } = new PaletteState();
        public PaletteState OverrideDefault { get; } = new PaletteState();
    }

    public class KryptonCheckButton : CheckBox
    {
        internal KryptonCheckSet checkSet;
        public KryptonCheckButton()
        {
            Appearance = Appearance.Button;
            AutoCheck = false;
            Values = new ContentValues(() => Text, t => Text = t, i => Image = i);
        }
        public ContentValues Values { get; }
        public PaletteState StateCommon { get; } = new PaletteState();

        protected override void OnClick(EventArgs e)
        {
            // In a check set the pressed button stays checked, as one of a group of options.
            Checked = checkSet != null || !Checked;
            base.OnClick(e);
        }
    }

    /// <summary>Keeps one button of its set checked at a time.</summary>
    public class KryptonCheckSet : Component, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        public KryptonCheckSet() { CheckButtons = new CheckButtonCollection(this); }
        public KryptonCheckSet(IContainer container) : this() { if (container != null) container.Add(this); }
        public CheckButtonCollection CheckButtons { get; }

        public KryptonCheckButton CheckedButton
        {
            get { foreach (KryptonCheckButton b in CheckButtons) if (b.Checked) return b; return null; }
            set { if (value != null) value.Checked = true; }
        }

        internal void ButtonChanged(object sender, EventArgs e)
        {
            KryptonCheckButton changed = (KryptonCheckButton)sender;
            if (!changed.Checked) return;
            foreach (KryptonCheckButton b in CheckButtons)
                if (b != changed && b.Checked) b.Checked = false;
        }

        public class CheckButtonCollection : Collection<KryptonCheckButton>
        {
            readonly KryptonCheckSet owner;
            internal CheckButtonCollection(KryptonCheckSet owner) { this.owner = owner; }
            protected override void InsertItem(int index, KryptonCheckButton item)
            {
                base.InsertItem(index, item);
                item.checkSet = owner;
                item.CheckedChanged += owner.ButtonChanged;
            }
            protected override void ClearItems()
            {
                foreach (KryptonCheckButton b in this) { b.CheckedChanged -= owner.ButtonChanged; b.checkSet = null; }
                base.ClearItems();
            }
            protected override void RemoveItem(int index)
            {
                this[index].CheckedChanged -= owner.ButtonChanged;
                this[index].checkSet = null;
                base.RemoveItem(index);
            }
        }
    }

    public class KryptonCheckBox : CheckBox
    {
        public KryptonCheckBox() { AutoSize = true; Values = new ContentValues(() => Text, t => Text = t, i => Image = i); }
        public ContentValues Values { get; }
        public LabelStyle LabelStyle { get; set; }
        public PaletteState StateCommon { get; } = new PaletteState();
    }

    public class KryptonRadioButton : RadioButton
    {
        public KryptonRadioButton() { AutoSize = true; Values = new ContentValues(() => Text, t => Text = t, i => Image = i); }
        public ContentValues Values { get; }
    }

    public class KryptonTextBox : TextBox
    {
        public bool AlwaysActive { get; set; }
        public InputControlStyle InputControlStyle { get; set; }
        public PaletteState StateCommon { get; } = new PaletteState();
    }

    public class KryptonMaskedTextBox : MaskedTextBox
    {
    }

    public class KryptonComboBox : ComboBox, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        public bool AlwaysActive { get; set; }
        public InputControlStyle InputControlStyle { get; set; }
        public PaletteState StateCommon { get; } = new PaletteState();
    }

    /// <summary>A list that shows each KryptonListItem as its ShortText over its LongText.</summary>
    public class KryptonListBox : ListBox
    {
        public KryptonListBox() { DrawMode = DrawMode.OwnerDrawFixed; ItemHeight = 2 * Font.Height + 4; }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index < 0 || e.Index >= Items.Count) return;
            var item = Items[e.Index] as KryptonListItem;
            string text = item == null ? Items[e.Index].ToString() : item.ShortText + "\n" + item.LongText;
            TextRenderer.DrawText(e.Graphics, text, e.Font, e.Bounds, e.ForeColor, TextFormatFlags.Left);
            e.DrawFocusRectangle();
        }
    }

    /// <summary>An item of a KryptonListBox, shown as its ShortText over its LongText.</summary>
    public class KryptonListItem : Component
    {
        public string ShortText { get; set; }
        public string LongText { get; set; }
        public Image Image { get; set; }
        public object Tag { get; set; }
        public override string ToString() { return ShortText; }
    }

    public class KryptonCheckedListBox : CheckedListBox
    {
    }

    public class KryptonNumericUpDown : NumericUpDown
    {
        public PaletteState StateCommon { get; } = new PaletteState();
        // Mono draws right-aligned text under the spin buttons, so the alignment is kept, not passed on.
        public new HorizontalAlignment TextAlign { get; set; }

        // Mono marks the text as its own while it sets it and clears the mark on the next text change;
        // when a value leaves the text as it was, the user's first keystroke would be taken for Mono's.
        protected override void UpdateEditText()
        {
            string before = Text;
            base.UpdateEditText();
            if (Text == before) ChangingText = false;
        }
    }

    public class KryptonDateTimePicker : DateTimePicker
    {
        public bool AutoShift { get; set; }
        public Day CalendarFirstDayOfWeek { get; set; }
        public DateTime CalendarTodayDate { get; set; }
        public string CustomNullText { get; set; }
        public PaletteState StateCommon { get; } = new PaletteState();

        /// <summary>Setting a value ticks the check box, as the WinForms picker does on Windows (Mono's does not).</summary>
        public new DateTime Value { get { return base.Value; } set { base.Value = value; Checked = true; } }
    }

    public class KryptonDataGridView : DataGridView
    {
        public KryptonDataGridView() { BackgroundColor = SystemColors.Window; }

        /// <summary>
        /// Mono's DataGridView makes no column for byte[] data; the grid shows such data as images,
        /// so an image column is added for each.
        /// </summary>
        protected override void OnDataSourceChanged(EventArgs e)
        {
            base.OnDataSourceChanged(e);
            System.Data.DataTable table = DataSource as System.Data.DataTable ?? (DataSource as System.Data.DataView)?.Table;
            if (table == null || !AutoGenerateColumns) return;
            foreach (System.Data.DataColumn c in table.Columns)
                if (c.DataType == typeof(byte[]) && !Columns.Contains(c.ColumnName))
                    Columns.Insert(Math.Min(c.Ordinal, Columns.Count), new DataGridViewImageColumn { Name = c.ColumnName, DataPropertyName = c.ColumnName, HeaderText = c.ColumnName });
        }
        public GridStyles GridStyles { get; } = new GridStyles();
        public bool HideOuterBorders { get; set; }
        public PaletteState StateCommon { get; } = new PaletteState();
    }

    public class KryptonSplitContainer : SplitContainer
    {
        public KryptonSplitContainer()
        {
            Panel1 = new KryptonSplitterPanel();
            Panel2 = new KryptonSplitterPanel();
            base.Panel1.Controls.Add(Panel1);
            base.Panel2.Controls.Add(Panel2);
        }

        /// <summary>The two sides; each fills its side of the split.</summary>
        public new KryptonSplitterPanel Panel1 { get; }
        public new KryptonSplitterPanel Panel2 { get; }
    }

    public class KryptonSplitterPanel : KryptonPanel
    {
        public KryptonSplitterPanel() { Dock = DockStyle.Fill; }
    }

    /// <summary>A strip of images to pick one from; the items are the images of its ImageList.</summary>
    public class KryptonGallery : ListView
    {
        int selectedIndex = -1;
        bool syncing;

        public KryptonGallery()
        {
            View = View.LargeIcon;
            MultiSelect = false;
            HideSelection = false;
            base.SelectedIndexChanged += (s, e) =>
            {
                if (syncing || base.SelectedIndices.Count == 0) return;
                SelectedIndex = base.SelectedIndices[0];
            };
        }

        public new event EventHandler SelectedIndexChanged;
        public GalleryImages Images { get; } = new GalleryImages();
        public ImageList ImageList { get { return LargeImageList; } set { LargeImageList = value; } }
        public int DropMaxItemWidth { get; set; }
        public int DropMinItemWidth { get; set; }
        public bool SmoothScrolling { get; set; }

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                FillItems();
                if (value == selectedIndex) return;
                selectedIndex = value;
                syncing = true;
                foreach (ListViewItem item in Items) item.Selected = item.Index == value;
                syncing = false;
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        void FillItems()
        {
            if (ImageList == null) return;
            for (int i = Items.Count; i < ImageList.Images.Count; i++) Items.Add(new ListViewItem("", i));
        }

        protected override void OnVisibleChanged(EventArgs e) { FillItems(); base.OnVisibleChanged(e); }
    }

    public class GalleryImage
    {
        public Image Common { get; set; }
    }

    public class GalleryImages
    {
        public GalleryImage Up { get; } = new GalleryImage();
        public GalleryImage Down { get; } = new GalleryImage();
        public GalleryImage DropDown { get; } = new GalleryImage();
    }

    public class KryptonColorButton : Button
    {
        Color selectedColor = Color.Red;

        public KryptonColorButton()
        {
            Values = new ContentValues(() => Text, t => Text = t, i => Image = i);
            SelectedColor = selectedColor;
        }

        public event EventHandler<ColorEventArgs> SelectedColorChanged;
        public ContentValues Values { get; }
        public PaletteState StateCommon { get; } = new PaletteState();
        public PaletteState OverrideDefault { get; } = new PaletteState();
        public ColorScheme SchemeThemes { get; set; }
        public bool VisibleNoColor { get; set; }
        public bool VisibleThemes { get; set; }

        public Color SelectedColor
        {
            get { return selectedColor; }
            set
            {
                selectedColor = value;
                BackColor = value;
                SelectedColorChanged?.Invoke(this, new ColorEventArgs(value));
            }
        }

        /// <summary>
        /// A click opens a ColorDialog straight away. Krypton instead drops down a menu of colours,
        /// which VisibleThemes, VisibleNoColor and SchemeThemes shape. Those three properties are
        /// only stored here.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            using (ColorDialog dlg = new ColorDialog { Color = selectedColor })
                if (dlg.ShowDialog(this) == DialogResult.OK) SelectedColor = dlg.Color;
        }
    }

    public class ColorEventArgs : EventArgs
    {
        public ColorEventArgs(Color color) { Color = color; }
        public Color Color { get; }
    }

    public class KryptonGroupBox : GroupBox, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        public KryptonGroupBox()
        {
            Panel = new KryptonPanel { Dock = DockStyle.Fill };
            Controls.Add(Panel);
            Values = new ContentValues(() => Text, t => Text = t, null);
        }

        public KryptonPanel Panel { get; }
        public ContentValues Values { get; }
        /// <summary>
        /// Only stored: the group box still shows its Text as a caption when this is false. Krypton
        /// hides the caption in that case.
        /// </summary>
        public bool CaptionVisible { get; set; } = true;
        public double CaptionOverlap { get; set; }
        public PaletteBackStyle GroupBackStyle { get; set; }
        public PaletteBorderStyle GroupBorderStyle { get; set; }
        public PaletteMode PaletteMode { get; set; }
        public PaletteState StateCommon { get; } = new PaletteState();
    }

    /// <summary>
    /// A header line: an image, the heading and its description on the left, its ButtonSpecs as
    /// buttons on the right.
    /// </summary>
    public class HeaderStrip : Panel
    {
        readonly Label label = new Label { AutoSize = false, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, ImageAlign = ContentAlignment.MiddleLeft };
        readonly FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, WrapContents = false, FlowDirection = FlowDirection.RightToLeft };
        string heading = "";
        Image image;

        public HeaderStrip()
        {
            Height = 30;
            BackColor = SystemColors.ControlLight;
            Controls.Add(label);
            Controls.Add(buttons);
            Values = new ContentValues(() => heading, t => { heading = t ?? ""; ShowText(); }, i => { image = i; ShowText(); });
        }

        public ContentValues Values { get; }

        internal void ShowText()
        {
            label.Image = image;
            label.Text = (image != null ? "       " : "") + heading + (string.IsNullOrEmpty(Values.Description) ? "" : "  " + Values.Description);
        }

        internal void SetButtons(System.Collections.Generic.IEnumerable<ButtonSpec> specs)
        {
            buttons.Controls.Clear();
            foreach (ButtonSpec spec in specs) buttons.Controls.Add(spec.Button);
        }
    }

    public class KryptonHeader : HeaderStrip
    {
        public KryptonHeader()
        {
            Dock = DockStyle.Top;
            ButtonSpecs = new ButtonSpecCollection<ButtonSpecAny>(() => SetButtons(ButtonSpecs));
        }

        public ButtonSpecCollection<ButtonSpecAny> ButtonSpecs { get; }
        public bool AllowButtonSpecToolTips { get; set; }
        public HeaderStyle HeaderStyle { get; set; }
        /// <summary>
        /// Only stored: the header stays a horizontal strip for any value. Krypton draws it along
        /// the given edge.
        /// </summary>
        public VisualOrientation Orientation { get; set; }
        public PaletteState StateCommon { get; } = new PaletteState();
    }

    /// <summary>A primary header, a content Panel and a secondary header below it.</summary>
    public class KryptonHeaderGroup : Panel, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        readonly HeaderStrip primary = new HeaderStrip { Dock = DockStyle.Top };
        readonly HeaderStrip secondary = new HeaderStrip { Dock = DockStyle.Bottom };

        public KryptonHeaderGroup()
        {
            Panel = new KryptonPanel { Dock = DockStyle.Fill };
            Controls.Add(Panel);
            Controls.Add(secondary);
            Controls.Add(primary);
            ButtonSpecs = new ButtonSpecCollection<ButtonSpecHeaderGroup>(() =>
            {
                primary.SetButtons(System.Linq.Enumerable.Where(ButtonSpecs, b => b.HeaderLocation != HeaderLocation.SecondaryHeader));
                secondary.SetButtons(System.Linq.Enumerable.Where(ButtonSpecs, b => b.HeaderLocation == HeaderLocation.SecondaryHeader));
            });
        }

        public KryptonPanel Panel { get; }
        public ButtonSpecCollection<ButtonSpecHeaderGroup> ButtonSpecs { get; }
        public ContentValues ValuesPrimary { get { return primary.Values; } }
        public ContentValues ValuesSecondary { get { return secondary.Values; } }
        public bool HeaderVisiblePrimary { get { return primary.Visible; } set { primary.Visible = value; } }
        public bool HeaderVisibleSecondary { get { return secondary.Visible; } set { secondary.Visible = value; } }
        public bool AllowButtonSpecToolTips { get; set; }
        public bool AutoCollapseArrow { get; set; }
        public PaletteBackStyle GroupBackStyle { get; set; }
        public PaletteBorderStyle GroupBorderStyle { get; set; }
        /// <summary>
        /// Only stored: the secondary header stays docked at the bottom. Krypton places it by this
        /// value.
        /// </summary>
        public VisualOrientation HeaderPositionSecondary { get; set; }
        public HeaderStyle HeaderStyleSecondary { get; set; }
        public PaletteState StateCommon { get; } = new PaletteState();
        public PaletteState StateNormal { get; } = new PaletteState();
    }

    public class ButtonSpecCollection<T> : Collection<T> where T : ButtonSpec
    {
        readonly Action changed;
        public ButtonSpecCollection(Action changed) { this.changed = changed; }
        public void AddRange(T[] items) { foreach (T item in items) Items.Add(item); changed(); }
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); changed(); }
        protected override void ClearItems() { base.ClearItems(); changed(); }
    }

    /// <summary>A button in a header. A check button (Checked not NotCheckButton) flips its state on each click.</summary>
    public class ButtonSpec : Component
    {
        static readonly ToolTip toolTip = new ToolTip();
        Button button;
        Image image;
        string text = "", toolTipTitle, toolTipBody;
        bool visible = true;
        ButtonEnabled enabled = ButtonEnabled.Container;
        ButtonCheckState isChecked = ButtonCheckState.NotCheckButton;

        public event EventHandler Click;

        internal Button Button
        {
            get
            {
                if (button == null)
                {
                    button = new Button { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, MinimumSize = new Size(26, 24), Margin = new Padding(1) };
                    button.Click += (s, e) => PerformClick();
                    Refresh();
                }
                return button;
            }
        }

        void Refresh()
        {
            if (button == null) return;
            button.Image = image;
            // Without a text of its own the button shows its tool tip title, since the images here
            // are blank placeholders.
            button.Text = text.Length > 0 ? text : toolTipTitle ?? "";
            button.Visible = visible;
            button.Enabled = enabled != ButtonEnabled.False;
            button.FlatStyle = isChecked == ButtonCheckState.Checked ? FlatStyle.Flat : FlatStyle.Standard;
            // The tool tip is set whatever AllowButtonSpecToolTips on the owning header says.
            // Krypton shows button spec tool tips only when that property is true.
            toolTip.SetToolTip(button, ((toolTipTitle ?? "") + Environment.NewLine + (toolTipBody ?? "")).Trim());
        }

        public void PerformClick()
        {
            if (isChecked != ButtonCheckState.NotCheckButton)
                Checked = isChecked == ButtonCheckState.Checked ? ButtonCheckState.Unchecked : ButtonCheckState.Checked;
            Click?.Invoke(this, EventArgs.Empty);
        }

        public Image Image { get { return image; } set { image = value; Refresh(); } }
        public string Text { get { return text; } set { text = value ?? ""; Refresh(); } }
        public bool Visible { get { return visible; } set { visible = value; Refresh(); } }
        public ButtonEnabled Enabled { get { return enabled; } set { enabled = value; Refresh(); } }
        public ButtonCheckState Checked { get { return isChecked; } set { isChecked = value; Refresh(); } }
        public string ToolTipTitle { get { return toolTipTitle; } set { toolTipTitle = value; Refresh(); } }
        public string ToolTipBody { get { return toolTipBody; } set { toolTipBody = value; Refresh(); } }
        /// <summary>
        /// Only stored, like ToolTipStyle: the tool tip shows text alone. Krypton can also show
        /// this image in it.
        /// </summary>
        public Image ToolTipImage { get; set; }
        public LabelStyle ToolTipStyle { get; set; }
        public string UniqueName { get; set; }
        public object Tag { get; set; }
    }

    public class ButtonSpecAny : ButtonSpec
    {
    }

    public class ButtonSpecHeaderGroup : ButtonSpec
    {
        public HeaderLocation HeaderLocation { get; set; }
    }

    public static class KryptonInputBox
    {
        /// <summary>Asks for one line of text; returns what was typed, or an empty string when cancelled.</summary>
        public static string Show(string prompt, string caption)
        {
            using (Form form = new Form { Text = caption, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterScreen, ClientSize = new Size(360, 110), MinimizeBox = false, MaximizeBox = false })
            {
                Label label = new Label { Text = prompt, Location = new Point(10, 10), AutoSize = true };
                TextBox input = new TextBox { Location = new Point(10, 35), Width = 340, Name = "input" };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(194, 72) };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(275, 72) };
                form.Controls.AddRange(new Control[] { label, input, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                return form.ShowDialog() == DialogResult.OK ? input.Text : string.Empty;
            }
        }
    }
}
