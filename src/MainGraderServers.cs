using System;
using System.Data;
using System.Drawing;
using System.Management;
using System.Reflection;
using System.Windows.Forms;

using ComponentFactory.Krypton.Toolkit;

using Syncfusion.Windows.Forms.Tools;

using log4net;

using PriroZa.COM;
using PriroZa.DAL;
using PriroZa.Properties;

namespace PriroZa
{    
    internal partial class MainGraderServers : Form
    {
        /// <summary>
        /// parent must be assigned before the form loads. Load, TrySave, StartServers and
        /// StopServers all dereference it.
        /// </summary>
        internal Main parent;

        // starts the servers when the screen loads, otherwise stops them
        public bool start;

        // close the screen once the servers have started
        public bool autoclose;

        private readonly log4net.ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        
        /// <summary>
        /// These record which ports the last start left open. Only the completion handlers set them
        /// to true.
        /// </summary>
        bool com1Open = false;
        bool com2Open = false;
        bool com3Open = false;
        bool com4Open = false;

        int starting = 0;
        bool cancelled = false;

        private System.ComponentModel.BackgroundWorker bgServer1 = new System.ComponentModel.BackgroundWorker();
        private System.ComponentModel.BackgroundWorker bgServer2 = new System.ComponentModel.BackgroundWorker();
        private System.ComponentModel.BackgroundWorker bgServer3 = new System.ComponentModel.BackgroundWorker();
        private System.ComponentModel.BackgroundWorker bgServer4 = new System.ComponentModel.BackgroundWorker();

        //delegate for cross thread safing the screen
        private delegate void SetLabelTextCallBack(KryptonLabel lbl, string text);
        private delegate void SetPictureImageCallBack(PictureBox pic, Image img);

        public MainGraderServers()
        {
            _log.Debug(".MainGraderServers()");

            InitializeComponent();

            // Sets up the background worker process
            bgServer1.WorkerSupportsCancellation = true;
            // WorkerSupportsCancellation must stay true on all four workers. btnCancel_Click calls
            // CancelAsync on each, and CancelAsync throws InvalidOperationException when it is
            // false.
            bgServer1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgServer1_DoWork);
            bgServer1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgServer1_RunWorkerCompleted);

