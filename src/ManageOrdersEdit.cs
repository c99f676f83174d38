/*
 * Adds or edits one order. The user picks a pack instruction and enters a pallet count, while the
 * database stores units. On load, Order_id chooses the mode: 0 means a new order, and any other
 * value loads that order's row. Choosing an instruction copies its units per pallet into a
 * disabled box, which both load and save use to convert between pallets and units. On close,
 * callers read saved and Order_id.
 */
using System;
using System.Data;
using System.Windows.Forms;
using PriroZa.COM;
using ComponentFactory.Krypton.Toolkit;

namespace PriroZa
{
    internal partial class ManageOrdersEdit : Form
    {
        private Main parent;

        internal int Order_id = 0;
        internal bool saved = false;

        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public ManageOrdersEdit(int inOrder_id)
        {
            _log.Debug($".ManageOrdersEdit()");
            Order_id = inOrder_id;
            InitializeComponent();
            // The owning Main window is taken to be the first form the application opened.
            this.parent = (Main)Application.OpenForms[0];
        }

        #region Private Methods
        private void ManageOrdersEdit_Load(object sender, EventArgs e)
        {
            _log.Debug($".ManageOrdersEdit_Load(sender:{sender?.ToString()},e:{e?.ToString()})");
            cboPackInstruction.DataSource = DAL.PackLibrary.GetDropDown(false);
            //Specify DisplayMember property
            cboPackInstruction.DisplayMember = "display";
            //Specify ValueMember property
            cboPackInstruction.ValueMember = "value";

            if (Order_id == 0)
            {
                OrderHeader.ValuesPrimary.Heading = "Add Order";
                numUnits.Value = 0;
            }
            else
            {
                OrderHeader.ValuesPrimary.Heading = "Edit Order";
                DataRow dr = DAL.Orders.GetByIDRow(Order_id);
                // Selecting the order's instruction fills txtUnitsPerPallet; the box holds pallets.
                cboPackInstruction.SelectedValue = dr["pack_library_id"];

                // The stored units are divided by units per pallet to show pallets, e.g. 400 units
                // at 100 per pallet shows 4.
                numUnits.Value = int.Parse(dr["units"].ToString()) / int.Parse(txtUnitsPerPallet.Text);
            }
        }

        private bool ValidateForm()
        {
            // The designer sets no minimum, so the box runs 0 to 10000 and only zero needs
            // rejecting.
            if (numUnits.Value == 0)
            {
                COM.UI.ShowMessageBox("Units must be greater than zero!", "Units required", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                numUnits.Focus();
                return false;
            }
            return true;
        }

        #endregion

        #region Events
        private void btnSave_Click(object sender, EventArgs e)
        {
            _log.Debug($".btnSave_Click(sender:{sender?.ToString()},e:{e?.ToString()})");
            if (ValidateForm())
            {
                // Pallets are turned back into units, e.g. 3 pallets at 120 per pallet saves 360
                // units.
                int units = int.Parse(numUnits.Value.ToString()) * int.Parse(txtUnitsPerPallet.Text);
                if (Order_id == 0)
                {

                    DAL.Orders.Add(int.Parse(((DataRowView)cboPackInstruction.SelectedItem)["value"].ToString()),units);
                    // The new row's id is read back so a caller can find the order it just added.
                    Order_id = DAL.Orders.GetNewest();

                }
                else
                {
                    DAL.Orders.Edit(Order_id, int.Parse(((DataRowView)cboPackInstruction.SelectedItem)["value"].ToString()),units);
                }

                saved = true;
                this.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            _log.Debug($".btnCancel_Click(sender:{sender?.ToString()},e:{e?.ToString()})");
            // False tells the caller nothing was stored.
            saved = false;
            this.Close();
        }

        #endregion

        private void cboPackInstruction_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Looks up the chosen pack library row, whose unitsperpallet figure load and save both
            // parse.
            DataRow dr = DAL.PackLibrary.GetByID(int.Parse(((DataRowView)cboPackInstruction.SelectedItem)["value"].ToString()));
            txtUnitsPerPallet.Text = dr["unitsperpallet"].ToString();

        }
    }
}
