/*
 * Holds the state for uploading images over an RS232 link on two BackgroundWorkers, workerSFT and
 * workerData. It tracks progress with the LastImage, LastGrader and LastData counters, a broadcast
 * flag and count, and status flags. The constructor takes the timeout, delay and retry count from
 * Settings. ClearList rewinds the counters and empties the image list, and Cancel asks both
 * workers to stop. Reset does that clearing and also clears the failure flags and disposes both
 * workers. Each Images entry carries one image's string data, its ListGraders, identifiers and a
 * checksumExpected.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;

namespace PriroZa.COM
{
    internal class InstructionImageUpload : IDisposable
    {
        internal string network_id = string.Empty;
        internal string material_id = string.Empty;
        internal int materialid = 0;
        internal string code = string.Empty;
        internal int LastImage = 0;
        internal int LastGrader = 0;
        internal int LastData = 0;
        internal int TotalImages = 0;
        internal int TotalGraders = 0;
        internal bool RequireBroadcast = true;
        internal int DataEntriesBroadcasted = 0;
        internal bool success = false;
        internal bool cancelled = false;
        internal bool commsfailed = false;
        internal bool areFailures = false;
        internal bool working = false;

        internal BackgroundWorker workerSFT;
        internal BackgroundWorker workerData;
        internal RS232 parentSerial;
        internal int delay;
        internal int retry;

        internal List<Images> InstructionList;
        internal List<GraderList> Graders;

        internal Image image;

        //Constructors

        public InstructionImageUpload(RS232 serial)
        {
            parentSerial = serial;
            // Writes to the shared RS232 object, so the timeout applies to every other holder of
            // that same instance, not just this upload.
            parentSerial.CmdTimeOut = Settings.generalTimeout;
            delay = Settings.generalDelay;
            retry = Settings.imgRetry;
        }

        /// <summary>
        /// materialid, TotalImages, TotalGraders, working and image are not copied and keep their
        /// defaults (0, false, null) in the new object. The list, grader and worker references are
        /// shared.
        /// </summary>
        public InstructionImageUpload(InstructionImageUpload uploadImage)
        {
            workerSFT = uploadImage.workerSFT;
            workerData = uploadImage.workerData;
            parentSerial = uploadImage.parentSerial;
            InstructionList = uploadImage.InstructionList;
            Graders = uploadImage.Graders;
            LastImage = uploadImage.LastImage;
            LastGrader = uploadImage.LastGrader;
            LastData = uploadImage.LastData;
            RequireBroadcast = uploadImage.RequireBroadcast;
            DataEntriesBroadcasted = uploadImage.DataEntriesBroadcasted;
            success = uploadImage.success;
            cancelled = uploadImage.cancelled;
            network_id = uploadImage.network_id;
            material_id = uploadImage.material_id;
            code = uploadImage.code;
            commsfailed = uploadImage.commsfailed;
            areFailures = uploadImage.areFailures;
            delay = uploadImage.delay;
            retry = uploadImage.retry;
        }

        //Methods

        public void Dispose()
        {
            if (workerSFT != null)
            {
                workerSFT.Dispose();
                workerSFT = null;
            }
            if (workerData != null)
            {
                workerData.Dispose();
                workerData = null;
            }            
        }

        internal void ClearList()
        {
            LastImage = 0;
            LastGrader = 0;
            LastData = 0;
            // RequireBroadcast returns to its initial value, true, alongside the counters; Graders
            // is not touched here.
            RequireBroadcast = true;
            DataEntriesBroadcasted = 0;
            InstructionList = new List<Images>();
            InstructionList.Clear();
        }

        internal void Cancel()
        {
            if (workerSFT != null)
            {
                workerSFT.CancelAsync();
            }
            if (workerData != null)
            {
                workerData.CancelAsync();
            }
            cancelled = true;
        }

        internal void Reset()
        {
            // Sets pauseGST on the shared serial object before anything else; Reset never sets it
            // back to false.
            parentSerial.pauseGST = true;
            areFailures = false;
            cancelled = false;
            ClearList();
            if (workerSFT != null)
            {
                workerSFT.Dispose();
                workerSFT = null;
            }
            if (workerData != null)
            {
                workerData.Dispose();
                workerData = null;
            }
        }
    }

    /// <summary>
    /// One image entry: its string data in imageData, the graders in ListGraders, identifiers, name
    /// and file size, and a checksumExpected that starts at 0.
    /// </summary>
    internal class Images
    {
        internal int checksumExpected = 0;

        internal List<GraderList> ListGraders;        
        internal List<string> imageData;
        internal int material_id;
        internal int materialid;
        internal string code;
        internal string name;
        internal long filesize;


    }
}
