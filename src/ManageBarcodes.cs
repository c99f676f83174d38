/*
 * Windows form that lists barcode batches and creates new ones, writing one printer file per save.
 * Each time the form becomes visible it binds the station, pack instruction and scanner lists and
 * reloads the batch grid. Add shows an entry panel. Save validates it, asks the data layer for one
 * new batch per checked station, and fills the shared list field with each batch's label lines
 * built from left and right template files. Those lines are spliced into a master template at its
 * @@barcodes@@ marker and written under a Barcodes folder beside the executable; the panel is then
 * hidden and the grid reloaded. The grid paints each batch's Colour cell with its stored ARGB
 * value, Test beeps the scanner at the selected position, and a preview button renders one barcode
 * image and sends it to a printer.
 */
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Navigator;
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using Syncfusion.Windows.Forms.Barcode;
using Syncfusion.WinForms.ListView.Enums;
using System.Management;
using System.Globalization;

namespace PriroZa
{
    internal class ManageBarcodes : Form
    {
        /// <summary>
        /// Logger for this class; each event handler writes its name and arguments at debug level
        /// on entry.
        /// </summary>
        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        #region Variables

        /// <summary>
        /// Main form, read in the constructor; it is passed to COM.UI.topHeader whenever the entry
        /// panel is shown or resized.
        /// </summary>
        private Main parent = null;

        /// <summary>
        /// Id passed to COM.UI.SelectGridRowIndexByIDColumn with the barcode_batch_id column after
        /// every grid reload.
        /// </summary>
        private int batch_id = 0;
        /// <summary>
        /// Output buffer of printer-file lines. btnSave_Click resets it, generateBarcodeBatch
        /// appends to it, and btnSave_Click writes it to disk.
        /// </summary>
        private List<string> list = new List<string>();
        /// <summary>
        /// Image rendered by kryptonButton1_Click and drawn by printDocument_PrintPage, so it must
        /// be set before a print starts.
        /// </summary>
        Bitmap bitmap = null;

        #endregion

        /// <summary>
        /// Application.OpenForms[0] must be a Main instance, so this form has to be created after
        /// the main form is open; otherwise the cast throws InvalidCastException.
        /// </summary>
        public ManageBarcodes()
        {
            _log.Debug(".ManageBarcodes()");

            InitializeComponent();

            parent = (Main)Application.OpenForms[0];
        }

        /// <summary>
        /// Rebinds the three drop-down lists each time the form becomes visible, so stations, pack
        /// instructions and scanners added elsewhere show up. Each source exposes "display" and
        /// "value" columns.
        /// </summary>
        private void ManageBarcodes_VisibleChanged(object sender, EventArgs e)
        {
            _log.Debug(".ManageBarcodes_VisibleChanged(sender:" + ((sender != null) ? sender.ToString() : null) + ",e:" + ((e != null) ? e.ToString() : null) + ")");

            if (Visible)
            {
                multiStation.DataSource = DAL.Stations.GetStationsWithNull(Main.session_id, false);
                multiStation.DisplayMember = "display";
                multiStation.ValueMember = "value";

                cboPackInstruction.DataSource = DAL.PackLibrary.GetDropDown(true);
                cboPackInstruction.DisplayMember = "display";
                cboPackInstruction.ValueMember = "value";

                cboScanner.DataSource = DAL.Barcodes.GetScannersDropdown(false);
                cboScanner.DisplayMember = "display";
                cboScanner.ValueMember = "value";

                LoadBarcodes();
            }
        }

