/*
 * A base form that each subclass turns into one grader instruction. The subclass passes a title
 * and description, adds its value controls through AddValue, and overrides Send, and optionally
 * Targets or Done. Clicking Send calls Start, which fills the work list from Targets on the UI
 * thread and then runs Run on a BackgroundWorker. Run writes each Work's result and reports
 * progress, so ShowResults redraws the grid on the UI thread; the completion handler re-enables
 * the controls. The work list is shared between threads: the worker writes results while
 * ShowResults reads them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using log4net;
using PriroZa.COM;

namespace PriroZa
{
    /// <summary>
    /// What the grader instruction dialogs share: the graders to send to (one, or every enabled
    /// grader of the session for 255), the values to send, a Send that works through the graders
    /// on a worker with each grader's result (Success, Failed, Cancelled) and progress shown, and
    /// Cancel. Each grader is reached through the server its line is on, as the main window holds
    /// it; a grader that does not answer within its command's retries has failed. The dialog closes
    /// itself when every grader succeeded.
    /// </summary>
    internal class InstructionsDialog : Form
    {
        protected static readonly ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// ShowResults counts any non-empty result as done. The close-on-success check compares
        /// against STR_Success exactly, so a failure carrying an appended reason keeps the dialog
        /// open.
        /// </summary>
        internal const string STR_Success = "Success";
        internal const string STR_Failed = "Failed";
        internal const string STR_Cancelled = "Cancelled";

        /// <summary>
        /// The main window, taken in the constructor. Serial reads its four port fields through it.
        /// </summary>
        protected Main parent;
        protected KryptonHeaderGroup header;
        protected ButtonSpecHeaderGroup btnSend;
        protected ButtonSpecHeaderGroup btnCancel;
        internal KryptonComboBox cboGrader;
        protected FlowLayoutPanel pnlValues;
        protected KryptonDataGridView dgResults;
        protected ProgressBar prgProgress;
        protected BackgroundWorker worker;

        /// <summary>One grader to send to, with what is sent to it.</summary>
        internal class Work
        {
            /// <summary>
            /// Holds the grader's network number parsed from the picker entry's name, which is the
            /// value sent to and stored for the grader.
            /// </summary>
            internal int grader;
            /// <summary>
            /// The server number, 1 to 4, that Serial maps to a port.
            /// </summary>
            internal int server;
            /// <summary>
            /// Subclasses may set item so the Sending column shows what went out or came back.
            /// </summary>
            internal string item = string.Empty;
            internal object data;
            /// <summary>
            /// Stays empty until Run records an outcome.
            /// </summary>
            internal string result = string.Empty;
        }

        internal List<Work> work = new List<Work>();

        /// <summary>
        /// This constructor builds no controls and no worker.
        /// </summary>
        protected InstructionsDialog()
        {
        }

        protected InstructionsDialog(string title, string description, bool chooseGrader)
        {
            // Assumes the first open form is the Main window; any other form makes this cast
            // throw.
            parent = (Main)Application.OpenForms[0];

            header = new KryptonHeaderGroup { Dock = DockStyle.Fill };
            header.ValuesPrimary.Heading = title;
            header.ValuesPrimary.Image = Properties.Resources.comms;
            header.ValuesSecondary.Heading = description;
            btnSend = new ButtonSpecHeaderGroup { Image = Properties.Resources.control_play_blue, ToolTipTitle = "Send", ToolTipBody = "Click here to Send to the Graders.", ToolTipStyle = LabelStyle.SuperTip };
            btnCancel = new ButtonSpecHeaderGroup { Image = Properties.Resources.syscancel, ToolTipTitle = "Cancel", ToolTipBody = "Click here to Cancel the sending, or to close.", ToolTipStyle = LabelStyle.SuperTip };
            btnSend.Click += new EventHandler(btnSend_Click);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            header.ButtonSpecs.AddRange(new ButtonSpecHeaderGroup[] { btnSend, btnCancel });

            pnlValues = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, Padding = new Padding(7) };
            if (chooseGrader)
            {
                cboGrader = new KryptonComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 220 };
                // The 255 entry keeps the default id and server. ChosenGraders recognises it by
                // name alone.
                cboGrader.Items.Add(new GraderList { name = Constants.STR_Grader_255 });
                foreach (DataRow dr in DAL.Graders.GetGradersBySession(Main.session_id, false).Rows)
                {
                    // Each entry carries grader_id as id, network_id as name and server_id as
                    // server_num.
                    cboGrader.Items.Add(new GraderList { id = int.Parse(dr["grader_id"].ToString()), name = dr["network_id"].ToString(), server_num = int.Parse(dr["server_id"].ToString()) });
                }
                // Selecting 255 by default means Send reaches every listed grader unless one is
                // chosen.
                cboGrader.SelectedIndex = 0;
                AddValue("Grader (255 = all):", cboGrader);
            }

            prgProgress = new ProgressBar { Dock = DockStyle.Bottom, Height = 18 };
            dgResults = new KryptonDataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
            dgResults.Columns.Add("Grader", "Grader");
            dgResults.Columns.Add("Server", "Server");
            dgResults.Columns.Add("Item", "Sending");
            dgResults.Columns.Add("Result", "Result");

            // Docking is laid out from the control added last. pnlValues takes the top and
            // prgProgress the bottom before dgResults fills what is left.
            header.Panel.Controls.Add(dgResults);
            header.Panel.Controls.Add(prgProgress);
            header.Panel.Controls.Add(pnlValues);
            Controls.Add(header);

            worker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            // DoWork runs Run on a worker thread, and ProgressChanged is raised on the UI thread,
            // so ShowResults can touch the grid there.
            worker.DoWork += (s, e) => Run(worker);
            worker.ProgressChanged += (s, e) => ShowResults();
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);

            Text = title;
            ClientSize = new Size(560, 420);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
        }

        protected void AddValue(string label, Control control)
        {
            pnlValues.Controls.Add(new KryptonLabel { Text = label, Margin = new Padding(3, 6, 3, 3) });
            pnlValues.Controls.Add(control);
            pnlValues.SetFlowBreak(control, true);
        }

        protected static KryptonNumericUpDown Number(decimal min, decimal max, int decimals, decimal value)
        {
            // The step is 1 for whole numbers; otherwise it is Settings.CalibrationGram when
            // positive, else 0.001. For example, Number(0, 25, 3, 0) with CalibrationGram 0 steps
            // by 0.001.
            return new KryptonNumericUpDown { Minimum = min, Maximum = max, DecimalPlaces = decimals, Increment = decimals == 0 ? 1 : Settings.CalibrationGram > 0 ? Settings.CalibrationGram : 0.001m, Value = value, Width = 100 };
        }

        /// <summary>
        /// The chosen grader, or every enabled grader of the session when 255 is chosen.
        /// </summary>
        protected List<Work> ChosenGraders()
        {
            List<Work> list = new List<Work>();
            GraderList chosen = (GraderList)cboGrader.SelectedItem;
            foreach (object item in cboGrader.Items)
            {
                GraderList g = (GraderList)item;
                // Skips the 255 entry itself, then takes every other entry when 255 is chosen, or
                // only the one with the chosen id. With entries 255, (id 4, name "12", server 2)
                // and (id 7, name "15", server 1), choosing id 7 gives one Work with grader 15 on
                // server 1. A name that is not a number makes int.Parse throw.
                if (g.name != Constants.STR_Grader_255 && (chosen.name == Constants.STR_Grader_255 || g.id == chosen.id))
                    list.Add(new Work { grader = int.Parse(g.name), server = g.server_num });
            }
            return list;
        }

        /// <summary>The graders and what to send them; by default the chosen graders.</summary>
        protected internal virtual List<Work> Targets()
        {
            return ChosenGraders();
        }

        /// <summary>Sends to one grader and records its answer; true when it succeeded.</summary>
        protected virtual bool Send(RS232 serial, Work w)
        {
            // Unless a subclass overrides this, every grader ends up Failed.
            return false;
        }

        /// <summary>Runs after every grader has had its turn.</summary>
        protected virtual void Done()
        {
        }

        protected RS232 Serial(int server)
        {
            // Any server number outside 1 to 4 gives null, which Run reports as "not started".
            switch (server)
            {
                case 1: return parent.serial_1;
                case 2: return parent.serial_2;
                case 3: return parent.serial_3;
                case 4: return parent.serial_4;
                default: return null;
            }
        }

        /// <summary>
        /// Works through the graders in turn. A grader whose server is not started fails; once
        /// the worker is cancelled the graders left are Cancelled.
        /// </summary>
        internal void Run(BackgroundWorker w)
        {
            for (int i = 0; i < work.Count; i++)
            {
                Work item = work[i];
                // After a cancel request the loop keeps going only to mark the remaining graders
                // Cancelled. Those skip ReportProgress, so the completion handler's ShowResults is
                // what shows them.
                if (w != null && w.CancellationPending)
                {
                    item.result = STR_Cancelled;
                    continue;
                }
                RS232 serial = Serial(item.server);
                if (serial == null || !serial.initialized)
                {
                    item.result = STR_Failed + ": Server " + item.server + " is not started";
                }
                else
                {
                    try
                    {
                        // Catching per grader lets one grader's exception fail only that grader
                        // while the rest still get their turn.
                        item.result = Send(serial, item) ? STR_Success : STR_Failed;
                    }
                    catch (Exception ex)
                    {
                        _log.Fatal(".Run() grader:" + item.grader, ex);
                        item.result = STR_Failed + ": " + ex.Message;
                    }
                }
                // Run also works without a worker (w null), in which case there is no progress
                // reporting or cancellation.
                if (w != null)
                    w.ReportProgress(i);
            }
            // Done runs on the worker thread even after a cancel, before the completion handler.
            Done();
        }

        /// <summary>Collects the graders and starts sending.</summary>
        internal void Start()
        {
            // Targets is called on the UI thread before the worker starts, and the list is
            // replaced, so earlier results are dropped.
            work = Targets();
            ShowResults();
            // With no graders the worker never starts and the controls stay enabled.
            if (work.Count == 0)
            {
                UI.ShowMessageBox("There are no Graders to send to.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Send and the values are locked while the worker runs, so the values cannot change
            // mid-send. The completion handler unlocks them.
            btnSend.Enabled = ButtonEnabled.False;
            pnlValues.Enabled = false;
            worker.RunWorkerAsync();
        }

        protected void ShowResults()
        {
            dgResults.Rows.Clear();
            int done = 0;
            foreach (Work w in work)
            {
                dgResults.Rows.Add(w.grader.ToString("000"), "Server " + w.server, w.item, w.result);
                // Progress counts graders with any result; for example, 3 graders with 2 results
                // show 2 of 3.
                if (w.result.Length > 0)
                    done++;
            }
            // Maximum is kept at least 1 so an empty list still gives a valid bar.
            prgProgress.Maximum = Math.Max(1, work.Count);
            prgProgress.Value = done;
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ShowResults();
            btnSend.Enabled = ButtonEnabled.True;
            pnlValues.Enabled = true;
            // Any Failed or Cancelled result keeps the dialog open with its results. An empty list
            // never gets here, because Start returns before starting the worker.
            if (work.TrueForAll(w => w.result == STR_Success))
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// This method is virtual, so a subclass can check its values before calling Start.
        /// </summary>
        protected virtual void btnSend_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnSend_Click()");
            Start();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // While busy, Cancel only requests cancellation, and the grader in progress still
            // finishes. A press after the worker ends closes the dialog.
            if (worker.IsBusy)
            {
                worker.CancelAsync();
                return;
            }
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
