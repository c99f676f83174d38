/*
 * Each dialog here overrides Send to make one RS232 call per grader. When the grader answers, the
 * dialog writes what it sent or received into that grader's row through the Graders data layer.
 * Send runs on the worker thread and reads the dialog's value controls there. Several dialogs set
 * the Work's item so the results grid shows what was read or sent. The filter and style dialogs
 * reuse Store from the stats display mode dialog, and the reset dialog also overrides Done to wait
 * after sending.
 */
using System.Threading;
using ComponentFactory.Krypton.Toolkit;
using PriroZa.COM;
using PriroZa.DAL;

namespace PriroZa
{
    /// <summary>
    /// The grader dialogs of Manage Graders. Each sends one instruction to the chosen grader, or
    /// to every grader of the session, and stores what the graders answer.
    /// </summary>
    internal class InstructionsGraderParameters : InstructionsDialog
    {
        public InstructionsGraderParameters() : base("Get Grader Parameters", "Reads the waste tare, standard weights, filter, display mode and style from the Graders.", true) { }

        protected override bool Send(RS232 serial, Work w)
        {
            // A null reply or one with fewer than 11 fields fails the grader, and nothing is
            // stored.
            string[] p = serial.GetParameters(w.grader);
            if (p == null || p.Length < 11)
                return false;
            // The mapping is positional: p[0] is wastetare, p[1] to p[7] are std1 to std7, and
            // p[8], p[9] and p[10] are filter, display mode and style. Any fields after p[10] are
            // ignored.
            string[] fields = { "wastetare", "std1", "std2", "std3", "std4", "std5", "std6", "std7" };
            for (int i = 0; i < fields.Length; i++)
                Graders.UpdateGraderField(w.grader, fields[i], p[i], Graders.FieldType.Decimal83);
            Graders.UpdateGraderField(w.grader, "filter", p[8], Graders.FieldType.TinyInt);
            Graders.UpdateGraderField(w.grader, "statsdisplaymode", p[9], Graders.FieldType.TinyInt);
            Graders.UpdateGraderField(w.grader, "style", p[10], Graders.FieldType.TinyInt);
            return true;
        }
    }

    internal class InstructionsSendWaste : InstructionsDialog
    {
        /// <summary>
        /// Ranges from 0 to 25 kg with three decimals.
        /// </summary>
        internal KryptonNumericUpDown nmValue = Number(0, 25, 3, 0);

        public InstructionsSendWaste() : base("Set Waste Tare", "Sets the tare of the waste crate on the Graders.", true)
        {
            AddValue("Waste Crate Tare (kg):", nmValue);
        }

        protected override bool Send(RS232 serial, Work w)
        {
            // The database is updated only after the grader accepts the value.
            if (!serial.SendWaste(w.grader, nmValue.Value))
                return false;
            Graders.UpdateGraderField(w.grader, "wastetare", nmValue.Value.ToString(), Graders.FieldType.Decimal83);
            return true;
        }
    }

    internal class InstructionsSetStandardWeights : InstructionsDialog
    {
        internal KryptonNumericUpDown[] nmWeights = new KryptonNumericUpDown[7];

        public InstructionsSetStandardWeights() : base("Set Standard Weights", "Sets the seven standard weights on the Graders.", true)
        {
            for (int i = 0; i < nmWeights.Length; i++)
            {
                // Each control i feeds std(i + 1) when stored.
                nmWeights[i] = Number(0, 25, 3, 0);
                AddValue("Standard Weight " + (i + 1) + " (kg):", nmWeights[i]);
            }
        }

        protected override bool Send(RS232 serial, Work w)
        {
            // The values are read once so the grader and the database get the same numbers.
            decimal[] kg = new decimal[nmWeights.Length];
            for (int i = 0; i < kg.Length; i++)
                kg[i] = nmWeights[i].Value;
            if (!serial.SendStandardWeights(w.grader, kg))
                return false;
            for (int i = 0; i < kg.Length; i++)
                Graders.UpdateGraderField(w.grader, "std" + (i + 1), kg[i].ToString(), Graders.FieldType.Decimal83);
            return true;
        }
    }

    internal class InstructionsSendStatsDisplayMode : InstructionsDialog
    {
        internal KryptonNumericUpDown nmValue = Number(0, 255, 0, 0);

        public InstructionsSendStatsDisplayMode() : base("Set Stats Display Mode", "Sets how the Graders display their statistics.", true)
        {
            AddValue("Display Mode:", nmValue);
        }

        protected override bool Send(RS232 serial, Work w)
        {
            // The && short-circuits, so Store runs only when the grader answered. Store always
            // returns true, so the send decides the result.
            return serial.SendStatsDisplayMode(w.grader, (int)nmValue.Value) && Store(w.grader, "statsdisplaymode", nmValue);
        }

        /// <summary>
        /// Shared by the display mode, filter and style dialogs. The cast to int is exact because
        /// their controls have no decimals.
        /// </summary>
        internal static bool Store(int grader, string field, KryptonNumericUpDown value)
        {
            Graders.UpdateGraderField(grader, field, ((int)value.Value).ToString(), Graders.FieldType.TinyInt);
            return true;
        }
    }

    internal class InstructionsSendFilter : InstructionsDialog
    {
        internal KryptonNumericUpDown nmValue = Number(0, 255, 0, 0);

        public InstructionsSendFilter() : base("Set Filter", "Sets the weighing filter of the Graders.", true)
        {
            AddValue("Filter:", nmValue);
        }

        protected override bool Send(RS232 serial, Work w)
        {
            return serial.SendFilter(w.grader, (int)nmValue.Value) && InstructionsSendStatsDisplayMode.Store(w.grader, "filter", nmValue);
        }
    }

