/*
 * Lets the user pick a label template and a printer, then starts an external program that prints
 * the label data with them. On load it copies intPrintQty into txt_copy, lists the .btw files in
 * the lab\goodsLab folder through loadFile, and fills the printer list. It preselects the printer
 * remembered in Global.PrintName, or the system default if none is remembered. The caller must set
 * str_DataFile to an existing file before printing, and read DialogResult afterwards: OK means the
 * print program was started. The template handlers edit, create, copy or delete files in the same
 * folder, then call loadFile again so the list matches the folder.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Drawing.Printing;
using Selnovia.Common;
using static Selnovia.Common.CommonValue;
namespace Selnovia.Forms.mg_order
{
    /// <summary>
    /// 打印商品标签
    /// </summary>
    public partial class frmPrintGoodsLable : Form
    {
        /// <summary>
        /// Read only in the Load handler, so the caller must set it before the form is shown for it
        /// to reach txt_copy.
        /// </summary>
        public int intPrintQty = 1;//打印份数
        /// <summary>
        /// Path of the data file passed to the print program as /D; printing stops with an error
        /// when this file does not exist.
        /// </summary>
        public string str_DataFile = "";//打印数据
        /// <summary>
        /// Ends in a backslash, because list entries are bare file names that are appended straight
        /// onto it.
        /// </summary>
        private string str_LabPath = Application.StartupPath + "\\lab\\goodsLab\\";
        private string Str_ProgramPath = Application.StartupPath + "\\btPrint\\bartender.exe";
        public frmPrintGoodsLable()
        {
            InitializeComponent();
        }

        private void frmPrintGoodsLable_Load(object sender, EventArgs e)
        {
            try
            {
                txt_copy.Text = intPrintQty.ToString();//打表标签份数
                loadFile(str_LabPath, "btw", lstTemplate);//打表标签模板
                // 获取系统安装的打印机
                PrintDocument pd = new PrintDocument();
                // A remembered printer name wins; an empty or blank Global.PrintName falls back to
                // the default printer of a new PrintDocument.
                string str = Global.PrintName.Trim() == "" ? pd.PrinterSettings.PrinterName : Global.PrintName.Trim();
                // 将系统安装的打印机显示到Combox控件中
                foreach (string prints in PrinterSettings.InstalledPrinters)
                {
                    this.combo_printer.Items.Add(prints);
                    // The match is exact; if no installed printer matches, nothing is selected,
                    // and because the combo is a DropDownList, printing will refuse until one is
                    // picked.
                    if (prints == str)
                        this.combo_printer.SelectedIndex = this.combo_printer.Items.IndexOf(prints);

                }
            }
            catch (Exception OEx)
            {
                // Failures while loading, such as a missing template folder, are logged, and the
                // form still opens with whatever was filled so far.
                Common_Fun.addMsg(OEx.Message.ToString(), CommonControl.MessageType.Error);
            }
        }


        /// <summary>
        /// 加载文件至列表中
        /// </summary>
        /// <param name="str_path">文件路径</param>
        /// <param name="str_FileExtension">文件扩展名</param>
        /// <param name="lstBox">列表框</param>
        private static void loadFile(string str_Path, string str_FileExtension, ListBox lstBox)
        {
            // GetFiles throws if the folder does not exist; each caller catches that.
            DirectoryInfo thisDir = new DirectoryInfo(str_Path);
            FileInfo[] Files = thisDir.GetFiles();

            //将文件显示到文本框控件中
            //清除列表
            lstBox.Items.Clear();
            foreach (FileInfo thisFile in Files)
            {
                // The comparison is case-sensitive, so a file ending in ".BTW" is not listed.
                if (thisFile.Extension == "." + str_FileExtension)
                {
                    //如果是提供的文件名的扩展名，则加至列表框
                    lstBox.Items.Add(thisFile.Name);
                }
                //如果列表框中有条目，默认选中第一个
                if (lstBox.Items.Count > 0)
                {
                    // This runs on every loop pass, but the result is the same: the first entry
                    // ends up selected whenever the list is not empty.
                    lstBox.SelectedIndex = 0;
                }
            }

        }

        /// <summary>
        /// Starts the program without waiting for it; the caller continues as soon as the process
        /// is launched.
        /// </summary>
        private void Open_Template(string str_ProgramPath, string str_FilePath)
        {
            Process myProcess = new Process();
            myProcess.StartInfo.UseShellExecute = false;
            myProcess.StartInfo.RedirectStandardOutput = true;
            myProcess.StartInfo.CreateNoWindow = false;
            myProcess.StartInfo.FileName = str_ProgramPath;
            // The path is wrapped in quotes so that spaces in the folder or file name stay in one
            // argument.
            myProcess.StartInfo.Arguments = "\"" + str_FilePath + "\"";
            myProcess.Start();
        }

        /// <summary>
        /// 编辑打印模板
        /// </summary>
        private void btn_edit_template_Click(object sender, EventArgs e)
        {
            try
            {
                // With no selection, SelectedItem is null and the path is just the folder itself.
                string str_FilePath = (string)this.str_LabPath + (string)this.lstTemplate.SelectedItem;
                Open_Template(this.Str_ProgramPath, str_FilePath);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error", MessageBoxButtons.OK);
            }
        }


        /// <summary>
        /// 删除模板
        /// </summary>
        private void btn_del_template_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult res;
                res = MessageBox.Show("是否删除标签?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (res == DialogResult.No) { return; }
                string str_FilePath = str_LabPath + (string)lstTemplate.SelectedItem;
                // File.Delete does nothing when the file is already gone; the list is reloaded
                // either way.
                File.Delete(str_FilePath);
                loadFile(this.str_LabPath, "btw", lstTemplate);
            }
            catch (Exception OEx)
            {
                MessageBox.Show(OEx.Message.ToString(), "Error", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// 新建模板
        /// </summary>
        private void btn_add_template_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult res;
                res = MessageBox.Show("是否新建标签?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (res == DialogResult.No) { return; }

                // The entered name gets ".btw" added below, so the user types it without an
                // extension.
                Forms.cmn_controls.InputBox IC = new Forms.cmn_controls.InputBox("请输入标签文件名:", "请输入标签文件名", "", false, false, true);
                IC.ShowDialog();
                string str_fileName = DBConvert.ToString(IC.str_Data);
                if (str_fileName == string.Empty)
                {
                    Common_Fun.addMsg("标签文件名不能为空!", CommonControl.MessageType.Error);
                    return;
                }
                string str_FilePath = Application.StartupPath + "\\btPrint\\CnNew.dll";
                string str_NewFile = str_LabPath + str_fileName + ".btw";

                // Without overwrite, File.Copy throws when a template of that name exists; the
                // catch shows the message and nothing is opened.
                File.Copy(str_FilePath, str_NewFile);
                Open_Template(this.Str_ProgramPath, str_NewFile);

                // Reloading selects the first entry again, not the new template.
                loadFile(str_LabPath, "btw", lstTemplate);
            }
            catch (Exception OEx)
            {
                MessageBox.Show(OEx.Message.ToString(), "Error", MessageBoxButtons.OK);
            }

        }


        /// <summary>
        ///打印按钮
        /// </summary>
        private void btn_cmdPrint_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult res;
                res = MessageBox.Show("是否打印标签?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (res == DialogResult.No) { return; }
                if (this.combo_printer.Text.Trim() == "")
                {
                    MessageBox.Show("打印失败:请选择打印机", "Error", MessageBoxButtons.OK);
                    return;
                }
                // Items.Count is checked first because an empty list has no text to test.
                if (this.lstTemplate.Items.Count < 1 || this.lstTemplate.Text.Trim() == "")
                {
                    MessageBox.Show("打印失败:请选择打印模板", "Error", MessageBoxButtons.OK);
                    return;
                }
                // Text that is not a number makes int.Parse throw, and the catch shows that
                // message instead of this one.
                if (int.Parse(this.txt_copy.Text) < 1)
                {
                    MessageBox.Show("打印失败:份数不能小于1", "Error", MessageBoxButtons.OK);
                    return;
                }
                // Throwing sends this text to the same catch as other errors, so it appears in the
                // same error box.
                if (!File.Exists(this.str_DataFile))
                {
                    throw new Exception("打印失败:打印数据不存在,请重新指定!");
                }

                //查看选中模板文件
                string str_DataPath = Str_ProgramPath;
                // This local variable holds the template path and hides the field of the same
                // name; the field is reached only as this.str_DataFile, which feeds /D below.
                string str_DataFile = str_LabPath + (string)lstTemplate.SelectedItem;
                string str_Program_F = " /F=\"" + str_DataFile + "\"";
                string str_Program_PRN = " /PRN=\"" + this.combo_printer.Text + "\"";
                string str_Program_D = " /D=\"" + this.str_DataFile + "\"";
                string str_Program_C = " /C=" + int.Parse(this.txt_copy.Text).ToString();
                // Example: template A.btw, printer P, data file d.txt and 2 copies give
                // /F="...\A.btw" /PRN="P" /D="d.txt" /C=2 /P /X.
                string str_Program_ArgStr = str_Program_F + str_Program_PRN + str_Program_D + str_Program_C + " /P /X";

                Process myProcess = new Process();
                myProcess.StartInfo.UseShellExecute = false;
                myProcess.StartInfo.RedirectStandardOutput = true;
                myProcess.StartInfo.CreateNoWindow = false;
                myProcess.StartInfo.FileName = str_DataPath;
                myProcess.StartInfo.Arguments = str_Program_ArgStr;
                myProcess.Start();

                // This is set only after Start succeeds; if launching fails, the catch keeps the
                // form open.
                this.DialogResult = DialogResult.OK;
                // Remembered here so the next Load preselects the same printer.
                Global.PrintName = combo_printer.Text.Trim();
                this.Close();

            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error", MessageBoxButtons.OK);
            }

        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            // Lets a caller that uses ShowDialog tell a cancel from a started print.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }



        /// <summary>
        /// 另存为模板
        /// </summary>
        private void btn_saveAs_template_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult res;
                res = MessageBox.Show("是否另存标签?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (res == DialogResult.No) { return; }

                // The loop repeats only when the name is already taken; an empty name leaves the
                // method, and a successful copy breaks out.
                while (true)
                {
                    Forms.cmn_controls.InputBox IC = new Forms.cmn_controls.InputBox("请输入标签文件名:", "请输入标签文件名", "", false, false, true);
                    IC.ShowDialog();
                    string str_fileName = DBConvert.ToString(IC.str_Data);
                    if (str_fileName == string.Empty)
                    {
                        Common_Fun.addMsg("标签文件名不能为空!", CommonControl.MessageType.Error);
                        return;
                    }
                    // The source is the currently selected template, so saving as duplicates it
                    // under the new name.
                    string str_FilePath = str_LabPath + (string)lstTemplate.SelectedItem;
                    string str_NewFilePath = str_LabPath + str_fileName + ".btw";
                    if (File.Exists(str_NewFilePath) == true)
                        Common_Fun.addMsg("标签文件名" + str_fileName + "已存在,请重新输入!", CommonControl.MessageType.Error);
                    else
                    {
                        File.Copy(str_FilePath, str_NewFilePath);
                        loadFile(str_LabPath, "btw", lstTemplate);
                        break;
                    }
                }

            }
            catch (Exception OEx)
            {

                MessageBox.Show(OEx.Message.ToString(), "Error", MessageBoxButtons.OK);
            }
        }

        private void lstTemplate_DoubleClick(object sender, EventArgs e)
        {
            // A double-click on a template opens it for editing in the same way as the edit
            // button.
            btn_edit_template_Click(sender, e);
        }
    }
}
