namespace PriroZa.COM {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.IO.Ports;
    using System.Text;
    using System.Threading;
    using PriroZa.DAL;

    /// <summary>
    /// One grader server: a radio gateway on a serial port, and through it the graders of its
    /// lines, addressed by network id (255 = every grader, 000 = the server itself).
    ///
    /// Frame, both ways:  *HHmmss,ddMMyy,CMD,NNN[,field...],CCCC#
    ///   HHmmss,ddMMyy  the sender's time and date;  CMD  three upper-case letters;
    ///   NNN  the grader's network id, three digits;  CCCC  the sum of the character codes from
    ///   the time up to the comma before it, modulo 65536, as four hex digits. The message is
    ///   what lies between the date and the checksum ("CMD,NNN,..."); fields hold no ',', '*' or '#'.
    ///
    /// Commands sent, and the grader's (or server's) answer:
    ///   SID,000,secs         initialise the server; secs is the SID interval, the seconds without
    ///                        packing after which a grader counts as idle
    ///                        -> ACK,000,SID,serial,firmware,servermodule,radiomodule
    ///   RST,000              reset the server                         -> ACK,000,RST
    ///   GST,NNN              poll a grader for its statistics
    ///                        -> XST,NNN,state,stamp,product,units,kg,wastekg,tag
    ///                           state Idle or Packing; stamp yyMMddHHmmssfff of the record; product
    ///                           the 3-digit id of the pack instruction packed (000: no record);
    ///                           units and kg packed, wastekg weighed as waste; tag the staff tag
    ///   SIM,NNN,cycles,button,on   simulate packing: every cycles/6 seconds one press of button
    ///                        (0-4, 5 waste, 6 the selected one); on 1 starts, 0 stops -> ACK,NNN,SIM
    ///   SUI,NNN,on,secs      clock-in device: RFID reader on (1) or off (0), secs between reads of
    ///                        the same tag                             -> ACK,NNN,SUI
    ///   LOI,NNN,t|t|t|t|t|   the five staff tags logged in at the grader -> ACK,NNN,LOI
    ///   CLR,NNN              clear the packing statistics             -> ACK,NNN,CLR
    ///   UPL,NNN,id,name,low,high,tare,berry,lockrange,lockdelay,img1,img2,img3
    ///                        store a pack instruction (weights in kg)  -> ACK,NNN,UPL,id,CCCC
    ///                        (CCCC the checksum the grader computes, Globals.CheckSumPackConvert)
    ///   SET,NNN,p,c,b,p,c,b,p,c,b,p,c,b,p,c,b   the five buttons: product id (3), its checksum (4),
    ///                        block                                    -> ACK,NNN,SET
    ///   LIM,NNN,slot,low,high   new limits for the instruction of a button -> ACK,NNN,LIM,CCCC
    ///   IMS,NNN,material,lines  an image of that many hex lines follows -> ACK,NNN,IMS
    ///   IMD,NNN,material,line,hex  one line of image data            -> none
    ///   IMC,NNN,material,type   the checksum of a stored image (type 0 or 1, servers.imgChksumType)
    ///                        -> ACK,NNN,IMC,material,checksum
    ///   WST,NNN,kg  STD,NNN,kg x7  FLT,NNN,n  SDM,NNN,n  STY,NNN,n  STN,NNN,station  MSG,NNN,text
    ///                        set waste tare, standard weights, filter, stats display mode,
    ///                        style, station number, message           -> ACK,NNN,CMD
    ///   ONL,NNN  online check -> ACK,NNN,ONL;   RSG,NNN  reset the grader -> ACK,NNN,RSG
    ///   RSI,NNN  signal strength -> ACK,NNN,RSI,rssi;  SER,NNN  -> ACK,NNN,SER,serial,module,firmware
    ///   PAR,NNN  every parameter -> ACK,NNN,PAR,wastetare,std1..std7,filter,statsdisplaymode,style
    /// A grader that cannot act on a command answers NAK,NNN,CMD. Sent by a grader unasked:
    ///   UID,NNN,tag          an RFID tag read at the grader
    /// </summary>
    internal class RS232 : IDisposable {
        const int INT_BAUDRATE = 9600;
        private const int INT_BUFFERSIZE = 512000;
        /// <summary>GSTs in a row without an answer after which the server counts as Silent.</summary>
        private const int INT_SilentAfter = 3;

