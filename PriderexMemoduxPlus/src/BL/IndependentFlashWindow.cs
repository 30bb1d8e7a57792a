/*
 * Borderless window that hosts an embedded control inside a frame of eight image panels and paints
 * its own caption. The constructor places the hosted control at (8, 33), just inside the 33-pixel
 * top strip and the 8-pixel left border, and FlashSize sizes the window around it. Resizing
 * repositions the border panels, and the Text override redraws the caption in the top strip.
 * Dragging the top panels or the form itself moves the window through shared mouse-offset state.
 */
using System;
using Priderex.MemoduxPlus.GUI;
using System.Windows.Forms;
using System.Drawing;
using Priderex.MemoduxPlus.GUI.CSharp;
using Priderex.MemoduxPlus.Properties;
using Priderex.MemoduxPlus.Tools;

namespace Priderex.MemoduxPlus.BL {
    public abstract class IndependentFlashWindow : HelpSupportingForm {
        #region Instancevariables

        private static readonly Logger logger = Logger.getLogger(typeof(IndependentFlashWindow));

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Panel m_oTopLeftPanel;
        private System.Windows.Forms.Panel m_oTopPanel;
        private System.Windows.Forms.Panel m_oTopRightPanel;
        private System.Windows.Forms.Panel m_oLeftPanel;
        private System.Windows.Forms.Panel m_oRightPanel;
        private System.Windows.Forms.Panel m_oBottomLeftPanel;
        private System.Windows.Forms.Panel m_oBottomRightPanel;
        private System.Windows.Forms.Panel m_oBottomPanel;

        Font m_oFontMessage;
        string m_strCaption;
        StringFormat m_oFormatMessage;
        EmbeddedGUIControl m_oFlashControl;

        /// <summary>
        /// Offset from the mouse to the window location, captured on left button down and applied
        /// on each move while m_bIsMouseDown is set.
        /// </summary>
        Point m_oMouseOffset;
        bool m_bIsMouseDown = false;

