/*
 * Shows a first-run tutorial screen built entirely in code. The upper area cycles through three
 * tutorial images, with left and right arrow labels and three indicator bars; the lower white area
 * holds a welcome text and a start button. The constructor sizes the form from the primary screen,
 * then Load builds the controls in an order where each step reads sizes set by earlier ones. The
 * shared index field ties the arrow handlers, the images array and the indicator list together.
 * The start button writes the first-run flag file and hands over to the main GarteNia form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GarteNia.Properties;
using System.IO;

namespace GarteNia
{
    public partial class FrmWelcome : CCWin.SkinMain
    {
        /// <summary>
        /// Scales the form to the primary screen and recentres it on the screen rather than the
        /// parent; e.g. a 1920x1080 screen gives 1023x767 (1023.36 and 767.88, truncated).
        /// </summary>
        public FrmWelcome()
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterScreen;
            Rectangle rec = Screen.PrimaryScreen.Bounds;
            this.Width = (int)(rec.Width * 0.533);
            this.Height = (int)(rec.Height * 0.711);
        }
        /// <summary>
        /// Labels serve as the two panels and the clickable arrows; they are created with the form
        /// but only sized, placed and added by the Init methods run from Load.
        /// </summary>
        Label panelUp = new Label();
        Label panelDown = new Label();
        Label btn_left = new Label();
        Label btn_Right = new Label();
        Label lab1 = new Label();
        Label lab2 = new Label();
        Label lab3 = new Label();
        /// <summary>
        /// Indicator bars in slide order, filled by IntiThreeLabel; the arrow handlers index it
        /// with the same value as images, so it must hold as many entries as images.
        /// </summary>
        List<Label> lab = new List<Label>();
        /// <summary>
        /// The roaming application data folder; First.configx is written here, and Program reads it
        /// from the same folder to choose between this form and the main one.
        /// </summary>
        string config_Path = Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);

        Label welcometext = new Label();
        Label btn_start = new Label();
        /// <summary>
        /// Tutorial slides in display order; images[index] is the slide shown in panelUp, and the
        /// first one matches the initial background set by InitPanelUp.
        /// </summary>
        Image[] images = new Image[] { Resources.tutorial1, Resources.tutorial2, Resources.tutorial3 };
        /// <summary>
        /// Order matters: panelDown's height is what panelUp leaves, the arrows and bars are sized
        /// from panelUp, btn_Right's x uses btn_left.Width, and the welcome text and start button
        /// are placed by panelDown's size.
        /// </summary>
        private void FrmWelcome_Load(object sender, EventArgs e)
        {
            InitPanelUp();
            InitPanelDown();
            InitBtn_left();
            InitBtn_right();
            IntiThreeLabel();
            Initwelcometext();
            InitBtn_start();

        }
        private void InitBtn_start()
        {
            // Sizes and positions are fractions of the form and lower panel; with a 1023-wide form
            // and a 318-high panelDown, the button is 186x50 at (418, 159).
            btn_start.Width = (int)(this.Width * 0.182);
            btn_start.Height = (int)(panelDown.Height * 0.16);
            btn_start.Font = new Font("微软雅黑", 13);
            btn_start.ForeColor = Color.White;
            btn_start.BackColor = ColorTranslator.FromHtml("#18cbfe");
            btn_start.Text = "开始使用";
            btn_start.TextAlign = ContentAlignment.MiddleCenter;
            btn_start.Location = new Point((int)(panelDown.Width * 0.409), (int)(panelDown.Height * 0.50));
            btn_start.Click += new EventHandler(btn_start_Click);
            btn_start.MouseMove += new MouseEventHandler(btn_start_MouseMove);
            btn_start.MouseLeave += new EventHandler(btn_start_MouseLeave);
            panelDown.Controls.Add(btn_start);
        }

        private void btn_start_MouseLeave(object sender, EventArgs e)
        {
            btn_start.BackColor = ColorTranslator.FromHtml("#18cbfe");
        }

        /// <summary>
        /// MouseMove rather than MouseEnter, so the darker color is reapplied on every move over
        /// the button; MouseLeave restores the normal color.
        /// </summary>
        private void btn_start_MouseMove(object sender, MouseEventArgs e)
        {
            btn_start.BackColor = ColorTranslator.FromHtml("#0688ea");
        }

        private void btn_start_Click(object sender, EventArgs e)
        {
            try
            {
                // Writes "o", which differs from the "f" that Program treats as a first run, so
                // later launches open the main form directly; a failed write only shows its
                // message, and the handover still happens.
                File.WriteAllBytes(config_Path + "\\First.configx", Encoding.Default.GetBytes("o"));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            // Hides rather than closes: when Program started this form with Application.Run,
            // closing it would end the message loop and take the new main form with it.
            Hide();
            GarteNia f = new GarteNia();
            f.Show();
        }
        private void Initwelcometext()
        {
            welcometext.AutoSize = false;
            welcometext.Width = (int)(this.Width * 0.4);
            welcometext.Height = (int)(panelDown.Height * 0.16);
            welcometext.Font = new Font("微软雅黑", 13);
            welcometext.ForeColor = Color.FromArgb(100, 100, 100);
            welcometext.Text = "欢迎使用星光影院专属飞屏软件";
            welcometext.TextAlign = ContentAlignment.MiddleCenter;
            welcometext.BackColor = Color.Transparent;
            welcometext.Location = new Point((int)(panelDown.Width * 0.3), (int)(panelDown.Height * 0.20));
            panelDown.Controls.Add(welcometext);
        }
        /// <summary>
        /// 初始化下部面板
        /// </summary>
        private void InitPanelDown()
        {
            panelDown.Width = this.Width;
            // panelUp must be laid out first; e.g. a 767-pixel form with a 449-pixel upper panel
            // leaves 318 for this panel, which starts at y 449.
            panelDown.Height = this.Height - panelUp.Height;
            panelDown.Location = new Point(0, panelUp.Height);
            panelDown.BackColor = Color.White;
            this.Controls.Add(panelDown);
        }
        /// <summary>
        /// 初始化上部面板
        /// </summary>
        private void InitPanelUp()
        {
            panelUp.Width = this.Width;
            // The upper area takes 58.6% of the form height, truncated: 767 gives 449.
            panelUp.Height = (int)(this.Height * 0.586);
            panelUp.Location = new Point(0, 0);
            panelUp.BackgroundImage = Resources.tutorial1;
            panelUp.BackgroundImageLayout = ImageLayout.Stretch;
            this.Controls.Add(panelUp);
        }
        /// <summary>
        /// 添加轮播图标
        /// </summary>
        private void IntiThreeLabel()
        {
            lab.Add(lab1);
            lab.Add(lab2);
            lab.Add(lab3);
            for (int i = 0; i < lab.Count; i++)
            {
                lab[i].Width = (int)(panelUp.Width * 0.023);
                lab[i].Height = (int)(panelUp.Height * 0.009);
                lab[i].BackColor = ColorTranslator.FromHtml("#8cdfff");
                lab[i].BackgroundImageLayout = ImageLayout.Stretch;
                // x is 45.35% of the panel width plus i times (bar width + gap), where the gap is
                // 1.2% of the form width; with width 1023 the bars are 23 wide with a 12 gap, at x
                // 463, 498 and 533 and y 437.
                lab[i].Location = new Point((int)(panelUp.Width * 0.4535) + (lab[i].Width * i) + (int)(this.Width * 0.012) * i, (int)(panelUp.Height * 0.974));
                panelUp.Controls.Add(lab[i]);
            }
            // The first bar starts highlighted to match the first slide shown.
            lab[0].BackColor = Color.White;
        }
        /// <summary>
        /// 右侧点击按钮
        /// </summary>
        private void InitBtn_right()
        {
            btn_Right.Width = (int)(panelUp.Width * 0.0156);
            btn_Right.Height = (int)(panelUp.Height * 0.066);
            // Placed from the right edge using btn_left.Width, which equals this button's width
            // because both use the same formula, so InitBtn_left must run first.
            btn_Right.Location = new Point((int)(this.Width * 0.9475 - btn_left.Width), (int)(panelUp.Height * 0.45));
            btn_Right.BackColor = Color.Transparent;
            btn_Right.BackgroundImage = Resources.btn_arrow;
            btn_Right.BackgroundImageLayout = ImageLayout.Stretch;
            btn_Right.Click += new EventHandler(btn_Right_Click);
            btn_Right.MouseMove += new MouseEventHandler(btn_Right_MouseMove);
            btn_Right.MouseLeave += new EventHandler(btn_Right_MouseLeave);
            panelUp.Controls.Add(btn_Right);
        }
        /// <summary>
        /// 左侧点击按钮
        /// </summary>
        private void InitBtn_left()
        {
            btn_left.Width = (int)(panelUp.Width * 0.0156);
            btn_left.Height = (int)(panelUp.Height * 0.066);
            btn_left.Location = new Point((int)(this.Width * 0.0625), (int)(panelUp.Height * 0.45));
            btn_left.BackColor = Color.Transparent;
            btn_left.BackgroundImage = Resources.btn_arrow_left;
            btn_left.BackgroundImageLayout = ImageLayout.Stretch;
            btn_left.Click += new EventHandler(btn_left_Click);
            btn_left.MouseMove += new MouseEventHandler(btn_left_MouseMove);
            btn_left.MouseLeave += new EventHandler(btn_left_MouseLeave);
            panelUp.Controls.Add(btn_left);
        }
        /// <summary>
        /// The current slide, kept in 0..images.Length-1 by the arrow handlers; it indexes both
        /// images and lab.
        /// </summary>
        int index = 0;

        private void btn_Right_MouseLeave(object sender, EventArgs e)
        {
            btn_Right.BackgroundImage = Resources.btn_arrow;
        }

        private void btn_Right_MouseMove(object sender, MouseEventArgs e)
        {
            btn_Right.BackgroundImage = Resources.btn_arrow_focus;
        }

        private void btn_left_MouseLeave(object sender, EventArgs e)
        {
            btn_left.BackgroundImage = Resources.btn_arrow_left;
        }

        private void btn_left_MouseMove(object sender, MouseEventArgs e)
        {
            btn_left.BackgroundImage = Resources.btn_arrow_focus_left;
        }

        private void btn_Right_Click(object sender, EventArgs e)
        {
            index++;
            // Resets every bar before the new index, including the one just left. E.g. from slide
            // 2, index becomes 3, bars 0 to 2 are reset, then the wrap below sets index 0 and
            // highlights bar 0.
            for (int i = 0; i < index; i++)
            {
                lab[i].BackColor = ColorTranslator.FromHtml("#8cdfff");
            }
            if (index == images.Length)
            {
                index = 0;
            }
            panelUp.BackgroundImage = images[index];
            lab[index].BackColor = Color.White;

        }

        private void btn_left_Click(object sender, EventArgs e)
        {
            // Stepping back from the first slide wraps to the last: 0 becomes -1, then
            // images.Length-1, which is 2.
            index--;
            if (index == -1)
            {
                index = images.Length - 1;
            }
            // Each branch highlights the current bar and resets the other two, so this handler
            // assumes exactly three slides and three bars.
            if (index == 0)
            {
                lab[index].BackColor = Color.White;
                lab[index + 1].BackColor = ColorTranslator.FromHtml("#8cdfff");
                lab[index + 2].BackColor = ColorTranslator.FromHtml("#8cdfff");
            }
            else if (index == 1)
            {
                lab[index].BackColor = Color.White;
                lab[index - 1].BackColor = ColorTranslator.FromHtml("#8cdfff");
                lab[index + 1].BackColor = ColorTranslator.FromHtml("#8cdfff");
            }
            else if (index == 2)
            {
                lab[index].BackColor = Color.White;
                lab[index - 1].BackColor = ColorTranslator.FromHtml("#8cdfff");
                lab[index - 2].BackColor = ColorTranslator.FromHtml("#8cdfff");

            }
            panelUp.BackgroundImage = images[index];
        }
    }
}