        private Main parent;
        private int id;
        private int servertype;
        internal int com = 0;
        string port = string.Empty;
        internal bool initialized = false;
        public SerialPort sp = null;
        internal string _grader_server_state = Constants.STR_Server_Load;
        /// <summary>
        /// While set, GstSend polls nothing. SetupRS232 releases it when the port opens, and the
        /// image transfer releases it when it is done.
        /// </summary>
        internal volatile bool pauseGST = false;
        internal int CmdTimeOut = 2000;

        private Thread reader;
        private readonly object exchangeLock = new object();
        private readonly object replyLock = new object();
        private readonly AutoResetEvent replyEvent = new AutoResetEvent(false);
        private int awaitGrader = -1;
        private string awaitCommand;
        private string[] awaitReply;
        private int unanswered = 0;
        private DateTime lastData = DateTime.MinValue;
        private readonly Dictionary<int, string> graderStates = new Dictionary<int, string>();
        private bool disposed = false;

        public RS232(int id, Main parentin, int comin, int servertype) {
            this.id = id;
            parent = parentin;
            com = comin;
            this.servertype = servertype;
            _log.Debug("Loaded Grader Server - " + id + " - " + comin + " - " + servertype);
        }

        public override string ToString() {
            return "Server " + id + " (" + port + ")";
        }

        #region Frame

        /// <summary>
        /// The message framed with the time, date and checksum, as it goes on the wire.
        /// </summary>
        internal static string Frame(string message, DateTime now) {
            string content = now.ToString("HHmmss,ddMMyy", CultureInfo.InvariantCulture) + "," + message;
            return "*" + content + "," + Checksum(content) + Constants.STR_TV_Hash;
        }

        /// <summary>
        /// The message inside a frame, or null when the frame is malformed or its checksum is wrong.
        /// </summary>
        internal static string Unframe(string frame) {
            if (frame == null || !frame.StartsWith("*") || !frame.EndsWith(Constants.STR_TV_Hash))
                return null;
            string inner = frame.Substring(1, frame.Length - 2);
            int last = inner.LastIndexOf(',');
            if (last < 0)
                return null;
            string content = inner.Substring(0, last);
            if (!string.Equals(inner.Substring(last + 1), Checksum(content), StringComparison.OrdinalIgnoreCase))
                return null;
            // time,date,message
            string[] parts = content.Split(new[] { ',' }, 3);
            return parts.Length == 3 ? parts[2] : null;
        }

        internal static string Checksum(string content) {
            int sum = 0;
            foreach (char c in content)
                sum = (sum + c) & 0xFFFF;
            return sum.ToString("X4");
        }

        #endregion

        #region Port

        public String SetupRS232(int _com) {
            return (string)SetupRS232(_com, null, null);
        }

        /// <summary>
        /// Opens the port, initialises the server (SID) and stores what the server says of itself.
        /// Returns "Open", or the reason the server could not be started. The worker's
        /// cancellation is honoured between the steps, with e.Cancel set.
        /// </summary>
        public object SetupRS232(int _com, BackgroundWorker worker, DoWorkEventArgs e) {
            _log.Debug(".SetupRS232(_com:" + _com + ")");
            com = _com;
            port = Constants.STR_Server_COM + com;

            if (_com.Equals(0))
                return Constants.STR_Server_NoPortSelected;

            try {
                ClosePort();
                sp = new SerialPort(port);
                sp.BaudRate = INT_BAUDRATE;
                sp.ReadBufferSize = INT_BUFFERSIZE;
                sp.WriteBufferSize = INT_BUFFERSIZE;
                sp.DataBits = 8;
                sp.Parity = Parity.None;
                sp.StopBits = StopBits.One;
                sp.Handshake = System.IO.Ports.Handshake.None;
                sp.ReadTimeout = 200;

                if (Cancelled(worker, e))
                    return Constants.STR_Server_Closed;

                OpenPort(worker);
                // SerialPort raises no DataReceived event under Mono, so a thread of its own
                // reads the port.
                SerialPort readPort = sp;
                reader = new Thread(() => ReadLoop(readPort)) { IsBackground = true, Name = "RS232 " + id };
                reader.Start();

                if (Cancelled(worker, e)) {
                    ClosePort();
                    return Constants.STR_Server_Closed;
                }

                string[] identity = Ask(0, "SID", "," + PriroZa.Settings.SID);
                if (Cancelled(worker, e) || identity == null) {
                    ClosePort();
                    return identity == null ? "No answer from the Grader Server on " + port : Constants.STR_Server_Closed;
                }

                if (identity.Length >= 4) {
                    Warehouse.UpdateServerSerial(id, identity[0]);
                    Warehouse.UpdateServerFirmware(id, identity[1]);
                    Warehouse.UpdateServerModule(id, identity[2]);
                    Warehouse.UpdateServerRadioModule(id, identity[3]);
                }
                Warehouse.UpdateServerInitTime(id);

                initialized = true;
                unanswered = 0;
                pauseGST = false;
                SetState(Constants.STR_Server_Online);
                return Constants.STR_Server_Open;
            }
            catch (Exception ex) {
                _log.Fatal(".SetupRS232(_com:" + _com + ")", ex);
                return (ex.Message);
            }
        }

