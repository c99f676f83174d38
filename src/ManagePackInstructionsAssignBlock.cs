/*
 * A small dialog that assigns a block to a pack instruction of a group, or to the whole group. The
 * caller sets group_id and packid before showing it. On Load, the combo is filled from the latest
 * blocks, showing the block number and keeping the block info id as its value. Save refuses a
 * group that has active graders or a dialog with no block chosen. Otherwise it writes the
 * assignment and closes with OK, while Cancel closes with Cancel.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace PriroZa
{
    /// <summary>
    /// Assigns one of the current blocks to the selected pack instruction of a group, or to every
    /// instruction of the group. A group that is set on graders may not be changed.
    /// </summary>
    internal class ManagePackInstructionsAssignBlock : Form
    {
        /// <summary>
        /// Set by the caller before the dialog is shown; packid is parsed only when the whole-group
        /// box is unticked.
        /// </summary>
        internal int group_id;
        internal string packid;
        internal KryptonComboBox cboBlock = new KryptonComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 250 };
        internal KryptonCheckBox chkWholeGroup = new KryptonCheckBox { Text = "Assign to every Pack Instruction of the Group" };
        private KryptonHeaderGroup blockHeader = new KryptonHeaderGroup { Dock = DockStyle.Fill, HeaderVisibleSecondary = false };
        private ButtonSpecHeaderGroup btnSave = new ButtonSpecHeaderGroup { Image = Properties.Resources.syssave, ToolTipTitle = "Save", ToolTipBody = "Click here to Save this Block Assignment.", ToolTipStyle = LabelStyle.SuperTip };
        private ButtonSpecHeaderGroup btnCancel = new ButtonSpecHeaderGroup { Image = Properties.Resources.syscancel, ToolTipTitle = "Cancel", ToolTipBody = "Click here to Cancel this Block Assignment.", ToolTipStyle = LabelStyle.SuperTip };

        public ManagePackInstructionsAssignBlock()
        {
            blockHeader.ValuesPrimary.Heading = "Assign Block";
            blockHeader.ValuesPrimary.Image = Properties.Resources.block;
            blockHeader.ButtonSpecs.AddRange(new ButtonSpecHeaderGroup[] { btnSave, btnCancel });
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, Padding = new Padding(7) };
            panel.Controls.Add(new KryptonLabel { Text = "Block:" });
            panel.Controls.Add(cboBlock);
            panel.SetFlowBreak(cboBlock, true);
            panel.Controls.Add(chkWholeGroup);
            blockHeader.Panel.Controls.Add(panel);
            Controls.Add(blockHeader);
            btnSave.Click += new EventHandler(btnSave_Click);
            btnCancel.Click += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
            Load += new EventHandler(ManagePackInstructionsAssignBlock_Load);
            Text = "Assign Block";
            ClientSize = new Size(420, 130);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
        }

        private void ManagePackInstructionsAssignBlock_Load(object sender, EventArgs e)
        {
            // The block list is loaded each time the dialog loads, not in the constructor.
            cboBlock.DataSource = DAL.Blocks.GetLatestBlocks();
            cboBlock.DisplayMember = "block_no";
            cboBlock.ValueMember = "block_info_id";
        }

        internal void btnSave_Click(object sender, EventArgs e)
        {
            // The active-grader check comes before block validation, so an active group is refused
            // even when a block is picked.
            if (DAL.Group.HasActiveGraders(group_id))
            {
                COM.UI.ShowMessageBox("You cannot modify a Pack Instruction Group that is currently active on one or more Graders!", "Assign Block", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (cboBlock.SelectedValue == null)
            {
                COM.UI.ShowMessageBox("Please select a Block.", "Assign Block", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // When the box is ticked, 0 is passed in place of the instruction id; otherwise packid
            // must parse as an int.
            DAL.Group.UpdateBlock(group_id, chkWholeGroup.Checked ? 0 : int.Parse(packid), int.Parse(cboBlock.SelectedValue.ToString()));
            // The caller can tell a save from a cancel by DialogResult.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
