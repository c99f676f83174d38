// Stand-in for the Syncfusion Windows Forms controls that the program uses, which no package registry
// serves here. Each type is built on the standard WinForms control of its kind with only the members the
// program calls; styling members are accepted and ignored.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.WinForms.ListView.Enums
{
    /// <summary>
    /// A combo box here keeps its items in a checked list shown in a drop-down under a read-only
    /// text box, and refreshes the box with the checked items' texts after each check change. The
    /// barcode paints its text on white, the progress bar and text box only add properties to the
    /// standard controls, the tool tip passes its text to a ToolTip, and the appointment list holds
    /// items in an ArrayList.
    /// </summary>
    public enum ComboBoxMode { SingleSelection, MultiSelection, MultiCheckBox }
    public enum DropDownStyle { DropDown, DropDownList }
}

namespace Syncfusion.WinForms.ListView
{
    using Syncfusion.WinForms.ListView.Enums;

    public class TokenStyle
    {
        public Color CloseButtonBackColor { get; set; }
    }

    public class ComboBoxStyle
    {
        public TokenStyle TokenStyle { get; } = new TokenStyle();
    }

    /// <summary>
    /// A combo box whose drop-down is a checked list of its DataSource's rows; the box shows the
    /// checked items' display texts.
    /// </summary>
    public class SfComboBox : Control, ISupportInitialize
    {
        readonly CheckedListBox list = new CheckedListBox { CheckOnClick = true, BorderStyle = BorderStyle.None, IntegralHeight = false, BindingContext = new BindingContext() };
        readonly TextBox box = new TextBox { ReadOnly = true, Dock = DockStyle.Fill, BackColor = SystemColors.Window };
        readonly ToolStripDropDown dropDown = new ToolStripDropDown { Padding = Padding.Empty };

        public SfComboBox()
        {
            CheckedItems = new CheckedItemCollection(list);
            Controls.Add(box);
            dropDown.Items.Add(new ToolStripControlHost(list) { Padding = Padding.Empty, AutoSize = false });
            box.Click += (s, e) => ShowDropDown();
            list.ItemCheck += (s, e) => BeginInvokeIfCreated(ShowChecked);
        }

        public object DataSource { get { return list.DataSource; } set { list.DataSource = value; ShowChecked(); } }
        public string DisplayMember { get { return list.DisplayMember; } set { list.DisplayMember = value; } }
        public string ValueMember { get { return list.ValueMember; } set { list.ValueMember = value; } }
        public CheckedItemCollection CheckedItems { get; }
        /// <summary>
        /// The mode is stored but never read, so the drop-down is always a checked list, unlike
        /// Syncfusion, where SingleSelection gives a plain list without check boxes.
        /// </summary>
        public ComboBoxMode ComboBoxMode { get; set; }
        public DropDownStyle DropDownStyle { get; set; }
        public bool AllowSelectAll { get; set; }
        public bool CanApplyTheme { get; set; }
        public int MaxDropDownItems { get; set; } = 8;
        public ComboBoxStyle Style { get; } = new ComboBoxStyle();
        public void BeginInit() { }
        public void EndInit() { }

        void ShowDropDown()
        {
            dropDown.Items[0].Size = new Size(Width, Math.Max(1, Math.Min(list.Items.Count, MaxDropDownItems)) * list.ItemHeight + 4);
            dropDown.Show(this, new Point(0, Height));
        }

        void BeginInvokeIfCreated(Action action)
        {
            if (IsHandleCreated) BeginInvoke(action); else action();
        }

        void ShowChecked()
        {
            List<string> texts = new List<string>();
            foreach (object item in list.CheckedItems) texts.Add(list.GetItemText(item));
            box.Text = string.Join(", ", texts);
        }

        public class CheckedItemCollection : IEnumerable
        {
            readonly CheckedListBox list;
            internal CheckedItemCollection(CheckedListBox list) { this.list = list; }
            public int Count { get { return list.CheckedItems.Count; } }
            public void Add(object item) { int i = list.Items.IndexOf(item); if (i >= 0) list.SetItemChecked(i, true); }
            public void Clear() { for (int i = 0; i < list.Items.Count; i++) list.SetItemChecked(i, false); }
            public IEnumerator GetEnumerator() { return new ArrayList(list.CheckedItems).GetEnumerator(); }
        }
    }
}