        private static bool Cancelled(BackgroundWorker worker, DoWorkEventArgs e) {
            if (worker == null || !worker.CancellationPending)
                return false;
            if (e != null)
                e.Cancel = true;
            return true;
        }

        private void OpenPort(BackgroundWorker worker) {
            int sleepCount = 0;
            // As for the scanners: a port held elsewhere is retried for about 5 s.
            while (true) {
                try {
                    sp.Open();
                    return;
                }
                catch (UnauthorizedAccessException) {
                    Thread.Sleep(100);
                    sleepCount++;
                    if (sleepCount > 50 || (worker != null && worker.CancellationPending))
                        throw new Exception(string.Format("Failed to open com port {0}", sp.PortName));
                }
            }
        }

        /// <summary>
        /// The COM ports of this PC. Mono names serial devices by their paths, and opens "COM5" as
        /// the file COM5 in the working directory, so there the COM files found in it are listed.
        /// </summary>
        internal static string[] PortNames() {
            if (Type.GetType("Mono.Runtime") == null)
                return SerialPort.GetPortNames();
            List<string> names = new List<string>();
            foreach (string file in System.IO.Directory.GetFiles(Environment.CurrentDirectory, "COM*"))
                names.Add(System.IO.Path.GetFileName(file));
            names.Sort();
            return names.ToArray();
        }

        public String ClosePort() {
            _log.Debug(".ClosePort()port:" + port + " server:" + id);
            initialized = false;
            try {
                if (sp != null) {
                    if (sp.IsOpen) {
                        sp.Close();
                        return "Port Closed";
                    }
                    else {
                        return "Port was Closed";
                    }
                }
                else {
                    if (com == 0) {
                        return Constants.STR_Server_NoPortSelected;
                    }
                    return Constants.STR_Server_PortNotInitialized;
                }
            }
            catch (System.IO.IOException ex) {
                // The device may be gone already; the port counts as closed.
                _log.Fatal(".ClosePort()port:" + port + " server:" + id + " IOException", ex);
                return "Port Closed";
            }
        }

        public void Dispose() {
            if (disposed)
                return;
            disposed = true;
            try {
                ClosePort();
                if (sp != null)
                    sp.Dispose();
            }
            catch (Exception ex) {
                _log.Fatal(".Dispose()", ex);
            }
        }

        private void ReadLoop(SerialPort readPort) {
            StringBuilder frame = new StringBuilder();
            while (readPort.IsOpen) {
                int ch;
                try {
                    ch = readPort.ReadChar();
                }
                catch (TimeoutException) {
                    continue;
                }
                catch (System.IO.IOException) {
                    // Mono's read can report that no data was ready yet; the loop ends once the
                    // port is closed.
                    Thread.Sleep(10);
                    continue;
                }
                catch (Exception ex) {
                    if (readPort.IsOpen)
                        _log.Fatal(".ReadLoop() server:" + id, ex);
                    break;
                }
                if (ch == '*')
                    frame.Clear();
                frame.Append((char)ch);
                if (ch == '#' && frame[0] == '*') {
                    string message = Unframe(frame.ToString());
                    if (message == null)
                        _log.Warn("Server " + id + " frame with a bad checksum: " + frame);
                    else
                        DataReceived(message);
                    frame.Clear();
                }
            }
        }

        private void Write(string message) {
            if (sp == null || !sp.IsOpen)
                throw new InvalidOperationException(Constants.STR_Server_PortNotInitialized);
            DBLog.AddServerLog(id, message, false);
            sp.Write(Frame(message, DateTime.Now));
        }

