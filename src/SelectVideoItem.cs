/*
 * Builds one selectable entry for a video list: a thumbnail picture, two text labels and a small
 * select label, all sized and placed as fractions of the primary screen. Clicking the picture or
 * the select label flips isCheck and then raises SingleClick with no arguments, so subscribers
 * read isCheck afterwards to learn the new state. One font is chosen from the screen resolution
 * and released in Dispose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GarteNia
{
    public class SelectVideoItem : UserControl
    {
        public PictureBox pic = new PictureBox();
        public Label labName = new Label();
        public Label labSize = new Label();
        public Label labBtn_Select = new Label();
        public bool isCheck;

        private Font font;
        public SelectVideoItem()
        {
            InitializeComponent();
            // Must run before the labels take font below. The font is chosen from the full screen
            // bounds, while the control size comes from the working area. For a 1920x1040 working
            // area, the size is 618 by 115 (1920*0.322=618.24 and 1040*0.111=115.44, both
            // truncated).
            SetFontBySceensize(Screen.PrimaryScreen.Bounds.Size);
            this.Width =(int)(Screen.PrimaryScreen.WorkingArea.Width*0.322);
            this.Height = (int)(Screen.PrimaryScreen.WorkingArea.Height * 0.111);
 



            labName.AutoSize = true;
            labName.Font =font;
            labName.ForeColor = Color.FromArgb(50,50,50);
            labName.BackColor= Color.Transparent;
            labName.Location = new Point((int)(Width*0.39), (int)(Height* 0.3));

            labSize.AutoSize = true;
            labSize.Font = font;
            labSize.ForeColor = ColorTranslator.FromHtml("#b4b4b4");
            labSize.BackColor = Color.Transparent;
            labSize.Location = new Point((int)(Width * 0.39), (int)(Height * 0.6));

            labBtn_Select.AutoSize = false;
            labBtn_Select.Width = (int)(Width * 0.039);
            labBtn_Select.Height = (int)(Height *0.2);
            labBtn_Select.Location = new Point((int)(Width *0.02), (int)(Height * 0.4));
            labBtn_Select.Click += LabBtn_Select_Click;
            labBtn_Select.BackColor = Color.Transparent;


            pic.Width = (int)(Width * 0.3);
            pic.Height = (int)(Height * 0.9);
            // The picture starts to the right of the select label plus a margin, at a fixed 6 px
            // from the top. With a width of 618 this is 24 + 24 = 48.
            pic.Location = new Point((int)(Width * 0.04)+labBtn_Select.Width, 6);
            pic.Click +=Pic_Click;




            this.Controls.Add(pic);
            this.Controls.Add(labName);
            this.Controls.Add(labSize);
            this.Controls.Add(labBtn_Select);
        }

        private void SetFontBySceensize(Size size)
        {

            // Matches on the string form of the size, so only these exact resolutions are caught.
            // Any other resolution falls through to the 10 pt default, so font is never left null.
            switch (size.ToString())
            {
                case "{Width=1920, Height=1080}":
                    font =new Font("微软雅黑",11.0f);
                    break; 
                case "{Width=1920, Height=1200}":
                    font = new Font("微软雅黑", 11.0f);
                    break; 
                case "{Width=1280, Height=1024}":
                    font = new Font("微软雅黑", 11.0f);
                    break;

                case "{Width=1366, Height=768}":
                    font = new Font("微软雅黑", 9.0f);
                    break; 
                case "{Width=1024, Height=768}":
                    font = new Font("微软雅黑", 9.0f);
                    break; 
                case "{Width=1280, Height=720}":
                    font = new Font("微软雅黑", 8.0f);
                    break;
                default:
                    font = new Font("微软雅黑", 10.0f);
                    break;
            }
        }

        private void Pic_Click(object sender, EventArgs e)
        {
            // The state flips before the event fires, and it flips even when nobody is subscribed.
            isCheck = !isCheck;
            if (SingleClick != null)
            {
                SingleClick();
            }
        }

        public event Action SingleClick;

        private void LabBtn_Select_Click(object sender, EventArgs e)
        {
            // Same as Pic_Click, so either part of the item toggles one shared isCheck.
            isCheck = !isCheck;
            if (SingleClick != null)
            {
                SingleClick();
            }
        }


        #region 

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {

            if (disposing && (this.components != null))
            {

                this.components.Dispose();

            }
            if (disposing)
            {
                // The font was created in the constructor and is owned by this control. It is
                // released only on an explicit dispose, not from a finalizer.
                font.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码





        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;


        }
        private System.ComponentModel.IContainer components;
        #endregion

        #endregion

    }
}
