/*
 * Builds one tab header: a title label filling the panel and a 30-pixel close button at its right,
 * with the button's three images set up for hover and press. Clicks on the panel or the title
 * raise TabClick, and clicks on the button raise CloseClick, each with the Tab as sender. Selected
 * and CloseVisible change only the look.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RentaRel.Utils;

namespace RentaRel.CustomControl
{
    /// <summary>
    /// The header of one tab in the tab strip: its title and a close button.
    /// </summary>
    public class Tab : Panel
    {
        public event EventHandler TabClick;
        public event EventHandler CloseClick;

        Label lbl_Title = new Label();
        CustomButtonPanel btn_Close = new CustomButtonPanel();

        public Tab()
        {
            Size = new Size(130, 33);
            BackColor = Color.Transparent;

            lbl_Title.Name = "lbl_Title";
            lbl_Title.Dock = DockStyle.Fill;
            lbl_Title.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            lbl_Title.TextAlign = ContentAlignment.MiddleLeft;
            lbl_Title.Text = "新标签页";

            MyImageList bImgs = new MyImageList();
            bImgs.Add(Properties.Resources.关闭1);
            bImgs.Add(Properties.Resources.关闭2);
            bImgs.Add(Properties.Resources.关闭3);
            btn_Close.MyImageList = bImgs;
            btn_Close.BackgroundImage = bImgs[0];
            btn_Close.Name = "btn_Close";
            btn_Close.Dock = DockStyle.Right;
            btn_Close.Width = 30;

            // The Fill label is added before the Right-docked button. WinForms docks later-added
            // controls first, so the button keeps its 30 pixels and the label takes what is left.
            Controls.Add(lbl_Title);
            Controls.Add(btn_Close);

            // The label covers most of the panel and takes its clicks, so it is wired to the same
            // handler.
            Click += new EventHandler(Tab_Click);
            lbl_Title.Click += new EventHandler(Tab_Click);
            btn_Close.Click += new EventHandler(btn_Close_Click);
        }

        void Tab_Click(object sender, EventArgs e)
        {
            if (TabClick != null)
                TabClick(this, e);
        }

        void btn_Close_Click(object sender, EventArgs e)
        {
            if (CloseClick != null)
                CloseClick(this, e);
        }

        public string Title
        {
            get { return lbl_Title.Text; }
            set { lbl_Title.Text = value; }
        }

        bool _closeVisible = true;
        public bool CloseVisible
        {
            get { return _closeVisible; }
            set
            {
                _closeVisible = value;
                btn_Close.Visible = value;
            }
        }

        bool _selected = false;
        public bool Selected
        {
            get { return _selected; }
            set
            {
                _selected = value;
                // The white background is the only mark of the current tab.
                BackColor = value ? Color.White : Color.Transparent;
            }
        }
    }
}
