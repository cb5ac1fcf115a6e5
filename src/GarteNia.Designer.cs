namespace GarteNia
{
    partial class GarteNia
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GarteNia));
            this.SuspendLayout();
            // 
            // GarteNia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "GarteNia";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "星光影院飞屏助手";
            this.Load += new System.EventHandler(this.GarteNia_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.GarteNia_FormClosed);
            this.ResumeLayout(false);

        }
    }
}
