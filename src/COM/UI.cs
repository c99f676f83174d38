using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace PriroZa.COM
{
    /// <summary>
    /// Helpers shared by the screens: message boxes, grid selection, placing the inline edit panels
    /// and rounding weights to the calibration interval.
    /// </summary>
    internal static class UI
    {
        /// <summary>
        /// Shows a message box owned by the main window. The DAL calls this from worker and serial
        /// threads too, so the box is always shown on the main window's thread. A box with only OK
        /// is queued there without waiting, since the main thread may itself be waiting on the
        /// worker that reports the error.
        /// </summary>
        internal static DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            Form owner = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            if (owner == null || owner.IsDisposed || !owner.IsHandleCreated)
            {
                return MessageBox.Show(text, caption, buttons, icon);
            }
            if (owner.InvokeRequired && buttons == MessageBoxButtons.OK)
            {
                owner.BeginInvoke(new Action(() => MessageBox.Show(owner, text, caption, buttons, icon)));
                return DialogResult.OK;
            }
            if (owner.InvokeRequired)
            {
                return (DialogResult)owner.Invoke(new Func<DialogResult>(() => MessageBox.Show(owner, text, caption, buttons, icon)));
            }
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }

        /// <summary>
        /// Selects the row whose column holds id and scrolls it into view. Nothing changes when no
        /// row holds it.
        /// </summary>
        internal static void SelectGridRowIndexByIDColumn(DataGridView grid, int id, string column)
        {
            foreach (DataGridViewRow row in grid.Rows)
            {
                if (row.Cells[column].Value != null && row.Cells[column].Value.ToString() == id.ToString())
                {
                    grid.ClearSelection();
                    row.Selected = true;
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        if (cell.Visible)
                        {
                            grid.CurrentCell = cell;
                            break;
                        }
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Places an inline edit panel in the middle of the screen that holds it (of the main window
        /// while it has no place yet) and brings it to the front.
        /// </summary>
        internal static void centerHeader(KryptonHeaderGroup header, Form parent)
        {
            Control area = header.Parent ?? parent;
            if (area == null)
                return;
            header.Location = new Point(Math.Max(0, (area.ClientSize.Width - header.Width) / 2), Math.Max(0, (area.ClientSize.Height - header.Height) / 2));
            header.BringToFront();
        }

        /// <summary>
        /// Places an inline edit panel at the top of the screen that holds it, centred across it,
        /// and brings it to the front.
        /// </summary>
        internal static void topHeader(KryptonHeaderGroup header, Form parent)
        {
            Control area = header.Parent ?? parent;
            if (area == null)
                return;
            header.Location = new Point(Math.Max(0, (area.ClientSize.Width - header.Width) / 2), 0);
            header.BringToFront();
        }

        /// <summary>
        /// Checks or unchecks every item. Each change raises ItemCheck, so the lists that filter on
        /// it follow.
        /// </summary>
        internal static void SelectAllFilter(KryptonCheckedListBox list, bool check)
        {
            for (int i = 0; i < list.Items.Count; i++)
            {
                list.SetItemChecked(i, check);
            }
        }

        /// <summary>
        /// Rounds the value up to the next multiple of the calibration interval
        /// (Settings.CalibrationGram, in kg), within the control's Maximum.
        /// </summary>
        internal static decimal RoundUpToNearestIntervalSettings(KryptonNumericUpDown value)
        {
            if (Settings.CalibrationGram <= 0)
            {
                return value.Value;
            }
            decimal rounded = Math.Ceiling(value.Value / Settings.CalibrationGram) * Settings.CalibrationGram;
            return Math.Min(rounded, value.Maximum);
        }
    }
}
