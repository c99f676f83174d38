/*
 * Holds the state for one run of work over an RS232 link: a list of Instructions, a
 * LastInstruction counter, success and cancelled flags, and seven string values. clearList starts
 * a run afresh, cancel stops it, and disposeWorker releases the BackgroundWorker and rearms the
 * cancelled flag. The copy constructor gives the new object the same list, worker and link, so a
 * change made through either object is seen by both.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;

namespace PriroZa.COM
{
    internal class InstructionClearStats : IDisposable
    {
        internal string network_id = string.Empty;
        internal int LastInstruction = 0;
        internal bool success = false;
        internal bool cancelled = false;
        internal string setValue;
        internal string setValue2;
        internal string setValue3;
        internal string setValue4;
        internal string setValue5;
        internal string setValue6;
        internal string setValue7;
        internal Instructions inst;
        
        internal RS232 parentSerial;
        internal List<Instructions> InstructionList;
        internal BackgroundWorker worker;

        //Constructors

        public InstructionClearStats(RS232 serial)
        {
            parentSerial = serial;
        }

        /// <summary>
        /// setValue to setValue7 and inst are not copied, so they start null in the new object.
        /// </summary>
        public InstructionClearStats(InstructionClearStats clearStats)
        {
            parentSerial = clearStats.parentSerial;
            InstructionList = clearStats.InstructionList;
            LastInstruction = clearStats.LastInstruction;
            worker = clearStats.worker;
            success = clearStats.success;
            cancelled = clearStats.cancelled;
            network_id = clearStats.network_id;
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
            // Cleared first so a later run does not start already cancelled; Dispose does not
            // touch the flag.
            cancelled = false;
            if (worker != null)
            {
                worker.Dispose();
                worker = null;
            }
        }
    }
}
