/*
 * Holds the dialogs that each send one kind of command to graders over their server's serial link,
 * one grader at a time through Send. The database is updated only after the grader accepts the
 * command. Upload, Set and Update Limits build their job lists in Targets from the database: one
 * job for each grader that needs the change, with the prepared payload as the job's data. Send
 * then reads the grader's reply, usually a hex checksum compared with the stored one, and saves
 * Success or Fail. The login class is driven directly by btnSend_Click, and StaffList gives the
 * staff string that Log Out and tag logins both send.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using PriroZa.COM;
using PriroZa.DAL;

namespace PriroZa
{
    /// <summary>
    /// Clears the packing statistics of the chosen graders for this session, so that data is
    /// accepted from them again.
    /// </summary>
    internal class InstructionsClearStats : InstructionsDialog
    {
        public InstructionsClearStats() : base("Clear Stats", "Clears the packing data of the selected Graders for this Session.", true) { }

        protected override bool Send(RS232 serial, Work w)
        {
            InstructionClearStats clear = new InstructionClearStats(serial) { network_id = w.grader.ToString() };
            // The grader's flag and the session's production stats are cleared only if the grader
            // confirmed the command.
            clear.success = serial.ClearStats(w.grader);
            if (clear.success)
            {
                Graders.UpdateGraderCleared(clear.network_id);
                Graders.ClearProductionStats(Main.session_id, clear.network_id);
            }
            return clear.success;
        }
    }

    /// <summary>
    /// Clocks everyone out at the chosen graders and ends their open timesheets.
    /// </summary>
    internal class InstructionsLogOut : InstructionsDialog
    {
        /// <summary>
        /// Five empty places in the same format StaffList builds, so a grader sent this holds no
        /// staff.
        /// </summary>
        internal const string STR_NoStaff = "000000|000000|000000|000000|000000|";

        public InstructionsLogOut() : base("Log Out", "Clocks everyone out at the selected Graders.", true) { }

        protected override bool Send(RS232 serial, Work w)
        {
            // If the grader refuses the empty list, timesheets and the stored list are left as
            // they were.
            if (!serial.SendStaffList(w.grader, STR_NoStaff))
                return false;
            // The timesheet calls receive the grader id minus one, as btnSend_Click does.
            StaffTimesheet.FinishSessionForStationNumber(w.grader - 1);
            GraderStaffSessions.addOrUpdateGraderSessionStaffList(w.grader, STR_NoStaff);
            return true;
        }
    }

    /// <summary>
    /// Logs in or out the staff member whose RFID tag was read at a grader, and sends that grader
    /// the tags of the staff now logged in at it. Run by the main window's tag worker, never shown.
    /// </summary>
    internal class InstructionsLOI : InstructionsDialog
    {
        /// <summary>
        /// Set to true in the finally block whatever the outcome, including an unknown tag or an
        /// exception; volatile makes that write visible to another thread that polls it without a
        /// lock.
        /// </summary>
        internal volatile bool completedDone = false;

        public InstructionsLOI()
        {
        }

        internal void btnSend_Click(int graderid, string value, object sender, EventArgs e, bool auto)
        {
            _log.Debug(".btnSend_Click(graderid:" + graderid + ",value:" + value + ",auto:" + auto + ")");
            try
            {
                // A cast failure here is caught below and logged like any other error.
                parent = (Main)Application.OpenForms[0];
                DataTable staff = Staff.GetByRFTag(value.Trim());
                // An unknown tag changes nothing, but completedDone is still set by the finally
                // block.
                if (staff == null || staff.Rows.Count == 0)
                {
                    _log.Warn(".btnSend_Click() no staff member has tag " + value);
                    return;
                }
                // The staff member's timesheet is changed before the list is rebuilt, so the list
                // sent reflects this login or logout.
                StaffTimesheet.AddOrEnd(int.Parse(staff.Rows[0]["staff_id"].ToString()), Main.session_id, graderid - 1, DateTime.Now, true);

                string list = StaffList(graderid);
                // The list is stored even when no serial link is available to send it.
                GraderStaffSessions.addOrUpdateGraderSessionStaffList(graderid, list);
                // Finds the serial link of the server the grader is on; the list is sent only when
                // that link exists and is initialised.
                RS232 serial = Serial(COM.Globals.intParseNullZero(Graders.GetGraderServer(Main.session_id, graderid.ToString())));
                if (serial != null && serial.initialized)
                    serial.SendStaffList(graderid, list);
            }
            catch (Exception ex)
            {
                _log.Fatal(".btnSend_Click(graderid:" + graderid + ",value:" + value + ")", ex);
            }
            finally
            {
                completedDone = true;
            }
        }

        /// <summary>
        /// The tags of the staff logged in at the grader, five places each ending in '|', empty
        /// places "000000".
        /// </summary>
        internal static string StaffList(int network_id)
        {
            // Collects the logged-in staff's tags; rows after the fifth and blank tags are left
            // out.
            List<string> tags = new List<string>();
            foreach (DataRow dr in StaffTimesheet.GetLoggedInAtNetworkID(network_id).Rows)
            {
                // Each tag is zero-padded on the left to six characters, for example "1234"
                // becomes "001234"; longer tags are kept whole.
                string tag = Staff.GetByID(int.Parse(dr["staff_id"].ToString()))["rftag"].ToString().Trim();
                if (tags.Count < 5 && tag.Length > 0)
                    tags.Add(tag.PadLeft(6, '0'));
            }
            // Empty places are filled up to five, so one tag "001234" gives
            // "001234|000000|000000|000000|000000|".
            while (tags.Count < 5)
                tags.Add("000000");
            return string.Join("|", tags) + "|";
        }
    }

    /// <summary>
    /// Sends every grader the pack instructions it lacks, or holds with another checksum, and
    /// stores each grader's answer: Success with the checksum it computed, or Fail.
    /// </summary>
    internal class InstructionsUpload : InstructionsDialog
    {
        public InstructionsUpload() : base("Upload Instructions", "Updates the Graders with any new or modified Pack Instruction.", false) { }

        protected internal override List<Work> Targets()
        {
            List<Work> list = new List<Work>();
            foreach (DataRow pack in PackLibrary.GetAll("").Rows)
            {
                int pack_id = int.Parse(pack["pack_library_id"].ToString());
                foreach (DataRow dr in PackLibrary.GetGradersWithOutInstructions(Main.session_id, pack_id).Tables[0].Rows)
                {
                    // Built without a serial link; Send attaches the link of the server that
                    // handles the job.
                    InstructionUpload upload = new InstructionUpload((RS232)null)
                    {
                        network_id = dr["network_id"].ToString(),
                        grader_instruction_id = int.Parse(dr["grader_pack_instructions_id"].ToString()),
                        checkSum = int.Parse(pack["checksum"].ToString()),
                        db_id = pack_id.ToString(),
                        product_name = pack["product_name"].ToString().Trim(),
                        lim_low = Kg(pack["lim_low"]),
                        lim_high = Kg(pack["lim_high"]),
                        tare = Kg(pack["totalTare"]),
                        berry_weight = Kg(pack["berry_weight"]),
                        lockout_range = Kg(pack["lockout_range"]),
                        lockoutdelay = pack["lockout_delay"].ToString(),
                        image1 = pack["image1_id"].ToString(),
                        image2 = pack["image2_id"].ToString(),
                        image3 = pack["image3_id"].ToString()
                    };
                    // One job for each grader without this instruction, labelled with the product
                    // name.
                    list.Add(new Work { grader = int.Parse(upload.network_id), server = int.Parse(dr["server_id"].ToString()), item = upload.product_name, data = upload });
                }
            }
            return list;
        }

        internal static string Kg(object value)
        {
            // Writes a weight with exactly three decimals and a '.' separator, for example "1.5"
            // gives "1.500" and "12.3456" gives "12.346"; the parse follows the current culture.
            return decimal.Parse(value.ToString()).ToString("0.000", CultureInfo.InvariantCulture);
        }

        protected override bool Send(RS232 serial, Work w)
        {
            InstructionUpload upload = (InstructionUpload)w.data;
            upload.parentSerial = serial;
            string reply = serial.UploadInstruction(w.grader, upload);
            // When there is no reply, nothing is saved and the job fails.
            if (reply == null)
                return false;
            // The grader replies in hex, for example "1A2B" is read as 6699.
            int checksum = int.Parse(reply, NumberStyles.HexNumber);
            upload.success = checksum == upload.checkSum;
            // Both outcomes are saved with the checksum the grader returned.
            Graders.UpdateGraderPackInstructionStatusSave(upload.grader_instruction_id, upload.success ? "Success" : "Fail", checksum);
            return upload.success;
        }
    }

    /// <summary>
    /// Puts the up to five instructions of a group on the five buttons of each grader of the
    /// group, with their blocks, and marks the group as set on those graders. Opened without a
    /// group, the user picks one.
    /// </summary>
    internal class InstructionsSet : InstructionsDialog
    {
        /// <summary>
        /// Zero until a caller presets a group; when it is preset, the combo is disabled on Shown
        /// and this group is used as given.
        /// </summary>
        internal int fromGroup = 0;
        internal KryptonComboBox cboGroup = new KryptonComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 220 };

        public InstructionsSet() : base("Set Instructions", "Sets the buttons visible on the Graders to the Pack Instructions of the Group.", false)
        {
            foreach (DataRow dr in Group.GetGroups(Main.session_id).Tables[0].Rows)
                cboGroup.Items.Add(new GroupList { id = int.Parse(dr["group_id"].ToString()), name = dr["group_name"].ToString() });
            AddValue("Group:", cboGroup);
            // The user may pick a group only when none was preset.
            Shown += (s, e) => cboGroup.Enabled = fromGroup == 0;
        }

        protected internal override List<Work> Targets()
        {
            // The picked group replaces fromGroup; if nothing is picked, fromGroup keeps its
            // current value.
            if (cboGroup.Enabled && cboGroup.SelectedItem != null)
                fromGroup = ((GroupList)cboGroup.SelectedItem).id;
            List<Work> list = new List<Work>();
            foreach (DataRow dr in Group.GetGroupsGraders(fromGroup).Tables[0].Rows)
            {
                int network_id = int.Parse(dr["network_id"].ToString());
                InstructionSet set = new InstructionSet((RS232)null) { network_id = network_id.ToString(), group_id = fromGroup };
                DataTable slots = Graders.GetGraderGroupsInstructions(fromGroup, network_id).Tables[0];
                // Graders with no instructions in the group get no job.
                if (slots.Rows.Count == 0)
                    continue;
                // At most five slots are filled; each instruction id is written with three digits
                // ("7" gives "007") and its checksum for this grader as four uppercase hex digits
                // (6699 gives "1A2B").
                for (int i = 0; i < slots.Rows.Count && i < 5; i++)
                {
                    int pack = int.Parse(slots.Rows[i]["instruction_id"].ToString());
                    Slot(set, i, pack.ToString("000"), Graders.GetGraderInstructionChecksum(pack, network_id).ToString("X4"), COM.Globals.intParseNullZero(slots.Rows[i]["block_id"].ToString()));
                }
                // The server is taken from the first slot row of this grader.
                list.Add(new Work { grader = network_id, server = int.Parse(slots.Rows[0]["server_id"].ToString()), item = "Group " + fromGroup, data = set });
            }
            return list;
        }

        /// <summary>
        /// Copies one slot's product, checksum and block into the matching fields; slot 4 and any
        /// higher index fill the fifth set.
        /// </summary>
        internal static void Slot(InstructionSet set, int slot, string prod, string check, int block)
        {
            switch (slot)
            {
                case 0: set.prod0 = prod; set.check0 = check; set.block0 = block; break;
                case 1: set.prod1 = prod; set.check1 = check; set.block1 = block; break;
                case 2: set.prod2 = prod; set.check2 = check; set.block2 = block; break;
                case 3: set.prod3 = prod; set.check3 = check; set.block3 = block; break;
                default: set.prod4 = prod; set.check4 = check; set.block4 = block; break;
            }
        }

        protected override bool Send(RS232 serial, Work w)
        {
            InstructionSet set = (InstructionSet)w.data;
            set.parentSerial = serial;
            set.success = serial.SetInstructions(w.grader, set);
            // Slot statuses and the current group are saved only after the grader accepts the
            // whole set.
            if (!set.success)
                return false;
            string[] prods = { set.prod0, set.prod1, set.prod2, set.prod3, set.prod4 };
            for (int i = 0; i < prods.Length; i++)
            {
                // Slots whose product parses to zero, such as "000", get no status row.
                if (int.Parse(prods[i]) != 0)
                    Graders.UpdateGraderInstructionStatusNum(w.grader, "Success", i, int.Parse(prods[i]));
            }
            Graders.UpdateCurrentGroup(w.grader, set.group_id);
            return true;
        }
    }

    /// <summary>
    /// Changes the low and high limits of one instruction of a group that is set: the limits are
    /// saved (with the new checksum) and sent to the graders of the group.
    /// </summary>
    internal class InstructionsUpdateLimits : InstructionsDialog
    {
        /// <summary>
        /// These fields are set by the caller before the dialog loads; Load parses low and high, so
        /// both must hold decimals.
        /// </summary>
        internal int fromGroup;
        internal int product_id;
        internal string group_name;
        internal string pack_name;
        internal string pack_desc;
        internal string low;
        internal string high;
        internal KryptonNumericUpDown nmLow = Number(0, 99.999m, 3, 0);
        internal KryptonNumericUpDown nmHigh = Number(0, 99.999m, 3, 0);
        private int pack_library_id;

        public InstructionsUpdateLimits() : base("Update Limits", "Saves new limits for the Pack Instruction and sends them to the Graders of the Group.", false)
        {
            AddValue("Limit (L) kg:", nmLow);
            AddValue("Limit (H) kg:", nmHigh);
            Load += (s, e) =>
            {
                header.ValuesSecondary.Heading = group_name + " - " + pack_name + " - " + pack_desc;
                nmLow.Value = decimal.Parse(low);
                nmHigh.Value = decimal.Parse(high);
            };
        }

        protected internal override List<Work> Targets()
        {
            List<Work> list = new List<Work>();
            // Equal limits are allowed; if the high limit is below the low one, the returned list
            // is empty and nothing is saved or sent.
            if (nmHigh.Value < nmLow.Value)
            {
                UI.ShowMessageBox("The High Limit may not be below the Low Limit.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return list;
            }
            foreach (DataRow dr in Group.GetPackInstructions(fromGroup).Tables[0].Rows)
            {
                // product_id is matched against the group's order_id; if several rows match, the
                // last one wins.
                if (int.Parse(dr["order_id"].ToString()) == product_id)
                    pack_library_id = int.Parse(dr["pack_library_id"].ToString());
            }
            // The limits are saved before the checksum is read back, so the checksum read is the
            // one computed after the change.
            PackLibrary.UpdateLimits(pack_library_id, nmLow.Value, nmHigh.Value);
            int checksum = int.Parse(PackLibrary.GetByID(pack_library_id)["checksum"].ToString());
            DataTable outdated = PackLibrary.GetGradersWithOutInstructions(Main.session_id, pack_library_id).Tables[0];
            // Only graders that are in the group and also listed as out of date for this
            // instruction get a job.
            foreach (DataRow dr in Group.GetGroupsGraders(fromGroup).Tables[0].Rows)
            {
                int network_id = int.Parse(dr["network_id"].ToString());
                foreach (DataRow g in outdated.Rows)
                {
                    if (int.Parse(g["network_id"].ToString()) == network_id)
                        list.Add(new Work { grader = network_id, server = int.Parse(g["server_id"].ToString()), item = pack_name, data = new int[] { int.Parse(g["grader_pack_instructions_id"].ToString()), checksum } });
                }
            }
            return list;
        }

        protected override bool Send(RS232 serial, Work w)
        {
            int[] ids = (int[])w.data;
            // The limits are read from the controls when each job is sent, and product_id
            // identifies the instruction on the grader.
            string reply = serial.UpdateLimits(w.grader, product_id, nmLow.Value, nmHigh.Value);
            if (reply == null)
                return false;
            int checksum = int.Parse(reply, NumberStyles.HexNumber);
            // Saved as Success only when the returned checksum equals the one read after saving.
            Graders.UpdateGraderPackInstructionStatusSave(ids[0], checksum == ids[1] ? "Success" : "Fail", checksum);
            return checksum == ids[1];
        }
    }
}
