/*
 * Adds a new material (material_id 0) or edits an existing one: Load fills the controls from
 * DAL.Materials, and the save button writes them back through AddMaterial or EditMaterial and then
 * closes. Picking an image goes through fileSelect, whose FileOk handler resizes the file and sets
 * updateImage, either by comparing checksums or by writing a JPEG to the materials folder,
 * depending on the server row's image checksum type. The tare spinner is passed through
 * COM.UI.RoundUpToNearestIntervalSettings on each change and on validation, and ValidateForm
 * checks it against the calibration again before saving. The caller reads saved and material_id
 * after the form closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace PriroZa
{
    partial class ManageMaterialsEdit : Form
    {
        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// The first open form, cast to Main; only its ServersStartedGet is read, to decide whether
        /// stock may be edited.
        /// </summary>
        private Main parent;
        /// <summary>
        /// Used only by AddMaterial, so it matters only when a new material is created.
        /// </summary>
        internal int material_category_id = 0;
        /// <summary>
        /// Zero selects add mode; after a new material is saved it is replaced with
        /// DAL.Materials.GetNewest() so the caller can find the new row.
        /// </summary>
        internal int material_id = 0;
        private OpenFileDialog fileSelect;
        /// <summary>
        /// When false, EditMaterial receives null for both image sizes.
        /// </summary>
        private bool updateImage = false;
        internal bool saved = false;
        /// <summary>
        /// Checksum of the stored image, left at 0 for a new material; compared against the current
        /// image by btnClear_Click and by FileOk when the checksum type is 0.
        /// </summary>
        private int checksumOLD = 0;
        /// <summary>
        /// The tare as loaded, so save can report whether the tare changed.
        /// </summary>
        private decimal tareOLD = 0.000M;
        public ManageMaterialsEdit(int inmaterial_id, int inmaterial_category_id)
        {
            _log.Debug(".ManageMaterialsEdit()");
            material_id = inmaterial_id;
            material_category_id = inmaterial_category_id;
            InitializeComponent();
            parent = (Main)Application.OpenForms[0];
        }

        private void ManageMaterialsEdit_Load(object sender, EventArgs e)
        {
            _log.Debug(".ManageMaterialsEdit_Load(sender:" + sender + ",e:" + e + ")");

            // The spinner arrows step by the calibration interval rather than the designer's fixed
            // increment.
            nm_tare.Increment = Settings.CalibrationGram;

            updateImage = false;
            if (material_id == 0)
            {
                materialHeader.ValuesPrimary.Heading = "Add Material";
                txtCode.Text = string.Empty;
                txtDescription.Text = string.Empty;
                nmStock.Enabled = true;
                nmStock.Value = 0;
                nm_tare.Value = 0;
                imgMaterial.Image = Properties.Resources.placeholder;
                lblMaterialLastModified.Visible = false;
            }
            else
            {
                materialHeader.ValuesPrimary.Heading = "Edit Material";
                DataRow srow = DAL.Materials.GetByIDRow(material_id);
                txtCode.Text = srow["material_code"].ToString();
                txtDescription.Text = srow["material_description"].ToString();
                nmStock.Value = int.Parse(srow["stock_left"].ToString());
                // Stock can be changed only while the servers are stopped, as the secondary
                // heading states.
                nmStock.Enabled = !parent.ServersStartedGet;
                nm_tare.Text = srow["tare_weight"].ToString();
                // A null image column is DBNull, whose ToString gives an empty string, so a
                // material without an image keeps the placeholder.
                if (!string.IsNullOrEmpty(srow["material_image"].ToString()))
                {
                    byte[] imageBytes = (byte[])srow["material_image"];
                    imgMaterial.Image = COM.Globals.byteArrayToImage(imageBytes);
                }
                lblMaterialLastModified.Text = srow["modified_datetime"].ToString();
                lblMaterialLastModified.Visible = true;

                checksumOLD = COM.Globals.intParseNullZero(srow["checksum"].ToString());
                tareOLD = decimal.Parse(srow["tare_weight"].ToString());
            }
            // Replaces the designer's filter with one built from the installed GDI+ encoders: "All
            // Files" first, then one entry per encoder, then a combined "Image Files" entry.
            System.Drawing.Imaging.ImageCodecInfo[] ImageCodecs = System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders();
            string sep = "|";
            string types = "";
            int j = 2;
            // Start with the all files filter
            fileSelect.Filter = string.Format("{0}{1}{2} ({3})|{3}", "", "", "All Files", "*.*");
            // append the codec types
            foreach (System.Drawing.Imaging.ImageCodecInfo codec in ImageCodecs)
            {
                // Drops the first eight characters of the codec name, e.g. "Built-in JPEG Codec"
                // becomes "JPEG Files".
                string desc = codec.CodecName.Substring(8).Replace("Codec", "Files").Trim();
                fileSelect.Filter = String.Format("{0}{1}{2} ({3})|{3}", fileSelect.Filter, sep, desc, codec.FilenameExtension);
                types = types + ";" + codec.FilenameExtension;
                j++;
            }
            // add on the "all image types"
            fileSelect.Filter = String.Format("{0}{1}{2} ({3})|{3}", fileSelect.Filter, sep, "Image Files", types.Substring(1));
            // j starts at 2 and grows once per encoder, so with five encoders it ends at 7, the
            // 1-based index of the final "Image Files" entry, which the dialog then preselects.
            fileSelect.FilterIndex = j;
        }

        /// <summary>
        /// Checks code, description and tare in that order; the first failure shows a warning,
        /// focuses its control and returns false.
        /// </summary>
        private bool ValidateForm()
        {
            if (string.IsNullOrEmpty(txtCode.Text))
            {
                COM.UI.ShowMessageBox("Please enter a Code!", "Code required", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtCode.Focus();
                return false;
            }
            else if (string.IsNullOrEmpty(txtDescription.Text))
            {
                COM.UI.ShowMessageBox("Please enter a Description!", "Description required", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtDescription.Focus();
                return false;
            }
            else if (decimal.Parse(nm_tare.Text) % Settings.CalibrationGram != 0)
            {
                COM.UI.ShowMessageBox("Please enter a Tare Weight accurate to your Calibration of " + Settings.CalibrationGramString + "kg!", "Invalid Tare Weight", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                nm_tare.Focus();
                return false;
            }
            else
            {
                // Copies the typed text into Value, so save uses what is shown even if the spinner
                // has not committed it yet.
                nm_tare.Value = decimal.Parse(nm_tare.Text);
            }
            return true;
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnSave_Click(sender:" + sender + ",e:" + e + ")");
            if (!ValidateForm())
                return;

            switch (material_id)
            {
                case 0:
                    // Both sizes, 150 and 75, are always stored for a new material, even when the
                    // image is the placeholder.
                    DAL.Materials.AddMaterial(txtCode.Text, txtDescription.Text, int.Parse(nmStock.Value.ToString()), material_category_id, COM.Globals.GetImage(imgMaterial.Image, 150), COM.Globals.GetImage(imgMaterial.Image, 75), nm_tare.Value);
                    material_id = DAL.Materials.GetNewest();
                    break;
                default:
                    // The arguments passed after the tare are whether stock may be written
                    // (servers stopped), whether to write the images, and whether the tare differs
                    // from the loaded value.
                    DAL.Materials.EditMaterial(material_id, txtCode.Text, txtDescription.Text, int.Parse(nmStock.Value.ToString()), updateImage ? COM.Globals.GetImage(imgMaterial.Image, 150) : null, updateImage ? COM.Globals.GetImage(imgMaterial.Image, 75) : null, nm_tare.Value, !parent.ServersStartedGet, updateImage, (tareOLD != nm_tare.Value));
                    break;
            }
            // saved is set before Close so the caller can read the outcome after the dialog
            // closes.
            saved = true;
            Close();
        }

        private void fileSelect_FileOk(object sender, CancelEventArgs e)
        {
            _log.Debug(".fileSelect_FileOk(sender:" + sender + ",e:" + e + ")");


            Image newImage;
            try
            {
                // The picked file is reduced to 150 and re-encoded as JPEG before it is shown; the
                // file and the images between are released.
                using (Image picked = Image.FromFile(fileSelect.FileName))
                using (Image resized = COM.Globals.ResizeImage(picked,150))
                    newImage = COM.Globals.getImageJpeg(resized);
                imgMaterial.Image = newImage;
            }
            catch
            {
                COM.UI.ShowMessageBox("Please select a valid Image file.", "Invalid Image File", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Server row 1 decides how image changes are detected.
            DataRow srow = DAL.Warehouse.GetServer(1);
            int imgType = int.Parse(srow[Constants.STR_DB_servers_imgChkSumType].ToString());
            switch (imgType)
            {
                // Type 0 marks the image for saving only when its checksum differs from the stored
                // one.
                case 0: updateImage = (checksumOLD != COM.Globals.CheckSumImage(imgMaterial.Image)); break;
                default:
                    string SaveLocation = COM.Globals.MaterialsFolder + "/";
                    if (!System.IO.Directory.Exists(SaveLocation))
                    {
                        System.IO.Directory.CreateDirectory(SaveLocation);
                    }

                    Bitmap newImg = (Bitmap)imgMaterial.Image;
                    // Round-trips the image through GetImage at size 150 before the file is
                    // written.
                    newImg = (Bitmap)COM.Globals.byteArrayToImage(COM.Globals.GetImage(newImg ,150));
                    System.Drawing.Imaging.ImageCodecInfo[] Info = System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders();

                    System.Drawing.Imaging.ImageCodecInfo myImageCodecInfo = null;
                    // Keeps the last encoder whose MIME type is image/jpeg.
                    foreach (System.Drawing.Imaging.ImageCodecInfo ice in Info)
                    {
                        if (ice.MimeType == "image/jpeg")
                            myImageCodecInfo = ice;
                    }

                    System.Drawing.Imaging.EncoderParameters myEncoderParameters = new System.Drawing.Imaging.EncoderParameters();

                    // The parameterless EncoderParameters holds one slot, which is set to quality
                    // 20.
                    myEncoderParameters.Param[0] = new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 20L);
                    // The file name uses the current material_id, which is still 0 while a new
                    // material is being added.
                    newImg.Save(SaveLocation + "grader_" + material_id + ".jpg", myImageCodecInfo, myEncoderParameters);

                    updateImage = true;
                    break;
            }

        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnImport_Click(sender:" + sender + ",e:" + e + ")");
            // The dialog result is not checked; all work happens in fileSelect_FileOk.
            fileSelect.ShowDialog();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnCancel_Click(sender:" + sender + ",e:" + e + ")");
            saved = false;
            Close();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnClear_Click(sender:" + sender + ",e:" + e + ")");
            imgMaterial.Image = Properties.Resources.placeholder;
            // Clearing counts as a change only when the placeholder's checksum differs from the
            // stored one.
            updateImage = (checksumOLD != COM.Globals.CheckSumImage(imgMaterial.Image));
        }

        private void imgMaterial_MouseClick(object sender, MouseEventArgs e)
        {
            // A right click clears the image; any other button opens the import dialog.
            if (e.Button == MouseButtons.Right)
            {
                btnClear_Click(sender, e);
                return;
            }
            btnImport_Click(sender, e);
        }

        /// <summary>
        /// Rounds the tare to the calibration interval when focus leaves the spinner.
        /// </summary>
        private void nm_tare_Validating(object sender, CancelEventArgs e)
        {
            nm_tare.Value = COM.UI.RoundUpToNearestIntervalSettings(nm_tare);
        }

        /// <summary>
        /// The same rounding on each value change, so arrow steps and typed values both end up on
        /// the interval.
        /// </summary>
        private void nm_tare_ValueChanged(object sender, EventArgs e)
        {
            nm_tare.Value = COM.UI.RoundUpToNearestIntervalSettings(nm_tare);
        }
    }
}
