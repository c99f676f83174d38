/*
 * Defines the data types this namespace passes around: grader, group, station, line, material and
 * packing entries whose ToString overrides give their display text, GraderList equality by id, and
 * the Instructions record. InstructionSet and InstructionUpload each hold one job over an RS232
 * link: a list of Instructions with a LastInstruction counter that clearList resets, and a
 * BackgroundWorker that cancel asks to stop and Dispose or disposeWorker releases. Their copy
 * constructors share the list, worker and link with the source, so the copy and the source work on
 * one list.
 */
using System;
using System.Collections.Generic;

namespace PriroZa.COM
{
    /// <summary>
    /// Only grader_id is a property; id, group, group_id and server are fields, so anything that
    /// reflects over properties alone sees only grader_id.
    /// </summary>
    internal class GraderInstructionList
    {
        public int grader_id { get; set; }
        public string id;
        public string group;
        public int group_id;
        public int server;
    }

    internal class GraderList
    {
        internal int id;
        internal string name;
        internal short line;
        internal int station;
        internal int server_num;
        internal bool success = false;
        public override string ToString()
        {
            try
            {
                // Zero-pads name to three characters, e.g. "7" gives "Grader ID: 007"; names of
                // three or more characters are left as they are. A null name throws
                // NullReferenceException on PadLeft, which is caught below.
                return "Grader ID: " + name.PadLeft(3, '0');
            }
            catch (NullReferenceException)
            {
                return "Grader not set";
            }            
        }

        public override bool Equals(object obj)
        {
            // Null or any other type is not equal. GetHashCode is not overridden, so hash-based
            // collections will not treat equal ids as the same key.
            GraderList other = obj as GraderList;
            
            // Only id is compared, so two entries with the same id but a different name, line or
            // station are equal. List methods such as Contains, IndexOf and Remove therefore match
            // on id alone.
            return other != null && id.Equals(other.id);
        }
    }

    internal class GroupList
    {
        public int id;
        public string name;
        public override string ToString()
        {
            return name;
        }
    }

    /// <summary>
    /// A station of a line. ToString shows the line name and the station number, so that is what
    /// list controls display.
    /// </summary>
    internal class StationList
    {
        internal int id;
        internal int station_no;
        internal int line_no;
        internal string line_name;

        public override string ToString()
        {
            // E.g. line_name "A" and station_no 3 give "A - Station 3"; a null line_name prints as
            // empty text before the dash.
            return string.Format("{0} - Station {1}", line_name, station_no);
        }
    }

    internal class LineList
    {
        public int id;
        public string name;
        public string stations;
        public short lineNum;
        public string units;
        public int server;

        public override string ToString()
        {
            return name;
        }
    }

    internal class MaterialItem
    {
        internal int id;
        internal string code;
        internal string description;
        internal decimal tare;
        internal int key;
        public override string ToString()
        {
            // Shows description, not code or id, so two materials with the same description look
            // alike in a list.
            return description;
        }
    }

    internal class PackingList
    {
        public string id;
        public string name;
        public string block;
        public string status;

        public override string ToString()
        {
            // E.g. name "P1" and block "B" give "Name: P1   Block: B", with three spaces between;
            // null parts print as empty text.
            return string.Format("Name: {0}   Block: {1}", name, block);
        }
    }

    /// <summary>
    /// Holds the state of a job over an RS232 link with five numbered slots each of check, prod and
    /// block values. Check slots start as "0000", prod slots as "000" and block slots as 0. It
    /// follows the same clearList, cancel and disposeWorker pattern as InstructionUpload.
    /// </summary>
    internal class InstructionSet : IDisposable
    {
        internal string network_id = string.Empty;
        internal int LastInstruction = 0;
        internal bool success = false;
        internal bool cancelled = false;
        internal string check0 = STR_0000;
        internal string check1 = STR_0000;
        internal string check2 = STR_0000;
        internal string check3 = STR_0000;
        internal string check4 = STR_0000;
        internal string prod0 = STR_000;
        internal string prod1 = STR_000;
        internal string prod2 = STR_000;
        internal string prod3 = STR_000;
        internal string prod4 = STR_000;
        internal int group_id;
        /// <summary>
        /// Constants may be declared below the fields that use them because their values are fixed
        /// at compile time.
        /// </summary>
        private const string STR_0000 = "0000";
        private const string STR_000 = "000";
        internal int block0;
        internal int block1;
        internal int block2;
        internal int block3;
        internal int block4;

        internal RS232 parentSerial;
        internal List<Instructions> InstructionList;
        internal System.ComponentModel.BackgroundWorker worker;

        //Constructors

        public InstructionSet(RS232 serial)
        {
            parentSerial = serial;
        }