namespace Syncfusion.Windows.Forms.Barcode
{
    public enum BarcodeSymbolType { Code39, Code128A, Code128B, Code128C }

    /// <summary>Draws its Text, the barcode's value, in an image of its Size.</summary>
    public class SfBarcode : Control
    {
        public BarcodeSymbolType Symbology { get; set; }

        /// <summary>
        /// Symbology is ignored and the image holds only the text, centred in black on white, where
        /// Syncfusion's SfBarcode draws the bars of the chosen symbology.
        /// </summary>
        public Image ToImage()
        {
            Bitmap bitmap = new Bitmap(Math.Max(1, Width), Math.Max(1, Height));
            using (Graphics g = Graphics.FromImage(bitmap))
            using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                g.Clear(Color.White);
                g.DrawString(Text ?? "", Font, Brushes.Black, new RectangleF(0, 0, bitmap.Width, bitmap.Height), format);
            }
            return bitmap;
        }
    }
}

namespace Syncfusion.Windows.Forms.Tools
{
    public enum ProgressBarBackgroundStyles { None, Segment, Gradient }
    public enum ProgressBarStyles { Tube, Gel, Gradient }

    public class ProgressBarAdv : ProgressBar, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        public Color[] BackMultipleColors { get; set; }
        public bool BackSegments { get; set; }
        public ProgressBarBackgroundStyles BackgroundStyle { get; set; }
        public Color BorderColor { get; set; }
        public BorderStyle BorderStyle { get; set; }
        public string CustomText { get; set; }
        public bool CustomWaitingRender { get; set; }
        public Image ForegroundImage { get; set; }
        public Color GradientEndColor { get; set; }
        public Color GradientStartColor { get; set; }
        public Color[] MultipleColors { get; set; }
        public ProgressBarStyles ProgressStyle { get; set; }
        public int SegmentWidth { get; set; }
        public bool ThemesEnabled { get; set; }
        public int WaitingGradientWidth { get; set; }
    }

    public class TextBoxExt : TextBox, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        public Size BeforeTouchSize { get; set; }
    }

    public class ToolTipInfoItem
    {
        public string Text { get; set; }
        public Font Font { get; set; }
        public Image Image { get; set; }
        public Size Size { get; set; }
        public ContentAlignment TextAlign { get; set; }
    }

    public class ToolTipInfo
    {
        public Color BackColor { get; set; }
        public ToolTipInfoItem Header { get; } = new ToolTipInfoItem();
        public ToolTipInfoItem Body { get; } = new ToolTipInfoItem();
        public ToolTipInfoItem Footer { get; } = new ToolTipInfoItem();
    }

    /// <summary>Shows a ToolTipInfo's header and body as a standard tool tip.</summary>
    public class SuperToolTip : Component
    {
        public enum SuperToolTipStyle { Office2007Style, Office2013Style }
        public enum Appearance { Office2007, Metro }

        readonly ToolTip toolTip = new ToolTip();

        public SuperToolTip() { }
        public SuperToolTip(Control owner) { }

        public Color MetroColor { get; set; }
        public SuperToolTipStyle Style { get; set; }
        public string ThemeName { get; set; }
        public Appearance VisualStyle { get; set; }

        /// <summary>
        /// Only the header text, used as the title, and the body text are shown; footer, fonts,
        /// images, colours and a constructor's owner are dropped, unlike Syncfusion, which renders
        /// them.
        /// </summary>
        public void SetToolTip(Control control, ToolTipInfo info)
        {
            toolTip.ToolTipTitle = info.Header.Text;
            toolTip.SetToolTip(control, info.Body.Text);
        }
    }
}

namespace Syncfusion.Schedule
{
    public interface IScheduleAppointment
    {
    }

    [Serializable]
    public class ScheduleAppointment : IScheduleAppointment
    {
    }

    /// <summary>A list of appointments kept in List; NewScheduleAppointment makes an appointment for it.</summary>
    [Serializable]
    public class ScheduleAppointmentList
    {
        public ArrayList List { get; set; } = new ArrayList();

        public virtual IScheduleAppointment NewScheduleAppointment()
        {
            return new ScheduleAppointment();
        }
    }
}
