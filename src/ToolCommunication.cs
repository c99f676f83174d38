/*
 * A support form whose buttons act on the grader servers held by the Main form as serial_1 to
 * serial_4. It sends simulation or custom commands, switches RFID on or off in the database and on
 * the graders, resets one server, marks pack instructions as New, and feeds typed or logged
 * messages into the same receive paths that real scanner and grader input uses. Load fills the
 * grader list and appends the broadcast entry, and VisibleChanged resets the inputs each time the
 * form is shown. Choosing a grader writes "Server N" or "All Servers" into txtServer. Send
 * Command, Receive Grader Message and Reprocess read that text to pick a port, and any text other
 * than Server 2, 3 or 4 selects serial_1.
 */
using log4net;
using System;
using System.Data;
using System.IO.Ports;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using PriroZa.COM;

namespace PriroZa
{
    internal partial class ToolCommunication : Form
    {
        /// <summary>
        /// The logger is named after the declaring type, found by reflection, so every log line
        /// from this form carries that type name.
        /// </summary>
        private readonly static ILog _log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        
        /// <summary>
        /// The owning Main form. Every handler reaches the four RS232 wrappers and their underlying
        /// SerialPort (sp) through it.
        /// </summary>
        private Main parent;
        
        /// <summary>
        /// constructor
        /// </summary>
        public ToolCommunication(Main parent)
        {
            // Every handler logs its own name and arguments at Debug level in this same format, so
            // the log shows the order of user actions.
            _log.Debug(".ToolCommunication()");
            // InitializeComponent must run before any control is touched, because it creates every
            // control and wires the event handlers below.
            InitializeComponent();
            CheckForIllegalCrossThreadCalls = false;
            // Stored only after the controls exist. No event handler can run before the form is
            // shown, so parent is already set when handlers first read it.
            this.parent = parent;

        }

        private void frmSupportComm_VisibleChanged(object sender, EventArgs e)
        {
            _log.Debug(".frmSupportComm_VisibleChanged(sender:" + (sender != null ? sender.ToString() : null) + ",e:" + (e != null ? e.ToString() : null) + ")");

            // Hiding the form also raises this event. The early return keeps the current
            // selections when the form is hidden and applies the defaults only when it becomes
            // visible.
            if (!Visible)
                return;

            // Index 0 is "Set Simulation Mode". If this changes the selection,
            // cmbCommand_SelectedIndexChanged shows the simulation panel and the grader and server
            // fields.
            cmbCommand.SelectedIndex = 0;
            // Index 6 of the designer list is "Selected Button", and index 1 of cboScheme is
            // "Start". SetSimulate later receives these indexes, not their text.
            cboProduct.SelectedIndex = 6;
            cboScheme.SelectedIndex = 1;
            nmDelay.Value = 5;
            // Selects the last item, which Load appends as the broadcast entry. This raises
            // cmbGraders_SelectedIndexChanged, which writes "All Servers" into txtServer. If the
            // list is empty, the index is -1 and nothing is selected.
            cmbGraders.SelectedIndex = cmbGraders.Items.Count - 1;

            // The scanner list is rebuilt from the database on every show, so scanners added
            // elsewhere appear without reopening the form. Its value column is what
            // kryptonButton1_Click later matches against barcode_scanner_id.
            cboScanner.DataSource = DAL.Barcodes.GetScannersDropdownTools(false);
            cboScanner.DisplayMember = "display";
            cboScanner.ValueMember = "value";

            Application.DoEvents();
        }


        private void frmSupportComm_Load(object sender, EventArgs e)
        {
            _log.Debug(".frmSupportComm_Load(sender:" + (sender != null ? sender.ToString() : null) + ",e:" + (e != null ? e.ToString() : null) + ")");

            // Cleared first so the list holds only this session's graders, each listed by its
            // network_id text.
            cmbGraders.Items.Clear();
            DataTable dtGraders = DAL.Graders.GetGradersBySession(Main.session_id, true);

            foreach (DataRow row in dtGraders.Rows)
            {
                cmbGraders.Items.Add(row["network_id"].ToString());
            }

            // The broadcast entry always comes last. VisibleChanged relies on that position, and
            // several handlers compare the selected text to this constant to choose between all
            // ports and one port.
            cmbGraders.Items.Add(Constants.STR_Grader_255);
            Application.DoEvents();

            // multiStation is a multi-check combo. btnUpdateSelected_Click reads its checked rows
            // as DataRowView and takes the second column as the network id.
            multiStation.DataSource = DAL.Stations.GetStationsWithNullTools(Main.session_id, false);
            multiStation.DisplayMember = "display";
            multiStation.ValueMember = "value";
            Application.DoEvents();
        }