        /// <summary>
        /// group_id is not copied and is 0 in the new object; the list, worker and serial link
        /// references are shared, not duplicated.
        /// </summary>
        public InstructionSet(InstructionSet sendInstruction)
        {
            parentSerial = sendInstruction.parentSerial;
            InstructionList = sendInstruction.InstructionList;
            LastInstruction = sendInstruction.LastInstruction;
            worker = sendInstruction.worker;
            network_id = sendInstruction.network_id;
            success = sendInstruction.success;
            cancelled = sendInstruction.cancelled;
            check0 = sendInstruction.check0;
            check1 = sendInstruction.check1;
            check2 = sendInstruction.check2;
            check3 = sendInstruction.check3;
            check4 = sendInstruction.check4;
            prod0 = sendInstruction.prod0;
            prod1 = sendInstruction.prod1;
            prod2 = sendInstruction.prod2;
            prod3 = sendInstruction.prod3;
            prod4 = sendInstruction.prod4;
            block0 = sendInstruction.block0;
            block1 = sendInstruction.block1;
            block2 = sendInstruction.block2;
            block3 = sendInstruction.block3;
            block4 = sendInstruction.block4;
        }

        //Methods

        public void Dispose()
        {
            if (worker != null)
            {
                worker.Dispose();
                worker = null;
            }
        }

        /// <summary>
        /// Sets the counter back to 0 and replaces the list reference with a new empty one, so any
        /// other object still holding the old list keeps its contents.
        /// </summary>
        internal void clearList()
        {
            LastInstruction = 0;
            InstructionList = new List<Instructions>();
            InstructionList.Clear();
        }

        internal void cancel()
        {
            // CancelAsync only sets the worker's CancellationPending; the work stops when the
            // worker's own code checks it.
            if (worker != null)
            {
                worker.CancelAsync();
            }
            cancelled = true;
        }

        internal void disposeWorker()
        {
            // Cleared before disposal so the next job does not start already cancelled.
            cancelled = false;
            if (worker != null)
            {
                worker.Dispose();
                worker = null;
            }
        }
    }

    /// <summary>
    /// Holds one upload job over an RS232 link: the instruction list and counter, a worker, and
    /// values held as strings that start empty, with checkSum and grader_instruction_id at -1 until
    /// set.
    /// </summary>
    internal class InstructionUpload : IDisposable
    {
        internal string network_id = string.Empty;
        internal int LastInstruction = 0;
        internal bool success = false;
        internal bool cancelled = false;
        internal int checkSum = -1;
        internal int grader_instruction_id = -1;
        internal string lockoutdelay = string.Empty;
        internal string product_name = string.Empty;
        internal string lim_low = string.Empty;
        internal string lim_high = string.Empty;
        internal string berry_weight = string.Empty;
        internal string db_id = string.Empty;
        internal string tare = string.Empty;
        internal string image1 = string.Empty;
        internal string image2 = string.Empty;
        internal string image3 = string.Empty;
        internal string lockout_range = string.Empty;

        internal RS232 parentSerial;
        internal List<Instructions> InstructionList;
        internal System.ComponentModel.BackgroundWorker worker;

        //Constructors

        public InstructionUpload(RS232 serial)
        {
            parentSerial = serial;
        }

        /// <summary>
        /// checkSum is not copied and is -1 in the new object; every other value and the list,
        /// worker and link references carry over.
        /// </summary>
        public InstructionUpload(InstructionUpload saveInstruction)
        {
            parentSerial = saveInstruction.parentSerial;
            InstructionList = saveInstruction.InstructionList;
            LastInstruction = saveInstruction.LastInstruction;
            worker = saveInstruction.worker;
            network_id = saveInstruction.network_id;
            success = saveInstruction.success;
            cancelled = saveInstruction.cancelled;
            grader_instruction_id = saveInstruction.grader_instruction_id;
            lockoutdelay = saveInstruction.lockoutdelay;
            product_name = saveInstruction.product_name;
            lim_low = saveInstruction.lim_low;
            lim_high = saveInstruction.lim_high;
            berry_weight = saveInstruction.berry_weight;
            db_id = saveInstruction.db_id;
            tare = saveInstruction.tare;
            image1 = saveInstruction.image1;
            image2 = saveInstruction.image2;
            image3 = saveInstruction.image3;
            lockout_range = saveInstruction.lockout_range;
        }

        //Method

        public void Dispose()
        {
            if (worker != null)
            {
                worker.Dispose();
                worker = null;
            }
        }

        internal void clearList()
        {
            LastInstruction = 0;
            InstructionList = new List<Instructions>();
            InstructionList.Clear();
        }

        internal void cancel()
        {
            if (worker != null)
            {
                worker.CancelAsync();
            }
            cancelled = true;
        }

        internal void disposeWorker()
        {
            cancelled = false;
            if (worker != null)
            {
                worker.Dispose();
                worker = null;
            }
        }
    }

    /// <summary>
    /// One instruction record: ids, a name and message, five numbered slots each of packid, chksum
    /// and block values, and flags.
    /// </summary>
    internal class Instructions
    {
        public int group_id;
        public int graderid;
        public int packid;
        public int graderinstructionid;
        public string name;
        public int packid0;
        public int packid1;
        public int packid2;
        public int packid3;
        public int packid4;
        public int chksum0;
        public int chksum1;
        public int chksum2;
        public int chksum3;
        public int chksum4;
        public int block0;
        public int block1;
        public int block2;
        public int block3;
        public int block4;
        public int server;
        public int materialid;
        public string message;
        /// <summary>
        /// Nullable so that null can stand for not set, apart from an explicit true or false; the
        /// same holds for forceLogout.
        /// </summary>
        public bool? forceLogin;
        public bool? forceLogout;
        public bool startWasGrader;
    }
}