            // Sets up the background worker process
            bgServer2.WorkerSupportsCancellation = true;
            bgServer2.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgServer2_DoWork);
            bgServer2.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgServer2_RunWorkerCompleted);

            // Sets up the background worker process
            bgServer3.WorkerSupportsCancellation = true;
            bgServer3.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgServer3_DoWork);
            bgServer3.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgServer3_RunWorkerCompleted);

            // Sets up the background worker process
            bgServer4.WorkerSupportsCancellation = true;
            bgServer4.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgServer4_DoWork);
            bgServer4.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgServer4_RunWorkerCompleted);
        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnContinue_Click(sender" + (sender == null ? string.Empty : sender.ToString()) + ",e:" + (e == null ? string.Empty : e.ToString()) + ")");

            Close();
        }
        /// <summary>
        /// Returns 0 for " Off", otherwise the port number. Requires an item to be selected.
        /// </summary>
        private static int GetSelectedCOMValue(ComboBox cbo)
        {
            // The leading space is part of the value and must match exactly here, in
            // PopulateCOMPorts and in changeSelection. Because the lists are sorted, it also
            // places " Off" ahead of the COM names.
            if (cbo.SelectedItem.ToString() == Constants.STR_Server_COM_OFF)
                return 0;
            else
                return int.Parse(cbo.SelectedItem.ToString().Replace(Constants.STR_Server_COM, string.Empty));
        }

        /* confirms whether all grader server COM ports have a unique value */
        private bool CheckUniqueSetting()
        {
            // retVal collects every clash, so one message covers any number of duplicates.
            bool retVal = true;
            int com1 = GetSelectedCOMValue(cboCOM1);
            int com2 = GetSelectedCOMValue(cboCOM2);
            int com3 = GetSelectedCOMValue(cboCOM3);
            int com4 = GetSelectedCOMValue(cboCOM4);

            // This runs before the uniqueness check, so an all-Off choice shows only this message.
            if (com1 == 0 && com2 == 0 && com3 == 0 && com4 == 0)
            {
                UI.ShowMessageBox(Constants.STR_AtLeastOneServer, Constants.STR_MessageBox_Header_Error, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }

            // Zero means Off, so any number of servers may be Off. These three checks cover all
            // six pairs. Ports 3,3,0,0 fail; 0,5,0,7 pass.
            if (com1 != 0 && (com1 == com2 || com1 == com3 || com1 == com4))
                retVal = false;

            if (com2 != 0 && (com2 == com3 || com2 == com4))
                retVal = false;

            if (com3 != 0 && com3 == com4)
                retVal = false;

            if (!retVal)
                UI.ShowMessageBox(Constants.STR_EachServerMustBeAssignedAUniqueCOMPortValue, Constants.STR_MessageBox_Header_Error, MessageBoxButtons.OK, MessageBoxIcon.Stop);

            return retVal;
        }

        private bool TrySave()
        {
            _log.Debug(".TrySave()");

            if (!CheckUniqueSetting())
                return false;

            int com1 = GetSelectedCOMValue(cboCOM1);
            int com2 = GetSelectedCOMValue(cboCOM2);
            int com3 = GetSelectedCOMValue(cboCOM3);
            int com4 = GetSelectedCOMValue(cboCOM4);

            // All four slots are saved, Off included as 0, so a server switched off is cleared
            // from storage.
            Warehouse.SaveServer(1, com1);
            Warehouse.SaveServer(2, com2);
            Warehouse.SaveServer(3, com3);
            Warehouse.SaveServer(4, com4);
                
            // StartServer reads these com values right after TrySave, so they must be set here
            // before any worker starts.
            parent.serial_1.com = com1;
            parent.serial_2.com = com2;
            parent.serial_3.com = com3;
            parent.serial_4.com = com4;

            return true;
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnStop_Click(sender" + (sender == null ? string.Empty : sender.ToString()) + ",e:" + (e == null ? string.Empty : e.ToString()) + ")");

            StopServers();
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnStart_Click(sender" + (sender == null ? string.Empty : sender.ToString()) + ",e:" + (e == null ? string.Empty : e.ToString()) + ")");

            StartServers();
        }

        internal void PopulateCOMPorts()
        {
            _log.Debug(".PopulateCOMPorts()");

            // The lists are cleared first so that repeated calls do not duplicate entries,
            // including " Off".
            cboCOM1.Items.Clear();
            cboCOM2.Items.Clear();
            cboCOM3.Items.Clear();
            cboCOM4.Items.Clear();
            foreach (string s in RS232.PortNames())
            {
                cboCOM1.Items.Add(s);
                cboCOM2.Items.Add(s);
                cboCOM3.Items.Add(s);
                cboCOM4.Items.Add(s);
            }
            int port;
            int comm1 = 0;
            int comm2 = 0;
            int comm3 = 0;
            int comm4 = 0;
            DataRow dr;
            /* for each interface see if a port has been saved previously */
            dr = Warehouse.GetServer(1);
            // When comport is empty or not a number, TryParse leaves port at 0, so that server
            // loads as Off. The out value is always rewritten, so nothing carries over from the
            // previous row.
            int.TryParse(dr[Constants.STR_DB_servers_comport].ToString(), out port);
            if (port != 0)
                comm1 = port;
            dr = Warehouse.GetServer(2);
            int.TryParse(dr[Constants.STR_DB_servers_comport].ToString(), out port);
            if (port != 0)
                comm2 = port;
            dr = Warehouse.GetServer(3);
            int.TryParse(dr[Constants.STR_DB_servers_comport].ToString(), out port);
            if (port != 0)
                comm3 = port;
            dr = Warehouse.GetServer(4);
            int.TryParse(dr[Constants.STR_DB_servers_comport].ToString(), out port);
            if (port != 0)
                comm4 = port;

            /* The grader servers have saved COM ports that the PC doesn't have so add them to the lists */
            if (comm1 != 0 && !cboCOM1.Items.Contains(Constants.STR_Server_COM + comm1.ToString()))
                cboCOM1.Items.Add(Constants.STR_Server_COM + comm1.ToString());
            if (comm2 != 0 && !cboCOM2.Items.Contains(Constants.STR_Server_COM + comm2.ToString()))
                cboCOM2.Items.Add(Constants.STR_Server_COM + comm2.ToString());
            if (comm3 != 0 && !cboCOM3.Items.Contains(Constants.STR_Server_COM + comm3.ToString()))
                cboCOM3.Items.Add(Constants.STR_Server_COM + comm3.ToString());
            if (comm4 != 0 && !cboCOM4.Items.Contains(Constants.STR_Server_COM + comm4.ToString()))
                cboCOM4.Items.Add(Constants.STR_Server_COM + comm4.ToString());


            /* Put in this special "OFF" option as first choice so that the user can disable any Grader Server */
            cboCOM1.Items.Add(Constants.STR_Server_COM_OFF);
            cboCOM2.Items.Add(Constants.STR_Server_COM_OFF);
            cboCOM3.Items.Add(Constants.STR_Server_COM_OFF);
            cboCOM4.Items.Add(Constants.STR_Server_COM_OFF);

            /* Select the saved comm port for each interface 0 = Off */
            cboCOM1.SelectedItem = comm1 == 0 ? Constants.STR_Server_COM_OFF : Constants.STR_Server_COM + comm1.ToString();
            // Each of these assignments raises SelectedIndexChanged. That clears the tick icons
            // set in the designer and writes each row's label.
            cboCOM2.SelectedItem = comm2 == 0 ? Constants.STR_Server_COM_OFF : Constants.STR_Server_COM + comm2.ToString();
            cboCOM3.SelectedItem = comm3 == 0 ? Constants.STR_Server_COM_OFF : Constants.STR_Server_COM + comm3.ToString();
            cboCOM4.SelectedItem = comm4 == 0 ? Constants.STR_Server_COM_OFF : Constants.STR_Server_COM + comm4.ToString();
        }

        private void MainGraderServers_Load(object sender, EventArgs e)
        {
            _log.Debug(".MainGraderServers_Load(sender" + (sender == null ? string.Empty : sender.ToString()) + ",e:" + (e == null ? string.Empty : e.ToString()) + ")");

            // The form is shown and painted before ports are opened on the UI thread; otherwise it
            // would stay blank until StartServers returns.
            Visible = true;
            PopulateCOMPorts();
            Application.DoEvents();


            if (start)
            {
                // Starting or stopping is skipped when the servers are already in the requested
                // state.
                if (!parent.ServersStartedGet) StartServers();
            }
            else
            {
                if (parent.ServersStartedGet) StopServers();
            }
        }

        /// <summary>
        /// This method is static, so it fetches its own logger.
        /// </summary>
        private static void StopServer(RS232 server, KryptonLabel lbl, PictureBox pic)
        {
            log4net.ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
            _log.Debug(".StopServer(server:" + (server == null ? string.Empty : server.ToString()) + ",lbl:" + (lbl == null ? string.Empty : lbl.ToString()) + ",pic:" + (pic == null ? string.Empty : pic.ToString()) + ")");
            try
            {
                // With com 0 there is no port to close, so the row's icon and label are left
                // unchanged.
                if (server.com != 0)
                {
                    pic.Image = Resources.bullet_cross;
                    lbl.Text = server.ClosePort();
                }
            }
            catch (Exception ex)
            {
                lbl.Text = ex.Message;
            }
            // The state becomes Offline even when ClosePort throws or no port was assigned.
            server._grader_server_state = Constants.STR_Server_Offline;            
        }

        public void StopServers()
        {
            _log.Debug(".StopServers()");

            StopServer(parent.serial_1, lbl1, pic1);
            StopServer(parent.serial_2, lbl2, pic2);
            StopServer(parent.serial_3, lbl3, pic3);
            StopServer(parent.serial_4, lbl4, pic4);


            // The port lists are unlocked again because no server is running now.
            cboCOM1.Enabled = true;
            cboCOM2.Enabled = true;
            cboCOM3.Enabled = true;
            cboCOM4.Enabled = true;
            /* close the screen if we are started up from the menu or the first interface was successful */
            if (autoclose && parent.ServersStartedGet)
            {
                parent.RefreshButtons();
                Close();
            }
            else
            {
                // btnStart and btnStop share one position on the form, so only one of them is made
                // visible.
                btnStart.Visible = true;
                btnStop.Visible = false;
                btnStart.Enabled = true;
                btnCancel.Visible = false;
                Application.DoEvents();

                parent.RefreshButtons();
            }
        }

        //These methods are used to cross thread safe invoking controls from the main form
        //in C# you can't just use a single invoke call because its an unsafe cross thread call.
        private void SetLabelText(KryptonLabel lbl, string text)
        {
            if (lbl.InvokeRequired)
            {
                SetLabelTextCallBack StCallBack = new SetLabelTextCallBack(
                    this.SetLabelText);
                lbl.Invoke(StCallBack, new object[] { lbl, text });
            }
            else
            {
                lbl.Text = text;
            }
        }

        private void SetPictureImage(PictureBox pic, Image img)
        {
            if (pic.InvokeRequired)
            {
                SetPictureImageCallBack SetPictureCallBack = new SetPictureImageCallBack(
                    this.SetPictureImage);
                pic.Invoke(SetPictureCallBack, new object[] { pic, img });
            }
            else
            {
                pic.Image = img;
            }
        }

        private void StartServer(RS232 server, KryptonLabel lbl, PictureBox pic, System.ComponentModel.BackgroundWorker worker)
        {
            // Off servers get no worker, so their label and icon keep what changeSelection set.
            if (server.com == 0)
                return;

            lbl.Text = Constants.STR_Server_PortOpening;
            pic.Image = null;
            // The Starting state is published before the worker runs so that the parent can show
            // it at once.
            server._grader_server_state = Constants.STR_Server_Starting;
            parent.RefreshServerStatus();
            
            Application.DoEvents();
            // starting counts the workers launched and not yet completed. Servers set to Off
            // return above and are never counted, so the last completion handler to run brings it
            // back to zero.
            starting++;
            // RunWorkerAsync throws if this worker is still busy. btnStart stays disabled from
            // StartServers until the completion handlers re-enable it.
            worker.RunWorkerAsync();            
        }
        private void bgServer1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Get the BackgroundWorker that raised this event.
            System.ComponentModel.BackgroundWorker worker = sender as System.ComponentModel.BackgroundWorker;

            // This runs on the worker thread, so it must not touch controls. The worker and e are
            // passed in so SetupRS232 can act on CancelAsync. Its return value becomes e.Result,
            // which the completion handler shows as the label text.
            e.Result = parent.serial_1.SetupRS232(parent.serial_1.com, worker, e);
        }

        private void bgServer2_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Get the BackgroundWorker that raised this event.
            System.ComponentModel.BackgroundWorker worker = sender as System.ComponentModel.BackgroundWorker;

            e.Result = parent.serial_2.SetupRS232(parent.serial_2.com, worker, e);
        }

        private void bgServer3_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Get the BackgroundWorker that raised this event.
            System.ComponentModel.BackgroundWorker worker = sender as System.ComponentModel.BackgroundWorker;

            e.Result = parent.serial_3.SetupRS232(parent.serial_3.com, worker, e);
        }

        private void bgServer4_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Get the BackgroundWorker that raised this event.
            System.ComponentModel.BackgroundWorker worker = sender as System.ComponentModel.BackgroundWorker;

            e.Result = parent.serial_4.SetupRS232(parent.serial_4.com, worker, e);
        }
         

        /// <summary>
        /// Completion handlers run on the UI thread, so they set controls directly. Handlers 2 to 4
        /// repeat this logic for their own server.
        /// </summary>
        private void bgServer1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // A cancelled worker stops all four servers, not only its own.
            if (e.Cancelled)
            {
                /* we should update all interfaces at this point */
                StopServers();
            }
            else
            {
                lbl1.Text = e.Result.ToString();
                // Only the exact text "Open" counts as success. Any other result is shown in the
                // label as an error and marks the port closed.
                if (lbl1.Text.Equals(Constants.STR_Server_Open))
                {
                    pic1.Image = Resources.bullet_tick;
                    com1Open = true;
                }
                else
                {
                    // A server set to Off gets no cross icon.
                    if (parent.serial_1.com != 0)
                        pic1.Image = Resources.bullet_cross;
                    com1Open = false;
                }

            }

            starting--;

            // Only the last worker to finish reaches the button logic below. Earlier completions
            // update only their own row.
            if (starting != 0)
            {
                /* get out we are still setting up */
                return;
            }

            /* if all servers are closed re-enable buttons */
            if (!com1Open && !com2Open && !com3Open && !com4Open)
            {
                // When every port failed, the lists stay enabled so the user can pick other ports
                // and press Start again.
                btnStart.Enabled = true;
                btnContinue.Visible = true;
                btnCancel.Visible = false;
                Application.DoEvents();
            }
            else /* at least one interface is open so prevent changing ports and let the user open/close ports to specific interfaces */
            {
                // The lists are locked while any port is open; StopServers unlocks them.
                cboCOM1.Enabled = false;
                cboCOM2.Enabled = false;
                cboCOM3.Enabled = false;
                cboCOM4.Enabled = false;
                /* reset the buttons */
                if (e.Cancelled)
                {
                    btnStop.Visible = false;
                    btnStart.Visible = true;
                }
                else
                {
                    btnStop.Visible = true;
                    btnStart.Visible = false;
                }

                btnContinue.Visible = true;
                btnCancel.Visible = false;

                /* let the exisiting form know something has changed */
                parent.RefreshButtons();
                
                /* close the dialog screen if we have been called from the menu or from startup */
                if (autoclose && parent.ServersStartedGet && ! cancelled)
                {
                    Close();
                }
            }
        }

        private void bgServer2_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {

            if (e.Cancelled)
            {
                /* we should update all interfaces at this point */
                StopServers();
            }
            else
            {
                lbl2.Text = e.Result.ToString();
                if (lbl2.Text.Equals(Constants.STR_Server_Open))
                {
                    pic2.Image = Resources.bullet_tick;
                    com2Open = true;
                }
                else
                {
                    if (parent.serial_2.com != 0)
                        pic2.Image = Resources.bullet_cross;

                    com2Open = false;
                }

            }

            starting--;

            if (starting != 0)
            {
                /* get out we are still setting up */
                return;
            }

            /* if all servers are closed re-enable buttons */
            if (!com1Open && !com2Open && !com3Open && !com4Open)
            {
                btnStart.Enabled = true;
                btnContinue.Visible = true;
                btnCancel.Visible = false;
                Application.DoEvents();
            }
            else /* at least one interface is open so prevent changing ports and let the user open/close ports to specific interfaces */
            {
                cboCOM1.Enabled = false;
                cboCOM2.Enabled = false;
                cboCOM3.Enabled = false;
                cboCOM4.Enabled = false;

                if (e.Cancelled)
                {
                    btnStop.Visible = false;
                    btnStart.Visible = true;
                }
                else
                {
                    btnStop.Visible = true;
                    btnStart.Visible = false;
                }

                /* reset the buttons */
                btnContinue.Visible = true;
                btnCancel.Visible = false;

                /* let the exisiting form know something has changed */
                parent.RefreshButtons();
                
                /* close the dialog screen if we have been called from the menu or from startup */
                if (autoclose && parent.ServersStartedGet && !cancelled)
                {
                    Close();
                }
            }
        }


        private void bgServer3_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {

            if (e.Cancelled)
            {
                /* we should update all interfaces at this point */
                StopServers();
            }
            else
            {
                lbl3.Text = e.Result.ToString();
                if (lbl3.Text.Equals(Constants.STR_Server_Open))
                {
                    pic3.Image = Resources.bullet_tick;
                    com3Open = true;
                }
                else
                {
                    if (parent.serial_3.com != 0)
                        pic3.Image = Resources.bullet_cross;
                    com3Open = false;
                }

            }

            starting--;

            if (starting != 0)
            {
                /* get out we are still setting up */
                return;
            }

            /* if all servers are closed re-enable buttons */
            if (!com1Open && !com2Open && !com3Open && !com4Open)
            {
                btnStart.Enabled = true;
                btnContinue.Visible = true;
                btnCancel.Visible = false;
                Application.DoEvents();
            }
            else /* at least one interface is open so prevent changing ports and let the user open/close ports to specific interfaces */
            {
                cboCOM1.Enabled = false;
                cboCOM2.Enabled = false;
                cboCOM3.Enabled = false;
                cboCOM4.Enabled = false;

                if (e.Cancelled)
                {
                    btnStop.Visible = false;
                    btnStart.Visible = true;
                }
                else
                {
                    btnStop.Visible = true;
                    btnStart.Visible = false;
                }

                /* reset the buttons */
                btnContinue.Visible = true;
                btnCancel.Visible = false;

                /* let the exisiting form know something has changed */
                parent.RefreshButtons();
                
                /* close the dialog screen if we have been called from the menu or from startup */
                if (autoclose && parent.ServersStartedGet && !cancelled)
                {
                    Close();
                }
            }
        }

        private void bgServer4_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {

            if (e.Cancelled)
            {
                /* we should update all interfaces at this point */
                StopServers();
            }
            else
            {
                lbl4.Text = e.Result.ToString();
                if (lbl4.Text.Equals(Constants.STR_Server_Open))
                {
                    pic4.Image = Resources.bullet_tick;
                    com4Open = true;
                }
                else
                {
                    if (parent.serial_4.com != 0)
                        pic4.Image = Resources.bullet_cross;
                    com4Open = false;
                }

            }

            starting--;

            if (starting != 0)
            {
                /* get out we are still setting up */
                return;
            }

            /* if all servers are closed re-enable buttons */
            if (!com1Open && !com2Open && !com3Open && !com4Open)
            {
                btnStart.Enabled = true;
                btnContinue.Visible = true;
                btnCancel.Visible = false;
                Application.DoEvents();
            }
            else /* at least one interface is open so prevent changing ports and let the user open/close ports to specific interfaces */
            {
                cboCOM1.Enabled = false;
                cboCOM2.Enabled = false;
                cboCOM3.Enabled = false;
                cboCOM4.Enabled = false;
                /* reset the buttons */
                if (e.Cancelled)
                {
                    btnStop.Visible = false;
                    btnStart.Visible = true;
                }
                else
                {
                    btnStop.Visible = true;
                    btnStart.Visible = false;
                }

                btnContinue.Visible = true;
                btnCancel.Visible = false;

                /* let the exisiting form know something has changed */
                parent.RefreshButtons();
                
                /* close the dialog screen if we have been called from the menu or from startup */
                if (autoclose && parent.ServersStartedGet && !cancelled)
                {
                    Close();
                }
            }
        }

        private void StartServers()
        {
            _log.Debug(".StartServers()");
            // This is reset on every start so that an earlier Cancel does not block the close
            // checks in the completion handlers.
            cancelled = false;

            btnStart.Enabled = false;
            btnCancel.Enabled = true;
            btnCancel.Visible = true;
            btnContinue.Visible = false;
            Application.DoEvents();

            /* try to save COM port settings and check for conflicts if unsuccessful get out because a COM port conflict will cause problems */
            if (!TrySave())
            {
                // Start and Continue stay usable, so that the ports can be picked again.
                btnStart.Enabled = true;
                btnCancel.Visible = false;
                btnContinue.Visible = true;
                return;
            }

            // The flags are cleared before launching so that a server now set to Off does not
            // count as open from an earlier run.
            com1Open = false;
            com2Open = false;
            com3Open = false;
            com4Open = false;


            StartServer(parent.serial_1, lbl1, pic1, bgServer1);
            StartServer(parent.serial_2, lbl2, pic2, bgServer2);
            StartServer(parent.serial_3, lbl3, pic3, bgServer3);
            StartServer(parent.serial_4, lbl4, pic4, bgServer4);
        }

        private static void changeSelection(ComboBox box, KryptonLabel label, PictureBox pic)
        {
            pic.Image = null;

            // " Off" shows "No Port Selected"; any port clears the label until a start result
            // arrives.
            if (box.SelectedItem.ToString() == Constants.STR_Server_COM_OFF)
            {
                label.Text = Constants.STR_Server_NoPortSelected;
            }
            else
            {
                label.Text = string.Empty;
            }
        }
        private void cboCOM1_SelectedIndexChanged(object sender, EventArgs e)
        {
            changeSelection(cboCOM1, lbl1, pic1);
        }

        private void cboCOM2_SelectedIndexChanged(object sender, EventArgs e)
        {
            changeSelection(cboCOM2, lbl2, pic2);
        }

        private void cboCOM3_SelectedIndexChanged(object sender, EventArgs e)
        {
            changeSelection(cboCOM3, lbl3, pic3);
        }

        private void cboCOM4_SelectedIndexChanged(object sender, EventArgs e)
        {
            changeSelection(cboCOM4, lbl4, pic4);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Completion handlers read this to keep the form open after a cancel.
            cancelled = true;
            /* this is here to avoid race conditions where the cancel process could be cancelled by worker process exit */
            autoclose = false;
            // Cancel is disabled until the next StartServers enables it again.
            btnCancel.Enabled = false;
            Application.DoEvents();
            /* cancel any running threads */
            bgServer1.CancelAsync();
            bgServer2.CancelAsync();
            bgServer3.CancelAsync();
            bgServer4.CancelAsync();
        }
    }
}
