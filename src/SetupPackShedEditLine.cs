/*
 * A borderless dialog that adds or edits one line section, with the mode set by the public edit
 * field before it is shown. On load it fills the server list and, when editing, copies the
 * caller's fields into the controls. Save runs validateForm, then calls WarehouseLine.EditLine or
 * WarehouseLine.AddLine with the trimmed name and the control values, and closes. Cancel only
 * closes.
 */
namespace PriroZa
{
	using log4net;
	using System;
	using System.Data;
	using System.Reflection;
	using System.Windows.Forms;

	using COM;
	using DAL;

	using ComponentFactory.Krypton.Toolkit;

	internal class SetupPackShedEditLine : Form
    {
        private static readonly ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
#pragma warning disable IDE1006 // Naming Styles
		/// <summary>
		/// The caller sets these fields before showing the form, and they are read only on load and
		/// save. line_id goes to both the name check and EditLine.
		/// </summary>
		public int line_id;
		public int station;
		public string linename;
		public short linenum;
		public int units;
		/// <summary>
		/// On load this is matched against each Servers.id. If nothing matches, no server is
		/// selected, so validateForm refuses the save.
		/// </summary>
		public int server;
		public bool edit;
#pragma warning restore IDE1006 // Naming Styles
		private KryptonHeaderGroup headerLine;
		private ButtonSpecHeaderGroup btnSave;
		private ButtonSpecHeaderGroup btnCancel;
		private KryptonWrapLabel kryptonWrapLabel4;
		private KryptonComboBox cmbServer;
		private KryptonNumericUpDown nmUnits;
		private KryptonWrapLabel kryptonWrapLabel3;
		private KryptonNumericUpDown nmStations;
		private KryptonWrapLabel kryptonWrapLabel1;
		private KryptonTextBox txtname;
		private KryptonNumericUpDown nmNumber;
		private KryptonWrapLabel kryptonWrapLabel2;
		private KryptonWrapLabel kryptonWrapLabel23;
		private System.ComponentModel.IContainer components = null;
        #region "Events, Methods"

