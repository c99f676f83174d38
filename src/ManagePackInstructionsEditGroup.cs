/*
 * Lets the user name a pack instruction group and choose its graders, either creating a new group
 * or editing one the caller picks through group_id, group_name and Edit. On load, lines go
 * straight into the lines list, while stations and graders are cached in _stationList and
 * _graderList. They enter their lists only through the ItemCheck handlers: checking a line shows
 * its stations, checking a station shows its graders, and unchecking removes them again down that
 * chain. Save validates the name, writes the group row, records each grader still checked in the
 * graders list, and closes with DialogResult.OK; Cancel writes nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

// ReSharper disable UseStringInterpolation
// ReSharper disable UseObjectOrCollectionInitializer
namespace PriroZa {

    internal class ManagePackInstructionsEditGroup : Form {

        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Every station loaded for the session, kept so AddRemoveLine can put a line's stations
        /// back into lstStations after they were removed.
        /// </summary>
        private List<COM.StationList> _stationList;
        /// <summary>
        /// Every grader loaded for the session; AddRemoveStation copies the matching entries from
        /// here into lstGraders.
        /// </summary>
        private List<COM.GraderList> _graderList;

        /// <summary>
        /// Id of the group being edited, which the caller sets when Edit is true; after adding a
        /// new group, btnSave_Click replaces it with the value from DAL.Group.GetNewest(). It is
        /// also passed to the uniqueness check.
        /// </summary>
        internal int group_id;
        internal string group_name;
        /// <summary>
        /// Chooses, both on load and on save, between updating the group in group_id and creating a
        /// new one.
        /// </summary>
        internal bool Edit = false;

        internal ManagePackInstructionsEditGroup() {
            _log.Debug(".ManagePackInstructionsEditGroup()");
            InitializeComponent();
        }

        private void LoadLines() {
            _log.Debug(".LoadLines()");
            // Lines go straight into the list, and lstLines is sorted, so item indexes follow
            // display order rather than row order.
            DataTable dt = DAL.WarehouseLine.GetLines(PriroZa.Main.session_id, true).Tables[0];
            foreach (DataRow dr in dt.Rows) {
                COM.LineList ll = new COM.LineList();
                ll.id = int.Parse(dr["line_id"].ToString());
                ll.lineNum = short.Parse(dr["line_num"].ToString());
                ll.name = dr["line_name"].ToString();
                lstLines.Items.Add(ll);
            }
        }

        private void LoadStations() {
            _log.Debug(".LoadStations()");
            // Stations are only cached here; lstStations stays empty until a line is checked.
            DataTable dt = DAL.Stations.GetStations(PriroZa.Main.session_id);
            foreach (DataRow dr in dt.Rows) {
                COM.StationList sl = new COM.StationList();
                sl.id = int.Parse(dr["station_id"].ToString());
                sl.station_no = int.Parse(dr["station_no"].ToString());
                sl.line_no = int.Parse(dr["line_num"].ToString());
                sl.line_name = dr["line_name"].ToString();
                _stationList.Add(sl);
            }
        }

        private void LoadGraders() {
            _log.Debug(".LoadGraders()");
            DataTable dt = DAL.Graders.GetGraders_BySession(PriroZa.Main.session_id).Tables[0];
            foreach (DataRow dr in dt.Rows) {
                COM.GraderList g = new COM.GraderList();
                g.id = int.Parse(dr["grader_id"].ToString());
                g.line = short.Parse(dr["line_num"].ToString());
                g.station = int.Parse(dr["station_no"].ToString());
                // name holds the network_id column, which the load and save code parse back to an
                // int, so each value must be numeric.
                g.name = dr["network_id"].ToString();
                _graderList.Add(g);
            }
        }

        private void ManagePackInstructionsEditGroup_Load(object sender, EventArgs e) {
            _log.Debug(".ManagePackInstructionsEditGroup_Load(sender:" + (sender == null ? null : sender.ToString()) + ",e:" + (e == null ? null : e.ToString()) + ")");
            // The caches are created here, before the loaders fill them, because the ItemCheck
            // handlers read them as soon as any line or station is checked.
            _stationList = new List<COM.StationList>();
            _graderList = new List<COM.GraderList>();
            this.LoadLines();
            this.LoadStations();
            this.LoadGraders();

            // Lines come before stations: lstStations gains items only via lstLines_ItemCheck, and
            // lstGraders only via lstStations_ItemCheck, so the Edit branch below can only find
            // graders that these steps brought into lstGraders.
            COM.UI.SelectAllFilter(lstLines, true);
            COM.UI.SelectAllFilter(lstStations, true);
            if (Edit) {
                txtGroupName.Text = group_name;
                // Re-checks each stored grader of the group. A stored network_id whose grader is
                // not in lstGraders is skipped without notice, and is then not written back on
                // save.
                DataTable dt = DAL.Group.GetGroupsGraders(group_id).Tables[0];
                foreach (DataRow dr in dt.Rows) {
                    int network_id = int.Parse(dr["network_id"].ToString());
                    for (int i = 0; i < lstGraders.Items.Count; i++) {
                        // Matches by parsing the listed item's name to an int and stops at the
                        // first hit, so with duplicate names only the first item gets checked.
                        if (int.Parse(((COM.GraderList)lstGraders.Items[i]).name) == network_id) {
                            lstGraders.SetItemChecked(i, true);
                            break;
                        }
                    }
                }
            }
            txtGroupName.Select();
            txtGroupName.Focus();
        }

        private void btnAllLines_Click(object sender, EventArgs e) {
            _log.Debug(".btnAllLines_Click(sender:" + (sender == null ? null : sender.ToString()) + ",e:" + (e == null ? null : e.ToString()) + ")");
            COM.UI.SelectAllFilter(lstLines, true);
        }

        private void btnNoLines_Click(object sender, EventArgs e) {
            _log.Debug(".btnNoLines_Click(sender:" + (sender == null ? null : sender.ToString()) + ",e:" + (e == null ? null : e.ToString()) + ")");
            COM.UI.SelectAllFilter(lstLines, false);
        }

        private void btnAllStations_Click(object sender, EventArgs e) {
            _log.Debug(".btnAllStations_Click(sender:" + (sender == null ? null : sender.ToString()) + ",e:" + (e == null ? null : e.ToString()) + ")");
            COM.UI.SelectAllFilter(lstStations, true);
        }

        private void btnNoStations_Click(object sender, EventArgs e) {
            _log.Debug(".btnNoStations_Click(sender:" + (sender == null ? null : sender.ToString()) + ",e:" + (e == null ? null : e.ToString()) + ")");
            COM.UI.SelectAllFilter(lstStations, false);
        }

        private void btnSave_Click(object sender, EventArgs e) {
            _log.Debug(".btnSave_Click(sender:" + (sender == null ? null : sender.ToString()) + ",e:" + (e == null ? null : e.ToString()) + ")");
            if (!this.ValidateForm())
                return;

            // Editing replaces the membership wholesale: the old grader rows are deleted and the
            // checked set is inserted below. A grader not listed in lstGraders at that moment, for
            // example one under an unchecked station, drops out of the group.
            if (Edit) {
                DAL.Group.EditGroup(group_id, txtGroupName.Text);
                DAL.Group.DeleteGroupGraders(group_id);
            }
            else {
                DAL.Group.AddGroup(txtGroupName.Text, PriroZa.Main.session_id);
                // The new id is read right after AddGroup and before any grader rows are written,
                // since the inserts below need it.
                group_id = DAL.Group.GetNewest();
            }
            // Only items present in lstGraders are visited, so graders hidden by the line and
            // station filters are never saved.
            for (int i = 0; i < lstGraders.Items.Count; i++) {
                if (lstGraders.GetItemChecked(i)) {
                    DAL.Group.AddGroupGrader(group_id, int.Parse(((COM.GraderList)lstGraders.Items[i]).name));
                }
            }

            DialogResult = DialogResult.OK;
            this.Close();
        }

        private bool ValidateForm() {
            // Trim affects only this test; the untrimmed text is what gets checked for uniqueness
            // and saved, so " A" and "A" count as different names from here on.
            if (String.IsNullOrEmpty(txtGroupName.Text.Trim())) {
                COM.UI.ShowMessageBox("Please enter a Name for the Pack Instruction Group.", "Name required", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtGroupName.Focus();
                txtGroupName.SelectAll();
                return (false);
            }

            if (!DAL.Group.ValidateIsUnique(group_id, txtGroupName.Text)) {
                COM.UI.ShowMessageBox("There is already a Pack Instruction Group named '" + txtGroupName.Text + "'. Please enter a different Name and try again.", "Name not unique", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtGroupName.Focus();
                txtGroupName.SelectAll();
                return (false);
            }
            return (true);
        }

        /// <summary>
        /// Mirrors one line's check change into lstStations. Adding pulls matching stations from
        /// _stationList by both line number and line name; they arrive unchecked, so their graders
        /// stay hidden until each station is checked. Removing also hides each removed station's
        /// graders explicitly, because they are removed here directly rather than through
        /// lstStations_ItemCheck.
        /// </summary>
        private void AddRemoveLine(short line, string line_name, bool add) {
            if (add) {
                for (int i = 0; i < _stationList.Count; i++) {
                    COM.StationList sl = _stationList[i];
                    if (sl.line_no == line && sl.line_name == line_name) {
                        lstStations.Items.Add(sl);
                    }
                }
            }
            else {
                // Walks backwards so that removing an item does not shift the indexes still to be
                // visited.
                for (int i = lstStations.Items.Count - 1; i >= 0; i--) {
                    COM.StationList sl = (COM.StationList)lstStations.Items[i];
                    if (sl.line_no == line && sl.line_name == line_name) {
                        lstStations.Items.Remove(sl);
                        this.AddRemoveStation(sl.line_no, sl.station_no, false);
                    }
                }
            }
        }

        /// <summary>
        /// Shows or hides the graders of one station, by its line and station number.
        /// </summary>
        private void AddRemoveStation(int line, Int32 station, bool add) {
            if (add) {
                for (int i = 0; i < _graderList.Count; i++) {
                    COM.GraderList g = _graderList[i];
                    if (g.line == line && g.station == station) {
                        // Added graders start unchecked, so hiding and re-showing a station clears
                        // the checks on its graders.
                        lstGraders.Items.Add(g);
                    }
                }
            }
            else {
                // Walks backwards for the same reason as in AddRemoveLine. Graders carry no line
                // name, so the match uses only the line and station numbers.
                for (int i = lstGraders.Items.Count - 1; i >= 0; i--) {
                    COM.GraderList g = (COM.GraderList)lstGraders.Items[i];
                    if (g.line == line && g.station == station) {
                        lstGraders.Items.Remove(g);
                    }
                }
            }
        }

        private void lstLines_ItemCheck(object sender, ItemCheckEventArgs e) {
            _log.Debug(".lstLines_ItemCheck(sender:" + (sender == null ? null : sender.ToString()) + ",e:" + (e == null ? null : e.ToString()) + ")");
            // ItemCheck fires before the check state changes, so e.NewValue, not the item's
            // current state, tells whether the line is being checked or unchecked.
            this.AddRemoveLine(((COM.LineList)lstLines.Items[e.Index]).lineNum, ((COM.LineList)lstLines.Items[e.Index]).name, e.NewValue == CheckState.Checked);
        }

        private void lstStations_ItemCheck(object sender, ItemCheckEventArgs e) {
            _log.Debug(".lstStations_ItemCheck(sender:" + (sender == null ? null : sender.ToString()) + ",e:" + (e == null ? null : e.ToString()) + ")");
            // As with lines, e.NewValue gives the state about to be applied; the station's line
            // number and station number select its graders.
            this.AddRemoveStation(((COM.StationList)lstStations.Items[e.Index]).line_no, ((COM.StationList)lstStations.Items[e.Index]).station_no, e.NewValue == CheckState.Checked);
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            _log.Debug(".btnCancel_Click(sender:" + (sender == null ? null : sender.ToString()) + ",e:" + (e == null ? null : e.ToString()) + ")");
            // Cancel writes nothing; database changes happen only in btnSave_Click.
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnAllGraders_Click(object sender, EventArgs e) {
            _log.Debug(".btnAllGraders_Click(sender:" + (sender == null ? null : sender.ToString()) + ",e:" + (e == null ? null : e.ToString()) + ")");
            COM.UI.SelectAllFilter(lstGraders, true);
        }

        private void btnNoGraders_Click(object sender, EventArgs e) {
            _log.Debug(".btnNoGraders_Click(sender:" + (sender == null ? null : sender.ToString()) + ",e:" + (e == null ? null : e.ToString()) + ")");
            COM.UI.SelectAllFilter(lstGraders, false);
        }

        #region Control Management
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // components holds only container-owned parts; the controls themselves are disposed by
            // base.Dispose through the Controls collection.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.btnSave = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.btnCancel = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.btnNoStations = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnAllStations = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonWrapLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.btnNoLines = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnAllLines = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.lstGraders = new ComponentFactory.Krypton.Toolkit.KryptonCheckedListBox();
            this.txtGroupName = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonWrapLabel25 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.btnAllGraders = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnNoGraders = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonWrapLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.kryptonWrapLabel35 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.lstStations = new ComponentFactory.Krypton.Toolkit.KryptonCheckedListBox();
            this.lstLines = new ComponentFactory.Krypton.Toolkit.KryptonCheckedListBox();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonHeaderGroup1
            // 
            this.kryptonHeaderGroup1.AllowButtonSpecToolTips = true;
            this.kryptonHeaderGroup1.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.btnSave,
            this.btnCancel});
            this.kryptonHeaderGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonHeaderGroup1.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate;
            this.kryptonHeaderGroup1.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.HeaderPrimary;
            this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup1.Location = new System.Drawing.Point(0, 0);
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            // 
            // kryptonHeaderGroup1.Panel
            // 
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.btnNoStations);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.btnAllStations);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonWrapLabel2);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.btnNoLines);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.btnAllLines);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.lstGraders);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.txtGroupName);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonWrapLabel25);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.btnAllGraders);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.btnNoGraders);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonWrapLabel1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonWrapLabel35);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.lstStations);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.lstLines);
            this.kryptonHeaderGroup1.Size = new System.Drawing.Size(824, 679);
            this.kryptonHeaderGroup1.TabIndex = 211;
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = "Pack Instruction Group";
            this.kryptonHeaderGroup1.ValuesPrimary.Image = global::PriroZa.Properties.Resources.packgroup;
            // 
            // btnSave
            // 
            this.btnSave.Image = global::PriroZa.Properties.Resources.syssave;
            this.btnSave.ToolTipBody = "Click here to Save this Pack Instruction Group.\r\nYou will return to the previous" +
    " screen.";
            this.btnSave.ToolTipImage = global::PriroZa.Properties.Resources.syssave;
            this.btnSave.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.MediumBoldPanel;
            this.btnSave.ToolTipTitle = "Save";
            this.btnSave.UniqueName = "D8C695463B7349274D8095F8348B9755";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Image = global::PriroZa.Properties.Resources.syscancel;
            this.btnCancel.ToolTipBody = "Click here to Cancel any changes made to this Pack Instruction Group since the la" +
    "st save.\r\nYou will return to the previous screen.";
            this.btnCancel.ToolTipImage = global::PriroZa.Properties.Resources.syscancel;
            this.btnCancel.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.MediumBoldPanel;
            this.btnCancel.ToolTipTitle = "Cancel";
            this.btnCancel.UniqueName = "2C8C437245BB48469B879BBE275B6BAB";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnNoStations
            // 
            this.btnNoStations.Location = new System.Drawing.Point(308, 600);
            this.btnNoStations.Name = "btnNoStations";
            this.btnNoStations.Size = new System.Drawing.Size(90, 25);
            this.btnNoStations.TabIndex = 231;
            this.btnNoStations.Values.Text = "No Stations";
            this.btnNoStations.Click += new System.EventHandler(this.btnNoStations_Click);
            // 
            // btnAllStations
            // 
            this.btnAllStations.Location = new System.Drawing.Point(208, 600);
            this.btnAllStations.Name = "btnAllStations";
            this.btnAllStations.Size = new System.Drawing.Size(90, 25);
            this.btnAllStations.TabIndex = 230;
            this.btnAllStations.Values.Text = "All Stations";
            this.btnAllStations.Click += new System.EventHandler(this.btnAllStations_Click);
            // 
            // kryptonWrapLabel2
            // 
            this.kryptonWrapLabel2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.kryptonWrapLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.kryptonWrapLabel2.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldPanel;
            this.kryptonWrapLabel2.Location = new System.Drawing.Point(404, 40);
            this.kryptonWrapLabel2.Name = "kryptonWrapLabel2";
            this.kryptonWrapLabel2.Size = new System.Drawing.Size(51, 15);
            this.kryptonWrapLabel2.Text = "Graders";
            // 
            // btnNoLines
            // 
            this.btnNoLines.Location = new System.Drawing.Point(112, 600);
            this.btnNoLines.Name = "btnNoLines";
            this.btnNoLines.Size = new System.Drawing.Size(90, 25);
            this.btnNoLines.TabIndex = 220;
            this.btnNoLines.Values.Text = "No Lines";
            this.btnNoLines.Click += new System.EventHandler(this.btnNoLines_Click);
            // 
            // btnAllLines
            // 
            this.btnAllLines.Location = new System.Drawing.Point(12, 600);
            this.btnAllLines.Name = "btnAllLines";
            this.btnAllLines.Size = new System.Drawing.Size(90, 25);
            this.btnAllLines.TabIndex = 219;
            this.btnAllLines.Values.Text = "All Lines";
            this.btnAllLines.Click += new System.EventHandler(this.btnAllLines_Click);
            // 
            // lstGraders
            // 
            this.lstGraders.CheckOnClick = true;
            this.lstGraders.Location = new System.Drawing.Point(404, 58);
            this.lstGraders.Name = "lstGraders";
            this.lstGraders.Size = new System.Drawing.Size(403, 536);
            this.lstGraders.Sorted = true;
            this.lstGraders.TabIndex = 218;
            // 
            // txtGroupName
            // 
            this.txtGroupName.AlwaysActive = false;
            this.txtGroupName.Location = new System.Drawing.Point(59, 12);
            this.txtGroupName.MaxLength = 50;
            this.txtGroupName.Name = "txtGroupName";
            this.txtGroupName.Size = new System.Drawing.Size(339, 23);
            this.txtGroupName.TabIndex = 217;
            // 
            // kryptonWrapLabel25
            // 
            this.kryptonWrapLabel25.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.kryptonWrapLabel25.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.kryptonWrapLabel25.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldPanel;
            this.kryptonWrapLabel25.Location = new System.Drawing.Point(10, 15);
            this.kryptonWrapLabel25.Name = "kryptonWrapLabel25";
            this.kryptonWrapLabel25.Size = new System.Drawing.Size(43, 15);
            this.kryptonWrapLabel25.Text = "Name:";
            // 
            // btnAllGraders
            // 
            this.btnAllGraders.Location = new System.Drawing.Point(404, 600);
            this.btnAllGraders.Name = "btnAllGraders";
            this.btnAllGraders.Size = new System.Drawing.Size(90, 25);
            this.btnAllGraders.TabIndex = 216;
            this.btnAllGraders.Values.Text = "All Graders";
            this.btnAllGraders.Click += new System.EventHandler(this.btnAllGraders_Click);
            // 
            // btnNoGraders
            // 
            this.btnNoGraders.Location = new System.Drawing.Point(500, 600);
            this.btnNoGraders.Name = "btnNoGraders";
            this.btnNoGraders.Size = new System.Drawing.Size(90, 25);
            this.btnNoGraders.TabIndex = 215;
            this.btnNoGraders.Values.Text = "No Graders";
            this.btnNoGraders.Click += new System.EventHandler(this.btnNoGraders_Click);
            // 
            // kryptonWrapLabel1
            // 
            this.kryptonWrapLabel1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.kryptonWrapLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.kryptonWrapLabel1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldPanel;
            this.kryptonWrapLabel1.Location = new System.Drawing.Point(208, 40);
            this.kryptonWrapLabel1.Name = "kryptonWrapLabel1";
            this.kryptonWrapLabel1.Size = new System.Drawing.Size(52, 15);
            this.kryptonWrapLabel1.Text = "Stations";
            // 
            // kryptonWrapLabel35
            // 
            this.kryptonWrapLabel35.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.kryptonWrapLabel35.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.kryptonWrapLabel35.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldPanel;
            this.kryptonWrapLabel35.Location = new System.Drawing.Point(12, 40);
            this.kryptonWrapLabel35.Name = "kryptonWrapLabel35";
            this.kryptonWrapLabel35.Size = new System.Drawing.Size(35, 15);
            this.kryptonWrapLabel35.Text = "Lines";
            // 
            // lstStations
            // 
            this.lstStations.CheckOnClick = true;
            this.lstStations.Location = new System.Drawing.Point(208, 58);
            this.lstStations.Name = "lstStations";
            this.lstStations.Size = new System.Drawing.Size(190, 536);
            this.lstStations.TabIndex = 213;
            this.lstStations.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lstStations_ItemCheck);
            // 
            // lstLines
            // 
            this.lstLines.CheckOnClick = true;
            this.lstLines.Location = new System.Drawing.Point(12, 58);
            this.lstLines.Name = "lstLines";
            this.lstLines.Size = new System.Drawing.Size(190, 536);
            this.lstLines.Sorted = true;
            this.lstLines.TabIndex = 212;
            this.lstLines.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lstLines_ItemCheck);
            // 
            // ManagePackInstructionsEditGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(824, 679);
            this.Controls.Add(this.kryptonHeaderGroup1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ManagePackInstructionsEditGroup";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.ManagePackInstructionsEditGroup_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion


        #region Control Definitions

        private System.ComponentModel.IContainer components = null;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnNoLines;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnAllLines;
        /// <summary>
        /// Sorted, so indexes follow display order. It holds only the graders of checked stations,
        /// and its checked items are exactly what Save writes.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonCheckedListBox lstGraders;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtGroupName;
        private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel kryptonWrapLabel25;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnAllGraders;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnNoGraders;
        private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel kryptonWrapLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel kryptonWrapLabel35;
        /// <summary>
        /// Unsorted; items are appended in _stationList order as lines get checked, and its
        /// ItemCheck handler drives what lstGraders shows.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonCheckedListBox lstStations;
        /// <summary>
        /// Sorted; each check or uncheck here adds or removes that line's stations in lstStations.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonCheckedListBox lstLines;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup btnSave;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup btnCancel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnNoStations;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnAllStations;
        private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel kryptonWrapLabel2;
        #endregion

    }
}
