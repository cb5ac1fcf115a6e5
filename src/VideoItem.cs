/*
 * Builds one list row for a video: a thumbnail picture box, name label, size label, progress bar
 * and speed label, sized and placed as fractions of the primary screen's working area. The
 * constructor first picks a font from the primary screen's full bounds, then gives it to all three
 * labels, so SetFontBySceensize must run before the labels are styled. The progress bar and speed
 * label are offset by labSize's width at construction time, so later text changes in labSize do
 * not move them.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Management;

namespace GarteNia
{
    public class VideoItem : UserControl
    {
        public PictureBox pic = new PictureBox();
        public ProgressBar pro = new ProgressBar();
        public Label labName = new Label();
        public Label labSize = new Label();
        public Label labSpeed = new Label();
        private Font font;
        private System.ComponentModel.IContainer components = null;

        public VideoItem()
        {
            InitializeComponent();
            // Font choice uses the full screen bounds, while the control's size below uses the
            // working area, which leaves out areas such as the taskbar.
            SetFontBySceensize(Screen.PrimaryScreen.Bounds.Size);
            // For example, a 1920x1040 working area gives 1920*0.322=618.24, so 618 wide, and
            // 1040*0.111=115.44, so 115 high.
            Width = (int)(Screen.PrimaryScreen.WorkingArea.Width * 0.322);
            Height = (int)(Screen.PrimaryScreen.WorkingArea.Height * 0.111);

            labName.AutoSize = true;
            labName.Font = font;
            labName.ForeColor = Color.FromArgb(50, 50, 50);
            labName.BackColor = Color.Transparent;
            labName.Location = new Point((int)(Width * 0.333), (int)(Height * 0.3));

            labSize.AutoSize = true;
            labSize.Font = font;
            labSize.ForeColor = ColorTranslator.FromHtml("#b4b4b4");
            labSize.BackColor = Color.Transparent;
            labSize.Location = new Point((int)(Width * 0.333), (int)(Height * 0.6));

            pro.Width = (int)(Width * 0.4);
            pro.Height = (int)(Height * 0.1);
            // With a width of 618, this x is 154 (618*0.25=154.5, truncated) plus labSize's width.
            pro.Location = new Point((int)(Width * 0.25) + labSize.Width, (int)(Height * 0.65));

            labSpeed.AutoSize = true;
            labSpeed.Font = font;
            labSpeed.ForeColor = ColorTranslator.FromHtml("#b4b4b4");
            labSpeed.BackColor = Color.Transparent;
            labSpeed.Location = new Point((int)(Width * 0.25) + labSize.Width + pro.Width, (int)(Height * 0.6));

            pic.Width = (int)(Width * 0.3);
            pic.Height = (int)(Height * 0.9);
            pic.Location = new Point((int)(Width * 0.02), 6);

            Controls.Add(labName);
            Controls.Add(labSize);
            Controls.Add(pro);
            Controls.Add(labSpeed);
            Controls.Add(pic);
            
        }
        /// <summary>
        /// Compares against the exact text of Size.ToString(), so only these six resolutions get a
        /// chosen size, and any other screen gets 10 pt.
        /// </summary>
        private void SetFontBySceensize(Size size)
        {
            switch (size.ToString())
            {
                case "{Width=1920, Height=1080}":
                    font = new Font("微软雅黑", 11f);
                    break;
                case "{Width=1920, Height=1200}":
                    font = new Font("微软雅黑", 11f);
                    break;
                case "{Width=1366, Height=768}":
                    font = new Font("微软雅黑", 9f);
                    break;
                case "{Width=1024, Height=768}":
                    font = new Font("微软雅黑", 9f);
                    break;
                case "{Width=1280, Height=720}":
                    font = new Font("微软雅黑", 8f);
                    break;
                case "{Width=1280, Height=1024}":
                    font = new Font("微软雅黑", 11f);
                    break;
                default:
                    font = new Font("微软雅黑", 10f);//默认字体
                    break;
            }
        }
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // The font is created once per control and owned by it, so it is released only
                // when the control is disposed explicitly.
                font.Dispose();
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
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "VideoItem";
            this.Size = new System.Drawing.Size(388, 161);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