        /// <summary>
        /// Reads the batches, choosing all or only the recent ones by the Show All toggle. It
        /// renames the data columns to their header texts, binds the view, and shows only nine
        /// columns in a fixed order. The renaming has to happen before binding, because the grid
        /// takes its column names from the DataTable and every lookup below uses the new names.
        /// </summary>
        private void LoadBarcodes()
        {
            _log.Debug(".LoadBarcodes()");

            DataTable dt = DAL.Barcodes.GetBatches(btnShowAll.Checked == ButtonCheckState.Checked);

            dt.Columns["generateDateTime"].ColumnName = "Generated At";
            dt.Columns["station_no"].ColumnName = "Station";
            dt.Columns["product_name"].ColumnName = "Pack Instruction";
            dt.Columns["unit_weight"].ColumnName = "Pack Instruction Weight (kg)";
            dt.Columns["unitsperscan"].ColumnName = "Units Per Scan";
            dt.Columns["totalWeight"].ColumnName = "Scan Weight (kg)";
            dt.Columns["generated"].ColumnName = "# Barcodes";
            dt.Columns["scanned"].ColumnName = "# Scanned";
            dt.Columns["color"].ColumnName = "Colour";

            // A DataView has no named members, so DataMember is cleared before the view is
            // assigned.
            dgBarcodeBatch.DataMember = string.Empty;
            dgBarcodeBatch.DataSource = dt.DefaultView;

            // Every other column the query returns, such as barcode_batch_id, stays hidden but
            // still bound, so it can still be read from the row.
            foreach (DataGridViewColumn column in dgBarcodeBatch.Columns)
            {
                column.Visible = false;
            }

            dgBarcodeBatch.Columns["Generated At"].DisplayIndex = 1;
            dgBarcodeBatch.Columns["Generated At"].Visible = true;
            dgBarcodeBatch.Columns["Generated At"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            dgBarcodeBatch.Columns["Colour"].DisplayIndex = 2;
            dgBarcodeBatch.Columns["Colour"].Visible = true;
            dgBarcodeBatch.Columns["Colour"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            dgBarcodeBatch.Columns["Station"].DisplayIndex = 3;
            dgBarcodeBatch.Columns["Station"].Visible = true;
            dgBarcodeBatch.Columns["Station"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            dgBarcodeBatch.Columns["Pack Instruction"].DisplayIndex = 4;
            dgBarcodeBatch.Columns["Pack Instruction"].Visible = true;
            dgBarcodeBatch.Columns["Pack Instruction"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            dgBarcodeBatch.Columns["Pack Instruction Weight (kg)"].DisplayIndex = 5;
            dgBarcodeBatch.Columns["Pack Instruction Weight (kg)"].Visible = true;
            dgBarcodeBatch.Columns["Pack Instruction Weight (kg)"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            dgBarcodeBatch.Columns["Units Per Scan"].DisplayIndex = 6;
            dgBarcodeBatch.Columns["Units Per Scan"].Visible = true;
            dgBarcodeBatch.Columns["Units Per Scan"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            dgBarcodeBatch.Columns["Scan Weight (kg)"].DisplayIndex = 7;
            dgBarcodeBatch.Columns["Scan Weight (kg)"].Visible = true;
            dgBarcodeBatch.Columns["Scan Weight (kg)"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            dgBarcodeBatch.Columns["# Barcodes"].DisplayIndex = 8;
            dgBarcodeBatch.Columns["# Barcodes"].Visible = true;
            dgBarcodeBatch.Columns["# Barcodes"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            dgBarcodeBatch.Columns["# Scanned"].DisplayIndex = 9;
            dgBarcodeBatch.Columns["# Scanned"].Visible = true;
            dgBarcodeBatch.Columns["# Scanned"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            // The newest batch is listed first. The glyph is set by hand so the header arrow
            // matches the programmatic sort.
            dgBarcodeBatch.Sort(dgBarcodeBatch.Columns["Generated At"], System.ComponentModel.ListSortDirection.Descending);
            dgBarcodeBatch.Columns["Generated At"].HeaderCell.SortGlyphDirection = SortOrder.Descending;

            COM.UI.SelectGridRowIndexByIDColumn(dgBarcodeBatch, batch_id, "barcode_batch_id");
        }

        /// <summary>
        /// Shows the entry panel and positions it via COM.UI.topHeader; the values already in the
        /// inputs are kept.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnAdd_Click(sender:" + ((sender != null) ? sender.ToString() : null) + ",e:" + ((e != null) ? e.ToString() : null) + ")");

            mnuLeftPanel.Enabled = true;
            hgMain.Enabled = true;
            barcodesHeader.Visible = true;
            COM.UI.topHeader(barcodesHeader, parent);
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, focusing the offending
        /// control: a station must be checked, index 0 of the pack list counts as no selection, and
        /// the amount must be above zero. Last comes the per-station cap. For example, with max
        /// 99990 and amount 20 the sum is 100010, which is over 99999, so the batch is refused.
        /// </summary>
        private bool ValidateForm()
        {
            _log.Debug(".ValidateForm()");

            if (multiStation.CheckedItems.Count == 0)
            {
                COM.UI.ShowMessageBox("Please select at least one Station.", "Station required", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                multiStation.Focus();
                return false;
            }
            else if (cboPackInstruction.SelectedIndex == 0)
            {
                COM.UI.ShowMessageBox("Please select a Pack Instruction.", "Pack Instruction required", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                cboPackInstruction.Focus();
                return false;
            }
            else if (numAmount.Value <= 0)
            {
                COM.UI.ShowMessageBox("Please enter a valid Amount.", "Amount required", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                numAmount.Focus();
                return false;
            }
            else
            {
                // CheckedItems can include the entry added by AllowSelectAll, which is not a
                // station and is skipped.
                foreach (DataRowView d in multiStation.CheckedItems)
                {
                    if (d.Row.ItemArray[1].ToString() != "Select All")
                    {

                        // Column 1 of the station row is parsed as a Byte, so a value outside
                        // 0–255 throws here instead of failing validation.
                        int max = DAL.Barcodes.GetMaxIdentifier(Byte.Parse(d.Row.ItemArray[1].ToString()), int.Parse(cboPackInstruction.SelectedValue.ToString()));

                        if (max + int.Parse(numAmount.Value.ToString()) > 99999)
                        {
                            COM.UI.ShowMessageBox("There are already " + (max + 1).ToString() + $" Barcodes generated for the Station {d.ToString()} and Pack Instruction today." + Environment.NewLine + "You may only generate 100,000 Barcodes per Station per Pack Instruction per day.", "Maximum Barcodes generated", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            numAmount.Focus();
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Formats a weight given in kg as a label text padded on the left to at least six
        /// characters. G29 drops trailing zeros. Examples: "2.50" becomes "2.5kg", then " 2.5kg";
        /// "0.5" becomes 500 grams, "500g", then "  500g"; "12.345" gives "12.345kg", which is
        /// already longer than six and stays as is. The parse uses the current culture.
        /// </summary>
        private string ConvertWeight(string weight)
        {
            decimal x = decimal.Parse(weight);

            string toReturn;
            if (x >= 1)
            {
                toReturn = x.ToString("G29") + "kg";
            }
            else
            {
                toReturn = (x * 1000).ToString("G29") + "g";
            }

            if (toReturn.Length < 6)
            {
                toReturn = toReturn.PadLeft(6, ' ');
            }

            return toReturn;
        }

        /// <summary>
        /// Adds one batch for the given station, with the selected pack instruction, colour as an
        /// ARGB int and amount. It then reads back the newest batch id, taken as the batch just
        /// added, and fetches that batch's rows for printing. Rows alternate between templates:
        /// with 5 rows, rows 0, 2 and 4 use listLeft and rows 1 and 3 use listRight. Every template
        /// line is appended to list after its placeholders are filled.
        /// </summary>
        private void generateBarcodeBatch(string station, List<string> listLeft, List<string> listRight)
        {
            DAL.Barcodes.AddBatch(Byte.Parse(station), int.Parse(cboPackInstruction.SelectedValue.ToString()), colColour.SelectedColor.ToArgb(), int.Parse(numAmount.Value.ToString()));

            int new_batch_id = DAL.Barcodes.GetNewestBatchID();

            DataTable dt = DAL.Barcodes.GetForPrint(new_batch_id);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Both branches apply the same four replacements. A field turned off in Settings
                // has its placeholder replaced with an empty string, so the template line itself
                // is still emitted.
                if (i % 2 == 0)
                {
                    for (int j = 0; j < listLeft.Count; j++)
                    {
                        string toAdd = listLeft[j];

                        if (Settings.barcodeShowPackName)
                        {
                            toAdd = toAdd.Replace("@@packname@@", dt.Rows[i]["product_name"].ToString());
                        }
                        else
                        {
                            toAdd = toAdd.Replace("@@packname@@", "");
                        }

                        if (Settings.barcodeShowWeightName)
                        {
                            toAdd = toAdd.Replace("@@weight@@", ConvertWeight(dt.Rows[i]["weight"].ToString()));
                        }
                        else
                        {
                            toAdd = toAdd.Replace("@@weight@@", "");
                        }

                        if (Settings.barcodeShowBarcodeName)
                        {
                            toAdd = toAdd.Replace("@@barcode@@", dt.Rows[i]["barcode"].ToString());
                        }
                        else
                        {
                            toAdd = toAdd.Replace("@@barcode@@", "");
                        }

                        if (Settings.barcodeShowStationNumber)
                        {
                            toAdd = toAdd.Replace("@@station@@", dt.Rows[i]["station"].ToString());
                        }
                        else
                        {
                            toAdd = toAdd.Replace("@@station@@", "");
                        }

                        list.Add(toAdd);
                    }
                }
                else
                {
                    for (int j = 0; j < listRight.Count; j++)
                    {
                        string toAdd = listRight[j];

                        if (Settings.barcodeShowPackName)
                        {
                            toAdd = toAdd.Replace("@@packname@@", dt.Rows[i]["product_name"].ToString());
                        }
                        else
                        {
                            toAdd = toAdd.Replace("@@packname@@", "");
                        }

                        if (Settings.barcodeShowWeightName)
                        {
                            toAdd = toAdd.Replace("@@weight@@", ConvertWeight(dt.Rows[i]["weight"].ToString()));
                        }
                        else
                        {
                            toAdd = toAdd.Replace("@@weight@@", "");
                        }

                        if (Settings.barcodeShowBarcodeName)
                        {
                            toAdd = toAdd.Replace("@@barcode@@", dt.Rows[i]["barcode"].ToString());
                        }
                        else
                        {
                            toAdd = toAdd.Replace("@@barcode@@", "");
                        }

                        if (Settings.barcodeShowStationNumber)
                        {
                            toAdd = toAdd.Replace("@@station@@", dt.Rows[i]["station"].ToString());
                        }
                        else
                        {
                            toAdd = toAdd.Replace("@@station@@", "");
                        }

                        list.Add(toAdd);
                    }
                }
            }
        }

        /// <summary>
        /// Runs only after ValidateForm passes. It loads the left and right label templates and
        /// then streams the master template, copying each line to list. When a line holds the
        /// marker, it emits the batches for every checked station instead. The result is written to
        /// a file named with a timestamp and the pack name, and the form is then reset.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnSave_Click(sender:" + ((sender != null) ? sender.ToString() : null) + ",e:" + ((e != null) ? e.ToString() : null) + ")");

            if (!ValidateForm())
            {
                return;
            }

            // Cleared so lines from an earlier save are not written again.
            list = new List<string>();

            /* define "main" (left) file */
            List<string> listLeft = new List<string>();

            string mainL = Application.StartupPath + @"\Resources\50x25left.prn";
            // FileMode.Open throws if a template file is missing from Resources, before any batch
            // is added to the database.
            FileStream fsL = new FileStream(mainL, FileMode.Open, FileAccess.Read);

            using (StreamReader streamReader = new StreamReader(fsL, System.Text.Encoding.UTF8))
            {
                string str = "";

                while ((str = streamReader.ReadLine()) != null)
                {
                    listLeft.Add(str);
                }
            }
            // Disposing the StreamReader has already closed this stream; calling Dispose again has
            // no effect.
            fsL.Dispose();

            /* define "main" (right) file */
            List<string> listRight = new List<string>();

            string mainR = Application.StartupPath + @"\Resources\50x25right.prn";

            FileStream fsR = new FileStream(mainR, FileMode.Open, FileAccess.Read);

            using (StreamReader streamReader = new StreamReader(fsR, System.Text.Encoding.UTF8))
            {
                string str = "";

                while ((str = streamReader.ReadLine()) != null)
                {
                    listRight.Add(str);
                }
            }
            fsR.Dispose();

            /* define master file */
            string elementFile = Application.StartupPath + @"\Resources\50x25main.prn";

            FileStream fs = new FileStream(elementFile, FileMode.Open, FileAccess.Read);

            // The master template is read with the system default encoding, the same one used to
            // write the output file, unlike the UTF-8 label templates.
            using (StreamReader streamReader = new StreamReader(fs, System.Text.Encoding.Default))
            {

                string str = "";

                while ((str = streamReader.ReadLine()) != null)
                {
                    // The whole line containing the marker is replaced, so any other text on that
                    // line is dropped.
                    if (str.Contains("@@barcodes@@"))
                    {
                        int j = 0;

                        foreach (DataRowView d in multiStation.CheckedItems)
                        {
                            // The "Select All" entry is not a station, as in ValidateForm.
                            if (d.Row.ItemArray[1].ToString() == "Select All")
                                continue;
                            // j counts real stations only. Before the second and each later
                            // station, the lines "N" and "P1" are inserted, so stations 1 and 2
                            // yield: station 1 labels, N, P1, station 2 labels.
                            j++;
                            if (j > 1)
                            {
                                list.Add("N");
                                list.Add("P1");
                            }
                            generateBarcodeBatch(d.Row.ItemArray[1].ToString(), listLeft, listRight);
                        }
                    }
                    else
                    {
                        list.Add(str);
                    }
                }
            }

            string[] completeFile = list.ToArray();

            string selectedPack = cboPackInstruction.GetItemText(cboPackInstruction.SelectedItem);
            // The timestamp uses the invariant culture so the name does not change with locale.
            // The pack instruction's display text becomes part of the file name, with the
            // characters a file name cannot hold replaced by '_'.
            selectedPack = string.Join("_", selectedPack.Split(Path.GetInvalidFileNameChars().Concat(new[] { '\\', ':', '*', '?', '"', '<', '>', '|' }).ToArray()));
            string fileName = Application.StartupPath + @"\Barcodes\" + DateTime.Now.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture) + "-" + selectedPack + ".PRN";

            // CreateDirectory does nothing if the folder already exists.
            Directory.CreateDirectory(Application.StartupPath + @"\Barcodes");
            // WriteAllLines replaces any existing file, so two saves of the same pack within one
            // second end up in a single file.
            File.WriteAllLines(fileName, completeFile, System.Text.Encoding.Default);

            // Returns the entry inputs to their initial values; the colour button background is
            // reset by hand along with SelectedColor.
            multiStation.CheckedItems.Clear();
            cboPackInstruction.SelectedIndex = 0;
            numAmount.Value = 0;
            colColour.SelectedColor = Color.White;
            colColour.OverrideDefault.Back.Color1 = Color.White;
            colColour.OverrideDefault.Back.Color2 = Color.White;

            barcodesHeader.Visible = false;
            mnuLeftPanel.Enabled = true;
            hgMain.Enabled = true;

            LoadBarcodes();
        }

        /// <summary>
        /// Hides the entry panel without saving; its inputs keep their values for the next Add.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnCancel_Click(sender:" + ((sender != null) ? sender.ToString() : null) + ",e:" + ((e != null) ? e.ToString() : null) + ")");

            barcodesHeader.Visible = false;
            mnuLeftPanel.Enabled = true;
            hgMain.Enabled = true;
        }

        /// <summary>
        /// Mirrors the chosen colour into the button background so the button shows the current
        /// selection.
        /// </summary>
        private void colColour_SelectedColorChanged(object sender, ColorEventArgs e)
        {
            colColour.OverrideDefault.Back.Color1 = colColour.SelectedColor;
            colColour.OverrideDefault.Back.Color2 = colColour.SelectedColor;
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            // Scanner combo positions are used as indexes into Main.listBarcode, so both lists
            // must be in the same order. With no scanner selected there is none to test.
            if (cboScanner.SelectedIndex >= 0)
                Main.listBarcode[cboScanner.SelectedIndex].Command_BeepGoodReadTone();
        }

        /// <summary>
        /// The Colour column holds the int stored from Color.ToArgb. The shifts with masks split it
        /// into alpha, red, green and blue, and the mask also undoes sign extension. For example,
        /// -65536 (0xFFFF0000) gives 255, 255, 0, 0, an opaque red. Setting the text to the same
        /// colour as the background, also when selected, hides the number and leaves a solid
        /// swatch.
        /// </summary>
        private void dgBarcodeBatch_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            int argb = int.Parse(dgBarcodeBatch.Rows[e.RowIndex].Cells["Colour"].Value.ToString());

            Color c = Color.FromArgb((argb >> 24) & 0xff, (argb >> 16) & 0xff, (argb >> 8) & 0xff, argb & 0xff);

            dgBarcodeBatch.Rows[e.RowIndex].Cells["Colour"].Style.BackColor = c;
            dgBarcodeBatch.Rows[e.RowIndex].Cells["Colour"].Style.SelectionBackColor = c;
            dgBarcodeBatch.Rows[e.RowIndex].Cells["Colour"].Style.ForeColor = c;
            dgBarcodeBatch.Rows[e.RowIndex].Cells["Colour"].Style.SelectionForeColor = c;
        }

        /// <summary>
        /// Reloads the grid with the current Show All state.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnRefresh_Click(sender:" + ((sender != null) ? sender.ToString() : null) + ",e:" + ((e != null) ? e.ToString() : null) + ")");

            LoadBarcodes();
        }

        /// <summary>
        /// Reapplies the anchor and repositions the entry panel whenever the outer header group
        /// changes size.
        /// </summary>
        private void kryptonHeaderGroup1_Resize(object sender, EventArgs e)
        {
            barcodesHeader.Anchor = AnchorStyles.Top;
            COM.UI.topHeader(barcodesHeader, parent);
        }

        private void kryptonButton2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Builds a Code128A barcode sized from the width and height inputs and copies its image
        /// into the bitmap field. If the user confirms the print dialog, it prints one page on the
        /// chosen printer through printDocument_PrintPage.
        /// </summary>
        private void kryptonButton1_Click(object sender, EventArgs e)
        {
            Size size = new Size((int)txtBarcodeWidth.Value, (int)txtBarcodeHeight.Value);

            Image preImage = new Bitmap(1, 1);
            Graphics g = Graphics.FromImage(preImage);
            SfBarcode barcode = new SfBarcode();

            barcode.Symbology = BarcodeSymbolType.Code128A;
            barcode.Size = size;

            Image image = barcode.ToImage();

            bitmap = new Bitmap(barcode.ToImage());

            image = new Bitmap(1, 1);
            g = Graphics.FromImage(image);

            PrintDocument pd = new PrintDocument();
            PrintDialog dlgSettings = new PrintDialog();
            if (dlgSettings.ShowDialog() == DialogResult.OK)
            {
                pd.PrinterSettings.PrinterName = dlgSettings.PrinterSettings.PrinterName;
                pd.PrintPage += new PrintPageEventHandler(printDocument_PrintPage);
                pd.Print();
            }

        }

        /// <summary>
        /// Draws the stored bitmap at the page origin and ends the job after this single page.
        /// </summary>
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            e.Graphics.DrawImage(bitmap, 0, 0);
            e.HasMorePages = false;
        }

        #region Designer

        /// <summary>
        /// Container for designer components; it is disposed with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private KryptonHeaderGroup kryptonHeaderGroup1;
        private KryptonPanel panelFill;
        private KryptonHeaderGroup barcodesHeader;
        private KryptonLabel lblStation;
        private ButtonSpecHeaderGroup btnSave;
        private ButtonSpecHeaderGroup btnCancel;
        private KryptonLabel kryptonLabel1;
        private KryptonComboBox cboPackInstruction;
        private ColorDialog colorDialog1;
        private KryptonLabel kryptonLabel3;
        private KryptonNumericUpDown numAmount;
        private KryptonColorButton colColour;
        private KryptonLabel kryptonLabel2;
        private KryptonSplitContainer kryptonSplitContainer1;
        private KryptonNavigator navigatorLeft;
        private ButtonSpecNavigator buttonLeft;
        private KryptonPage pageListBox;
        private KryptonHeaderGroup mnuLeftPanel;
        private KryptonPage pageRichTextBox;
        private KryptonHeaderGroup hgMain;
        private ButtonSpecHeaderGroup btnAdd;
        private KryptonDataGridView dgBarcodeBatch;
        private KryptonLabel kryptonLabel4;
        private KryptonComboBox cboScanner;
        private KryptonButton btnTest;
        private ButtonSpecHeaderGroup btnRefresh;
        private Syncfusion.WinForms.ListView.SfComboBox multiStation;
        private ButtonSpecHeaderGroup btnShowAll;
        private KryptonLabel kryptonLabel5;
        private KryptonComboBox kryptonComboBox1;
        private KryptonComboBox kryptonComboBox2;
        private KryptonButton btnSaveScanner;
        private KryptonLabel kryptonLabel9;
        private KryptonNumericUpDown txtBarcodeColumns;
        private KryptonLabel kryptonLabel8;
        private KryptonNumericUpDown txtMarginTop;
        private KryptonLabel kryptonLabel7;
        private KryptonNumericUpDown txtBarcodeHeight;
        private KryptonLabel kryptonLabel6;
        private KryptonNumericUpDown txtBarcodeWidth;
        private KryptonNumericUpDown txtMarginRight;
        private KryptonNumericUpDown txtMarginBottom;
        private KryptonNumericUpDown txtMarginLeft;
        private PrintPreviewControl printPreviewControl1;
        private KryptonButton kryptonButton2;
        private KryptonButton kryptonButton1;
        private PrintDialog printDialog1;
        private KryptonLabel kryptonLabel11;
        private KryptonNumericUpDown txtBarcodeSpacing;

        /// <summary>
        /// Disposes the designer container when the form is disposed explicitly, then lets the base
        /// form release its controls.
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
        /// Builds the layout: the scanner bar on top, and below it the batch grid with the hidden
        /// entry panel over it. It also wires every handler in this class except kryptonButton2's
        /// empty one. The amount input allows 0 to 100000 in steps of 1000 with a default of 1000.
        /// multiStation uses multi-selection with a select-all entry, which ValidateForm and
        /// btnSave_Click skip.
        /// </summary>
        private void InitializeComponent()
        {
            this.kryptonHeaderGroup1 = new KryptonHeaderGroup();
            this.panelFill = new KryptonPanel();
            this.kryptonSplitContainer1 = new KryptonSplitContainer();
            this.navigatorLeft = new KryptonNavigator();
            this.buttonLeft = new ButtonSpecNavigator();
            this.pageListBox = new KryptonPage();
            this.mnuLeftPanel = new KryptonHeaderGroup();
            this.kryptonComboBox2 = new KryptonComboBox();
            this.btnSaveScanner = new KryptonButton();
            this.kryptonLabel5 = new KryptonLabel();
            this.kryptonComboBox1 = new KryptonComboBox();
            this.btnTest = new KryptonButton();
            this.kryptonLabel4 = new KryptonLabel();
            this.cboScanner = new KryptonComboBox();
            this.pageRichTextBox = new KryptonPage();
            this.hgMain = new KryptonHeaderGroup();
            this.btnRefresh = new ButtonSpecHeaderGroup();
            this.btnShowAll = new ButtonSpecHeaderGroup();
            this.btnAdd = new ButtonSpecHeaderGroup();
            this.barcodesHeader = new KryptonHeaderGroup();
            this.btnSave = new ButtonSpecHeaderGroup();
            this.btnCancel = new ButtonSpecHeaderGroup();
            this.kryptonLabel11 = new KryptonLabel();
            this.txtBarcodeSpacing = new KryptonNumericUpDown();
            this.kryptonButton2 = new KryptonButton();
            this.kryptonButton1 = new KryptonButton();
            this.txtMarginRight = new KryptonNumericUpDown();
            this.txtMarginBottom = new KryptonNumericUpDown();
            this.txtMarginLeft = new KryptonNumericUpDown();
            this.printPreviewControl1 = new PrintPreviewControl();
            this.kryptonLabel9 = new KryptonLabel();
            this.txtBarcodeColumns = new KryptonNumericUpDown();
            this.kryptonLabel8 = new KryptonLabel();
            this.txtMarginTop = new KryptonNumericUpDown();
            this.kryptonLabel7 = new KryptonLabel();
            this.txtBarcodeHeight = new KryptonNumericUpDown();
            this.kryptonLabel6 = new KryptonLabel();
            this.txtBarcodeWidth = new KryptonNumericUpDown();
            this.multiStation = new Syncfusion.WinForms.ListView.SfComboBox();
            this.kryptonLabel3 = new KryptonLabel();
            this.numAmount = new KryptonNumericUpDown();
            this.colColour = new KryptonColorButton();
            this.kryptonLabel2 = new KryptonLabel();
            this.kryptonLabel1 = new KryptonLabel();
            this.cboPackInstruction = new KryptonComboBox();
            this.lblStation = new KryptonLabel();
            this.dgBarcodeBatch = new KryptonDataGridView();
            this.colorDialog1 = new ColorDialog();
            this.printDialog1 = new PrintDialog();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelFill)).BeginInit();
            this.panelFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).BeginInit();
            this.kryptonSplitContainer1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).BeginInit();
            this.kryptonSplitContainer1.Panel2.SuspendLayout();
            this.kryptonSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navigatorLeft)).BeginInit();
            this.navigatorLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageListBox)).BeginInit();
            this.pageListBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mnuLeftPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuLeftPanel.Panel)).BeginInit();
            this.mnuLeftPanel.Panel.SuspendLayout();
            this.mnuLeftPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboScanner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageRichTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hgMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hgMain.Panel)).BeginInit();
            this.hgMain.Panel.SuspendLayout();
            this.hgMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barcodesHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barcodesHeader.Panel)).BeginInit();
            this.barcodesHeader.Panel.SuspendLayout();
            this.barcodesHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.multiStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPackInstruction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgBarcodeBatch)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonHeaderGroup1
            // 
            this.kryptonHeaderGroup1.AllowButtonSpecToolTips = true;
            this.kryptonHeaderGroup1.AutoCollapseArrow = false;
            this.kryptonHeaderGroup1.Dock = DockStyle.Fill;
            this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup1.Location = new Point(0, 0);
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.panelFill);
            this.kryptonHeaderGroup1.Size = new Size(966, 651);
            this.kryptonHeaderGroup1.StateNormal.Border.DrawBorders = ((PaletteDrawBorders)((((PaletteDrawBorders.Top | PaletteDrawBorders.Bottom) | PaletteDrawBorders.Left) | PaletteDrawBorders.Right)));
            this.kryptonHeaderGroup1.StateNormal.HeaderPrimary.Content.AdjacentGap = 7;
            this.kryptonHeaderGroup1.StateNormal.HeaderPrimary.Content.DrawFocus = InheritBool.False;
            this.kryptonHeaderGroup1.StateNormal.HeaderPrimary.Content.Padding = new Padding(7, 5, -1, 5);
            this.kryptonHeaderGroup1.StateNormal.HeaderPrimary.Content.ShortText.Color1 = SystemColors.ControlDarkDark;
            this.kryptonHeaderGroup1.TabIndex = 6;
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = "Barcodes";
            this.kryptonHeaderGroup1.ValuesPrimary.Image = Properties.Resources.barcode;
            this.kryptonHeaderGroup1.Resize += new EventHandler(this.kryptonHeaderGroup1_Resize);
            // 
            // panelFill
            // 
            this.panelFill.Controls.Add(this.kryptonSplitContainer1);
            this.panelFill.Dock = DockStyle.Fill;
            this.panelFill.Location = new Point(0, 0);
            this.panelFill.Margin = new Padding(7);
            this.panelFill.Name = "panelFill";
            this.panelFill.Padding = new Padding(7);
            this.panelFill.Size = new Size(964, 606);
            this.panelFill.TabIndex = 2;
            // 
            // kryptonSplitContainer1
            // 
            this.kryptonSplitContainer1.Cursor = Cursors.Default;
            this.kryptonSplitContainer1.Dock = DockStyle.Fill;
            this.kryptonSplitContainer1.FixedPanel = FixedPanel.Panel1;
            this.kryptonSplitContainer1.Location = new Point(7, 7);
            this.kryptonSplitContainer1.Name = "kryptonSplitContainer1";
            this.kryptonSplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.kryptonSplitContainer1.Panel1.Controls.Add(this.navigatorLeft);
            this.kryptonSplitContainer1.Panel2.Controls.Add(this.hgMain);
            this.kryptonSplitContainer1.Size = new Size(950, 592);
            this.kryptonSplitContainer1.SplitterDistance = 89;
            this.kryptonSplitContainer1.TabIndex = 0;
            // 
            // navigatorLeft
            // 
            this.navigatorLeft.AutoSize = true;
            this.navigatorLeft.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.navigatorLeft.Button.ButtonDisplayLogic = ButtonDisplayLogic.None;
            this.navigatorLeft.Button.ButtonSpecs.AddRange(new ButtonSpecNavigator[] { this.buttonLeft });
            this.navigatorLeft.Button.CloseButtonDisplay = ButtonDisplay.Hide;
            this.navigatorLeft.Dock = DockStyle.Fill;
            this.navigatorLeft.Header.HeaderPositionBar = VisualOrientation.Left;
            this.navigatorLeft.Header.HeaderVisibleBar = false;
            this.navigatorLeft.Location = new Point(0, 0);
            this.navigatorLeft.Name = "navigatorLeft";
            this.navigatorLeft.NavigatorMode = NavigatorMode.HeaderBarCheckButtonGroup;
            this.navigatorLeft.Pages.AddRange(new KryptonPage[] { this.pageListBox, this.pageRichTextBox });
            this.navigatorLeft.PopupPages.AllowPopupPages = PopupPageAllow.OnlyCompatibleModes;
            this.navigatorLeft.PopupPages.Element = PopupPageElement.Navigator;
            this.navigatorLeft.PopupPages.Position = PopupPagePosition.FarTop;
            this.navigatorLeft.SelectedIndex = 0;
            this.navigatorLeft.Size = new Size(950, 89);
            this.navigatorLeft.TabIndex = 1;
            this.navigatorLeft.Text = "kryptonNavigator1";
            // 
            // buttonLeft
            // 
            this.buttonLeft.Edge = PaletteRelativeEdgeAlign.Near;
            this.buttonLeft.UniqueName = "BF82C2ACF6354EAABF82C2ACF6354EAA";
            this.buttonLeft.Visible = false;
            // 
            // pageListBox
            // 
            this.pageListBox.AutoHiddenSlideSize = new Size(200, 200);
            this.pageListBox.Controls.Add(this.mnuLeftPanel);
            this.pageListBox.Flags = 65534;
            this.pageListBox.LastVisibleSet = true;
            this.pageListBox.MinimumSize = new Size(130, 50);
            this.pageListBox.Name = "pageListBox";
            this.pageListBox.Size = new Size(948, 87);
            this.pageListBox.Text = "Menu";
            this.pageListBox.TextTitle = "Menu";
            this.pageListBox.ToolTipTitle = "Page ToolTip";
            this.pageListBox.UniqueName = "DC2FDC906EBE4062DC2FDC906EBE4062";
            // 
            // mnuLeftPanel
            // 
            this.mnuLeftPanel.AllowButtonSpecToolTips = true;
            this.mnuLeftPanel.Dock = DockStyle.Fill;
            this.mnuLeftPanel.GroupBackStyle = PaletteBackStyle.ControlClient;
            this.mnuLeftPanel.GroupBorderStyle = PaletteBorderStyle.ControlClient;
            this.mnuLeftPanel.HeaderPositionSecondary = VisualOrientation.Top;
            this.mnuLeftPanel.HeaderVisibleSecondary = false;
            this.mnuLeftPanel.Location = new Point(0, 0);
            this.mnuLeftPanel.Name = "mnuLeftPanel";
            this.mnuLeftPanel.Panel.Controls.Add(this.kryptonComboBox2);
            this.mnuLeftPanel.Panel.Controls.Add(this.btnSaveScanner);
            this.mnuLeftPanel.Panel.Controls.Add(this.kryptonLabel5);
            this.mnuLeftPanel.Panel.Controls.Add(this.kryptonComboBox1);
            this.mnuLeftPanel.Panel.Controls.Add(this.btnTest);
            this.mnuLeftPanel.Panel.Controls.Add(this.kryptonLabel4);
            this.mnuLeftPanel.Panel.Controls.Add(this.cboScanner);
            this.mnuLeftPanel.Size = new Size(948, 87);
            this.mnuLeftPanel.StateCommon.Border.Draw = InheritBool.False;
            this.mnuLeftPanel.StateCommon.Border.DrawBorders = PaletteDrawBorders.None;
            this.mnuLeftPanel.StateCommon.HeaderPrimary.Border.Draw = InheritBool.True;
            this.mnuLeftPanel.StateCommon.HeaderPrimary.Border.DrawBorders = PaletteDrawBorders.Bottom;
            this.mnuLeftPanel.StateCommon.HeaderPrimary.Content.Padding = new Padding(7, 4, -1, 2);
            this.mnuLeftPanel.TabIndex = 3;
            this.mnuLeftPanel.ValuesPrimary.Heading = "Scanners";
            this.mnuLeftPanel.ValuesPrimary.Image = Properties.Resources.barcode;
            // 
            // kryptonComboBox2
            // 
            this.kryptonComboBox2.DropDownWidth = 50;
            this.kryptonComboBox2.Enabled = false;
            this.kryptonComboBox2.Location = new Point(278, 12);
            this.kryptonComboBox2.Name = "kryptonComboBox2";
            this.kryptonComboBox2.Size = new Size(147, 21);
            this.kryptonComboBox2.TabIndex = 152;
            this.kryptonComboBox2.Visible = false;
            // 
            // btnSaveScanner
            // 
            this.btnSaveScanner.Location = new Point(866, 10);
            this.btnSaveScanner.Name = "btnSaveScanner";
            this.btnSaveScanner.Size = new Size(66, 24);
            this.btnSaveScanner.TabIndex = 151;
            this.btnSaveScanner.Values.Image = Properties.Resources.image;
            this.btnSaveScanner.Values.Text = "Save";
            this.btnSaveScanner.Visible = false;
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.LabelStyle = LabelStyle.NormalPanel;
            this.kryptonLabel5.Location = new Point(512, 13);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Size = new Size(143, 20);
            this.kryptonLabel5.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            this.kryptonLabel5.TabIndex = 150;
            this.kryptonLabel5.Values.Text = "Default Pack Instruction:";
            this.kryptonLabel5.Visible = false;
            // 
            // kryptonComboBox1
            // 
            this.kryptonComboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.kryptonComboBox1.DropDownWidth = 50;
            this.kryptonComboBox1.Location = new Point(662, 12);
            this.kryptonComboBox1.Name = "kryptonComboBox1";
            this.kryptonComboBox1.Size = new Size(198, 21);
            this.kryptonComboBox1.TabIndex = 149;
            this.kryptonComboBox1.Visible = false;
            // 
            // btnTest
            // 
            this.btnTest.Location = new Point(439, 10);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new Size(66, 24);
            this.btnTest.TabIndex = 148;
            this.btnTest.Values.Image = Properties.Resources.image;
            this.btnTest.Values.Text = "Test";
            this.btnTest.Click += new EventHandler(this.btnTest_Click);
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.LabelStyle = LabelStyle.NormalPanel;
            this.kryptonLabel4.Location = new Point(8, 12);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new Size(56, 20);
            this.kryptonLabel4.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            this.kryptonLabel4.TabIndex = 147;
            this.kryptonLabel4.Values.Text = "Scanner:";
            // 
            // cboScanner
            // 
            this.cboScanner.DropDownWidth = 50;
            this.cboScanner.Location = new Point(70, 12);
            this.cboScanner.Name = "cboScanner";
            this.cboScanner.Size = new Size(198, 21);
            this.cboScanner.TabIndex = 146;
            // 
            // pageRichTextBox
            // 
            this.pageRichTextBox.AutoHiddenSlideSize = new Size(200, 200);
            this.pageRichTextBox.Flags = 65534;
            this.pageRichTextBox.LastVisibleSet = true;
            this.pageRichTextBox.MinimumSize = new Size(130, 50);
            this.pageRichTextBox.Name = "pageRichTextBox";
            this.pageRichTextBox.Padding = new Padding(5);
            this.pageRichTextBox.Size = new Size(254, 590);
            this.pageRichTextBox.Text = "Help";
            this.pageRichTextBox.TextTitle = "Help";
            this.pageRichTextBox.ToolTipTitle = "Page ToolTip";
            this.pageRichTextBox.UniqueName = "8C64EF9E7C89449E8C64EF9E7C89449E";
            // 
            // hgMain
            // 
            this.hgMain.AllowButtonSpecToolTips = true;
            this.hgMain.ButtonSpecs.AddRange(new ButtonSpecHeaderGroup[] { this.btnRefresh, this.btnShowAll, this.btnAdd });
            this.hgMain.Dock = DockStyle.Fill;
            this.hgMain.HeaderVisibleSecondary = false;
            this.hgMain.Location = new Point(0, 0);
            this.hgMain.Name = "hgMain";
            this.hgMain.Panel.Controls.Add(this.barcodesHeader);
            this.hgMain.Panel.Controls.Add(this.dgBarcodeBatch);
            this.hgMain.Size = new Size(950, 498);
            this.hgMain.StateCommon.HeaderPrimary.Content.Padding = new Padding(7, 4, -1, 2);
            this.hgMain.TabIndex = 0;
            this.hgMain.ValuesPrimary.Heading = "Barcodes";
            this.hgMain.ValuesPrimary.Image = Properties.Resources.barcode;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Image = Properties.Resources.sysrefresh;
            this.btnRefresh.ToolTipBody = "Click here to refresh Barcode data.";
            this.btnRefresh.ToolTipImage = Properties.Resources.sysrefresh;
            this.btnRefresh.ToolTipStyle = LabelStyle.SuperTip;
            this.btnRefresh.ToolTipTitle = "Refresh";
            this.btnRefresh.UniqueName = "14AD34E5F45B48E57A86FF808975C0EE";
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            // 
            // btnShowAll
            // 
            this.btnShowAll.Checked = ButtonCheckState.Unchecked;
            this.btnShowAll.Image = Properties.Resources.serverreset;
            this.btnShowAll.ToolTipBody = "Click here to Show All Barcodes (may take a long time to load)...\r\nWhen unchecked, shows Barcodes printed in the last 7 days.";
            this.btnShowAll.ToolTipImage = Properties.Resources.serverreset;
            this.btnShowAll.ToolTipStyle = LabelStyle.SuperTip;
            this.btnShowAll.ToolTipTitle = "Show All Barcodes";
            this.btnShowAll.UniqueName = "88B7B9B2F2B440C276B0277BA8D16839";
            // 
            // btnAdd
            // 
            this.btnAdd.Image = Properties.Resources.sysadd;
            this.btnAdd.ToolTipBody = "Click here add Barcodes.";
            this.btnAdd.ToolTipImage = Properties.Resources.sysadd;
            this.btnAdd.ToolTipStyle = LabelStyle.SuperTip;
            this.btnAdd.ToolTipTitle = "Add Barcodes";
            this.btnAdd.UniqueName = "1B57D3ED30704B3F6492C6CBA7BDAF9E";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // barcodesHeader
            // 
            this.barcodesHeader.AllowButtonSpecToolTips = true;
            this.barcodesHeader.Anchor = AnchorStyles.Top;
            this.barcodesHeader.AutoCollapseArrow = false;
            this.barcodesHeader.ButtonSpecs.AddRange(new ButtonSpecHeaderGroup[] { this.btnSave, this.btnCancel });
            this.barcodesHeader.GroupBackStyle = PaletteBackStyle.ControlClient;
            this.barcodesHeader.GroupBorderStyle = PaletteBorderStyle.ControlClient;
            this.barcodesHeader.HeaderPositionSecondary = VisualOrientation.Top;
            this.barcodesHeader.HeaderStyleSecondary = HeaderStyle.DockActive;
            this.barcodesHeader.Location = new Point(0, 0);
            this.barcodesHeader.Name = "barcodesHeader";
            this.barcodesHeader.Panel.Controls.Add(this.kryptonLabel11);
            this.barcodesHeader.Panel.Controls.Add(this.txtBarcodeSpacing);
            this.barcodesHeader.Panel.Controls.Add(this.kryptonButton2);
            this.barcodesHeader.Panel.Controls.Add(this.kryptonButton1);
            this.barcodesHeader.Panel.Controls.Add(this.txtMarginRight);
            this.barcodesHeader.Panel.Controls.Add(this.txtMarginBottom);
            this.barcodesHeader.Panel.Controls.Add(this.txtMarginLeft);
            this.barcodesHeader.Panel.Controls.Add(this.printPreviewControl1);
            this.barcodesHeader.Panel.Controls.Add(this.kryptonLabel9);
            this.barcodesHeader.Panel.Controls.Add(this.txtBarcodeColumns);
            this.barcodesHeader.Panel.Controls.Add(this.kryptonLabel8);
            this.barcodesHeader.Panel.Controls.Add(this.txtMarginTop);
            this.barcodesHeader.Panel.Controls.Add(this.kryptonLabel7);
            this.barcodesHeader.Panel.Controls.Add(this.txtBarcodeHeight);
            this.barcodesHeader.Panel.Controls.Add(this.kryptonLabel6);
            this.barcodesHeader.Panel.Controls.Add(this.txtBarcodeWidth);
            this.barcodesHeader.Panel.Controls.Add(this.multiStation);
            this.barcodesHeader.Panel.Controls.Add(this.kryptonLabel3);
            this.barcodesHeader.Panel.Controls.Add(this.numAmount);
            this.barcodesHeader.Panel.Controls.Add(this.colColour);
            this.barcodesHeader.Panel.Controls.Add(this.kryptonLabel2);
            this.barcodesHeader.Panel.Controls.Add(this.kryptonLabel1);
            this.barcodesHeader.Panel.Controls.Add(this.cboPackInstruction);
            this.barcodesHeader.Panel.Controls.Add(this.lblStation);
            this.barcodesHeader.Size = new Size(892, 360);
            this.barcodesHeader.TabIndex = 10;
            this.barcodesHeader.ValuesPrimary.Heading = "Add Barcodes";
            this.barcodesHeader.ValuesPrimary.Image = Properties.Resources.barcode;
            this.barcodesHeader.ValuesSecondary.Heading = "Barcode Printer Files will be generated in C:\\TELVIDOR\\Barcodes";
            this.barcodesHeader.Visible = false;
            // 
            // btnSave
            // 
            this.btnSave.Image = Properties.Resources.syssave;
            this.btnSave.ToolTipBody = "Click here to Save this Barcode batch.\r\nYou will return to the previous screen.";
            this.btnSave.ToolTipImage = Properties.Resources.syssave;
            this.btnSave.ToolTipStyle = LabelStyle.SuperTip;
            this.btnSave.ToolTipTitle = "Save";
            this.btnSave.UniqueName = "74F55A7FC1C84DF7EF9DC820BD289239";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Image = Properties.Resources.syscancel;
            this.btnCancel.ToolTipBody = "Click here to Cancel this Barcode batch.\r\nYou will return to the previous screen.";
            this.btnCancel.ToolTipImage = Properties.Resources.syscancel;
            this.btnCancel.ToolTipStyle = LabelStyle.SuperTip;
            this.btnCancel.ToolTipTitle = "Cancel";
            this.btnCancel.UniqueName = "8532ABC0AAA14480859A42C8486A8752";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // kryptonLabel11
            // 
            this.kryptonLabel11.LabelStyle = LabelStyle.NormalPanel;
            this.kryptonLabel11.Location = new Point(217, 151);
            this.kryptonLabel11.Name = "kryptonLabel11";
            this.kryptonLabel11.Size = new Size(54, 20);
            this.kryptonLabel11.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            this.kryptonLabel11.TabIndex = 170;
            this.kryptonLabel11.Values.Text = "Spacing";
            this.kryptonLabel11.Visible = false;
            // 
            // txtBarcodeSpacing
            // 
            this.txtBarcodeSpacing.Increment = new decimal(new int[] { 1000, 0, 0, 0 });
            this.txtBarcodeSpacing.Location = new Point(281, 150);
            this.txtBarcodeSpacing.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.txtBarcodeSpacing.Name = "txtBarcodeSpacing";
            this.txtBarcodeSpacing.Size = new Size(46, 22);
            this.txtBarcodeSpacing.TabIndex = 169;
            this.txtBarcodeSpacing.Value = new decimal(new int[] { 3, 0, 0, 0 });
            this.txtBarcodeSpacing.Visible = false;
            // 
            // kryptonButton2
            // 
            this.kryptonButton2.Location = new Point(759, 262);
            this.kryptonButton2.Name = "kryptonButton2";
            this.kryptonButton2.PaletteMode = PaletteMode.SparkleBlue;
            this.kryptonButton2.Size = new Size(113, 25);
            this.kryptonButton2.TabIndex = 168;
            this.kryptonButton2.Values.Text = "Print";
            this.kryptonButton2.Visible = false;
            this.kryptonButton2.Click += new EventHandler(this.kryptonButton2_Click);
            // 
            // kryptonButton1
            // 
            this.kryptonButton1.Location = new Point(15, 262);
            this.kryptonButton1.Name = "kryptonButton1";
            this.kryptonButton1.PaletteMode = PaletteMode.SparkleBlue;
            this.kryptonButton1.Size = new Size(113, 25);
            this.kryptonButton1.TabIndex = 167;
            this.kryptonButton1.Values.Text = "Preview";
            this.kryptonButton1.Visible = false;
            this.kryptonButton1.Click += new EventHandler(this.kryptonButton1_Click);
            // 
            // txtMarginRight
            // 
            this.txtMarginRight.Increment = new decimal(new int[] { 1000, 0, 0, 0 });
            this.txtMarginRight.Location = new Point(281, 178);
            this.txtMarginRight.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.txtMarginRight.Name = "txtMarginRight";
            this.txtMarginRight.Size = new Size(48, 22);
            this.txtMarginRight.TabIndex = 164;
            this.txtMarginRight.Value = new decimal(new int[] { 3, 0, 0, 0 });
            this.txtMarginRight.Visible = false;
            // 
            // txtMarginBottom
            // 
            this.txtMarginBottom.Increment = new decimal(new int[] { 1000, 0, 0, 0 });
            this.txtMarginBottom.Location = new Point(227, 178);
            this.txtMarginBottom.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.txtMarginBottom.Name = "txtMarginBottom";
            this.txtMarginBottom.Size = new Size(48, 22);
            this.txtMarginBottom.TabIndex = 163;
            this.txtMarginBottom.Value = new decimal(new int[] { 15, 0, 0, 65536 });
            this.txtMarginBottom.Visible = false;
            // 
            // txtMarginLeft
            // 
            this.txtMarginLeft.Increment = new decimal(new int[] { 1000, 0, 0, 0 });
            this.txtMarginLeft.Location = new Point(173, 179);
            this.txtMarginLeft.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.txtMarginLeft.Name = "txtMarginLeft";
            this.txtMarginLeft.Size = new Size(48, 22);
            this.txtMarginLeft.TabIndex = 162;
            this.txtMarginLeft.Value = new decimal(new int[] { 2, 0, 0, 0 });
            this.txtMarginLeft.Visible = false;
            // 
            // printPreviewControl1
            // 
            this.printPreviewControl1.Location = new Point(341, 14);
            this.printPreviewControl1.Name = "printPreviewControl1";
            this.printPreviewControl1.Size = new Size(531, 242);
            this.printPreviewControl1.TabIndex = 161;
            this.printPreviewControl1.Visible = false;
            // 
            // kryptonLabel9
            // 
            this.kryptonLabel9.LabelStyle = LabelStyle.NormalPanel;
            this.kryptonLabel9.Location = new Point(15, 208);
            this.kryptonLabel9.Name = "kryptonLabel9";
            this.kryptonLabel9.Size = new Size(58, 20);
            this.kryptonLabel9.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            this.kryptonLabel9.TabIndex = 160;
            this.kryptonLabel9.Values.Text = "Columns";
            this.kryptonLabel9.Visible = false;
            // 
            // txtBarcodeColumns
            // 
            this.txtBarcodeColumns.Increment = new decimal(new int[] { 1000, 0, 0, 0 });
            this.txtBarcodeColumns.Location = new Point(119, 207);
            this.txtBarcodeColumns.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.txtBarcodeColumns.Name = "txtBarcodeColumns";
            this.txtBarcodeColumns.Size = new Size(102, 22);
            this.txtBarcodeColumns.TabIndex = 159;
            this.txtBarcodeColumns.Value = new decimal(new int[] { 2, 0, 0, 0 });
            this.txtBarcodeColumns.Visible = false;
            // 
            // kryptonLabel8
            // 
            this.kryptonLabel8.LabelStyle = LabelStyle.NormalPanel;
            this.kryptonLabel8.Location = new Point(15, 180);
            this.kryptonLabel8.Name = "kryptonLabel8";
            this.kryptonLabel8.Size = new Size(85, 20);
            this.kryptonLabel8.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            this.kryptonLabel8.TabIndex = 158;
            this.kryptonLabel8.Values.Text = "Margins TLBR";
            this.kryptonLabel8.Visible = false;
            // 
            // txtMarginTop
            // 
            this.txtMarginTop.Increment = new decimal(new int[] { 1000, 0, 0, 0 });
            this.txtMarginTop.Location = new Point(119, 179);
            this.txtMarginTop.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.txtMarginTop.Name = "txtMarginTop";
            this.txtMarginTop.Size = new Size(48, 22);
            this.txtMarginTop.TabIndex = 157;
            this.txtMarginTop.Value = new decimal(new int[] { 15, 0, 0, 65536 });
            this.txtMarginTop.Visible = false;
            // 
            // kryptonLabel7
            // 
            this.kryptonLabel7.LabelStyle = LabelStyle.NormalPanel;
            this.kryptonLabel7.Location = new Point(15, 152);
            this.kryptonLabel7.Name = "kryptonLabel7";
            this.kryptonLabel7.Size = new Size(47, 20);
            this.kryptonLabel7.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            this.kryptonLabel7.TabIndex = 156;
            this.kryptonLabel7.Values.Text = "Height";
            this.kryptonLabel7.Visible = false;
            // 
            // txtBarcodeHeight
            // 
            this.txtBarcodeHeight.Increment = new decimal(new int[] { 1000, 0, 0, 0 });
            this.txtBarcodeHeight.Location = new Point(119, 151);
            this.txtBarcodeHeight.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.txtBarcodeHeight.Name = "txtBarcodeHeight";
            this.txtBarcodeHeight.Size = new Size(90, 22);
            this.txtBarcodeHeight.TabIndex = 155;
            this.txtBarcodeHeight.Value = new decimal(new int[] { 20, 0, 0, 0 });
            this.txtBarcodeHeight.Visible = false;
            // 
            // kryptonLabel6
            // 
            this.kryptonLabel6.LabelStyle = LabelStyle.NormalPanel;
            this.kryptonLabel6.Location = new Point(15, 124);
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Size = new Size(46, 20);
            this.kryptonLabel6.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            this.kryptonLabel6.TabIndex = 154;
            this.kryptonLabel6.Values.Text = "Width:";
            this.kryptonLabel6.Visible = false;
            // 
            // txtBarcodeWidth
            // 
            this.txtBarcodeWidth.Increment = new decimal(new int[] { 1000, 0, 0, 0 });
            this.txtBarcodeWidth.Location = new Point(119, 123);
            this.txtBarcodeWidth.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.txtBarcodeWidth.Name = "txtBarcodeWidth";
            this.txtBarcodeWidth.Size = new Size(90, 22);
            this.txtBarcodeWidth.TabIndex = 153;
            this.txtBarcodeWidth.Value = new decimal(new int[] { 40, 0, 0, 0 });
            this.txtBarcodeWidth.Visible = false;
            // 
            // multiStation
            // 
            this.multiStation.AllowSelectAll = true;
            this.multiStation.BackgroundImageLayout = ImageLayout.None;
            this.multiStation.CanApplyTheme = false;
            this.multiStation.ComboBoxMode = ComboBoxMode.MultiSelection;
            this.multiStation.DropDownStyle = DropDownStyle.DropDownList;
            this.multiStation.Location = new Point(119, 13);
            this.multiStation.Margin = new Padding(2);
            this.multiStation.MaxDropDownItems = 10;
            this.multiStation.Name = "multiStation";
            this.multiStation.Padding = new Padding(5, 0, 0, 0);
            this.multiStation.Size = new Size(198, 20);
            this.multiStation.Style.TokenStyle.CloseButtonBackColor = Color.FromArgb(255, 255, 255);
            this.multiStation.TabIndex = 152;
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.LabelStyle = LabelStyle.NormalPanel;
            this.kryptonLabel3.Location = new Point(15, 69);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new Size(57, 20);
            this.kryptonLabel3.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            this.kryptonLabel3.TabIndex = 149;
            this.kryptonLabel3.Values.Text = "Amount:";
            // 
            // numAmount
            // 
            this.numAmount.Increment = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numAmount.Location = new Point(119, 68);
            this.numAmount.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numAmount.Name = "numAmount";
            this.numAmount.Size = new Size(90, 22);
            this.numAmount.TabIndex = 148;
            this.numAmount.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            // 
            // colColour
            // 
            this.colColour.Location = new Point(119, 96);
            this.colColour.Name = "colColour";
            this.colColour.SchemeThemes = ColorScheme.OfficeThemes;
            this.colColour.SelectedColor = Color.White;
            this.colColour.Size = new Size(90, 21);
            this.colColour.StateCommon.Back.Color1 = Color.White;
            this.colColour.StateCommon.Back.Color2 = Color.White;
            this.colColour.TabIndex = 147;
            this.colColour.Values.Image = null;
            this.colColour.Values.Text = "";
            this.colColour.VisibleNoColor = false;
            this.colColour.VisibleThemes = false;
            this.colColour.SelectedColorChanged += new EventHandler<ColorEventArgs>(this.colColour_SelectedColorChanged);
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.LabelStyle = LabelStyle.NormalPanel;
            this.kryptonLabel2.Location = new Point(15, 96);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new Size(82, 20);
            this.kryptonLabel2.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            this.kryptonLabel2.TabIndex = 146;
            this.kryptonLabel2.Values.Text = "Label Colour:";
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.LabelStyle = LabelStyle.NormalPanel;
            this.kryptonLabel1.Location = new Point(13, 41);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new Size(100, 20);
            this.kryptonLabel1.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            this.kryptonLabel1.TabIndex = 145;
            this.kryptonLabel1.Values.Text = "Pack Instruction:";
            // 
            // cboPackInstruction
            // 
            this.cboPackInstruction.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboPackInstruction.DropDownWidth = 50;
            this.cboPackInstruction.Location = new Point(119, 41);
            this.cboPackInstruction.Name = "cboPackInstruction";
            this.cboPackInstruction.Size = new Size(198, 21);
            this.cboPackInstruction.TabIndex = 144;
            // 
            // lblStation
            // 
            this.lblStation.LabelStyle = LabelStyle.NormalPanel;
            this.lblStation.Location = new Point(13, 14);
            this.lblStation.Name = "lblStation";
            this.lblStation.Size = new Size(52, 20);
            this.lblStation.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            this.lblStation.TabIndex = 4;
            this.lblStation.Values.Text = "Station:";
            // 
            // dgBarcodeBatch
            // 
            this.dgBarcodeBatch.AllowUserToAddRows = false;
            this.dgBarcodeBatch.AllowUserToDeleteRows = false;
            this.dgBarcodeBatch.AllowUserToResizeRows = false;
            this.dgBarcodeBatch.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.dgBarcodeBatch.Dock = DockStyle.Fill;
            this.dgBarcodeBatch.GridStyles.Style = DataGridViewStyle.Mixed;
            this.dgBarcodeBatch.GridStyles.StyleBackground = PaletteBackStyle.GridBackgroundList;
            this.dgBarcodeBatch.HideOuterBorders = true;
            this.dgBarcodeBatch.Location = new Point(0, 0);
            this.dgBarcodeBatch.MultiSelect = false;
            this.dgBarcodeBatch.Name = "dgBarcodeBatch";
            this.dgBarcodeBatch.ReadOnly = true;
            this.dgBarcodeBatch.RowHeadersVisible = false;
            this.dgBarcodeBatch.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgBarcodeBatch.ShowCellErrors = false;
            this.dgBarcodeBatch.ShowCellToolTips = false;
            this.dgBarcodeBatch.ShowEditingIcon = false;
            this.dgBarcodeBatch.ShowRowErrors = false;
            this.dgBarcodeBatch.Size = new Size(948, 455);
            this.dgBarcodeBatch.TabIndex = 7;
            this.dgBarcodeBatch.RowPrePaint += new DataGridViewRowPrePaintEventHandler(this.dgBarcodeBatch_RowPrePaint);
            // 
            // colorDialog1
            // 
            this.colorDialog1.AllowFullOpen = false;
            this.colorDialog1.SolidColorOnly = true;
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // ManageBarcodes
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ClientSize = new Size(966, 651);
            this.Controls.Add(this.kryptonHeaderGroup1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ManageBarcodes";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "ManageMaterials";
            this.VisibleChanged += new EventHandler(this.ManageBarcodes_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelFill)).EndInit();
            this.panelFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).EndInit();
            this.kryptonSplitContainer1.Panel1.ResumeLayout(false);
            this.kryptonSplitContainer1.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).EndInit();
            this.kryptonSplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).EndInit();
            this.kryptonSplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navigatorLeft)).EndInit();
            this.navigatorLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pageListBox)).EndInit();
            this.pageListBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mnuLeftPanel.Panel)).EndInit();
            this.mnuLeftPanel.Panel.ResumeLayout(false);
            this.mnuLeftPanel.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mnuLeftPanel)).EndInit();
            this.mnuLeftPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboScanner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageRichTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hgMain.Panel)).EndInit();
            this.hgMain.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.hgMain)).EndInit();
            this.hgMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barcodesHeader.Panel)).EndInit();
            this.barcodesHeader.Panel.ResumeLayout(false);
            this.barcodesHeader.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barcodesHeader)).EndInit();
            this.barcodesHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.multiStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPackInstruction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgBarcodeBatch)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