        /// <summary>
        /// Sends a message and waits for the answer of that grader to that command, sending again
        /// up to retries times. Returns the answer's fields after the command, or null when none
        /// came (or the grader refused). Messages to 255 are not answered, so they are sent once
        /// and return an empty answer.
        /// </summary>
        internal string[] Exchange(int grader, string message, string command, int delay, int timeout, int retries) {
            lock (exchangeLock) {
                for (int attempt = 0; attempt <= retries; attempt++) {
                    if (delay > 0)
                        Thread.Sleep(delay);
                    lock (replyLock) {
                        awaitGrader = grader;
                        awaitCommand = command;
                        awaitReply = null;
                        replyEvent.Reset();
                    }
                    Write(message);
                    if (grader == 255)
                        return new string[0];
                    bool answered = replyEvent.WaitOne(Math.Max(1, timeout));
                    lock (replyLock) {
                        awaitGrader = -1;
                        if (answered && awaitReply != null)
                            return awaitReply;
                    }
                }
                return null;
            }
        }

        private static string Grader(int grader) {
            return grader.ToString("000");
        }

        #endregion

        #region Received

        /// <summary>
        /// Acts on a message from the server ("CMD,NNN,..."): logs it, stores statistics, hands an
        /// RFID tag read on to the main window, records the grader's acknowledgement and wakes the
        /// sender that waits for it.
        /// </summary>
        public void DataReceived(string message) {
            _log.Debug(".DataReceived(message:" + message + ") server:" + id);
            try {
                try {
                    DBLog.AddServerLog(id, message, true);
                }
                catch (Exception ex) {
                    _log.Fatal("Unable to save db server log", ex);
                }

                string[] fields = message.Trim().Split(',');
                if (fields.Length < 2)
                    return;
                string command = fields[0].ToUpperInvariant();
                int grader = int.Parse(fields[1]);

                string answered = null;
                switch (command) {
                    case "XST":
                        StoreStats(grader, fields);
                        answered = "GST";
                        break;
                    case "UID":
                        if (fields.Length > 2)
                            parent.addUUIDMessage(grader, fields[2]);
                        break;
                    case "ACK":
                    case "NAK":
                        if (grader != 0 && command == "ACK")
                            Graders.UpdateGraderAckTime(Main.session_id, grader);
                        if (fields.Length > 2)
                            answered = fields[2].ToUpperInvariant();
                        break;
                    default:
                        break;
                }

                lock (replyLock) {
                    if (answered != null && grader == awaitGrader && answered == awaitCommand) {
                        int skip = command == "XST" ? 2 : 3;
                        awaitReply = command == "NAK" ? null : SubArray(fields, skip);
                        replyEvent.Set();
                    }
                }
            }
            catch (Exception ex) {
                _log.Fatal(".DataReceived(message:" + message + ") server:" + id, ex);
            }
        }

        private static string[] SubArray(string[] fields, int skip) {
            string[] rest = new string[Math.Max(0, fields.Length - skip)];
            Array.Copy(fields, skip, rest, 0, rest.Length);
            return rest;
        }

        /// <summary>
        /// XST,NNN,state,stamp,product,units,kg,wastekg,tag. The grader's state and Last Stats
        /// time are kept; a record is stored in dbo.logs only while the session is open, from a
        /// grader whose stats were cleared in this session, and within the maximum pack and waste
        /// weights.
        /// </summary>
        private void StoreStats(int grader, string[] f) {
            if (f.Length < 9)
                return;
            string state = f[2];
            string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            string previous;
            lock (graderStates) {
                graderStates.TryGetValue(grader, out previous);
                graderStates[grader] = state;
            }
            Graders.UpdateGraderField(grader, "status", state, Graders.FieldType.Varchar10);
            Graders.UpdateGraderField(grader, "xstDateTime", now, Graders.FieldType.Varchar28);
            if (state == Constants.STR_Server_Idle && previous != Constants.STR_Server_Idle)
                Graders.UpdateGraderField(grader, "idleDateTime", now, Graders.FieldType.Varchar28);

            int product = int.Parse(f[4]);
            int units = int.Parse(f[5]);
            decimal kg = decimal.Parse(f[6], CultureInfo.InvariantCulture);
            decimal wastekg = decimal.Parse(f[7], CultureInfo.InvariantCulture);
            if ((product == 0 || units == 0) && wastekg == 0)
                return;
            lastData = DateTime.Now;
            if (Main.session_finalized || kg > PriroZa.Settings.xstMaxPackKG || wastekg > PriroZa.Settings.xstMaxWasteKG) {
                _log.Warn("Server " + id + " XST record not accepted: " + string.Join(",", f));
                return;
            }
            DateTime recorded = DateTime.ParseExact(f[3], "yyMMddHHmmssfff", CultureInfo.InvariantCulture);
            if (Graders.AddProductionLog(Main.session_id, grader, recorded, product, units, kg, wastekg, f[8]) && !Main.session_started) {
                Sessions.StartSession(Main.session_id);
                Main.session_started = true;
            }
        }

