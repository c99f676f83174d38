/*
 * Dialog form that creates or edits one pack instruction record. On Load it builds a material list
 * that feeds three image galleries, then fills every field from the stored row for a non-zero id,
 * or sets defaults for a new one. Picking a material, or changing the tare offset, a count, a
 * weighings value or an include box, recomputes a read-only total tare. Save runs ValidateForm,
 * then inserts or updates through PackLibrary and sets saved and addedID, which the caller reads
 * after Close. Weight spinners are rounded to calibration steps whenever they change and again
 * when they lose focus.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using log4net;
using System.Reflection;
using System.Data;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Ribbon;
using PriroZa.COM;
using PriroZa.DAL;

namespace PriroZa
{
    internal class ManagePackInstructionsEdit : Form
    {
        #region Variables
        /// <summary>
        /// One logger per type, taken from the declaring class, so every Debug line below is tagged
        /// with this form's name.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Built by LoadMaterials in material_code order; each item's key equals its position here
        /// and in imageList1, which is how a gallery index is turned back into a material.
        /// </summary>
        List<MaterialItem> listMaterial;
        /// <summary>
        /// Material currently chosen in each of the three galleries; their ids are what Insert and
        /// Update store, and their tare fills the matching tare box.
        /// </summary>
        MaterialItem itemMaterial1, itemMaterial2, itemMaterial3;
        /// <summary>
        /// Set to true only after a successful Insert or Update; Load resets it to false, so Cancel
        /// or closing the window leaves it false.
        /// </summary>
        internal bool saved = false;
        /// <summary>
        /// Id of the newly inserted record, fetched after Insert; stays 0 for edits and cancels.
        /// </summary>
        internal int addedID = 0;
        /// <summary>
        /// Zero means a new instruction; any other value is the record that Load reads and Save
        /// updates.
        /// </summary>
        private int pack_id = 0;
        /// <summary>
        /// Checksum read with the record; it is passed to Update and compared with the value Update
        /// returns.
        /// </summary>
        private int checksumOLD = 0;

        private KryptonTextBox txtCultivar;
        private KryptonHeaderGroup categoriesHeader;
        private KryptonNumericUpDown nm_berry_size_max;
        private KryptonNumericUpDown nm_berry_size_min;
        private ImageList imageList1;
        private KryptonTextBox product_name_textbox;
        private KryptonNumericUpDown nm_berry_weight;
        private KryptonNumericUpDown nm_lockout_range;
        private KryptonNumericUpDown nm_tare;
        private KryptonNumericUpDown nm_unit_weight;
        private KryptonNumericUpDown nm_lim_high;
        private KryptonNumericUpDown nm_lim_low;
        private KryptonNumericUpDown nm_lockoutdelay;
        private KryptonNumericUpDown nmUnitsPerPallet;
        private ButtonSpecHeaderGroup btnSave;
        private ButtonSpecHeaderGroup btnCancel;
        private KryptonNumericUpDown nmBonusCents;
        private KryptonCheckBox chkInclude3;
        private KryptonGroupBox boxMaterial3;
        private KryptonGallery galImages3;
        private KryptonGroupBox boxMaterial2;
        private KryptonCheckBox chkInclude2;
        private KryptonGallery galImages2;
        private KryptonGroupBox boxMaterial1;
        private KryptonNumericUpDown nmCount1;
        private KryptonCheckBox chkInclude1;
        private KryptonGallery galImages1;
        private KryptonTextBox txtTareTotal;
        private KryptonTextBox txtTare3;
        private KryptonTextBox txtTare2;
        private KryptonTextBox txtTare1;
        private KryptonLabel lblLastModified;
        private KryptonNumericUpDown nmWeighs3;
        private KryptonNumericUpDown nmCount3;
        private KryptonNumericUpDown nmWeighs2;
        private KryptonNumericUpDown nmCount2;
        private KryptonNumericUpDown nmWeighs1;
        private KryptonLabel lblBonus1;
        private KryptonLabel lblBonus2;
        private KryptonNumericUpDown nmUnitsPerScan;
        private IContainer components = null;
        #endregion

        #region Constructor
        /// <summary>
        /// The id is stored before InitializeComponent, and Load, which reads it, only runs once
        /// the form is shown.
        /// </summary>
        public ManagePackInstructionsEdit(int in_pack_id)
        {
            _log.Debug(".ManagePackInstructionsEdit(in_pack_id:" + in_pack_id + ")");

            this.pack_id = in_pack_id;
            InitializeComponent();
        }
        #endregion

        #region Functions
        /// <summary>
        /// Rebuilds listMaterial from Materials.GetAll sorted by material_code and adds each
        /// thumbnail to imageList1 under its id as the key. Because images are appended in the same
        /// order as key values, with three rows the galleries show indexes 0, 1 and 2, and index 1
        /// maps back to the item with key 1.
        /// </summary>
        private void LoadMaterials()
        {
            listMaterial = new List<MaterialItem>();

            MaterialItem item;
            int key = 0;

            DataTable dt = Materials.GetAll("material_code",true);
            foreach (DataRow dr in dt.Rows)
            {
                item = new MaterialItem();
                item.key = key;
                item.id = int.Parse(dr["material_id"].ToString());
                imageList1.Images.Add(item.id.ToString(), Globals.byteArrayToImage((byte[])dr["thumb"]));
                item.code           = dr["material_code"].ToString();
                item.description    = dr["material_description"].ToString();
                // The row with id 0 gets a tare of 0 without tare_weight being read at all.
                if (item.id == 0)
                {
                    item.tare = 0;
                }
                else
                {
                    // tare_weight must hold text that decimal.Parse accepts; a DBNull value
                    // becomes an empty string and the parse throws.
                    item.tare = decimal.Parse(dr["tare_weight"].ToString());
                }

                key++;
                listMaterial.Add(item);
            }
        }
        /// <summary>
        /// Total shown in txtTareTotal is the tare offset plus each slot's contribution. For
        /// example, an offset of 0.050, slot 1 included with count 4 at 0.025, and the other slots
        /// not included give 0.050 + 0.100 = 0.150, shown as "0.150" because of the three-decimal
        /// format.
        /// </summary>
        private void UpdateTotalTare()
        {
            decimal total = this.nm_tare.Value;
            total += CalculateMaterialTareWeight(chkInclude1, nmCount1, txtTare1);
            total += CalculateMaterialTareWeight(chkInclude2, nmCount2, txtTare2);
            total += CalculateMaterialTareWeight(chkInclude3, nmCount3, txtTare3);

            this.txtTareTotal.Text = string.Format("{0:0.000}", total);
        }

        /// <summary>
        /// A slot adds count × tare only when its include box is checked and its count is above
        /// zero; otherwise it adds 0. The tare text is parsed only in that case, so an empty tare
        /// box is harmless while the slot is not included.
        /// </summary>
        private static decimal CalculateMaterialTareWeight(KryptonCheckBox include, KryptonNumericUpDown count, KryptonTextBox weight)
        {
            decimal result = 0;
            if (include.Checked && count.Value > 0)
            {
                result = (count.Value * decimal.Parse(weight.Text));
            }

            return result;
        }
        #endregion

        #region EventHandling
        private void ManagePackInstructionsEdit_Load(object sender, EventArgs e)
        {
            _log.Debug(".ManagePackInstructionsEdit_Load(sender:" + sender + ",e:" + e + ")");

            /// 
            /// Set the Increments
            /// 
            nm_tare.Increment             = Settings.CalibrationGram;
            // Together with nm_tare on the line above, these spinners step by
            // Settings.CalibrationGram, so the arrow buttons move each weight by one calibration
            // step.
            nm_lim_low.Increment          = Settings.CalibrationGram;
            nm_lim_high.Increment         = Settings.CalibrationGram;
            nm_lockout_range.Increment    = Settings.CalibrationGram;
            nm_unit_weight.Increment      = Settings.CalibrationGram;
            
            // Reset on every load so a caller never sees a result left over from an earlier save.
            this.saved   = false;
            this.addedID = 0;

            // The bonus controls are only hidden; nmBonusCents is still passed to Insert and
            // Update whatever this setting is.
            this.lblBonus1.Visible = Settings.BonusPerPackInstruction;
            this.lblBonus2.Visible = Settings.BonusPerPackInstruction;
            this.nmBonusCents.Visible = Settings.BonusPerPackInstruction;

            /// 
            /// Load Material info into the gallery images
            /// 

            LoadMaterials();

            DataRow dr;

            // A non-zero id means edit mode, so every field is filled from the stored row.
            if (this.pack_id != 0)
            {
                this.categoriesHeader.ValuesPrimary.Heading = "Edit Package Instruction";

                dr = PackLibrary.GetByID(this.pack_id);

                product_name_textbox.Text = dr["product_name"].ToString();
                // Each column is read through ToString and parsed, so it must hold text in a form
                // int.Parse, decimal.Parse or bool.Parse accepts; an empty or null column throws
                // here.
                nm_berry_size_min.Value = int.Parse(dr["berry_size_min"].ToString());
                nm_berry_size_max.Value = int.Parse(dr["berry_size_max"].ToString());
                nm_berry_weight.Value = decimal.Parse(dr["berry_weight"].ToString());
                this.txtCultivar.Text = dr["inventory"].ToString();
                nmUnitsPerPallet.Value = int.Parse(dr["unitsperpallet"].ToString());
                nmUnitsPerScan.Value = int.Parse(dr["unitsperscan"].ToString());
                nm_lim_low.Value = decimal.Parse(dr["lim_low"].ToString());
                nm_lim_high.Value = decimal.Parse(dr["lim_high"].ToString());
                nm_lockout_range.Value = decimal.Parse(dr["lockout_range"].ToString());
                nm_tare.Value = decimal.Parse(dr["tare"].ToString());
                nm_lockoutdelay.Value = int.Parse(dr["lockout_delay"].ToString());
                nm_unit_weight.Value = decimal.Parse(dr["unit_weight"].ToString());
                nmBonusCents.Value = int.Parse(dr["bonus_cents_per_instruction"].ToString());

                // Every stored image id must match a loaded material, because the Find result is
                // used at once without a check. Setting SelectedIndex also raises Image1Selected,
                // which fills txtTare1 before the counts and include boxes below are set.
                itemMaterial1   = listMaterial.Find(x => x.id == int.Parse(dr["image1_id"].ToString()));
                galImages1.SelectedIndex = itemMaterial1.key;
                txtTare1.Text   = itemMaterial1.tare.ToString();
                boxMaterial1.Values.Description = string.Format("{0} - {1}", itemMaterial1.code, itemMaterial1.description);

                itemMaterial2   = listMaterial.Find(x => x.id == int.Parse(dr["image2_id"].ToString()));
                this.galImages2.SelectedIndex = itemMaterial2.key;
                txtTare2.Text   = itemMaterial2.tare.ToString();
                boxMaterial2.Values.Description = string.Format("{0} - {1}", itemMaterial2.code, itemMaterial2.description);

                itemMaterial3   = listMaterial.Find(x => x.id == int.Parse(dr["image3_id"].ToString()));
                this.galImages3.SelectedIndex = itemMaterial3.key;
                txtTare3.Text   = itemMaterial3.tare.ToString();
                boxMaterial3.Values.Description = string.Format("{0} - {1}", itemMaterial3.code, itemMaterial3.description);

                // Counts are set while the include boxes still hold their designer value, and the
                // tare boxes are already filled. This order matters: when the include boxes are
                // checked just below, their handlers recompute the total and parse those tare
                // boxes.
                nmCount1.Value  = (int.Parse(dr["material1_count"].ToString()));
                nmCount2.Value  = (int.Parse(dr["material2_count"].ToString()));
                nmCount3.Value  = (int.Parse(dr["material3_count"].ToString()));

                nmWeighs1.Value = int.Parse(dr["material1_weighs"].ToString());
                nmWeighs2.Value = int.Parse(dr["material2_weighs"].ToString());
                nmWeighs3.Value = int.Parse(dr["material3_weighs"].ToString());

                chkInclude1.Checked = bool.Parse(dr["material1_include_tare"].ToString());
                chkInclude2.Checked = bool.Parse(dr["material2_include_tare"].ToString());
                chkInclude3.Checked = bool.Parse(dr["material3_include_tare"].ToString());

                // A record marked weighed locks the unit weight spinner.
                nm_unit_weight.Enabled = !bool.Parse(dr["weighed"].ToString());
                this.lblLastModified.Text = dr["modified_datetime"].ToString();
                this.checksumOLD = int.Parse(dr["checksum"].ToString());

                // Recomputes once all fields are loaded, because the change handlers fired during
                // loading saw partial data.
                UpdateTotalTare();
            }
            else
            {
                this.categoriesHeader.ValuesPrimary.Heading = "New Package Instruction";
                // New records start on the first material in code order; setting the index raises
                // the ImageNSelected handlers, which fill each tare box and description.
                this.galImages1.SelectedIndex = 0;
                this.galImages2.SelectedIndex = 0;
                this.galImages3.SelectedIndex = 0;
                // One unit per scan is the default for a new record and is also the spinner's
                // minimum.
                this.nmUnitsPerScan.Value = 1;
                UpdateTotalTare();
            }
        }

        /// <summary>
        /// Maps the gallery index back to a material through its key, then refreshes slot 1's tare
        /// text, caption and the total.
        /// </summary>
        private void Image1Selected(object sender, EventArgs e)
        {
            _log.Debug(".Image1Selected(sender:" + sender + ",e:" + e + ")");

            itemMaterial1 = listMaterial.Find(x => x.key == galImages1.SelectedIndex);
            this.txtTare1.Text = itemMaterial1.tare.ToString();
            boxMaterial1.Values.Description = string.Format("{0} - {1}", itemMaterial1.code, itemMaterial1.description);

            UpdateTotalTare();

        }
        private void Image2Selected(object sender, EventArgs e)
        {
            _log.Debug(".Image2Selected(sender:" + sender + ",e:" + e + ")");

            itemMaterial2 = listMaterial.Find(x => x.key == galImages2.SelectedIndex);
            this.txtTare2.Text = itemMaterial2.tare.ToString();
            boxMaterial2.Values.Description = string.Format("{0} - {1}", itemMaterial2.code, itemMaterial2.description);

            UpdateTotalTare();
        }
        private void Image3Selected(object sender, EventArgs e)
        {
            _log.Debug(".Image3Selected(sender:" + sender + ",e:" + e + ")");

            itemMaterial3 = listMaterial.Find(x => x.key == galImages3.SelectedIndex);
            this.txtTare3.Text = itemMaterial3.tare.ToString();
            boxMaterial3.Values.Description = string.Format("{0} - {1}", itemMaterial3.code, itemMaterial3.description);

            UpdateTotalTare();
        }

        #region SaveAndClose
        /// <summary>
        /// Checks run in a fixed order; the first failure shows one message, moves focus to the
        /// offending control and returns false, so each click of Save reports at most one problem.
        /// Limits and weights must be exact multiples of the calibration step. For example, with a
        /// step of 0.005, a low limit of 1.237 leaves 0.002 and is rejected, while 1.235 passes.
        /// </summary>
        private bool ValidateForm()
        {
            ///
            /// validations
            /// 
            if (string.IsNullOrEmpty(product_name_textbox.Text))
            {
                UI.ShowMessageBox("Please enter a Name!", "Name required", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                product_name_textbox.Focus();
                return false;
            }
            // The low-limit step check comes before the high-above-low check, so a high limit
            // equal to the low limit is reported only once the low limit is on a step.
            if (nm_lim_low.Value <= 0)
            {
                UI.ShowMessageBox("Please enter a Low Limit above zero!", "Low Limit required", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                nm_lim_low.Focus();
                return false;
            }
            if (nm_lim_high.Value <= 0)
            {
                UI.ShowMessageBox("Please enter a High Limit above zero!", "High Limit required", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                nm_lim_high.Focus();
                return false;
            }
            if (decimal.Parse(nm_lim_low.Text) % Settings.CalibrationGram != 0)
            {
                UI.ShowMessageBox("Please enter a Low Limit accurate to your Calibration of " + Settings.CalibrationGramString + "kg!", "Invalid Low Limit", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                nm_lim_low.Focus();
                return false;
            }
            if (nm_lim_high.Value <= nm_lim_low.Value)
            {
                UI.ShowMessageBox("Please enter a High Limit that exceeds the Low Limit!", "High Limit > Low Limit", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                nm_lim_high.Focus();
                return false;
            }
            if (decimal.Parse(nm_lim_high.Text) % Settings.CalibrationGram != 0)
            {
                UI.ShowMessageBox("Please enter a High Limit accurate to your Calibration of " + Settings.CalibrationGramString + "kg!", "Invalid High Limit", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                nm_lim_high.Focus();
                return false;
            }
            if (nm_unit_weight.Value <= 0)
            {
                UI.ShowMessageBox("Please enter a Unit Weight above zero!", "Unit Weight required", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                nm_unit_weight.Focus();
                return false;
            }
            if (decimal.Parse(nm_unit_weight.Text) % Settings.CalibrationGram != 0)
            {
                UI.ShowMessageBox("Please enter a Unit Weight accurate to your Calibration of " + Settings.CalibrationGramString + "kg!", "Invalid Unit Weight", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                nm_unit_weight.Focus();
                return false;
            }
            if (nm_berry_weight.Value <= 0)
            {
                UI.ShowMessageBox("Please enter a Berry Weight above zero!", "Berry Weight required", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                nm_berry_weight.Focus();
                return false;
            }
            // The tare offset has no check for being above zero, only the step check; berry weight
            // is checked for sign but not for step.
            if (decimal.Parse(nm_tare.Text) % Settings.CalibrationGram != 0)
            {
                UI.ShowMessageBox("Please enter a Tare Weight Offset accurate to your Calibration of " + Settings.CalibrationGramString + "kg!", "Invalid Tare Weight Offset", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                nm_tare.Focus();
                return false;
            }
            // An empty gallery selection is reset to the first material before focus moves there,
            // so the next save attempt has a material to store.
            if (galImages1.SelectedIndex < 0)
            {
                UI.ShowMessageBox("Please select an image for Image 1!", "Image 1 required", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                galImages1.SelectedIndex = 0;
                galImages1.Focus();
                return false;
            }
            if (galImages2.SelectedIndex < 0)
            {
                UI.ShowMessageBox("Please select an image for Image 2!", "Image 2 required", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                galImages2.SelectedIndex = 0;
                galImages2.Focus();
                return false;
            }
            if (galImages3.SelectedIndex < 0)
            {
                UI.ShowMessageBox("Please select an image for Image 3!", "Image 3 required", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                galImages3.SelectedIndex = 0;
                galImages3.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Saves only after ValidateForm passes. Pack id 0 leads to Insert followed by GetNewestID,
        /// and any other id leads to Update with the old checksum. Both paths set saved before the
        /// form closes.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnSave_Click(sender:" + sender + ",e:" + e + ")");

            if (!ValidateForm())
            {
                return;
            }

            // Only trailing spaces are removed before storing; leading spaces are kept.
            product_name_textbox.Text = product_name_textbox.Text.TrimEnd();

            int newChecksum;

            if (this.pack_id == 0)
            {
                // The whole-number spinners go through ToString and int.Parse. This works because
                // none of them has decimal places, so their text has no fraction. The tare total
                // is sent as the parsed three-decimal text shown on screen.
                newChecksum = PackLibrary.Insert(
                    int.Parse(nm_berry_size_min.Value.ToString()),
                    int.Parse(nm_berry_size_max.Value.ToString()),
                    this.txtCultivar.Text,
                    nm_lim_low.Value,
                    nm_lim_high.Value,
                    nm_tare.Value,
                    itemMaterial1.id,
                    itemMaterial2.id,
                    itemMaterial3.id,
                    product_name_textbox.Text,
                    nm_lockout_range.Value,
                    nm_berry_weight.Value,
                    nm_unit_weight.Value,
                    int.Parse(nm_lockoutdelay.Value.ToString()),
                    int.Parse(nmUnitsPerPallet.Value.ToString()),
                    int.Parse(nmBonusCents.Value.ToString()),
                    chkInclude1.Checked,
                    chkInclude2.Checked,
                    chkInclude3.Checked,
                    int.Parse(nmCount1.Value.ToString()),
                    int.Parse(nmCount2.Value.ToString()),
                    int.Parse(nmCount3.Value.ToString()),
                    int.Parse(nmWeighs1.Value.ToString()),
                    int.Parse(nmWeighs2.Value.ToString()),
                    int.Parse(nmWeighs3.Value.ToString()),
                    decimal.Parse(txtTareTotal.Text),
                    int.Parse(nmUnitsPerScan.Value.ToString())
                    );
                this.saved = true;
                // The new id is read with a separate call after the insert completes.
                this.addedID = PackLibrary.GetNewestID();
            }
            else
            {
                newChecksum = PackLibrary.Update(
                    this.pack_id,
                    int.Parse(nm_berry_size_min.Value.ToString()),
                    int.Parse(nm_berry_size_max.Value.ToString()),
                    this.txtCultivar.Text,
                    nm_lim_low.Value,
                    nm_lim_high.Value,
                    nm_tare.Value,
                    itemMaterial1.id,
                    itemMaterial2.id,
                    itemMaterial3.id,
                    product_name_textbox.Text,
                    nm_lockout_range.Value,
                    nm_berry_weight.Value,
                    nm_unit_weight.Value,
                    int.Parse(nm_lockoutdelay.Value.ToString()),
                    int.Parse(nmUnitsPerPallet.Value.ToString()),
                    int.Parse(nmBonusCents.Value.ToString()),
                    chkInclude1.Checked,
                    chkInclude2.Checked,
                    chkInclude3.Checked,
                    int.Parse(nmCount1.Value.ToString()),
                    int.Parse(nmCount2.Value.ToString()),
                    int.Parse(nmCount3.Value.ToString()),
                    int.Parse(nmWeighs1.Value.ToString()),
                    int.Parse(nmWeighs2.Value.ToString()),
                    int.Parse(nmWeighs3.Value.ToString()),
                    decimal.Parse(txtTareTotal.Text),
                    int.Parse(nmUnitsPerScan.Value.ToString()),
                    this.checksumOLD
                    );
                this.saved = true;
                // When the checksum returned by Update differs from the one read at load, the user
                // is warned and the instruction is reset through PackLibrary.ResetInstruction. An
                // unchanged checksum skips both steps.
                if (this.checksumOLD != newChecksum)
                {
                    UI.ShowMessageBox("Your change to this Pack Instruction requires you to Upload the Pack Instruction to the Graders.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    PackLibrary.ResetInstruction(this.pack_id);
                }
            }

            // saved and addedID are fields, so callers can still read them after the dialog closes.
            this.Close();
        }

        /// <summary>
        /// Closes without saving; saved stays false from Load, so the caller can tell nothing was
        /// stored.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnCancel_Click(sender:" + sender + ",e:" + e + ")");
            this.Close();
        }

        #endregion

        #region ExtraCodes
        /// <summary>
        /// Including a material per weigh locks its weighings spinner; the weighings handlers lock
        /// the checkbox in turn, so the two settings hold each other in place.
        /// </summary>
        private void chkInclude1_CheckedChanged(object sender, EventArgs e)
        {
            this.nmWeighs1.Enabled = !this.chkInclude1.Checked;
            UpdateTotalTare();
        }

        private void chkInclude2_CheckedChanged(object sender, EventArgs e)
        {
            this.nmWeighs2.Enabled = !this.chkInclude2.Checked;
            UpdateTotalTare();
        }

        private void chkInclude3_CheckedChanged(object sender, EventArgs e)
        {
            this.nmWeighs3.Enabled = !this.chkInclude3.Checked;
            UpdateTotalTare();
        }

        /// <summary>
        /// Any count change refreshes the total, since the count multiplies that slot's tare.
        /// </summary>
        private void nmCount1_ValueChanged(object sender, EventArgs e)
        {
            UpdateTotalTare();
        }

        private void nmCount2_ValueChanged(object sender, EventArgs e)
        {
            UpdateTotalTare();
        }

        private void nmCount3_ValueChanged(object sender, EventArgs e)
        {
            UpdateTotalTare();
        }

        /// <summary>
        /// The include box is enabled only while weighings is 0 or 1. With 3 weighings it is
        /// disabled but keeps whatever checked state it already had.
        /// </summary>
        private void nmWeighs1_ValueChanged(object sender, EventArgs e)
        {
            this.chkInclude1.Enabled = (nmWeighs1.Value <= 1);
            UpdateTotalTare();
        }

        private void nmWeighs2_ValueChanged(object sender, EventArgs e)
        {
            this.chkInclude2.Enabled = (nmWeighs2.Value <= 1);
            UpdateTotalTare();
        }

        private void nmWeighs3_ValueChanged(object sender, EventArgs e)
        {
            this.chkInclude3.Enabled = (nmWeighs3.Value <= 1);
            UpdateTotalTare();
        }

        /// <summary>
        /// Rounding when focus leaves the field catches values typed into the text part before they
        /// are used.
        /// </summary>
        private void nm_lim_low_Validating(object sender, CancelEventArgs e)
        {
            nm_lim_low.Value = UI.RoundUpToNearestIntervalSettings(nm_lim_low);
        }

        private void nm_lim_high_Validating(object sender, CancelEventArgs e)
        {
            nm_lim_high.Value = UI.RoundUpToNearestIntervalSettings(nm_lim_high);
        }

        private void nm_unit_weight_Validating(object sender, CancelEventArgs e)
        {
            nm_unit_weight.Value = UI.RoundUpToNearestIntervalSettings(nm_unit_weight);
        }

        private void nm_berry_weight_Validating(object sender, CancelEventArgs e)
        {
        }

        private void nm_lockout_range_Validating(object sender, CancelEventArgs e)
        {
            nm_lockout_range.Value = UI.RoundUpToNearestIntervalSettings(nm_lockout_range);
        }

        private void nm_tare_Validating(object sender, CancelEventArgs e)
        {
            nm_tare.Value = UI.RoundUpToNearestIntervalSettings(nm_tare);
        }

        /// <summary>
        /// The same rounding also runs on every value change, so arrow clicks and loaded values are
        /// put on a calibration step immediately.
        /// </summary>
        private void nm_lim_low_ValueChanged(object sender, EventArgs e)
        {
            nm_lim_low.Value = UI.RoundUpToNearestIntervalSettings(nm_lim_low);
        }

        private void nm_lim_high_ValueChanged(object sender, EventArgs e)
        {
            nm_lim_high.Value = UI.RoundUpToNearestIntervalSettings(nm_lim_high);
        }

        private void nm_unit_weight_ValueChanged(object sender, EventArgs e)
        {
            nm_unit_weight.Value = UI.RoundUpToNearestIntervalSettings(nm_unit_weight);
        }

        private void nm_berry_weight_ValueChanged(object sender, EventArgs e)
        {
        }

        private void nm_lockout_range_ValueChanged(object sender, EventArgs e)
        {
            nm_lockout_range.Value = UI.RoundUpToNearestIntervalSettings(nm_lockout_range);
        }

        /// <summary>
        /// The tare offset is the base of the total, so besides rounding it also refreshes the tare
        /// total.
        /// </summary>
        private void nm_tare_ValueChanged(object sender, EventArgs e)
        {
            nm_tare.Value = UI.RoundUpToNearestIntervalSettings(nm_tare);
            UpdateTotalTare();
        }

        #endregion

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Disposing the components container also disposes imageList1, which InitializeComponent
        /// created inside that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out all controls and wires their change, validating, selection and click
        /// handlers. The heading set here is replaced at Load by the new or edit heading, and the
        /// last-modified label text is replaced only in edit mode.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            KryptonLabel berry_size_minLabel;
            KryptonLabel cultivarLabel;
            KryptonLabel lim_lowLabel;
            KryptonLabel tareLabel;
            KryptonLabel kryptonLabel1;
            KryptonLabel kryptonLabel2;
            KryptonLabel kryptonLabel6;
            KryptonLabel kryptonLabel7;
            KryptonLabel kryptonLabel8;
            KryptonLabel kryptonLabel9;
            KryptonLabel kryptonLabel13;
            KryptonLabel kryptonLabel12;
            KryptonLabel kryptonLabel14;
            KryptonLabel kryptonLabel16;
            KryptonLabel kryptonLabel17;
            KryptonLabel kryptonLabel18;
            KryptonLabel kryptonLabel15;
            KryptonLabel kryptonLabel23;
            KryptonLabel kryptonLabel24;
            KryptonLabel kryptonLabel25;
            KryptonLabel kryptonLabel26;
            KryptonLabel kryptonLabel27;
            KryptonLabel kryptonLabel5;
            KryptonLabel kryptonLabel22;
            KryptonLabel kryptonLabel19;
            KryptonLabel kryptonLabel20;
            KryptonLabel kryptonLabel21;
            KryptonLabel kryptonLabel28;
            KryptonLabel kryptonLabel29;
            KryptonLabel kryptonLabel30;
            KryptonLabel kryptonLabel31;
            KryptonLabel kryptonLabel11;
            KryptonLabel kryptonLabel32;
            KryptonLabel kryptonLabel3;
            KryptonLabel kryptonLabel4;
            KryptonLabel kryptonLabel33;
            KryptonLabel kryptonLabel34;
            KryptonLabel kryptonLabel10;
            KryptonLabel kryptonLabel35;
            KryptonLabel kryptonLabel36;
            KryptonLabel kryptonLabel37;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManagePackInstructionsEdit));
            this.lblBonus1 = new KryptonLabel();
            this.lblBonus2 = new KryptonLabel();
            this.lblLastModified = new KryptonLabel();
            this.txtCultivar = new KryptonTextBox();
            this.categoriesHeader = new KryptonHeaderGroup();
            this.btnSave = new ButtonSpecHeaderGroup();
            this.btnCancel = new ButtonSpecHeaderGroup();
            this.nmUnitsPerScan = new KryptonNumericUpDown();
            this.txtTareTotal = new KryptonTextBox();
            this.boxMaterial3 = new KryptonGroupBox();
            this.nmWeighs3 = new KryptonNumericUpDown();
            this.nmCount3 = new KryptonNumericUpDown();
            this.txtTare3 = new KryptonTextBox();
            this.galImages3 = new KryptonGallery();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.chkInclude3 = new KryptonCheckBox();
            this.boxMaterial2 = new KryptonGroupBox();
            this.nmWeighs2 = new KryptonNumericUpDown();
            this.nmCount2 = new KryptonNumericUpDown();
            this.txtTare2 = new KryptonTextBox();
            this.chkInclude2 = new KryptonCheckBox();
            this.galImages2 = new KryptonGallery();
            this.boxMaterial1 = new KryptonGroupBox();
            this.nmWeighs1 = new KryptonNumericUpDown();
            this.txtTare1 = new KryptonTextBox();
            this.nmCount1 = new KryptonNumericUpDown();
            this.chkInclude1 = new KryptonCheckBox();
            this.galImages1 = new KryptonGallery();
            this.nmBonusCents = new KryptonNumericUpDown();
            this.nmUnitsPerPallet = new KryptonNumericUpDown();
            this.nm_lockoutdelay = new KryptonNumericUpDown();
            this.nm_unit_weight = new KryptonNumericUpDown();
            this.nm_lim_high = new KryptonNumericUpDown();
            this.nm_lim_low = new KryptonNumericUpDown();
            this.nm_tare = new KryptonNumericUpDown();
            this.nm_lockout_range = new KryptonNumericUpDown();
            this.nm_berry_weight = new KryptonNumericUpDown();
            this.product_name_textbox = new KryptonTextBox();
            this.nm_berry_size_max = new KryptonNumericUpDown();
            this.nm_berry_size_min = new KryptonNumericUpDown();
            berry_size_minLabel = new KryptonLabel();
            cultivarLabel = new KryptonLabel();
            lim_lowLabel = new KryptonLabel();
            tareLabel = new KryptonLabel();
            kryptonLabel1 = new KryptonLabel();
            kryptonLabel2 = new KryptonLabel();
            kryptonLabel6 = new KryptonLabel();
            kryptonLabel7 = new KryptonLabel();
            kryptonLabel8 = new KryptonLabel();
            kryptonLabel9 = new KryptonLabel();
            kryptonLabel13 = new KryptonLabel();
            kryptonLabel12 = new KryptonLabel();
            kryptonLabel14 = new KryptonLabel();
            kryptonLabel16 = new KryptonLabel();
            kryptonLabel17 = new KryptonLabel();
            kryptonLabel18 = new KryptonLabel();
            kryptonLabel15 = new KryptonLabel();
            kryptonLabel23 = new KryptonLabel();
            kryptonLabel24 = new KryptonLabel();
            kryptonLabel25 = new KryptonLabel();
            kryptonLabel26 = new KryptonLabel();
            kryptonLabel27 = new KryptonLabel();
            kryptonLabel5 = new KryptonLabel();
            kryptonLabel22 = new KryptonLabel();
            kryptonLabel19 = new KryptonLabel();
            kryptonLabel20 = new KryptonLabel();
            kryptonLabel21 = new KryptonLabel();
            kryptonLabel28 = new KryptonLabel();
            kryptonLabel29 = new KryptonLabel();
            kryptonLabel30 = new KryptonLabel();
            kryptonLabel31 = new KryptonLabel();
            kryptonLabel11 = new KryptonLabel();
            kryptonLabel32 = new KryptonLabel();
            kryptonLabel3 = new KryptonLabel();
            kryptonLabel4 = new KryptonLabel();
            kryptonLabel33 = new KryptonLabel();
            kryptonLabel34 = new KryptonLabel();
            kryptonLabel10 = new KryptonLabel();
            kryptonLabel35 = new KryptonLabel();
            kryptonLabel36 = new KryptonLabel();
            kryptonLabel37 = new KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(this.categoriesHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.categoriesHeader.Panel)).BeginInit();
            this.categoriesHeader.Panel.SuspendLayout();
            this.categoriesHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.boxMaterial3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.boxMaterial3.Panel)).BeginInit();
            this.boxMaterial3.Panel.SuspendLayout();
            this.boxMaterial3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.boxMaterial2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.boxMaterial2.Panel)).BeginInit();
            this.boxMaterial2.Panel.SuspendLayout();
            this.boxMaterial2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.boxMaterial1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.boxMaterial1.Panel)).BeginInit();
            this.boxMaterial1.Panel.SuspendLayout();
            this.boxMaterial1.SuspendLayout();
            this.SuspendLayout();
            // 
            // berry_size_minLabel
            // 
            berry_size_minLabel.Location = new System.Drawing.Point(388, 66);
            berry_size_minLabel.Name = "berry_size_minLabel";
            berry_size_minLabel.Size = new System.Drawing.Size(66, 20);
            berry_size_minLabel.TabIndex = 12;
            berry_size_minLabel.Values.Text = "Berry Size:";
            berry_size_minLabel.Visible = false;
            // 
            // cultivarLabel
            // 
            cultivarLabel.Location = new System.Drawing.Point(388, 9);
            cultivarLabel.Name = "cultivarLabel";
            cultivarLabel.Size = new System.Drawing.Size(75, 20);
            cultivarLabel.TabIndex = 24;
            cultivarLabel.Values.Text = "Description:";
            // 
            // lim_lowLabel
            // 
            lim_lowLabel.Location = new System.Drawing.Point(17, 38);
            lim_lowLabel.Name = "lim_lowLabel";
            lim_lowLabel.Size = new System.Drawing.Size(45, 20);
            lim_lowLabel.TabIndex = 26;
            lim_lowLabel.Values.Text = "Limits:";
            // 
            // tareLabel
            // 
            tareLabel.Location = new System.Drawing.Point(17, 94);
            tareLabel.Name = "tareLabel";
            tareLabel.Size = new System.Drawing.Size(80, 20);
            tareLabel.TabIndex = 30;
            tareLabel.Values.Text = "Tare Weight:";
            // 
            // kryptonLabel1
            // 
            kryptonLabel1.Location = new System.Drawing.Point(561, 66);
            kryptonLabel1.Name = "kryptonLabel1";
            kryptonLabel1.Size = new System.Drawing.Size(22, 20);
            kryptonLabel1.TabIndex = 36;
            kryptonLabel1.Values.Text = "to";
            kryptonLabel1.Visible = false;
            // 
            // kryptonLabel2
            // 
            kryptonLabel2.Location = new System.Drawing.Point(190, 38);
            kryptonLabel2.Name = "kryptonLabel2";
            kryptonLabel2.Size = new System.Drawing.Size(22, 20);
            kryptonLabel2.TabIndex = 37;
            kryptonLabel2.Values.Text = "to";
            // 
            // kryptonLabel6
            // 
            kryptonLabel6.Location = new System.Drawing.Point(17, 9);
            kryptonLabel6.Name = "kryptonLabel6";
            kryptonLabel6.Size = new System.Drawing.Size(46, 20);
            kryptonLabel6.TabIndex = 47;
            kryptonLabel6.Values.Text = "Name:";
            // 
            // kryptonLabel7
            // 
            kryptonLabel7.Location = new System.Drawing.Point(17, 123);
            kryptonLabel7.Name = "kryptonLabel7";
            kryptonLabel7.Size = new System.Drawing.Size(57, 20);
            kryptonLabel7.TabIndex = 49;
            kryptonLabel7.Values.Text = "Lockout:";
            // 
            // kryptonLabel8
            // 
            kryptonLabel8.Location = new System.Drawing.Point(17, 66);
            kryptonLabel8.Name = "kryptonLabel8";
            kryptonLabel8.Size = new System.Drawing.Size(84, 20);
            kryptonLabel8.TabIndex = 51;
            kryptonLabel8.Values.Text = "Berry Weight:";
            // 
            // kryptonLabel9
            // 
            kryptonLabel9.Location = new System.Drawing.Point(388, 38);
            kryptonLabel9.Name = "kryptonLabel9";
            kryptonLabel9.Size = new System.Drawing.Size(79, 20);
            kryptonLabel9.TabIndex = 53;
            kryptonLabel9.Values.Text = "Unit Weight:";
            // 
            // kryptonLabel13
            // 
            kryptonLabel13.AutoSize = false;
            kryptonLabel13.Location = new System.Drawing.Point(103, 66);
            kryptonLabel13.Name = "kryptonLabel13";
            kryptonLabel13.Size = new System.Drawing.Size(16, 20);
            kryptonLabel13.StateNormal.ShortText.Color1 = System.Drawing.Color.Red;
            kryptonLabel13.StateNormal.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            kryptonLabel13.TabIndex = 66;
            kryptonLabel13.Values.Text = "* ";
            // 
            // kryptonLabel12
            // 
            kryptonLabel12.AutoSize = false;
            kryptonLabel12.Location = new System.Drawing.Point(103, 9);
            kryptonLabel12.Name = "kryptonLabel12";
            kryptonLabel12.Size = new System.Drawing.Size(16, 20);
            kryptonLabel12.StateNormal.ShortText.Color1 = System.Drawing.Color.Red;
            kryptonLabel12.StateNormal.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            kryptonLabel12.TabIndex = 67;
            kryptonLabel12.Values.Text = "* ";
            // 
            // kryptonLabel14
            // 
            kryptonLabel14.AutoSize = false;
            kryptonLabel14.Location = new System.Drawing.Point(103, 38);
            kryptonLabel14.Name = "kryptonLabel14";
            kryptonLabel14.Size = new System.Drawing.Size(16, 20);
            kryptonLabel14.StateNormal.ShortText.Color1 = System.Drawing.Color.Red;
            kryptonLabel14.StateNormal.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            kryptonLabel14.TabIndex = 68;
            kryptonLabel14.Values.Text = "* ";
            // 
            // kryptonLabel16
            // 
            kryptonLabel16.AutoSize = false;
            kryptonLabel16.Location = new System.Drawing.Point(474, 38);
            kryptonLabel16.Name = "kryptonLabel16";
            kryptonLabel16.Size = new System.Drawing.Size(16, 20);
            kryptonLabel16.StateNormal.ShortText.Color1 = System.Drawing.Color.Red;
            kryptonLabel16.StateNormal.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            kryptonLabel16.TabIndex = 70;
            kryptonLabel16.Values.Text = "* ";
            // 
            // kryptonLabel17
            // 
            kryptonLabel17.Location = new System.Drawing.Point(388, 94);
            kryptonLabel17.Name = "kryptonLabel17";
            kryptonLabel17.Size = new System.Drawing.Size(96, 20);
            kryptonLabel17.TabIndex = 76;
            kryptonLabel17.Values.Text = "Units per Pallet:";
            // 
            // kryptonLabel18
            // 
            kryptonLabel18.AutoSize = false;
            kryptonLabel18.Location = new System.Drawing.Point(218, 38);
            kryptonLabel18.Name = "kryptonLabel18";
            kryptonLabel18.Size = new System.Drawing.Size(16, 20);
            kryptonLabel18.StateNormal.ShortText.Color1 = System.Drawing.Color.Red;
            kryptonLabel18.StateNormal.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            kryptonLabel18.TabIndex = 78;
            kryptonLabel18.Values.Text = "* ";
            // 
            // kryptonLabel15
            // 
            kryptonLabel15.Location = new System.Drawing.Point(305, 38);
            kryptonLabel15.Name = "kryptonLabel15";
            kryptonLabel15.Size = new System.Drawing.Size(24, 20);
            kryptonLabel15.TabIndex = 80;
            kryptonLabel15.Values.Text = "kg";
            // 
            // kryptonLabel23
            // 
            kryptonLabel23.Location = new System.Drawing.Point(561, 38);
            kryptonLabel23.Name = "kryptonLabel23";
            kryptonLabel23.Size = new System.Drawing.Size(24, 20);
            kryptonLabel23.TabIndex = 81;
            kryptonLabel23.Values.Text = "kg";
            // 
            // kryptonLabel24
            // 
            kryptonLabel24.Location = new System.Drawing.Point(190, 66);
            kryptonLabel24.Name = "kryptonLabel24";
            kryptonLabel24.Size = new System.Drawing.Size(24, 20);
            kryptonLabel24.TabIndex = 82;
            kryptonLabel24.Values.Text = "kg";
            // 
            // kryptonLabel25
            // 
            kryptonLabel25.Location = new System.Drawing.Point(305, 94);
            kryptonLabel25.Name = "kryptonLabel25";
            kryptonLabel25.Size = new System.Drawing.Size(24, 20);
            kryptonLabel25.TabIndex = 83;
            kryptonLabel25.Values.Text = "kg";
            // 
            // kryptonLabel26
            // 
            kryptonLabel26.Location = new System.Drawing.Point(190, 123);
            kryptonLabel26.Name = "kryptonLabel26";
            kryptonLabel26.Size = new System.Drawing.Size(39, 20);
            kryptonLabel26.TabIndex = 84;
            kryptonLabel26.Values.Text = "kg @";
            // 
            // kryptonLabel27
            // 
            kryptonLabel27.Location = new System.Drawing.Point(305, 123);
            kryptonLabel27.Name = "kryptonLabel27";
            kryptonLabel27.Size = new System.Drawing.Size(50, 20);
            kryptonLabel27.TabIndex = 85;
            kryptonLabel27.Values.Text = "cycle(s)";
            // 
            // kryptonLabel5
            // 
            kryptonLabel5.Location = new System.Drawing.Point(15, 614);
            kryptonLabel5.Name = "kryptonLabel5";
            kryptonLabel5.Size = new System.Drawing.Size(87, 20);
            kryptonLabel5.TabIndex = 103;
            kryptonLabel5.Values.Text = "Last Modified:";
            // 
            // kryptonLabel22
            // 
            kryptonLabel22.Location = new System.Drawing.Point(68, 101);
            kryptonLabel22.Name = "kryptonLabel22";
            kryptonLabel22.Size = new System.Drawing.Size(88, 20);
            kryptonLabel22.TabIndex = 99;
            kryptonLabel22.Values.Text = "units used per";
            // 
            // kryptonLabel19
            // 
            kryptonLabel19.Location = new System.Drawing.Point(190, 94);
            kryptonLabel19.Name = "kryptonLabel19";
            kryptonLabel19.Size = new System.Drawing.Size(46, 20);
            kryptonLabel19.TabIndex = 106;
            kryptonLabel19.Values.Text = "kg +/-";
            // 
            // kryptonLabel20
            // 
            kryptonLabel20.Location = new System.Drawing.Point(671, 101);
            kryptonLabel20.Name = "kryptonLabel20";
            kryptonLabel20.Size = new System.Drawing.Size(24, 20);
            kryptonLabel20.TabIndex = 109;
            kryptonLabel20.Values.Text = "kg";
            // 
            // kryptonLabel21
            // 
            kryptonLabel21.Location = new System.Drawing.Point(473, 101);
            kryptonLabel21.Name = "kryptonLabel21";
            kryptonLabel21.Size = new System.Drawing.Size(128, 20);
            kryptonLabel21.TabIndex = 108;
            kryptonLabel21.Values.Text = "Material Tare Weight:";
            // 
            // kryptonLabel28
            // 
            kryptonLabel28.Location = new System.Drawing.Point(671, 101);
            kryptonLabel28.Name = "kryptonLabel28";
            kryptonLabel28.Size = new System.Drawing.Size(24, 20);
            kryptonLabel28.TabIndex = 112;
            kryptonLabel28.Values.Text = "kg";
            // 
            // kryptonLabel29
            // 
            kryptonLabel29.Location = new System.Drawing.Point(473, 101);
            kryptonLabel29.Name = "kryptonLabel29";
            kryptonLabel29.Size = new System.Drawing.Size(128, 20);
            kryptonLabel29.TabIndex = 111;
            kryptonLabel29.Values.Text = "Material Tare Weight:";
            // 
            // kryptonLabel30
            // 
            kryptonLabel30.Location = new System.Drawing.Point(671, 102);
            kryptonLabel30.Name = "kryptonLabel30";
            kryptonLabel30.Size = new System.Drawing.Size(24, 20);
            kryptonLabel30.TabIndex = 112;
            kryptonLabel30.Values.Text = "kg";
            // 
            // kryptonLabel31
            // 
            kryptonLabel31.Location = new System.Drawing.Point(473, 102);
            kryptonLabel31.Name = "kryptonLabel31";
            kryptonLabel31.Size = new System.Drawing.Size(128, 20);
            kryptonLabel31.TabIndex = 111;
            kryptonLabel31.Values.Text = "Material Tare Weight:";
            // 
            // kryptonLabel11
            // 
            kryptonLabel11.Location = new System.Drawing.Point(619, 614);
            kryptonLabel11.Name = "kryptonLabel11";
            kryptonLabel11.Size = new System.Drawing.Size(100, 20);
            kryptonLabel11.StateNormal.ShortText.Color1 = System.Drawing.Color.Red;
            kryptonLabel11.TabIndex = 64;
            kryptonLabel11.Values.Text = "* Required fields";
            // 
            // kryptonLabel32
            // 
            kryptonLabel32.Location = new System.Drawing.Point(227, 101);
            kryptonLabel32.Name = "kryptonLabel32";
            kryptonLabel32.Size = new System.Drawing.Size(66, 20);
            kryptonLabel32.TabIndex = 111;
            kryptonLabel32.Values.Text = "weighings";
            // 
            // kryptonLabel3
            // 
            kryptonLabel3.Location = new System.Drawing.Point(227, 101);
            kryptonLabel3.Name = "kryptonLabel3";
            kryptonLabel3.Size = new System.Drawing.Size(66, 20);
            kryptonLabel3.TabIndex = 116;
            kryptonLabel3.Values.Text = "weighings";
            // 
            // kryptonLabel4
            // 
            kryptonLabel4.Location = new System.Drawing.Point(68, 101);
            kryptonLabel4.Name = "kryptonLabel4";
            kryptonLabel4.Size = new System.Drawing.Size(88, 20);
            kryptonLabel4.TabIndex = 114;
            kryptonLabel4.Values.Text = "units used per";
            // 
            // kryptonLabel33
            // 
            kryptonLabel33.Location = new System.Drawing.Point(227, 101);
            kryptonLabel33.Name = "kryptonLabel33";
            kryptonLabel33.Size = new System.Drawing.Size(66, 20);
            kryptonLabel33.TabIndex = 116;
            kryptonLabel33.Values.Text = "weighings";
            // 
            // kryptonLabel34
            // 
            kryptonLabel34.Location = new System.Drawing.Point(68, 102);
            kryptonLabel34.Name = "kryptonLabel34";
            kryptonLabel34.Size = new System.Drawing.Size(88, 20);
            kryptonLabel34.TabIndex = 114;
            kryptonLabel34.Values.Text = "units used per";
            // 
            // kryptonLabel10
            // 
            kryptonLabel10.Location = new System.Drawing.Point(561, 94);
            kryptonLabel10.Name = "kryptonLabel10";
            kryptonLabel10.Size = new System.Drawing.Size(86, 20);
            kryptonLabel10.TabIndex = 109;
            kryptonLabel10.Values.Text = "Units Per Box:";
            // 
            // kryptonLabel35
            // 
            kryptonLabel35.AutoSize = false;
            kryptonLabel35.Location = new System.Drawing.Point(474, 94);
            kryptonLabel35.Name = "kryptonLabel35";
            kryptonLabel35.Size = new System.Drawing.Size(16, 20);
            kryptonLabel35.StateNormal.ShortText.Color1 = System.Drawing.Color.Red;
            kryptonLabel35.StateNormal.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            kryptonLabel35.TabIndex = 111;
            kryptonLabel35.Values.Text = "* ";
            // 
            // kryptonLabel36
            // 
            kryptonLabel36.AutoSize = false;
            kryptonLabel36.Location = new System.Drawing.Point(638, 94);
            kryptonLabel36.Name = "kryptonLabel36";
            kryptonLabel36.Size = new System.Drawing.Size(16, 20);
            kryptonLabel36.StateNormal.ShortText.Color1 = System.Drawing.Color.Red;
            kryptonLabel36.StateNormal.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            kryptonLabel36.TabIndex = 112;
            kryptonLabel36.Values.Text = "* ";
            // 
            // kryptonLabel37
            // 
            kryptonLabel37.AutoSize = false;
            kryptonLabel37.Location = new System.Drawing.Point(103, 94);
            kryptonLabel37.Name = "kryptonLabel37";
            kryptonLabel37.Size = new System.Drawing.Size(16, 20);
            kryptonLabel37.StateNormal.ShortText.Color1 = System.Drawing.Color.Red;
            kryptonLabel37.StateNormal.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            kryptonLabel37.TabIndex = 113;
            kryptonLabel37.Values.Text = "* ";
            // 
            // lblBonus1
            // 
            this.lblBonus1.Location = new System.Drawing.Point(388, 122);
            this.lblBonus1.Name = "lblBonus1";
            this.lblBonus1.Size = new System.Drawing.Size(81, 20);
            this.lblBonus1.TabIndex = 86;
            this.lblBonus1.Values.Text = "Bonus Cents:";
            // 
            // lblBonus2
            // 
            this.lblBonus2.Location = new System.Drawing.Point(561, 122);
            this.lblBonus2.Name = "lblBonus2";
            this.lblBonus2.Size = new System.Drawing.Size(154, 20);
            this.lblBonus2.TabIndex = 108;
            this.lblBonus2.Values.Text = "per Staff Member per Unit";
            // 
            // lblLastModified
            // 
            this.lblLastModified.Location = new System.Drawing.Point(103, 614);
            this.lblLastModified.Name = "lblLastModified";
            this.lblLastModified.Size = new System.Drawing.Size(129, 20);
            this.lblLastModified.TabIndex = 104;
            this.lblLastModified.Values.Text = "07:59 25 August 1979";
            // 
            // txtCultivar
            // 
            this.txtCultivar.Location = new System.Drawing.Point(496, 8);
            this.txtCultivar.MaxLength = 50;
            this.txtCultivar.Name = "txtCultivar";
            this.txtCultivar.Size = new System.Drawing.Size(223, 23);
            this.txtCultivar.TabIndex = 10;
            // 
            // categoriesHeader
            // 
            this.categoriesHeader.AllowButtonSpecToolTips = true;
            this.categoriesHeader.ButtonSpecs.AddRange(new ButtonSpecHeaderGroup[] {
            this.btnSave,
            this.btnCancel});
            this.categoriesHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.categoriesHeader.GroupBackStyle = PaletteBackStyle.ControlAlternate;
            this.categoriesHeader.GroupBorderStyle = PaletteBorderStyle.ControlAlternate;
            this.categoriesHeader.HeaderPositionSecondary = VisualOrientation.Top;
            this.categoriesHeader.HeaderStyleSecondary = HeaderStyle.DockInactive;
            this.categoriesHeader.Location = new System.Drawing.Point(0, 0);
            this.categoriesHeader.Name = "categoriesHeader";
            // 
            // categoriesHeader.Panel
            // 
            this.categoriesHeader.Panel.Controls.Add(kryptonLabel37);
            this.categoriesHeader.Panel.Controls.Add(kryptonLabel36);
            this.categoriesHeader.Panel.Controls.Add(kryptonLabel35);
            this.categoriesHeader.Panel.Controls.Add(this.nmUnitsPerScan);
            this.categoriesHeader.Panel.Controls.Add(kryptonLabel10);
            this.categoriesHeader.Panel.Controls.Add(this.lblBonus2);
            this.categoriesHeader.Panel.Controls.Add(this.txtTareTotal);
            this.categoriesHeader.Panel.Controls.Add(kryptonLabel19);
            this.categoriesHeader.Panel.Controls.Add(this.lblLastModified);
            this.categoriesHeader.Panel.Controls.Add(kryptonLabel5);
            this.categoriesHeader.Panel.Controls.Add(this.boxMaterial3);
            this.categoriesHeader.Panel.Controls.Add(this.boxMaterial2);
            this.categoriesHeader.Panel.Controls.Add(this.boxMaterial1);
            this.categoriesHeader.Panel.Controls.Add(this.nmBonusCents);
            this.categoriesHeader.Panel.Controls.Add(this.lblBonus1);
            this.categoriesHeader.Panel.Controls.Add(kryptonLabel27);
            this.categoriesHeader.Panel.Controls.Add(kryptonLabel26);
            this.categoriesHeader.Panel.Controls.Add(kryptonLabel25);
            this.categoriesHeader.Panel.Controls.Add(kryptonLabel24);
            this.categoriesHeader.Panel.Controls.Add(kryptonLabel23);
            this.categoriesHeader.Panel.Controls.Add(kryptonLabel15);
            this.categoriesHeader.Panel.Controls.Add(kryptonLabel18);
            this.categoriesHeader.Panel.Controls.Add(this.nmUnitsPerPallet);
            this.categoriesHeader.Panel.Controls.Add(kryptonLabel17);
            this.categoriesHeader.Panel.Controls.Add(kryptonLabel16);
            this.categoriesHeader.Panel.Controls.Add(kryptonLabel12);
            this.categoriesHeader.Panel.Controls.Add(kryptonLabel13);
            this.categoriesHeader.Panel.Controls.Add(kryptonLabel11);
            this.categoriesHeader.Panel.Controls.Add(this.nm_lockoutdelay);
            this.categoriesHeader.Panel.Controls.Add(this.nm_unit_weight);
            this.categoriesHeader.Panel.Controls.Add(this.nm_lim_high);
            this.categoriesHeader.Panel.Controls.Add(this.nm_lim_low);
            this.categoriesHeader.Panel.Controls.Add(this.nm_tare);
            this.categoriesHeader.Panel.Controls.Add(this.nm_lockout_range);
            this.categoriesHeader.Panel.Controls.Add(this.nm_berry_weight);
            this.categoriesHeader.Panel.Controls.Add(kryptonLabel9);
            this.categoriesHeader.Panel.Controls.Add(kryptonLabel8);
            this.categoriesHeader.Panel.Controls.Add(kryptonLabel7);
            this.categoriesHeader.Panel.Controls.Add(kryptonLabel6);
            this.categoriesHeader.Panel.Controls.Add(this.product_name_textbox);
            this.categoriesHeader.Panel.Controls.Add(kryptonLabel2);
            this.categoriesHeader.Panel.Controls.Add(kryptonLabel1);
            this.categoriesHeader.Panel.Controls.Add(this.nm_berry_size_max);
            this.categoriesHeader.Panel.Controls.Add(this.nm_berry_size_min);
            this.categoriesHeader.Panel.Controls.Add(cultivarLabel);
            this.categoriesHeader.Panel.Controls.Add(this.txtCultivar);
            this.categoriesHeader.Panel.Controls.Add(lim_lowLabel);
            this.categoriesHeader.Panel.Controls.Add(tareLabel);
            this.categoriesHeader.Panel.Controls.Add(berry_size_minLabel);
            this.categoriesHeader.Panel.Controls.Add(kryptonLabel14);
            this.categoriesHeader.Size = new System.Drawing.Size(741, 721);
            this.categoriesHeader.TabIndex = 34;
            this.categoriesHeader.ValuesPrimary.Heading = "New Pack Instruction";
            this.categoriesHeader.ValuesPrimary.Image = global::PriroZa.Properties.Resources.pack;
            this.categoriesHeader.ValuesSecondary.Heading = resources.GetString("categoriesHeader.ValuesSecondary.Heading");
            // 
            // btnSave
            // 
            this.btnSave.Image = global::PriroZa.Properties.Resources.syssave;
            this.btnSave.ToolTipBody = "Click here to Save this Pack Instruction.\r\nYou will return to the previous screen.";
            this.btnSave.ToolTipImage = global::PriroZa.Properties.Resources.syssave;
            this.btnSave.ToolTipStyle = LabelStyle.SuperTip;
            this.btnSave.ToolTipTitle = "Save";
            this.btnSave.UniqueName = "95DED843AB8F41DF6BB932FA1D771D32";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Image = global::PriroZa.Properties.Resources.syscancel;
            this.btnCancel.ToolTipBody = "Click here to Cancel any changes made to this Pack Instruction since the last save.\r\nYou will return to the previous screen.";
            this.btnCancel.ToolTipImage = global::PriroZa.Properties.Resources.syscancel;
            this.btnCancel.ToolTipStyle = LabelStyle.SuperTip;
            this.btnCancel.ToolTipTitle = "Cancel";
            this.btnCancel.UniqueName = "957B6C1A78F841B7B39BFBB4D08F9E25";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // nmUnitsPerScan
            // 
            this.nmUnitsPerScan.Location = new System.Drawing.Point(660, 93);
            this.nmUnitsPerScan.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nmUnitsPerScan.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmUnitsPerScan.Name = "nmUnitsPerScan";
            this.nmUnitsPerScan.Size = new System.Drawing.Size(59, 22);
            this.nmUnitsPerScan.TabIndex = 110;
            this.nmUnitsPerScan.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nmUnitsPerScan.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // txtTareTotal
            // 
            this.txtTareTotal.Enabled = false;
            this.txtTareTotal.Location = new System.Drawing.Point(125, 93);
            this.txtTareTotal.MaxLength = 8;
            this.txtTareTotal.Name = "txtTareTotal";
            this.txtTareTotal.Size = new System.Drawing.Size(59, 23);
            this.txtTareTotal.TabIndex = 107;
            this.txtTareTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // boxMaterial3
            // 
            this.boxMaterial3.CaptionOverlap = 0D;
            this.boxMaterial3.Location = new System.Drawing.Point(17, 461);
            this.boxMaterial3.Name = "boxMaterial3";
            // 
            // boxMaterial3.Panel
            // 
            this.boxMaterial3.Panel.Controls.Add(this.nmWeighs3);
            this.boxMaterial3.Panel.Controls.Add(kryptonLabel33);
            this.boxMaterial3.Panel.Controls.Add(this.nmCount3);
            this.boxMaterial3.Panel.Controls.Add(kryptonLabel34);
            this.boxMaterial3.Panel.Controls.Add(this.txtTare3);
            this.boxMaterial3.Panel.Controls.Add(kryptonLabel30);
            this.boxMaterial3.Panel.Controls.Add(kryptonLabel31);
            this.boxMaterial3.Panel.Controls.Add(this.galImages3);
            this.boxMaterial3.Panel.Controls.Add(this.chkInclude3);
            this.boxMaterial3.Size = new System.Drawing.Size(702, 150);
            this.boxMaterial3.TabIndex = 102;
            this.boxMaterial3.Values.Heading = "Material 3";
            // 
            // nmWeighs3
            // 
            this.nmWeighs3.Location = new System.Drawing.Point(162, 100);
            this.nmWeighs3.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nmWeighs3.Name = "nmWeighs3";
            this.nmWeighs3.Size = new System.Drawing.Size(59, 22);
            this.nmWeighs3.TabIndex = 117;
            this.nmWeighs3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nmWeighs3.ValueChanged += new System.EventHandler(this.nmWeighs3_ValueChanged);
            // 
            // nmCount3
            // 
            this.nmCount3.Location = new System.Drawing.Point(3, 100);
            this.nmCount3.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nmCount3.Name = "nmCount3";
            this.nmCount3.Size = new System.Drawing.Size(59, 22);
            this.nmCount3.TabIndex = 115;
            this.nmCount3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nmCount3.ValueChanged += new System.EventHandler(this.nmCount3_ValueChanged);
            // 
            // txtTare3
            // 
            this.txtTare3.Enabled = false;
            this.txtTare3.Location = new System.Drawing.Point(606, 101);
            this.txtTare3.MaxLength = 8;
            this.txtTare3.Name = "txtTare3";
            this.txtTare3.Size = new System.Drawing.Size(59, 23);
            this.txtTare3.TabIndex = 113;
            // 
            // galImages3
            // 
            this.galImages3.DropMaxItemWidth = 8;
            this.galImages3.DropMinItemWidth = 1;
            this.galImages3.ImageList = this.imageList1;
            this.galImages3.Images.Down.Common = global::PriroZa.Properties.Resources.sysdown;
            this.galImages3.Images.DropDown.Common = global::PriroZa.Properties.Resources.sysdrop;
            this.galImages3.Images.Up.Common = global::PriroZa.Properties.Resources.sysup;
            this.galImages3.Location = new System.Drawing.Point(3, 3);
            this.galImages3.Name = "galImages3";
            this.galImages3.Size = new System.Drawing.Size(692, 94);
            this.galImages3.SmoothScrolling = false;
            this.galImages3.TabIndex = 19;
            this.galImages3.SelectedIndexChanged += new System.EventHandler(this.Image3Selected);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(75, 75);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // chkInclude3
            // 
            this.chkInclude3.Location = new System.Drawing.Point(299, 102);
            this.chkInclude3.Name = "chkInclude3";
            this.chkInclude3.Size = new System.Drawing.Size(123, 20);
            this.chkInclude3.TabIndex = 90;
            this.chkInclude3.Values.Text = "Include per Weigh";
            this.chkInclude3.CheckedChanged += new System.EventHandler(this.chkInclude3_CheckedChanged);
            // 
            // boxMaterial2
            // 
            this.boxMaterial2.CaptionOverlap = 0D;
            this.boxMaterial2.Location = new System.Drawing.Point(17, 306);
            this.boxMaterial2.Name = "boxMaterial2";
            // 
            // boxMaterial2.Panel
            // 
            this.boxMaterial2.Panel.Controls.Add(this.nmWeighs2);
            this.boxMaterial2.Panel.Controls.Add(kryptonLabel3);
            this.boxMaterial2.Panel.Controls.Add(this.nmCount2);
            this.boxMaterial2.Panel.Controls.Add(kryptonLabel4);
            this.boxMaterial2.Panel.Controls.Add(this.txtTare2);
            this.boxMaterial2.Panel.Controls.Add(kryptonLabel28);
            this.boxMaterial2.Panel.Controls.Add(kryptonLabel29);
            this.boxMaterial2.Panel.Controls.Add(this.chkInclude2);
            this.boxMaterial2.Panel.Controls.Add(this.galImages2);
            this.boxMaterial2.Size = new System.Drawing.Size(702, 150);
            this.boxMaterial2.TabIndex = 101;
            this.boxMaterial2.Values.Heading = "Material 2";
            // 
            // nmWeighs2
            // 
            this.nmWeighs2.Location = new System.Drawing.Point(162, 100);
            this.nmWeighs2.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nmWeighs2.Name = "nmWeighs2";
            this.nmWeighs2.Size = new System.Drawing.Size(59, 22);
            this.nmWeighs2.TabIndex = 117;
            this.nmWeighs2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nmWeighs2.ValueChanged += new System.EventHandler(this.nmWeighs2_ValueChanged);
            // 
            // nmCount2
            // 
            this.nmCount2.Location = new System.Drawing.Point(3, 100);
            this.nmCount2.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nmCount2.Name = "nmCount2";
            this.nmCount2.Size = new System.Drawing.Size(59, 22);
            this.nmCount2.TabIndex = 115;
            this.nmCount2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nmCount2.ValueChanged += new System.EventHandler(this.nmCount2_ValueChanged);
            // 
            // txtTare2
            // 
            this.txtTare2.Enabled = false;
            this.txtTare2.Location = new System.Drawing.Point(606, 100);
            this.txtTare2.MaxLength = 8;
            this.txtTare2.Name = "txtTare2";
            this.txtTare2.Size = new System.Drawing.Size(59, 23);
            this.txtTare2.TabIndex = 113;
            // 
            // chkInclude2
            // 
            this.chkInclude2.Location = new System.Drawing.Point(299, 101);
            this.chkInclude2.Name = "chkInclude2";
            this.chkInclude2.Size = new System.Drawing.Size(123, 20);
            this.chkInclude2.TabIndex = 102;
            this.chkInclude2.Values.Text = "Include per Weigh";
            this.chkInclude2.CheckedChanged += new System.EventHandler(this.chkInclude2_CheckedChanged);
            // 
            // galImages2
            // 
            this.galImages2.DropMaxItemWidth = 8;
            this.galImages2.DropMinItemWidth = 1;
            this.galImages2.ImageList = this.imageList1;
            this.galImages2.Images.Down.Common = global::PriroZa.Properties.Resources.sysdown;
            this.galImages2.Images.DropDown.Common = global::PriroZa.Properties.Resources.sysdrop;
            this.galImages2.Images.Up.Common = global::PriroZa.Properties.Resources.sysup;
            this.galImages2.Location = new System.Drawing.Point(3, 3);
            this.galImages2.Name = "galImages2";
            this.galImages2.Size = new System.Drawing.Size(692, 94);
            this.galImages2.SmoothScrolling = false;
            this.galImages2.TabIndex = 101;
            this.galImages2.SelectedIndexChanged += new System.EventHandler(this.Image2Selected);
            // 
            // boxMaterial1
            // 
            this.boxMaterial1.CaptionOverlap = 0D;
            this.boxMaterial1.Location = new System.Drawing.Point(17, 151);
            this.boxMaterial1.Name = "boxMaterial1";
            // 
            // boxMaterial1.Panel
            // 
            this.boxMaterial1.Panel.Controls.Add(this.nmWeighs1);
            this.boxMaterial1.Panel.Controls.Add(kryptonLabel32);
            this.boxMaterial1.Panel.Controls.Add(this.txtTare1);
            this.boxMaterial1.Panel.Controls.Add(kryptonLabel20);
            this.boxMaterial1.Panel.Controls.Add(kryptonLabel21);
            this.boxMaterial1.Panel.Controls.Add(this.nmCount1);
            this.boxMaterial1.Panel.Controls.Add(kryptonLabel22);
            this.boxMaterial1.Panel.Controls.Add(this.chkInclude1);
            this.boxMaterial1.Panel.Controls.Add(this.galImages1);
            this.boxMaterial1.Size = new System.Drawing.Size(702, 150);
            this.boxMaterial1.TabIndex = 93;
            this.boxMaterial1.Values.Heading = "Material 1";
            // 
            // nmWeighs1
            // 
            this.nmWeighs1.Location = new System.Drawing.Point(162, 100);
            this.nmWeighs1.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nmWeighs1.Name = "nmWeighs1";
            this.nmWeighs1.Size = new System.Drawing.Size(59, 22);
            this.nmWeighs1.TabIndex = 112;
            this.nmWeighs1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nmWeighs1.ValueChanged += new System.EventHandler(this.nmWeighs1_ValueChanged);
            // 
            // txtTare1
            // 
            this.txtTare1.Enabled = false;
            this.txtTare1.Location = new System.Drawing.Point(606, 100);
            this.txtTare1.MaxLength = 8;
            this.txtTare1.Name = "txtTare1";
            this.txtTare1.Size = new System.Drawing.Size(59, 23);
            this.txtTare1.TabIndex = 110;
            // 
            // nmCount1
            // 
            this.nmCount1.Location = new System.Drawing.Point(3, 100);
            this.nmCount1.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nmCount1.Name = "nmCount1";
            this.nmCount1.Size = new System.Drawing.Size(59, 22);
            this.nmCount1.TabIndex = 100;
            this.nmCount1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nmCount1.ValueChanged += new System.EventHandler(this.nmCount1_ValueChanged);
            // 
            // chkInclude1
            // 
            this.chkInclude1.Location = new System.Drawing.Point(299, 101);
            this.chkInclude1.Name = "chkInclude1";
            this.chkInclude1.Size = new System.Drawing.Size(123, 20);
            this.chkInclude1.TabIndex = 97;
            this.chkInclude1.Values.Text = "Include per Weigh";
            this.chkInclude1.CheckedChanged += new System.EventHandler(this.chkInclude1_CheckedChanged);
            // 
            // galImages1
            // 
            this.galImages1.DropMaxItemWidth = 8;
            this.galImages1.DropMinItemWidth = 1;
            this.galImages1.ImageList = this.imageList1;
            this.galImages1.Images.Down.Common = global::PriroZa.Properties.Resources.sysdown;
            this.galImages1.Images.DropDown.Common = global::PriroZa.Properties.Resources.sysdrop;
            this.galImages1.Images.Up.Common = global::PriroZa.Properties.Resources.sysup;
            this.galImages1.Location = new System.Drawing.Point(3, 3);
            this.galImages1.Name = "galImages1";
            this.galImages1.Size = new System.Drawing.Size(692, 94);
            this.galImages1.SmoothScrolling = false;
            this.galImages1.TabIndex = 94;
            this.galImages1.SelectedIndexChanged += new System.EventHandler(this.Image1Selected);
            // 
            // nmBonusCents
            // 
            this.nmBonusCents.Location = new System.Drawing.Point(496, 121);
            this.nmBonusCents.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nmBonusCents.Name = "nmBonusCents";
            this.nmBonusCents.Size = new System.Drawing.Size(59, 22);
            this.nmBonusCents.TabIndex = 87;
            this.nmBonusCents.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // nmUnitsPerPallet
            // 
            this.nmUnitsPerPallet.Location = new System.Drawing.Point(496, 93);
            this.nmUnitsPerPallet.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nmUnitsPerPallet.Name = "nmUnitsPerPallet";
            this.nmUnitsPerPallet.Size = new System.Drawing.Size(59, 22);
            this.nmUnitsPerPallet.TabIndex = 77;
            this.nmUnitsPerPallet.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // nm_lockoutdelay
            // 
            this.nm_lockoutdelay.Location = new System.Drawing.Point(240, 122);
            this.nm_lockoutdelay.Name = "nm_lockoutdelay";
            this.nm_lockoutdelay.Size = new System.Drawing.Size(59, 22);
            this.nm_lockoutdelay.TabIndex = 63;
            this.nm_lockoutdelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // nm_unit_weight
            // 
            this.nm_unit_weight.DecimalPlaces = 3;
            this.nm_unit_weight.Increment = new decimal(new int[] {
            5,
            0,
            0,
            196608});
            this.nm_unit_weight.Location = new System.Drawing.Point(496, 37);
            this.nm_unit_weight.Name = "nm_unit_weight";
            this.nm_unit_weight.Size = new System.Drawing.Size(59, 22);
            this.nm_unit_weight.TabIndex = 61;
            this.nm_unit_weight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nm_unit_weight.ValueChanged += new System.EventHandler(this.nm_unit_weight_ValueChanged);
            this.nm_unit_weight.Validating += new System.ComponentModel.CancelEventHandler(this.nm_unit_weight_Validating);
            // 
            // nm_lim_high
            // 
            this.nm_lim_high.DecimalPlaces = 3;
            this.nm_lim_high.Increment = new decimal(new int[] {
            5,
            0,
            0,
            196608});
            this.nm_lim_high.Location = new System.Drawing.Point(240, 37);
            this.nm_lim_high.Name = "nm_lim_high";
            this.nm_lim_high.Size = new System.Drawing.Size(59, 22);
            this.nm_lim_high.TabIndex = 60;
            this.nm_lim_high.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nm_lim_high.ValueChanged += new System.EventHandler(this.nm_lim_high_ValueChanged);
            this.nm_lim_high.Validating += new System.ComponentModel.CancelEventHandler(this.nm_lim_high_Validating);
            // 
            // nm_lim_low
            // 
            this.nm_lim_low.DecimalPlaces = 3;
            this.nm_lim_low.Increment = new decimal(new int[] {
            5,
            0,
            0,
            196608});
            this.nm_lim_low.Location = new System.Drawing.Point(125, 37);
            this.nm_lim_low.Name = "nm_lim_low";
            this.nm_lim_low.Size = new System.Drawing.Size(59, 22);
            this.nm_lim_low.TabIndex = 59;
            this.nm_lim_low.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nm_lim_low.ValueChanged += new System.EventHandler(this.nm_lim_low_ValueChanged);
            this.nm_lim_low.Validating += new System.ComponentModel.CancelEventHandler(this.nm_lim_low_Validating);
            // 
            // nm_tare
            // 
            this.nm_tare.DecimalPlaces = 3;
            this.nm_tare.Increment = new decimal(new int[] {
            5,
            0,
            0,
            196608});
            this.nm_tare.Location = new System.Drawing.Point(240, 93);
            this.nm_tare.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.nm_tare.Name = "nm_tare";
            this.nm_tare.Size = new System.Drawing.Size(59, 22);
            this.nm_tare.TabIndex = 58;
            this.nm_tare.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nm_tare.ValueChanged += new System.EventHandler(this.nm_tare_ValueChanged);
            this.nm_tare.Validating += new System.ComponentModel.CancelEventHandler(this.nm_tare_Validating);
            // 
            // nm_lockout_range
            // 
            this.nm_lockout_range.DecimalPlaces = 3;
            this.nm_lockout_range.Increment = new decimal(new int[] {
            5,
            0,
            0,
            196608});
            this.nm_lockout_range.Location = new System.Drawing.Point(125, 122);
            this.nm_lockout_range.Name = "nm_lockout_range";
            this.nm_lockout_range.Size = new System.Drawing.Size(59, 22);
            this.nm_lockout_range.TabIndex = 56;
            this.nm_lockout_range.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nm_lockout_range.ValueChanged += new System.EventHandler(this.nm_lockout_range_ValueChanged);
            this.nm_lockout_range.Validating += new System.ComponentModel.CancelEventHandler(this.nm_lockout_range_Validating);
            // 
            // nm_berry_weight
            // 
            this.nm_berry_weight.DecimalPlaces = 3;
            this.nm_berry_weight.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.nm_berry_weight.Location = new System.Drawing.Point(125, 65);
            this.nm_berry_weight.Name = "nm_berry_weight";
            this.nm_berry_weight.Size = new System.Drawing.Size(59, 22);
            this.nm_berry_weight.TabIndex = 55;
            this.nm_berry_weight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nm_berry_weight.ValueChanged += new System.EventHandler(this.nm_berry_weight_ValueChanged);
            this.nm_berry_weight.Validating += new System.ComponentModel.CancelEventHandler(this.nm_berry_weight_Validating);
            // 
            // product_name_textbox
            // 
            this.product_name_textbox.Location = new System.Drawing.Point(125, 8);
            this.product_name_textbox.MaxLength = 8;
            this.product_name_textbox.Name = "product_name_textbox";
            this.product_name_textbox.Size = new System.Drawing.Size(73, 23);
            this.product_name_textbox.TabIndex = 1;
            // 
            // nm_berry_size_max
            // 
            this.nm_berry_size_max.Location = new System.Drawing.Point(589, 65);
            this.nm_berry_size_max.Name = "nm_berry_size_max";
            this.nm_berry_size_max.Size = new System.Drawing.Size(59, 22);
            this.nm_berry_size_max.TabIndex = 5;
            this.nm_berry_size_max.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nm_berry_size_max.Visible = false;
            // 
            // nm_berry_size_min
            // 
            this.nm_berry_size_min.Location = new System.Drawing.Point(496, 65);
            this.nm_berry_size_min.Name = "nm_berry_size_min";
            this.nm_berry_size_min.Size = new System.Drawing.Size(59, 22);
            this.nm_berry_size_min.TabIndex = 4;
            this.nm_berry_size_min.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nm_berry_size_min.Visible = false;
            // 
            // ManagePackInstructionsEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(741, 721);
            this.Controls.Add(this.categoriesHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ManagePackInstructionsEdit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ManagePackInstructionsEdit";
            this.Load += new System.EventHandler(this.ManagePackInstructionsEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.categoriesHeader.Panel)).EndInit();
            this.categoriesHeader.Panel.ResumeLayout(false);
            this.categoriesHeader.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.categoriesHeader)).EndInit();
            this.categoriesHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.boxMaterial3.Panel)).EndInit();
            this.boxMaterial3.Panel.ResumeLayout(false);
            this.boxMaterial3.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.boxMaterial3)).EndInit();
            this.boxMaterial3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.boxMaterial2.Panel)).EndInit();
            this.boxMaterial2.Panel.ResumeLayout(false);
            this.boxMaterial2.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.boxMaterial2)).EndInit();
            this.boxMaterial2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.boxMaterial1.Panel)).EndInit();
            this.boxMaterial1.Panel.ResumeLayout(false);
            this.boxMaterial1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.boxMaterial1)).EndInit();
            this.boxMaterial1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
