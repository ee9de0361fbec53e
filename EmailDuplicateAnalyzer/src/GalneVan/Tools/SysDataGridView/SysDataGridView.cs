using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace GalneVan.Tools.SysDataGridView
{
    /// <summary>
    /// Read-only, full-row-select grid with an orange horizontal-only rule and a gradient header;
    /// all styling is applied once in the constructor.
    /// </summary>
    public class SysDataGridView : DataGridView
    {
        public SysDataGridView(): base()
        {
            SetGridProperties();
        }

        private void SetGridProperties()
        {
            try
            {
                // Customized grid color
                base.GridColor = Color.Orange;
                // Only horisontal grid lines to be shown
                base.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
                // No edit mode
                base.ReadOnly = true;
                // Do not show row header
                base.RowHeadersVisible = false;
                // Docking properties
                base.Dock = DockStyle.Fill;
                // Background color set to white
                base.BackgroundColor = Color.White;
                // It is to override backgrorund color for hedaer row(row index =-1)
                base.EnableHeadersVisualStyles = false;
                base.AllowUserToResizeRows = false;
                base.AllowUserToAddRows = false;
                base.AllowUserToDeleteRows = false;
                base.RowHeadersVisible = false;
                base.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                base.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
                base.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                base.ColumnHeadersDefaultCellStyle.BackColor = Color.AliceBlue;
                // The handler is attached once per instance, so header cells are repainted through
                // it for the grid's whole life.
                base.CellPainting += new DataGridViewCellPaintingEventHandler(SysDataGridView_CellPainting);
            }
            catch(Exception ex)
            {

            }
        }

        private void SysDataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            //Row index is set to -1 to provide the gradient color for header row.
            if (e.RowIndex < 0)
            {
                // Cells with a negative row index are header cells; the brush spans only this
                // cell's bounds, so each header cell carries its own top-to-bottom gradient.
                using (Brush backColorBrush = new LinearGradientBrush(e.CellBounds,Color.White, Color.FromArgb(190, 218, 255), LinearGradientMode.Vertical))
                {

                    e.Graphics.FillRectangle(backColorBrush, e.CellBounds);
                   // Background is left out of the painted parts so the gradient just filled stays
                   // visible; setting Handled stops the default header painting from covering it.
                   e.Paint(e.CellBounds, DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentForeground);
                    e.Handled = true;
                }
            }
        }

    }
}
