/*
 * Draws a custom title-bar strip of three picture buttons that minimize, maximize or restore, and
 * close the form that hosts it. Hover handlers tint a button and clear the tint on leave. The
 * click handlers act on ParentForm, so the control must sit on a form. IsMaxmized only swaps the
 * maximize icon; the click handler swaps the icon itself when it changes the window state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Media;

namespace WELMEZA
{
    public class FormControlBox : System.Windows.Forms.UserControl

    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox lblMinimize;
        private System.Windows.Forms.PictureBox lblMaximize;
        private System.Windows.Forms.PictureBox lblClose;

        #region Public Properties
        /// <summary>
        /// These three properties only toggle a button's visibility; a hidden button leaves its
        /// gap, because positions are fixed in InitializeComponent.
        /// </summary>
        [Category("Appearance"), Description("Gets or sets maximize button visibility")]
        public bool Maximize
        {
            get { return lblMaximize.Visible; }
            set { this.lblMaximize.Visible = value; }

        }
        [Category("Appearance"), Description("Gets or sets minimize button visibility")]
        public bool Minimize
        {
            get { return lblMinimize.Visible; }
            set { this.lblMinimize.Visible = value; }
        }
        [Category("Appearance"), Description("Gets or sets close button visibility")]
        public bool Close
        {
            get { return lblClose.Visible; }
            set { this.lblClose.Visible = value; }
        }
        private int _IsMaxmized;
        /// <summary>
        /// Value 2 shows the restore icon, and any other value shows the maximize icon; the window
        /// state itself is not changed.
        /// </summary>
        [Category("WindowState"), Description("Minmize and Max mized and also normal state")]
        public int IsMaxmized
        {
            get { return this._IsMaxmized; }
            set 
            { 
               
                _IsMaxmized = value;
                if (_IsMaxmized == 2)
                {
                    lblMaximize.Image = WELMEZA.Properties.Resources.restored;
                }
                else
                {
                    lblMaximize.Image = WELMEZA.Properties.Resources.max;
                }
            }
        }

        #endregion

        public FormControlBox()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
        }

        private void lblClose_MouseMove(object sender, MouseEventArgs e)
        {
            // Close turns red on hover; the other two buttons turn light gray.
            lblClose.BackColor = System.Drawing.Color.Red;
        }

        private void lblClose_MouseLeave(object sender, EventArgs e)
        {
            lblClose.BackColor = System.Drawing.Color.Transparent;
        }

        private void lblMaximize_MouseLeave(object sender, EventArgs e)
        {
            lblMaximize.BackColor = System.Drawing.Color.Transparent;
        }

        private void lblMaximize_MouseMove(object sender, MouseEventArgs e)
        {
            lblMaximize.BackColor = System.Drawing.Color.LightGray;
        }

        private void lblMinimize_MouseMove(object sender, MouseEventArgs e)
        {
            lblMinimize.BackColor = System.Drawing.Color.LightGray;
        }

        private void lblMinimize_MouseLeave(object sender, EventArgs e)
        {
            lblMinimize.BackColor = System.Drawing.Color.Transparent;
        }

        /// <summary>
        /// IsAppClose is set before Close, so code reacting to the parent's closing sees it.
        /// </summary>
        public void lblClose_Click(object sender, EventArgs e)
        {
            JEU_CONTROLS.Constants.IsAppClose = true;
            this.ParentForm.Close();
        }

        public void lblMaximize_Click(object sender, EventArgs e)
        {

            // Toggles between Maximized and Normal and swaps the icon to match; a Minimized parent
            // is left as it is.
            if (this.ParentForm.WindowState == FormWindowState.Maximized)
            {
                lblMaximize.Image = WELMEZA.Properties.Resources.max;
                this.ParentForm.WindowState = FormWindowState.Normal;
            }
            else if (this.ParentForm.WindowState == FormWindowState.Normal)
            {
                lblMaximize.Image = WELMEZA.Properties.Resources.restored;
                this.ParentForm.WindowState = FormWindowState.Maximized;
            }
            this.ParentForm.Show();
        }

        public void lblMinimize_Click(object sender, EventArgs e)
        {
            this.ParentForm.WindowState = FormWindowState.Minimized;
            this.ParentForm.Show();
        }

        private void FormControlBox_Load(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Three 23 by 26 buttons sit at x 1, 27 and 54 in an 80 by 26 control, each wired to its
        /// click, hover and leave handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMinimize = new System.Windows.Forms.PictureBox();
            this.lblMaximize = new System.Windows.Forms.PictureBox();
            this.lblClose = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.lblMinimize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMaximize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblClose)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMinimize
            // 
            this.lblMinimize.Image = WELMEZA.Properties.Resources.min;
            this.lblMinimize.InitialImage = WELMEZA.Properties.Resources.min;
            this.lblMinimize.Location = new System.Drawing.Point(1, 0);
            this.lblMinimize.Name = "lblMinimize";
            this.lblMinimize.Size = new System.Drawing.Size(23, 26);
            this.lblMinimize.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.lblMinimize.TabIndex = 0;
            this.lblMinimize.TabStop = false;
            this.lblMinimize.Click += new System.EventHandler(this.lblMinimize_Click);
            this.lblMinimize.MouseLeave += new System.EventHandler(this.lblMinimize_MouseLeave);
            this.lblMinimize.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblMinimize_MouseMove);
            // 
            // lblMaximize
            // 
            this.lblMaximize.Image = WELMEZA.Properties.Resources.max;
            this.lblMaximize.InitialImage = WELMEZA.Properties.Resources.max;
            this.lblMaximize.Location = new System.Drawing.Point(27, 0);
            this.lblMaximize.Name = "lblMaximize";
            this.lblMaximize.Size = new System.Drawing.Size(23, 26);
            this.lblMaximize.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.lblMaximize.TabIndex = 1;
            this.lblMaximize.TabStop = false;
            this.lblMaximize.Click += new System.EventHandler(this.lblMaximize_Click);
            this.lblMaximize.MouseLeave += new System.EventHandler(this.lblMaximize_MouseLeave);
            this.lblMaximize.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblMaximize_MouseMove);
            // 
            // lblClose
            // 
            this.lblClose.Image = WELMEZA.Properties.Resources.close;
            this.lblClose.InitialImage = WELMEZA.Properties.Resources.close;
            this.lblClose.Location = new System.Drawing.Point(54, 0);
            this.lblClose.Name = "lblClose";
            this.lblClose.Size = new System.Drawing.Size(23, 26);
            this.lblClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.lblClose.TabIndex = 2;
            this.lblClose.TabStop = false;
            this.lblClose.Click += new System.EventHandler(this.lblClose_Click);
            this.lblClose.MouseLeave += new System.EventHandler(this.lblClose_MouseLeave);
            this.lblClose.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblClose_MouseMove);
            // 
            // FormControlBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblClose);
            this.Controls.Add(this.lblMaximize);
            this.Controls.Add(this.lblMinimize);
            this.Name = "FormControlBox";
            this.Size = new System.Drawing.Size(80, 26);
            this.Load += new System.EventHandler(this.FormControlBox_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lblMinimize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMaximize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblClose)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