        #endregion

        #region Commands

        /// <summary>
        /// Polls one grader at a time and waits for its statistics (General timeout and retries).
        /// The server's state follows the answers: Logging while records arrive within the SID
        /// interval, Idle when the graders answer with nothing new, Silent when several polls in a
        /// row go unanswered.
        /// </summary>
        public void GstSend(int[] graders) {
            foreach (int grader in graders) {
                if (pauseGST || !initialized)
                    return;
                string[] reply = Exchange(grader, "GST," + Grader(grader), "GST", 0, CmdTimeOut, PriroZa.Settings.generalRetry);
                if (reply == null)
                    unanswered++;
                else
                    unanswered = 0;

                if (unanswered >= INT_SilentAfter)
                    SetState(Constants.STR_Server_Silent);
                else if (reply != null)
                    SetState((DateTime.Now - lastData).TotalSeconds < PriroZa.Settings.SID ? Constants.STR_Server_Log : Constants.STR_Server_Idle);
            }
        }

        private void SetState(string state) {
            if (_grader_server_state == state)
                return;
            _grader_server_state = state;
            Warehouse.UpdateServerStatus(id, state);
            // The main window is refreshed from a pool thread: its refresh waits on the UI
            // thread, which may itself be waiting on this server.
            ThreadPool.QueueUserWorkItem(delegate {
                try {
                    parent.RefreshButtons();
                }
                catch (Exception ex) {
                    _log.Fatal(".SetState(state:" + state + ")", ex);
                }
            });
        }

        public void SetSimulate(int grader, int cycles, int product, int scheme) {
            Exchange(grader, "SIM," + Grader(grader) + "," + cycles + "," + product + "," + scheme, "SIM", 0, PriroZa.Settings.generalTimeout, 0);
        }

        /// <summary>
        /// Sends the text as typed (a message without frame) when the port is open.
        /// </summary>
        public void SendCustom(string text) {
            if (sp == null || !sp.IsOpen || string.IsNullOrWhiteSpace(text))
                return;
            lock (exchangeLock) {
                Write(text.Trim());
            }
        }

        public void ResetServer() {
            if (Ask(0, "RST", "") == null)
                throw new Exception("Server " + id + " did not answer the reset.");
        }

        public bool SUIWithAck(int grader, bool enable, int delay) {
            return Ack(grader, "SUI", "," + (enable ? "1" : "0") + "," + delay);
        }

        /// <summary>A command with the General timing; the answer's fields, or null.</summary>
        private string[] Ask(int grader, string command, string fields) {
            return Exchange(grader, command + "," + Grader(grader) + fields, command, PriroZa.Settings.generalDelay, PriroZa.Settings.generalTimeout, PriroZa.Settings.generalRetry);
        }

        private bool Ack(int grader, string command, string fields) {
            return Ask(grader, command, fields) != null;
        }

        internal bool SendStaffList(int grader, string staffList) { return Ack(grader, "LOI", "," + staffList); }
        internal bool ClearStats(int grader) { return Ack(grader, "CLR", ""); }
        internal bool SendWaste(int grader, decimal kg) { return Ack(grader, "WST", "," + Kg(kg)); }
        internal bool SendFilter(int grader, int value) { return Ack(grader, "FLT", "," + value); }
        internal bool SendStatsDisplayMode(int grader, int value) { return Ack(grader, "SDM", "," + value); }
        internal bool SendStyle(int grader, int value) { return Ack(grader, "STY", "," + value); }
        internal bool SendStationNumber(int grader, string station) { return Ack(grader, "STN", "," + station); }
        internal bool SendMessage(int grader, string text) { return Ack(grader, "MSG", "," + text.Replace(",", " ").Replace("*", " ").Replace("#", " ")); }
        internal bool OnlineCheck(int grader) { return Ack(grader, "ONL", ""); }
        internal bool ResetGrader(int grader) { return Ack(grader, "RSG", ""); }

