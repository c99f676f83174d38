/*
 * Shows the current session's production for each grader in a grid that a five-second timer
 * reloads while the screen is visible. Each reload adds two computed columns, Waste % and Pack Out
 * %, to the data table. It then maps source columns to header names and hides the headers the user
 * has unticked. The ticked list is read from the settings table in LoadData and written back
 * whenever a tick changes. Row painting colours the two percentage cells against the configured
 * thresholds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using PriroZa.DAL;

namespace PriroZa
{
    /// <summary>
    /// Per grader of the current session, what it has packed so far, refreshed every few seconds
    /// while shown. Waste % and Pack Out % (the share of the weighed kg that was packed) are
    /// coloured by the waste and pack-out thresholds. The columns shown are the user's choice,
    /// kept in the setting prod_live_chosen_columns.
    /// </summary>
    internal class LiveProduction : EmbeddedScreen
    {
        /// <summary>
        /// These header texts serve both as the items of the column picker and as the grid column
        /// names that ShowChosen looks up.
        /// </summary>
        internal static readonly string[] Columns = { "Line", "Station", "Grader", "Server", "Status", "Units", "Packed (kg)", "Waste (kg)", "Waste %", "Pack Out %", "Last Stats" };

        internal KryptonCheckedListBox lstColumns = new KryptonCheckedListBox { Dock = DockStyle.Right, Width = 150, CheckOnClick = true };
        /// <summary>
        /// The timer fires every 5000 ms, which is five seconds.
        /// </summary>
        internal Timer tmrRefresh = new Timer { Interval = 5000 };
        private bool loadingColumns;

        public LiveProduction() : base("Production Live", Properties.Resources.liveproduction)
        {
            hgMain.Panel.Controls.Add(lstColumns);
            lstColumns.Items.AddRange(Columns);
            // ItemCheck fires before the tick state changes, so SaveColumns is posted to run
            // later, when CheckedItems already holds the new state.
            lstColumns.ItemCheck += (s, e) => BeginInvoke(new Action(SaveColumns));
            tmrRefresh.Tick += (s, e) => LoadProduction();
            dgMain.RowPrePaint += new DataGridViewRowPrePaintEventHandler(dgMain_RowPrePaint);
            // The timer runs only while the screen is visible.
            VisibleChanged += (s, e) => tmrRefresh.Enabled = Visible;
            FormClosed += (s, e) => tmrRefresh.Dispose();
        }

        protected override void LoadData()
        {
            // SaveColumns returns at once while this flag is set.
            loadingColumns = true;
            string chosen = ChosenColumns();
            for (int i = 0; i < Columns.Length; i++)
                lstColumns.SetItemChecked(i, chosen.Length == 0 || chosen.Split(',').Contains(Columns[i]));
            loadingColumns = false;
            LoadProduction();
        }

        private static string ChosenColumns()
        {
            // Looks up the settings row by its code; an empty string is returned when no such row
            // exists.
            DataRow[] rows = DAL.Settings.GetAll().Select("code = '" + Constants.STR_SETTING_prod_live_chosen_columns + "'");
            return rows.Length > 0 ? rows[0]["value_string"].ToString() : "";
        }

        private void SaveColumns()
        {
            if (loadingColumns)
                return;
            // The ticked headers are saved comma-joined, in list order.
            DAL.Settings.UpdateStringValue(Constants.STR_SETTING_prod_live_chosen_columns, string.Join(",", lstColumns.CheckedItems.Cast<string>()));
            ShowChosen();
        }

        internal void LoadProduction()
        {
            DataTable dt = Graders.GetProductionBySession(Main.session_id);
            dt.Columns.Add("wastepercent", typeof(decimal));
            dt.Columns.Add("packout", typeof(decimal));
            foreach (DataRow dr in dt.Rows)
            {
                decimal packed = Convert.ToDecimal(dr["weight"]), waste = Convert.ToDecimal(dr["waste"]);
                // Both shares use the same total of packed plus waste; for example, 90 kg packed
                // and 10 kg waste give a total of 100.
                dr["wastepercent"] = Percent(waste, packed + waste);
                dr["packout"] = Percent(packed, packed + waste);
            }
            // The arguments alternate between a source column and its header, and the headers
            // match Columns.
            ShowColumns(dgMain, dt, "line_name", "Line", "station_no", "Station", "network_id", "Grader", "server_id", "Server", "status", "Status",
                 "units", "Units", "weight", "Packed (kg)", "waste", "Waste (kg)", "wastepercent", "Waste %", "packout", "Pack Out %", "xstDateTime", "Last Stats");
            ShowChosen();
        }

        private void ShowChosen()
        {
            foreach (string column in Columns)
            {
                // Headers that are not in the current grid are skipped.
                if (dgMain.Columns.Contains(column))
                    dgMain.Columns[column].Visible = lstColumns.CheckedItems.Contains(column);
            }
        }

        private void dgMain_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            DataGridViewRow row = dgMain.Rows[e.RowIndex];
            // Each percentage cell's background is chosen from its value and its own warning and
            // severe thresholds.
            row.Cells["Waste %"].Style.BackColor = ThresholdColour(Convert.ToDecimal(row.Cells["Waste %"].Value), Settings.wasteWarning, Settings.wasteSevere);
            row.Cells["Pack Out %"].Style.BackColor = ThresholdColour(Convert.ToDecimal(row.Cells["Pack Out %"].Value), Settings.packWarning, Settings.packSevere);
        }
    }
}
