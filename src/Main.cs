/*
 * Runs the main window: a ribbon whose buttons open child forms inside a panel or as modal
 * dialogs, plus the start-up of four serial grader servers and their background polling. A
 * one-second startup timer calls StartUp again and again until the database answers and the newest
 * session has a warehouse and stations; only then are scanners set up, the status timer started
 * and five endless threads launched, one draining queued UUID messages and one per server sending
 * GstSend to its graders. RefreshButtons and RefreshServerStatus derive every ribbon state from
 * the static session fields and the four RS232 objects. Those objects must be assigned in StartUp
 * before any refresh runs, because the refresh code dereferences them without null checks. WndProc
 * reacts to serial ports being plugged in or removed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PriroZa;
using PriroZa.COM;
using System.Drawing;
using System.Threading;
using System.Runtime.InteropServices;
using System.Data.SqlClient;
using log4net;
using System.Reflection;
using System.Threading.Tasks;
using PriroZa.DAL;
using System.Management;
using System.Management.Automation.Runspaces;
using System.Management.Automation;
using System.Diagnostics;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Ribbon;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Net.NetworkInformation;

namespace PriroZa
{
    internal partial class Main : ComponentFactory.Krypton.Toolkit.KryptonForm, IDisposable
    {
        #region Internals

        /// <summary>
        /// One logger shared by all instances, named after the declaring type.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Static, so it outlives any one Main; Main_Load wires it to StartUp, StartUp stops it
        /// while working and starts it again whenever start-up cannot finish yet.
        /// </summary>
        private static System.Windows.Forms.Timer startupTimer = new System.Windows.Forms.Timer();

        /// <summary>
        /// 0 means no session is loaded; LoadSession, NewSession and the Finalize button write
        /// these statics, and RefreshButtons reads them.
        /// </summary>
        internal static int session_id = 0;
        /// <summary>
        /// True once the session row has a session_end value or after Finalize is confirmed; it
        /// hides Finalize and shows New.
        /// </summary>
        internal static bool session_finalized = false;
        internal static bool session_started = false;
        internal static string session_name;

        private const bool debugNoSessions = false;

        /// <summary>
        /// Win32 device-change message and event codes tested in WndProc; DBT_DEVTYP_PORT is the
        /// device type reported for serial and parallel ports.
        /// </summary>
        private const int WM_DEVICECHANGE = 0x0219;
        private const int DBT_DEVICEARRIVAL = 0x8000;
        private const int DBT_DEVICEREMOVECOMPLETE = 0x8004;
        private const int DBT_DEVTYP_PORT = 0x00000003;

        /// <summary>
        /// Static list appended to by SetupScanners; each call adds every scanner row again and
        /// then runs Setup over the whole list.
        /// </summary>
        internal static List<PriroZa.COM.Barcode> listBarcode = new List<COM.Barcode>();

        /// <summary>
        /// One object per grader server id 1 to 4, built in StartUp from the servers table; they
        /// stay null until StartUp gets past the database check.
        /// </summary>
        internal RS232 serial_1;
        internal RS232 serial_2;
        internal RS232 serial_3;
        internal RS232 serial_4;

        /// <summary>
        /// Set only while a MainGraderServers dialog is open, so the device-change handlers can ask
        /// it to refresh its COM port list; null otherwise.
        /// </summary>
        private MainGraderServers frmMainGraderServers;
        private ManageBlocks frmManageBlocks;
        private ManagePackInstructions frmManagePackInstructions;
        /// <summary>
        /// Static so other code can reach the communication tool opened from the Support Tools
        /// button.
        /// </summary>
        internal static ToolCommunication frmToolCommunication;
        private SetupPay frmSetupPay;
        private SetupServer frmSetupServer;
        private ManageStaff frmManageStaff;
        private ManageMaterials frmManageMaterials;
        private ManageOrders frmManageOrders;
        private LiveProduction frmLiveProduction;
        private ManageBarcodes frmBarcode;
        private ReportStaffBonus frmReportStaffBonus;
        private ReportPackOut frmReportPackOut;
        private ReportBlock frmReportBlock;
        private ReportStaffPlacement frmReportStaffPlacement;
        private ManageGraders frmManageGraders;
        private ReportStaffPayExport frmReportStaffPayExport;

        /// <summary>
        /// Made in the constructor with this form as owner, apart from the instance the
        /// Communication button opens.
        /// </summary>
        internal ToolCommunication toolCommunication;

        private Thread thread;

        /// <summary>
        /// True until StartUp reaches the scanner set-up; while true, closed ports are labelled
        /// Starting rather than Offline and the session buttons stay disabled.
        /// </summary>
        internal bool isLoading = true;

        /// <summary>
        /// Prompt and message texts for creating a session.
        /// </summary>
        private const string STR_NewSession = "New Session";
        private const string STR_NameYourNewSession = "Name your new Session:";
        private const string STR_NewSessionCreatedClearStats = "New Session Created - Clear Stats?";
        private const string STR_NewSessionCreatedDataWillOnlyBeAcceptedFromGrade = "New Session created. Data will only be accepted from Graders that have had their Stats Cleared, would you like to do that now?";

        private const string STR_NewSessionNotCreated = "New Session not created";
        private const string STR_YouMustProvideANameForYourNewSessionPleaseTryAga = "You must provide a Name for your new Session. Please try again...";

        private const string STR_FinaliseSession = "Finalise Session";
        /// <summary>
        /// Column names read from the newest session row in LoadSession.
        /// </summary>
        private const string STR_Session_id = "session_id";
        private const string STR_Session_end = "session_end";
        private const string STR_Session_start = "session_start";
        private const string STR_Description = "Description";
        private const string STR_FinaliseTheCurrentSessionPleaseNoteThatNoFurther = "Finalise the current Session? Please note that no further data will be captured for this Session if you do.";

        /// <summary>
        /// Caches a positive check only: once warehouse and stations are found for the session,
        /// RefreshButtons stops querying the database for them.
        /// </summary>
        private bool warehouseAndStationsExists = false;

        internal List<System.Windows.Forms.Timer> loadedTimers = new List<System.Windows.Forms.Timer>();

        #endregion

        #region Constructor
        /// <summary>
        /// InitializeComponent runs first so every designer control exists before ToolCommunication
        /// is given this form.
        /// </summary>
        public Main()
        {
            _log.Debug(".Main()");

            InitializeComponent();
            
            toolCommunication = new ToolCommunication(this);
        }
        #endregion

        /// <summary>
        /// Queue of "serverid|message" strings; server threads append through addUUIDMessage and
        /// the worker thread in StartUp takes them in arrival order.
        /// </summary>
        List<String> uuidMessages = new List<string>();
        /// <summary>
        /// Set by the worker thread around each pass over the queue.
        /// </summary>
        bool readingUUID = false;
        /// <summary>
        /// Holds the four grader polling threads started in StartUp.
        /// </summary>
        List<Thread> gstThreads = new List<Thread>();

        public void addUUIDMessage(int server_id, String message)
        {
            // The server id is put before the message with '|' as separator, and the worker in
            // StartUp splits it off again.
            // Several server threads add while the worker removes, so the list is locked.
            lock (uuidMessages) uuidMessages.Add(server_id.ToString() + "|" + message);
        }

        /// <summary>
        /// True when no server is started; otherwise false as soon as any server with an open,
        /// initialized port is in a state other than Idle. Example: server 1 open and Idle, server
        /// 2 open and Online gives false; server 2 with a closed port would be ignored and give
        /// true. It enables the Finalize button.
        /// </summary>
        internal bool ServersIdleGet
        {
            get
            {
                // All servers stopped counts as idle, so a session can be finalized with the
                // servers off.
                if (!ServersStartedGet)
                {
                    return true;
                }

                // Only sp may be null here; serial_1 itself must already exist, and the same holds
                // for the three checks below.
                if (serial_1.sp != null)
                {
                    if (serial_1.sp.IsOpen && serial_1.initialized && !serial_1._grader_server_state.Equals(Constants.STR_Server_Idle))
                        return false;
                }
                if (serial_2.sp != null)
                {
                    if (serial_2.sp.IsOpen && serial_2.initialized && !serial_2._grader_server_state.Equals(Constants.STR_Server_Idle))
                        return false;
                }
                if (serial_3.sp != null)
                {
                    if (serial_3.sp.IsOpen && serial_3.initialized && !serial_3._grader_server_state.Equals(Constants.STR_Server_Idle))
                        return false;
                }
                if (serial_4.sp != null)
                {
                    if (serial_4.sp.IsOpen && serial_4.initialized && !serial_4._grader_server_state.Equals(Constants.STR_Server_Idle))
                        return false;
                }
                return true;
            }
        }

        /// <summary>
        /// True as soon as any one of the four servers has an open port and has set initialized;
        /// null or closed ports count as not started.
        /// </summary>
        internal bool ServersStartedGet
        {
            get
            {
                if (serial_1.sp != null)
                {
                    if (serial_1.sp.IsOpen && serial_1.initialized)
                        return true;
                }
                if (serial_2.sp != null)
                {
                    if (serial_2.sp.IsOpen && serial_2.initialized)
                        return true;
                }
                if (serial_3.sp != null)
                {
                    if (serial_3.sp.IsOpen && serial_3.initialized)
                        return true;
                }
                if (serial_4.sp != null)
                {
                    if (serial_4.sp.IsOpen && serial_4.initialized)
                        return true;
                }
                return false;
            }
        }

        #region Load Session
        /// <summary>
        /// Proves the database is usable by opening the configured connection and running a query
        /// against dbo.servers; any failure is logged as Fatal and gives false, so StartUp returns
        /// and the timer retries a second later.
        /// </summary>
        private static bool TryDataBaseConnection()
        {
            using (SqlConnection conn = new SqlConnection(Properties.Settings.Default.connectionString))
            {
                try
                {
                    conn.Open();
                    try
                    {
                        // ExecuteNonQuery still sends the select to the server, so a missing table
                        // or denied access surfaces here even though no rows are read.
                        using (SqlCommand cmd = new SqlCommand("select * from dbo.servers where server_id = 0", conn))
                        {
                            cmd.ExecuteNonQuery();
                        }
                    }
                    catch (Exception ex)
                    {
                        // The "1" tag marks a failed query on an open connection; "2" below marks
                        // a failed Open.
                        _log.Fatal(".TryDataBaseConnection()1", ex);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    _log.Fatal(".TryDataBaseConnection()2", ex);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Loads the newest session into the static fields and sets the window title; with no
        /// session at all it asks the user to create one.
        /// </summary>
        internal void LoadSession()
        {
            // Sessions -----------------------------------------------------------
            using (DataTable dtSession = Sessions.GetNewest())
            {
                // With no session row, buttons are refreshed first so the ribbon shows the
                // no-session state behind the prompt; if the prompt is cancelled session_id stays
                // 0 and StartUp starts its timer again.
                if (dtSession.Rows.Count == 0)
                {
                    RefreshButtons();
                    NewSession();
                    return;
                }

                // The id column must hold an integer or int.Parse throws out of StartUp.
                session_id = int.Parse(dtSession.Rows[0][STR_Session_id].ToString());
                // DBNull converts to an empty string, so a null session_end means not finalized
                // and a null session_start means not started.
                session_finalized = !string.IsNullOrEmpty(dtSession.Rows[0][STR_Session_end].ToString());
                session_started = !string.IsNullOrEmpty(dtSession.Rows[0][STR_Session_start].ToString());
                string version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                session_name = String.Format("TELVIDOR Assist v{0} - {1}", version, dtSession.Rows[0][STR_Description]);
                // ActiveForm is null when the application is not in the foreground, and then the
                // title is left unchanged.
                if (Form.ActiveForm != null) Form.ActiveForm.Text = session_name;
            }

            using (DataTable ware = Warehouse.GetWarehouse(Main.session_id))
            {
                // This reads only the first warehouse row of the session; a session whose warehouse
                // is not set up yet has none. The column must hold "True" or "False" for bool.Parse.
                if (ware.Rows.Count > 0)
                    Settings.BonusPerPackInstruction = bool.Parse(ware.Rows[0]["bonus_per_pack_instruction"].ToString());
            }

            // Runs after the statics and the bonus setting are set, since the button states depend
            // on them.
            RefreshButtons();
        }

        #endregion

        #region Session - Startup / New / Reset Button State / Status Bar Logo State

        /// <summary>
        /// Tick handler of the startup timer, so it repeats every second until it reaches the end.
        /// A failed database check returns before the timer is stopped, which keeps the retries
        /// going.
        /// </summary>
        private void StartUp(Object sender, EventArgs e)
        {
            if (!TryDataBaseConnection()) return;

            // Stopped before any long work: the dialogs shown below pump messages, and a running
            // timer would re-enter StartUp during them.
            startupTimer.Stop();

            // Block cloning and settings loading run in parallel; both are awaited before the
            // server rows are read and settings such as rfidEnabled are used.
            Task clone = Task.Factory.StartNew(() => Blocks.CloneToThisYear());
            Task settings = Task.Factory.StartNew(() => Settings.LoadSettings());

            // A South African culture with the decimal separator forced to "." is made the default
            // for new threads and set on the UI thread, so number parsing and formatting use "."
            // throughout.
            CultureInfo cul = new CultureInfo("en-ZA");

            cul.NumberFormat.NumberDecimalSeparator = ".";

            CultureInfo.DefaultThreadCurrentCulture = cul;
            CultureInfo.DefaultThreadCurrentUICulture = cul;
            Thread.CurrentThread.CurrentCulture = cul;
            Thread.CurrentThread.CurrentUICulture = cul;

            // Blocks the UI thread until both start-up tasks end; an exception inside either is
            // rethrown here wrapped in an AggregateException.
            clone.Wait();
            settings.Wait();

            // Exactly four servers, ids 1 to 4, are read. Each must have a row with numeric
            // comport and servertype, or int.Parse throws here. A comport of 0 marks the server as
            // unused, and its ribbon button is hidden.
            // StartUp runs again until the session has stations, so servers started meanwhile
            // are closed before their objects are made anew.
            foreach (RS232 started in new[] { serial_1, serial_2, serial_3, serial_4 })
                started?.Dispose();

            DataRow dr = DAL.Warehouse.GetServer(1);
            serial_1 = new RS232(1, this, int.Parse(dr[Constants.STR_DB_servers_comport].ToString()), int.Parse(dr["servertype"].ToString()));

            dr = DAL.Warehouse.GetServer(2);
            serial_2 = new RS232(2, this, int.Parse(dr[Constants.STR_DB_servers_comport].ToString()), int.Parse(dr["servertype"].ToString()));

            dr = DAL.Warehouse.GetServer(3);
            serial_3 = new RS232(3, this, int.Parse(dr[Constants.STR_DB_servers_comport].ToString()), int.Parse(dr["servertype"].ToString()));

            dr = DAL.Warehouse.GetServer(4);
            serial_4 = new RS232(4, this, int.Parse(dr[Constants.STR_DB_servers_comport].ToString()), int.Parse(dr["servertype"].ToString()));

            // Runs once all four objects exist; servers with comport 0 have their ribbon buttons
            // hidden here.
            RefreshServerStatus();

            // May show the new-session prompt and set session_id.
            LoadSession();

            // Still no session, for example when the name prompt was left empty: the whole
            // sequence, including the server objects, is redone on the next tick.
            if (session_id == 0)
            {
                startupTimer.Start();
            }
            else
            {
                // Updates the grader instruction library and waits for it before the buttons are
                // refreshed.
                Task updateLib = Task.Factory.StartNew(() => Graders.UpdateGraderInstructionLibrary());

                updateLib.Wait();

                RefreshButtons();

                // A session without a warehouse or stations cannot run; the timer retries each
                // second while RefreshButtons has already enabled the settings buttons so the user
                // can create them.
                if (!Warehouse.Exists(session_id) || !Stations.Exists(session_id))
                {
                    startupTimer.Start();
                }
                else
                {
                    // isLoading is still true here, so the session and server buttons stay
                    // disabled.
                    RefreshButtons();

                    _log.Debug("Starting to setup scanners");

                    SetupScanners();
          
                    // Cleared before the status timer starts, so from now on a closed port is
                    // labelled Offline instead of Starting.
                    isLoading = false;
                    // Ticks every 1000 ms and refreshes the four server buttons.
                    tmrServerStatus.Start();

                    Globals.exportMaterials();
                    // Worker that forever checks the UUID queue every 100 ms, sends the oldest
                    // message through an InstructionsLOI form and removes it only after sending.
                    // It is a foreground thread; the process still ends because Dispose calls
                    // Environment.Exit.
                    thread = new Thread(() =>
                    {
                        while (true)
                        {
                            // The worker is the only thread that sets this flag, so each pass
                            // always finds it false and handles at most one message.
                            if (readingUUID == false)
                            {
                                readingUUID = true;
                                // Count is read without the lock; producers only append, so a
                                // non-zero count stays non-zero until this thread removes the
                                // item.
                                if (uuidMessages.Count > 0)
                                {
                                    String uuidMessage;
                                    // The head is read under the lock but left in the queue while
                                    // it is sent, so it is removed only after handling; appends by
                                    // producers never move index 0.
                                    lock (uuidMessages) uuidMessage = uuidMessages[0];
                                    // Example: "2|ABC" gives graderid 2 and value "ABC"; only the
                                    // text up to a second "|" reaches value, so messages must not
                                    // contain that character.
                                    String[] bits = uuidMessage.Split('|');
                                    int graderid = int.Parse(bits[0]);
                                    String value = bits[1];
                                    using (InstructionsLOI frm = new InstructionsLOI())
                                    {
                                        // The loop after the call spins until the form reports
                                        // completedDone, so messages are sent strictly one after
                                        // another.
                                        frm.btnSend_Click(graderid, value, null, null, true);
                                        while (frm.completedDone == false) ;
                                    }
                                    lock (uuidMessages) uuidMessages.RemoveAt(0);
                                }
                            }
                            readingUUID = false;
                            Thread.Sleep(100);
                        }
                    });
                    thread.Start();
                    // Polling thread for server 1: every 100 ms, while its port is open, the
                    // graders assigned to server 1 are read from the database and each grader id
                    // is sent on its own through GstSend. Three try blocks (per grader, per row
                    // loop and around the query) log failures and keep the loop alive; a closed or
                    // missing port only sleeps.
                    Thread gst1Thread = new Thread(() =>
                    {
                        while (true)
                        {
                            if (serial_1 != null)
                            {
                                if (serial_1.sp != null)
                                {
                                    if (serial_1.sp.IsOpen)
                                    {
                                        try
                                        {
                                            using (DataSet ds = DAL.Graders.GetGraders_ByServer(1))
                                            {
                                                try
                                                {
                                                    foreach (DataRow drr in ds.Tables[0].Rows)
                                                    {
                                                        // The first column of the graders result is the
                                                        // grader id.
                                                        int gid = int.Parse(drr[0].ToString());
                                                        _log.Debug("1 - XST Fetch - " + gid.ToString());
                                                        try
                                                        {
                                                            serial_1.GstSend(new int[] { gid });
                                                        }
                                                        catch (Exception e)
                                                        {
                                                            _log.Debug("ERROR IN XST THREAD FETCH - " + e.Message + " -= " + e.StackTrace);
                                                        }
                                                    }
                                                }
                                                catch (Exception e)
                                                {
                                                    _log.Debug("ERROR IN XST THREAD FETCH - " + e.Message + " -= " + e.StackTrace);
                                                }
                                            }
                                        }
                                        catch (Exception e)
                                        {
                                            _log.Debug("ERROR IN XST THREAD FETCH - " + e.Message + " -= " + e.StackTrace);
                                        }
                                    }
                                }
                            }
                            Thread.Sleep(100);
                        }
                    });
                    gstThreads.Add(gst1Thread);
                    gst1Thread.Start();
                    // Same polling loop as server 1, for server 2 and serial_2.
                    Thread gst2Thread = new Thread(() =>
                    {
                        while (true)
                        {
                            if (serial_2 != null)
                            {
                                if (serial_2.sp != null)
                                {
                                    if (serial_2.sp.IsOpen)
                                    {
                                        try
                                        {
                                            using (DataSet ds = DAL.Graders.GetGraders_ByServer(2))
                                            {
                                                try
                                                {
                                                    foreach (DataRow drr in ds.Tables[0].Rows)
                                                    {
                                                        int gid = int.Parse(drr[0].ToString());
                                                        _log.Debug("2 - XST Fetch - " + gid.ToString());
                                                        try
                                                        {
                                                            serial_2.GstSend(new int[] { gid });
                                                        }
                                                        catch (Exception e)
                                                        {
                                                            _log.Debug("ERROR IN XST THREAD FETCH - " + e.Message + " -= " + e.StackTrace);
                                                        }
                                                    }
                                                }
                                                catch (Exception e)
                                                {
                                                    _log.Debug("ERROR IN XST THREAD FETCH - " + e.Message + " -= " + e.StackTrace);
                                                }
                                            }
                                        }
                                        catch (Exception e)
                                        {
                                            _log.Debug("ERROR IN XST THREAD FETCH - " + e.Message + " -= " + e.StackTrace);
                                        }
                                    }
                                }
                            }
                            Thread.Sleep(100);
                        }
                    });
                    gstThreads.Add(gst2Thread);
                    gst2Thread.Start();
                    // Same polling loop as server 1, for server 3 and serial_3.
                    Thread gst3Thread = new Thread(() =>
                    {
                        while (true)
                        {
                            if (serial_3 != null)
                            {
                                if (serial_3.sp != null)
                                {
                                    if (serial_3.sp.IsOpen)
                                    {
                                        try
                                        {
                                            using (DataSet ds = DAL.Graders.GetGraders_ByServer(3))
                                            {
                                                try
                                                {
                                                    foreach (DataRow drr in ds.Tables[0].Rows)
                                                    {
                                                        int gid = int.Parse(drr[0].ToString());
                                                        _log.Debug("3 - XST Fetch - " + gid.ToString());
                                                        try
                                                        {
                                                            serial_3.GstSend(new int[] { gid });
                                                        }
                                                        catch (Exception e)
                                                        {
                                                            _log.Debug("ERROR IN XST THREAD FETCH - " + e.Message + " -= " + e.StackTrace);
                                                        }
                                                    }
                                                }
                                                catch (Exception e)
                                                {
                                                    _log.Debug("ERROR IN XST THREAD FETCH - " + e.Message + " -= " + e.StackTrace);
                                                }
                                            }
                                        }
                                        catch (Exception e)
                                        {
                                            _log.Debug("ERROR IN XST THREAD FETCH - " + e.Message + " -= " + e.StackTrace);
                                        }
                                    }
                                }
                            }
                            Thread.Sleep(100);
                        }
                    });
                    gstThreads.Add(gst3Thread);
                    gst3Thread.Start();
                    // Same polling loop as server 1, for server 4 and serial_4.
                    Thread gst4Thread = new Thread(() =>
                    {
                        while (true)
                        {
                            if (serial_4 != null)
                            {
                                if (serial_4.sp != null)
                                {
                                    if (serial_4.sp.IsOpen)
                                    {
                                        try
                                        {
                                            using (DataSet ds = DAL.Graders.GetGraders_ByServer(4))
                                            {
                                                try
                                                {
                                                    foreach (DataRow drr in ds.Tables[0].Rows)
                                                    {
                                                        int gid = int.Parse(drr[0].ToString());
                                                        _log.Debug("4 - XST Fetch - " + gid.ToString());
                                                        try
                                                        {
                                                            serial_4.GstSend(new int[] { gid });
                                                        }
                                                        catch (Exception e)
                                                        {
                                                            _log.Debug("ERROR IN XST THREAD FETCH - " + e.Message + " -= " + e.StackTrace);
                                                        }
                                                    }
                                                }
                                                catch (Exception e)
                                                {
                                                    _log.Debug("ERROR IN XST THREAD FETCH - " + e.Message + " -= " + e.StackTrace);
                                                }
                                            }
                                        }
                                        catch (Exception e)
                                        {
                                            _log.Debug("ERROR IN XST THREAD FETCH - " + e.Message + " -= " + e.StackTrace);
                                        }
                                    }
                                }
                            }
                            Thread.Sleep(100);
                        }
                    });
                    gst4Thread.Start(); gstThreads.Add(gst4Thread);
                    // Opens the servers dialog in start mode with autoclose, as the last start-up
                    // step; the field is set only for the dialog's lifetime so device-change
                    // handlers can refresh its port list.
                    using (MainGraderServers frm = new MainGraderServers())
                    {
                        frmMainGraderServers = frm;
                        frm.parent = this;
                        frm.start = true;
                        frm.autoclose = true;
                        frm.ShowDialog();
                        frmMainGraderServers = null;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a Barcode object for each scanner row (id, comport, type) and then calls Setup on
        /// each with its own comport. barcode_scanner_id must be 0 to 255, or byte.Parse throws.
        /// </summary>
        private void SetupScanners()
        {
            using (DataTable dt = PriroZa.DAL.Barcodes.GetAllScanners())
            {
                foreach (DataRow row in dt.Rows)
                {
                    _log.Debug(".StartSetupScanner(_com:" + row + ")");
                    byte ID = byte.Parse(row["barcode_scanner_id"].ToString());
                    int COM = int.Parse(row["comport"].ToString());
                    int TYPE = int.Parse(row["barcode_scanner_type_id"].ToString());
                    listBarcode.Add(new Barcode(ID, this, COM, TYPE));
                    _log.Debug(".Setup(_com:" + COM + ")");
                }
            }
            // Setup runs only after all rows are added, over the whole static list.
            for (int i = 0; i < listBarcode.Count; i++)
            {
                _log.Debug(".Setup(_com:" + listBarcode[i].com + ")");
                listBarcode[i].Setup(listBarcode[i].com);
            }

        }

        /// <summary>
        /// Runs on a worker thread started by WndProc when a port is removed; Invoke moves the
        /// checks to the UI thread, where any server whose port is now closed but still shows an
        /// active state is closed and relabelled.
        /// </summary>
        private void SerialPortDisconnected()
        {
            this.Invoke(new EventHandler(delegate {
                this.CheckServerState(serial_1);
                this.CheckServerState(serial_2);
                this.CheckServerState(serial_3);
                this.CheckServerState(serial_4);

                if (frmMainGraderServers != null)
                {
                    // Keeps the open servers dialog's port list in step with the removed device.
                    frmMainGraderServers.PopulateCOMPorts();
                }
            }));
        }

        /// <summary>
        /// Runs on a worker thread when a port arrives. WMI lists every current Plug and Play
        /// device of one device class, not only the new one, and each device name's COM number is
        /// matched against the four servers; a match is reset, reopened with SetupRS232 and the
        /// buttons refreshed.
        /// </summary>
        private void SerialPortConnected()
        {
            String comportnum = "";
            int start = 0;
            char[] charsToTrim = { ')' };

            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_PnPEntity WHERE ClassGuid=\"{4d36e978-e325-11ce-bfc1-08002be10318}\""))
            using (ManagementObjectCollection devices = searcher.Get())
            foreach (ManagementObject queryObj in devices)
            {
                comportnum = queryObj["Name"].ToString();
                // Example: "USB Serial Port (COM5)" gives start 16, Remove(0, 20) leaves "5)" and
                // TrimEnd leaves "5". A name without "(COM" gives start -1 and only its first
                // three characters are removed, which matches no server.
                start = comportnum.IndexOf("(COM");
                comportnum = comportnum.Remove(0, start + 4).TrimEnd(charsToTrim);

                // Invoke blocks until the delegate finishes, so the closure still sees the
                // comportnum of this loop pass.
                this.Invoke(new EventHandler(delegate
                {
                    if (frmMainGraderServers != null)
                    {
                        frmMainGraderServers.PopulateCOMPorts();
                    }

                    RS232 serial = null;
                    // Ports are compared as strings, e.g. com 5 matches "5"; the checks are not
                    // exclusive, so with two servers on the same port the later one wins.
                    if (comportnum == serial_1.com.ToString())
                    {
                        serial = serial_1;
                    }
                    if (comportnum == serial_2.com.ToString())
                    {
                        serial = serial_2;
                    }
                    if (comportnum == serial_3.com.ToString())
                    {
                        serial = serial_3;
                    }
                    if (comportnum == serial_4.com.ToString())
                    {
                        serial = serial_4;
                    }

                    if (serial != null)
                    {
                        // The state is reset before reopening so the button shows Starting or
                        // Offline instead of a stale active state.
                        ResetServerState(serial);

                        RefreshServerStatus();

                        serial.SetupRS232(serial.com);

                        RefreshButtons();
                    }
                }));
            }
        }

        /// <summary>
        /// Catches device arrival and removal. Offset 4 of the broadcast header at LParam holds the
        /// device type; only ports start a worker thread, so the WMI query and the Invoke calls
        /// never block the message loop. base.WndProc is called for every message.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_DEVICECHANGE:
                    switch (m.WParam.ToInt32())
                    {
                        case DBT_DEVICEARRIVAL:
                            int devType = Marshal.ReadInt32(m.LParam, 4);
                            if (devType == DBT_DEVTYP_PORT)
                            {
                                Thread oThread = new Thread(new ThreadStart(this.SerialPortConnected));
                                oThread.Start();
                            }
                            else
                            {
                                // Other device types are only logged, at Fatal level.
                                _log.Fatal(".WndProc():Non-Serial Port Connected");
                            }
                            break;

                        case DBT_DEVICEREMOVECOMPLETE:
                            int devType2 = Marshal.ReadInt32(m.LParam, 4);
                            if (devType2 == DBT_DEVTYP_PORT)
                            {
                                Thread oThread = new Thread(new ThreadStart(this.SerialPortDisconnected));
                                oThread.Start();
                            }
                            else
                            {
                                _log.Fatal(".WndProc():Non-Serial Port Disconneted");
                            }
                            break;
                    }
                    break;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Selects the Session tab and starts the start-up retry loop; the first StartUp runs about
        /// one second after the form loads.
        /// </summary>
        private void Main_Load(object sender, EventArgs e)
        {
            _log.Debug(".Main_Load(sender:" + ((sender != null) ? sender.ToString() : null) + "e:" + ((e != null) ? e.ToString() : null) + ")");

            ribbon.SelectedTab = tabSession;

            // The handler is added on each Load of the shared static timer.
            startupTimer.Tick += new EventHandler(StartUp);
            startupTimer.Interval = 1000;
            startupTimer.Start();
        }

        /// <summary>
        /// Asks for a name and creates a new session from it, cloning the set-up of the previous
        /// session when one exists; an empty or cancelled name only shows an error and leaves the
        /// session unchanged.
        /// </summary>
        private void NewSession()
        {
            _log.Debug(".NewSession()");

            string input = ComponentFactory.Krypton.Toolkit.KryptonInputBox.Show(STR_NameYourNewSession, STR_NewSession);
            if (!String.IsNullOrEmpty(input))
            {
                // The old id is kept before session_id is overwritten, since it is the clone
                // source.
                int cloneSessionID = Main.session_id;
                // Example: input "Late" gives "Session (<day>-<month>-<year>) - Late" with today's
                // date in dd-MM-yyyy form.
                Main.session_name = String.Format("Session ({0:dd-MM-yyyy}) - {1}", DateTime.Now, input);
                if (Form.ActiveForm != null) Form.ActiveForm.Text = Main.session_name;
                // Sessions.Add returns the id of the new row, which becomes the current session.
                Main.session_id = PriroZa.DAL.Sessions.Add(Main.session_name);
                Main.session_finalized = false;
                // Only done when a previous session existed. Argument order differs: Warehouse,
                // WarehouseLine and Group take (new, old), while Stations and Graders take (old,
                // new).
                if (cloneSessionID != 0)
                {
                    // clone Warehouse & Lines & Stations
                    PriroZa.DAL.Warehouse.CloneWarehouse(Main.session_id, cloneSessionID);
                    PriroZa.DAL.WarehouseLine.Clone(Main.session_id, cloneSessionID);
                    PriroZa.DAL.Stations.CloneStations(cloneSessionID, Main.session_id);
                    PriroZa.DAL.Graders.CloneGraders(cloneSessionID, Main.session_id);
                    PriroZa.DAL.Group.Clone(Main.session_id, cloneSessionID);

                    // Staff timesheets are carried over only when RFID is disabled.
                    if (!Settings.rfidEnabled)
                        PriroZa.DAL.StaffTimesheet.Clone(Main.session_id);

                    // For each grader of the new session, column 2 holds its grader session id,
                    // and its staff list is reset to the fixed string of five zero fields.
                    DataSet dsGraders = PriroZa.DAL.Graders.GetGraders_BySession(Main.session_id);
                    if (dsGraders.Tables.Count > 0)
                    {
                        foreach (DataRow dr in dsGraders.Tables[0].Rows)
                        {
                            int graderSessionID = int.Parse(dr[2].ToString());
                            DAL.GraderStaffSessions.addOrUpdateGraderSessionStaffList(graderSessionID, "000000|000000|000000|000000|000000|");
                        }
                    }
                }
                // Yes opens the Clear Stats dialog at once; No leaves clearing to the Clear Stats
                // button.
                DialogResult dialogResult = PriroZa.COM.UI.ShowMessageBox(STR_NewSessionCreatedDataWillOnlyBeAcceptedFromGrade, STR_NewSessionCreatedClearStats, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.Yes)
                {
                    using (InstructionsClearStats frm = new InstructionsClearStats())
                        frm.ShowDialog();
                }
            }
            else
            {
                PriroZa.COM.UI.ShowMessageBox(STR_YouMustProvideANameForYourNewSessionPleaseTryAga, STR_NewSessionNotCreated, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Runs on both paths so the ribbon matches the new or unchanged session.
            RefreshButtons();
        }

        /// <summary>
        /// For a used server (com not 0) whose port is missing or closed, sets the state to
        /// Starting while loading and Offline afterwards; an open port keeps its current state.
        /// </summary>
        private void ResetServerState(RS232 serial)
        {
            if (serial.com == 0)
                return;

            if (serial.sp == null)
            {
                if (isLoading)
                    serial._grader_server_state = Constants.STR_Server_Starting;
                else
                    serial._grader_server_state = Constants.STR_Server_Offline;
            }
            else
            {
                if (!serial.sp.IsOpen)
                {
                    if (isLoading)
                        serial._grader_server_state = Constants.STR_Server_Starting;
                    else
                        serial._grader_server_state = Constants.STR_Server_Offline;
                }
                else
                {
                }
            }
        }

        /// <summary>
        /// Relabels and redraws the four servers, then sets every ribbon button's Enabled and
        /// Visible state on the UI thread. Settings, materials, blocks and pay are always enabled;
        /// with no session, or with no warehouse and stations yet, nothing else changes. Otherwise
        /// Finalize and New follow session_finalized, and instruction, clear and projector buttons
        /// need started servers and an unfinalized session that is not loading.
        /// </summary>
        public void RefreshButtons()
        {
            ResetServerState(serial_1);
            ResetServerState(serial_2);
            ResetServerState(serial_3);
            ResetServerState(serial_4);

            RefreshServerStatus();

            // Invoke lets this be called from worker threads; on the UI thread it runs the
            // delegate directly.
            this.Invoke(new EventHandler(delegate {
                btnPackingMaterials.Enabled = true;
                btnBlockInformation.Enabled = true;
                btnStaffPaySettings.Enabled = true;
                btnSettingsPackShed.Enabled = true;
                btnSettingsServer.Enabled = true;
                if (Main.session_id == 0)
                {
                }
                else
                {

                    // Until the cached flag is true, the database is queried on each refresh; an
                    // early return leaves the other buttons in their previous state, which starts
                    // as the designer's disabled state.
                    if (!warehouseAndStationsExists)
                    {
                        if (!Warehouse.Exists(Main.session_id) || !Stations.Exists(Main.session_id))
                        {
                            return;
                        }
                        else
                        {
                            warehouseAndStationsExists = true;
                        }
                    }
                     

                    // Finalize can be clicked only when every started server is Idle or none is
                    // started.
                    btnSessionFinalize.Enabled = ServersIdleGet;
                    btnSessionFinalize.Visible = !Main.session_finalized;
                    // Finalize and New take turns: an open session shows Finalize, a finalized one
                    // shows New.
                    btnSessionNew.Visible = Main.session_finalized;

                    btnSessionNew.Enabled = !isLoading;
                    // The button is disabled when the session is finalized or still loading, and
                    // enabled otherwise.
                    btnPackInstructions.Enabled = !Main.session_finalized && !isLoading;
                    btnOrders.Enabled = !isLoading;

                    // While servers run, the Packshed settings are locked and Stop replaces Start;
                    // when none runs, the reverse.
                    if (ServersStartedGet)
                    {
                        btnSaveInstructions.Enabled = !Main.session_finalized && !isLoading;
                        btnRecallInstructions.Enabled = !Main.session_finalized && !isLoading;
                        btnImageTransfer.Enabled = !Main.session_finalized && !isLoading;
                        btnClear.Enabled = !Main.session_finalized && !isLoading;
                        btnProjector.Enabled = !Main.session_finalized && !isLoading;

                        // server "settings"
                        btnSettingsPackShed.Enabled = false;
                        btnStartServer.Visible = false;
                        btnStopServer.Visible = true;

                    }
                    else
                    {
                        btnSaveInstructions.Enabled = false;
                        btnRecallInstructions.Enabled = false;
                        btnImageTransfer.Enabled = false;
                        btnClear.Enabled = false;
                        btnProjector.Enabled = false;

                        // server "settings"
                        btnSettingsPackShed.Enabled = true;
                        btnStartServer.Visible = true;
                        btnStopServer.Visible = false;

                    }
                }
            }));
        }

        /// <summary>
        /// Maps a server state string to its status icon; any state not listed shows the offline
        /// icon.
        /// </summary>
        private static Image StatusImage(String state)
        {
            switch (state)
            {
                case Constants.STR_Server_Offline:
                    return Properties.Resources.serverstatusoff;
                case Constants.STR_Server_Load:
                    return Properties.Resources.serverstatusload;
                case Constants.STR_Server_Starting:
                    return Properties.Resources.serverstatusinit;
                case Constants.STR_Server_Silent:
                    return Properties.Resources.serverstatussilent;
                case Constants.STR_Server_Idle:
                    return Properties.Resources.serverstatusidle;
                case Constants.STR_Server_Log:
                    return Properties.Resources.serverstatuslogging;
                case Constants.STR_Server_Online:
                    return Properties.Resources.serverstatusonline;
                default:
                    return Properties.Resources.serverstatusoff;
            }
        }

        /// <summary>
        /// A server with comport 0 has its button hidden; any other is checked first and then its
        /// button shows the state text and matching icon. Exceptions from Invoke, such as when the
        /// form has no handle, are dropped so a status refresh never throws.
        /// </summary>
        private void RefreshServerButton(RS232 serial, KryptonRibbonGroupButton button)
        {
            if (serial.com == 0)
            {
                try
                {
                    this.Invoke(new EventHandler(delegate
                    {
                        button.Visible = false;
                    }));
                }
                catch
                {

                }
            }
            else
            {
                CheckServerState(serial);

                try
                {
                    this.Invoke(new EventHandler(delegate
                    {
                        button.Visible = true;
                        button.TextLine2 = serial._grader_server_state;
                        button.ImageLarge = StatusImage(serial._grader_server_state);
                    }));

                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Finds a server whose port is missing or closed while its state still says it is active.
        /// Such a server gets pauseGST set, its port closed and the buttons refreshed. Example:
        /// state Online with a closed port leads to ClosePort, then RefreshButtons calls
        /// ResetServerState, which sets Offline after loading; the nested check then sees Offline
        /// and does nothing, which ends the recursion.
        /// </summary>
        private void CheckServerState(RS232 serial)
        {
            if (serial.sp == null)
            {
                if (serial._grader_server_state == Constants.STR_Server_Offline || serial._grader_server_state == Constants.STR_Server_Starting || serial._grader_server_state == Constants.STR_Server_Load)
                {

                }
                else
                {
                    serial.pauseGST = true;
                    serial.ClosePort();
                    RefreshButtons();
                }
            }
            else
            {
                if (!serial.sp.IsOpen)
                {
                    if (serial._grader_server_state == Constants.STR_Server_Offline || serial._grader_server_state == Constants.STR_Server_Starting || serial._grader_server_state == Constants.STR_Server_Load)
                    {

                    }
                    else
                    {
                        serial.pauseGST = true;
                        serial.ClosePort();
                        RefreshButtons();

                    }
                }
                else
                {
                }
            }
        }

        /// <summary>
        /// Pairs each server object with its fixed ribbon button, 1 to 4.
        /// </summary>
        public void RefreshServerStatus()
        {
            RefreshServerButton(serial_1, this.btnServer1);
            RefreshServerButton(serial_2, this.btnServer2);
            RefreshServerButton(serial_3, this.btnServer3);
            RefreshServerButton(serial_4, this.btnServer4);
        }

        /// <summary>
        /// Closes every open form except index 0, the first one opened, walking backwards so each
        /// close does not shift the forms still to be closed; DoEvents lets the close messages run
        /// before the next form is shown.
        /// </summary>
        private static void closeAllForms()
        {
            _log.Debug(".closeAllForms()");

            for (int i = Application.OpenForms.Count - 1; i >= 1; i--)
            {
                Application.OpenForms[i].Close();
            }
            Application.DoEvents();
        }

        /// <summary>
        /// Embeds a form as a child filling pnlForms instead of a separate window, and shows and
        /// focuses it.
        /// </summary>
        private void setFormDefaults(Form form)
        {
            _log.Debug(".setFormDefaults(form:" + ((form != null) ? form.ToString() : null) + ")");

            form.TopLevel = false;
            form.Parent = this.pnlForms;
            form.Dock = DockStyle.Fill;
            form.Show();
            form.BringToFront();
            form.Select();
            Application.DoEvents();
        }

        #endregion

        #region Button Events


        /// <summary>
        /// Opens the servers dialog in start mode; autoclose is false, so it stays open until the
        /// user closes it.
        /// </summary>
        private void btnStartServer_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnStartServer_Click(sender:" + ((sender != null) ? sender.ToString() : null) + ",e:" + ((e != null) ? e.ToString() : null) + ")");

            closeAllForms();
            using (MainGraderServers frm = new MainGraderServers())
            {
                frmMainGraderServers = frm;
                frm.parent = this;
                frm.start = true;
                frm.autoclose = false;
                frm.ShowDialog();
                frmMainGraderServers = null;
            }
        }

        /// <summary>
        /// Same dialog in stop mode (start false).
        /// </summary>
        private void btnStopServer_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnStopServer_Click(sender:" + ((sender != null) ? sender.ToString() : null) + ",e:" + ((e != null) ? e.ToString() : null) + ")");

            closeAllForms();
            using (MainGraderServers frm = new MainGraderServers())
            {
                frmMainGraderServers = frm;
                frm.parent = this;
                frm.start = false;
                frm.autoclose = false;
                frm.ShowDialog();
                frmMainGraderServers = null;
            }
        }

        /// <summary>
        /// Disposes the four servers and stops the startup timer before disposing the form; Dispose
        /// ends the process with Environment.Exit, so nothing runs after it.
        /// </summary>
        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            _log.Debug(".Main_FormClosing(sender:" + ((sender != null) ? sender.ToString() : null) + ",e:" + ((e != null) ? e.ToString() : null) + ")");

            closeAllForms();

            if (serial_1 != null) serial_1.Dispose();
            if (serial_2 != null) serial_2.Dispose();
            if (serial_3 != null) serial_3.Dispose();
            if (serial_4 != null) serial_4.Dispose();

            startupTimer.Enabled = false;

            this.Dispose();
        }

        /// <summary>
        /// Runs every second once StartUp completes, keeping the server buttons current; a port
        /// that closed shows up here through CheckServerState.
        /// </summary>
        private void tmrServerStatus_Tick(object sender, EventArgs e)
        {
            _log.Debug(".tmrServerStatus_Tick(sender:" + ((sender != null) ? sender.ToString() : null) + ",e:" + ((e != null) ? e.ToString() : null) + ")");

            RefreshServerStatus();
            Application.DoEvents();
        }

        /// <summary>
        /// Each of these instruction buttons closes hosted forms and runs its dialog modally, so
        /// the ribbon is blocked until it is closed.
        /// </summary>
        private void btnRecallInstructions_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnRecallInstructions_Click(sender:" + ((sender != null) ? sender.ToString() : null) + ",e:" + ((e != null) ? e.ToString() : null) + ")");

            closeAllForms();

            using (InstructionsSet frm = new InstructionsSet())
            {
                frm.ShowDialog();
            }
        }

        private void btnSaveInstructions_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnSaveInstructions_Click(sender:" + ((sender != null) ? sender.ToString() : null) + ",e:" + ((e != null) ? e.ToString() : null) + ")");

            closeAllForms();

            using (InstructionsUpload frm = new InstructionsUpload())
            {
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Unlike the other instruction buttons, this one leaves hosted forms open.
        /// </summary>
        private void btnImageTransfer_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnImageTransfer_Click(sender:" + ((sender != null) ? sender.ToString() : null) + ",e:" + ((e != null) ? e.ToString() : null) + ")");

            using (InstructionsImage frm = new InstructionsImage())
            {
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Same dialog NewSession offers after creating a session.
        /// </summary>
        private void btnSessionClear_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnSessionClear_Click(sender:" + ((sender != null) ? sender.ToString() : null) + ",e:" + ((e != null) ? e.ToString() : null) + ")");

            closeAllForms();

            using (InstructionsClearStats frm = new InstructionsClearStats())
                frm.ShowDialog();

            
        }

        /// <summary>
        /// Opens pack instruction management inside the main panel; the field keeps the last form
        /// opened.
        /// </summary>
        private void btnPackInstructions_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnPackInstructions_Click(sender:" + ((sender != null) ? sender.ToString() : null) + ",e:" + ((e != null) ? e.ToString() : null) + ")");

            closeAllForms();

            frmManagePackInstructions = new ManagePackInstructions();
            this.setFormDefaults(frmManagePackInstructions);
        }
        #endregion


        /// <summary>
        /// With RFID on, first offers to log everyone out of the graders. A confirmed finalize sets
        /// the statics and writes the end to the database; RefreshButtons then hides Finalize and
        /// shows New. Declining changes nothing but the refresh.
        /// </summary>
        private void btnSessionFinalize_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnSessionFinalize_Click(sender:" + ((sender != null) ? sender.ToString() : null) + ",e:" + ((e != null) ? e.ToString() : null) + ")");

            closeAllForms();

            if (Settings.rfidEnabled)
            {
                DialogResult logOutResult = PriroZa.COM.UI.ShowMessageBox("Would you like to log everyone out from the graders?", Main.STR_FinaliseSession, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (logOutResult == DialogResult.Yes)
                {
                    using (InstructionsLogOut frm = new InstructionsLogOut())
                    {
                        frm.ShowDialog();
                    }
                }
            }

            DialogResult finaliseResult = PriroZa.COM.UI.ShowMessageBox(Main.STR_FinaliseTheCurrentSessionPleaseNoteThatNoFurther, Main.STR_FinaliseSession, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (finaliseResult == DialogResult.Yes)
            {
                // The statics are set before the database call, so even a failing call leaves the
                // session marked finalized in this run.
                Main.session_finalized = true;
                Main.session_started = false;
                PriroZa.DAL.Sessions.FinaliseSession(Main.session_id);

            }
            
            RefreshButtons();
        }

        /// <summary>
        /// Opens staff management inside the main panel.
        /// </summary>
        private void btnStaffSetup_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnStaffSetup_Click(sender:" + ((sender != null) ? sender.ToString() : null) + ",e:" + ((e != null) ? e.ToString() : null) + ")");

            closeAllForms();

            frmManageStaff = new ManageStaff();
            setFormDefaults(frmManageStaff);
        }

        /// <summary>
        /// Opens the grader server settings inside the main panel.
        /// </summary>
        private void btnGeneralSettings_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnGeneralSettings_Click(sender:" + ((sender != null) ? sender.ToString() : null) + ",e:" + ((e != null) ? e.ToString() : null) + ")");

            closeAllForms();

            frmSetupServer = new SetupServer();
            setFormDefaults(frmSetupServer);
        }

        /// <summary>
        /// Opens material management inside the main panel.
        /// </summary>
        private void btnPackingMaterials_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnPackingMaterials_Click(sender:" + ((sender != null) ? sender.ToString() : null) + ",e:" + ((e != null) ? e.ToString() : null) + ")");

            closeAllForms();

            frmManageMaterials = new ManageMaterials();
            setFormDefaults(frmManageMaterials);
        }

        /// <summary>
        /// Opens block management inside the main panel.
        /// </summary>
        private void btnBlockInformation_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnBlockInformation_Click(sender:" + ((sender != null) ? sender.ToString() : null) + ",e:" + ((e != null) ? e.ToString() : null) + ")");

            closeAllForms();

            frmManageBlocks = new ManageBlocks();
            setFormDefaults(frmManageBlocks);
        }

        /// <summary>
        /// Opens the live production view inside the main panel.
        /// </summary>
        private void btnProductionLive_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnProductionLive_Click(sender:" + ((sender != null) ? sender.ToString() : null) + ",e:" + ((e != null) ? e.ToString() : null) + ")");

            closeAllForms();

            frmLiveProduction = new LiveProduction();
            setFormDefaults(frmLiveProduction);
        }

        private void btnPackagingLive_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnPackagingLive_Click(sender:" + ((sender != null) ? sender.ToString() : null) + ",e:" + ((e != null) ? e.ToString() : null) + ")");

            closeAllForms();

        }

        /// <summary>
        /// Opens the staff bonus report inside the main panel.
        /// </summary>
        private void btnReportBonus_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnReportBonus_Click(sender:" + ((sender != null) ? sender.ToString() : null) + ",e:" + ((e != null) ? e.ToString() : null) + ")");

            closeAllForms();

            frmReportStaffBonus = new ReportStaffBonus();
            setFormDefaults(frmReportStaffBonus);
        }

        /// <summary>
        /// Opens the PackOut report inside the main panel.
        /// </summary>
        private void btnReportPackout_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnReportPackout_Click(sender:" + ((sender != null) ? sender.ToString() : null) + ",e:" + ((e != null) ? e.ToString() : null) + ")");

            closeAllForms();

            frmReportPackOut = new ReportPackOut();
            setFormDefaults(frmReportPackOut);
        }

        private void btnReportRanking_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnReportRanking_Click(sender:" + ((sender != null) ? sender.ToString() : null) + ",e:" + ((e != null) ? e.ToString() : null) + ")");

            closeAllForms();

        }

        /// <summary>
        /// Opens the block report inside the main panel.
        /// </summary>
        private void btnReportBlock_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnReportBlock_Click(sender:" + ((sender != null) ? sender.ToString() : null) + ",e:" + ((e != null) ? e.ToString() : null) + ")");

            closeAllForms();

            frmReportBlock = new ReportBlock();
            setFormDefaults(frmReportBlock);
        }

        private void btnReportWaste_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnReportWaste_Click(sender:" + ((sender != null) ? sender.ToString() : null) + ",e:" + ((e != null) ? e.ToString() : null) + ")");

            closeAllForms();

        }

        /// <summary>
        /// A new communication tool is made each time and also stored in the static field for other
        /// code to reach.
        /// </summary>
        private void btnCommsTools_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnCommsTools_Click(sender:" + ((sender != null) ? sender.ToString() : null) + ",e:" + ((e != null) ? e.ToString() : null) + ")");

            closeAllForms();

            frmToolCommunication = new ToolCommunication(this);
            setFormDefaults(frmToolCommunication);
        }

        /// <summary>
        /// Closes hosted forms, then runs the same name prompt and cloning as at start-up.
        /// </summary>
        private void btnSessionNew_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnSessionNew_Click(sender:" + ((sender != null) ? sender.ToString() : null) + ",e:" + ((e != null) ? e.ToString() : null) + ")");

            closeAllForms();

            NewSession();
        }

        /// <summary>
        /// Packshed settings run as a modal dialog; the button can only be clicked while no server
        /// is started.
        /// </summary>
        private void btnPackShed_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnPackShed_Click(sender:" + ((sender != null) ? sender.ToString() : null) + ",e:" + ((e != null) ? e.ToString() : null) + ")");

            closeAllForms();

            using (SetupPackShed frm = new SetupPackShed())
            {
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Opens barcode management inside the main panel.
        /// </summary>
        private void btnBarcode_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnBarcode_Click(sender:" + ((sender != null) ? sender.ToString() : null) + ",e:" + ((e != null) ? e.ToString() : null) + ")");

            closeAllForms();

            frmBarcode = new ManageBarcodes();
            setFormDefaults(frmBarcode);
        }

        /// <summary>
        /// Opens staff pay settings inside the main panel.
        /// </summary>
        private void btnStaffPaySettings_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnStaffPaySettings_Click(sender:" + ((sender != null) ? sender.ToString() : null) + ",e:" + ((e != null) ? e.ToString() : null) + ")");

            closeAllForms();

            frmSetupPay = new SetupPay();
            setFormDefaults(frmSetupPay);
        }

        /// <summary>
        /// Runs the kiosk PowerShell script from the Projector folder under the current directory
        /// in a new runspace; hosted forms stay open. A script error is logged and shown, and focus
        /// returns to this form afterwards.
        /// </summary>
        private void btnProjector_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnProjector_Click(sender:" + ((sender != null) ? sender.ToString() : null) + ",e:" + ((e != null) ? e.ToString() : null) + ")");


            using (Runspace runspace = RunspaceFactory.CreateRunspace())
            {
                String dir = "";
                dir += Environment.CurrentDirectory + "\\Projector";
                // Collapses doubled backslashes, e.g. a current directory of "C:\" gives
                // "C:\\Projector", which becomes "C:\Projector".
                dir = dir.Replace("\\\\", "\\");
                runspace.Open();
                runspace.SessionStateProxy.Path.SetLocation(dir);
                using (Pipeline pipeline = runspace.CreatePipeline())
                {
                    
                    pipeline.Commands.Add(".\\Ixvitra-Kiosk.ps1");
                    try
                    {
                        pipeline.Invoke();
                    }
                    catch (Exception ex)
                    {
                        _log.Error(".btnProjector_Click(sender:" + ((sender != null) ? sender.ToString() : null) + ",e:" + ((e != null) ? e.ToString() : null) + ")", ex);
                        PriroZa.COM.UI.ShowMessageBox(ex.Message, Constants.STR_MessageBox_Header_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                runspace.Close();
            }

            Application.DoEvents();

            this.Focus();

           
        }

        /// <summary>
        /// Opens order management inside the main panel.
        /// </summary>
        private void btnOrders_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnOrders_Click(sender:" + ((sender != null) ? sender.ToString() : null) + ",e:" + ((e != null) ? e.ToString() : null) + ")");

            closeAllForms();

            frmManageOrders = new ManageOrders();
            setFormDefaults(frmManageOrders);
        }

        /// <summary>
        /// All four server buttons open the same grader management form; no server id is passed to
        /// it.
        /// </summary>
        private void btnServer1_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnServer1_Click(sender:" + ((sender != null) ? sender.ToString() : null) + ",e:" + ((e != null) ? e.ToString() : null) + ")");

            closeAllForms();

            frmManageGraders = new ManageGraders();
            setFormDefaults(frmManageGraders);
        }

        private void btnServer2_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnServer2_Click(sender:" + ((sender != null) ? sender.ToString() : null) + ",e:" + ((e != null) ? e.ToString() : null) + ")");

            closeAllForms();

            frmManageGraders = new ManageGraders();
            setFormDefaults(frmManageGraders);
        }

        private void btnServer3_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnServer3_Click(sender:" + ((sender != null) ? sender.ToString() : null) + ",e:" + ((e != null) ? e.ToString() : null) + ")");

            closeAllForms();

            frmManageGraders = new ManageGraders();
            setFormDefaults(frmManageGraders);
        }

        private void btnServer4_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnServer4_Click(sender:" + ((sender != null) ? sender.ToString() : null) + ",e:" + ((e != null) ? e.ToString() : null) + ")");

            closeAllForms();

            frmManageGraders = new ManageGraders();
            setFormDefaults(frmManageGraders);
        }

        /// <summary>
        /// Opens the staff pay CSV export inside the main panel.
        /// </summary>
        private void btnReportExportStaffPayCSV_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnReportExportStaffPayCSV_Click(sender:" + ((sender != null) ? sender.ToString() : null) + ",e:" + ((e != null) ? e.ToString() : null) + ")");

            closeAllForms();

            frmReportStaffPayExport = new ReportStaffPayExport();
            setFormDefaults(frmReportStaffPayExport);
        }

        /// <summary>
        /// Opens the staff placement report inside the main panel.
        /// </summary>
        private void btnReportPlacement_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnReportPlacement_Click(sender:" + ((sender != null) ? sender.ToString() : null) + ",e:" + ((e != null) ? e.ToString() : null) + ")");

            closeAllForms();

            frmReportStaffPlacement = new ReportStaffPlacement();
            setFormDefaults(frmReportStaffPlacement);
        }

        #region Disposal

        /// <summary>
        /// Stops and disposes both timers, including the shared static startup timer, then the four
        /// servers and designer components. Environment.Exit(0) then ends the process, which also
        /// stops the endless foreground threads started in StartUp.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (tmrServerStatus != null)
                {
                    tmrServerStatus.Stop();
                    tmrServerStatus.Dispose();
                }

                if (startupTimer != null)
                {
                    startupTimer.Stop();
                    startupTimer.Dispose();
                }

                if (serial_1 != null) serial_1.Dispose();
                if (serial_2 != null) serial_2.Dispose();
                if (serial_3 != null) serial_3.Dispose();
                if (serial_4 != null) serial_4.Dispose();

                if (components != null)
                    components.Dispose();

            }
            base.Dispose(disposing);
            Environment.Exit(0);
        }
        #endregion
    }
}
