/*
 * Lets the user pick a label template (a .btw file in the lab\boxLab folder under the startup
 * path), a printer and a copy count, then starts the external program under btPrint to print the
 * caller's data file. The caller sets intPrintQty and str_DataFile before showing the form. Load
 * fills the copy box, the template list and the printer list. The print handler checks the inputs,
 * builds one command line, starts the process, stores the chosen printer in the shared global and
 * closes with OK. The template handlers open, delete, copy or create files in the template folder
 * and then reload the list.
 */
using System;
using System.Windows.Forms;
using Selnovia.Common;
using System.IO;
using Selnovia.Forms.cmn_controls;
using System.Diagnostics;
using System.Drawing.Printing;

namespace Selnovia.Forms.mg_packing
{
    public partial class frmPrintBoxLable : Form
    {
        #region 声明变量
        /// <summary>
        /// Copy count supplied by the caller; Load copies it into txt_copy, and printing reads the
        /// text box rather than this field.
        /// </summary>
        public int intPrintQty = 1;
        /// <summary>
        /// Path of the data file passed to the external program with /D; if it does not exist when
        /// printing, the print is aborted with an error.
        /// </summary>
        public string str_DataFile = "";
        /// <summary>
        /// Ends with a backslash because template names are appended to it directly.
        /// </summary>
        private string str_LabPath = Application.StartupPath + "\\lab\\boxLab\\"; //BT软件打印标签
        /// <summary>
        /// Executable started both to open a template for editing and to print.
        /// </summary>
        private string Str_ProgramPath  = Application.StartupPath + "\\btPrint\\bartender.exe";
        #endregion

        public frmPrintBoxLable()
        {
            InitializeComponent();
        }

