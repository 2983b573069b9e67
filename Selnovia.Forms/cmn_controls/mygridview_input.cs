/*
 * An input-oriented DataGridView that changes keyboard handling: Enter moves across and then wraps
 * to the next row, and numeric columns reject non-numeric keys. ProcessCmdKey sees each key before
 * the editing cell does, and returning true swallows it. IsAllowNewRows forwards to
 * AllowUserToAddRows, and NewLineColName picks where Enter lands after wrapping.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.Collections;

namespace Selnovia.Forms.cmn_controls
{
    /// <summary>
    /// gridview用于编辑录入
    /// </summary>
    public class mygridview_input:DataGridView
    {

        #region ERP-gridview 控制属性
        private bool _isallownewrows;
        /// <summary>
        /// 是否显示新行
        /// </summary>
        [DisplayName("AllowNewRows"), Browsable(true), DefaultValue(false),
            Description("是否显示新行"), Category("other"), EditorBrowsable(EditorBrowsableState.Always)]
        public bool IsAllowNewRows
        {
            get { return _isallownewrows; }
            set
            {
                _isallownewrows = value;
                // Setting this also sets AllowUserToAddRows, but changing AllowUserToAddRows
                // directly does not update this field.
                this.AllowUserToAddRows = _isallownewrows;
            }
        }




        private string _newline_colname;
        /// <summary>
        /// 当光标定位到最后列时，会换行，
        /// 此处需定义换行后的初始列
        /// </summary>
        [Browsable(true), DisplayName("NewLineColName"), DefaultValue(false),
            Description("换行后指定初始列名"), Category("other"), EditorBrowsable(EditorBrowsableState.Always)]
        public string NewLineColName
        {
            get { return _newline_colname; }
            set
            {
                _newline_colname = value;
            }
        }

        #endregion


        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (CurrentCell == null)
            {
                // With no current cell command keys get the default handling.
                return base.ProcessCmdKey(ref msg, keyData);
            }
            if (keyData == Keys.Return)
            {
                int colindex = CurrentCell.ColumnIndex;
                int rowindex = CurrentCell.RowIndex;

                DataGridViewColumn _visbleCol = Columns.GetNextColumn(Columns[colindex], DataGridViewElementStates.Visible, DataGridViewElementStates.None);
              
                // No visible column to the right means wrap to the first visible column of the next row.
                int nextvisieldcol = (_visbleCol == null ? Columns.GetFirstColumn(DataGridViewElementStates.Visible).Index : _visbleCol.Index);
                // When the target is the last column by index, it is made the first displayed
                // scrolling column so it is brought into view.
                if (nextvisieldcol == this.Columns.Count - 1)
                {
                    this.FirstDisplayedScrollingColumnIndex = nextvisieldcol;
                }

                // Wrapping moves down one row but is clamped at the last row. With 5 rows, Enter
                // in row 4 gives 5, which is clamped back to 4, so Enter returns to the first
                // visible column of that same row.
                if (_visbleCol == null)
                {
                    rowindex += 1;
                    rowindex = rowindex <= this.Rows.Count - 1 ? rowindex : rowindex - 1;
                }

                CurrentCell = this[nextvisieldcol, rowindex];
                // After landing on column 0, the cell jumps to the named column in the same row.
                // For example, with columns A, B, C and NewLineColName "B", Enter on C in row 2
                // lands on B in row 3.
                if (NewLineColName != null && 
                    NewLineColName.Trim() != "" && nextvisieldcol == 0)
                {
                    CurrentCell = this[NewLineColName, rowindex];
                }
                // Returning true keeps the grid from also handling Enter, which would otherwise
                // move the cell down.
                return true;

            }
            else
            {
                DataGridViewColumn col = Columns[CurrentCell.ColumnIndex];
                // Filtering applies only to editable columns whose format begins with N or C, such
                // as "N2". Keys.A ("A") is swallowed, while "D5" and "NumPad5" pass.
                if (col != null
                    && col.DefaultCellStyle.Format.Trim() != ""
                    && !col.ReadOnly)
                {
                    if (col.DefaultCellStyle.Format.Substring(0, 1) == "N"
                        || col.DefaultCellStyle.Format.Substring(0, 1) == "C")
                    {
                        string kd=keyData.ToString();
                        // Names are matched against Keys.ToString(), so modifier combinations such
                        // as "D1, Shift" never match and are blocked; Ctrl shortcuts pass.
                        string _pkd="D0,D1,D2,D3,D4,D5,D6,D7,D8,D9,OemPeriod,OemMinus,NumPad0,NumPad1,NumPad2,NumPad3,NumPad4,NumPad5,NumPad6,NumPad7,NumPad8,NumPad9,Subtract,Decimal,Left,Right,Down,Up,Back,Tab,Escape,Delete";
                        string[] _pkdArr=_pkd.Split(',');
                        if (!((IList)_pkdArr).Contains(kd) && (keyData & Keys.Control) == 0)
                        {
                            return true;
                        }

                    }
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }

        }
        protected override void OnRowPostPaint(DataGridViewRowPostPaintEventArgs e)
        {
            base.OnRowPostPaint(e);
        }
    }
}
