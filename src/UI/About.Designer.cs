namespace RentaRel.UI
{
    partial class About
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(About));
            this.lbl_About = new System.Windows.Forms.Label();
            this.lbl_Version = new System.Windows.Forms.Label();
            this.lbl_Copyright = new System.Windows.Forms.Label();
            this.pnl_Full = new System.Windows.Forms.Panel();
            this.pnl_Top = new System.Windows.Forms.Panel();
            this.lbl_Title = new System.Windows.Forms.Label();
            this.lkl_URL = new System.Windows.Forms.LinkLabel();
            this.lbl_VersionTitle = new System.Windows.Forms.Label();
            this.pnl_logo = new System.Windows.Forms.Panel();
            this.btn_Close = new RentaRel.CustomControl.CustomButtonPanel();
            this.pnl_Full.SuspendLayout();
            this.pnl_Top.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_About
            // 
            this.lbl_About.AutoSize = true;
            this.lbl_About.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_About.Location = new System.Drawing.Point(13, 24);
            this.lbl_About.Name = "lbl_About";
            this.lbl_About.Size = new System.Drawing.Size(56, 17);
            this.lbl_About.TabIndex = 1;
            this.lbl_About.Text = "趣玩盒子";
            // 
            // lbl_Version
            // 
            this.lbl_Version.AutoSize = true;
            this.lbl_Version.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Version.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(148)))), ((int)(((byte)(226)))));
            this.lbl_Version.Location = new System.Drawing.Point(66, 50);
            this.lbl_Version.Name = "lbl_Version";
            this.lbl_Version.Size = new System.Drawing.Size(50, 17);
            this.lbl_Version.TabIndex = 1;
            this.lbl_Version.Text = "version";
            // 
            // lbl_Copyright
            // 
            this.lbl_Copyright.AutoSize = true;
            this.lbl_Copyright.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Copyright.Location = new System.Drawing.Point(13, 100);
            this.lbl_Copyright.Name = "lbl_Copyright";
            this.lbl_Copyright.Size = new System.Drawing.Size(282, 17);
            this.lbl_Copyright.TabIndex = 1;
            this.lbl_Copyright.Text = "Example Co., Ltd.  Copyright 2013-2014";
            // 
            // pnl_Full
            // 
            this.pnl_Full.BackColor = System.Drawing.Color.White;
            this.pnl_Full.Controls.Add(this.lkl_URL);
            this.pnl_Full.Controls.Add(this.lbl_About);
            this.pnl_Full.Controls.Add(this.pnl_logo);
            this.pnl_Full.Controls.Add(this.lbl_Copyright);
            this.pnl_Full.Controls.Add(this.lbl_VersionTitle);
            this.pnl_Full.Controls.Add(this.lbl_Version);
            this.pnl_Full.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Full.Location = new System.Drawing.Point(0, 36);
            this.pnl_Full.Name = "pnl_Full";
            this.pnl_Full.Size = new System.Drawing.Size(380, 169);
            this.pnl_Full.TabIndex = 3;
            // 
            // pnl_Top
            // 
            this.pnl_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(148)))), ((int)(((byte)(226)))));
            this.pnl_Top.Controls.Add(this.btn_Close);
            this.pnl_Top.Controls.Add(this.lbl_Title);
            this.pnl_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Top.Location = new System.Drawing.Point(0, 0);
            this.pnl_Top.Name = "pnl_Top";
            this.pnl_Top.Size = new System.Drawing.Size(380, 36);
            this.pnl_Top.TabIndex = 2;
            // 
            // lbl_Title
            // 
            this.lbl_Title.AutoSize = true;
            this.lbl_Title.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Title.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Title.ForeColor = System.Drawing.Color.White;
            this.lbl_Title.Location = new System.Drawing.Point(6, 9);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Size = new System.Drawing.Size(99, 19);
            this.lbl_Title.TabIndex = 1;
            this.lbl_Title.Text = "关于趣玩盒子";
            // 
            // lkl_URL
            // 
            this.lkl_URL.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(148)))), ((int)(((byte)(226)))));
            this.lkl_URL.AutoSize = true;
            this.lkl_URL.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lkl_URL.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(148)))), ((int)(((byte)(226)))));
            this.lkl_URL.Location = new System.Drawing.Point(15, 129);
            this.lkl_URL.Name = "lkl_URL";
            this.lkl_URL.Size = new System.Drawing.Size(131, 12);
            this.lkl_URL.TabIndex = 2;
            this.lkl_URL.TabStop = true;
            this.lkl_URL.Text = "http://www.gamebox.example";
            // 
            // lbl_VersionTitle
            // 
            this.lbl_VersionTitle.AutoSize = true;
            this.lbl_VersionTitle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_VersionTitle.Location = new System.Drawing.Point(13, 50);
            this.lbl_VersionTitle.Name = "lbl_VersionTitle";
            this.lbl_VersionTitle.Size = new System.Drawing.Size(56, 17);
            this.lbl_VersionTitle.TabIndex = 1;
            this.lbl_VersionTitle.Text = "版本号：";
            // 
            // pnl_logo
            // 
            this.pnl_logo.BackgroundImage = global::RentaRel.Properties.Resources.logo2;
            this.pnl_logo.Location = new System.Drawing.Point(303, 21);
            this.pnl_logo.Name = "pnl_logo";
            this.pnl_logo.Size = new System.Drawing.Size(57, 57);
            this.pnl_logo.TabIndex = 0;
            // 
            // btn_Close
            // 
            this.btn_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Close.BackColor = System.Drawing.Color.Transparent;
            this.btn_Close.BackgroundImage = global::RentaRel.Properties.Resources.关闭1;
            this.btn_Close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_Close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Close.ForeColor = System.Drawing.Color.Transparent;
            this.btn_Close.Location = new System.Drawing.Point(329, 5);
            this.btn_Close.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Close.MyImageList = null;
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(44, 22);
            this.btn_Close.TabIndex = 2;
            this.btn_Close.UseLeftClickMenu = false;
            // 
            // About
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 205);
            this.Controls.Add(this.pnl_Full);
            this.Controls.Add(this.pnl_Top);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "关于";
            this.pnl_Full.ResumeLayout(false);
            this.pnl_Full.PerformLayout();
            this.pnl_Top.ResumeLayout(false);
            this.pnl_Top.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnl_logo;
        private System.Windows.Forms.Label lbl_About;
        private System.Windows.Forms.Label lbl_Version;
        private System.Windows.Forms.Label lbl_Copyright;
        private System.Windows.Forms.Panel pnl_Top;
        private System.Windows.Forms.Panel pnl_Full;
        private RentaRel.CustomControl.CustomButtonPanel btn_Close;
        private System.Windows.Forms.Label lbl_Title;
        private System.Windows.Forms.LinkLabel lkl_URL;
        private System.Windows.Forms.Label lbl_VersionTitle;
    }
}