    internal class InstructionsSendStyle : InstructionsDialog
    {
        internal KryptonNumericUpDown nmValue = Number(0, 255, 0, 0);

        public InstructionsSendStyle() : base("Set Style", "Sets the display style of the Graders.", true)
        {
            AddValue("Style:", nmValue);
        }

        protected override bool Send(RS232 serial, Work w)
        {
            return serial.SendStyle(w.grader, (int)nmValue.Value) && InstructionsSendStatsDisplayMode.Store(w.grader, "style", nmValue);
        }
    }

    /// <summary>
    /// Asks the graders whether they are online; an answer is recorded as the grader's Last ACK.
    /// </summary>
    internal class InstructionsOnlineCheck : InstructionsDialog
    {
        public InstructionsOnlineCheck() : base("Online Check", "Checks whether the Graders are online.", true) { }

        protected override bool Send(RS232 serial, Work w)
        {
            // The result is only whether the grader answered; this method stores nothing itself.
            return serial.OnlineCheck(w.grader);
        }
    }

    /// <summary>
    /// Resets the graders, then waits the Grader Reset time for them to come back.
    /// </summary>
    internal class InstructionsResetGrader : InstructionsDialog
    {
        public InstructionsResetGrader() : base("Reset Graders", "Resets the Graders. They are back after the Grader Reset time.", true) { }

        protected override bool Send(RS232 serial, Work w)
        {
            return serial.ResetGrader(w.grader);
        }

        protected override void Done()
        {
            // Thread.Sleep takes milliseconds and runs on the worker thread, and only when at
            // least one reset succeeded. Completion, and with it the dialog's closing, therefore
            // waits for the graders to come back.
            if (work.Exists(w => w.result == STR_Success))
                Thread.Sleep(Settings.imgReset);
        }
    }

    internal class InstructionsSignalStrength : InstructionsDialog
    {
        public InstructionsSignalStrength() : base("Signal Strength", "Reads the radio signal strength of the Graders.", true) { }

        protected override bool Send(RS232 serial, Work w)
        {
            string[] reply = serial.GetSignalStrength(w.grader);
            // A grader with an empty or null reply fails, and nothing is stored.
            if (reply == null || reply.Length < 1)
                return false;
            // Only the first field is stored and shown.
            Graders.UpdateGraderField(w.grader, "RSSI", reply[0], Graders.FieldType.Int);
            w.item = "RSSI " + reply[0];
            return true;
        }
    }

    internal class InstructionsSerialNumber : InstructionsDialog
    {
        public InstructionsSerialNumber() : base("Hardware Numbers", "Reads the serial, module and firmware numbers of the Graders.", true) { }

        protected override bool Send(RS232 serial, Work w)
        {
            string[] reply = serial.GetSerialNumbers(w.grader);
            // The first three fields are stored as serial, module and firmware. The Sending column
            // joins every field of the reply.
            if (reply == null || reply.Length < 3)
                return false;
            Graders.UpdateGraderField(w.grader, "serial", reply[0], Graders.FieldType.Varchar28);
            Graders.UpdateGraderField(w.grader, "module", reply[1], Graders.FieldType.Varchar10);
            Graders.UpdateGraderField(w.grader, "firmware", reply[2], Graders.FieldType.Varchar10);
            w.item = string.Join(" / ", reply);
            return true;
        }
    }

    /// <summary>
    /// Sends each grader the number of its station.
    /// </summary>
    internal class InstructionsStationName : InstructionsDialog
    {
        public InstructionsStationName() : base("Set Station Number", "Sends each Grader the number of its Station.", true) { }

        protected override bool Send(RS232 serial, Work w)
        {
            // The station is looked up per grader and shown even if the send then fails.
            string station = Graders.GetStationNumber(w.grader);
            w.item = "Station " + station;
            return serial.SendStationNumber(w.grader, station);
        }
    }

    internal class InstructionsSendMessage : InstructionsDialog
    {
        /// <summary>
        /// MaxLength limits typing to 28 characters; an empty message is sent as is.
        /// </summary>
        internal KryptonTextBox txtMessage = new KryptonTextBox { MaxLength = 28, Width = 250 };

        public InstructionsSendMessage() : base("Send Message", "Sends a message to show on the Graders.", true)
        {
            AddValue("Message:", txtMessage);
        }

        protected override bool Send(RS232 serial, Work w)
        {
            return serial.SendMessage(w.grader, txtMessage.Text);
        }
    }

    /// <summary>
    /// Sets the clock-in device type of the graders: the RFID reader on or off, with the seconds
    /// between reads of the same tag. The RFID flag of each grader that answers is stored.
    /// </summary>
    internal class InstructionsSendSUI : InstructionsDialog
    {
        internal KryptonCheckBox chkRFID = new KryptonCheckBox { Text = "RFID clock-in", Checked = true };
        /// <summary>
        /// The delay ranges from 0 to 300 seconds in whole steps and defaults to 5.
        /// </summary>
        internal KryptonNumericUpDown nmDelay = Number(0, 300, 0, 5);

        public InstructionsSendSUI() : base("Set Clock In Device", "Sets the clock in device type for the Graders.", true)
        {
            AddValue("Device:", chkRFID);
            AddValue("Delay (seconds):", nmDelay);
        }

        protected override bool Send(RS232 serial, Work w)
        {
            if (!serial.SUIWithAck(w.grader, chkRFID.Checked, (int)nmDelay.Value))
                return false;
            // Only the RFID flag is stored; the delay is not kept in the database.
            Graders.UpdateRFIDEnabledFlag(w.grader, chkRFID.Checked);
            return true;
        }
    }
}
