using System;
using System.Windows.Forms;

namespace Selnovia.Forms.cmn_forms
{
    class ExportExcel : System.Windows.Forms.Form
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportExcel));
            this.dg_list = new System.Windows.Forms.DataGridView();
            this.pictbox = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dg_list)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictbox)).BeginInit();
            this.SuspendLayout();
            // 
            // dg_list
            // 
            this.dg_list.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_list.Location = new System.Drawing.Point(92, 12);
            this.dg_list.Name = "dg_list";
            this.dg_list.RowTemplate.Height = 23;
            this.dg_list.Size = new System.Drawing.Size(19, 48);
            this.dg_list.TabIndex = 0;
            this.dg_list.Visible = false;
            // 
            // pictbox
            // 
            this.pictbox.BackColor = System.Drawing.Color.DimGray;
            this.pictbox.Image = ((System.Drawing.Image)(resources.GetObject("pictbox.Image")));
            this.pictbox.Location = new System.Drawing.Point(1, 2);
            this.pictbox.Name = "pictbox";
            this.pictbox.Size = new System.Drawing.Size(253, 29);
            this.pictbox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictbox.TabIndex = 1;
            this.pictbox.TabStop = false;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // ExportExcel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(255, 32);
            this.Controls.Add(this.pictbox);
            this.Controls.Add(this.dg_list);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ExportExcel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "导出中..";
            this.Load += new System.EventHandler(this.ExportExcel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dg_list)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictbox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public object ObjDataSource = null;
        public System.Windows.Forms.DataGridView ObjDataGridView = null;
        public bool isFinish = false;
        public bool isStart = false;
        /// <summary>
        /// 导出到excel类
        /// </summary>
        public ExportExcel()
        {
            InitializeComponent();
        }

        private void ExportExcel_Load(object sender, EventArgs e)
        {
            try
            {
                InitDataGrid();
                this.TopMost = true;
                timer1.Enabled = true;
            }
            catch (Exception exp)
            {
                Forms.cmn_fun.CommonFormsFun.AddMessage(exp.Message);
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (!isStart)
            {
                System.Threading.Thread thrd = new System.Threading.Thread(new System.Threading.ThreadStart(DataGridviewShowToExcel));
                thrd.Start();
                isStart = true;
            }
            if (this.isFinish)
            {
                this.Close();
            }
        }


        /// <summary>
        /// 初始化数据项
        /// </summary>
        public void InitDataGrid()
        {
            try
            {
                if (this.ObjDataGridView == null)
                {
                    Forms.cmn_fun.CommonFormsFun.AddMessage("没有数据源对象"); return;
                }
                if (ObjDataSource == null)
                {
                    Forms.cmn_fun.CommonFormsFun.AddMessage("没有数据"); return;
                }
                //先添加dgv的列，不绘制控件列
                foreach (DataGridViewColumn dgv_column in ObjDataGridView.Columns)
                {
                    //不可见的列不显示
                    if (!dgv_column.Visible)
                        continue;
                    DataGridViewTextBoxColumn JudColumn = new DataGridViewTextBoxColumn();
                    JudColumn.HeaderText = dgv_column.HeaderText;
                    JudColumn.DataPropertyName = dgv_column.DataPropertyName;
                    JudColumn.Name = dgv_column.Name;
                    dg_list.Columns.Add(JudColumn);
                }



                this.dg_list.AutoGenerateColumns = false;
                this.dg_list.DataSource = ObjDataSource;
            }
            catch (Exception exp)
            {
                Forms.cmn_fun.CommonFormsFun.AddMessage(exp.Message);
            }
        }

        /***************显示到Excel***************/
        /// <summary>
        /// DataGridView数据显示到Excel
        /// </summary>
        public void DataGridviewShowToExcel()
        {
            DataGridviewShowToExcel(null);
        }
        public void DataGridviewShowToExcel(Object obj_Data)
        {
            try
            {
                Microsoft.Office.Interop.Excel.Application objExcel = new Microsoft.Office.Interop.Excel.Application();

                //添加一个工作簿
                objExcel.Application.Workbooks.Add(true);
                //绑定到Excel可见
                objExcel.Visible = true;
                //添加标题
                for (int i = 0; i < dg_list.ColumnCount; i++)
                {
                    objExcel.Cells[1, i + 1] = dg_list.Columns[i].HeaderText;
                }
                //绑定数据
                for (int rowNum = 0; rowNum < dg_list.RowCount; rowNum++)
                {
                    for (int columnNum = 0; columnNum < dg_list.ColumnCount; columnNum++)
                    {
                        //字符类型，保存为文本
                        if (dg_list[columnNum, rowNum].ValueType == typeof(string))
                        {
                            objExcel.Cells[rowNum + 2, columnNum + 1] = "'" + Convert.ToString(dg_list[columnNum, rowNum].Value);
                        }
                        else
                        {
                            objExcel.Cells[rowNum + 2, columnNum + 1] = Convert.ToString(dg_list[columnNum, rowNum].Value);
                        }

                    }

                }
                isFinish = true;

            }
            catch (Exception exp)
            {
                Forms.cmn_fun.CommonFormsFun.AddMessage(exp.Message);
                isFinish = true;
            }
        }


        private System.Windows.Forms.DataGridView dg_list;
        private System.Windows.Forms.PictureBox pictbox;
        private System.Windows.Forms.Timer timer1;
    }
}
