/*
 * Four report screens, each an EmbeddedScreen. The constructor adds the screen's choice controls
 * and wires their change events to a reload method, and the LoadData override fills those choices.
 * The reload methods read a DataTable from the DAL classes and hand it to ShowColumns, with column
 * names alternating with header texts. The staff placement screen instead builds its own table and
 * binds it directly. ReportPackOut adds a computed percentage column and colours that column as
 * each row paints.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using PriroZa.DAL;

namespace PriroZa
{
    /// <summary>
    /// For a chosen session, each staff member's production (kg packed, EKW P/P) and bonus under
    /// the session's pay scheme, from the grader records or, with Use Barcode Data, from the
    /// scanned barcodes.
    /// </summary>
    internal class ReportStaffBonus : EmbeddedScreen
    {
        internal KryptonComboBox cboSession = new KryptonComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 300 };
        internal KryptonCheckBox chkBarcode = new KryptonCheckBox { Text = "Use Barcode Data" };
        internal KryptonLabel lblScheme = new KryptonLabel();

        public ReportStaffBonus() : base("Staff Bonus", Properties.Resources.reportpay)
        {
            AddChoice("Session:", cboSession);
            pnlChoices.Controls.Add(chkBarcode);
            pnlChoices.Controls.Add(lblScheme);
            // LoadBonus also runs from LoadData, so the report reloads on a session change, on a
            // checkbox change and on each data load.
            cboSession.SelectedIndexChanged += (s, e) => LoadBonus();
            chkBarcode.CheckedChanged += (s, e) => LoadBonus();
        }

        protected override void LoadData()
        {
            // The checkbox shows only when Barcodes.HasScanners is true, but LoadBonus reads
            // Checked either way. Checked stays false unless the box was ticked while it was
            // visible.
            chkBarcode.Visible = Barcodes.HasScanners();
            BindSessions(cboSession);
            LoadBonus();
        }

        internal void LoadBonus()
        {
            int session = ChosenSession(cboSession);
            // ChosenSession gives 0 when no session is chosen; the label and the grid then keep
            // what they showed before.
            if (session == 0)
                return;
            DataTable ware = Warehouse.GetWarehouse(session);
            if (ware.Rows.Count > 0)
            {
                DataRow w = ware.Rows[0];
                // The field's text is parsed, so a bit column's True or False works, but a null
                // gives an empty string and bool.Parse then throws FormatException. With a target
                // of 500 and a bonus of 20, the label reads "Target 500 kg per person, bonus 20
                // cents per kg above it".
                lblScheme.Text = bool.Parse(w["bonus_per_pack_instruction"].ToString())
                    ? "Bonus per Pack Instruction"
                    : "Target " + w["target_per_person"] + " kg per person, bonus " + w["bonus"] + " cents per kg above it";
            }
            ShowColumns(dgMain, StaffTimesheet.GetPayExportBySessionID(session, chkBarcode.Checked),
                 "staff_no", "Staff No", "first_name", "First Name", "last_name", "Last Name", "units", "Units", "ekw", "EKW P/P", "bonus", "Bonus (R)");
        }
    }

    /// <summary>
    /// For a chosen session, per pack instruction the units packed against the units ordered,
    /// coloured by the pack-out thresholds.
    /// </summary>
    internal class ReportPackOut : EmbeddedScreen
    {
        internal KryptonComboBox cboSession = new KryptonComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 300 };

        public ReportPackOut() : base("PackOut", Properties.Resources.reportpack)
        {
            AddChoice("Session:", cboSession);
            cboSession.SelectedIndexChanged += (s, e) => LoadPackOut();
            dgMain.RowPrePaint += new DataGridViewRowPrePaintEventHandler(dgMain_RowPrePaint);
        }

        protected override void LoadData()
        {
            BindSessions(cboSession);
            LoadPackOut();
        }

        internal void LoadPackOut()
        {
            int session = ChosenSession(cboSession);
            if (session == 0)
                return;
            DataTable dt = Orders.GetPackOut(session);
            dt.Columns.Add("packout", typeof(decimal));
            foreach (DataRow dr in dt.Rows)
                dr["packout"] = Percent(Convert.ToDecimal(dr["packed"]), Convert.ToDecimal(dr["ordered"]));
            ShowColumns(dgMain, dt, "product_name", "Pack Instruction", "inventory", "Description", "ordered", "Units Ordered",
                 "packed", "Units Packed", "weight", "Packed (kg)", "packout", "Pack Out %");
        }

        private void dgMain_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // The column is looked up by the same text that was passed to ShowColumns as its
            // header, and the two must stay the same.
            DataGridViewCell cell = dgMain.Rows[e.RowIndex].Cells["Pack Out %"];
            cell.Style.BackColor = ThresholdColour(Convert.ToDecimal(cell.Value), Settings.packWarning, Settings.packSevere);
        }
    }

    /// <summary>
    /// Per block of a year, as Manage Blocks lists them, the production of the pack instructions
    /// assigned to it.
    /// </summary>
    internal class ReportBlock : EmbeddedScreen
    {
        internal KryptonComboBox cboYear = new KryptonComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 100 };

        public ReportBlock() : base("Block", Properties.Resources.reportblock)
        {
            AddChoice("Year:", cboYear);
            cboYear.SelectedIndexChanged += (s, e) => LoadBlocks();
        }

        protected override void LoadData()
        {
            cboYear.Items.Clear();
            foreach (DataRow dr in Blocks.GetYears().Rows)
                cboYear.Items.Add(dr["year"].ToString());
            if (cboYear.Items.Count > 0)
                cboYear.SelectedIndex = 0;
        }

        internal void LoadBlocks()
        {
            if (cboYear.SelectedItem == null)
                return;
            // The year is kept as text in the list and parsed back to an int for the query.
            ShowColumns(dgMain, Blocks.GetProduction(int.Parse(cboYear.SelectedItem.ToString())),
                 "block_no", "Block", "variety", "Variety", "plant_year", "Plant Year", "area", "Area", "units", "Units Packed", "weight", "Packed (kg)", "waste", "Waste (kg)");
        }
    }

    /// <summary>
    /// Where each staff member is working now: per station of the current session, who is logged
    /// in at it.
    /// </summary>
    internal class ReportStaffPlacement : EmbeddedScreen
    {
        public ReportStaffPlacement() : base("Staff Placement", Properties.Resources.reportwaste1) { }

        protected override void LoadData()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Line");
            dt.Columns.Add("Station", typeof(int));
            dt.Columns.Add("Grader", typeof(int));
            dt.Columns.Add("Staff");
            foreach (DataRow st in Stations.GetStations(Main.session_id).Rows)
            {
                // Graders are numbered one above their station: station 0 maps to grader 1,
                // station 4 to grader 5.
                int station = int.Parse(st["station_no"].ToString());
                string names = "";
                foreach (DataRow s in Staff.GetAllForGraderCurrent(false, station + 1).Rows)
                    names += (names.Length > 0 ? ", " : "") + s["staff_no"] + " " + s["first_name"] + " " + s["last_name"];
                dt.Rows.Add(st["line_name"], station, station + 1, names);
            }
            dgMain.DataSource = dt.DefaultView;
        }
    }
}
