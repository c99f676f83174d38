/*
 * Shows the graders for the current session in a read-only grid and lets the user send
 * instructions to them or enable and disable them. LoadGraders queries the data layer, renames the
 * columns to display captions, binds the table, hides every column and then shows and orders a
 * fixed set. It sorts by Grader and enables or hides header buttons from the RFID setting and the
 * first server's checksum type. The grid reloads each time the form becomes visible and after most
 * instruction dialogs close. The Show Disabled toggle's Checked state is read both when querying
 * and when showing the Enabled column and Enable button, and RowPrePaint colours each Signal cell
 * by strength.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace PriroZa
{
    /// <summary>
    /// InitializeComponent sets this up as a borderless form with no icon, no taskbar entry and no
    /// minimize or maximize box.
    /// </summary>
    internal class ManageGraders : System.Windows.Forms.Form
    {
        /// <summary>
        /// One logger for the class; the handlers and LoadGraders write Debug entries through it.
        /// </summary>
        static readonly log4net.ILog _log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Set once in the constructor from the application's first open form.
        /// </summary>
        private Main parent;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckSet csetMenu;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panelFill;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup hgMain;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView dgGraders;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup btnRefresh;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup btnGetParameters;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup btnWasteTare;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup btnFilter;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup btnStatsDisplayMode;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup btnStyle;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup btnStandardWeights;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup btnOnline;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup btnReset;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup btnSignal;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup btnSerial;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup btnStation;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup btnMessage;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup btnDisable;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup btnEnable;
        /// <summary>
        /// Its Checked state decides whether disabled graders are queried and whether the Enabled
        /// column and the Enable button are shown; LoadGraders and btnShowDisabled_Click both read
        /// it.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup btnShowDisabled;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup btnSUI;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup btnLogOut;
        /// <summary>
        /// Container passed to csetMenu's constructor; Dispose releases it, and base.Dispose
        /// handles the controls.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Standard Form methods...


        /// <summary>
        /// InitializeComponent must run first, because every later step reads the controls it
        /// creates.
        /// </summary>
        public ManageGraders()
        {
            _log.Debug(".ManageGraders()");

            InitializeComponent();
            // The cast throws InvalidCastException if the first open form is not a Main.
            parent = (Main)Application.OpenForms[0];

        }

        /// <summary>
        /// VisibleChanged fires on both show and hide, so the grid is queried again on every show
        /// and never on a hide.
        /// </summary>
        private void ManageGraders_VisibleChanged(object sender, EventArgs e)
        {
            _log.Debug(".ManageGraders_VisibleChanged(sender:" + sender + ",e:" + e + ")");

            if (!this.Visible)
                return;

            this.LoadGraders();
        }
        #endregion

        #region Private Methods...

        /// <summary>
        /// Rebuilds the grid from scratch on each call, so every column setting below is applied
        /// again after each reload.
        /// </summary>
        private void LoadGraders()
        {
            _log.Debug(".LoadGraders()");

            // The second argument is true only while Show Disabled is checked, so the toggle
            // changes which rows come back.
            DataTable dt = DAL.Graders.GetGradersBySession(Main.session_id, this.btnShowDisabled.Checked == ComponentFactory.Krypton.Toolkit.ButtonCheckState.Checked);

            // The new captions must match the names used later in Columns[...], RowPrePaint and
            // the enable and disable handlers. If a source column is missing, Columns[name]
            // returns null and this line throws a NullReferenceException.
            dt.Columns["server_id"].ColumnName = "Server";
            dt.Columns["line_name"].ColumnName = "Line";
            dt.Columns["station_no"].ColumnName = "Station";
            dt.Columns["network_id"].ColumnName = "Grader";
            dt.Columns["status"].ColumnName = "Status";
            dt.Columns["clearedDateTime"].ColumnName = "Last Cleared";
            dt.Columns["xstDateTime"].ColumnName = "Last Stats";
            dt.Columns["ackDateTime"].ColumnName = "Last ACK";
            dt.Columns["idleDateTime"].ColumnName = "Idle Since";
            dt.Columns["std1"].ColumnName = "Std 1";
            dt.Columns["std2"].ColumnName = "Std 2";
            dt.Columns["std3"].ColumnName = "Std 3";
            dt.Columns["std4"].ColumnName = "Std 4";
            dt.Columns["std5"].ColumnName = "Std 5";
            dt.Columns["std6"].ColumnName = "Std 6";
            dt.Columns["std7"].ColumnName = "Std 7";
            dt.Columns["filter"].ColumnName = "Filter";
            dt.Columns["statsdisplaymode"].ColumnName = "Display";
            dt.Columns["style"].ColumnName = "Style";
            dt.Columns["wastetare"].ColumnName = "Waste Tare";
            dt.Columns["RSSI"].ColumnName = "Signal";
            dt.Columns["serial"].ColumnName = "Serial";
            dt.Columns["module"].ColumnName = "Module";
            dt.Columns["firmware"].ColumnName = "Firmware";
            dt.Columns["enabled"].ColumnName = "Enabled";

            // DataMember is cleared so the grid binds straight to the DataView. Columns are then
            // generated from the table, one per column.
            this.dgGraders.DataMember = string.Empty;
            this.dgGraders.DataSource = dt.DefaultView;
            // Every column is hidden first, so a column not named below stays hidden even if the
            // query returns it.
            foreach (DataGridViewColumn c in this.dgGraders.Columns)
            {c.Visible = false;}

            //NOTE: REARRANGE COLUMNS...
            this.dgGraders.Columns["Grader"].DisplayIndex = 1;
            // Setting DisplayIndex on one column moves the others along, so the final order
            // depends on the order of these assignments as well as on their values.
            this.dgGraders.Columns["Grader"].Visible = true;
            this.dgGraders.Columns["Grader"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            this.dgGraders.Columns["Server"].DisplayIndex = 2;
            this.dgGraders.Columns["Server"].Visible = true;
            this.dgGraders.Columns["Server"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            this.dgGraders.Columns["Line"].DisplayIndex = 3;
            this.dgGraders.Columns["Line"].Visible = true;
            this.dgGraders.Columns["Line"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            this.dgGraders.Columns["Station"].DisplayIndex = 4;
            this.dgGraders.Columns["Station"].Visible = true;
            this.dgGraders.Columns["Station"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            this.dgGraders.Columns["Status"].DisplayIndex = 5;
            this.dgGraders.Columns["Status"].Visible = true;
            this.dgGraders.Columns["Status"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            this.dgGraders.Columns["Last Cleared"].DisplayIndex = 6;
            this.dgGraders.Columns["Last Cleared"].Visible = true;
            this.dgGraders.Columns["Last Cleared"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            this.dgGraders.Columns["Last Stats"].DisplayIndex = 7;
            this.dgGraders.Columns["Last Stats"].Visible = true;
            this.dgGraders.Columns["Last Stats"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            this.dgGraders.Columns["Last ACK"].DisplayIndex = 8;
            this.dgGraders.Columns["Last ACK"].Visible = true;
            this.dgGraders.Columns["Last ACK"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            this.dgGraders.Columns["Idle Since"].DisplayIndex = 9;
            this.dgGraders.Columns["Idle Since"].Visible = true;            
            this.dgGraders.Columns["Idle Since"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            this.dgGraders.Columns["Std 1"].DisplayIndex = 10;
            this.dgGraders.Columns["Std 1"].Visible = true;
            this.dgGraders.Columns["Std 1"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            this.dgGraders.Columns["Std 2"].DisplayIndex = 11;
            this.dgGraders.Columns["Std 2"].Visible = true;
            this.dgGraders.Columns["Std 2"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            this.dgGraders.Columns["Std 3"].DisplayIndex = 12;
            this.dgGraders.Columns["Std 3"].Visible = true;
            this.dgGraders.Columns["Std 3"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            this.dgGraders.Columns["Std 4"].DisplayIndex = 13;
            this.dgGraders.Columns["Std 4"].Visible = true;
            this.dgGraders.Columns["Std 4"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            this.dgGraders.Columns["Std 5"].DisplayIndex = 14;
            this.dgGraders.Columns["Std 5"].Visible = true;
            this.dgGraders.Columns["Std 5"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            this.dgGraders.Columns["Std 6"].DisplayIndex = 15;
            this.dgGraders.Columns["Std 6"].Visible = true;
            this.dgGraders.Columns["Std 6"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            this.dgGraders.Columns["Std 7"].DisplayIndex = 16;
            this.dgGraders.Columns["Std 7"].Visible = true;
            this.dgGraders.Columns["Std 7"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            this.dgGraders.Columns["Filter"].DisplayIndex = 17;
            this.dgGraders.Columns["Filter"].Visible = true;
            this.dgGraders.Columns["Filter"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            this.dgGraders.Columns["Display"].DisplayIndex = 18;
            this.dgGraders.Columns["Display"].Visible = true;
            this.dgGraders.Columns["Display"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            this.dgGraders.Columns["Waste Tare"].DisplayIndex = 19;
            this.dgGraders.Columns["Waste Tare"].Visible = true;
            this.dgGraders.Columns["Waste Tare"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            this.dgGraders.Columns["Signal"].DisplayIndex = 20;
            this.dgGraders.Columns["Signal"].Visible = true;
            this.dgGraders.Columns["Signal"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            this.dgGraders.Columns["Serial"].DisplayIndex = 21;
            this.dgGraders.Columns["Serial"].Visible = true;
            this.dgGraders.Columns["Serial"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            this.dgGraders.Columns["Module"].DisplayIndex = 22;
            this.dgGraders.Columns["Module"].Visible = true;
            this.dgGraders.Columns["Module"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            this.dgGraders.Columns["Firmware"].DisplayIndex = 23;
            this.dgGraders.Columns["Firmware"].Visible = true;
            this.dgGraders.Columns["Firmware"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            // Enabled is given index 1 after Grader took it, so Enabled ends up before Grader and
            // the rest shift one place right. It is shown only when disabled graders are listed.
            this.dgGraders.Columns["Enabled"].DisplayIndex = 1;
            this.dgGraders.Columns["Enabled"].Visible = this.btnShowDisabled.Checked == ComponentFactory.Krypton.Toolkit.ButtonCheckState.Checked;
            this.dgGraders.Columns["Enabled"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            this.dgGraders.Sort(this.dgGraders.Columns["Grader"], System.ComponentModel.ListSortDirection.Ascending);
            // Sets the Grader header arrow to ascending to match the sort above.
            this.dgGraders.Columns["Grader"].HeaderCell.SortGlyphDirection = SortOrder.Ascending;

            //NOTE: IF RFID IS OFF, REMOVE CLOCK IN/OUT BUTTONS...
            if (!PriroZa.Settings.rfidEnabled)
            {
                // Nothing in this form makes these two buttons visible again, so they stay hidden
                // for the form's lifetime once RFID is off.
                this.btnSUI.Visible = false;
                this.btnLogOut.Visible = false;
            }

            //NOTE: IF IMG_CHECKSUM_TYPE IS NOT 1, ENABLE THE EXTENDED BUTTONS AND DISABLE CLOCK IN/OUT BUTTONS...
            DataRow drServer = DAL.Warehouse.GetServer(1);
            // Reads the checksum type from server 1. int.Parse throws FormatException if the field
            // is empty or not a whole number. Only the value 1 leaves the designer state alone;
            // any other value, such as 2, runs the block below.
            var imgChksumType = int.Parse(drServer[Constants.STR_DB_servers_imgChkSumType].ToString());
            if(imgChksumType != 1)
            {
                // InitializeComponent starts these five buttons disabled. Nothing here turns them
                // off again, so they stay enabled on later reloads. The clock in and out buttons
                // are disabled instead, which is separate from their Visible state.
                this.btnGetParameters.Enabled = ComponentFactory.Krypton.Toolkit.ButtonEnabled.True;
                this.btnSignal.Enabled = ComponentFactory.Krypton.Toolkit.ButtonEnabled.True;
                this.btnMessage.Enabled = ComponentFactory.Krypton.Toolkit.ButtonEnabled.True;
                this.btnStation.Enabled = ComponentFactory.Krypton.Toolkit.ButtonEnabled.True;
                this.btnStyle.Enabled = ComponentFactory.Krypton.Toolkit.ButtonEnabled.True;
                this.btnSUI.Enabled = ComponentFactory.Krypton.Toolkit.ButtonEnabled.False;
                this.btnLogOut.Enabled = ComponentFactory.Krypton.Toolkit.ButtonEnabled.False;
            }
        }
        #endregion

        #region Form Controls...
        /// <summary>
        /// A RowIndex of -1 is the header row, which is ignored. For data rows the branch does
        /// nothing.
        /// </summary>
        private void dgGraders_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
            }
        }

        private void btnRefresh_Click(object sender, System.EventArgs e)
        {
            _log.Debug(".btnRefresh_Click(sender:" + sender + ",e:" + e + ")");

            this.LoadGraders();
        }

        /// <summary>
        /// Each instruction dialog is shown modally and disposed by the using block. The grid is
        /// then reloaded so values the dialog may have changed are shown.
        /// </summary>
        private void btnGetParameters_Click(object sender, EventArgs e)
        {
            using (InstructionsGraderParameters scrn = new InstructionsGraderParameters())
            {
                scrn.ShowDialog();
            }

            this.LoadGraders();
        }

        private void btnWasteTare_Click(object sender, EventArgs e)
        {
            using (InstructionsSendWaste scrn = new InstructionsSendWaste())
            {
                scrn.ShowDialog();
            }
            this.LoadGraders();
        }

        private void btnStandardWeights_Click(object sender, EventArgs e)
        {
            using (InstructionsSetStandardWeights scrn = new InstructionsSetStandardWeights())
            {
                scrn.ShowDialog();
            }
            this.LoadGraders();
        }

        private void btnStatsDisplayMode_Click(object sender, EventArgs e)
        {
            using (InstructionsSendStatsDisplayMode scrn = new InstructionsSendStatsDisplayMode())
            {
                scrn.ShowDialog();
            }
            this.LoadGraders();
        }

        private void btnFilter_Click(object sender, EventArgs e)
        {
            using (InstructionsSendFilter scrn = new InstructionsSendFilter())
            {
                scrn.ShowDialog();
            }
            this.LoadGraders();
        }

        private void btnStyle_Click(object sender, EventArgs e)
        {
            using (InstructionsSendStyle scrn = new InstructionsSendStyle())
            {
                scrn.ShowDialog();
            }
            this.LoadGraders();
        }

        /// <summary>
        /// There is no reload after this dialog, so the grid keeps the data it showed before.
        /// </summary>
        private void btnOnline_Click(object sender, EventArgs e)
        {
            using (InstructionsOnlineCheck scrn = new InstructionsOnlineCheck())
            {
                scrn.ShowDialog();
            }
        }

        /// <summary>
        /// There is no reload after the reset dialog either.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            using (InstructionsResetGrader scrn = new InstructionsResetGrader())
            {
                scrn.ShowDialog();
            }
        }

        private void btnSignal_Click(object sender, EventArgs e)
        {
            using (InstructionsSignalStrength scrn = new InstructionsSignalStrength())
            {
                scrn.ShowDialog();
            }
            this.LoadGraders();
        }

        /// <summary>
        /// Colours the Signal cell red below 80, green from 160 up and orange in between. For
        /// example, 79 gives red, 120 gives orange and 160 gives green. A value whose text is
        /// empty, such as DBNull, is left uncoloured. Text that is not a whole number makes
        /// int.Parse throw a FormatException.
        /// </summary>
        private void dgGraders_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // ToString is called on Value, so a null Value would throw here; a DBNull value gives
            // an empty string and skips the colouring.
            if (!string.IsNullOrEmpty(this.dgGraders.Rows[e.RowIndex].Cells["Signal"].Value.ToString()))
            {
                if (int.Parse(this.dgGraders.Rows[e.RowIndex].Cells["Signal"].Value.ToString()) < 80)
                {
                    this.dgGraders.Rows[e.RowIndex].Cells["Signal"].Style.BackColor = System.Drawing.Color.Red;
                    // SelectionBackColor is set too, so the colour still shows when full-row
                    // selection highlights the row.
                    this.dgGraders.Rows[e.RowIndex].Cells["Signal"].Style.SelectionBackColor = System.Drawing.Color.Red;
                }
                else if (int.Parse(this.dgGraders.Rows[e.RowIndex].Cells["Signal"].Value.ToString()) >= 160)
                {
                    this.dgGraders.Rows[e.RowIndex].Cells["Signal"].Style.BackColor = System.Drawing.Color.Green;
                    this.dgGraders.Rows[e.RowIndex].Cells["Signal"].Style.SelectionBackColor = System.Drawing.Color.Green;
                }
                else
                {
                    this.dgGraders.Rows[e.RowIndex].Cells["Signal"].Style.BackColor = System.Drawing.Color.Orange;
                    this.dgGraders.Rows[e.RowIndex].Cells["Signal"].Style.SelectionBackColor = System.Drawing.Color.Orange;
                }
            }
        }

        /// <summary>
        /// This dialog reloads the grid afterwards, so returned Serial, Module and Firmware values
        /// can appear.
        /// </summary>
        private void btnSerial_Click(object sender, EventArgs e)
        {
            using (InstructionsSerialNumber scrn = new InstructionsSerialNumber())
            {
                scrn.ShowDialog();
            }
            this.LoadGraders();
        }

        /// <summary>
        /// Neither the station dialog nor the message dialog reloads the grid afterwards.
        /// </summary>
        private void btnStation_Click(object sender, EventArgs e)
        {
            using (InstructionsStationName scrn = new InstructionsStationName())
            {
                scrn.ShowDialog();
            }
        }

        private void btnMessage_Click(object sender, EventArgs e)
        {
            using (InstructionsSendMessage scrn = new InstructionsSendMessage())
            {
                scrn.ShowDialog();
            }
        }

        /// <summary>
        /// Shows the Enabled column and Enable button to match the toggle, then reloads so the
        /// query uses the same state. LoadGraders sets the Enabled column's visibility again during
        /// that reload.
        /// </summary>
        private void btnShowDisabled_Click(object sender, EventArgs e)
        {
            this.dgGraders.Columns["Enabled"].Visible = this.btnShowDisabled.Checked == ComponentFactory.Krypton.Toolkit.ButtonCheckState.Checked;

            // InitializeComponent starts the Enable button hidden, so it appears only while
            // disabled graders are listed.
            this.btnEnable.Visible = this.btnShowDisabled.Checked == ComponentFactory.Krypton.Toolkit.ButtonCheckState.Checked;

            this.LoadGraders();
        }

        /// <summary>
        /// MultiSelect is false with full-row selection, so SelectedRows holds at most one row. An
        /// empty selection only shows a warning and returns.
        /// </summary>
        private void btnDisable_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnDisable_Click(sender:" + sender + ",e:" + e + ")");

            if (this.dgGraders.SelectedRows.Count == 0)
            {
                COM.UI.ShowMessageBox("Please select a Grader to Disable.", "Disable Grader", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The Grader cell holds the network_id value and must parse as an int, or int.Parse
            // throws FormatException before the confirmation appears.
            var grader = int.Parse(this.dgGraders.SelectedRows[0].Cells["Grader"].Value.ToString());

            DialogResult dr = COM.UI.ShowMessageBox(string.Format("Are you sure you want to Disable Grader '{0}'? This will also automatically remove the relevant Starting Station from Staff. It is recommended to adjust Staff Starting Stations AND Timesheets before performing this step.", this.dgGraders.SelectedRows[0].Cells["Grader"].Value).Trim(), "Disable Grader", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.Yes)
            {
                // Both writes run only on Yes, and in this order: first the enabled flag is set to
                // 0, then staff starting stations tied to this grader are removed. If the second
                // call throws, the grader stays disabled and the grid is not reloaded.
                DAL.Graders.UpdateGraderField(grader, "enabled", "0", DAL.Graders.FieldType.TinyInt);
                DAL.Staff.RemoveStartingStationByGraderID(grader);

                this.LoadGraders();
            }
        }

        /// <summary>
        /// Works like btnDisable_Click but sets the flag back to 1. It does not restore any staff
        /// starting stations removed on disable.
        /// </summary>
        private void btnEnable_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnEnable_Click(sender:" + sender + ",e:" + e + ")");

            if (this.dgGraders.SelectedRows.Count == 0)
            {
                COM.UI.ShowMessageBox("Please select a Grader to Enable.", "Enable Grader", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            var grader = int.Parse(this.dgGraders.SelectedRows[0].Cells["Grader"].Value.ToString());

            DialogResult dr = COM.UI.ShowMessageBox(string.Format("Are you sure you want to Enable Grader '{0}'?", this.dgGraders.SelectedRows[0].Cells["Grader"].Value).Trim(), "Enable Grader", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.Yes)
            {
                // The grader id parsed above is sent as the TinyInt value 1 for the enabled field.
                DAL.Graders.UpdateGraderField(grader, "enabled", "1", DAL.Graders.FieldType.TinyInt);

                this.LoadGraders();
            }
        }

        /// <summary>
        /// Shown and enabled only when RFID is on and the server checksum type is 1. The grid
        /// reloads after the dialog closes.
        /// </summary>
        private void btnSUI_Click(object sender, EventArgs e)
        {
            using (InstructionsSendSUI scrn = new InstructionsSendSUI())
            {
                scrn.ShowDialog();
            }
            this.LoadGraders();
        }

        /// <summary>
        /// Follows the same visibility and enabled rules as btnSUI, and reloads the grid after its
        /// dialog closes.
        /// </summary>
        private void btnLogOut_Click(object sender, EventArgs e)
        {
            using (InstructionsLogOut scrn = new InstructionsLogOut())
            {
                scrn.ShowDialog();
            }

            this.LoadGraders();
        }


        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Releases the components container, which holds csetMenu, then lets the base form dispose
        /// the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the nesting kryptonHeaderGroup1 &gt; panelFill &gt; hgMain &gt; dgGraders. It
        /// adds the header buttons in the order given in AddRange and wires each Click handler.
        /// Five buttons start disabled and Enable starts hidden, and LoadGraders later changes
        /// those states. The grid is read-only with single full-row selection and no user add,
        /// delete or row resize, which the enable and disable handlers' SelectedRows[0] relies on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManageGraders));
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.panelFill = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.hgMain = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.btnOnline = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.btnGetParameters = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.btnSignal = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.btnSerial = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.btnFilter = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.btnMessage = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.btnStandardWeights = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.btnStation = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.btnStatsDisplayMode = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.btnStyle = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.btnWasteTare = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.btnReset = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.btnSUI = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.btnLogOut = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.btnDisable = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.btnEnable = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.btnShowDisabled = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.btnRefresh = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.dgGraders = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.csetMenu = new ComponentFactory.Krypton.Toolkit.KryptonCheckSet(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelFill)).BeginInit();
            this.panelFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hgMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hgMain.Panel)).BeginInit();
            this.hgMain.Panel.SuspendLayout();
            this.hgMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgGraders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csetMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonHeaderGroup1
            // 
            this.kryptonHeaderGroup1.AllowButtonSpecToolTips = true;
            this.kryptonHeaderGroup1.AutoCollapseArrow = false;
            this.kryptonHeaderGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup1.Location = new System.Drawing.Point(0, 0);
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.panelFill);
            this.kryptonHeaderGroup1.Size = new System.Drawing.Size(966, 651);
            this.kryptonHeaderGroup1.StateNormal.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right;
            this.kryptonHeaderGroup1.StateNormal.HeaderPrimary.Content.AdjacentGap = 7;
            this.kryptonHeaderGroup1.StateNormal.HeaderPrimary.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.kryptonHeaderGroup1.StateNormal.HeaderPrimary.Content.Padding = new System.Windows.Forms.Padding(7, 5, -1, 5);
            this.kryptonHeaderGroup1.StateNormal.HeaderPrimary.Content.ShortText.Color1 = System.Drawing.SystemColors.ControlDarkDark;
            this.kryptonHeaderGroup1.TabIndex = 6;
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = "Graders";
            this.kryptonHeaderGroup1.ValuesPrimary.Image = global::PriroZa.Properties.Resources.warehouse;
            // 
            // panelFill
            // 
            this.panelFill.Controls.Add(this.hgMain);
            this.panelFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFill.Location = new System.Drawing.Point(0, 0);
            this.panelFill.Margin = new System.Windows.Forms.Padding(7);
            this.panelFill.Name = "panelFill";
            this.panelFill.Padding = new System.Windows.Forms.Padding(7);
            this.panelFill.Size = new System.Drawing.Size(964, 606);
            this.panelFill.TabIndex = 2;
            // 
            // hgMain
            // 
            this.hgMain.AllowButtonSpecToolTips = true;
            this.hgMain.AutoSize = true;
            this.hgMain.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.btnOnline,
            this.btnGetParameters,
            this.btnSignal,
            this.btnSerial,
            this.btnFilter,
            this.btnMessage,
            this.btnStandardWeights,
            this.btnStation,
            this.btnStatsDisplayMode,
            this.btnStyle,
            this.btnWasteTare,
            this.btnReset,
            this.btnSUI,
            this.btnLogOut,
            this.btnDisable,
            this.btnEnable,
            this.btnShowDisabled,
            this.btnRefresh});
            this.hgMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hgMain.HeaderVisibleSecondary = false;
            this.hgMain.Location = new System.Drawing.Point(7, 7);
            this.hgMain.Name = "hgMain";
            this.hgMain.Panel.Controls.Add(this.dgGraders);
            this.hgMain.Size = new System.Drawing.Size(950, 592);
            this.hgMain.StateCommon.HeaderPrimary.Content.Padding = new System.Windows.Forms.Padding(7, 4, -1, 2);
            this.hgMain.TabIndex = 1;
            this.hgMain.ValuesPrimary.Heading = "Manage Graders";
            this.hgMain.ValuesPrimary.Image = global::PriroZa.Properties.Resources.warehouse;
            // 
            // btnOnline
            // 
            this.btnOnline.Image = ((System.Drawing.Image)(resources.GetObject("btnOnline.Image")));
            this.btnOnline.ToolTipBody = "Click here to check whether Graders are online.";
            this.btnOnline.ToolTipImage = ((System.Drawing.Image)(resources.GetObject("btnOnline.ToolTipImage")));
            this.btnOnline.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
            this.btnOnline.ToolTipTitle = "Online Check";
            this.btnOnline.UniqueName = "9D424DE3F84E49A3B2B459D6CC54D174";
            this.btnOnline.Click += new System.EventHandler(this.btnOnline_Click);
            // 
            // btnGetParameters
            // 
            this.btnGetParameters.Enabled = ComponentFactory.Krypton.Toolkit.ButtonEnabled.False;
            this.btnGetParameters.Image = global::PriroZa.Properties.Resources.getallparameters;
            this.btnGetParameters.ToolTipBody = "Click here to get Grader Parameters.";
            this.btnGetParameters.ToolTipImage = global::PriroZa.Properties.Resources.getallparameters;
            this.btnGetParameters.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
            this.btnGetParameters.ToolTipTitle = "Get Grader Parameters";
            this.btnGetParameters.UniqueName = "45AB521A4C4648A2129C83938A9C63DD";
            this.btnGetParameters.Click += new System.EventHandler(this.btnGetParameters_Click);
            // 
            // btnSignal
            // 
            this.btnSignal.Enabled = ComponentFactory.Krypton.Toolkit.ButtonEnabled.False;
            this.btnSignal.Image = global::PriroZa.Properties.Resources.signalstrength;
            this.btnSignal.ToolTipBody = "Click here to get Signal Strength of the Graders.";
            this.btnSignal.ToolTipImage = global::PriroZa.Properties.Resources.signalstrength;
            this.btnSignal.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
            this.btnSignal.ToolTipTitle = "Get Signal Strength";
            this.btnSignal.UniqueName = "35DAECB5A5E54F5132909D4380C7E0C3";
            this.btnSignal.Click += new System.EventHandler(this.btnSignal_Click);
            // 
            // btnSerial
            // 
            this.btnSerial.Image = global::PriroZa.Properties.Resources.serial;
            this.btnSerial.ToolTipBody = "Click here to get Hardware Numbers of the Graders.";
            this.btnSerial.ToolTipImage = global::PriroZa.Properties.Resources.serial;
            this.btnSerial.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
            this.btnSerial.ToolTipTitle = "Get Hardware Numbers";
            this.btnSerial.UniqueName = "339A21183DEA4CD94DB0435A151A736F";
            this.btnSerial.Click += new System.EventHandler(this.btnSerial_Click);
            // 
            // btnFilter
            // 
            this.btnFilter.Image = global::PriroZa.Properties.Resources.filter;
            this.btnFilter.ToolTipBody = "Click here to set the Filter for the Graders. ";
            this.btnFilter.ToolTipImage = global::PriroZa.Properties.Resources.filter;
            this.btnFilter.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
            this.btnFilter.ToolTipTitle = "Set Filter";
            this.btnFilter.UniqueName = "BB6C45BBA1934125E4B84B36416BED2E";
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // btnMessage
            // 
            this.btnMessage.Enabled = ComponentFactory.Krypton.Toolkit.ButtonEnabled.False;
            this.btnMessage.Image = global::PriroZa.Properties.Resources.message;
            this.btnMessage.ToolTipBody = "Click here to Send Message to the Graders.";
            this.btnMessage.ToolTipImage = global::PriroZa.Properties.Resources.message;
            this.btnMessage.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
            this.btnMessage.ToolTipTitle = "Send Message";
            this.btnMessage.UniqueName = "27D9D88409184DD448BF3E188AA41F5E";
            this.btnMessage.Click += new System.EventHandler(this.btnMessage_Click);
            // 
            // btnStandardWeights
            // 
            this.btnStandardWeights.Image = global::PriroZa.Properties.Resources.standardweight;
            this.btnStandardWeights.ToolTipBody = "Click here to set the Standard Weights for the Graders.";
            this.btnStandardWeights.ToolTipImage = global::PriroZa.Properties.Resources.standardweight;
            this.btnStandardWeights.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
            this.btnStandardWeights.ToolTipTitle = "Set Standard Weights";
            this.btnStandardWeights.UniqueName = "DE2AABB9F424487A2BB960D41BEC86AB";
            this.btnStandardWeights.Click += new System.EventHandler(this.btnStandardWeights_Click);
            // 
            // btnStation
            // 
            this.btnStation.Enabled = ComponentFactory.Krypton.Toolkit.ButtonEnabled.False;
            this.btnStation.Image = global::PriroZa.Properties.Resources.station;
            this.btnStation.ToolTipBody = "Click here to set the Station Number for the Graders.";
            this.btnStation.ToolTipImage = global::PriroZa.Properties.Resources.station;
            this.btnStation.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
            this.btnStation.ToolTipTitle = "Set Station Number";
            this.btnStation.UniqueName = "12B6B8E6770544059AAFDAD7563E7D16";
            this.btnStation.Click += new System.EventHandler(this.btnStation_Click);
            // 
            // btnStatsDisplayMode
            // 
            this.btnStatsDisplayMode.Image = global::PriroZa.Properties.Resources.statsdisplaymode;
            this.btnStatsDisplayMode.ToolTipBody = "Click here to set the Stats Display mode on the Graders.";
            this.btnStatsDisplayMode.ToolTipImage = global::PriroZa.Properties.Resources.statsdisplaymode;
            this.btnStatsDisplayMode.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
            this.btnStatsDisplayMode.ToolTipTitle = "Set Stats Display Mode";
            this.btnStatsDisplayMode.UniqueName = "2328CAAB243D421871A03A5FB94044C8";
            this.btnStatsDisplayMode.Click += new System.EventHandler(this.btnStatsDisplayMode_Click);
            // 
            // btnStyle
            // 
            this.btnStyle.Enabled = ComponentFactory.Krypton.Toolkit.ButtonEnabled.False;
            this.btnStyle.Image = global::PriroZa.Properties.Resources.style;
            this.btnStyle.ToolTipBody = "Click here to set the Style on the Graders.";
            this.btnStyle.ToolTipImage = global::PriroZa.Properties.Resources.style;
            this.btnStyle.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
            this.btnStyle.ToolTipTitle = "Set Style";
            this.btnStyle.UniqueName = "56A4963C3F2C4A564285529AE021A808";
            this.btnStyle.Click += new System.EventHandler(this.btnStyle_Click);
            // 
            // btnWasteTare
            // 
            this.btnWasteTare.Image = global::PriroZa.Properties.Resources.instructionswaste;
            this.btnWasteTare.ToolTipBody = "Click here to set the Waste Crate Tare for the Graders.";
            this.btnWasteTare.ToolTipImage = global::PriroZa.Properties.Resources.instructionswaste;
            this.btnWasteTare.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
            this.btnWasteTare.ToolTipTitle = "Set Waste Tare";
            this.btnWasteTare.UniqueName = "A578731183524EFF08837AF90EECB802";
            this.btnWasteTare.Click += new System.EventHandler(this.btnWasteTare_Click);
            // 
            // btnReset
            // 
            this.btnReset.Image = global::PriroZa.Properties.Resources.resetgraders;
            this.btnReset.ToolTipBody = "Click here to Reset the Graders.";
            this.btnReset.ToolTipImage = global::PriroZa.Properties.Resources.resetgraders;
            this.btnReset.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
            this.btnReset.ToolTipTitle = "Reset Graders";
            this.btnReset.UniqueName = "FD46046C70A0463B878B0200AC8CB661";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnSUI
            // 
            this.btnSUI.Image = global::PriroZa.Properties.Resources.stafftimesheetstart;
            this.btnSUI.ToolTipTitle = "Set the clock in device type for graders";
            this.btnSUI.UniqueName = "319472512E7E49CE83B5FE4A5CA347FD";
            this.btnSUI.Click += new System.EventHandler(this.btnSUI_Click);
            // 
            // btnLogOut
            // 
            this.btnLogOut.Image = global::PriroZa.Properties.Resources.stafftimesheetclear;
            this.btnLogOut.ToolTipTitle = "Clock everyone out for all of the graders";
            this.btnLogOut.UniqueName = "67EB419F35DE4E3E5887CE7896BCD696";
            this.btnLogOut.Click += new System.EventHandler(this.btnLogOut_Click);
            // 
            // btnDisable
            // 
            this.btnDisable.Image = global::PriroZa.Properties.Resources.control_stop_blue;
            this.btnDisable.ToolTipBody = "Click here to Disable Graders...";
            this.btnDisable.ToolTipImage = global::PriroZa.Properties.Resources.control_stop_blue;
            this.btnDisable.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
            this.btnDisable.ToolTipTitle = "Disable";
            this.btnDisable.UniqueName = "1F8F28B4841048BCB581FFE7A7E4C921";
            this.btnDisable.Click += new System.EventHandler(this.btnDisable_Click);
            // 
            // btnEnable
            // 
            this.btnEnable.Image = global::PriroZa.Properties.Resources.control_play_blue;
            this.btnEnable.ToolTipBody = "Click here to Enable Graders...";
            this.btnEnable.ToolTipImage = global::PriroZa.Properties.Resources.control_play_blue;
            this.btnEnable.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
            this.btnEnable.ToolTipTitle = "Enable";
            this.btnEnable.UniqueName = "42209B1E8E2D4461E4A5791C2F6644DE";
            this.btnEnable.Visible = false;
            this.btnEnable.Click += new System.EventHandler(this.btnEnable_Click);
            // 
            // btnShowDisabled
            // 
            this.btnShowDisabled.Checked = ComponentFactory.Krypton.Toolkit.ButtonCheckState.Unchecked;
            this.btnShowDisabled.Image = global::PriroZa.Properties.Resources.sysshowdisabled;
            this.btnShowDisabled.ToolTipBody = "Click this button to Show/Hide Disabled Graders.";
            this.btnShowDisabled.ToolTipImage = global::PriroZa.Properties.Resources.sysshowdisabled;
            this.btnShowDisabled.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
            this.btnShowDisabled.ToolTipTitle = "Show / Hide Disabled";
            this.btnShowDisabled.UniqueName = "359D35BCDE3D448C359A7127F9232E7B";
            this.btnShowDisabled.Click += new System.EventHandler(this.btnShowDisabled_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Image = global::PriroZa.Properties.Resources.sysrefresh;
            this.btnRefresh.ToolTipBody = "Click here to Refresh the Grader information.";
            this.btnRefresh.ToolTipImage = global::PriroZa.Properties.Resources.sysrefresh;
            this.btnRefresh.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
            this.btnRefresh.ToolTipTitle = "Refresh";
            this.btnRefresh.UniqueName = "DCFBD6FD5D3C468CC089DF2E692F17A3";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // dgGraders
            // 
            this.dgGraders.AllowUserToAddRows = false;
            this.dgGraders.AllowUserToDeleteRows = false;
            this.dgGraders.AllowUserToResizeRows = false;
            this.dgGraders.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.dgGraders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgGraders.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Mixed;
            this.dgGraders.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.dgGraders.HideOuterBorders = true;
            this.dgGraders.Location = new System.Drawing.Point(0, 0);
            this.dgGraders.MultiSelect = false;
            this.dgGraders.Name = "dgGraders";
            this.dgGraders.ReadOnly = true;
            this.dgGraders.RowHeadersVisible = false;
            this.dgGraders.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgGraders.ShowCellErrors = false;
            this.dgGraders.ShowCellToolTips = false;
            this.dgGraders.ShowEditingIcon = false;
            this.dgGraders.ShowRowErrors = false;
            this.dgGraders.Size = new System.Drawing.Size(948, 549);
            this.dgGraders.TabIndex = 6;
            this.dgGraders.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgGraders_CellDoubleClick);
            this.dgGraders.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dgGraders_RowPrePaint);
            // 
            // ManageGraders
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(966, 651);
            this.Controls.Add(this.kryptonHeaderGroup1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ManageGraders";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "ManageGraders";
            this.VisibleChanged += new System.EventHandler(this.ManageGraders_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelFill)).EndInit();
            this.panelFill.ResumeLayout(false);
            this.panelFill.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hgMain.Panel)).EndInit();
            this.hgMain.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.hgMain)).EndInit();
            this.hgMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgGraders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.csetMenu)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