        public SetupPackShedEditLine()
        {
			_log.Debug(".SetupPackShedEditLine()");
            InitializeComponent();
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, which shows a message and focuses the
        /// offending control.
        /// </summary>
        private bool validateForm()
        {
			if (string.IsNullOrEmpty(txtname.Text.Trim()))
			{
				UI.ShowMessageBox("Please enter a Name!", "Name required", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				txtname.Focus();
				return false;
			}
			if (cmbServer.SelectedIndex < 0)
			{
				UI.ShowMessageBox("Please select a Server!", "Server required", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				cmbServer.Focus();
				return false;
			}
			if (edit)
			{
				if (WarehouseLine.ExistsByLineName(txtname.Text.Trim(), line_id))
				{
					UI.ShowMessageBox("Please enter a unique Name!", "Unique Name required", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					txtname.Focus();
					return false;
				}
			} else
			{
				if (WarehouseLine.ExistsByLineName(txtname.Text.Trim(), 0))
				{
					UI.ShowMessageBox("Please enter a unique Name!", "Unique Name required", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					txtname.Focus();
					return false;
				}
			}
			return true;
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			_log.Debug(".btnSave_Click(sender:" + sender + ",e:" + e + ")");
			if (!this.validateForm())	{ return; }
			if (edit)
			{
				// The server id comes from the combo text with "Server " removed, so "Server 3"
				// gives 3. int.Parse throws if anything else remains.
				WarehouseLine.EditLine(int.Parse(cmbServer.Text.Replace("Server ", "")), txtname.Text.Trim(), decimal.ToInt32(nmNumber.Value), decimal.ToInt32(nmStations.Value), decimal.ToInt32(nmUnits.Value), line_id);
			} else
			{
				// Only adding passes Main.session_id.
				WarehouseLine.AddLine(Main.session_id, int.Parse(cmbServer.Text.Replace("Server ", string.Empty)), txtname.Text.Trim(), decimal.ToInt32(nmNumber.Value), decimal.ToInt32(nmStations.Value), decimal.ToInt32(nmUnits.Value));
			}
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			_log.Debug(".btnCancel_Click(sender:" + sender + ",e:" + e + ")");
			Close();
		}

		private void SetupPackShedEditLine_Load(object sender, EventArgs e)
		{
			_log.Debug(".SetupPackShedEditLine_Load(sender:" + sender + ",e:" + e + ")");
			// Each row's server_id must parse as an int, or loading throws.
			DataTable dt = Warehouse.GetServersNonZero();
			foreach (DataRow dr in dt.Rows)
            {
				Servers c = new Servers
				{
					id = int.Parse(dr["server_id"].ToString()),
					comport = dr[Constants.STR_DB_servers_comport].ToString(),
					status = dr["status"].ToString(),
					Ack = dr["ack_received"].ToString()
				};
				cmbServer.Items.Add(c);
			}
			if (edit)
			{
				// The line's server is picked by its id, whatever place it has in the list.
				foreach (Servers c in cmbServer.Items)
					if (c.id == server) cmbServer.SelectedItem = c;
				// The designer limits these spinners to 1..253, and a value outside that range
				// throws when assigned.
				nmStations.Value = station;
				nmUnits.Value = units;
				nmNumber.Value = linenum;
				txtname.Text = linename;
				headerLine.ValuesPrimary.Heading = "Edit Line Section";
			}
			else
			{
				headerLine.ValuesPrimary.Heading = "Add Line Section";
				// With no servers, nothing is selected and validateForm blocks saving.
				if (cmbServer.Items.Count > 0)
				{
					cmbServer.SelectedIndex = 0;
				}
			}
			txtname.Focus();
		}

#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. Name is capped at 50 characters, and the server combo is a drop-down
		/// list, so its text always comes from an item.
		/// </summary>
		private void InitializeComponent()
		{
			this.headerLine = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.btnSave = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
			this.btnCancel = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
			this.kryptonWrapLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
			this.cmbServer = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
			this.nmUnits = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
			this.kryptonWrapLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
			this.nmStations = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
			this.kryptonWrapLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
			this.txtname = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.nmNumber = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
			this.kryptonWrapLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
			this.kryptonWrapLabel23 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
			((System.ComponentModel.ISupportInitialize)(this.headerLine)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.headerLine.Panel)).BeginInit();
			this.headerLine.Panel.SuspendLayout();
			this.headerLine.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbServer)).BeginInit();
			this.SuspendLayout();
			// 
			// headerLine
			// 
			this.headerLine.AllowButtonSpecToolTips = true;
			this.headerLine.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
			this.btnSave,
			this.btnCancel});
			this.headerLine.Dock = System.Windows.Forms.DockStyle.Fill;
			this.headerLine.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.FormMain;
			this.headerLine.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.FormMain;
			this.headerLine.HeaderVisibleSecondary = false;
			this.headerLine.Location = new System.Drawing.Point(0, 0);
			this.headerLine.Name = "headerLine";
			// 
			// headerLine.Panel
			// 
			this.headerLine.Panel.Controls.Add(this.kryptonWrapLabel4);
			this.headerLine.Panel.Controls.Add(this.cmbServer);
			this.headerLine.Panel.Controls.Add(this.nmUnits);
			this.headerLine.Panel.Controls.Add(this.kryptonWrapLabel3);
			this.headerLine.Panel.Controls.Add(this.nmStations);
			this.headerLine.Panel.Controls.Add(this.kryptonWrapLabel1);
			this.headerLine.Panel.Controls.Add(this.txtname);
			this.headerLine.Panel.Controls.Add(this.nmNumber);
			this.headerLine.Panel.Controls.Add(this.kryptonWrapLabel2);
			this.headerLine.Panel.Controls.Add(this.kryptonWrapLabel23);
			this.headerLine.Size = new System.Drawing.Size(451, 200);
			this.headerLine.TabIndex = 115;
			this.headerLine.ValuesPrimary.Heading = "Edit Line Section";
			this.headerLine.ValuesPrimary.Image = global::PriroZa.Properties.Resources.line;
			// 
			// btnSave
			// 
			this.btnSave.Image = global::PriroZa.Properties.Resources.syssave;
			this.btnSave.ToolTipBody = "Click here to Save this Line Section.\r\nYou will return to the previous screen.";
			this.btnSave.ToolTipImage = global::PriroZa.Properties.Resources.syssave;
			this.btnSave.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
			this.btnSave.ToolTipTitle = "Save";
			this.btnSave.UniqueName = "A2318B8833374CD1C1960C235F75684B";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Image = global::PriroZa.Properties.Resources.syscancel;
			this.btnCancel.ToolTipBody = "Click here to Cancel any changes made to this Line Section since the last save.\r\nYou will return to the previous screen.";
			this.btnCancel.ToolTipImage = global::PriroZa.Properties.Resources.syscancel;
			this.btnCancel.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
			this.btnCancel.ToolTipTitle = "Cancel";
			this.btnCancel.UniqueName = "F48F7DD385D24F045493F6A3E1FB350C";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// kryptonWrapLabel4
			// 
			this.kryptonWrapLabel4.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.kryptonWrapLabel4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
			this.kryptonWrapLabel4.Location = new System.Drawing.Point(13, 125);
			this.kryptonWrapLabel4.Name = "kryptonWrapLabel4";
			this.kryptonWrapLabel4.Size = new System.Drawing.Size(42, 15);
			this.kryptonWrapLabel4.Text = "Server:";
			// 
			// cmbServer
			// 
			this.cmbServer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbServer.DropDownWidth = 59;
			this.cmbServer.Location = new System.Drawing.Point(116, 122);
			this.cmbServer.Name = "cmbServer";
			this.cmbServer.Size = new System.Drawing.Size(150, 21);
			this.cmbServer.TabIndex = 5;
			// 
			// nmUnits
			// 
			this.nmUnits.Location = new System.Drawing.Point(116, 94);
			this.nmUnits.Maximum = new decimal(new int[] {
			253,
			0,
			0,
			0});
			this.nmUnits.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.nmUnits.Name = "nmUnits";
			this.nmUnits.Size = new System.Drawing.Size(48, 22);
			this.nmUnits.TabIndex = 4;
			this.nmUnits.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			// 
			// kryptonWrapLabel3
			// 
			this.kryptonWrapLabel3.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.kryptonWrapLabel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
			this.kryptonWrapLabel3.Location = new System.Drawing.Point(13, 98);
			this.kryptonWrapLabel3.Name = "kryptonWrapLabel3";
			this.kryptonWrapLabel3.Size = new System.Drawing.Size(97, 15);
			this.kryptonWrapLabel3.Text = "Units per Station:";
			// 
			// nmStations
			// 
			this.nmStations.Location = new System.Drawing.Point(116, 66);
			this.nmStations.Maximum = new decimal(new int[] {
			253,
			0,
			0,
			0});
			this.nmStations.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.nmStations.Name = "nmStations";
			this.nmStations.Size = new System.Drawing.Size(48, 22);
			this.nmStations.TabIndex = 3;
			this.nmStations.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			// 
			// kryptonWrapLabel1
			// 
			this.kryptonWrapLabel1.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.kryptonWrapLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
			this.kryptonWrapLabel1.Location = new System.Drawing.Point(13, 70);
			this.kryptonWrapLabel1.Name = "kryptonWrapLabel1";
			this.kryptonWrapLabel1.Size = new System.Drawing.Size(52, 15);
			this.kryptonWrapLabel1.Text = "Stations:";
			// 
			// txtname
			// 
			this.txtname.Location = new System.Drawing.Point(116, 12);
			this.txtname.MaxLength = 50;
			this.txtname.Name = "txtname";
			this.txtname.Size = new System.Drawing.Size(314, 23);
			this.txtname.TabIndex = 1;
			// 
			// nmNumber
			// 
			this.nmNumber.Location = new System.Drawing.Point(116, 38);
			this.nmNumber.Maximum = new decimal(new int[] {
			253,
			0,
			0,
			0});
			this.nmNumber.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.nmNumber.Name = "nmNumber";
			this.nmNumber.Size = new System.Drawing.Size(48, 22);
			this.nmNumber.TabIndex = 2;
			this.nmNumber.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			// 
			// kryptonWrapLabel2
			// 
			this.kryptonWrapLabel2.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.kryptonWrapLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
			this.kryptonWrapLabel2.Location = new System.Drawing.Point(13, 42);
			this.kryptonWrapLabel2.Name = "kryptonWrapLabel2";
			this.kryptonWrapLabel2.Size = new System.Drawing.Size(51, 15);
			this.kryptonWrapLabel2.Text = "Line No:";
			// 
			// kryptonWrapLabel23
			// 
			this.kryptonWrapLabel23.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.kryptonWrapLabel23.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
			this.kryptonWrapLabel23.Location = new System.Drawing.Point(13, 15);
			this.kryptonWrapLabel23.Name = "kryptonWrapLabel23";
			this.kryptonWrapLabel23.Size = new System.Drawing.Size(42, 15);
			this.kryptonWrapLabel23.Text = "Name:";
			// 
			// SetupPackShedEditLine
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(451, 200);
			this.Controls.Add(this.headerLine);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "SetupPackShedEditLine";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "SetupPackShedEditLine";
			this.Load += new System.EventHandler(this.SetupPackShedEditLine_Load);
			((System.ComponentModel.ISupportInitialize)(this.headerLine.Panel)).EndInit();
			this.headerLine.Panel.ResumeLayout(false);
			this.headerLine.Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.headerLine)).EndInit();
			this.headerLine.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cmbServer)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
