/*
 * Gives a form on which the user builds a list of query conditions in a grid, sees them drawn as
 * coloured labels, and hands the result back to the calling page through ObjDataList. The caller
 * fills IlstColumnsName (the searchable columns) and ObjDataList before the form loads, because
 * Load builds the grid columns from that list and restores rows saved by an earlier search.
 * Editing a cell runs CellValueChanged, which fixes defaults and the allowed operations for the
 * chosen column, and then rebuilds the preview. CellEnter lays a type-specific editor over the
 * value cell, built by MadeControl. Search turns the rows into a flat condition list with AND, OR
 * and bracket markers and invokes the caller's delegate through CallMethod.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Selnovia.Model.common;
using Selnovia.Common;
using Selnovia.Forms.cmn_fun;

namespace Selnovia.Forms.cmn_forms
{
    /// <summary>
    /// 查询条件通用
    /// </summary>
    public partial class SelectCondition : Form
    {
        public BaseForm Opener = new BaseForm();//调用本窗体的主体页面
        /// <summary>
        /// Shared with the calling page: the caller supplies the delegate and any saved grid rows,
        /// and this form writes back the condition list and the page index before each search.
        /// </summary>
        public m_dataList ObjDataList = new m_dataList();//m_dataList:设置外部参数

        /// <summary>
        /// Searchable columns offered in the ColumnName drop-down. It must be filled before Load,
        /// because InitGrid binds the column to it. GetSearchInfo also looks rows up in it by
        /// displayName.
        /// </summary>
        public IList<m_search> IlstColumnsName = new List<m_search>();//始化查询的选项

        /// <summary>
        /// The label placed last in the preview panel. GetLabel positions each new label to the
        /// right of it.
        /// </summary>
        private Label LabLast; //查询条件显带
        /// <summary>
        /// Set while the up and down buttons swap two rows. It tells CellValueChanged to keep the
        /// swapped values rather than reset them to the column's defaults.
        /// </summary>
        private bool isChangeRow = false;//行改变时,禁用事件委托CellValueChanged

        public SelectCondition()
        {
            InitializeComponent();
        }

        #region 窗体加载
        /// <summary>
        /// Builds the columns first, because RowsAdded and the copy below address cells by column
        /// name.
        /// </summary>
        private void SelectCondition_Load(object sender, EventArgs e)
        {
            InitGrid();
            #region 加载定义条件集合
            // Rows kept from the previous search, if btn_Search stored any; null on a first open.
            DataGridViewRowCollection dgvRowCollection = ObjDataList.dgvRowCollection;
            if (dgvRowCollection != null)
            {
                for (int i = 0; i < dgvRowCollection.Count; i++)
                {
                    // Adding a row raises RowsAdded, which seeds the type, operation and
                    // ColumnType defaults; the copy below then overwrites them.
                    dgv_condition.Rows.Add();
                    for (int j = 0; j < dgvRowCollection[i].Cells.Count; j++)
                    {
                        // Cells are copied in column order: type, ColumnName, Operation,
                        // ColumnValue, ColumnType. Setting ColumnName raises CellValueChanged,
                        // which writes default operation and value cells, but those sit in later
                        // columns, so the stored values overwrite the defaults afterwards.
                        dgv_condition.Rows[i].Cells[j].Value = dgvRowCollection[i].Cells[j].Value;

                        // For collection rows, the visible text and the hidden value differ. The
                        // hidden value lives in the cell's Tag, so the Tag is copied as well.
                        if (DBConvert.ToInt32(dgvRowCollection[i].Cells["ColumnType"].Value) == (int)m_search.EnumType.collection)
                        {
                            dgv_condition.Rows[i].Cells[j].Tag = dgvRowCollection[i].Cells[j].Tag;
                        }
                    }
                }
            }
            #endregion
        }
        #endregion

        #region 初始化grid控件
        /// <summary>
        /// Adds the five columns in a fixed order, which the index-based copying in Load and in the
        /// up and down swaps relies on.
        /// </summary>
        private void InitGrid()
        {
            //筛选类型
            DataGridViewComboBoxColumn comboBoxColumn1 = new DataGridViewComboBoxColumn();
            comboBoxColumn1.Items.AddRange(new string[] { "AND", "OR" });
            comboBoxColumn1.HeaderText = "类型";
            comboBoxColumn1.Name = "type";
            comboBoxColumn1.Width = 50;
            this.dgv_condition.Columns.Add(comboBoxColumn1);

            //数据列名
            DataGridViewComboBoxColumn comboBoxColumn2 = new DataGridViewComboBoxColumn();
            comboBoxColumn2.HeaderText = "列名";
            comboBoxColumn2.Name = "ColumnName";
            comboBoxColumn2.Width = 120;
            // Both the display and the value member are displayName, so a cell holds the display
            // name. GetSearchInfo maps it back to the m_search entry when needed.
            comboBoxColumn2.DataSource = IlstColumnsName;
            comboBoxColumn2.DisplayMember = "displayName";
            comboBoxColumn2.ValueMember = "displayName";

            this.dgv_condition.Columns.Add(comboBoxColumn2);

            //条件类型
            IList<m_keyValue> operation_list = new List<m_keyValue>();
            // Column-wide list with a single entry. CellValueChanged replaces each row's own
            // operation list once a column name is picked.
            operation_list.Add(new m_keyValue("等于", m_condition.EnumType.Equ));
            DataGridViewComboBoxColumn comboBoxColumn3 = new DataGridViewComboBoxColumn();
            comboBoxColumn3.HeaderText = "操作";
            comboBoxColumn3.Name = "Operation";
            comboBoxColumn3.Width = 80;
            comboBoxColumn3.DataSource = operation_list;
            comboBoxColumn3.DisplayMember = "key";
            comboBoxColumn3.ValueMember = "value";
            this.dgv_condition.Columns.Add(comboBoxColumn3);

            //数据
            DataGridViewTextBoxColumn textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.HeaderText = "值";
            textBoxColumn.Name = "ColumnValue";
            textBoxColumn.Width = 140;
            textBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgv_condition.Columns.Add(textBoxColumn);

            // Hidden column holding the m_search.EnumType of the chosen column as an int.
            // CellEnter reads it to decide which editor to show.
            DataGridViewTextBoxColumn textBoxColumn1 = new DataGridViewTextBoxColumn();
            textBoxColumn1.Name = "ColumnType";
            textBoxColumn1.Visible = false;
            dgv_condition.Columns.Add(textBoxColumn1);
        }
        #endregion

        #region 根据DataGridView生成查询条件
        /// <summary>
        /// Turns the grid rows into a flat list in which AND, OR and bracket markers sit between
        /// the conditions. With isPreview true, each condition keeps the displayed column name, the
        /// raw value and the operation's shown text, for drawing. Otherwise it uses the real column
        /// name, translated values and the operation's bound value, for querying. Worked example,
        /// rows A(AND), B(OR), C(AND): A gives [AND, A]; B inserts "(" before A and adds OR, B; C
        /// closes with ")" and adds AND, C. The result is [AND, (, A, OR, B, ), AND, C].
        /// </summary>
        private IList<m_condition> GetConditionByDataGrid(bool isPreview)
        {
            IList<m_condition> returnValue = new List<m_condition>();
            // True while an OR group is open, meaning a left bracket has been inserted and its
            // right bracket is still pending.
            bool is_or = false;

            m_condition temp;

            m_search search;
            IList<m_keyValue> ilstTemp;
            foreach (DataGridViewRow row in dgv_condition.Rows)
            {
                if (isPreview)//预览查询条件
                {
                    temp = new m_condition(DBConvert.ToString(row.Cells["ColumnName"].Value),
                        DBConvert.ToString(row.Cells["ColumnValue"].Value),
                        DBConvert.ToString(row.Cells["Operation"].FormattedValue));
                }
                else
                {
                    // In query mode, rows whose column name matches no searchable column are
                    // dropped entirely.
                    search = GetSearchInfo(DBConvert.ToString(row.Cells["ColumnName"].Value));
                    if (search == null)
                    {
                        continue;
                    }
                    // A drop-down cell shows the option's key, but the query needs its value. The
                    // key is looked up in the option list, and the search fails with a message if
                    // no option has that key.
                    if (search.columnType == (int)m_search.EnumType.combox && search.defaultValue != null)
                    {
                        temp = null;
                        ilstTemp = search.defaultValue as IList<m_keyValue>;
                        foreach (m_keyValue item in ilstTemp)
                        {
                            if (DBConvert.ToString(item.key) == DBConvert.ToString(row.Cells["ColumnValue"].Value))
                            {
                                temp = new m_condition(search.columnName,
                                    DBConvert.ToString(item.value), DBConvert.ToString(row.Cells["Operation"].Value));
                                break;
                            }
                        }
                        if (temp == null)
                        {
                            throw new ApplicationException("找不到对应的下拉选项");
                        }
                    }
                    else if (search.columnType == (int)m_search.EnumType.collection)
                    {
                        // For collection columns the query value is the Tag that the "..." picker
                        // stored, not the visible text.
                        temp = new m_condition(search.columnName,
                            DBConvert.ToString(row.Cells["ColumnValue"].Tag), DBConvert.ToString(row.Cells["Operation"].Value));
                    }
                    else
                    {
                        temp = new m_condition(search.columnName,
                            DBConvert.ToString(row.Cells["ColumnValue"].Value), DBConvert.ToString(row.Cells["Operation"].Value));
                    }
                }

                // Rows with an empty value or an empty column name are skipped. They take no part
                // in the AND/OR logic, so they never count as "first".
                if (temp.value.ToString() == "" || temp.key == "")
                {
                    continue;
                }

                if (DBConvert.ToString(row.Cells["type"].Value) == "OR")
                {
                    // Thrown when the first kept row is OR, because there is no earlier condition
                    // to join.
                    if (returnValue.Count == 0)
                    {
                        throw new ApplicationException("第一个条件不能为OR");
                    }
                    if (!is_or)
                    {
                        // Opening a group: the left bracket goes before the condition just added
                        // (index Count-1), so the earlier operand falls inside the group.
                        returnValue.Insert(returnValue.Count - 1, new m_condition(m_condition.EnumType.LeftBracket));
                        is_or = true;
                    }
                    returnValue.Add(new m_condition(m_condition.EnumType.OR));
                }
                if (DBConvert.ToString(row.Cells["type"].Value) == "AND")
                {
                    // An AND row closes any open OR group before its own marker is added.
                    if (is_or)
                    {
                        returnValue.Add(new m_condition(m_condition.EnumType.RightBracket));
                        is_or = false;
                    }
                    returnValue.Add(new m_condition(m_condition.EnumType.AND));
                }

                returnValue.Add(temp);
            }

            // Closes a group still open after the last row, so the brackets always balance.
            if (is_or)
            {
                returnValue.Add(new m_condition(m_condition.EnumType.RightBracket));
            }

            return returnValue;
        }
        #endregion

        #region 预览当前查询条件
        /// <summary>
        /// Rebuilds the preview panel from scratch. AND markers are not shown. Standalone
        /// conditions alternate between blue and green, while every item from "(" to ")" of an OR
        /// group shares one colour. Each shown condition gets a delete icon under it, numbered in
        /// order. Example: [AND, (, A, OR, B, ), AND, C] draws "(", A, OR, B and ")" in blue, then
        /// C in green.
        /// </summary>
        private void Preview(IList<m_condition> ilst_conditon)
        {
            // Clearing first also makes GetLabel start again at the left edge, because it checks
            // for an empty panel.
            pnl_result.Controls.Clear();

            Color col_Type = Color.RoyalBlue;
            bool is_OR = false;
            int int_index = 0;

            foreach (m_condition condition in ilst_conditon)
            {
                if (condition.type == m_condition.EnumType.AND)
                {
                    //and操作不用显示
                    continue;
                }
                else if (condition.type == m_condition.EnumType.OR
                    || condition.type == m_condition.EnumType.LeftBracket
                    || condition.type == m_condition.EnumType.RightBracket)
                {
                    // Inside a group the colour is held fixed; the right bracket releases it and
                    // switches the colour for what follows.
                    is_OR = true;
                    pnl_result.Controls.Add(GetLabel(condition.type, col_Type));

                    if (condition.type == m_condition.EnumType.RightBracket)
                    {
                        is_OR = false;
                        col_Type = GetNextColor(col_Type);
                    }
                }
                else
                {
                    Label lab = GetLabel(condition.key + " " + condition.type + " " + condition.value, col_Type);

                    // Outside a group the colour switches after each condition, so neighbouring
                    // standalone conditions differ.
                    if (!is_OR)
                    {
                        col_Type = GetNextColor(col_Type);
                    }

                    pnl_result.Controls.Add(lab);

                    // int_index counts only shown conditions, so the nth icon refers to the nth
                    // non-blank grid row.
                    PictureBox pBox = GetPictureBox(lab, int_index++);
                    pnl_result.Controls.Add(pBox);
                }
            }
        }
        #endregion

        #region 通过颜色返回交替颜色
        /// <summary>
        /// Flips between the two preview colours; any colour other than RoyalBlue gives RoyalBlue.
        /// </summary>
        private Color GetNextColor(Color col)
        {
            if (col == Color.RoyalBlue)
                return Color.Green;
            else
                return Color.RoyalBlue;
        }
        #endregion

        #region 返回页面预览查询条件框
        /// <summary>
        /// Creates an auto-sized label and places it horizontally after the previous one.
        /// </summary>
        private Label GetLabel(string str_text, Color col)
        {
            Label lab = new Label();
            lab.Text = str_text;
            lab.BackColor = Color.White;
            lab.ForeColor = col;
            lab.AutoSize = true;
            if (pnl_result.Controls.Count == 0)
            {
                lab.Left = 0;
            }
            else
            {
                // Leaves a 10 px gap: a previous label at Left 0 with Width 80 puts this one at
                // Left 90.
                lab.Left = LabLast.Left + LabLast.Width + 10;
            }
            LabLast = lab;
            return lab;
        }
        #endregion

        #region 预览查询条件框上的删除按钮
        /// <summary>
        /// Builds the small delete icon that sits under a preview label. The image is loaded from a
        /// path relative to the working directory.
        /// </summary>
        private PictureBox GetPictureBox(Label lab, int int_index)
        {
            PictureBox pBox = new PictureBox();
            pBox.Image = Image.FromFile("images/exit.gif");
            pBox.Width = 20;
            pBox.Height = 20;
            pBox.SizeMode = PictureBoxSizeMode.Zoom;
            // Labels stay at Top 0, so the icon sits directly below its label.
            pBox.Top = lab.Height;
            // Centres the 20 px icon under the label: Left 90 and Width 80 give 90 + 40 - 10 =
            // 120.
            pBox.Left = lab.Left + lab.Width / 2 - pBox.Width / 2;
            pBox.Cursor = Cursors.Hand;
            EventHandler pictureboxClick = delegate(object theSender, EventArgs theE)
            {
                // Counts rows the same way preview mode skips them: those with a blank name or a
                // blank value are passed over. The count therefore lines up with the icon's
                // int_index.
                int int_shown = -1;
                foreach (DataGridViewRow row in dgv_condition.Rows)
                {
                    if (DBConvert.ToString(row.Cells["ColumnName"].Value) == ""
                        || DBConvert.ToString(row.Cells["ColumnValue"].Value) == "")
                    {
                        continue;
                    }
                    // Pre-increment makes the first counted row 0, matching the first icon's
                    // index.
                    if (++int_shown == int_index)
                    {
                        dgv_condition.Rows.Remove(row);
                        break;
                    }
                }
                // Removing a row shifts the later icons' indexes, so the whole preview is rebuilt.
                Preview(GetConditionByDataGrid(true));
            };
            pBox.Click += pictureboxClick;
            return pBox;
        }
        #endregion

        #region 动态调用委托方法
        /// <summary>
        /// Calls the caller's delegate, choosing how to call it by the runtime type name of
        /// ObjDataList.ObjDelegate.
        /// </summary>
        private void CallMethod()
        {
            // A null delegate makes GetType throw. Both search handlers catch this and show the
            // message.
            string method = ObjDataList.ObjDelegate.GetType().Name;
            switch (method)
            {
                // Only the parameterless InvokeMethod delegate type is recognised; any other type
                // produces a message and no call.
                case "InvokeMethod":
                    ((SelnoviaDelegate.InvokeMethod)ObjDataList.ObjDelegate).Invoke();
                    break;
                default:
                    CommonFormsFun.AddMessage("委托方法参数错误");
                    break;
            }
        }
        #endregion

        #region 查询按钮事件
        private void btn_Search_Click(object sender, EventArgs e)
        {
            try
            {
                // Built before anything else is stored, so a thrown error (missing drop-down
                // option, leading OR) leaves ObjDataList unchanged and skips the call.
                ObjDataList.ilstMoreConditon = GetConditionByDataGrid(false);
                // Keeps the live row collection so that the next Load of this form can restore the
                // grid.
                ObjDataList.dgvRowCollection = dgv_condition.Rows;
                // A new search always starts again from the first page.
                ObjDataList.pageIndex = 1;
                CallMethod();
            }
            catch (Exception ex)
            {
                CommonFormsFun.AddMessage(ex.Message);
            }
        }
        #endregion

        #region 查询全部
        /// <summary>
        /// Sends an empty condition list so that the caller queries without filters. The saved grid
        /// rows stay as they were.
        /// </summary>
        private void btn_searchAll_Click(object sender, EventArgs e)
        {
            try
            {
                ObjDataList.ilstMoreConditon = new List<m_condition>();
                ObjDataList.pageIndex = 1;
                CallMethod();
            }
            catch (Exception ex)
            {
                CommonFormsFun.AddMessage(ex.Message);
            }
        }
        #endregion

        #region 新增
        private void btn_add_Click(object sender, EventArgs e)
        {
            // Adds one blank row; RowsAdded fills in its defaults.
            dgv_condition.Rows.Add();
        }
        #endregion

        #region 重置
        private void btn_reset_Click(object sender, EventArgs e)
        {
            dgv_condition.Rows.Clear();
            pnl_result.Controls.Clear();
            // Also removes any editor control that CellEnter had laid over a value cell.
            dgv_condition.Controls.Clear();
        }
        #endregion

        #region 删除
        /// <summary>
        /// Removes the selected row, drops its editor overlay and redraws the preview. With nothing
        /// selected, a message is shown instead.
        /// </summary>
        private void btn_delete_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgv_condition.CurrentRow != null)
                {
                    dgv_condition.Rows.Remove(dgv_condition.CurrentRow);
                    dgv_condition.Controls.Clear();
                    Preview(GetConditionByDataGrid(true));
                }
                else
                {
                    throw new ApplicationException("未找到选中项");
                }
            }
            catch (Exception ex)
            {
                CommonFormsFun.AddMessage(ex.Message);
            }
        }
        #endregion

        #region 上移
        /// <summary>
        /// Moves the selected row one place up by swapping its cell values, and the collection Tag,
        /// with the row above. The grid rows themselves stay in place. Example: with row 2
        /// selected, its values swap with row 1 and the selection moves to row 1.
        /// </summary>
        private void btn_up_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgv_condition.CurrentRow == null)
                {
                    throw new ApplicationException("未找到选中项");
                }
                int int_rowIndex = dgv_condition.CurrentRow.Index;
                // The top row cannot move up; the finally block still clears the flag.
                if (int_rowIndex == 0)
                {
                    return;
                }

                // Raised before the swap so that CellValueChanged, which fires for each swapped
                // ColumnName, keeps the swapped operation and value instead of resetting them.
                isChangeRow = true;

                object obj_col;
                for (int col = 0; col < dgv_condition.Rows[int_rowIndex].Cells.Count; col++)
                {
                    obj_col = dgv_condition.Rows[int_rowIndex - 1].Cells[col].Value;
                    dgv_condition.Rows[int_rowIndex - 1].Cells[col].Value = dgv_condition.Rows[int_rowIndex].Cells[col].Value;
                    dgv_condition.Rows[int_rowIndex].Cells[col].Value = obj_col;
                }
                // The Tag is swapped when either row is a collection row, so each hidden value
                // stays with its visible text.
                if (DBConvert.ToInt32(dgv_condition.Rows[int_rowIndex].Cells["ColumnType"].Value) == (int)m_search.EnumType.collection
                    || DBConvert.ToInt32(dgv_condition.Rows[int_rowIndex - 1].Cells["ColumnType"].Value) == (int)m_search.EnumType.collection)
                {
                    obj_col = dgv_condition.Rows[int_rowIndex - 1].Cells["ColumnValue"].Tag;
                    dgv_condition.Rows[int_rowIndex - 1].Cells["ColumnValue"].Tag = dgv_condition.Rows[int_rowIndex].Cells["ColumnValue"].Tag;
                    dgv_condition.Rows[int_rowIndex].Cells["ColumnValue"].Tag = obj_col;
                }    

                isChangeRow = false;

                btn_add.Focus();
                // Moving the current cell raises CellEnter, which builds a fresh editor at the
                // moved row's value cell.
                dgv_condition.CurrentCell = dgv_condition.Rows[int_rowIndex - 1].Cells["ColumnValue"];
                Preview(GetConditionByDataGrid(true));
            }
            catch (Exception ex)
            {
                CommonFormsFun.AddMessage(ex.Message);
            }
            finally
            {
                // Guarantees the flag is cleared on every exit path, including the early return
                // and exceptions.
                isChangeRow = false;
            }
        }
        #endregion
        #region 下移
        /// <summary>
        /// Mirror of btn_up_Click, swapping with the row below. The last row cannot move down.
        /// </summary>
        private void btn_down_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgv_condition.CurrentRow == null)
                {
                    throw new ApplicationException("未找到选中项");
                }
                int int_rowIndex = dgv_condition.CurrentRow.Index;
                if (int_rowIndex == dgv_condition.Rows.Count - 1)
                {
                    return;
                }

                isChangeRow = true;

                object obj_col;
                for (int col = 0; col < dgv_condition.Rows[int_rowIndex].Cells.Count; col++)
                {
                    obj_col = dgv_condition.Rows[int_rowIndex + 1].Cells[col].Value;
                    dgv_condition.Rows[int_rowIndex + 1].Cells[col].Value = dgv_condition.Rows[int_rowIndex].Cells[col].Value;
                    dgv_condition.Rows[int_rowIndex].Cells[col].Value = obj_col;
                }

                // As when moving up, both rows' ColumnType values are checked, so a collection Tag
                // moves even when only one side is a collection row.
                if (DBConvert.ToInt32(dgv_condition.Rows[int_rowIndex].Cells["ColumnType"].Value) == (int)m_search.EnumType.collection
                    || DBConvert.ToInt32(dgv_condition.Rows[int_rowIndex + 1].Cells["ColumnType"].Value) == (int)m_search.EnumType.collection)
                {
                    obj_col = dgv_condition.Rows[int_rowIndex + 1].Cells["ColumnValue"].Tag;
                    dgv_condition.Rows[int_rowIndex + 1].Cells["ColumnValue"].Tag = dgv_condition.Rows[int_rowIndex].Cells["ColumnValue"].Tag;
                    dgv_condition.Rows[int_rowIndex].Cells["ColumnValue"].Tag = obj_col;
                }    

                isChangeRow = false;

                btn_add.Focus();
                dgv_condition.CurrentCell = dgv_condition.Rows[int_rowIndex + 1].Cells["ColumnValue"];
                Preview(GetConditionByDataGrid(true));
            }
            catch (Exception ex)
            {
                CommonFormsFun.AddMessage(ex.Message);
            }
            finally
            {
                isChangeRow = false;
            }
        }
        #endregion

        #region 增加后初始化数据
        /// <summary>
        /// Seeds a new row with AND, an "=" operation and ColumnType 0. Only the row at e.RowIndex
        /// is set; each caller here adds one row at a time.
        /// </summary>
        private void dgv_condition_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                DataGridViewRow row = dgv_condition.Rows[e.RowIndex];
                row.Cells["type"].Value = "AND";
                row.Cells["Operation"].Value = "=";
                row.Cells["ColumnType"].Value = 0;
            }
            catch (Exception ex)
            {
                CommonFormsFun.AddMessage(ex.Message);
            }
        }
        #endregion

        #region 值改变后的事件
        /// <summary>
        /// Runs on every cell edit, including values set by code. A change to ColumnName sets up
        /// the row for the chosen column; any change then redraws the preview.
        /// </summary>
        private void dgv_condition_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex.Equals(dgv_condition.Columns["ColumnName"].Index))
                {
                    #region 初始化选中数据
                    string str_displayName = DBConvert.ToString(dgv_condition.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                    m_search search = GetSearchInfo(str_displayName);
                    if (search != null)
                    {
                        // During a row swap, the defaults are skipped so that the swapped values
                        // survive.
                        if (!isChangeRow)
                        {
                            // Without a default value, date columns start at the current time,
                            // formatted as a full timestamp or as yyyy-MM-dd; other types start
                            // empty.
                            if (search.defaultValue == null)
                            {
                                switch (search.columnType)
                                {
                                    case (int)m_search.EnumType.dateTime:
                                        dgv_condition.Rows[e.RowIndex].Cells["ColumnValue"].Value =
                                            DBConvert.ToDateTimeByFormat(DateTime.Now);
                                        break;
                                    case (int)m_search.EnumType.date:
                                        dgv_condition.Rows[e.RowIndex].Cells["ColumnValue"].Value =
                                            DBConvert.ToDateTimeByFormat(DateTime.Now).ToString("yyyy-MM-dd");
                                        break;
                                    default:
                                        dgv_condition.Rows[e.RowIndex].Cells["ColumnValue"].Value = "";
                                        break;
                                }
                            }
                            else
                            {
                                // With a default value, simple types show it as text. A collection
                                // starts empty with no Tag until the picker fills it.
                                switch (search.columnType)
                                {
                                    case (int)m_search.EnumType.model:
                                    case (int)m_search.EnumType.dateTime:
                                    case (int)m_search.EnumType.date:
                                    case (int)m_search.EnumType.number:
                                    case (int)m_search.EnumType.onlyInput:
                                        dgv_condition.Rows[e.RowIndex].Cells["ColumnValue"].Value = DBConvert.ToString(search.defaultValue);
                                        break;
                                    case (int)m_search.EnumType.collection:
                                        dgv_condition.Rows[e.RowIndex].Cells["ColumnValue"].Value = "";
                                        dgv_condition.Rows[e.RowIndex].Cells["ColumnValue"].Tag = null;
                                        break;
                                    // The text form of the default is written first, then replaced
                                    // by the first option's key when the list has any options.
                                    case (int)m_search.EnumType.combox:
                                        dgv_condition.Rows[e.RowIndex].Cells["ColumnValue"].Value = DBConvert.ToString(search.defaultValue);
                                        IList<m_keyValue> list = search.defaultValue as IList<m_keyValue>;
                                        if (list.Count > 0)
                                        {
                                            dgv_condition.Rows[e.RowIndex].Cells["ColumnValue"].Value = list[0].key;
                                        }
                                        break;
                                }
                            }

                            // Records the column's type in the hidden column, which CellEnter and
                            // the row swaps read.
                            dgv_condition.Rows[e.RowIndex].Cells["ColumnType"].Value = search.columnType;
                        }

                        // The allowed operations are rebuilt on this row's own cell even during a
                        // swap, so the swapped operation value fits the new row's list. Number and
                        // date types get six comparisons; model and collection get equals,
                        // contains and not-equals; combox gets equals and not-equals; onlyInput
                        // only gets contains.
                        DataGridViewComboBoxCell cellOperation = dgv_condition.Rows[e.RowIndex].Cells["Operation"] as DataGridViewComboBoxCell;
                        IList<m_keyValue> opeList = new List<m_keyValue>();
                        switch (search.columnType)
                        {
                            case (int)m_search.EnumType.dateTime:
                            case (int)m_search.EnumType.date:
                            case (int)m_search.EnumType.number:
                                opeList.Add(new m_keyValue("等于", m_condition.EnumType.Equ));
                                opeList.Add(new m_keyValue("不等于", m_condition.EnumType.NotEqu));
                                opeList.Add(new m_keyValue("大于", m_condition.EnumType.MoreThan));
                                opeList.Add(new m_keyValue("大于等于", m_condition.EnumType.MoreThanAndEqu));
                                opeList.Add(new m_keyValue("小于", m_condition.EnumType.LessThan));
                                opeList.Add(new m_keyValue("小于等于", m_condition.EnumType.LessThanAndEqu));
                                // A fresh column choice resets the operation to the first sensible
                                // one; onlyInput defaults to Like instead of Equ.
                                if (!isChangeRow)
                                {
                                    cellOperation.Value = m_condition.EnumType.Equ;
                                }
                                break;
                            case (int)m_search.EnumType.model:
                            case (int)m_search.EnumType.collection:
                                opeList.Add(new m_keyValue("等于", m_condition.EnumType.Equ));
                                opeList.Add(new m_keyValue("包含", m_condition.EnumType.Like));
                                opeList.Add(new m_keyValue("不等于", m_condition.EnumType.NotEqu));
                                if (!isChangeRow)
                                {
                                    cellOperation.Value = m_condition.EnumType.Equ;
                                }
                                break;
                            case (int)m_search.EnumType.combox:
                                opeList.Add(new m_keyValue("等于", m_condition.EnumType.Equ));
                                opeList.Add(new m_keyValue("不等于", m_condition.EnumType.NotEqu));
                                if (!isChangeRow)
                                {
                                    cellOperation.Value = m_condition.EnumType.Equ;
                                }
                                break;
                            case (int)m_search.EnumType.onlyInput:
                                opeList.Add(new m_keyValue("包含", m_condition.EnumType.Like));
                                if (!isChangeRow)
                                {
                                    cellOperation.Value = m_condition.EnumType.Like;
                                }
                                break;
                        }
                        cellOperation.Dispose();
                        cellOperation.DataSource = opeList;
                        cellOperation.DisplayMember = "key";
                        cellOperation.ValueMember = "value";
                    #endregion
                    }
                }

                // Redraws the preview after any edit, in any column.
                Preview(GetConditionByDataGrid(true));

                dgv_condition.Focus();
            }
            catch (Exception ex)
            {
                CommonFormsFun.AddMessage(ex.Message);
            }
        }
        #endregion

        #region CellEnter
        /// <summary>
        /// Removes the previous editor overlay on every cell entry, so at most one overlay is
        /// hosted at a time.
        /// </summary>
        private void dgv_condition_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            dgv_condition.Controls.Clear();
            if (e.ColumnIndex.Equals(dgv_condition.Columns["ColumnValue"].Index))
            {
                try
                {
                    // Direct unboxing of the hidden ColumnType value; a missing value throws and
                    // is reported through the message.
                    m_search.EnumType enum_columnType = (m_search.EnumType)dgv_condition.Rows[e.RowIndex].Cells["ColumnType"].Value;
                    switch (enum_columnType)
                    {
                        // Free-text types are edited in the cell itself, with no overlay.
                        case m_search.EnumType.model:
                        case m_search.EnumType.onlyInput:
                            dgv_condition.Rows[e.RowIndex].Cells["ColumnValue"].ReadOnly = false;
                            break;
                        // A collection value can only be set through the "..." picker, so the cell
                        // is read-only.
                        case m_search.EnumType.collection:
                            dgv_condition.Rows[e.RowIndex].Cells["ColumnValue"].ReadOnly = true;
                            dgv_condition.Controls.Add(MadeControl(e, enum_columnType));
                            break;
                        // These types are edited only through the overlay control, so the cell is
                        // read-only.
                        case m_search.EnumType.dateTime:
                        case m_search.EnumType.date:
                        case m_search.EnumType.number:
                        case m_search.EnumType.combox:
                            dgv_condition.Rows[e.RowIndex].Cells["ColumnValue"].ReadOnly = true;
                            dgv_condition.Controls.Add(MadeControl(e, enum_columnType));
                            break;
                        default:
                            throw new ApplicationException("参数错误");
                    }
                }
                catch (Exception ex)
                {
                    CommonFormsFun.AddMessage(ex.Message);
                }
            }
        }
        #endregion

        #region Error
        /// <summary>
        /// Handling the event, even with an empty body, stops the grid from showing its default
        /// error dialog when a combo cell's value is not in its list.
        /// </summary>
        private void dgv_condition_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }
        #endregion

        #region 绘制行号
        /// <summary>
        /// Draws a 1-based row number in the row header, so row index 0 shows "1".
        /// </summary>
        private void dgv_condition_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // The width is 4 px less than the header, so the right-aligned number keeps a small
            // margin.
            Rectangle rectangle =
                new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, dgv_condition.RowHeadersWidth - 4, e.RowBounds.Height);

            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(),
                dgv_condition.RowHeadersDefaultCellStyle.Font, rectangle,
                dgv_condition.RowHeadersDefaultCellStyle.ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }
        #endregion

        #region 获取小数位数
        /// <summary>
        /// 获取小数位数
        /// </summary>
        /// <param name="str_number">需要获取小数位数的数字(20.222)</param>
        /// <returns></returns>
        private int GetNumberPoint(string str_number)
        {
            // Examples: "20.222" gives 3, "20" gives 0, and "1.2.3" splits into three parts and
            // gives 0.
            if (str_number == "")
            {
                return 0;
            }

            string[] arrStr = str_number.Split('.');
            if (arrStr.Length == 2)
            {
                return arrStr[1].Length;
            }
            else
            {
                return 0;
            }
        }
        #endregion

        #region 获取m_seadch对像
        /// <summary>
        /// Linear search by displayName. The first match wins when names repeat, and null is
        /// returned when none match.
        /// </summary>
        private m_search GetSearchInfo(string str_displayName)
        {
            foreach (m_search search in IlstColumnsName)
            {
                if (search.displayName == str_displayName)
                {
                    return search;
                }
            }
            return null;
        }
        #endregion

        #region 动强创建控件
        /// <summary>
        /// Builds the overlay editor for a value cell, sized from the cell's display rectangle.
        /// Each editor's handlers capture e, so they always write to the row where the editor was
        /// made. The handlers are attached before the initial value is set, so setting it also
        /// writes the editor's formatted value back into the cell. It returns null for types with
        /// no overlay.
        /// </summary>
        private Control MadeControl(DataGridViewCellEventArgs e, m_search.EnumType enum_columnType)
        {
            Control com = null;

            // Resolves the row's column name to its m_search entry, whose defaultValue configures
            // the combo, number and collection editors.
            m_search objSearch = GetSearchInfo(DBConvert.ToString(dgv_condition.Rows[e.RowIndex].Cells["ColumnName"].Value));
            switch (enum_columnType)
            {
                case m_search.EnumType.dateTime:
                    #region dateTime
                    DateTimePicker dateTimePicker1 = new DateTimePicker();
                    dateTimePicker1.Text = DateTime.Now.AddDays(10).ToString();
                    dateTimePicker1.Format = DateTimePickerFormat.Custom;
                    dateTimePicker1.CustomFormat = "yyyy-MM-dd HH:mm:ss";
                    dateTimePicker1.Width = dgv_condition.GetCellDisplayRectangle(e.ColumnIndex,
                        e.RowIndex, true).Width;
                    dateTimePicker1.Height = dgv_condition.GetCellDisplayRectangle(e.ColumnIndex,
                        e.RowIndex, true).Height;
                    // Writes the picked moment back as a formatted value, matching the default
                    // that CellValueChanged writes for this type.
                    EventHandler dateTimePickerValueChanged1 = delegate(object theSender, EventArgs theE)
                    {
                        dgv_condition.Rows[e.RowIndex].Cells["ColumnValue"].Value
                            = DBConvert.ToDateTimeByFormat((theSender as DateTimePicker).Value);
                    };
                    dateTimePicker1.ValueChanged += dateTimePickerValueChanged1;
                    dateTimePicker1.Value = DBConvert.ToDateTime(dgv_condition.Rows[e.RowIndex].Cells["ColumnValue"].Value);

                    com = dateTimePicker1;
                    break;
                #endregion
                case m_search.EnumType.date:
                    #region date
                    DateTimePicker dateTimePicker2 = new DateTimePicker();
                    dateTimePicker2.Text = DateTime.Now.AddDays(10).ToString();
                    dateTimePicker2.Format = DateTimePickerFormat.Custom;
                    dateTimePicker2.CustomFormat = "yyyy-MM-dd";
                    dateTimePicker2.Width = dgv_condition.GetCellDisplayRectangle(e.ColumnIndex,
                        e.RowIndex, true).Width;
                    dateTimePicker2.Height = dgv_condition.GetCellDisplayRectangle(e.ColumnIndex,
                        e.RowIndex, true).Height;
                    // The date-only form is cut to yyyy-MM-dd, so the cell holds text like
                    // "2024-01-31" style values without a time part.
                    EventHandler dateTimePickerValueChanged2 = delegate(object theSender, EventArgs theE)
                    {
                        dgv_condition.Rows[e.RowIndex].Cells["ColumnValue"].Value
                            = DBConvert.ToDateTimeByFormat((theSender as DateTimePicker).Value).ToString("yyyy-MM-dd");
                    };
                    dateTimePicker2.ValueChanged += dateTimePickerValueChanged2;
                    dateTimePicker2.Value = DBConvert.ToDateTime(dgv_condition.Rows[e.RowIndex].Cells["ColumnValue"].Value);

                    com = dateTimePicker2;
                    break;
                #endregion
                case m_search.EnumType.collection:
                    #region collection
                    Button button2 = new Button();
                    button2.Text = "...";
                    button2.Font = new Font("Arial", 7);
                    // The width is taken from the cell height, giving a square button.
                    button2.Width = dgv_condition.GetCellDisplayRectangle(e.ColumnIndex,
                        e.RowIndex, true).Height;
                    button2.Height = dgv_condition.GetCellDisplayRectangle(e.ColumnIndex,
                        e.RowIndex, true).Height;
                    EventHandler buttonClick = delegate(object theSender, EventArgs theE)
                    {
                        SingleSelect ss = new SingleSelect();

                        // The picker's parameters come from the column's default value. Their
                        // values are blanked on that shared object before each showing, so no
                        // earlier choice appears selected.
                        if (objSearch != null && objSearch.defaultValue != null)
                        {
                            ss.SelectParm = objSearch.defaultValue as m_singleSelectPram;
                            if (ss.SelectParm.ilstKeyValue != null)
                            {
                                foreach (m_keyValue item in ss.SelectParm.ilstKeyValue)
                                {
                                    item.value = "";
                                }
                            }
                        }

                        DialogResult result = ss.ShowDialog();
                        // The result is only accepted on OK with exactly two entries: the first
                        // value becomes the visible text, and the second goes into the Tag that
                        // the query uses.
                        if (DialogResult.OK == result && ss.SelectParm != null && ss.SelectParm.ilstKeyValue.Count == 2)
                        {
                            dgv_condition.Rows[e.RowIndex].Cells["ColumnValue"].Value
                                = ss.SelectParm.ilstKeyValue[0].value;
                            dgv_condition.Rows[e.RowIndex].Cells["ColumnValue"].Tag
                                = ss.SelectParm.ilstKeyValue[1].value;
                        }

                        btn_add.Focus();
                        dgv_condition.Focus();
                    };
                    button2.Click += buttonClick;

                    com = button2;
                    break;
                #endregion
                case m_search.EnumType.combox:
                    #region combox
                    ComboBox comboBox1 = new ComboBox();
                    // The combo is not yet placed on the form, so it is given the form's
                    // BindingContext for its DataSource to populate.
                    comboBox1.BindingContext = this.BindingContext;
                    if (objSearch != null)
                    {
                        comboBox1.DataSource = objSearch.defaultValue;
                    }
                    comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;  //样式
                    // Key serves as both the display and the value, so the cell stores the
                    // option's key; GetConditionByDataGrid maps it to the option's value at search
                    // time.
                    comboBox1.DisplayMember = "key"; 
                    comboBox1.ValueMember = "key";    
                    comboBox1.Width = dgv_condition.GetCellDisplayRectangle(e.ColumnIndex,
                        e.RowIndex, true).Width;
                    comboBox1.Height = dgv_condition.GetCellDisplayRectangle(e.ColumnIndex,
                        e.RowIndex, true).Height;
                    comboBox1.SelectedIndexChanged += delegate(object theSender, EventArgs theE)
                    {
                        dgv_condition.Rows[e.RowIndex].Cells["ColumnValue"].Value
                            = comboBox1.SelectedValue;
                    };
                    comboBox1.SelectedValue = dgv_condition.Rows[e.RowIndex].Cells["ColumnValue"].Value;

                    com = comboBox1;
                    break;
                #endregion
                case m_search.EnumType.number:
                    #region number
                    NumericUpDown upDown1 = new NumericUpDown();
                    if (objSearch != null && objSearch.defaultValue != null)
                    {
                        // Decimal places follow the default value's digit count: a default of
                        // "20.50" gives two places.
                        int i = GetNumberPoint(DBConvert.ToString(objSearch.defaultValue));
                        upDown1.DecimalPlaces = i;
                    }
                    upDown1.Maximum = 30000;
                    upDown1.Minimum = -30000;
                    upDown1.Width = dgv_condition.GetCellDisplayRectangle(e.ColumnIndex,
                        e.RowIndex, true).Width;
                    upDown1.Height = dgv_condition.GetCellDisplayRectangle(e.ColumnIndex,
                        e.RowIndex, true).Height;
                    // Stores the number as text with the set decimal places: 3.5 with two places
                    // becomes "3.50".
                    upDown1.ValueChanged += delegate(object theSender, EventArgs theE)
                    {
                        dgv_condition.Rows[e.RowIndex].Cells["ColumnValue"].Value
                            = (theSender as NumericUpDown).Value.ToString("f" + (theSender as NumericUpDown).DecimalPlaces);
                    };
                    // Pressing Enter stores the raw decimal value without formatting.
                    upDown1.KeyPress += delegate(object theSender, KeyPressEventArgs theE)
                    {
                        NumericUpDown theSend = theSender as NumericUpDown;
                        if (theE.KeyChar == '\r')
                        {
                            dgv_condition.Rows[e.RowIndex].Cells["ColumnValue"].Value = theSend.Value;
                        }
                    };
                    upDown1.Value = DBConvert.ToDecimal(dgv_condition.Rows[e.RowIndex].Cells["ColumnValue"].Value);
                    com = upDown1;
                    break;
                    #endregion
            }

            if (com != null)
            {
                // The overlay is aligned to the cell's right edge and top, so the controls that
                // are narrower than the cell (the square button) sit at its right end.
                com.Location = new Point(dgv_condition.GetCellDisplayRectangle(e.ColumnIndex,
                            e.RowIndex, true).Right - com.Width,
                            dgv_condition.GetCellDisplayRectangle(e.ColumnIndex,
                            e.RowIndex, true).Y);
            }

            return com;
        }
        #endregion
    }
}
