/*
 * Builds a list of upload jobs, one for each material image and each grader that lacks that image,
 * then sends each job to its grader over the serial link and records the result. Targets refreshes
 * the image library and reads the checksum type of server 1 before building any job. Each
 * material's JPEG is turned into grader hex and cut into fixed-length lines. Send opens one
 * InstructionImageUpload per server the first time that server is used, streams the lines and
 * compares the checksum the grader returns. Done releases those per-server uploads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using PriroZa.COM;
using PriroZa.DAL;

namespace PriroZa
{
    /// <summary>
    /// Transfers every material image to the graders that lack it, or hold it with another
    /// checksum, then reads each grader's checksum of it back. GST polling of the servers used is
    /// paused while it runs and released after.
    /// </summary>
    internal class InstructionsImage : InstructionsDialog
    {
        /// <summary>Hex characters a data line.</summary>
        internal const int INT_LineLength = 200;

        /// <summary>
        /// One upload object for each server id, created on that server's first Send and kept until
        /// Done disposes it, so each server is reset only once per run.
        /// </summary>
        private readonly Dictionary<int, InstructionImageUpload> uploads = new Dictionary<int, InstructionImageUpload>();
        /// <summary>
        /// Read in Targets and used by every Send, so Targets must run before any Send.
        /// </summary>
        private int checksumType;

        public InstructionsImage() : base("Transfer Images", "Transfers the material images to the Graders that do not hold them.", false) { }

        protected internal override List<Work> Targets()
        {
            List<Work> list = new List<Work>();
            // The image library is refreshed and the materials exported before the materials table
            // is read, so the grader lists and checksums below are current.
            Materials.UpdateGraderImageLibrary();
            Globals.exportMaterials();
            checksumType = int.Parse(Warehouse.GetServer(1)["imgChksumType"].ToString());
            foreach (DataRow m in Materials.GetAll("", false).Rows)
            {
                int material_id = int.Parse(m["material_id"].ToString());
                // Materials that every grader already holds are skipped here, before their image
                // bytes are read.
                DataTable graders = Materials.GetGradersWithOutImages(Main.session_id, material_id).Tables[0];
                if (graders.Rows.Count == 0)
                    continue;
                // The whole image is converted once for each material and shared by all of that
                // material's graders.
                string hex = Globals.toGraderHex(Globals.readImageMaterialJpegBytes(material_id));
                Images image = new Images { material_id = material_id, code = m["material_code"].ToString(), imageData = new List<string>(), checksumExpected = Globals.intParseNullZero(m["checksum"].ToString()) };
                // Cuts the hex into lines of INT_LineLength characters, with a shorter last line;
                // for example, 450 characters give lines of 200, 200 and 50.
                for (int i = 0; i < hex.Length; i += INT_LineLength)
                    image.imageData.Add(hex.Substring(i, Math.Min(INT_LineLength, hex.Length - i)));
                // One job for each grader that lacks the image; all of these jobs point at the
                // same Images object.
                foreach (DataRow g in graders.Rows)
                    list.Add(new Work { grader = int.Parse(g["network_id"].ToString()), server = int.Parse(g["server_id"].ToString()), item = image.code, data = image });
            }
            return list;
        }

        protected override bool Send(RS232 serial, Work w)
        {
            Images image = (Images)w.data;
            // The first job for a server creates its upload and resets it before any image is sent
            // through that server.
            if (!uploads.ContainsKey(w.server))
            {
                uploads[w.server] = new InstructionImageUpload(serial);
                uploads[w.server].Reset();
            }
            // ImageStart is told how many lines will follow; if it fails, no data lines are sent
            // and the job counts as failed.
            if (!serial.ImageStart(w.grader, image.material_id, image.imageData.Count))
                return false;
            // Lines go out in order, and each one carries its index i.
            for (int i = 0; i < image.imageData.Count; i++)
                serial.ImageData(w.grader, image.material_id, i, image.imageData[i]);

            InstructionImageVerify verify = new InstructionImageVerify(serial) { network_id = w.grader.ToString(), material_id = image.material_id.ToString(), checksumExpected = image.checksumExpected };
            verify.checksumReturned = serial.ImageChecksum(w.grader, image.material_id, checksumType);
            // The expected checksum is stored for the grader first, and the grader's returned
            // checksum is then recorded as the acknowledgement.
            Materials.UpdateGraderChecksum(verify.material_id, verify.network_id, verify.checksumExpected);
            Materials.UpdateImageAckReceived(verify.checksumReturned.ToString(), image.material_id, w.grader);
            verify.success = verify.checksumReturned == verify.checksumExpected;
            // On a mismatch, the grader's stored checksum is overwritten with the value it
            // returned, so the stored value is the one the grader reported.
            if (!verify.success)
                Materials.UpdateGraderChecksum(verify.material_id, verify.network_id, verify.checksumReturned);
            return verify.success;
        }

        protected override void Done()
        {
            // Turns GST polling back on for each server that was used, then disposes its upload.
            foreach (InstructionImageUpload upload in uploads.Values)
            {
                upload.parentSerial.pauseGST = false;
                upload.Dispose();
            }
            // Emptied so that a later run creates and resets fresh uploads.
            uploads.Clear();
        }
    }
}
