/*
 * Holds the state for checking an image over an RS232 link: a list of Instructions with a
 * LastInstruction counter, one BackgroundWorker, checksumExpected and checksumReturned, and
 * success, cancel and failure flags. The constructor takes the timeout, delay and retries from
 * Settings. Cancel asks the worker to stop. Reset sets pauseGST, clears the flags and the list,
 * and disposes the worker.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;

namespace PriroZa.COM
{
    internal class InstructionImageVerify : IDisposable
    {
        internal string network_id = string.Empty;
        internal string material_id = string.Empty;
        internal int checksumExpected = 0;
        internal int checksumReturned = 0;
        internal string code = string.Empty;
        internal int LastInstruction = 0;
        internal bool success = false;
        internal bool cancelled = false;
        internal bool commsfailed = false;
        internal bool areFailures = false;

        internal BackgroundWorker worker;
        internal RS232 parentSerial;
        internal int delay;
        internal int retry;

        internal List<Instructions> InstructionList;
        
        //Constructors

        public InstructionImageVerify(RS232 serial)
        {
            parentSerial = serial;
            // Sets the timeout on the shared RS232 object, which reaches every holder of that
            // instance.
            parentSerial.CmdTimeOut = Settings.generalTimeout;
            delay = Settings.generalDelay;
            retry = Settings.imgRetry;            
        }

        public InstructionImageVerify(InstructionImageVerify verifyImage)
        {
            worker = verifyImage.worker;
            parentSerial = verifyImage.parentSerial;
            InstructionList = verifyImage.InstructionList;
            LastInstruction = verifyImage.LastInstruction;
            success = verifyImage.success;
            cancelled = verifyImage.cancelled;
            network_id = verifyImage.network_id;
            material_id = verifyImage.material_id;
            checksumExpected = verifyImage.checksumExpected;
            // checksumReturned is zeroed rather than copied, so the new object starts from 0
            // whatever the source held. Every other value, and the list and worker references,
            // carry over.
            checksumReturned = 0;
            code = verifyImage.code;
            commsfailed = verifyImage.commsfailed;
            areFailures = verifyImage.areFailures;
            delay = verifyImage.delay;
            retry = verifyImage.retry;            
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

        internal void ClearList()
        {
            LastInstruction = 0;
            InstructionList = new List<Instructions>();
            InstructionList.Clear();
        }

        internal void Cancel()
        {
            if (worker != null)
            {
                worker.CancelAsync();
            }
            cancelled = true;
        }

        internal void Reset()
        {
            // pauseGST is set before the flags are cleared; Reset never sets it back to false.
            parentSerial.pauseGST = true;
            areFailures = false;
            cancelled = false;
            ClearList();
            if (worker != null)
            {
                worker.Dispose();
                worker = null;
            }
        }
    }
}
