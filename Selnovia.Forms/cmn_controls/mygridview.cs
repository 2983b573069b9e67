/*
 * A DataGridView that reformats numeric cells and visually merges repeated values in chosen
 * columns. The constructor wires mygridview_CellFormatting to CellFormatting, and OnCellFormatting
 * raises that event through its base call before its own work. Number formatting therefore runs
 * first, and grouping can then blank the same cell. Grouping is driven by groupby_colarr, and both
 * OnCellFormatting and OnCellPainting call IsRepeatedCellValue to compare a cell with the one
 * above it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.Collections;

namespace Selnovia.Forms.cmn_controls
{
    public class mygridview:DataGridView
    {

        
        private ContextMenuStrip contextmenustrip = new ContextMenuStrip();
        private ToolStripMenuItem toolmenu_delrow = new ToolStripMenuItem();
        private ToolStripMenuItem toolmenu_addrow = new ToolStripMenuItem();
        private ToolStripMenuItem toolmenu_insertrow_fordown = new ToolStripMenuItem();
        private ToolStripMenuItem toolmenu_copyrow_fordown = new ToolStripMenuItem();
        private ToolStripMenuItem toolmenu_insertrow_forup = new ToolStripMenuItem();
        private ToolStripMenuItem toolmenu_copyrow_forup = new ToolStripMenuItem();
        private ToolStripMenuItem toolmenu_delselectrows = new ToolStripMenuItem();

        /// <summary>
        /// Holds column names matched against DataGridViewColumn.Name; null turns grouping off in
        /// both formatting and painting.
        /// </summary>
        private IList<string> _groupby_colarr;
        
        public IList<string> groupby_colarr
        {
            set { _groupby_colarr = value;}
            get {return _groupby_colarr;}
        }

        private string _ReplaceZeroStr;
        public mygridview()
        {
            this.CellFormatting+=new DataGridViewCellFormattingEventHandler(mygridview_CellFormatting);
        }

        /// <summary>
        /// Fills the context menu with Add Row, a separator and Delete Row, and makes it the grid's
        /// ContextMenuStrip; a second call would add the items and subscribe the click handlers
        /// again.
        /// </summary>
        private void init()
        {
            toolmenu_addrow.Text = "Add Row";
            toolmenu_addrow.Click += new EventHandler(toolmenu_addrow_Click);

            toolmenu_delrow.Text = "Delete Row";
            toolmenu_delrow.Click += new EventHandler(toolmenu_delrow_Click);

            contextmenustrip.RenderMode = ToolStripRenderMode.System;
            contextmenustrip.Items.Add(toolmenu_addrow);
            contextmenustrip.Items.Add("-");
            contextmenustrip.Items.Add(toolmenu_delrow);
            this.ContextMenuStrip = contextmenustrip;
        }

        /// <summary>
        /// Removes the current row, then adds a blank row if that left the grid empty, so at least
        /// one row remains.
        /// </summary>
        void toolmenu_delrow_Click(object sender, EventArgs e)
        {
            if (CurrentRow == null || CurrentRow.Index < 0)
            {
                return;
            }

            Rows.Remove(CurrentRow);
            if (Rows.Count < 1)
            {
                Rows.Add();
            }
        }

        void toolmenu_addrow_Click(object sender, EventArgs e)
        {
            // The added row is last, and focus moves to its first column.
            Rows.Add();
            CurrentCell = this[0, Rows.Count - 1];
        }

        /// <summary>
        /// Inserts one blank row at the current row's index, which pushes the current row down; the
        /// fordown variant inserts at index + 1, just below it.
        /// </summary>
        void toolmenu_insertrow_forup_Click(object sender, EventArgs e)
        {
            if (CurrentCell == null || CurrentRow.Index < 0)
            { return; }
            else
                Rows.Insert(CurrentRow.Index, 1);
        }

        void toolmenu_insertrow_fordown_Click(object sender, EventArgs e)
        {
            if (CurrentCell == null || CurrentRow.Index < 0)
            { return; }
            else
                Rows.Insert(CurrentRow.Index + 1, 1);
        }

        protected override void OnRowPostPaint(DataGridViewRowPostPaintEventArgs e)
        {
            base.OnRowPostPaint(e);
        }


        private bool _IsSetZeroBackColor;
        /// <summary>
        /// Colors negative values pink in N- and C-formatted columns; zeros are not colored.
        /// </summary>
        public bool IsSetZeroBackColor
        {
            get { return _IsSetZeroBackColor; }
            set { _IsSetZeroBackColor = value; }
        }

        /// <summary>
        /// In N columns a zero shows this text trimmed; in C columns only its being non-null
        /// matters, because they show "-".
        /// </summary>
        public string RepalceZeroStr
        {

            get { return _ReplaceZeroStr; }
            set { _ReplaceZeroStr = value; }
        }

        /// <summary>
        /// Only columns whose format begins with N or C are touched; the value must parse as a
        /// decimal once "￥" is removed, otherwise the cell is left as it is.
        /// </summary>
        void mygridview_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.Value == null || e.Value is DBNull)
                return;
            if (this.Columns[e.ColumnIndex].DefaultCellStyle.Format.ToString().Trim() == "")
                return;
            decimal parsedValue;
            if (!decimal.TryParse(e.Value.ToString().Replace("￥", ""), out parsedValue))
                return;
            // Only the first character of the format is switched on, so "N2" gives "N" and "C0"
            // gives "C"; any other letter leaves the cell unchanged. Example: with format "N2", a
            // value of -3 and IsSetZeroBackColor true, the cell turns pink.
            switch (this.Columns[e.ColumnIndex].DefaultCellStyle.Format.Substring(0, 1))
            {

                case "N":
                    if (parsedValue < 0 && IsSetZeroBackColor == true)
                        e.CellStyle.BackColor = Color.Pink;
                    if (parsedValue == 0 &&
                       this.RepalceZeroStr != null)
                        e.Value = RepalceZeroStr.ToString().Trim();
                    break;
                case "C":
                    if (parsedValue < 0 && IsSetZeroBackColor == true)
                        e.CellStyle.BackColor = Color.Pink;
                    if (parsedValue == 0 && this.RepalceZeroStr != null)
                        e.Value = "-";

                    break;
                
            }
        }

        /// <summary>
        /// In listed columns, a value equal to the one in the row above is shown as empty, and
        /// setting FormattingApplied stops further formatting. Row 0 always keeps its value, so
        /// values 5, 5, 7 display as 5, "", 7.
        /// </summary>
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs args)
        {

            base.OnCellFormatting(args);
            if (groupby_colarr == null)
                return;
            if (!groupby_colarr.Contains(this.Columns[args.ColumnIndex].Name.ToString())) return;
            
            // Do nothing for the very first row.
            if (args.RowIndex < 1)
                return;
 

            // Set the cell text to empty string if it is a repeated value.
            if (IsRepeatedCellValue(args.RowIndex, args.ColumnIndex))
            {
                args.Value = string.Empty;
                args.FormattingApplied = true;
            }
        }


        // A utility function that return true if this cell is contains the same
        // value as the cell above it.
        private bool IsRepeatedCellValue(int rowIndex, int colIndex)
        {
            // Callers pass rowIndex ≥ 1. The first test matches two nulls or the same reference,
            // and the second compares text, so two boxed 5s match and so do "5" and 5. A null
            // never matches a non-null.
            DataGridViewCell cell1 = Rows[rowIndex].Cells[colIndex];
            DataGridViewCell cell2 = Rows[rowIndex - 1].Cells[colIndex];
            if (cell1.Value == cell2.Value || 
                (cell1.Value != null && cell2.Value != null && cell1.Value.ToString() == cell2.Value.ToString()))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// In listed columns every cell, header included, loses its bottom border. The top border
        /// is drawn only where the value changes, so a run of equal values paints as one block.
        /// </summary>
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs args)
        {
            base.OnCellPainting(args);
            if (groupby_colarr == null || args.ColumnIndex < 0)
                return;
            if (!groupby_colarr.Contains(this.Columns[args.ColumnIndex].Name.ToString())) return;
            args.AdvancedBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.None;
            // Do nothing for the very first row.
            if (args.RowIndex < 1 || args.ColumnIndex < 0)
            {
                return;
            }

            if (IsRepeatedCellValue(args.RowIndex, args.ColumnIndex))
            {
                args.AdvancedBorderStyle.Top = DataGridViewAdvancedCellBorderStyle.None;
            }
            else
            {
                args.AdvancedBorderStyle.Top = this.AdvancedCellBorderStyle.Top;
            }
        }
    }
}
