using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BeltaRia
{
    public class frmProgressBar : Form
    {
        private ProgressBar progressBar1;

        private IContainer components = null;
        
        public frmProgressBar(string Title)
        {
            try{
            InitializeComponent();
            progressBar1.Minimum = 1;
            progressBar1.Maximum = 100;
            this.Text = Title;
            }
            catch
            {
            }
        }

        public void Progressupdate()
        {
            try
            {
                if (progressBar1.Value < 100)
                    progressBar1.Value += 1;
                else
                    progressBar1.Value = 1;
            }
            catch
            {
            }
        }

        private void frmProgressBar_Load(System.Object sender, System.EventArgs e)
        {
            CenterToScreen();
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if ((components != null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(0, 1);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(423, 23);
            this.progressBar1.TabIndex = 0;
            // 
            // frmProgressBar
            // 
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.ClientSize = new System.Drawing.Size(420, 26);
            this.ControlBox = false;
            this.Controls.Add(this.progressBar1);
            this.Name = "frmProgressBar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmProgressBar_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
