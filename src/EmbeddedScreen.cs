using System;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using log4net;

namespace PriroZa
{
    /// <summary>
    /// What the screens that Main embeds share: a header group with a heading over a grid, a row of
    /// choices above it, and data loaded each time the screen is shown.
    /// </summary>
    internal class EmbeddedScreen : Form
    {
        protected static readonly ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        protected KryptonHeaderGroup hgMain;
        protected FlowLayoutPanel pnlChoices;
        internal KryptonDataGridView dgMain;

        protected EmbeddedScreen(string heading, Image image)
        {
            hgMain = new KryptonHeaderGroup { Dock = DockStyle.Fill, HeaderVisibleSecondary = false };
            hgMain.ValuesPrimary.Heading = heading;
            hgMain.ValuesPrimary.Image = image;
            pnlChoices = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, Padding = new Padding(5) };
            dgMain = Grid();
            hgMain.Panel.Controls.Add(dgMain);
            hgMain.Panel.Controls.Add(pnlChoices);
            Controls.Add(hgMain);
            FormBorderStyle = FormBorderStyle.None;
            Text = heading;
            VisibleChanged += (s, e) => { if (Visible) LoadData(); };
        }

        protected static KryptonDataGridView Grid()
        {
            return new KryptonDataGridView
            {
                Dock = DockStyle.Fill, ReadOnly = true, MultiSelect = false, RowHeadersVisible = false,
                AllowUserToAddRows = false, AllowUserToDeleteRows = false, AllowUserToResizeRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells
            };
        }

        protected virtual void LoadData()
        {
        }

        protected void AddChoice(string label, Control control)
        {
            pnlChoices.Controls.Add(new KryptonLabel { Text = label, Margin = new Padding(3, 6, 3, 3) });
            pnlChoices.Controls.Add(control);
        }

        /// <summary>Fills a session picker with every session.</summary>
        protected static void BindSessions(KryptonComboBox sessions)
        {
            sessions.DataSource = DAL.Sessions.GetSessions();
            sessions.DisplayMember = "display";
            sessions.ValueMember = "value";
        }

        /// <summary>The session chosen in the picker, or 0 while it is still being filled.</summary>
        protected static int ChosenSession(KryptonComboBox sessions)
        {
            if (sessions.SelectedValue == null || sessions.SelectedValue is DataRowView)
                return 0;
            return int.Parse(sessions.SelectedValue.ToString());
        }

        /// <summary>
        /// Shows the table with only the named columns, in that order, each under its display name
        /// (pairs of column, heading).
        /// </summary>
        internal static void ShowColumns(DataGridView grid, DataTable dt, params string[] columns)
        {
            for (int i = 0; i < columns.Length; i += 2)
                dt.Columns[columns[i]].ColumnName = columns[i + 1];
            grid.DataSource = dt.DefaultView;
            foreach (DataGridViewColumn column in grid.Columns)
                column.Visible = false;
            for (int i = 1; i < columns.Length; i += 2)
            {
                grid.Columns[columns[i]].Visible = true;
                grid.Columns[columns[i]].DisplayIndex = i / 2;
            }
        }

        /// <summary>
        /// The colour of a percentage against its thresholds: green below the warning percent, red
        /// above the severe one, yellow between.
        /// </summary>
        internal static Color ThresholdColour(decimal percent, int warning, int severe)
        {
            if (percent < warning)
                return Color.LightGreen;
            if (percent > severe)
                return Color.LightCoral;
            return Color.Khaki;
        }

        /// <summary>part as a percentage of whole, 0 when whole is 0.</summary>
        internal static decimal Percent(decimal part, decimal whole)
        {
            return whole == 0 ? 0 : Math.Round(part * 100 / whole, 1);
        }
    }
}
