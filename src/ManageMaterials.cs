/*
 * Shows material categories as a column of check buttons on the left and, for the checked
 * category, its materials in a grid on the right. Each time the form becomes visible the buttons
 * are rebuilt; checking one stores its id in selected_material_category_id and reloads the grid.
 * Adding and editing a category share one hidden header panel, whose Tag ("Add" or "Edit") tells
 * the save handler which database call to make; both menus stay disabled until save or cancel.
 * Material add and edit open ManageMaterialsEdit modally, and after a save the materials are
 * exported, the grid is reloaded and the row is reselected by its "Material ID".
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Ribbon;
using log4net;
using System.Reflection;

namespace PriroZa
{
    partial class ManageMaterials : Form
    {
        /// <summary>
        /// One logger for the class, named after its declaring type.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Used only as the reference form when centering the category panel.
        /// </summary>
        private Main parent;
        /// <summary>
        /// Zero means no category is selected, and every category and material action checks for
        /// it. The value survives reloads, so LoadCategories can check the same category again.
        /// </summary>
        private int selected_material_category_id = 0;
        /// <summary>
        /// Id of the material last edited; LoadMaterials reselects this row after a reload, and it
        /// is reset to 0 when a material is deleted.
        /// </summary>
        private int material_id = 0;

        public ManageMaterials()
        {
            _log.Debug(".ManageMaterials()");

            InitializeComponent();

            // The cast needs the first open form to be a Main, or it throws.
            parent = (Main)Application.OpenForms[0];
        }

        private void ManageMaterials_VisibleChanged(object sender, EventArgs e)
        {
            _log.Debug(".ManageMaterials_VisibleChanged(sender:" + (sender?.ToString()) + ",e:" + (e?.ToString()) + ")");


            // Hiding the form also raises this event; only becoming visible reloads.
            if (!Visible) return;

            LoadCategories();
        }

        private void LoadCategories()
        {
            _log.Debug(".LoadCategories()");


            // Sorted by name, so row 0 is the first category alphabetically.
            DataTable dtMaterialCategory = DAL.MaterialCategory.GetAll("category_name");

            csetMenu.CheckButtons.Clear();
            // Disposing a control removes it from its parent's Controls, so index 0 always holds
            // the next control and the loop ends at zero.
            while (mnuLeftPanel.Panel.Controls.Count > 0)
                mnuLeftPanel.Panel.Controls[0].Dispose();

            // Rows are added last to first because a Dock.Top control added later is laid out
            // above earlier ones. For A, B, C the order of adding is C, B, A, so A appears on top
            // and is also the last entry of csetMenu.CheckButtons.
            for (int i = (dtMaterialCategory.Rows.Count - 1); i >= 0; i--)
            {
                // Tag keeps the category id as a string; Category_CheckedChanged parses it back.
                KryptonCheckButton kcb = new KryptonCheckButton
                {
                    Dock = DockStyle.Top,
                    Size = new Size(255, 25),
                    Name = "leftmenuitem" + i.ToString(),
                    Tag = dtMaterialCategory.Rows[i]["material_category_id"].ToString()
                };

                kcb.Values.Text = dtMaterialCategory.Rows[i]["category_name"].ToString();

                kcb.StateCommon.Border.DrawBorders = PaletteDrawBorders.Bottom;

                kcb.StateCommon.Content.AdjacentGap = 5;
                kcb.StateCommon.Content.Padding = new Padding(7, 1, 1, 1);
                kcb.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Near;
                kcb.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;

                // The handler is attached before Checked is set below, so re-checking the stored
                // category also loads its materials.
                kcb.CheckedChanged += new EventHandler(Category_CheckedChanged);

                mnuLeftPanel.Panel.Controls.Add(kcb);
                // The check set keeps at most one of these buttons checked.
                csetMenu.CheckButtons.Add(kcb);

                if (kcb.Tag.ToString() == this.selected_material_category_id.ToString())
                {
                    kcb.Checked = true;
                }

            }


            // With nothing selected, for example on first show or after a delete, the last check
            // button is checked. Because the rows were added in reverse, that is the top,
            // alphabetically first category.
            if ((this.selected_material_category_id == 0) && (csetMenu.CheckButtons.Count > 0))
            {
                csetMenu.CheckButtons[csetMenu.CheckButtons.Count - 1].Checked = true;
            }
        }

        private void Category_CheckedChanged(object sender, EventArgs e)
        {
            _log.Debug(".Category_CheckedChanged(sender:" + (sender?.ToString()) + ",e:" + (e?.ToString()) + ")");


            // Checking one button unchecks the previous one, which raises this event too; only the
            // newly checked button triggers a load.
            if (!((KryptonCheckButton)sender).Checked) return;

            this.selected_material_category_id = int.Parse(((KryptonCheckButton)sender).Tag.ToString());

            LoadMaterials();
        }

        private void LoadMaterials()
        {
            _log.Debug(".LoadMaterials()");


            if (this.selected_material_category_id == 0) return;

            DataRow dr = DAL.MaterialCategory.GetByID(this.selected_material_category_id);

            hgMain.ValuesPrimary.Heading = "Manage " + dr["category_name"]?.ToString();



            // Columns are renamed before binding, so the grid columns take these display names.
            // Later lookups, such as "Material ID" in Edit and delete, depend on them.
            DataTable dtMaterials = DAL.Materials.GetByCategoryIDNoBlank(this.selected_material_category_id);

            dtMaterials.Columns["material_id"].ColumnName = "Material ID";
            dtMaterials.Columns["material_code"].ColumnName = "Code";
            dtMaterials.Columns["material_description"].ColumnName = "Description";
            dtMaterials.Columns["stock_left"].ColumnName = "Stock";
            dtMaterials.Columns["thumb"].ColumnName = "Image";
            dtMaterials.Columns["tare_weight"].ColumnName = "Tare Weight (kg)";
            dtMaterials.Columns["modified_datetime"].ColumnName = "Last Modified At";

            // DataMember is cleared so the DataView itself is the bound list.
            dgMaterials.DataMember = string.Empty;
            dgMaterials.DataSource = dtMaterials.DefaultView;

            // All columns are hidden first and six are shown again. "Material ID" stays hidden but
            // its cells can still be read.
            foreach (DataGridViewColumn dgvc in dgMaterials.Columns)
            {
                dgvc.Visible = false;
            }

            dgMaterials.Columns["Code"].DisplayIndex = 1;
            dgMaterials.Columns["Code"].Visible = true;
            dgMaterials.Columns["Code"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            dgMaterials.Columns["Description"].DisplayIndex = 2;
            dgMaterials.Columns["Description"].Visible = true;
            dgMaterials.Columns["Description"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            dgMaterials.Columns["Stock"].DisplayIndex = 3;
            dgMaterials.Columns["Stock"].Visible = true;
            dgMaterials.Columns["Stock"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            dgMaterials.Columns["Image"].DisplayIndex = 4;
            dgMaterials.Columns["Image"].Visible = true;
            dgMaterials.Columns["Image"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            dgMaterials.Columns["Tare Weight (kg)"].DisplayIndex = 5;
            dgMaterials.Columns["Tare Weight (kg)"].Visible = true;
            dgMaterials.Columns["Tare Weight (kg)"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            dgMaterials.Columns["Last Modified At"].DisplayIndex = 6;
            dgMaterials.Columns["Last Modified At"].Visible = true;
            dgMaterials.Columns["Last Modified At"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            // The grid is sorted by code, and the header shows the ascending glyph.
            dgMaterials.Sort(dgMaterials.Columns["Code"], ListSortDirection.Ascending);
            dgMaterials.Columns["Code"].HeaderCell.SortGlyphDirection = SortOrder.Ascending;


            // Reselects the last edited material if it is in this category; after a delete the id
            // is 0.
            COM.UI.SelectGridRowIndexByIDColumn(this.dgMaterials, material_id, "Material ID");


        }

        private void btnAddCategory_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnAddCategory_Click(sender:" + (sender?.ToString()) + ",e:" + (e?.ToString()) + ")");


            COM.UI.centerHeader(categoriesHeader, parent);

            categoriesHeader.ValuesPrimary.Heading = "Add Category";
            // btnSaveCategory_Click switches on this Tag to choose between adding and editing.
            categoriesHeader.Tag = "Add";

            // A category that has not been saved yet has no modified time to show.
            lblLastModifiedCategory.Visible = false;

            // Both panels stay disabled so the selection cannot change while the category panel is
            // open; save and cancel enable them again.
            mnuLeftPanel.Enabled = false;
            hgMain.Enabled = false;
            categoriesHeader.Visible = true;

        }

        private void btnEditCategory_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnEditCategory_Click(sender:" + (sender?.ToString()) + ",e:" + (e?.ToString()) + ")");


            EditCategory();
        }

        private void EditCategory()
        {
            if (this.selected_material_category_id == 0)
            {
                COM.UI.ShowMessageBox("Please select a Category to edit.", "Edit Category", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // The id is read again from the check set's checked button. This throws if no button
            // is checked.
            this.selected_material_category_id = int.Parse(csetMenu.CheckedButton.Tag.ToString());


            COM.UI.centerHeader(categoriesHeader, parent);

            categoriesHeader.ValuesPrimary.Heading = "Edit Category";
            categoriesHeader.Tag = "Edit";

            DataRow dr = DAL.MaterialCategory.GetByID(this.selected_material_category_id);

            txtCategoryName.Text = dr["category_name"].ToString();

            lblLastModifiedCategory.Text = dr["modified_datetime"].ToString();
            lblLastModifiedCategory.Visible = true;

            mnuLeftPanel.Enabled = false;
            hgMain.Enabled = false;
            categoriesHeader.Visible = true;

        }

        private void btnRemoveCategory_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnRemoveCategory_Click(sender:" + (sender?.ToString()) + ",e:" + (e?.ToString()) + ")");


            if (this.selected_material_category_id == 0)
            {
                COM.UI.ShowMessageBox("Please select a Category to delete.", "Delete Category", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // A category that still has materials cannot be deleted; the check is made before the
            // confirmation prompt.
            bool is_empty = DAL.MaterialCategory.IsEmpty(this.selected_material_category_id);

            if (!is_empty)
            {
                COM.UI.ShowMessageBox("You cannot Delete a Category that contains Materials.", "Delete Category", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            DialogResult dr = COM.UI.ShowMessageBox("Are you sure you want to Delete the Category '" + csetMenu.CheckedButton.Text + "'?", "Delete Category", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (dr == DialogResult.Yes)
            {
                DAL.MaterialCategory.Delete(this.selected_material_category_id);
                // Resetting to 0 makes LoadCategories check the top category, since the deleted
                // one no longer has a button.
                this.selected_material_category_id = 0;
                LoadCategories();
            }


        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnAdd_Click(sender:" + (sender?.ToString()) + ",e:" + (e?.ToString()) + ")");


            if (this.selected_material_category_id == 0)
            {
                COM.UI.ShowMessageBox("Please select the Category you want to add a Material to (or Add a Category, and try again.", "Add Material", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Material id 0 is passed for an add, whereas Edit passes the selected row's id. The
            // dialog reports back through saved and material_id.
            using (ManageMaterialsEdit m = new ManageMaterialsEdit(0, this.selected_material_category_id))
            {
                m.ShowDialog();

                if (m.saved)
                {
                    // Export runs after every saved change, before the grid reloads.
                    COM.Globals.exportMaterials();
                    LoadMaterials();
                    // Selects the new material by the id the dialog returns. This replaces the
                    // selection LoadMaterials made from this.material_id.
                    COM.UI.SelectGridRowIndexByIDColumn(this.dgMaterials, m.material_id, "Material ID");
                }
            }
        }

        private void btnEditMaterial_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnEditMaterial_Click(sender:" + (sender?.ToString()) + ",e:" + (e?.ToString()) + ")");


            Edit();
        }

        private void btnRemoveMaterial_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnRemoveMaterial_Click(sender:" + (sender?.ToString()) + ",e:" + (e?.ToString()) + ")");


            if (dgMaterials.SelectedRows.Count == 0)
            {
                COM.UI.ShowMessageBox("Please select a Material to delete.", "Delete Material", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Reads the hidden "Material ID" cell of the single selected row; MultiSelect is off
            // in the designer.
            int materialID = Int32.Parse(dgMaterials.SelectedRows[0].Cells["Material ID"].Value.ToString());

            // A material that is still in use is refused before any confirmation.
            if (DAL.Materials.IsUsed(materialID))
            {
                COM.UI.ShowMessageBox("You cannot Delete a Material that is being used by an active Pack Instruction!", "Delete Material", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            DialogResult dr = COM.UI.ShowMessageBox("Are you sure you want to Delete the Material '" + dgMaterials.SelectedRows[0].Cells["Code"].Value?.ToString() + "'?", "Delete Material", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (dr == DialogResult.Yes)
            {
                DAL.Materials.Delete(materialID);
                // Cleared so the reload does not try to reselect the deleted row.
                this.material_id = 0;
                LoadMaterials();
            }
        }

        private bool validateCategory()
        {
            // Only null or empty text fails, so a name made only of spaces passes; the box itself
            // limits names to 50 characters.
            if (string.IsNullOrEmpty(txtCategoryName.Text))
            {
                COM.UI.ShowMessageBox("Please enter a Category Name.", "Add Category", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtCategoryName.Focus();
                return false;
            }



            return true;
        }

        private void btnSaveCategory_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnSaveCategory_Click(sender:" + (sender?.ToString()) + ",e:" + (e?.ToString()) + ")");


            // The panel can only be opened by Add or Edit, and both set Tag first.
            switch (categoriesHeader.Tag.ToString())
            {
                case "Add":
                    if (!validateCategory()) return;
                    DAL.MaterialCategory.AddCategory(txtCategoryName.Text);
                    // The new category's id is stored so that LoadCategories checks it.
                    this.selected_material_category_id = DAL.MaterialCategory.GetNewest();
                    break;
                case "Edit":
                    if (!validateCategory()) return;
                    DAL.MaterialCategory.EditCategory(txtCategoryName.Text, this.selected_material_category_id);
                    break;
            }

            // The box is cleared here, after a successful save, and the panel is closed before the
            // category list is rebuilt.
            txtCategoryName.Text = string.Empty;
            categoriesHeader.Visible = false;
            mnuLeftPanel.Enabled = true;
            hgMain.Enabled = true;
            LoadCategories();
        }

        private void btnCancelCategory_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnCancelCategory_Click(sender:" + (sender?.ToString()) + ",e:" + (e?.ToString()) + ")");


            // Cancel makes no database call and leaves the name box as it is.
            categoriesHeader.Visible = false;
            mnuLeftPanel.Enabled = true;
            hgMain.Enabled = true;
        }


        private void Edit()
        {
            _log.Debug(".Edit()");


            if (this.dgMaterials.SelectedRows.Count == 0)
            {
                COM.UI.ShowMessageBox("Please select a Material to edit.", "Edit Material", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Remembered so the reload after a save, and later reloads, reselect this material.
            this.material_id = int.Parse(dgMaterials.SelectedRows[0].Cells["Material ID"].Value.ToString());

            using (ManageMaterialsEdit m = new ManageMaterialsEdit(this.material_id, this.selected_material_category_id))
            {
                m.ShowDialog();

                if (m.saved)
                {
                    COM.Globals.exportMaterials();
                    LoadMaterials();
                    COM.UI.SelectGridRowIndexByIDColumn(this.dgMaterials, this.material_id, "Material ID");
                }
            }
        }

        private void dgMaterials_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the header row, so double-clicking a header does not open the
            // editor.
            if (e.RowIndex > -1)
            {
                Edit();
            }
        }

        private void btnImageTransfer_Click(object sender, EventArgs e)
        {
            
            // The image transfer dialog is modal and is disposed when it closes.
            using (InstructionsImage im = new InstructionsImage())
            {
                im.ShowDialog();
            }
           
        }

        private void btnRecalcChksums_Click(object sender, EventArgs e)
        {
            // Only a Yes answer forces the checksums of all materials to be recalculated.
            DialogResult dr = COM.UI.ShowMessageBox("You are about to recalculate all the image checksums", "Checksum Recalculation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (dr == DialogResult.Yes)
            {
                DAL.Materials.UpdateAllChecksumsForce();
                COM.UI.ShowMessageBox("Checksums have been updated", "Done", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