        internal bool SendStandardWeights(int grader, decimal[] kg) {
            StringBuilder sb = new StringBuilder();
            foreach (decimal w in kg)
                sb.Append(",").Append(Kg(w));
            return Ack(grader, "STD", sb.ToString());
        }

        internal string[] GetSignalStrength(int grader) { return Ask(grader, "RSI", ""); }
        internal string[] GetSerialNumbers(int grader) { return Ask(grader, "SER", ""); }
        internal string[] GetParameters(int grader) { return Exchange(grader, "PAR," + Grader(grader), "PAR", PriroZa.Settings.gapDelay, PriroZa.Settings.gapTimeout, PriroZa.Settings.gapRetry); }

        /// <summary>
        /// Stores a pack instruction on the grader (Upload Instructions timing). Returns the
        /// checksum the grader computed, or null when it did not answer.
        /// </summary>
        internal string UploadInstruction(int grader, InstructionUpload instruction) {
            string[] reply = Exchange(grader, string.Join(",", "UPL", Grader(grader), instruction.db_id, instruction.product_name, instruction.lim_low, instruction.lim_high,
                                      instruction.tare, instruction.berry_weight, instruction.lockout_range, instruction.lockoutdelay,
                                      instruction.image1, instruction.image2, instruction.image3),
                                      "UPL", PriroZa.Settings.saveDelay, PriroZa.Settings.saveTimeout, PriroZa.Settings.saveRetry);
            return reply != null && reply.Length >= 2 ? reply[1] : null;
        }

        /// <summary>
        /// Puts the five products, their checksums and blocks on the grader's buttons.
        /// </summary>
        internal bool SetInstructions(int grader, InstructionSet set) {
            return Ack(grader, "SET", string.Format(",{0:000},{1},{2},{3:000},{4},{5},{6:000},{7},{8},{9:000},{10},{11},{12:000},{13},{14}",
                int.Parse(set.prod0), set.check0, set.block0, int.Parse(set.prod1), set.check1, set.block1, int.Parse(set.prod2), set.check2, set.block2,
                int.Parse(set.prod3), set.check3, set.block3, int.Parse(set.prod4), set.check4, set.block4));
        }

        /// <summary>
        /// New limits for the instruction of a button (Upload Instructions timing); returns the
        /// checksum the grader computed, or null.
        /// </summary>
        internal string UpdateLimits(int grader, int slot, decimal low, decimal high) {
            string[] reply = Exchange(grader, "LIM," + Grader(grader) + "," + slot + "," + Kg(low) + "," + Kg(high), "LIM", PriroZa.Settings.saveDelay, PriroZa.Settings.saveTimeout, PriroZa.Settings.saveRetry);
            return reply != null && reply.Length >= 1 ? reply[0] : null;
        }

        /// <summary>
        /// Image transfer (Image Transfer timing): the start, acknowledged by the grader, then the
        /// data lines, which are not answered.
        /// </summary>
        internal bool ImageStart(int grader, int material, int lines) {
            return Exchange(grader, "IMS," + Grader(grader) + "," + material + "," + lines, "IMS", PriroZa.Settings.imgDelay, CmdTimeOut, PriroZa.Settings.imgRetry) != null;
        }

        internal void ImageData(int grader, int material, int line, string hex) {
            lock (exchangeLock) {
                Write("IMD," + Grader(grader) + "," + material + "," + line + "," + hex);
            }
        }

        /// <summary>
        /// The checksum of a stored image, read back with the Image Validation timing; -1 when
        /// the grader did not answer.
        /// </summary>
        internal int ImageChecksum(int grader, int material, int type) {
            string[] reply = Exchange(grader, "IMC," + Grader(grader) + "," + material + "," + type, "IMC", PriroZa.Settings.imgVerifyDelay, PriroZa.Settings.imgVerifyTimeout, PriroZa.Settings.imgVerifyRetry);
            return reply != null && reply.Length >= 2 ? int.Parse(reply[1]) : -1;
        }

        private static string Kg(decimal kg) {
            return kg.ToString("0.000", CultureInfo.InvariantCulture);
        }

        #endregion

        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
    }
}
