namespace Selnovia.Forms.cmn_controls
{
    partial class leftMenu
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(leftMenu));
            this.img_tree = new System.Windows.Forms.ImageList(this.components);
            this.img_list = new System.Windows.Forms.ImageList(this.components);
            this.lv_menu = new System.Windows.Forms.ListView();
            this.spc = new System.Windows.Forms.SplitContainer();
            this.tv_menu = new System.Windows.Forms.TreeView();
            this.wb_message = new System.Windows.Forms.WebBrowser();
            this.tTip = new System.Windows.Forms.ToolTip(this.components);
            this.time_flash = new System.Windows.Forms.Timer(this.components);
            this.spc.Panel1.SuspendLayout();
            this.spc.Panel2.SuspendLayout();
            this.spc.SuspendLayout();
            this.SuspendLayout();
            // 
            // img_tree
            // 
            this.img_tree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("img_tree.ImageStream")));
            this.img_tree.TransparentColor = System.Drawing.Color.Transparent;
            this.img_tree.Images.SetKeyName(0, "Default Document.ico");
            this.img_tree.Images.SetKeyName(1, "Configuration Settings.ico");
            this.img_tree.Images.SetKeyName(2, "GOAL!FIFAWorldCup2006020.ico");
            this.img_tree.Images.SetKeyName(3, "GOAL!FIFAWorldCup2006021.ico");
            // 
            // img_list
            // 
            this.img_list.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("img_list.ImageStream")));
            this.img_list.TransparentColor = System.Drawing.Color.Transparent;
            this.img_list.Images.SetKeyName(0, "dir.ico");
            this.img_list.Images.SetKeyName(1, "dirOpen.ico");
            this.img_list.Images.SetKeyName(2, "Default Document.ico");
            this.img_list.Images.SetKeyName(3, "Configuration Settings.ico");
            // 
            // lv_menu
            // 
            this.lv_menu.BackColor = System.Drawing.Color.White;
            this.lv_menu.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lv_menu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lv_menu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_menu.LargeImageList = this.img_list;
            this.lv_menu.Location = new System.Drawing.Point(0, 0);
            this.lv_menu.MultiSelect = false;
            this.lv_menu.Name = "lv_menu";
            this.lv_menu.Size = new System.Drawing.Size(194, 278);
            this.lv_menu.SmallImageList = this.img_list;
            this.lv_menu.StateImageList = this.img_list;
            this.lv_menu.TabIndex = 6;
            this.lv_menu.UseCompatibleStateImageBehavior = false;
            this.lv_menu.View = System.Windows.Forms.View.Tile;
            this.lv_menu.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lv_menu_MouseClick);
            // 
            // spc
            // 
            this.spc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spc.Location = new System.Drawing.Point(0, 0);
            this.spc.Name = "spc";
            this.spc.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spc.Panel1
            // 
            this.spc.Panel1.Controls.Add(this.tv_menu);
            this.spc.Panel1.Controls.Add(this.lv_menu);
            // 
            // spc.Panel2
            // 
            this.spc.Panel2.Controls.Add(this.wb_message);
            this.spc.Size = new System.Drawing.Size(194, 408);
            this.spc.SplitterDistance = 278;
            this.spc.TabIndex = 8;
            // 
            // tv_menu
            // 
            this.tv_menu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tv_menu.ImageIndex = 0;
            this.tv_menu.ImageList = this.img_tree;
            this.tv_menu.Location = new System.Drawing.Point(0, 0);
            this.tv_menu.Name = "tv_menu";
            this.tv_menu.SelectedImageIndex = 1;
            this.tv_menu.Size = new System.Drawing.Size(194, 278);
            this.tv_menu.StateImageList = this.img_tree;
            this.tv_menu.TabIndex = 7;
            this.tv_menu.Visible = false;
            this.tv_menu.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.tv_menu_AfterCollapse);
            this.tv_menu.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tv_menu_NodeMouseClick);
            this.tv_menu.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.tv_menu_AfterExpand);
            // 
            // wb_message
            // 
            this.wb_message.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wb_message.Location = new System.Drawing.Point(0, 0);
            this.wb_message.MinimumSize = new System.Drawing.Size(20, 20);
            this.wb_message.Name = "wb_message";
            this.wb_message.Size = new System.Drawing.Size(194, 126);
            this.wb_message.TabIndex = 0;
            this.wb_message.WebBrowserShortcutsEnabled = false;
            // 
            // tTip
            // 
            this.tTip.AutoPopDelay = 5000;
            this.tTip.InitialDelay = 500;
            this.tTip.ReshowDelay = 100;
            this.tTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.tTip.ToolTipTitle = "系统提示";
            // 
            // time_flash
            // 
            this.time_flash.Interval = 300;
            this.time_flash.Tick += new System.EventHandler(this.time_flash_Tick);
            // 
            // leftMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.spc);
            this.Name = "leftMenu";
            this.Size = new System.Drawing.Size(194, 408);
            this.Load += new System.EventHandler(this.leftMenu_Load);
            this.spc.Panel1.ResumeLayout(false);
            this.spc.Panel2.ResumeLayout(false);
            this.spc.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        System.Windows.Forms.ImageList img_list;
        System.Windows.Forms.ImageList img_tree;
        System.Windows.Forms.ListView lv_menu;
        System.Windows.Forms.ToolTip tTip;
        System.Windows.Forms.WebBrowser wb_message;
        public System.Windows.Forms.SplitContainer spc;
        System.Windows.Forms.TreeView tv_menu;
        System.Windows.Forms.Timer time_flash;
    }
}