        #endregion

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            if (disposing) {
                if (m_oFontMessage != null) m_oFontMessage.Dispose();
                if (m_oFormatMessage != null) m_oFormatMessage.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.m_oTopLeftPanel = new System.Windows.Forms.Panel();
            this.m_oTopRightPanel = new System.Windows.Forms.Panel();
            this.m_oLeftPanel = new System.Windows.Forms.Panel();
            this.m_oRightPanel = new System.Windows.Forms.Panel();
            this.m_oBottomLeftPanel = new System.Windows.Forms.Panel();
            this.m_oBottomRightPanel = new System.Windows.Forms.Panel();
            this.m_oBottomPanel = new System.Windows.Forms.Panel();
            this.m_oTopPanel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // m_oTopLeftPanel
            // 
            this.m_oTopLeftPanel.BackgroundImage = global::Priderex.MemoduxPlus.Properties.Resources.WindowBorder_TL;
            this.m_oTopLeftPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_oTopLeftPanel.Location = new System.Drawing.Point(0, 0);
            this.m_oTopLeftPanel.Name = "m_oTopLeftPanel";
            this.m_oTopLeftPanel.Size = new System.Drawing.Size(8, 33);
            this.m_oTopLeftPanel.TabIndex = 0;
            this.m_oTopLeftPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.IndependentFlashWindow_MouseDown);
            this.m_oTopLeftPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.IndependentFlashWindow_MouseMove);
            this.m_oTopLeftPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.IndependentFlashWindow_MouseUp);
            // 
            // m_oTopRightPanel
            // 
            this.m_oTopRightPanel.BackgroundImage = global::Priderex.MemoduxPlus.Properties.Resources.WindowBorder_TR;
            this.m_oTopRightPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_oTopRightPanel.Location = new System.Drawing.Point(392, 0);
            this.m_oTopRightPanel.Name = "m_oTopRightPanel";
            this.m_oTopRightPanel.Size = new System.Drawing.Size(8, 33);
            this.m_oTopRightPanel.TabIndex = 1;
            this.m_oTopRightPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.IndependentFlashWindow_MouseDown);
            this.m_oTopRightPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.IndependentFlashWindow_MouseMove);
            this.m_oTopRightPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.IndependentFlashWindow_MouseUp);
            // 
            // m_oLeftPanel
            // 
            this.m_oLeftPanel.BackgroundImage = global::Priderex.MemoduxPlus.Properties.Resources.WindowBorder_L;
            this.m_oLeftPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_oLeftPanel.Location = new System.Drawing.Point(0, 33);
            this.m_oLeftPanel.Name = "m_oLeftPanel";
            this.m_oLeftPanel.Size = new System.Drawing.Size(8, 159);
            this.m_oLeftPanel.TabIndex = 1;
            // 
            // m_oRightPanel
            // 
            this.m_oRightPanel.BackgroundImage = global::Priderex.MemoduxPlus.Properties.Resources.WindowBorder_R;
            this.m_oRightPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_oRightPanel.Location = new System.Drawing.Point(392, 33);
            this.m_oRightPanel.Name = "m_oRightPanel";
            this.m_oRightPanel.Size = new System.Drawing.Size(8, 159);
            this.m_oRightPanel.TabIndex = 2;
            // 
            // m_oBottomLeftPanel
            // 
            this.m_oBottomLeftPanel.BackgroundImage = global::Priderex.MemoduxPlus.Properties.Resources.WindowBorder_BL;
            this.m_oBottomLeftPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_oBottomLeftPanel.Location = new System.Drawing.Point(0, 192);
            this.m_oBottomLeftPanel.Name = "m_oBottomLeftPanel";
            this.m_oBottomLeftPanel.Size = new System.Drawing.Size(8, 8);
            this.m_oBottomLeftPanel.TabIndex = 1;
            // 
            // m_oBottomRightPanel
            // 
            this.m_oBottomRightPanel.BackgroundImage = global::Priderex.MemoduxPlus.Properties.Resources.WindowBorder_BR;
            this.m_oBottomRightPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_oBottomRightPanel.Location = new System.Drawing.Point(392, 192);
            this.m_oBottomRightPanel.Name = "m_oBottomRightPanel";
            this.m_oBottomRightPanel.Size = new System.Drawing.Size(8, 8);
            this.m_oBottomRightPanel.TabIndex = 2;
            // 
            // m_oBottomPanel
            // 
            this.m_oBottomPanel.BackgroundImage = global::Priderex.MemoduxPlus.Properties.Resources.WindowBorder_B;
            this.m_oBottomPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_oBottomPanel.Location = new System.Drawing.Point(8, 192);
            this.m_oBottomPanel.Name = "m_oBottomPanel";
            this.m_oBottomPanel.Size = new System.Drawing.Size(384, 8);
            this.m_oBottomPanel.TabIndex = 2;
            // 
            // m_oTopPanel
            // 
            this.m_oTopPanel.BackgroundImage = global::Priderex.MemoduxPlus.Properties.Resources.WindowBorder_T;
            this.m_oTopPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_oTopPanel.Location = new System.Drawing.Point(8, 0);
            this.m_oTopPanel.Name = "m_oTopPanel";
            this.m_oTopPanel.Size = new System.Drawing.Size(384, 33);
            this.m_oTopPanel.TabIndex = 1;
            this.m_oTopPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.IndependentFlashWindow_MouseDown);
            this.m_oTopPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.IndependentFlashWindow_MouseMove);
            this.m_oTopPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.m_oTopPanel_Paint);
            this.m_oTopPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.IndependentFlashWindow_MouseUp);
            // 
            // IndependentFlashWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(400, 200);
            this.Controls.Add(this.m_oBottomPanel);
            this.Controls.Add(this.m_oBottomRightPanel);
            this.Controls.Add(this.m_oBottomLeftPanel);
            this.Controls.Add(this.m_oRightPanel);
            this.Controls.Add(this.m_oLeftPanel);
            this.Controls.Add(this.m_oTopRightPanel);
            this.Controls.Add(this.m_oTopPanel);
            this.Controls.Add(this.m_oTopLeftPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "IndependentFlashWindow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "IndependentFlashWindow";
            this.Resize += new System.EventHandler(this.IndependentFlashWindow_Resize);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.IndependentFlashWindow_MouseUp);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.IndependentFlashWindow_MouseMove);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.IndependentFlashWindow_MouseDown);
            this.ResumeLayout(false);

        }
        #endregion

        #region Constructor
        public IndependentFlashWindow(EmbeddedGUIControl oFlashControl) {
            InitializeComponent();

            m_oFlashControl = oFlashControl;
            m_oFlashControl.Location = new Point(8, 33);
            this.Controls.Add(m_oFlashControl);

            m_oFontMessage = new Font("FelixPalatino", 14, FontStyle.Italic, GraphicsUnit.Point);

            m_oFormatMessage = new StringFormat();
            m_oFormatMessage.Alignment = StringAlignment.Near;
            m_oFormatMessage.LineAlignment = StringAlignment.Near;
            m_oFormatMessage.FormatFlags = StringFormatFlags.FitBlackBox | StringFormatFlags.LineLimit;

            this.GotFocus += new EventHandler(IndependentFlashWindow_GotFocus);
        }
        #endregion

        #region Properties
        public Size FlashSize {
            get {
                return m_oFlashControl.Size;
            }
            set {
                m_oFlashControl.Size = value;
                // Adds the border thickness, 8 left plus 8 right and 33 top plus 8 bottom; e.g. a
                // 500 x 400 control gives a 516 x 441 window.
                this.Size = new Size(value.Width + 16, value.Height + 41);
            }
        }

        public override string Text {
            get {
                return m_strCaption;
            }
            set {
                // Assignments made before InitializeComponent has created the top panel are
                // dropped, and the caption stays unchanged; afterwards the panel is invalidated so
                // its Paint handler draws the new text.
                if(m_oTopPanel != null) {
                    m_strCaption = value;
                    m_oTopPanel.Invalidate();
                }
            }
        }

        public EmbeddedGUIControl EmbeddedGUIControl {
            get {
                return m_oFlashControl;
            }
            set {
                this.Controls.Remove(m_oFlashControl);
                m_oFlashControl = value;
                m_oFlashControl.Location = new Point(8, 33);
                this.Controls.Add(m_oFlashControl);
            }
        }
        #endregion

        #region Eventhandler
        void IndependentFlashWindow_GotFocus(object sender, EventArgs e) {
            // Passes focus straight on to the hosted control so keyboard input reaches it.
            this.EmbeddedGUIControl.Focus();
        }

        #region Mouse events
        private void IndependentFlashWindow_MouseDown(object sender, MouseEventArgs e) {
            if(e.Button == MouseButtons.Left) {
                // The offset is the window location minus the click position in screen coordinates;
                // e.X and e.Y are relative to whichever panel or form raised the event, so they are
                // converted to screen coordinates first.
                Point oScreenPoint = ((Control)sender).PointToScreen(e.Location);
                int iOffsetX = this.Left - oScreenPoint.X;
                int iOffsetY = this.Top - oScreenPoint.Y;
                m_oMouseOffset = new Point(iOffsetX, iOffsetY);
                m_bIsMouseDown = true;
            }
        }

        private void IndependentFlashWindow_MouseUp(object sender, MouseEventArgs e) {
            if(e.Button == MouseButtons.Left) {
                m_bIsMouseDown = false;
            }
        }

        private void IndependentFlashWindow_MouseMove(object sender, MouseEventArgs e) {
            if(m_bIsMouseDown) {
                Point oPosition = Control.MousePosition;
                // Control.MousePosition is in screen coordinates, so adding the stored offset
                // yields the new window location.
                oPosition.Offset(m_oMouseOffset.X, m_oMouseOffset.Y);
                this.Location = oPosition;
            }
        }
        #endregion

        void IndependentFlashWindow_Resize(object sender, EventArgs e) {
            SetBorderLocations();
        }

        private void m_oTopPanel_Paint(object sender, PaintEventArgs e) {
            // The caption is drawn in white inside a 20-pixel-high box starting 10 pixels in and 8
            // down, using the line-limited format set up in the constructor.
            e.Graphics.DrawString(m_strCaption, m_oFontMessage, Brushes.White, new RectangleF(10, 8, m_oTopPanel.Width - 20, 20), m_oFormatMessage);
        }
        #endregion

        #region Methods for visual arrangement
        private void SetBorderLocations() {
            // Top and bottom strips span between the 8-pixel corners (Width - 16), and the side
            // strips span between the top strip and the bottom border (Height - 41). For the
            // designer's 400 x 200 this gives 384 and 159, the sizes set in InitializeComponent.
            m_oTopPanel.Size = new Size(this.Width - 16, m_oTopPanel.Height);
            m_oBottomPanel.Size = new Size(this.Width - 16, m_oBottomPanel.Height);
            m_oLeftPanel.Size = new Size(m_oLeftPanel.Width, this.Height - 41);
            m_oRightPanel.Size = new Size(m_oRightPanel.Width, this.Height - 41);

            // Right and bottom panels follow the current edges, each 8 pixels in from them.
            m_oTopRightPanel.Location = new Point(this.Width - 8, 0);
            m_oRightPanel.Location = new Point(this.Width - 8, 33);
            m_oBottomLeftPanel.Location = new Point(0, this.Height - 8);
            m_oBottomPanel.Location = new Point(8, this.Height - 8);
            m_oBottomRightPanel.Location = new Point(this.Width - 8, this.Height - 8);
        }
        #endregion
    }
}