        #region 窗体加载事件
        private void frmPrintBoxLable_Load(object sender, EventArgs e)
        {
            try
            {
                txt_copy.Text = intPrintQty.ToString();

                //BT模板文件
                loadFile(str_LabPath, "btw", lstTemplate);

                #region  得到默认的本地打印机/设置默认打印机
                System.Drawing.Printing.PrintDocument pd = new PrintDocument();
              // A stored printer name in the global wins; when it is blank after Trim, the system
              // default from a new PrintDocument is used, e.g. global "" and default "P1"
              // preselects "P1".
              string strDefaultPrinterName = Common.CommonValue.Global.PrintName.Trim() == "" ? pd.PrinterSettings.PrinterName :Common.CommonValue.Global.PrintName.Trim();

              foreach (string s in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
              {
                  combo_printer.Items.Add(s);
                  // Needs an exact match; if none matches, nothing is selected, the combo text
                  // stays empty and printing is refused.
                  if (s == strDefaultPrinterName)
                      combo_printer.SelectedIndex = combo_printer.Items.IndexOf(s);
              }

                #endregion
            }
            catch (Exception eX)
            {
                // Load reports errors through addMsg instead of a message box.
                Common_Fun.addMsg(eX.Message.ToString(), 2);
            }
        }
        #endregion
        #region 扫描指定文件路径下的指定文件类型添加到组合框/或列表框中
        /// <summary>
        /// Clears the list first so repeated reloads do not duplicate entries. The extension test
        /// is case-sensitive, so "A.BTW" is skipped. GetFiles throws if the folder is missing, and
        /// each caller catches that. An empty folder leaves no selection.
        /// </summary>
        private static void loadFile(string str_Path, string str_FileExtension, ListBox lstBox)
        {
            DirectoryInfo dirInfo = new DirectoryInfo(@str_Path);
            FileInfo[] fInfo = dirInfo.GetFiles();
            lstBox.Items.Clear();
            foreach (FileInfo f in fInfo)
            {
                if (f.Extension == "." + str_FileExtension)
                {
                    lstBox.Items.Add(f.Name);
                }
                //如果列表框中有记录，给出索引初始位置
                if (lstBox.Items.Count > 0)
                {
                    // Once any file has been added, the first entry stays selected.
                    lstBox.SelectedIndex = 0;
                }
            }
        }
        #endregion

        /// <summary>
        /// Starts the program with the template path and returns without waiting for it to exit.
        /// </summary>
        private void Open_Template(string str_ProgramPath, string str_FilePath)
        {
            //打开模板操作
            Process ps = new Process();
            ps.StartInfo.UseShellExecute = false;
            ps.StartInfo.RedirectStandardOutput = true;
            ps.StartInfo.CreateNoWindow = false;
            ps.StartInfo.FileName = str_ProgramPath;
            // The path is quoted so that paths with spaces arrive as one argument.
            ps.StartInfo.Arguments = "\"" + str_FilePath + "\"";

            //启动进程
            ps.Start();
        }
        #region 模板编辑
        /// <summary>
        /// With no selection the cast gives null, so only the folder path is passed.
        /// </summary>
        private void btn_edit_template_Click(object sender, EventArgs e)
        {
            try
            {
                //在组合框或列表框中获取模板编辑打印标签模板名称
                string str_FilePath = str_LabPath + (string)lstTemplate.SelectedItem;
                Open_Template(Str_ProgramPath, str_FilePath);
            }
            catch (Exception eX)
            {
                MessageBox.Show(eX.Message.ToString(), "Error", MessageBoxButtons.OK);
            }
        }
        #endregion

        #region 删除模板

        /// <summary>
        /// Only a Yes answer deletes; the list is reloaded afterwards so the removed name
        /// disappears and the selection resets to the first entry.
        /// </summary>
        private void btn_del_template_Click(object sender, EventArgs e)
        {
            try
            {
                //对话框配置初始化
                DialogResult result = MessageBox.Show("是否删除标签?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                //当返回按钮不是确认的时候.则不执行任何操作.
                if (result == DialogResult.No)
                {
                    return;
                }

                string str_FilePath = str_LabPath + (string)lstTemplate.SelectedItem;
                File.Delete(str_FilePath);
                loadFile(str_LabPath, "btw", lstTemplate);
            }
            catch (Exception eX)
            {
                MessageBox.Show(eX.Message.ToString(), "Error", MessageBoxButtons.OK);
            }
        }
        #endregion


        #region 新建模板

        private void btn_add_template_Click(object sender, EventArgs e)
        {
            try
            {
                //对话框配置初始化
                DialogResult result = MessageBox.Show("是否新建标签?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                //当返回按钮不是确认的时候.则不执行任何操作.
                if (result == DialogResult.No)
                {
                    return;
                }

                #region 输入文件名称
                InputBox myform = new InputBox("请输入标签文件名:","请输入标签文件名","", false, false, true);
                myform.ShowDialog();

                // An empty name stops the handler with a message and creates no file.
                string strInput = DBConvert.ToString(myform.str_Data);
                if (strInput == string.Empty)
                {
                    Common_Fun.addMsg("标签文件名不能为空!", 2);
                    return;
                }
                #endregion


                //新建模板
                string strSource = Application.StartupPath + "\\btPrint\\CnNew.dll";
                // ".btw" is appended to the typed name. File.Copy does not overwrite, so an
                // existing name throws and is shown in the error box.
                string strNew = str_LabPath + strInput + ".btw";
                // The new template starts as a copy of CnNew.dll from the btPrint folder.
                File.Copy(strSource, strNew);

                //打开模板:编辑操作
                Open_Template(Str_ProgramPath, strNew);

                //重新加载模板文件
                loadFile(str_LabPath, "btw", lstTemplate);
            }
            catch (Exception eX)
            {
                MessageBox.Show(eX.Message.ToString(), "Error", MessageBoxButtons.OK);
            }
        }
        #endregion

        #region 打印数据
        private void btn_cmdPrint_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult result = MessageBox.Show("是否打印标签?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                //当返回按钮不是确认的时候.则不执行任何操作.
                if (result == DialogResult.No)
                {
                    return;
                }

                // Checks run in this order: printer, template, copy count, data file; the first
                // failure shows its message and stops.
                if (combo_printer.Text.Trim() == "")
                {
                    MessageBox.Show("打印失败:请选择打印机", "Error", MessageBoxButtons.OK);
                    return;
                }

                // Text is empty when the list has items but none is selected.
                if (lstTemplate.Items.Count < 1 || lstTemplate.Text.Trim() == "")
                {
                    MessageBox.Show("打印失败:请选择打印模板", "Error", MessageBoxButtons.OK);
                    return;
                }

                // Text such as "abc" makes Int32.Parse throw, and the catch shows the error; "0"
                // is caught by this check.
                if (Int32.Parse(txt_copy.Text) < 1)
                {
                    MessageBox.Show("打印失败:份数不能小于1", "Error", MessageBoxButtons.OK);
                    return;
                }


                string str_Lab_Data = str_DataFile;

                if (!File.Exists(str_Lab_Data))
                {
                    // Caught by the handler's own catch and shown in the error box.
                    throw new Exception("打印失败:打印数据不存在,请重新指定!");
                }

                //BT软件打印部分
                string str_Program = Str_ProgramPath;
                // Each part begins with a space. For template "Box.btw", printer "P1", data
                // "C:\d.txt" and copies "2" the arguments are /F="...\lab\boxLab\Box.btw"
                // /PRN="P1" /D="C:\d.txt" /C=2 /P /X.
                string str_Template = " /F=\"" + str_LabPath + (string)lstTemplate.SelectedItem + "\"";
                string str_PrintName = " /PRN=\"" + combo_printer.Text + "\"";
                string str_DateBaseName = " /D=\"" + str_Lab_Data + "\"";
                string str_Copy = " /C=" + txt_copy.Text;//标签的打印份数
                string str_ParamPrint = str_Template + str_PrintName + str_DateBaseName + str_Copy + " /P /X";//直接打印

                //打开打印BT软件打印操作
                Process ps = new Process();
                //设置启动运程序的属性
                ps.StartInfo.UseShellExecute = false;
                ps.StartInfo.RedirectStandardOutput = true;
                ps.StartInfo.CreateNoWindow = false;
                ps.StartInfo.FileName = str_Program;
                ps.StartInfo.Arguments = str_ParamPrint;

                //启动进程
                ps.Start();

                // OK is returned as soon as the process starts, not after printing ends; the
                // printer is stored so the next Load preselects it.
                DialogResult = DialogResult.OK;
                Common.CommonValue.Global.PrintName = combo_printer.Text.Trim();
                this.Close();
            }
            catch (Exception eX)
            {
                MessageBox.Show(eX.Message.ToString(), "Error", MessageBoxButtons.OK);
            }
        }
        #endregion
        #region 关闭窗体
        private void btn_close_Click(object sender, EventArgs e)
        {
            // Tells the caller that nothing was printed.
            DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion
        #region 另存模板

        private void btn_saveAs_template_Click(object sender, EventArgs e)
        {
            try
            {
                //对话框配置初始化
                DialogResult result = MessageBox.Show("是否另存标签?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                //当返回按钮不是确认的时候.则不执行任何操作.
                if (result == DialogResult.No)
                {
                    return;
                }
                string strOld;
                string strNew;
                #region 新模板是否已存在
                // Asks again only while the typed name already exists; an empty name leaves the
                // whole handler.
                while (true)
                {
                    #region 输入文件名称
                    InputBox myform = new InputBox("请输入标签文件名:", "请输入标签文件名", "", false, false, true);
                    myform.ShowDialog();

                    string strInput = DBConvert.ToString(myform.str_Data);
                    if (strInput == string.Empty)
                    {
                        Common_Fun.addMsg("标签文件名不能为空!", 2);
                        return;
                    }
                    #endregion

                    // With no template selected, strOld is only the folder path, and the copy then
                    // fails into the catch.
                    strOld = str_LabPath + (string)lstTemplate.SelectedItem;
                    strNew = str_LabPath + strInput + ".btw";

                    if (!File.Exists(strNew)) { break; }

                    Common_Fun.addMsg("标签文件名" + strInput + "已存在,请重新输入!", 2);
                }
                #endregion

                // strNew did not exist at the time of the check, so this copy creates the file
                // rather than overwriting one.
                File.Copy(strOld, strNew);


                //重新加载模板文件
                loadFile(str_LabPath, "btw", lstTemplate);
            }
            catch (Exception eX)
            {
                MessageBox.Show(eX.Message.ToString(), "Error", MessageBoxButtons.OK);
            }
        }
        #endregion

        /// <summary>
        /// A double-click works the same as the edit button and opens the selected template.
        /// </summary>
        private void lstTemplate_DoubleClick(object sender, EventArgs e)
        {
            //列表框选择改变事件:双击完成BT软件模板编辑
            btn_edit_template_Click(sender, e);
        }


    }
}
