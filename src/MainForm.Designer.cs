namespace RentaRel
{
    partial class MainForm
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
            this.pnl_Buttons = new System.Windows.Forms.Panel();
            this.btn_Previous = new System.Windows.Forms.Button();
            this.btn_Refresh = new System.Windows.Forms.Button();
            this.btn_Forward = new System.Windows.Forms.Button();
            this.btn_About = new System.Windows.Forms.Button();
            this.customTabControl = new RentaRel.CustomControl.CustomTabControl();
            this.pnl_Buttons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_Buttons
            // 
            this.pnl_Buttons.Controls.Add(this.btn_Previous);
            this.pnl_Buttons.Controls.Add(this.btn_Refresh);
            this.pnl_Buttons.Controls.Add(this.btn_Forward);
            this.pnl_Buttons.Controls.Add(this.btn_About);
            this.pnl_Buttons.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Buttons.Location = new System.Drawing.Point(0, 0);
            this.pnl_Buttons.Name = "pnl_Buttons";
            this.pnl_Buttons.Size = new System.Drawing.Size(1000, 32);
            this.pnl_Buttons.TabIndex = 0;
            // 
            // btn_Previous
            // 
            this.btn_Previous.Location = new System.Drawing.Point(4, 4);
            this.btn_Previous.Name = "btn_Previous";
            this.btn_Previous.Size = new System.Drawing.Size(60, 24);
            this.btn_Previous.TabIndex = 0;
            this.btn_Previous.Text = "后退";
            // 
            // btn_Refresh
            // 
            this.btn_Refresh.Location = new System.Drawing.Point(68, 4);
            this.btn_Refresh.Name = "btn_Refresh";
            this.btn_Refresh.Size = new System.Drawing.Size(60, 24);
            this.btn_Refresh.TabIndex = 1;
            this.btn_Refresh.Text = "刷新";
            // 
            // btn_Forward
            // 
            this.btn_Forward.Location = new System.Drawing.Point(132, 4);
            this.btn_Forward.Name = "btn_Forward";
            this.btn_Forward.Size = new System.Drawing.Size(60, 24);
            this.btn_Forward.TabIndex = 2;
            this.btn_Forward.Text = "前进";
            // 
            // btn_About
            // 
            this.btn_About.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_About.Location = new System.Drawing.Point(936, 4);
            this.btn_About.Name = "btn_About";
            this.btn_About.Size = new System.Drawing.Size(60, 24);
            this.btn_About.TabIndex = 3;
            this.btn_About.Text = "关于";
            // 
            // customTabControl
            // 
            this.customTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customTabControl.Location = new System.Drawing.Point(0, 32);
            this.customTabControl.Name = "customTabControl";
            this.customTabControl.Size = new System.Drawing.Size(1000, 608);
            this.customTabControl.TabIndex = 1;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.Controls.Add(this.customTabControl);
            this.Controls.Add(this.pnl_Buttons);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "星河游戏盒";
            this.pnl_Buttons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnl_Buttons;
        private System.Windows.Forms.Button btn_Previous;
        private System.Windows.Forms.Button btn_Refresh;
        private System.Windows.Forms.Button btn_Forward;
        private System.Windows.Forms.Button btn_About;
        private RentaRel.CustomControl.CustomTabControl customTabControl;
    }
}
