/*
 * Drives one serial-port barcode scanner. Setup builds and opens a COMn port at 9600 baud, 8 data
 * bits, no parity and one stop bit. DataReceivedHandler then splits incoming characters into scans
 * by the rule for the scanner type chosen in the constructor. Each finished scan goes through
 * DataReceived, which logs it, records it through DBLog and passes it to Barcodes.ScanBarcode. A
 * one-second idle timer counts ticks without a scan and calls the parent's RefreshButtons once the
 * count reaches Settings.scanneridle. The Command_ methods and DiscardBuffers use sp, so they need
 * Setup to have created the port first.
 */
namespace PriroZa.COM {
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.IO.Ports;
    using System.Threading;
    using PriroZa.DAL;

    /// <summary>
    /// Owns the SerialPort and the idle timer and releases both in Dispose; the partial scan text
    /// is kept between receive events, so a code split across reads is still joined.
    /// </summary>
    internal class Barcode : IDisposable {
        /// <summary>
        /// Separator between the scanner id and the scan text in the warning-level log line, giving
        /// for example "3 Sr: 12345".
        /// </summary>
        const string STR_REX = " Sr: ";
        const int INT_BAUDRATE = 9600;
        /// <summary>
        /// Used for both the read and write buffer sizes of the port, in bytes.
        /// </summary>
        private const int INT_BUFFERSIZE = 512000;
        /// <summary>
        /// Character code 13 (carriage return); with code 10 below it ends a scan for types 1 and 2
        /// and is dropped for type 5.
        /// </summary>
        const Char STR_CarriageReturn = (Char)13;
        const Char STR_NewLine = (Char)10;
        private Main parent;
        /// <summary>
        /// Raises Elapsed every 1000 ms once enabled; the interval and handler are set in the
        /// constructor, and Setup and ResetIdleTimer enable it.
        /// </summary>
        System.Timers.Timer idleTimer = new System.Timers.Timer();
        /// <summary>
        /// Closes the port before disposing it, then clears the builder and stops the timer so no
        /// idle tick runs on a released object.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if (disposing) {
                if (sp != null) {
                    if (sp.IsOpen) sp.Close();
                    sp.Dispose();
                }
                buffer.Clear();
                if (idleTimer != null) {
                    idleTimer.Enabled = false;
                    idleTimer.Dispose();
                }
            }
        }
        /// <summary>
        /// Suppressing finalization is harmless here, because the class declares no finalizer and
        /// Dispose(true) already releases everything.
        /// </summary>
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Id passed to Barcodes.ScanBarcode with each scan and written into every log line.
        /// </summary>
        byte scanner = 0;
        /// <summary>
        /// Port number; Setup turns it into the name "COM" + com, and zero means no port is
        /// selected.
        /// </summary>
        internal int com = 0;
        string port = string.Empty;
        /// <summary>
        /// Set true only after a successful open in Setup and set false by ClosePort; idle only
        /// calls RefreshButtons while it is true.
        /// </summary>
        internal bool initialized = false;
        /// <summary>
        /// Idle ticks since the last scan or reset; the timer thread increments it and DataReceived
        /// zeroes it.
        /// </summary>
        int _idlecount = 0;
        StringBuilder buffer = new StringBuilder();
        public SerialPort sp = null;
        private int scannerType = 1;
        /// <summary>
        /// Text of the scan currently being assembled for types 1, 2 and 5; it is emptied each time
        /// a scan is passed on.
        /// </summary>
        String bufferText = "";
        List<char> startOfMessageCharacters = new List<char>();
        List<char> endOfMessageCharacters = new List<char>();
        List<char> allowedCharacters = new List<char>();
        String readBuffer = "";

        /// <summary>
        /// scannerType picks the framing rule used in DataReceivedHandler. Type 4 gets code 2 as a
        /// start marker and code 4 as an end marker. Every other type gets LF, CR and '#' (code 35)
        /// as end markers.
        /// </summary>
        public Barcode(byte scannerid, Main parentin, int comin, int scannerType) {
            scanner = scannerid;
            parent = parentin;
            com = comin;
            this.scannerType = scannerType;
            if (scannerType == 4) {
                startOfMessageCharacters.Add((char)2);
                endOfMessageCharacters.Add((char)4);
            } else {
                endOfMessageCharacters.Add(STR_NewLine);
                endOfMessageCharacters.Add(STR_CarriageReturn);
                endOfMessageCharacters.Add((char)35);
            }

            // The timer is only set up here; it stays disabled until Setup enables it.
            idleTimer.Elapsed += new System.Timers.ElapsedEventHandler(idle);
            idleTimer.Interval = 1000.0;
            _log.Debug("Loaded Scanner - " + comin + " - " + scannerType);
        }

        /// <summary>
        /// Returns false only when opening throws UnauthorizedAccessException, which OpenPort
        /// treats as worth retrying; other exceptions go to the caller, and an already open port
        /// counts as success.
        /// </summary>
        private bool TryOpenPort() {
            _log.Debug(".TryOpenPort()port:" + port + " server:" + scanner);
            if (!sp.IsOpen) {
                try {
                    sp.Open();
                    _log.Debug("Started Scanner - " + com + " - " + scannerType);
                    return true;
                }
                catch (UnauthorizedAccessException) {
                    return false;
                }
                catch (System.IO.IOException ex) {
                    throw ex;
                }
                catch (Exception ex) {
                    throw ex;
                }
            }
            else
                return true;
        }

        /// <summary>
        /// Logs each known serial error type at fatal level with the port and scanner id, and
        /// ignores any other type; the port stays open either way.
        /// </summary>
        private void ErrorReceivedHandler(object sender,
                                  SerialErrorReceivedEventArgs e) {
            _log.Debug(".ErrorReceivedHandler(sender:" + sender + ",e:" + e.ToString() + ")port:" + port + " server:" + scanner);
            switch (e.EventType) {
                case SerialError.Frame:
                    _log.Fatal(".ErrorReceivedHandler(sender:" + sender + ",e:" + e.ToString() + ")port:" + port + " server:" + scanner + " Framing error.");
                    break;
                case SerialError.Overrun:
                    _log.Fatal(".ErrorReceivedHandler(sender:" + sender + ",e:" + e.ToString() + ")port:" + port + " server:" + scanner + " Character buffer overrun.");
                    break;
                case SerialError.RXOver:
                    _log.Fatal(".ErrorReceivedHandler(sender:" + sender + ",e:" + e.ToString() + ")port:" + port + " server:" + scanner + " Input buffer overflow.");
                    break;
                case SerialError.RXParity:
                    _log.Fatal(".ErrorReceivedHandler(sender:" + sender + ",e:" + e.ToString() + ")port:" + port + " server:" + scanner + " Parity error.");
                    break;
                case SerialError.TXFull:
                    _log.Fatal(".ErrorReceivedHandler(sender:" + sender + ",e:" + e.ToString() + ")port:" + port + " server:" + scanner + " Output buffer full.");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Each Command_ method writes one ASCII character to the scanner and waits for no reply;
        /// for example Command_Enable sends "E".
        /// </summary>
        internal void Command_Enable() {
            _log.Debug(".Command_Enable()");
            sp.Write("E");
        }
        internal void Command_Disable() {
            _log.Debug(".Command_Disable()");
            sp.Write("D");
        }
        internal void Command_Reset() {
            _log.Debug(".Command_Reset()");
            sp.Write("R");
        }
        internal void Command_NotOnFileIndication() {
            _log.Debug(".Command_NotOnFileIndication()");
            sp.Write("F");
        }
        internal void Command_BeepGoodReadTone() {
            _log.Debug(".Command_BeepGoodReadTone()");
            sp.Write("B");
        }
        internal void Command_ForceGoodReadTone() {
            _log.Debug(".Command_ForceGoodReadTone()");
            sp.Write("!");
        }
        internal void Command_IdentificationRequest() {
            _log.Debug(".Command_IdentificationRequest()");
            sp.Write("i");
        }
        internal void Command_HealthRequest() {
            _log.Debug(".Command_HealthRequest()");
            sp.Write("h");
        }
        internal void Command_StatusRequest() {
            _log.Debug(".Command_StatusRequest()");
            sp.Write("s");
        }

        /// <summary>
        /// Sets up the port and returns a status string instead of throwing. It returns "Open" on
        /// success, "Closed", "No Port Selected" for port 0, or the message of any exception
        /// caught.
        /// </summary>
        public String Setup(int _com) {
            _log.Debug(".Setup(_com:" + _com + ")");
            com = _com;

            port = "COM" + com;
            // This runs before the port-0 check, so the timer also ticks when no port is chosen;
            // idle then returns at once because sp is null or closed.
            idleTimer.Enabled = true;

            if (_com.Equals(0))
                return "No Port Selected";

            try {
                // Closes any previous port before a new SerialPort is made for the same name;
                // ClosePort also sets initialized false and stops the timer until the open
                // succeeds.
                ClosePort();
                sp = new SerialPort(port);
                sp.BaudRate = INT_BAUDRATE;
                sp.ReadBufferSize = INT_BUFFERSIZE;
                sp.WriteBufferSize = INT_BUFFERSIZE;
                sp.DataBits = 8;
                sp.Parity = Parity.None;
                sp.StopBits = StopBits.One;
                sp.Handshake = System.IO.Ports.Handshake.None;

                // The handlers are attached before opening, so data that arrives right after Open
                // already reaches DataReceivedHandler.
                sp.DataReceived += new SerialDataReceivedEventHandler(DataReceivedHandler);
                sp.ErrorReceived += new SerialErrorReceivedEventHandler(ErrorReceivedHandler);
                sp.PinChanged += new SerialPinChangedEventHandler(PinChanged);

                // OpenPort either returns true or throws; the exception it throws after many
                // retries is caught below and its message is returned.
                if (OpenPort()) {
                    initialized = true;
                    ResetIdleTimer();
                    // SerialPort raises no DataReceived event under Mono, so a thread hands what
                    // arrives to the handler.
                    if (Type.GetType("Mono.Runtime") != null)
                        new Thread(PollPort) { IsBackground = true }.Start(sp);
                    return "Open";
                }
                else {
                    return "Closed";
                }
            }
            catch (Exception ex) {
                _log.Fatal(".Setup(_com:" + _com + ")", ex);
                return (ex.Message);
            }
        }

        /// <summary>
        /// Retries TryOpenPort every 100 ms. sleepCount reaches 51 after 51 failed tries and
        /// sleeps, about 5.1 seconds, and the next check then throws "Failed to open com port
        /// COMn".
        /// </summary>
        private bool OpenPort() {
            _log.Debug(".OpenPort()port:" + port + " server:" + scanner);
            int sleepCount = 0;
            while (!TryOpenPort()) {
                Thread.Sleep(100);
                sleepCount++;
                _log.Debug(".OpenPort()port:" + port + " server:" + scanner + " sleepCount:" + sleepCount);
                if (sleepCount > 50) {
                    string msg = string.Format("Failed to open com port {0}", sp.PortName);
                    _log.Debug(msg);
                    throw new Exception(msg);
                }
            }
            return true;
        }

        /// <summary>
        /// Stops the idle timer and clears initialized before touching the port, so idle cannot
        /// call RefreshButtons during or after the close. Returns a status string, and logs then
        /// rethrows any exception from Close.
        /// </summary>
        public String ClosePort() {
            _log.Debug(".ClosePort()port:" + port + " server:" + scanner);
            initialized = false;
            idleTimer.Enabled = false;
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
                    // With no port object, com 0 means Setup was never given a port, while any
                    // other number means Setup has not created the port yet.
                    if (com == 0) {
                        return "No Port Selected";
                    }
                    return "Port not initialized!";
                }
            }
            catch (InvalidOperationException ex) {
                _log.Fatal(".ClosePort()port:" + port + " server:" + scanner + " InvalidOperationException:", ex);
                throw ex;
            }
            catch (System.IO.IOException ex) {
                _log.Fatal(".ClosePort()port:" + port + " server:" + scanner + " IOException", ex);
                throw ex;
            }
            catch (Exception ex) {
                _log.Fatal(".ClosePort()port:" + port + " server:" + scanner + " Exception", ex);
                throw ex;
            }
        }

        /// <summary>
        /// Drops bytes waiting in both directions; sp must already exist, or this throws
        /// NullReferenceException.
        /// </summary>
        public void DiscardBuffers() {
            sp.DiscardInBuffer();
            sp.DiscardOutBuffer();
        }

        /// <summary>
        /// Returns at once when there is no open port. While not initialized, the count wraps to
        /// zero at the threshold and nothing else happens.
        /// </summary>
        private void idle(object sender, EventArgs e) {
            if (sp == null) {
                return;
            }

            if (!sp.IsOpen) {
                return;
            }

            _idlecount++;
            if (!initialized) {
                if (_idlecount >= PriroZa.Settings.scanneridle) {
                    _idlecount = 0;
                    return;
                }
                return;
            }

            // The count is not reset here. Once it reaches Settings.scanneridle, RefreshButtons
            // runs on every one-second tick until the next scan or ResetIdleTimer zeroes it.
            // Elapsed is raised on a thread-pool thread.
            if (_idlecount >= PriroZa.Settings.scanneridle) {
                parent.RefreshButtons();
            }
        }

        /// <summary>
        /// Disables the timer before zeroing the count and re-enabling it, which restarts the
        /// one-second interval from now.
        /// </summary>
        private void ResetIdleTimer() {
            if (idleTimer.Enabled) {
                idleTimer.Enabled = false;
            }
            _idlecount = 0;
            idleTimer.Enabled = true;
        }

        /// <summary>
        /// Checks for waiting bytes and hands them to DataReceivedHandler with null event
        /// arguments, sleeping 50 ms when none are waiting. The loop ends when the port closes, and
        /// any exception ends the thread after being logged. Inside, port is this SerialPort
        /// parameter, not the name field.
        /// </summary>
        private void PollPort(object port) {
            SerialPort polled = (SerialPort)port;
            try {
                while (polled.IsOpen) {
                    if (polled.BytesToRead > 0)
                        DataReceivedHandler(polled, null);
                    else
                        Thread.Sleep(50);
                }
            }
            catch (Exception ex) {
                _log.Debug(".PollPort()port:" + port + " " + ex.Message);
            }
        }

        private void PinChanged(object sender, SerialPinChangedEventArgs e) {
            _log.Debug(".PinChanged(sender:" + sender + ",e:" + e + ")");
        }

        /// <summary>
        /// sender is the port that raised the event or the one passed by PollPort; the local sp
        /// below hides the field of the same name.
        /// </summary>
        private void DataReceivedHandler(object sender, SerialDataReceivedEventArgs e) {
            _log.Debug(".DataReceivedHandler(sender:" + sender + ",e:" + e + ")port:" + port + " server:" + scanner);
            SerialPort sp = (SerialPort)sender;

            if (!sp.IsOpen)
                return;

            if (scannerType == 4) {
                // Type 4 reads exactly 20 characters per event, blocking until all of them arrive,
                // then removes every code 2 and trims whitespace, so "\x0002" + "ABC" padded with
                // 16 spaces becomes "ABC".
                char[] buf = new char[20];
                int read = 0;
                while (read < buf.Length) {
                    read += sp.Read(buf, read, buf.Length - read);
                }
                var msg = new string(buf);
                msg = msg.Replace("\x002", "").Trim();
                DataReceived(msg);
            }
            else if (scannerType == 5) {
                // Type 5 drops LF, CR and code 2, and char.MaxValue is never stored. Every other
                // character is appended, and '#' ends the scan with the '#' kept, so "AB\r\n#"
                // delivers "AB#".
                string data_string = sp.ReadExisting();
                foreach (var ch in data_string.ToCharArray()) {
                    if (ch == STR_NewLine || ch == STR_CarriageReturn || ch == 2)
                        continue;

                    if (ch != 65535) {
                        bufferText += ch.ToString();
                    }

                    if (ch == '#') {
                        _log.Debug("rx5c:" + bufferText);
                        DataReceived(bufferText);
                        bufferText = "";
                    }
                }

            }
            else if (scannerType == 2) {
                // Type 2 keeps only letters, digits and '#', and delivers on LF, CR or code 4.
                // "A-1#\r" delivers "A1#", and a CR followed by LF delivers a second, empty string
                // on the LF.
                string data_string = sp.ReadExisting();
                foreach (var ch in data_string.ToCharArray()) {
                    if (ch == 65535)
                        continue;

                    if (char.IsLetterOrDigit(ch) || ch == '#') {
                        bufferText += ch.ToString();
                    }

                    if (ch == STR_NewLine || ch == STR_CarriageReturn || ch == 4) {
                        _log.Debug("rx2c:" + bufferText);
                        DataReceived(bufferText);
                        bufferText="";
                    }

                }
            }
            else if (scannerType == 1) {
                // Type 1 keeps every character except char.MaxValue, including the terminator, so
                // "AB\r\n" delivers "AB\r" and then "\n" as separate scans.
                string data_string = sp.ReadExisting();
                foreach (var ch in data_string.ToCharArray()) {
                    if (ch == 65535)
                        continue;

                    bufferText += ch.ToString();

                    if (ch == STR_NewLine || ch == STR_CarriageReturn) {
                        _log.Debug("rx1c:" + bufferText);
                        DataReceived(bufferText);
                        bufferText = "";
                    }

                }
            }
        }

        /// <summary>
        /// Called once for each framed scan; it is public, so other code can also inject a scan
        /// string directly.
        /// </summary>
        public void DataReceived(string data_string) {
            _log.Debug(".DataReceived(data_string:" + data_string + ")port:" + port + " server:" + scanner);
            // A scan is activity, so the idle count starts again.
            _idlecount = 0;
            try {
                _log.Warn(scanner + STR_REX + data_string);
                try {
                    // A database failure is logged and swallowed here, so the scan still reaches
                    // Barcodes.ScanBarcode.
                    DBLog.AddScannerLog(data_string, data_string, com, true);
                }
                catch(Exception ex) {
                    _log.Fatal("Unable to save db scanner log", ex);
                }

                Barcodes.ScanBarcode(data_string, scanner);
                return;

            }
            catch (Exception ex) {
                // Any failure from ScanBarcode is logged and ends here, so no exception goes back
                // to the serial event thread or the polling thread.
                _log.Fatal(".DataReceived(data_string:" + data_string + ")port:" + port, ex);
                buffer.Clear();
                return;
            }
        }

        /// <summary>
        /// A single shared logger for all instances, named after the declaring type.
        /// </summary>
        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

    }
}
