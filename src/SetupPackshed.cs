/*
 * Provides the packshed setup screen for the current session: the packshed name, the average
 * picker basket weight, the line sections, and the creation or removal of stations and graders.
 * Showing the form calls LoadWarehouse. That method reloads the lines and servers and picks which
 * of the create and delete buttons is visible. It also decides whether the line Add, Edit and
 * Delete buttons are enabled, according to Stations.Exists. Each line or station change writes to
 * the database, then calls RefreshLines, which rebuilds both lists. Save relies on the parent and
 * hasData values that LoadWarehouse sets, so the form must be shown before it is saved.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using PriroZa.DAL;

namespace PriroZa
{
    internal class SetupPackShed : Form
    {
        static readonly log4net.ILog _log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Taken from Application.OpenForms[0] in LoadWarehouse and used by btnSave_Click to
        /// refresh the main window's buttons, so it stays null until the form has been shown.
        /// </summary>
        Main parent;
        /// <summary>
        /// Set by LoadWarehouse when the session already has a warehouse row; btnSave_Click then
        /// updates that row instead of adding a new one.
        /// </summary>
        bool hasData = false;

        /// <summary>
        /// Never assigned here, so Dispose skips it.
        /// </summary>
        IContainer components = null;
        KryptonHeaderGroup kryptonHeaderGroup1;
        KryptonPanel panelFill;
        ButtonSpecHeaderGroup btnSave;
        KryptonWrapLabel kryptonWrapLabel7;
        KryptonWrapLabel kryptonWrapLabel6;
        KryptonListBox lstServers;
        KryptonListBox lstLines;
        KryptonButton btnLineDelete;
        KryptonButton btnLineEdit;
        KryptonButton btnLineAdd;
        KryptonTextBox txt_warehouse_name;
        KryptonWrapLabel kryptonWrapLabel25;
        KryptonButton btnDeleteStationsGraders;
        KryptonButton btnCreateGradersStations;
        KryptonNumericUpDown nmBasket;

        public SetupPackShed()
        {
            _log.Debug(".SetupPackShed()");
            InitializeComponent();
        } 

        private void SetupPackshed_VisibleChanged(object sender, EventArgs e)
        {
            _log.Debug(".SetupPackshed_VisibleChanged(sender:" + sender + ",e:" + e + ")");

            // VisibleChanged also fires when the form hides, so the warehouse is loaded from the
            // database only when the form is shown.
            if (Visible) LoadWarehouse();
        }

        /// <summary>
        /// Rebuilds the line list from the first table of WarehouseLine.GetLines, keeping each row
        /// as a COM.LineList in the item's Tag for the edit and delete handlers. It ends by
        /// reloading the server list, so every caller that changes lines also refreshes the server
        /// grader ranges.
        /// </summary>
        void RefreshLines()
        {
            _log.Debug(".RefreshLines()");
            lstLines.Items.Clear();

            using (DataTable dtLines = WarehouseLine.GetLines(Main.session_id, false).Tables[0])
            {
                foreach (DataRow dr in dtLines.Rows)
                {
                    // A null column becomes an empty string through ToString, so the int and short
                    // parses throw FormatException for it.
                    var l = new COM.LineList
                    {
                        id = int.Parse(dr["line_id"].ToString()),
                        name = dr["line_name"].ToString(),
                        stations = dr["stations"].ToString(),
                        units = dr["units_per_station"].ToString(),
                        lineNum = short.Parse(dr["line_num"].ToString()),
                        server = int.Parse(dr["server_id"].ToString()),
                    };

                    using (var item = new KryptonListItem
                    {
                        ShortText = l.name,
                        LongText = $"Server: {l.server} Line: {l.lineNum.ToString().PadLeft(3, '0')} Stations: {l.stations.PadLeft(3, '0')} @ {l.units.PadLeft(3, '0')} Units",
                        Tag = l
                    })
                    {
                        lstLines.Items.Add(item);
                    }
                }
            }       

            RefreshServers();
        }

        /// <summary>
        /// Fills the display-only server list from Warehouse.GetServersNonZero; btnLineAdd_Click
        /// checks its item count to require at least one server.
        /// </summary>
        void RefreshServers()
        {            
            _log.Debug(".RefreshServers()");
            lstServers.Items.Clear();

            using (DataTable dtServers = Warehouse.GetServersNonZero())
            {
                foreach (DataRow dr in dtServers.Rows)
                {
                    var s = new COM.Servers
                    {
                        id = int.Parse(dr["server_id"].ToString()),
                        comport = dr[Constants.STR_DB_servers_comport].ToString(),
                        status = dr["status"].ToString(),
                        Ack = dr["ack_received"].ToString()
                    };

                    // Each server costs three more database calls, for its first, last and total
                    // grader in the session, each padded to three digits; for example, 1, 24 and
                    // 24 show as "001-024 Total: 024".
                    using (var item = new KryptonListItem
                    {
                        ShortText = $"{s} COM: {s.comport.PadLeft(3, '0')} Graders: {Warehouse.GetServerFirstGrader(int.Parse(dr["server_id"].ToString()), Main.session_id).ToString().PadLeft(3, '0')}-{Warehouse.GetServerLastGrader(int.Parse(dr["server_id"].ToString()), Main.session_id).ToString().PadLeft(3, '0')} Total: {Warehouse.GetServerTotalGrader(int.Parse(dr["server_id"].ToString()), Main.session_id).ToString().PadLeft(3, '0')}",
                        LongText = "Last Initialized: " + s.Ack,
                        Tag = s
                    })
                    {
                        lstServers.Items.Add(item);
                    }
                }
            } 
        }

        /// <summary>
        /// Loads the session's warehouse row into the name and basket fields and sets hasData.
        /// Existing stations lock line editing, showing only the delete button; otherwise the
        /// create button shows and line editing is enabled.
        /// </summary>
        void LoadWarehouse()
        {
            _log.Debug(".LoadWarehouse()");

            var dtWarehouse = Warehouse.GetWarehouse(Main.session_id);
            // The cast throws if the first open form is not a Main.
            parent = (Main)Application.OpenForms[0];
            // Runs before the row check, so the lists are filled even when the session has no
            // warehouse row yet.
            RefreshLines();

            if (dtWarehouse.Rows.Count > 0)
            {
                hasData = true;
                txt_warehouse_name.Text = dtWarehouse.Rows[0]["warehouse_name"].ToString();
                // Setting a value outside the control's minimum and maximum throws.
                nmBasket.Value = decimal.Parse(dtWarehouse.Rows[0]["average_plukker_basket"].ToString());

                // Once stations exist, lines can only change again after Delete Stations and
                // Graders removes them.
                if (Stations.Exists(Main.session_id))
                {
                    btnDeleteStationsGraders.Visible = true;
                    btnCreateGradersStations.Visible = false;
                    btnLineEdit.Enabled = false;
                    btnLineAdd.Enabled = false;
                    btnLineDelete.Enabled = false;
                }
                else
                {
                    btnCreateGradersStations.Visible = true;
                    btnDeleteStationsGraders.Visible = false;
                    btnLineEdit.Enabled = true;
                    btnLineAdd.Enabled = true;
                    btnLineDelete.Enabled = true;
                }
            }
            else       
            {
                // With no row, a save will add the warehouse rather than update it.
                hasData = false;
                btnCreateGradersStations.Visible = true;
                btnDeleteStationsGraders.Visible = false;
                btnLineEdit.Enabled = true;
                btnLineAdd.Enabled = true;
                btnLineDelete.Enabled = true;
            }
        }

        /// <summary>
        /// Saves the name and basket weight, refreshes the main window's buttons and closes the
        /// form.
        /// </summary>
        void btnSave_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnSave_Click(sender:" + sender + ",e:" + e + ")");

            // Missing stations only trigger a warning; answering Yes still saves.
            if (!Stations.Exists(Main.session_id))
            {
                var answer = COM.UI.ShowMessageBox("You have not Created Stations and Graders for this Session, are you sure you want to Save the PackShed?", "Save PackShed", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (answer == DialogResult.No)
                {
                    return;
                }
            }

            if (hasData)
            {
                Warehouse.UpdateWarehouse(Main.session_id, txt_warehouse_name.Text, nmBasket.Value);
            }
            else
            {
                Warehouse.AddWarehouse(Main.session_id, txt_warehouse_name.Text, nmBasket.Value);
            }          

            parent.RefreshButtons();

            // Closed rather than hidden: under Mono a hidden modal dialog leaves the main window
            // disabled.
            Close();
        }

        /// <summary>
        /// Opens the line dialog in add mode, then reloads the lists; a server must be listed
        /// first.
        /// </summary>
        void btnLineAdd_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnLineAdd_Click(sender:" + sender + ",e:" + e + ")");

            if (lstServers.Items.Count == 0)
            {
                COM.UI.ShowMessageBox("Please enable at least one Server to Add a Line Section.", "No Servers enabled", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }            

            using (var frm = new SetupPackShedEditLine { edit = false })
            {
                // Blocks until the dialog closes; the lists are reloaded whatever the dialog's
                // result.
                frm.ShowDialog();
            }
           
            RefreshLines();

            // Selects the first line so Edit and Delete have a target right away.
            if (lstLines.Items.Count > 0)
            {
                lstLines.SelectedIndex = 0;
                btnLineDelete.Enabled = true;
                btnLineEdit.Enabled = true;
            }
        }                

        /// <summary>
        /// Disables itself while working so a second click cannot start another creation; every
        /// exit path re-enables it.
        /// </summary>
        void btnCreateGradersStations_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnCreateGradersStations_Click(sender:" + sender + ",e:" + e + ")");

            btnCreateGradersStations.Enabled = false;
            int graders = Warehouse.CountGradersByLineDetails(Main.session_id);

            if (graders == 0)
            {
                COM.UI.ShowMessageBox("No Stations or Graders to Create!", "Create Stations and Graders", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                btnCreateGradersStations.Enabled = true;
                return;
            }
            // The check allows at most 253: a total of 253 passes and 254 is rejected.
            if (graders > 253)
            {
                COM.UI.ShowMessageBox("Invalid number of Graders, no more than 253 graders may be created. You have configured the Line Sections to contain " + graders.ToString() + " Graders. Please reconfigure the Line Sections.", "Invalid number of Graders", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                btnCreateGradersStations.Enabled = true;
                return;
            }

            Warehouse.CreateStationsGraders(Main.session_id);

            RefreshLines();
            // The create and delete buttons share one position and size, so switching Visible
            // swaps them in place; line editing is then locked as in LoadWarehouse.
            btnDeleteStationsGraders.Visible = true;
            btnCreateGradersStations.Visible = false;
            btnCreateGradersStations.Enabled = true;
            btnLineAdd.Enabled = false;
            btnLineDelete.Enabled = false;
            btnLineEdit.Enabled = false;
        }

        /// <summary>
        /// Copies the selected line's values into the dialog in edit mode. Stations and units are
        /// held as strings, so they are trimmed and parsed to int.
        /// </summary>
        void btnLineEdit_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnLineEdit_Click(sender:" + sender + ",e:" + e + ")");

            if (lstLines.SelectedItem == null)
            {
                COM.UI.ShowMessageBox("Please select a Line Section to Edit and try again.", "Edit - No Line Section Selected", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            using (var frm = new SetupPackShedEditLine() {
                line_id = ((COM.LineList)((KryptonListItem)lstLines.SelectedItem).Tag).id,
                linename = ((COM.LineList)((KryptonListItem)lstLines.SelectedItem).Tag).name.Trim(),
                linenum = ((COM.LineList)((KryptonListItem)lstLines.SelectedItem).Tag).lineNum,
                station = int.Parse(((COM.LineList)((KryptonListItem)lstLines.SelectedItem).Tag).stations.Trim()),
                units = int.Parse(((COM.LineList)((KryptonListItem)lstLines.SelectedItem).Tag).units.Trim()),
                server = ((COM.LineList)((KryptonListItem)lstLines.SelectedItem).Tag).server,
                edit = true
            })
            {
                frm.ShowDialog();
            }                      

            RefreshLines();
        }

        /// <summary>
        /// Asks for confirmation, deletes the selected line by id, then reloads the lists.
        /// </summary>
        void btnLineDelete_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnLineDelete_Click(sender:" + sender + ",e:" + e + ")");

            if(lstLines.SelectedItem == null)
            { 
                COM.UI.ShowMessageBox("Please select a Line Section to Delete and try again.", "Delete - No Line Section Selected", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            
            var answer = COM.UI.ShowMessageBox("Delete line '" + ((COM.LineList)((KryptonListItem)lstLines.SelectedItem).Tag).name + "'?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (answer == DialogResult.No) return;

            WarehouseLine.DeleteLine(((COM.LineList)((KryptonListItem)lstLines.SelectedItem).Tag).id );

            RefreshLines();

            // With no lines left there is nothing to edit or delete; otherwise the first line is
            // selected for the next action.
            if(lstLines.Items.Count == 0)
            {
                btnLineEdit.Enabled = false;
                btnLineDelete.Enabled = false;
            }
            else
            {
                lstLines.SelectedIndex = 0;
            }            
        }

        /// <summary>
        /// Reverses btnCreateGradersStations_Click after confirmation, restoring the create button
        /// and unlocking the line buttons.
        /// </summary>
        void btnDeleteStationsGraders_Click(object sender, EventArgs e)
        {
            // Stays disabled while the confirmation is open; both answers re-enable it.
            btnDeleteStationsGraders.Enabled = false;
            var answer = COM.UI.ShowMessageBox("Are you sure you want to Delete Stations and Graders for this Session?", "Delete Stations and Graders", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (answer == DialogResult.No)
            {
                btnDeleteStationsGraders.Enabled = true;
                return;
            }

            Warehouse.DeleteStationsGraders(Main.session_id);
            RefreshLines();
            btnDeleteStationsGraders.Visible = false;
            btnCreateGradersStations.Visible = true;
            btnDeleteStationsGraders.Enabled = true;
            btnLineAdd.Enabled = true;
            btnLineDelete.Enabled = true;
            btnLineEdit.Enabled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a header group with the Save button spec, over a panel holding the
        /// name box, both lists, the line buttons, the basket field and the two overlapping station
        /// buttons. VisibleChanged is wired last, so LoadWarehouse runs each time the form is
        /// shown.
        /// </summary>
        void InitializeComponent()
        {
            kryptonHeaderGroup1 = new KryptonHeaderGroup();
            btnSave = new ButtonSpecHeaderGroup();
            panelFill = new KryptonPanel();
            kryptonWrapLabel7 = new KryptonWrapLabel();
            nmBasket = new KryptonNumericUpDown();
            kryptonWrapLabel6 = new KryptonWrapLabel();
            lstServers = new KryptonListBox();
            lstLines = new KryptonListBox();
            btnLineDelete = new KryptonButton();
            btnLineEdit = new KryptonButton();
            btnLineAdd = new KryptonButton();
            txt_warehouse_name = new KryptonTextBox();
            kryptonWrapLabel25 = new KryptonWrapLabel();
            btnCreateGradersStations = new KryptonButton();
            btnDeleteStationsGraders = new KryptonButton();
            KryptonLabel kryptonLabel23 = new KryptonLabel();
            KryptonLabel kryptonLabel9 = new KryptonLabel();
            ((ISupportInitialize)kryptonHeaderGroup1).BeginInit();
            ((ISupportInitialize)kryptonHeaderGroup1.Panel).BeginInit();
            kryptonHeaderGroup1.Panel.SuspendLayout();
            kryptonHeaderGroup1.SuspendLayout();
            ((ISupportInitialize)panelFill).BeginInit();
            panelFill.SuspendLayout();
            SuspendLayout();
            // 
            // kryptonLabel23
            // 
            kryptonLabel23.Location = new Point(280, 267);
            kryptonLabel23.Name = "kryptonLabel23";
            kryptonLabel23.Size = new Size(24, 20);
            kryptonLabel23.TabIndex = 84;
            kryptonLabel23.Values.Text = "kg";
            // 
            // kryptonLabel9
            // 
            kryptonLabel9.Location = new Point(11, 267);
            kryptonLabel9.Name = "kryptonLabel9";
            kryptonLabel9.Size = new Size(198, 20);
            kryptonLabel9.TabIndex = 82;
            kryptonLabel9.Values.Text = "Average Picker Full Basket Weight:";
            // 
            // kryptonHeaderGroup1
            // 
            kryptonHeaderGroup1.AllowButtonSpecToolTips = true;
            kryptonHeaderGroup1.ButtonSpecs.AddRange(new ButtonSpecHeaderGroup[] { btnSave });
            kryptonHeaderGroup1.Dock = DockStyle.Fill;
            kryptonHeaderGroup1.GroupBackStyle = (PaletteBackStyle)17;
            kryptonHeaderGroup1.GroupBorderStyle = (PaletteBorderStyle)17;
            kryptonHeaderGroup1.HeaderVisibleSecondary = false;
            kryptonHeaderGroup1.Location = new Point(0, 0);
            kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            kryptonHeaderGroup1.Panel.Controls.Add(panelFill);
            kryptonHeaderGroup1.Size = new Size(566, 346);
            kryptonHeaderGroup1.StateNormal.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            kryptonHeaderGroup1.StateNormal.HeaderPrimary.Content.AdjacentGap = 7;
            kryptonHeaderGroup1.StateNormal.HeaderPrimary.Content.DrawFocus = InheritBool.False;
            kryptonHeaderGroup1.StateNormal.HeaderPrimary.Content.Padding = new Padding(7, 5, -1, 5);
            kryptonHeaderGroup1.StateNormal.HeaderPrimary.Content.ShortText.Color1 = SystemColors.ControlDarkDark;
            kryptonHeaderGroup1.TabIndex = 53;
            kryptonHeaderGroup1.ValuesPrimary.Heading = "Packshed Setup";
            kryptonHeaderGroup1.ValuesPrimary.Image = Properties.Resources.warehouse;
            // 
            // btnSave
            // 
            btnSave.Image = Properties.Resources.syssave;
            btnSave.ToolTipBody = "Click here to Save the Packshed.\r\n";
            btnSave.ToolTipImage = Properties.Resources.syssave;
            btnSave.ToolTipStyle = LabelStyle.SuperTip;
            btnSave.ToolTipTitle = "Save";
            btnSave.UniqueName = "E6B7A83D255543CE4C98AE3ED1516BD9";
            btnSave.Click += new EventHandler(btnSave_Click);
            // 
            // panelFill
            // 
            panelFill.Controls.Add(kryptonLabel23);
            panelFill.Controls.Add(kryptonWrapLabel7);
            panelFill.Controls.Add(nmBasket);
            panelFill.Controls.Add(kryptonWrapLabel6);
            panelFill.Controls.Add(kryptonLabel9);
            panelFill.Controls.Add(lstServers);
            panelFill.Controls.Add(lstLines);
            panelFill.Controls.Add(btnLineDelete);
            panelFill.Controls.Add(btnLineEdit);
            panelFill.Controls.Add(btnLineAdd);
            panelFill.Controls.Add(txt_warehouse_name);
            panelFill.Controls.Add(kryptonWrapLabel25);
            panelFill.Controls.Add(btnCreateGradersStations);
            panelFill.Controls.Add(btnDeleteStationsGraders);
            panelFill.Dock = DockStyle.Fill;
            panelFill.Location = new Point(0, 0);
            panelFill.Margin = new Padding(7);
            panelFill.Name = "panelFill";
            panelFill.Padding = new Padding(7);
            panelFill.Size = new Size(562, 300);
            panelFill.TabIndex = 2;
            // 
            // kryptonWrapLabel7
            // 
            kryptonWrapLabel7.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            kryptonWrapLabel7.ForeColor = Color.FromArgb(30, 57, 91);
            kryptonWrapLabel7.LabelStyle = LabelStyle.BoldControl;
            kryptonWrapLabel7.Location = new Point(11, 151);
            kryptonWrapLabel7.Name = "kryptonWrapLabel7";
            kryptonWrapLabel7.Size = new Size(83, 15);
            kryptonWrapLabel7.Text = "Line Sections:";
            // 
            // nmBasket
            // 
            nmBasket.DecimalPlaces = 3;
            nmBasket.Increment = new decimal(new int[] { 5, 0, 0, 196608 });
            nmBasket.Location = new Point(215, 266);
            nmBasket.Name = "nmBasket";
            nmBasket.Size = new Size(59, 22);
            nmBasket.TabIndex = 83;
            nmBasket.TextAlign = HorizontalAlignment.Right;
            // 
            // kryptonWrapLabel6
            // 
            kryptonWrapLabel6.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            kryptonWrapLabel6.ForeColor = Color.FromArgb(30, 57, 91);
            kryptonWrapLabel6.LabelStyle = LabelStyle.BoldControl;
            kryptonWrapLabel6.Location = new Point(11, 39);
            kryptonWrapLabel6.Name = "kryptonWrapLabel6";
            kryptonWrapLabel6.Size = new Size(53, 15);
            kryptonWrapLabel6.Text = "Servers:";
            // 
            // lstServers
            // 
            lstServers.Location = new Point(11, 57);
            lstServers.Name = "lstServers";
            lstServers.SelectionMode = SelectionMode.None;
            lstServers.Size = new Size(535, 91);
            lstServers.TabIndex = 310;
            // 
            // lstLines
            // 
            lstLines.Location = new Point(11, 169);
            lstLines.Name = "lstLines";
            lstLines.Size = new Size(436, 87);
            lstLines.TabIndex = 309;
            // 
            // btnLineDelete
            // 
            btnLineDelete.Location = new Point(453, 231);
            btnLineDelete.Name = "btnLineDelete";
            btnLineDelete.Size = new Size(93, 25);
            btnLineDelete.TabIndex = 307;
            btnLineDelete.Values.Text = "Delete";
            btnLineDelete.Click += new EventHandler(btnLineDelete_Click);
            // 
            // btnLineEdit
            // 
            btnLineEdit.Location = new Point(453, 200);
            btnLineEdit.Name = "btnLineEdit";
            btnLineEdit.Size = new Size(93, 25);
            btnLineEdit.TabIndex = 306;
            btnLineEdit.Values.Text = "Edit";
            btnLineEdit.Click += new EventHandler(btnLineEdit_Click);
            // 
            // btnLineAdd
            // 
            btnLineAdd.Location = new Point(453, 169);
            btnLineAdd.Name = "btnLineAdd";
            btnLineAdd.Size = new Size(93, 25);
            btnLineAdd.TabIndex = 305;
            btnLineAdd.Values.Text = "Add";
            btnLineAdd.Click += new EventHandler(btnLineAdd_Click);
            // 
            // txt_warehouse_name
            // 
            txt_warehouse_name.Location = new Point(129, 13);
            txt_warehouse_name.MaxLength = 50;
            txt_warehouse_name.Name = "txt_warehouse_name";
            txt_warehouse_name.Size = new Size(417, 23);
            txt_warehouse_name.TabIndex = 298;
            // 
            // kryptonWrapLabel25
            // 
            kryptonWrapLabel25.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            kryptonWrapLabel25.ForeColor = Color.FromArgb(30, 57, 91);
            kryptonWrapLabel25.LabelStyle = LabelStyle.BoldControl;
            kryptonWrapLabel25.Location = new Point(11, 16);
            kryptonWrapLabel25.Name = "kryptonWrapLabel25";
            kryptonWrapLabel25.Size = new Size(98, 15);
            kryptonWrapLabel25.Text = "Packshed Name:";
            // 
            // btnCreateGradersStations
            // 
            btnCreateGradersStations.Location = new Point(381, 262);
            btnCreateGradersStations.Name = "btnCreateGradersStations";
            btnCreateGradersStations.Size = new Size(165, 25);
            btnCreateGradersStations.TabIndex = 308;
            btnCreateGradersStations.Values.Text = "Create Graders and Stations";
            btnCreateGradersStations.Click += new EventHandler(btnCreateGradersStations_Click);
            // 
            // btnDeleteStationsGraders
            // 
            btnDeleteStationsGraders.Location = new Point(381, 262);
            btnDeleteStationsGraders.Name = "btnDeleteStationsGraders";
            btnDeleteStationsGraders.Size = new Size(165, 25);
            btnDeleteStationsGraders.TabIndex = 325;
            btnDeleteStationsGraders.Values.Text = "Delete Stations and Graders";
            btnDeleteStationsGraders.Click += new EventHandler(btnDeleteStationsGraders_Click);
            // 
            // SetupPackShed
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(187, 206, 230);
            ClientSize = new Size(566, 346);
            Controls.Add(kryptonHeaderGroup1);
            FormBorderStyle = FormBorderStyle.None;
            Name = "SetupPackShed";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "SetupPackShed";
            VisibleChanged += new EventHandler(SetupPackshed_VisibleChanged);
            ((ISupportInitialize)kryptonHeaderGroup1.Panel).EndInit();
            kryptonHeaderGroup1.Panel.ResumeLayout(false);
            ((ISupportInitialize)kryptonHeaderGroup1).EndInit();
            kryptonHeaderGroup1.ResumeLayout(false);
            ((ISupportInitialize)panelFill).EndInit();
            panelFill.ResumeLayout(false);
            panelFill.PerformLayout();
            ResumeLayout(false);
        }
    }
}
