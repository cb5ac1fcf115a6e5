/*
 * Shows a fixed-size update prompt. A white top area that can be dragged holds an icon, a heading
 * and the version; two bottom labels act as skip and upgrade buttons. All controls are built in
 * Load. InitForm, which matches the EventHandler signature, fills in the version and the installer
 * source from a MyEventArgs. Dragging shares mouseOff and leftFlag across the three mouse handlers
 * on labUp, and the upgrade button starts the installer found by file name in the GarteNiaUpdate
 * folder under application data.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GarteNia.Properties;

using System.Diagnostics;


namespace GarteNia
{
    public partial class Update : CCWin.SkinMain
    {
        Label labUp = new Label();
        Label labPic = new Label();
        Label labTXT = new Label();
        Label labVersion = new Label();
        Label OK = new Label();
        Label Cancel = new Label();
        /// <summary>
        /// The negated press position inside labUp; adding it to the screen cursor position gives
        /// the window location that keeps the pressed point under the cursor.
        /// </summary>
        private Point mouseOff;//鼠标移动位置变量
        private bool leftFlag;//鼠标是否按下

        public Update()
        {
            InitializeComponent();
        }
        private string _fileSource;

        public string FileSource
        {
            get { return _fileSource; }
            set { _fileSource = value; }
        }

        private void Update_Load(object sender, EventArgs e)
        {
            // Fixed pixels for the 280x284 client area: the top label covers rows 0 to 215 and the
            // buttons cover 217 to 283, and Cancel (x 0–138) and OK (x 140–279) leave column 139
            // uncovered, so this back color shows as one-pixel divider lines.
            this.BackColor = ColorTranslator.FromHtml("#efeeef");
            labUp.Size = new Size(280, 216);
            labUp.Location = new Point(0, 0);
            labUp.BackColor = Color.White;
            /*-----------移动窗体---------*/
            labUp.MouseDown += new MouseEventHandler(labUp_MouseDown);
            labUp.MouseMove += new MouseEventHandler(labUp_MouseMove);
            labUp.MouseUp += new MouseEventHandler(labUp_MouseUp);
            /*-----------------------------*/
            Controls.Add(labUp);

            labPic.Size = new Size(91, 91);
            labPic.Location = new Point(94, 24);
            labPic.BackgroundImage = Resources.pic_update;
            labPic.BackgroundImageLayout = ImageLayout.Stretch;
            labUp.Controls.Add(labPic);



            labTXT.AutoSize = true;
            labTXT.Text = "发现新版本";
            labTXT.Font = new Font("微软雅黑", 14, FontStyle.Bold);
            labTXT.ForeColor = ColorTranslator.FromHtml("#4c4c4c");
            labTXT.Location = new Point(85, 140);
            labUp.Controls.Add(labTXT);

            // AutoSize lets the label grow to fit the version text that InitForm sets later.
            labVersion.AutoSize = true;
            labVersion.Font = new Font("微软雅黑", 10);
            labVersion.ForeColor = ColorTranslator.FromHtml("#4c4c4c");
            labVersion.Location = new Point(85, 170);
            labUp.Controls.Add(labVersion);

            Cancel.Size = new Size(139, 67);
            Cancel.Location = new Point(0, 217);
            Cancel.Font = new Font("微软雅黑", 12);
            Cancel.Text = "跳过";
            Cancel.Click += new EventHandler(Cancel_Click);
            Cancel.MouseMove += new MouseEventHandler(Cancel_MouseMove);
            Cancel.MouseLeave += new EventHandler(Cancel_MouseLeave);
            Cancel.TextAlign = ContentAlignment.MiddleCenter;
            Cancel.BackColor = Color.White;
            Controls.Add(Cancel);

            OK.Size = new Size(140, 67);
            OK.Location = new Point(140, 217);
            OK.Font = new Font("微软雅黑", 12);
            OK.Text = "升级";
            OK.Click += new EventHandler(OK_Click);
            OK.MouseMove += new MouseEventHandler(OK_MouseMove);
            OK.MouseLeave += new EventHandler(OK_MouseLeave);
            OK.TextAlign = ContentAlignment.MiddleCenter;
            OK.BackColor = Color.White;
            OK.ForeColor = ColorTranslator.FromHtml("#18cbfe");
            Controls.Add(OK);
        }


        #region 窗体移动
        /// <summary>  
        /// 松开鼠标，取消移动  
        /// </summary>  
        private void labUp_MouseUp(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                leftFlag = false;
            }
        }
        /// <summary>  
        /// 鼠标按下左键，开始查找鼠标位置，确定鼠标移动偏移量  
        /// </summary>  
        private void labUp_MouseMove(object sender, MouseEventArgs e)
        {
            // Moves only while a left press on labUp is held; e.g. pressed at (30, 40) in labUp, a
            // cursor at screen (500, 300) puts the window at (470, 260).
            if (leftFlag)
            {
                // 计算控件新位置  
                Point p = Control.MousePosition;
                p.Offset(mouseOff.X, mouseOff.Y);  //设置移动后的位置 
                Location = p;
            }
        }
        /// <summary>  
        /// 记录按下鼠标的位置  
        /// </summary>  
        private void labUp_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Other buttons are ignored, so only a left press starts a drag.
                mouseOff = new Point(-e.X,-e.Y); //得到变量的值
                leftFlag = true;                  //点击左键按下时标注为true;
            }
        } 
        #endregion
        private void OK_MouseLeave(object sender, EventArgs e)
        {
            OK.BackColor = Color.White;
        }

        private void OK_MouseMove(object sender, MouseEventArgs e)
        {
            OK.BackColor = ColorTranslator.FromHtml("#f9f9f9");
        }

        private void Cancel_MouseLeave(object sender, EventArgs e)
        {
            Cancel.BackColor = Color.White;
        }

        private void Cancel_MouseMove(object sender, MouseEventArgs e)
        {
            Cancel.BackColor = ColorTranslator.FromHtml("#f9f9f9");
        }
        private void OK_Click(object sender, EventArgs e)
        {
            // The file name is the part of FileSource after its last '/', or all of it when there
            // is none, since LastIndexOf then returns -1; e.g. "files/setup.exe" opens setup.exe.
            // The form closes only if the start succeeds; any exception, including a null
            // FileSource before InitForm runs, is swallowed, and the prompt stays open.
            try
            {
                //打开本地更新文件夹里的软件安装包
                Process.Start(Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\GarteNiaUpdate\\" + FileSource.Substring(FileSource.LastIndexOf("/") + 1));
                this.Close();
            }
            catch { }
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 下载完成后初始化窗体内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void InitForm(object sender, EventArgs e)
        {
            // The as cast yields null for any other EventArgs type, and the next line would then
            // throw, so the event must be raised with a MyEventArgs.
            MyEventArgs arg = e as MyEventArgs; //获取下载完成后的事件对象
            labVersion.Text = "版本号：" + arg.Version; //获取从服务器上获取的版本号
            FileSource = arg.Source;        //获取从服务器上获取的下载地址
        }
    }
}