        private void cmbCommand_SelectedIndexChanged(object sender, EventArgs e)
        {
            _log.Debug(".cmbCommand_SelectedIndexChanged(sender:" + (sender != null ? sender.ToString() : null) + ",e:" + (e != null ? e.ToString() : null) + ")");

            // Matches the exact item text from the designer list, so renaming an item there
            // without changing these cases leaves both panels unchanged. The two panels share one
            // location, so exactly one of them is shown at a time.
            switch (cmbCommand.SelectedItem.ToString())
            {
                case "Set Simulation Mode":
                    lblGrader.Visible = true;
                    cmbGraders.Visible = true;
                    lblServer.Visible = true;
                    txtServer.Visible = true;

                    pnlSimulation.Visible = true;
                    pnlCustom.Visible = false;
                    break;

                case "Custom Command":
                    lblGrader.Visible = false;
                    cmbGraders.Visible = false;
                    lblServer.Visible = false;
                    txtServer.Visible = false;

                    pnlCustom.Visible = true;
                    pnlSimulation.Visible = false;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// This is the entry point for sending commands to the graders
        /// </summary>
        private void btnSendCommand_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnSendCommand_Click(sender:" + (sender != null ? sender.ToString() : null) + ",e:" + (e != null ? e.ToString() : null) + ")");

            // The button is disabled while the sends run and enabled again at the end. The Sleep
            // calls below block the UI thread for that time.
            btnSendCommand.Enabled = false;
            // serial_1 is the default port, and it stays selected for "All Servers" or any other
            // text not matched below. In broadcast mode this variable is ignored.
            RS232 serialPort = parent.serial_1;
            switch (txtServer.Text)
            {
                case "Server 2":
                    serialPort = parent.serial_2;
                    break;
                case "Server 3":
                    serialPort = parent.serial_3;
                    break;
                case "Server 4":
                    serialPort = parent.serial_4;
                    break;
                default:
                    break;
            }
            switch (cmbCommand.Text)
            {

                case "Set Simulation Mode":
                    try
                    {
                        // The delay in seconds is multiplied by 6 before it is sent. For example,
                        // the default of 5 seconds gives 30 cycles, and the maximum of 300 gives
                        // 1800.
                        int numberOfCycles = int.Parse(nmDelay.Value.ToString()) * 6;
                        // For the broadcast entry, each port that has a SerialPort and is open
                        // receives the command, and the entry's text is parsed as the grader
                        // number. Unlike Custom Command, this path does not skip COM0 ports.
                        if (cmbGraders.Text.Trim().Equals(Constants.STR_Grader_255))
                        {
                            if (parent.serial_1.sp != null)
                                if (parent.serial_1.sp.IsOpen)
                                {
                                    // Each command is sent three times with 200 ms between sends,
                                    // so each open port adds at least 400 ms of blocking. The same
                                    // three-send pattern is used for every port.
                                    parent.serial_1.SetSimulate(int.Parse(cmbGraders.Text.Trim()), numberOfCycles, cboProduct.SelectedIndex, cboScheme.SelectedIndex);
                                    System.Threading.Thread.Sleep(200);
                                    parent.serial_1.SetSimulate(int.Parse(cmbGraders.Text.Trim()), numberOfCycles, cboProduct.SelectedIndex, cboScheme.SelectedIndex);
                                    System.Threading.Thread.Sleep(200);
                                    parent.serial_1.SetSimulate(int.Parse(cmbGraders.Text.Trim()), numberOfCycles, cboProduct.SelectedIndex, cboScheme.SelectedIndex);
                                }
                            if (parent.serial_2.sp != null)
                                if (parent.serial_2.sp.IsOpen)
                                {
                                    parent.serial_2.SetSimulate(int.Parse(cmbGraders.Text.Trim()), numberOfCycles, cboProduct.SelectedIndex, cboScheme.SelectedIndex);
                                    System.Threading.Thread.Sleep(200);
                                    parent.serial_2.SetSimulate(int.Parse(cmbGraders.Text.Trim()), numberOfCycles, cboProduct.SelectedIndex, cboScheme.SelectedIndex);
                                    System.Threading.Thread.Sleep(200);
                                    parent.serial_2.SetSimulate(int.Parse(cmbGraders.Text.Trim()), numberOfCycles, cboProduct.SelectedIndex, cboScheme.SelectedIndex);
                                }
                            if (parent.serial_3.sp != null)
                                if (parent.serial_3.sp.IsOpen)
                                {
                                    parent.serial_3.SetSimulate(int.Parse(cmbGraders.Text.Trim()), numberOfCycles, cboProduct.SelectedIndex, cboScheme.SelectedIndex);
                                    System.Threading.Thread.Sleep(200);
                                    parent.serial_3.SetSimulate(int.Parse(cmbGraders.Text.Trim()), numberOfCycles, cboProduct.SelectedIndex, cboScheme.SelectedIndex);
                                    System.Threading.Thread.Sleep(200);
                                    parent.serial_3.SetSimulate(int.Parse(cmbGraders.Text.Trim()), numberOfCycles, cboProduct.SelectedIndex, cboScheme.SelectedIndex);
                                }
                            if (parent.serial_4.sp != null)
                                if (parent.serial_4.sp.IsOpen)
                                {
                                    parent.serial_4.SetSimulate(int.Parse(cmbGraders.Text.Trim()), numberOfCycles, cboProduct.SelectedIndex, cboScheme.SelectedIndex);
                                    System.Threading.Thread.Sleep(200);
                                    parent.serial_4.SetSimulate(int.Parse(cmbGraders.Text.Trim()), numberOfCycles, cboProduct.SelectedIndex, cboScheme.SelectedIndex);
                                    System.Threading.Thread.Sleep(200);
                                    parent.serial_4.SetSimulate(int.Parse(cmbGraders.Text.Trim()), numberOfCycles, cboProduct.SelectedIndex, cboScheme.SelectedIndex);
                                }
                        }
                        else
                        {
                            if (serialPort.sp != null)
                            {
                                if (serialPort.sp.IsOpen)
                                {
                                    serialPort.SetSimulate(int.Parse(cmbGraders.Text.Trim()), numberOfCycles, cboProduct.SelectedIndex, cboScheme.SelectedIndex);
                                    System.Threading.Thread.Sleep(200);
                                    serialPort.SetSimulate(int.Parse(cmbGraders.Text.Trim()), numberOfCycles, cboProduct.SelectedIndex, cboScheme.SelectedIndex);
                                    System.Threading.Thread.Sleep(200);
                                    serialPort.SetSimulate(int.Parse(cmbGraders.Text.Trim()), numberOfCycles, cboProduct.SelectedIndex, cboScheme.SelectedIndex);
                                }
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        // Any failure in this block, such as grader text that int.Parse cannot
                        // read or an error from SetSimulate, is shown in a message box and does
                        // not escape the handler.
                        UI.ShowMessageBox(ex.Message, Constants.STR_MessageBox_Header_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case "Custom Command":
                    // In broadcast mode, a port receives the raw custom text only if it exists, is
                    // open, and is not named Constants.STR_Server_COM0. The label on the panel
                    // asks the user to leave out framing parts such as the checksum and the date.
                    if (cmbGraders.Text.Trim().Equals(Constants.STR_Grader_255))
                    {
                        if (parent.serial_1.sp != null)
                            if (parent.serial_1.sp.IsOpen)
                                if (!parent.serial_1.sp.PortName.Equals(Constants.STR_Server_COM0))
                                    parent.serial_1.SendCustom(txtCustom.Text);
                        if (parent.serial_2.sp != null)
                            if (parent.serial_2.sp.IsOpen)
                                if (!parent.serial_2.sp.PortName.Equals(Constants.STR_Server_COM0))
                                    parent.serial_2.SendCustom(txtCustom.Text);
                        if (parent.serial_3.sp != null)
                            if (parent.serial_3.sp.IsOpen)
                                if (!parent.serial_3.sp.PortName.Equals(Constants.STR_Server_COM0))
                                    parent.serial_3.SendCustom(txtCustom.Text);
                        if (parent.serial_4.sp != null)
                            if (parent.serial_4.sp.IsOpen)
                                if (!parent.serial_4.sp.PortName.Equals(Constants.STR_Server_COM0))
                                    parent.serial_4.SendCustom(txtCustom.Text);
                    }
                    else
                    {
                        // In single mode, the custom text goes to the port chosen from txtServer
                        // with no open-port check. This case also has no try block, so an
                        // exception from SendCustom propagates out of the handler.
                        serialPort.SendCustom(txtCustom.Text);
                    }
                    break;
                default:
                    break;
            }
            btnSendCommand.Enabled = true;
        }


        private void cmbGraders_SelectedIndexChanged(object sender, EventArgs e)
        {
            _log.Debug(".cmbGraders_SelectedIndexChanged(sender:" + (sender != null ? sender.ToString() : null) + ",e:" + (e != null ? e.ToString() : null) + ")");

            // The text written here is what the Send Command, Receive Grader Message and Reprocess
            // handlers use to pick a port. For example, if the database returns 3, the text
            // becomes "Server 3" and serial_3 is selected.
            if (cmbGraders.Text.Trim().Equals(Constants.STR_Grader_255))
                txtServer.Text = "All Servers";
            else
                txtServer.Text = "Server " + DAL.Graders.GetGraderServer(Main.session_id, cmbGraders.Text.Trim());
        }

        private void btnUpdateAll_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnUpdateAll_Click(sender:" + (sender != null ? sender.ToString() : null) + ",e:" + (e != null ? e.ToString() : null) + ")");

            // Nothing is written unless the user confirms. The statement has no WHERE clause, so
            // every row in grader_pack_instructions is set to New.
            DialogResult result = UI.ShowMessageBox("Update ALL grader pack instructions to NEW?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {
                // ExecuteSQL returns the string "OK" on success. Any other string is shown to the
                // user as the error text.
                string strResult = DAL.Data.ExecuteSQL("UPDATE dbo.grader_pack_instructions SET status = 'New'");

                if (strResult.Equals("OK"))
                    UI.ShowMessageBox("Instructions updated successfully", "Reset Grader Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    UI.ShowMessageBox("Error: " + strResult, "Reset Grader Status", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region CloseButton

        private void kryptonNavigator2_CloseAction(object sender, ComponentFactory.Krypton.Navigator.CloseActionEventArgs e)
        {
            _log.Debug(".kryptonNavigator2_CloseAction(sender:" + (sender != null ? sender.ToString() : null) + ",e:" + (e != null ? e.ToString() : null) + ")");

            // Setting the action to None keeps the navigator page open when its close button is
            // clicked. kryptonNavigator1_CloseAction below does the same for the outer navigator.
            e.Action = ComponentFactory.Krypton.Navigator.CloseButtonAction.None;
        }

        private void kryptonNavigator1_CloseAction(object sender, ComponentFactory.Krypton.Navigator.CloseActionEventArgs e)
        {
            _log.Debug(".kryptonNavigator1_CloseAction(sender:" + (sender != null ? sender.ToString() : null) + ",e:" + (e != null ? e.ToString() : null) + ")");

            e.Action = ComponentFactory.Krypton.Navigator.CloseButtonAction.None;
        }
        #endregion

        private void btnUpdateSelected_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnUpdateSelected_Click(sender:" + (sender != null ? sender.ToString() : null) + ",e:" + (e != null ? e.ToString() : null) + ")");

            string graders = "";

            // Returns before the confirmation prompt when no station is checked.
            if(multiStation.CheckedItems.Count == 0)
            {
                MessageBox.Show("Please select a Station...", "No Grader Selected");
                return;
            }

            DialogResult result = UI.ShowMessageBox("Update SELECTED Station Pack Instruction to NEW?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {

                foreach (DataRowView drv in multiStation.CheckedItems)
                {
                    int networkId;
                    // Only values in the second column that parse as integers are added to the
                    // list. Others are skipped silently. For example, checked rows with ids 3 and
                    // 7 give "3,7,".
                    if (int.TryParse(drv.Row.ItemArray[1].ToString(), out networkId))
                        graders += networkId + ",";
                }

                // If no checked row held an integer, the handler returns without a message.
                if (graders.Length == 0)
                    return;

                // Removes the trailing comma, so "3,7," becomes "3,7" and the WHERE clause reads
                // network_id IN (3,7).
                graders = graders.Remove(graders.Length - 1);

                string strResult = DAL.Data.ExecuteSQL(string.Format(@"UPDATE dbo.grader_pack_instructions SET status = 'New' WHERE network_id IN ({0})", graders));

                if (strResult.Equals("OK"))
                    UI.ShowMessageBox("Instructions updated successfully", "Reset Grader Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    UI.ShowMessageBox("Error: " + strResult, "Reset Grader Status", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnResetGraderServer_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnResetGraderServer_Click(sender:" + (sender != null ? sender.ToString() : null) + ",e:" + (e != null ? e.ToString() : null) + ")");

            try
            {
                RS232 serialPort = null;
                // Matches the exact text "1" to "4". Any other text, including text with spaces or
                // an empty box, logs at Fatal level, shows a message and returns before any reset
                // is sent.
                switch (txtResetGraderID.Text)
                {
                    case "1":
                        serialPort = parent.serial_1;
                        break;
                    case "2":
                        serialPort = parent.serial_2;
                        break;
                    case "3":
                        serialPort = parent.serial_3;
                        break;
                    case "4":
                        serialPort = parent.serial_4;
                        break;
                    default:
                        _log.Fatal(".btnResetGraderServer_Click()No server specified for grader");
                        UI.ShowMessageBox("Invalid Server option.", "Error - Contact Support", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                }

                // An exception from ResetServer, for example when that server's port is not open,
                // is caught below and its message is shown to the user.
                serialPort.ResetServer();
            }
            catch (Exception ex)
            {
                _log.Fatal(".btnResetGraderServer_Click()No server specified for grader");
                UI.ShowMessageBox(ex.Message, Constants.STR_MessageBox_Header_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        private void btnRFIDDisable(object sender, EventArgs e)
        {
            btnRFIDEnableOrDisable.Enabled = false;
            // The database flag is updated before any command is sent. When the grader is 255, all
            // graders are updated with one call. If the grader text is not a number, int.Parse
            // throws before anything is changed.
            if (int.Parse(cmbGraders.Text.Trim()) == 255)
            {
                DAL.Graders.UpdateAllRFIDEnabledFlag(0, false);
            }
            else
            {
                DAL.Graders.UpdateRFIDEnabledFlag(int.Parse(cmbGraders.Text.Trim()), false);
            }

            // The same grader number, including 255, goes to every port that exists, is open and
            // is not COM0. The nmDelay value is truncated to an int and passed as the third
            // argument.
            if (parent.serial_1.sp != null)
                if (parent.serial_1.sp.IsOpen)
                    if (!parent.serial_1.sp.PortName.Equals(Constants.STR_Server_COM0))
                        parent.serial_1.SUIWithAck(int.Parse(cmbGraders.Text.Trim()), false, (int)nmDelay.Value);
            if (parent.serial_2.sp != null)
                if (parent.serial_2.sp.IsOpen)
                    if (!parent.serial_2.sp.PortName.Equals(Constants.STR_Server_COM0))
                        parent.serial_2.SUIWithAck(int.Parse(cmbGraders.Text.Trim()), false, (int)nmDelay.Value);
            if (parent.serial_3.sp != null)
                if (parent.serial_3.sp.IsOpen)
                    if (!parent.serial_3.sp.PortName.Equals(Constants.STR_Server_COM0))
                        parent.serial_3.SUIWithAck(int.Parse(cmbGraders.Text.Trim()), false, (int)nmDelay.Value);
            if (parent.serial_4.sp != null)
                if (parent.serial_4.sp.IsOpen)
                    if (!parent.serial_4.sp.PortName.Equals(Constants.STR_Server_COM0))
                        parent.serial_4.SUIWithAck(int.Parse(cmbGraders.Text.Trim()), false, (int)nmDelay.Value);

            btnRFIDEnableOrDisable.Enabled = true;
        }

        private void btnRFIDEnable(object sender, EventArgs e)
        {
            btnRFIDEnableOrDisable.Enabled = false;
            // Follows the same database-then-ports order as btnRFIDDisable. The difference is that
            // for 255, the command is sent to each grader individually instead of as one
            // broadcast.
            if (int.Parse(cmbGraders.Text.Trim()) == 255)
            {
                DAL.Graders.UpdateAllRFIDEnabledFlag(0, true);
            }
            else
            {
                DAL.Graders.UpdateRFIDEnabledFlag(int.Parse(cmbGraders.Text.Trim()), true);
            }

            if (parent.serial_1.sp != null)
                if (parent.serial_1.sp.IsOpen)
                    if (!parent.serial_1.sp.PortName.Equals(Constants.STR_Server_COM0))
                    {
                        if (int.Parse(cmbGraders.Text.Trim()) == 255)
                        {
                            // Each port number from 1 to 4 is paired with the matching
                            // GetGraders_ByServer query. If the DataSet has no table, nothing is
                            // sent on this port.
                            DataSet graders = DAL.Graders.GetGraders_ByServer(1);
                            if (graders.Tables.Count > 0)
                            {
                                for (int grader = 0; grader < graders.Tables[0].Rows.Count; grader++)
                                {
                                    DataRow row = graders.Tables[0].Rows[grader];
                                    // The first column of each row is the grader number.
                                    // Settings.generalTimeout is slept after each send, so the
                                    // total blocking time grows with the number of graders on the
                                    // server.
                                    int graderNumber = int.Parse(row[0].ToString());
                                    parent.serial_1.SUIWithAck(graderNumber, true, (int)nmDelay.Value);
                                    System.Threading.Thread.Sleep(Settings.generalTimeout);
                                }
                            }
                        }
                        else
                            parent.serial_1.SUIWithAck(int.Parse(cmbGraders.Text.Trim()), true, (int)nmDelay.Value);

                    }
            if (parent.serial_2.sp != null)
                if (parent.serial_2.sp.IsOpen)
                    if (!parent.serial_2.sp.PortName.Equals(Constants.STR_Server_COM0))
                    {
                        if (int.Parse(cmbGraders.Text.Trim()) == 255)
                        {
                            DataSet graders = DAL.Graders.GetGraders_ByServer(2);
                            if (graders.Tables.Count > 0)
                            {
                                for (int grader = 0; grader < graders.Tables[0].Rows.Count; grader++)
                                {
                                    DataRow row = graders.Tables[0].Rows[grader];
                                    int graderNumber = int.Parse(row[0].ToString());
                                    parent.serial_2.SUIWithAck(graderNumber, true, (int)nmDelay.Value);
                                    System.Threading.Thread.Sleep(Settings.generalTimeout);
                                }
                            }
                        }
                        else
                            parent.serial_2.SUIWithAck(int.Parse(cmbGraders.Text.Trim()), true, (int)nmDelay.Value);

                    }
            if (parent.serial_3.sp != null)
                if (parent.serial_3.sp.IsOpen)
                    if (!parent.serial_3.sp.PortName.Equals(Constants.STR_Server_COM0))
                    {
                        if (int.Parse(cmbGraders.Text.Trim()) == 255)
                        {
                            DataSet graders = DAL.Graders.GetGraders_ByServer(3);
                            if (graders.Tables.Count > 0)
                            {
                                for (int grader = 0; grader < graders.Tables[0].Rows.Count; grader++)
                                {
                                    DataRow row = graders.Tables[0].Rows[grader];
                                    int graderNumber = int.Parse(row[0].ToString());
                                    parent.serial_3.SUIWithAck(graderNumber, true, (int)nmDelay.Value);
                                    System.Threading.Thread.Sleep(Settings.generalTimeout);
                                }
                            }
                        }
                        else
                            parent.serial_3.SUIWithAck(int.Parse(cmbGraders.Text.Trim()), true, (int)nmDelay.Value);
                    }
            if (parent.serial_4.sp != null)
                if (parent.serial_4.sp.IsOpen)
                    if (!parent.serial_4.sp.PortName.Equals(Constants.STR_Server_COM0))
                    {
                        if (int.Parse(cmbGraders.Text.Trim()) == 255)
                        {
                            DataSet graders = DAL.Graders.GetGraders_ByServer(4);
                            if (graders.Tables.Count > 0)
                            {
                                for (int grader = 0; grader < graders.Tables[0].Rows.Count; grader++)
                                {
                                    DataRow row = graders.Tables[0].Rows[grader];
                                    int graderNumber = int.Parse(row[0].ToString());
                                    parent.serial_4.SUIWithAck(graderNumber, true, (int)nmDelay.Value);
                                    System.Threading.Thread.Sleep(Settings.generalTimeout);
                                }
                            }
                        }
                        else
                            parent.serial_4.SUIWithAck(int.Parse(cmbGraders.Text.Trim()), true, (int)nmDelay.Value);
                    }
            btnRFIDEnableOrDisable.Enabled = true;
        }

        private void kryptonPage1_Load(object sender, EventArgs e)
        {
            // Both RFID buttons are hidden in the designer. They are shown only when
            // Settings.rfidEnabled is true.
            btnRFIDEnableOrDisable.Visible = Settings.rfidEnabled;
            btnDisableRFID.Visible = Settings.rfidEnabled;
        }

        private void kryptonButton1_Click(object sender, EventArgs e)
        {
            var scannerType = cboScanner.SelectedValue;
            // Removes all whitespace, including CR and LF, so the check below always appends "\n".
            // For example, "12 34\r\n" becomes "1234" and then "1234\n".
            string scanData = Regex.Replace(txtScannerData.Text, @"\s+", "");

            if (!scanData.EndsWith("\n") && !scanData.EndsWith("\r"))
                scanData += "\n";


            using (DataTable dtScanners = DAL.Barcodes.GetAllScanners())
            {
                foreach (DataRow row in dtScanners.Rows)
                {
                    // The selected value and each row's scanner id are both parsed as bytes. Only
                    // the matching row gets the data, and byte.Parse throws if either value is not
                    // a number from 0 to 255.
                    if (!byte.Parse(scannerType.ToString()).Equals(byte.Parse(row["barcode_scanner_id"].ToString())))
                        continue;

                    int com = int.Parse(row["comport"].ToString());
                    int type = int.Parse(row["barcode_scanner_type_id"].ToString());

                    // A Barcode object is built from that row's comport and type, and the text
                    // goes straight to its DataReceived method. The scanned text follows the same
                    // path as real scanner input, without passing through the serial port.
                    Barcode barcode = new Barcode(byte.Parse(scannerType.ToString()), parent, com, type);                    
                    barcode.DataReceived(scanData);

                    _log.Debug(".ToolSendBarcode(_com:" + com + ")");
                }
            }
        }

        private void kryptonButton2_Click(object sender, EventArgs e)
        {
            RS232 serialPort = null;
            // The port is chosen the same way as in Send Command, so "All Servers" also selects
            // serial_1.
            switch (txtServer.Text)
            {
                case "Server 2":
                    serialPort = parent.serial_2;
                    break;
                case "Server 3":
                    serialPort = parent.serial_3;
                    break;
                case "Server 4":
                    serialPort = parent.serial_4;
                    break;
                default:
                    serialPort = parent.serial_1;
                    break;
            }

            // The typed text is passed to the port's receive handler as if the grader had sent it.
            // No open-port check is made before the call.
            serialPort.DataReceived(txtReceiveMessage.Text);

        }

        private void btnReprocess_Click(object sender, EventArgs e)
        {
            // The raw text of both boxes is passed to the query unchanged, including the
            // designer's placeholder text "Start Time" and "End Time" if the user leaves them as
            // they are.
            using (DataTable dtMsgs = DAL.DBLog.getMessagesReceived(txtStartTime.Text, txtEndTime.Text))
            {
                foreach (DataRow row in dtMsgs.Rows)
                {
                    // Column 3 holds the logged message text. Rows starting with "ACK" are
                    // skipped, so only non-ACK messages are fed back.
                    string message = row[3].ToString();
                    if (message.StartsWith("ACK"))
                        continue;

                    RS232 serialPort = null;
                    switch (txtServer.Text)
                    {
                        case "Server 2":
                            serialPort = parent.serial_2;
                            break;
                        case "Server 3":
                            serialPort = parent.serial_3;
                            break;
                        case "Server 4":
                            serialPort = parent.serial_4;
                            break;
                        default:
                            serialPort = parent.serial_1;
                            break;
                    }

                    // Each logged message is replayed in the order the query returns it, through
                    // the port that txtServer selects. With "All Servers", that port is serial_1.
                    serialPort.DataReceived(message);
                }
            }
        }
    }
}
