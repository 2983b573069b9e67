/*
 * Edits one goods record. A nonzero int_Id makes Load fill the fields from the business layer;
 * zero means a new record. Load runs init and then GetFromValue. Saving checks the fields, copies
 * any newly chosen picture into the shared picture folder under a generated name, then adds or
 * updates the record and reloads it. Deleting removes the record and its picture file. The
 * category and customer ids travel in control Tags between the pick dialogs, loading and saving.
 * After a save or delete, the owning list form is asked to search again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Selnovia.Common;
using Selnovia.Forms.cmn_fun;
using Selnovia.Model;
using Selnovia.Model.common;
using System.Collections.Generic;

namespace Selnovia.Forms.mg_basic
{
    public partial class frmGoodsInfor_edit : cmn_forms.BaseForm
    {
        /// <summary>
        /// One business-layer instance serves every database call on this form: load, existence
        /// checks, add, update, delete and picture removal.
        /// </summary>
        BLL.bll_goods ObjBLL = new BLL.bll_goods ();

        /// <summary>
        /// Zero means no stored record yet, so save calls Add. Add's return value replaces it so
        /// that later saves update the record; new-record and delete reset it to zero.
        /// </summary>
        public int int_Id = 0; 

        public frmGoodsInfor_edit()
        {
            InitializeComponent();
        }

        private void ClearFrom()
        {
            // Only the TextBox type name goes into the list handed to ClearForm, so the two combo
            // boxes keep whatever they currently show.
            List<string> lstCtrls = new List<string>();
            lstCtrls.Add("System.Windows.Forms.TextBox");
            CommonFormsFun.ClearForm(this, lstCtrls);
            // The category and customer ids live in the Tags. They are reset here so the previous
            // record's category and customer do not carry over.
            txt_goodsType.Tag = "";
            txt_customer.Tag = "";
            // The picture box is not a TextBox, so its image is dropped separately.
            pic_goodsImg.Image = null;
            lab_createInfor.Text = "正在创建...";
        }

        private void init()
        {
            // Clearing comes before the combo items are added, so the fields are empty before any
            // record is written into them.
            ClearFrom ();
            // Item order matters: save stores SelectedIndex as the state, so the first item is
            // stored as 0 and the second as 1.
            comb_state.Items.Add("有效");
            comb_state.Items.Add("禁用");
            comb_state.SelectedIndex = 0;
            comb_unit.Items.Add("件");
            comb_unit.Items.Add("包");
            comb_unit.SelectedIndex = 0;
        }

        //填充表单
        private void GetFromValue()
        { 
            try
            {	
                // New records have nothing to load, so the cleared fields stay as they are.
                if (int_Id == 0)
                    return;
                m_goods Obj = new m_goods();
                Obj = ObjBLL.GetModel(int_Id);
                string strFilePath = "";

                if (Obj != null)
                {
                    // The picture name from the record is joined to the configured folder; for a
                    // picName of a.jpg this gives ProductPicPath\a.jpg.
                    strFilePath = CommonValue.Global.ProductPicPath + "\\" + Obj.picName;
                    if (CommonFun.IsExist(strFilePath))
                    {
                        // txt_picName is filled only when the file is really there, and it is the
                        // name that save and delete later act on.
                        pic_goodsImg.Image = CommonFun.GetUrlImage(strFilePath);
                        txt_picName.Text = Obj.picName;
                    }
                    else
                    {
                        pic_goodsImg.Image = null;
                        txt_picName.Text = "";
                    }
                    txt_goodCode.Text = Obj.goodsCode;
                    txt_barCode.Text = Obj.barCode;
                    txt_goodsName.Text = Obj.goodsName;
                    txt_supplierInfo.Text = Obj.supplierInfo;
                    txt_ucolor.Text = Obj.ucolor;
                    txt_usize.Text = Obj.usize;
                    txt_descriptionCN.Text = DBConvert.ToString(Obj.descriptionCN);
                    txt_remark.Text = DBConvert.ToString(Obj.remark);
                    txt_url.Text = DBConvert.ToString(Obj.url);
                    // comb_state is a drop-down list, so this selects the item whose text equals
                    // the stored state name.
                    comb_state.Text = Obj.stateName;

                    txt_goodsType.Text = Obj.goodsTypeName;
                    // The ids are kept as strings in the Tags; save turns them back with
                    // DBConvert.ToInt32 and rejects 0.
                    txt_goodsType.Tag = DBConvert.ToString(Obj.goodsTypeId);
                    txt_customer.Text = Obj.customerName;
                    txt_customer.Tag = DBConvert.ToString(Obj.customerId);
                    comb_unit.Text = Obj.unit;
                    txt_packQty.Text = DBConvert.ToString(Obj.packQty);
                    txt_minWeight.Text = DBConvert.ToString(Obj.minWeight);
                    txt_inPrice.Text = DBConvert.ToString(Obj.inPrice);
                    txt_salePrice.Text = DBConvert.ToString(Obj.salePrice);
                    txt_marketPrice.Text = DBConvert.ToString(Obj.marketPrice);
                    txt_stockQty.Text = DBConvert.ToString(Obj.stockQty);
                    txt_upQty.Text = DBConvert.ToString(Obj.upQty);
                    txt_downQty.Text = DBConvert.ToString(Obj.downQty);
                    lab_createInfor.Text = Common_Fun.GetcreateInfor(Obj.creator, Obj.createDate);
                }
            }
            catch (Exception e){
                // Load failures are shown as a fail message rather than thrown, so the form stays
                // open with whatever was filled so far.
                Common_Fun.addMsg(e.Message.ToString(), (int)Common_Fun.MsgType.Fail );
            }
        }


        private void tls_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmGoodsInfor_edit_Load(object sender, EventArgs e)
        {
            try
            {
                // The form is centered over the owner's client area in screen coordinates; with a
                // client area at X=100 and width 800 and a form width of 600, the left edge is
                // (800-600)/2+100 = 200.
                if (Owner != null)
                {
                    Rectangle parentRect =Owner.RectangleToScreen(Owner.ClientRectangle);
                    this.Location = new System.Drawing.Point((parentRect.Width - this.Width) / 2 + parentRect.X, (parentRect.Height - this.Height) / 2 + parentRect.Y);
                }

                // init must run before GetFromValue so that the state text being set matches an
                // item that already exists.
                this.init();
                this.GetFromValue();
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg("加载出错:" + ex.Message, (int)Common_Fun.MsgType.Fail  );
            }
        }

        private void tls_addNew_Click(object sender, EventArgs e)
        {
            // The combo boxes are not cleared here, so the new record starts with the previous
            // state and unit.
            this.ClearFrom();
            int_Id = 0;
            this.txt_goodCode.Focus();
        }

        //删除
        private void tls_delete_Click(object sender, EventArgs e)
        {
            try
            {
                //确认删除
                if (int_Id != 0)
                {
                    // Confirmation comes before the permission check, which comes before the
                    // delete; any exception from these steps lands in the catch with a fail
                    // message.
                    if (MessageBox.Show("确认要删除吗?", "请确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return;
                    }

                    CommonFun.HasFunRight("GoodsInfor_Delete");

                    ObjBLL.Delete(int_Id);

                    //删除图片
                    string strFullPath = CommonValue.Global.ProductPicPath + "\\" + txt_picName.Text.Trim();
                    // The picture file named in txt_picName is removed only after the database
                    // delete has succeeded.
                    if (CommonFun.IsExist(strFullPath))
                    {
                        File.Delete(strFullPath);
                    }

                    this.ClearFrom();
                    int_Id = 0;

                    // Owner must be a frmGoodsInfor_list. Any other owner makes the cast throw
                    // after the record is already gone.
                    Common_Fun.addMsg("删除成功!", (int)Common_Fun.MsgType.Success);
                    ((frmGoodsInfor_list)Owner).SearchData();
                }
                else
                {
                    Common_Fun.addMsg("无记录!", (int)Common_Fun.MsgType.Inform);
                }
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, (int)Common_Fun.MsgType.Fail  );
            }
        }

        //保存
        private void tls_save_Click(object sender, EventArgs e)
        {
            try
            {
                // Validation stops at the first failing field and moves focus to it, so only one
                // message shows per attempt.
                if (txt_goodCode.Text.Trim() == "")
                {
                    Common_Fun.addMsg("商品代码不能为空!", (int)Common_Fun.MsgType.Inform);
                    txt_goodCode.Focus();
                    return;
                }


                if (txt_goodsName.Text.Trim() == "")
                {
                    Common_Fun.addMsg("商品名称不能为空!", (int)Common_Fun.MsgType.Inform);
                    txt_goodsName.Focus();
                    return;
                }

                //状态勾选
                if (comb_state.Items.Contains(comb_state.Text) == false)
                {
                    Common_Fun.addMsg("请选择状态!", (int)Common_Fun.MsgType.Inform);
                    comb_state.Focus();
                    return;
                }

                // A Tag of zero or empty means no category was picked through the select dialog,
                // since typing into the disabled text box is not possible.
                if (DBConvert.ToInt32(txt_goodsType.Tag) == 0)
                {
                    Common_Fun.addMsg("商品类别不正确!", (int)Common_Fun.MsgType.Inform);
                    btn_selectGoodsType.Focus();
                    return;
                }

                if (DBConvert.ToInt32(txt_customer.Tag) == 0)
                {
                    Common_Fun.addMsg("客户选择不正确!", (int)Common_Fun.MsgType.Inform);
                    btn_selectCustomer.Focus();
                    return;
                }

                //单位
                if (comb_unit.Text.Trim() == "")
                {
                    Common_Fun.addMsg("单位不能为空!", (int)Common_Fun.MsgType.Inform);
                    comb_unit.Focus();
                    return;
                }

                //采购价
                if (DBConvert.ToDecimal(txt_inPrice.Text) < 0)
                {
                    Common_Fun.addMsg("进价不能小于0!", (int)Common_Fun.MsgType.Inform);
                    txt_inPrice.Focus();
                    return;
                }

                //销售价
                if (DBConvert.ToDecimal(txt_salePrice.Text) < 0)
                {
                    Common_Fun.addMsg("售价不能小于0!", (int)Common_Fun.MsgType.Inform);
                    txt_salePrice.Focus();
                    return;
                }

                //市场价
                if (DBConvert.ToDecimal(txt_marketPrice.Text) < 0)
                {
                    Common_Fun.addMsg("市场价不能小于0!", (int)Common_Fun.MsgType.Inform);
                    txt_marketPrice.Focus();
                    return;
                }

                //内装数量
                if (DBConvert.ToDecimal(txt_packQty.Text) < 1)
                {
                    Common_Fun.addMsg("内装数量不能小于1!", (int)Common_Fun.MsgType.Inform);
                    txt_packQty.Focus();
                    return;
                }
                
                //重量
                if (DBConvert.ToDecimal(txt_minWeight.Text) < 0)
                {
                    Common_Fun.addMsg("重量KG不能小于0!", (int)Common_Fun.MsgType.Inform);
                    txt_minWeight.Focus();
                    return;
                }
                //库存数
                if (DBConvert.ToDecimal(txt_stockQty.Text) < 0)
                {
                    Common_Fun.addMsg("库存数不能小于0!", (int)Common_Fun.MsgType.Inform);
                    txt_stockQty.Focus();
                    return;
                }

                //库存上下限
                if (DBConvert.ToDecimal(txt_upQty.Text) < DBConvert.ToDecimal(txt_downQty.Text))
                {
                    Common_Fun.addMsg("库存上限不能小于库存下限!", (int)Common_Fun.MsgType.Inform);
                    txt_upQty.Focus();
                    return;
                }

                //确认保存
                CommonFun.HasFunRight("GoodsInfor_Save");
                if (MessageBox.Show("确认要保存吗？", "请确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }

                m_goods ObjModel = new m_goods();
                ObjModel.goodsCode = DBConvert.ToString(txt_goodCode.Text);
                ObjModel.barCode = DBConvert.ToString(txt_barCode.Text);
                ObjModel.goodsName = DBConvert.ToString(txt_goodsName.Text);
                // The pinyin column is derived from the goods name each time a save runs, so it
                // follows any rename.
                ObjModel.pinyin = DBConvert.ToString(Common_Fun.GetPY(txt_goodsName.Text));
                ObjModel.ucolor = DBConvert.ToString(txt_ucolor.Text);
                ObjModel.usize = DBConvert.ToString(txt_usize.Text);
                ObjModel.descriptionCN = DBConvert.ToString(txt_descriptionCN.Text);
                ObjModel.supplierInfo = DBConvert.ToString(txt_supplierInfo.Text);
                ObjModel.remark = DBConvert.ToString(txt_remark.Text);
                ObjModel.url = DBConvert.ToString(txt_url.Text);
                ObjModel.picName = txt_picName.Text;
                ObjModel.state = DBConvert.ToInt32(comb_state.SelectedIndex);
                ObjModel.goodsTypeId = DBConvert.ToInt32(txt_goodsType.Tag);
                ObjModel.customerId = DBConvert.ToInt32(txt_customer.Tag);
                ObjModel.unit = DBConvert.ToString(comb_unit.Text);
                ObjModel.packQty = DBConvert.ToDecimal(txt_packQty.Text);
                ObjModel.minWeight = DBConvert.ToDecimal(txt_minWeight.Text);
                ObjModel.inPrice = DBConvert.ToDecimal(txt_inPrice.Text);
                ObjModel.salePrice = DBConvert.ToDecimal(txt_salePrice.Text);
                ObjModel.marketPrice = DBConvert.ToDecimal(txt_marketPrice.Text);
                ObjModel.stockQty = DBConvert.ToDecimal(txt_stockQty.Text);
                ObjModel.upQty = DBConvert.ToDecimal(txt_upQty.Text);
                ObjModel.downQty = DBConvert.ToDecimal(txt_downQty.Text);
                ObjModel.id = DBConvert.ToInt32(int_Id);

                //商品编码已存在
                if (ObjBLL.Exists("goodsCode", ObjModel.goodsCode, ObjModel.id))
                {
                    Common_Fun.addMsg("保存失败: 商品编码[ " + ObjModel.goodsCode.Trim() + " ] 已经存在,请重新输入!", (int)Common_Fun.MsgType.Inform  );
                    return;
                }

                //商品条码已存在
                if (ObjModel.barCode.Trim () != "")
                {
                    if (ObjBLL.Exists("barCode", ObjModel.barCode, ObjModel.id))
                    {
                        Common_Fun.addMsg("保存失败: 商品条码[ " + ObjModel.barCode.Trim() + " ] 已经存在,请重新输入!", (int)Common_Fun.MsgType.Inform);
                        return;
                    }
                }

                // A non-empty txt_FullPath means a picture was picked since the last save. It gets
                // a new name: a 14-digit timestamp, then a GUID's 32 hex digits, then the original
                // extension, such as .png.
                if (txt_FullPath.Text.Trim() != "")
                {
                    //更新图片
                    string strNewPicName = DateTime.Now.ToString("yyyyMMddHHmmss") + Guid.NewGuid().ToString().Replace("-", "") + Path.GetExtension(txt_FullPath.Text.Trim());
                    string strNewFullPath = CommonValue.Global.ProductPicPath + "\\" + strNewPicName;
                    File.Copy(txt_FullPath.Text.Trim(), strNewFullPath);
                    if (!CommonFun.IsExist(strNewFullPath))
                    {
                        Common_Fun.addMsg("商品图片更新出错, 不存在.", (int)Common_Fun.MsgType.Inform);
                        return;
                    }

                    //删除
                    txt_FullPath.Text = "";//防止出错, 多次执行
                    // The previous picture, which txt_picName still names, is deleted only after
                    // the copy has been confirmed to exist.
                    string strFullPath = CommonValue.Global.ProductPicPath + "\\" + txt_picName.Text.Trim();
                    if (CommonFun.IsExist(strFullPath))
                    {
                        File.Delete(strFullPath);
                    }

                    txt_picName.Text = strNewPicName;//防止出错, 多次执行
                    ObjModel.picName = strNewPicName;
                        
                }


                // Add returns the new id. It is kept so that the reload below and any later save
                // refer to the stored row.
                if (ObjModel.id == 0)
                {
                    int_Id = ObjBLL.Add(ObjModel);
                }
                else
                {
                    ObjBLL.Update(ObjModel);
                }
                //填充表单
                GetFromValue();
                //刷新父窗口
                ((frmGoodsInfor_list)Owner).SearchData();
                Common_Fun.addMsg("保存成功!", (int)Common_Fun.MsgType.Success);
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, (int)Common_Fun.MsgType.Fail  );
            }
        }


        //回车控制
        private void frmGoodsInfor_edit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPreview lets the form see Enter before the focused control does. Enter moves to
            // the next control in tab order, wrapping at the end, and marking it handled keeps
            // multiline boxes from taking a line break.
            if (e.KeyChar == (char)13)
            {
                if (this.ActiveControl.Name.ToLower() != "tls_save")
                    this.SelectNextControl(this.ActiveControl, true, true, true, true);
                e.Handled = true;
            } 
        }


        //选择商品类
        private void btn_selectGoodsType_Click(object sender, EventArgs e)
        {
            // The dialog fills the values by position: index 0 receives the id and index 1 the
            // display name, matching the order added here. Cancelling leaves the current category
            // untouched.
            cmn_forms.SingleSelect frm = new cmn_forms.SingleSelect();
            frm.SelectParm = new m_singleSelectPram("goodsType");
            frm.SelectParm.ilstKeyValue.Add(new m_keyValue("id", ""));
            frm.SelectParm.ilstKeyValue.Add(new m_keyValue("uname", ""));
            frm.Owner = this;
            DialogResult result = frm.ShowDialog();

            if (result == DialogResult.OK)
            {
                txt_goodsType.Text = DBConvert.ToString(frm.SelectParm.ilstKeyValue[1].value); ;
                txt_goodsType.Tag = DBConvert.ToString(frm.SelectParm.ilstKeyValue[0].value);
            }
        }

        /// <summary>
        /// Picture changes are allowed only on the machine whose name is the first part of the
        /// configured server path; for \\srv01\pics, splitting on backslashes and dropping empty
        /// parts gives srv01. The comparison ignores case.
        /// </summary>
        private void btn_selectPic_Click(object sender, EventArgs e)
        {
            //电脑名
            string strPCName = Environment.MachineName;
            //服务器存储路径
            string recvBillPath = (new BLL.bll_setting()).GetSettingValue(m_billNoInfo.BillOfServerGoodsPicPath);
            //服务器名
            string strServerName = recvBillPath.Split(new string[] { "\\" }, StringSplitOptions.RemoveEmptyEntries)[0].Replace("\\", "");
            //只能服务端设置图片
            if (strPCName.ToLower().Trim() != strServerName.ToLower().Trim())
            {
                Common_Fun.addMsg("不允许修改图片, 请到服务器端操作!", (int)Common_Fun.MsgType.Fail);
                return;
            }


            OpenFileDialog openfile = new OpenFileDialog();
            openfile.Filter = "JPG文件|*.jpg|PNG图片|*.png";
            if (DialogResult.OK == openfile.ShowDialog())
            {
                // The size is measured in megabytes: a 3,145,728-byte file gives 3 and is
                // rejected, while exactly 2 MB passes.
                float imageSize = openfile.OpenFile().Length / 1024f / 1024f;
                if (imageSize > 2)
                {
                    Common_Fun.addMsg("图片不能大于2M.", (int)Common_Fun.MsgType.Inform );
                    MessageBox.Show("图片不能大于2M.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    // Only the source path is remembered here. The file is copied into the picture
                    // folder when the record is saved.
                    txt_FullPath.Text = openfile.FileName;
                    pic_goodsImg.Image = System.Drawing.Image.FromFile(openfile.FileName);
                }
            }
        }

        //删除图片
        private void btn_delPic_Click(object sender, EventArgs e)
        {
            //电脑名
            string strPCName = Environment.MachineName;
            //服务器存储路径
            string recvBillPath = (new BLL.bll_setting()).GetSettingValue(m_billNoInfo.BillOfServerGoodsPicPath);
            //服务器名
            string strServerName = recvBillPath.Split(new string[] { "\\" }, StringSplitOptions.RemoveEmptyEntries)[0].Replace("\\", "");
            //只能服务端设置图片
            if (strPCName.ToLower().Trim() != strServerName.ToLower().Trim())
            {
                Common_Fun.addMsg("不允许删除图片, 请到服务器端操作!", (int)Common_Fun.MsgType.Fail);
                return;
            }

            //确认删除
            if (MessageBox.Show("确认要删除图片吗？", "请确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            //删除图片
            string strFullPath = CommonValue.Global.ProductPicPath + "\\"+ txt_picName.Text.Trim();
            // A missing file stops the removal before the database is touched, so the record keeps
            // its picture name.
            if (!CommonFun.IsExist(strFullPath))
            {
                Common_Fun.addMsg("商品图片删除出错, 不存在.", (int)Common_Fun.MsgType.Inform);
                return;
            }
            File.Delete(strFullPath);

            // The stored picture reference is cleared for the current id after the file is gone.
            ObjBLL.DeleteImg(int_Id);

            pic_goodsImg.Image = null;
            txt_picName.Text = "";
            // The pending path is cleared too, so a picture picked but not yet saved is also
            // dropped.
            txt_FullPath.Text = "";
        }


        //选择客户
        private void btn_selectCustomer_Click(object sender, EventArgs e)
        {
            // Same pick pattern as the category: index 0 comes back as the customer id and index 1
            // as its name.
            cmn_forms.SingleSelect frm = new cmn_forms.SingleSelect();
            frm.SelectParm = new m_singleSelectPram("customer");
            frm.SelectParm.ilstKeyValue.Add(new m_keyValue("id", ""));
            frm.SelectParm.ilstKeyValue.Add(new m_keyValue("uname", ""));
            frm.Owner = this;
            DialogResult result = frm.ShowDialog();

            if (result == DialogResult.OK)
            {
                txt_customer.Text = DBConvert.ToString(frm.SelectParm.ilstKeyValue[1].value); ;
                txt_customer.Tag = DBConvert.ToString(frm.SelectParm.ilstKeyValue[0].value);
            }
        }

    }
}
