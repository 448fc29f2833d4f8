namespace RentaRel.CustomControl
{
    partial class CustomTabControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region 组件设计器生成的代码

		/// <summary> 
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent() {
            this.pnl_Tab = new CustomPanel();
            this.pnl_Main = new CustomPanel();
            this.pnl_Top = new CustomPanel();
            this.pnl_Blank = new CustomPanel();
            this.pnl_Blank2 = new CustomPanel();
            this.pnl_Top.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_Tab
            // 
            this.pnl_Tab.BackColor = System.Drawing.Color.Transparent;
            this.pnl_Tab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Tab.Location = new System.Drawing.Point(223, 0);
            this.pnl_Tab.Name = "pnl_Tab";
            this.pnl_Tab.Size = new System.Drawing.Size(510, 34);
            this.pnl_Tab.TabIndex = 0;
            // 
            // pnl_Main
            // 
            this.pnl_Main.BackColor = System.Drawing.Color.Transparent;
            this.pnl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Main.Location = new System.Drawing.Point(0, 0);
            this.pnl_Main.Name = "pnl_Main";
            this.pnl_Main.Size = new System.Drawing.Size(733, 269);
            this.pnl_Main.TabIndex = 2;
            // 
            // pnl_Top
            // 
            this.pnl_Top.Controls.Add(this.pnl_Tab);
            this.pnl_Top.Controls.Add(this.pnl_Blank);
            this.pnl_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Top.Location = new System.Drawing.Point(0, 0);
            this.pnl_Top.Name = "pnl_Top";
            this.pnl_Top.Size = new System.Drawing.Size(733, 33);
            this.pnl_Top.TabIndex = 3;
            // 
            // pnl_Blank
            // 
            this.pnl_Blank.BackColor = System.Drawing.Color.Transparent;
            this.pnl_Blank.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl_Blank.ForeColor = System.Drawing.Color.Transparent;
            this.pnl_Blank.Location = new System.Drawing.Point(0, 0);
            this.pnl_Blank.Name = "pnl_Blank";
            this.pnl_Blank.Size = new System.Drawing.Size(223, 34);
            this.pnl_Blank.TabIndex = 0;
            // 
            // pnl_Blank2
            // 
            this.pnl_Blank2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Blank2.Location = new System.Drawing.Point(0, 34);
            this.pnl_Blank2.Name = "pnl_Blank2";
            this.pnl_Blank2.Size = new System.Drawing.Size(733, 33);
            this.pnl_Blank2.TabIndex = 4;
            // 
            // CustomTabControl
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pnl_Main);
            this.Controls.Add(this.pnl_Top);
            this.Name = "CustomTabControl";
            this.Size = new System.Drawing.Size(733, 302);
            this.pnl_Top.ResumeLayout(false);
            this.ResumeLayout(false);

        }

		#endregion

        private CustomPanel pnl_Tab;
        private CustomPanel pnl_Main;
        private CustomPanel pnl_Top;
        private CustomPanel pnl_Blank;
        private CustomPanel pnl_Blank2;


    }
}
