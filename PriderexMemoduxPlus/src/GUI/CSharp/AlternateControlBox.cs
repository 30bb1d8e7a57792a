/*
 * Draws a strip of three image buttons (minimize, restore, close) and reports clicks to the host
 * as events; it never acts on a window itself. The designer lays the buttons out as 20-pixel
 * squares in a 60 by 20 strip. The Resize handler keeps them square at the control's height and
 * places restore and close after minimize. Hover handlers swap each button's image for a
 * highlighted one and back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Priderex.MemoduxPlus.GUI.CSharp
{
    /// <stereotype>window function</stereotype>
    public class AlternateControlBox : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;

        #region Declare variables
        /// <summary>
        /// Constructor used to initialize buttons of the control box.
        /// </summary>
        public AlternateControlBox()
        {
            //This call is required by the Windows Form Designer.

            InitializeComponent();

            // The handler is attached after InitializeComponent, so the designer's size assignment
            // does not run it and the picture boxes exist when it first does.
            this.Resize += new EventHandler(AlternateControlBox_Resize);
        }

        private void AlternateControlBox_Resize(object sender, EventArgs e)
        {
            // Each box becomes a square whose side is the control's height, but the control's
            // width is left as is. All three boxes fit only when the control is at least three
            // heights wide; for example, height 30 gives boxes at x 0, 30 and 60, needing a width
            // of 90.
            m_pbClose.Size = new Size(this.Height, this.Height);
            m_pbMinimize.Size = new Size(this.Height, this.Height);
            m_pbRestore.Size = new Size(this.Height, this.Height);

            // Minimize stays at its designer position of (0, 0), so only restore and close move,
            // each to the right edge of the boxes before it.
            m_pbRestore.Location = new Point(m_pbMinimize.Width, 0);
            m_pbClose.Location = new Point(m_pbMinimize.Width + m_pbRestore.Width, 0);
        }
        #endregion

        #region Methodx
        /// <summary>
        /// Function is called upon minimize button click event.  Both minimize event
        /// and target object form must call this function.
        /// </summary>
        /// <param name="sender">N/A</param>
        /// <param name="e">N/A</param>
        private void m_buMinimize_Click(object sender, EventArgs e)
        {
            // The sender is this control, not the clicked picture box; with no subscriber the
            // click does nothing.
            if (MinimizeClick != null)
            {
                MinimizeClick(this,  new EventArgs());
            }
        }


        /// <summary>
        /// Function is called upon restore button click event.  Both restore  
        /// and target object form must call this function.
        /// </summary>
        /// <param name="sender">N/A</param>
        /// <param name="e">N/A</param>
        private void m_buRestore_Click(object sender, EventArgs e)
        {
            if (RestoreClick != null)
            {
                RestoreClick(this, new EventArgs());
            }
        }


        /// <summary>
        /// Function is called upon close button click event.  Both close event
        /// and target object form must call this function.
        /// </summary>
        /// <param name="sender">N/A</param>
        /// <param name="e">N/A</param>
        private void m_buClose_Click(object sender, EventArgs e)
        {
            // Closing is left entirely to the subscriber; the strip never touches the form it sits
            // on.
            if (CloseClick != null)
            {
                CloseClick(this, new EventArgs());
            }
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// The picture boxes belong to Controls and are released by the base call; the container
        /// check covers only designer components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_pbClose = new System.Windows.Forms.PictureBox();
            this.m_pbRestore = new System.Windows.Forms.PictureBox();
            this.m_pbMinimize = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbRestore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbMinimize)).BeginInit();
            this.SuspendLayout();
            // 
            // m_pbClose
            // 
            this.m_pbClose.BackColor = System.Drawing.Color.Transparent;
            this.m_pbClose.BackgroundImage = global::Priderex.MemoduxPlus.Properties.Resources.Close;
            this.m_pbClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_pbClose.Location = new System.Drawing.Point(40, 0);
            this.m_pbClose.Name = "m_pbClose";
            this.m_pbClose.Size = new System.Drawing.Size(20, 20);
            this.m_pbClose.TabIndex = 2;
            this.m_pbClose.TabStop = false;
            this.m_pbClose.MouseLeave += new System.EventHandler(this.m_pbClose_MouseLeave);
            this.m_pbClose.Click += new System.EventHandler(this.m_buClose_Click);
            this.m_pbClose.MouseEnter += new System.EventHandler(this.m_pbClose_MouseEnter);
            // 
            // m_pbRestore
            // 
            this.m_pbRestore.BackgroundImage = global::Priderex.MemoduxPlus.Properties.Resources.Restore;
            this.m_pbRestore.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_pbRestore.Location = new System.Drawing.Point(20, 0);
            this.m_pbRestore.Name = "m_pbRestore";
            this.m_pbRestore.Size = new System.Drawing.Size(20, 20);
            this.m_pbRestore.TabIndex = 1;
            this.m_pbRestore.TabStop = false;
            this.m_pbRestore.MouseLeave += new System.EventHandler(this.m_pbRestore_MouseLeave);
            this.m_pbRestore.Click += new System.EventHandler(this.m_buRestore_Click);
            this.m_pbRestore.MouseEnter += new System.EventHandler(this.m_pbRestore_MouseEnter);
            // 
            // m_pbMinimize
            // 
            this.m_pbMinimize.BackgroundImage = global::Priderex.MemoduxPlus.Properties.Resources.Minimize;
            this.m_pbMinimize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_pbMinimize.Location = new System.Drawing.Point(0, 0);
            this.m_pbMinimize.Name = "m_pbMinimize";
            this.m_pbMinimize.Size = new System.Drawing.Size(20, 20);
            this.m_pbMinimize.TabIndex = 0;
            this.m_pbMinimize.TabStop = false;
            this.m_pbMinimize.MouseLeave += new System.EventHandler(this.m_pbMinimize_MouseLeave);
            this.m_pbMinimize.Click += new System.EventHandler(this.m_buMinimize_Click);
            this.m_pbMinimize.MouseEnter += new System.EventHandler(this.m_pbMinimize_MouseEnter);
            // 
            // AlternateControlBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.m_pbClose);
            this.Controls.Add(this.m_pbRestore);
            this.Controls.Add(this.m_pbMinimize);
            this.Name = "AlternateControlBox";
            this.Size = new System.Drawing.Size(60, 20);
            ((System.ComponentModel.ISupportInitialize)(this.m_pbClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbRestore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbMinimize)).EndInit();
            this.ResumeLayout(false);

        }

        public delegate void MinimizeClickEventHandler(object sender, EventArgs e);
        /// <summary>
        /// These are the three buttons, left to right, whose images the hover handlers below swap.
        /// </summary>
        private System.Windows.Forms.PictureBox m_pbMinimize;
        private System.Windows.Forms.PictureBox m_pbRestore;
        private System.Windows.Forms.PictureBox m_pbClose;


        /// <summary>
        /// Occurs when the Minimize button is clicked.
        /// </summary>
        public event MinimizeClickEventHandler MinimizeClick;
        public delegate void RestoreClickEventHandler(object sender, EventArgs e);


        /// <summary>
        /// Occurs when the Restore button is clicked.
        /// </summary>
        public event RestoreClickEventHandler RestoreClick;
        public delegate void CloseClickEventHandler(object sender, EventArgs e);


        /// <summary>
        /// Occurs when the Close button is clicked
        /// </summary>
        public event CloseClickEventHandler CloseClick;
        #endregion

        private void m_pbMinimize_MouseEnter(object sender, System.EventArgs e)
        {
            // Each MouseEnter sets the _Over image and its MouseLeave restores the plain one, so
            // renaming a resource means changing both handlers and InitializeComponent.
            m_pbMinimize.BackgroundImage = global::Priderex.MemoduxPlus.Properties.Resources.Minimize_Over;
        }

        private void m_pbMinimize_MouseLeave(object sender, System.EventArgs e)
        {
            m_pbMinimize.BackgroundImage = global::Priderex.MemoduxPlus.Properties.Resources.Minimize;
        }

        private void m_pbRestore_MouseEnter(object sender, System.EventArgs e)
        {
            m_pbRestore.BackgroundImage = global::Priderex.MemoduxPlus.Properties.Resources.Restore_Over;
        }

        private void m_pbRestore_MouseLeave(object sender, System.EventArgs e)
        {
            m_pbRestore.BackgroundImage = global::Priderex.MemoduxPlus.Properties.Resources.Restore;
        }

        private void m_pbClose_MouseEnter(object sender, System.EventArgs e)
        {
            m_pbClose.BackgroundImage = global::Priderex.MemoduxPlus.Properties.Resources.Close_Over;
        }

        private void m_pbClose_MouseLeave(object sender, System.EventArgs e)
        {
            m_pbClose.BackgroundImage = global::Priderex.MemoduxPlus.Properties.Resources.Close;
        }
    }
}
