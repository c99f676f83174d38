/*
 * Lists the current session's orders in a read-only grid, opens an edit dialog to add or change
 * one, and deletes the selected order after a yes/no prompt. LoadOrders rereads the table for
 * Main.session_id each time the form becomes visible and after every save or delete. It renames
 * the columns to display captions, shows six of them and sorts by pack instruction. Order_id
 * remembers the order last opened for editing so that each reload can pass it to
 * UI.SelectGridRowIndexByIDColumn to pick that row again.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Windows.Forms;

using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;

using PriroZa;
using PriroZa.DAL;
using PriroZa.COM;
using log4net;


namespace PriroZa
{
	partial class ManageOrders : Form
	{
        #region Variables

        // Logger
        private static readonly ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private Main parent;

		/// <summary>
		/// Starts at 0, and delete sets it back to 0; Edit sets it to the chosen order before its
		/// dialog opens.
		/// </summary>
		private int Order_id = 0;

		#endregion

		public ManageOrders()
		{
			_log.Debug(".ManageOrders()");

			InitializeComponent();

			// Takes the first open form as Main; the cast throws InvalidCastException if that form
			// is of another type.
			parent = (Main)Application.OpenForms[0];
		}

        #region Events

        private void ManageOrders_VisibleChanged(object sender, EventArgs e)
        {
            _log.Debug(".ManageOrders_VisibleChanged(sender:" + (sender != null ? sender.ToString() : null) + ",e:" + (e != null ? e.ToString() : null) +  ")");

            // VisibleChanged also fires when the form is hidden, so the orders are reloaded only
            // when it is shown.
            if (!this.Visible)
                return;

            LoadOrders();
        }

        #endregion

        private void LoadOrders()
        {
            _log.Debug(".LoadOrders()");

            DataTable dtOrder = Orders.GetBySession(Main.session_id);

            // Renaming happens before binding, so the grid's generated columns carry these
            // captions and every later lookup must use them, such as "Order ID" rather than
            // "order_id"; a column missing from the query makes the indexer return null and the
            // rename throw.
            dtOrder.Columns["order_id"].ColumnName = "Order ID";
            dtOrder.Columns["units"].ColumnName = "Units Ordered";
            dtOrder.Columns["product_name"].ColumnName = "Pack Instruction"; 
            dtOrder.Columns["inventory"].ColumnName = "Description";
            dtOrder.Columns["unit_weight"].ColumnName = "Unit Weight (kg)";
            dtOrder.Columns["unitsperscan"].ColumnName = "Units per Box";
            dtOrder.Columns["unitsperpallet"].ColumnName = "Units per Pallet";

            // Clearing DataMember binds the grid to the view itself rather than to a member of it.
            dgOrders.DataMember = string.Empty;
            dgOrders.DataSource = dtOrder.DefaultView;

            // Every column starts hidden, so "Order ID" and any other extra column stay out of
            // view but can still be read from the cells.
            foreach (DataGridViewColumn dgColumn in dgOrders.Columns)
            {
                dgColumn.Visible = false;
            }

            dgOrders.Columns["Pack Instruction"].DisplayIndex = 1;
            dgOrders.Columns["Pack Instruction"].Visible = true;
            dgOrders.Columns["Pack Instruction"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            dgOrders.Columns["Description"].DisplayIndex = 2;
            dgOrders.Columns["Description"].Visible = true;
            dgOrders.Columns["Description"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            dgOrders.Columns["Unit Weight (kg)"].DisplayIndex = 3;
            dgOrders.Columns["Unit Weight (kg)"].Visible = true;
            dgOrders.Columns["Unit Weight (kg)"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            dgOrders.Columns["Units per Box"].DisplayIndex = 4;
            dgOrders.Columns["Units per Box"].Visible = true;
            dgOrders.Columns["Units per Box"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            dgOrders.Columns["Units per Pallet"].DisplayIndex = 5;
            dgOrders.Columns["Units per Pallet"].Visible = true;
            dgOrders.Columns["Units per Pallet"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            dgOrders.Columns["Units Ordered"].DisplayIndex = 6;
            dgOrders.Columns["Units Ordered"].Visible = true;
            dgOrders.Columns["Units Ordered"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            // Sorting goes through the bound DataView; the header glyph is set by hand to show the
            // direction.
            dgOrders.Sort(dgOrders.Columns["Pack Instruction"], ListSortDirection.Ascending);
            dgOrders.Columns["Pack Instruction"].HeaderCell.SortGlyphDirection = SortOrder.Ascending;

            // Runs after the sort so the stored ID is matched against the final row order.
            UI.SelectGridRowIndexByIDColumn(dgOrders, Order_id, "Order ID");
        }

        #region Events

        private void btnAdd_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnAdd_Click(sender:" + (sender != null ? sender.ToString() : null) + ",e:" + (e != null ? e.ToString() : null) + ")");

            // Add passes ID 0; after a save the grid reloads and the dialog's own Order_id is used
            // for the selection.
            using (ManageOrdersEdit frmDialog = new ManageOrdersEdit(0))
            {
                frmDialog.ShowDialog();

                if (frmDialog.saved)
                {
                    LoadOrders();
                    UI.SelectGridRowIndexByIDColumn(dgOrders, frmDialog.Order_id, "Order ID");
                }
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnEdit_Click(sender:" + (sender != null ? sender.ToString() : null) + ",e:" + (e != null ? e.ToString() : null) + ")");

            Edit();
        }

		private void btnDelete_Click(object sender, EventArgs e)
		{
            _log.Debug(".btnDelete_Click(sender:" + (sender != null ? sender.ToString() : null) + ",e:" + (e != null ? e.ToString() : null) + ")");

            if (dgOrders.SelectedRows.Count == 0)
			{
				UI.ShowMessageBox("Please select a Order to delete.", "Delete Order", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// The order's ID is read from the hidden "Order ID" cell of the single selected row.
			int iOrder_id = int.Parse(dgOrders.SelectedRows[0].Cells["Order ID"].Value.ToString());

			DialogResult dr = UI.ShowMessageBox("Are you sure you want to Delete the selected Order?", "Delete Order", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			
			if (dr == DialogResult.Yes)
			{
				Orders.Delete(iOrder_id);

				// Set to 0 so that the reload does not try to select the deleted order.
				Order_id = 0;
				LoadOrders();
			}
		}

		private void Edit()
		{
            _log.Debug(".Edit()");

            if (dgOrders.SelectedRows.Count == 0)
			{
				UI.ShowMessageBox("Please select a Order to edit.", "Edit Order", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// Stored in the field, not a local, so this reload and later ones select the same
			// order.
			Order_id = int.Parse(dgOrders.SelectedRows[0].Cells["Order ID"].Value.ToString());
			
			using (ManageOrdersEdit frmDialog = new ManageOrdersEdit(Order_id))
            {
                frmDialog.ShowDialog();

                if (frmDialog.saved)
                {
                    LoadOrders();
                    UI.SelectGridRowIndexByIDColumn(dgOrders, Order_id, "Order ID");
                }
            }
        }

        private void dgOrders_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header double-clicks arrive with RowIndex -1 and are ignored; a row double-click
            // edits whatever row is selected.
            if (e.RowIndex > -1)
                Edit();

        }

		#endregion
	}
}
