/*
 * Shows a modal, custom-drawn replacement for the standard message box and returns which of its
 * buttons closed it. A static Show call builds a fresh form, positions it near the owner, and
 * stores the text, caption, button set and icon in static fields before calling ShowDialog. The
 * Load and Paint handlers read those fields to pick the icon, decide how many picture-box buttons
 * to show and where, and draw every label themselves. Clicks and the Enter and Escape keys write a
 * static result and close the form, and Show then returns that result. The top 30-pixel strip
 * works as a drag handle.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Priderex.MemoduxPlus.GUI.CSharp
{
    /// <summary>
    /// Borderless form whose three picture boxes act as buttons, swapping their background images
    /// on press, hover and release.
    /// </summary>
    public class MDMessageBox : Form
    {
        #region Felder

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox m_GBMessageType;
        private System.Windows.Forms.PictureBox m_PBButton1;
        private System.Windows.Forms.PictureBox m_PBButton2;
        private System.Windows.Forms.PictureBox m_PBButton3;
        private System.Windows.Forms.PictureBox m_PBIcon;

        /// <summary>
        /// These static fields carry the arguments of the current Show call to the instance's Load
        /// and Paint handlers, so only one dialog's values exist at a time and a new Show
        /// overwrites them.
        /// </summary>
        private static string s_strText;
        private static string s_strCaption;
        private static MessageBoxButtons s_oButtons;
        private static MessageBoxIcon s_oIcon;
        private static StringFormat s_oFormatButton;
        private static StringFormat s_oFormatMessage;
        private static Font s_oFontButton;
        private static Font s_oFontMessage;
        private static DialogResult s_oDialogResult;

        /// <summary>
        /// Holds the most recently created dialog; each Show call replaces it.
        /// </summary>
        private static MDMessageBox s_oMB = null;

        /// <summary>
        /// Hover flags per button, set on MouseEnter and cleared on MouseLeave, so that MouseUp can
        /// choose between the hover image and the plain image.
        /// </summary>
        bool m_bMouseOverButton1 = false;
        bool m_bMouseOverButton2 = false;
        bool m_bMouseOverButton3 = false;

        /// <summary>
        /// Number of visible buttons (1 to 3), derived from the button set in Load; it stays 0 for
        /// any value the Load switch does not list.
        /// </summary>
        int m_iButtonCount = 0;

        /// <summary>
        /// Offset added to the screen cursor position while dragging to get the new form location;
        /// set on MouseDown inside the title strip.
        /// </summary>
        Point m_oMouseOffset = new Point(0, 0);
        /// <summary>
        /// True between a left MouseDown in the title strip and the next left MouseUp; MouseMove
        /// moves the form only while it is set.
        /// </summary>
        bool m_bIsMouseDown = false;

        #endregion Felder

        #region Wichtige Methoden

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed 440 by 210 layout and wires every event handler. The designer positions
        /// of the three buttons are only starting points, because Load recomputes their X
        /// coordinates, and the group box title and icon set here are replaced in Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_GBMessageType = new System.Windows.Forms.GroupBox();
            this.m_PBIcon = new System.Windows.Forms.PictureBox();
            this.m_PBButton3 = new System.Windows.Forms.PictureBox();
            this.m_PBButton2 = new System.Windows.Forms.PictureBox();
            this.m_PBButton1 = new System.Windows.Forms.PictureBox();
            this.m_GBMessageType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_PBIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_PBButton3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_PBButton2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_PBButton1)).BeginInit();
            this.SuspendLayout();
            // 
            // m_GBMessageType
            // 
            this.m_GBMessageType.Controls.Add(this.m_PBIcon);
            this.m_GBMessageType.Font = new System.Drawing.Font("FelixPalatino", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_GBMessageType.Location = new System.Drawing.Point(12, 35);
            this.m_GBMessageType.Name = "m_GBMessageType";
            this.m_GBMessageType.Size = new System.Drawing.Size(416, 120);
            this.m_GBMessageType.TabIndex = 1;
            this.m_GBMessageType.TabStop = false;
            this.m_GBMessageType.Text = "Fehler";
            this.m_GBMessageType.Paint += new System.Windows.Forms.PaintEventHandler(this.MDMessageBoxGB_Paint);
            // 
            // m_PBIcon
            // 
            this.m_PBIcon.BackgroundImage = global::Priderex.MemoduxPlus.Properties.Resources.Error;
            this.m_PBIcon.Location = new System.Drawing.Point(6, 24);
            this.m_PBIcon.Name = "m_PBIcon";
            this.m_PBIcon.Size = new System.Drawing.Size(48, 48);
            this.m_PBIcon.TabIndex = 0;
            this.m_PBIcon.TabStop = false;
            // 
            // m_PBButton3
            // 
            this.m_PBButton3.BackgroundImage = global::Priderex.MemoduxPlus.Properties.Resources.ButtonUp;
            this.m_PBButton3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_PBButton3.Location = new System.Drawing.Point(279, 165);
            this.m_PBButton3.Name = "m_PBButton3";
            this.m_PBButton3.Size = new System.Drawing.Size(114, 34);
            this.m_PBButton3.TabIndex = 4;
            this.m_PBButton3.TabStop = false;
            this.m_PBButton3.MouseLeave += new System.EventHandler(this.m_PBButton_MouseLeave);
            this.m_PBButton3.Click += new System.EventHandler(this.m_PBButton3_Click);
            this.m_PBButton3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_PBButton_MouseDown);
            this.m_PBButton3.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PBButton3_Paint);
            this.m_PBButton3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PBButton3_MouseUp);
            this.m_PBButton3.MouseEnter += new System.EventHandler(this.m_PBButton_MouseEnter);
            // 
            // m_PBButton2
            // 
            this.m_PBButton2.BackgroundImage = global::Priderex.MemoduxPlus.Properties.Resources.ButtonUp;
            this.m_PBButton2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_PBButton2.Location = new System.Drawing.Point(159, 165);
            this.m_PBButton2.Name = "m_PBButton2";
            this.m_PBButton2.Size = new System.Drawing.Size(114, 34);
            this.m_PBButton2.TabIndex = 3;
            this.m_PBButton2.TabStop = false;
            this.m_PBButton2.MouseLeave += new System.EventHandler(this.m_PBButton_MouseLeave);
            this.m_PBButton2.Click += new System.EventHandler(this.m_PBButton2_Click);
            this.m_PBButton2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_PBButton_MouseDown);
            this.m_PBButton2.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PBButton2_Paint);
            this.m_PBButton2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PBButton2_MouseUp);
            this.m_PBButton2.MouseEnter += new System.EventHandler(this.m_PBButton_MouseEnter);
            // 
            // m_PBButton1
            // 
            this.m_PBButton1.BackgroundImage = global::Priderex.MemoduxPlus.Properties.Resources.ButtonUp;
            this.m_PBButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_PBButton1.Location = new System.Drawing.Point(39, 165);
            this.m_PBButton1.Name = "m_PBButton1";
            this.m_PBButton1.Size = new System.Drawing.Size(114, 34);
            this.m_PBButton1.TabIndex = 2;
            this.m_PBButton1.TabStop = false;
            this.m_PBButton1.MouseLeave += new System.EventHandler(this.m_PBButton_MouseLeave);
            this.m_PBButton1.Click += new System.EventHandler(this.m_PBButton1_Click);
            this.m_PBButton1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_PBButton_MouseDown);
            this.m_PBButton1.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PBButton1_Paint);
            this.m_PBButton1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PBButton1_MouseUp);
            this.m_PBButton1.MouseEnter += new System.EventHandler(this.m_PBButton_MouseEnter);
            // 
            // MDMessageBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImage = global::Priderex.MemoduxPlus.Properties.Resources.MessageBoxBG;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(440, 210);
            this.Controls.Add(this.m_PBButton3);
            this.Controls.Add(this.m_PBButton2);
            this.Controls.Add(this.m_PBButton1);
            this.Controls.Add(this.m_GBMessageType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MDMessageBox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Load += new System.EventHandler(this.MDMessageBox_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.MDMessageBox_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MDMessageBox_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MDMessageBox_MouseUp);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MDMessageBox_KeyPress);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MDMessageBox_MouseMove);
            this.m_GBMessageType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_PBIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_PBButton3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_PBButton2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_PBButton1)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Private, so instances come only from Show. Each construction reassigns the shared static
        /// fonts and string formats.
        /// </summary>
        private MDMessageBox()
        {
            InitializeComponent();

            // Centred both ways, used for the labels drawn onto the button images.
            if (s_oFormatButton != null) s_oFormatButton.Dispose();
            if (s_oFormatMessage != null) s_oFormatMessage.Dispose();
            if (s_oFontButton != null) s_oFontButton.Dispose();
            if (s_oFontMessage != null) s_oFontMessage.Dispose();
            s_oFormatButton = new StringFormat();
            s_oFormatButton.Alignment = StringAlignment.Center;
            s_oFormatButton.LineAlignment = StringAlignment.Center;

            s_oFormatMessage = new StringFormat();
            s_oFormatMessage.Alignment = StringAlignment.Near;
            s_oFormatMessage.LineAlignment = StringAlignment.Near;
            // Top-left aligned; LineLimit draws only lines that fit completely in the layout
            // rectangle, so overlong message text is cut off at the last whole line.
            s_oFormatMessage.FormatFlags = StringFormatFlags.FitBlackBox | StringFormatFlags.LineLimit;

            s_oFontButton = new Font("FelixPalatino", 14, FontStyle.Italic, GraphicsUnit.Point);
            s_oFontMessage = new Font("FelixPalatino", 14, FontStyle.Regular, GraphicsUnit.Point);

            // Keeps the dialog above other windows, and the Shown handler raises it once more
            // after it first appears.
            TopMost = true;
            Shown += new EventHandler(MDMessageBox_Shown);
        }
        private void MDMessageBox_Shown(object sender, EventArgs e)
        {
            this.BringToFront();
        }
        /// <summary>
        /// Displays a message box with specified text.
        /// </summary>
        public static DialogResult Show(String text)
        {
            // All the shorter overloads fill in no owner, an empty caption, a single OK button or
            // no icon, and forward to the full overload.
            return Show(null, text, "", MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        /// <summary>
        /// Displays a message box in front of the specified object and with the specified text.
        /// </summary>
        public static DialogResult Show(IWin32Window owner, String text)
        {
            return Show(owner, text, "", MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        /// <summary>
        /// Displays a message box with the specified text and caption.
        /// </summary>
        public static DialogResult Show(String text, String caption)
        {
            return Show(null, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        /// <summary>
        /// Displays a message box in front of the specified object and with the specified text and caption.
        /// </summary>
        public static DialogResult Show(IWin32Window owner, String text, String caption)
        {
            return Show(owner, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        /// <summary>
        /// Displays a message box with the specified text, caption, and buttons.
        /// </summary>
        public static DialogResult Show(String text, String caption, MessageBoxButtons buttons)
        {
            return Show(null, text, caption, buttons, MessageBoxIcon.None);
        }

        /// <summary>
        /// Displays a message box in front of the specified object and with the specified text, caption, and buttons.
        /// </summary>
        public static DialogResult Show(IWin32Window owner, String text, String caption, MessageBoxButtons buttons)
        {
            return Show(owner, text, caption, buttons, MessageBoxIcon.None);
        }

        /// <summary>
        /// Displays a message box with the specified text, caption, buttons, and icon.
        /// </summary>
        public static DialogResult Show(String text, String caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(null, text, caption, buttons, icon);
        }
        /// <summary>
        /// Displays a message box in front of the specified object and with the specified text, caption, buttons, and icon.
        /// </summary>
        public static DialogResult Show(IWin32Window owner, String text, String caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // A new form is built for every call; the static fields are filled afterwards but
            // before ShowDialog, which is where Load runs, so Load always sees this call's values.
            s_oMB = new MDMessageBox();
            // Owner-relative placement happens only when the owner is a Form that has a Parent;
            // the casts require owner to be a Form. A top-level owner without a parent falls
            // through to screen centring.
            if (owner != null && ((Form)owner).Parent != null)
            {
                Point oP = ((Form)owner).Location;
                oP = ((Form)owner).Parent.PointToScreen(oP);
                Size oS = ((Form)owner).Size;
                // The window whose minimized state is checked is the owner's grandparent when one
                // exists, otherwise the owner itself.
                Form fMain = (((Form)owner).Parent.Parent != null) ? (Form)((Form)owner).Parent.Parent : (Form)owner;

                // When that window is minimized, centring on the owner would put the dialog
                // off-screen, so it centres on the screen instead.
                if (fMain.WindowState == FormWindowState.Minimized)
                {
                    s_oMB.StartPosition = FormStartPosition.CenterScreen;
                    s_oMB.TopMost = true;
                }
                else
                {
                    s_oMB.StartPosition = FormStartPosition.Manual;
                    // Centres the dialog over the owner's screen rectangle. Example: owner at
                    // screen (100, 50) with size 800 by 600 and a 440 by 210 dialog gives X = 100
                    // + (400 − 220) = 280 and Y = 50 + (300 − 105) = 245.
                    s_oMB.Location = new Point(oP.X + (oS.Width / 2 - s_oMB.Width / 2), oP.Y + (oS.Height / 2 - s_oMB.Height / 2));
                }
            }
            else
            {
                s_oMB.StartPosition = FormStartPosition.CenterScreen;
            }
            // Stored statically because the Load and Paint handlers read these values rather than
            // receiving them as arguments.
            s_strText = text;
            s_strCaption = caption;
            s_oButtons = buttons;
            s_oIcon = icon;

            // The window text is set, but the caption visible on the borderless form is the one
            // drawn by MDMessageBox_Paint.
            s_oMB.Text = s_strCaption;
            DialogResult = DialogResult.Cancel;

            // Blocks until the form closes through a button click or a key.
            if (owner != null)
            {
                s_oMB.ShowDialog(owner);
            }
            else
            {
                s_oMB.ShowDialog();
            }
            s_oMB.Dispose();
            // Reads the static DialogResult property, which the click handlers set; it is not the
            // Form's own DialogResult.
            return DialogResult;
        }

        /// <summary>
        /// Runs inside ShowDialog and turns the static icon and button settings into control state
        /// before the first paint.
        /// </summary>
        private void MDMessageBox_Load(object sender, EventArgs e)
        {

            // Warning, Error, Stop and Asterisk are aliases of Exclamation, Hand and Information,
            // so they share these cases. None hides the picture box, and the message painter then
            // starts the text further left.
            switch (s_oIcon)
            {
                case MessageBoxIcon.Exclamation:
                    m_PBIcon.Visible = true;
                    m_PBIcon.BackgroundImage = global::Priderex.MemoduxPlus.Properties.Resources.Warning;
                    break;
                case MessageBoxIcon.Information:
                    m_PBIcon.Visible = true;
                    m_PBIcon.BackgroundImage = global::Priderex.MemoduxPlus.Properties.Resources.Info;
                    break;
                case MessageBoxIcon.Hand:
                    m_PBIcon.Visible = true;
                    m_PBIcon.BackgroundImage = global::Priderex.MemoduxPlus.Properties.Resources.Error;
                    break;
                case MessageBoxIcon.None:
                    m_PBIcon.Visible = false;
                    break;
                case MessageBoxIcon.Question:
                    m_PBIcon.Visible = true;
                    m_PBIcon.BackgroundImage = global::Priderex.MemoduxPlus.Properties.Resources.question;
                    break;
            }
            // Clears the designer title so the group box shows only its frame, with the message
            // painted inside it.
            m_GBMessageType.Text = "";

            switch (s_oButtons)
            {
                case MessageBoxButtons.OK:
                    m_iButtonCount = 1;
                    break;
                case MessageBoxButtons.OKCancel:
                    m_iButtonCount = 2;
                    break;
                case MessageBoxButtons.RetryCancel:
                    m_iButtonCount = 2;
                    break;
                case MessageBoxButtons.YesNo:
                    m_iButtonCount = 2;
                    break;
                case MessageBoxButtons.AbortRetryIgnore:
                    m_iButtonCount = 3;
                    break;
                case MessageBoxButtons.YesNoCancel:
                    m_iButtonCount = 3;
                    break;
            }

            // Button X positions are computed from the form width, 440 pixels, with each button
            // 114 pixels wide; Y keeps the designer value.
            switch (m_iButtonCount)
            {
                // Button 1 sichtbar
                case 1:
                    m_PBButton1.Visible = true;
                    m_PBButton2.Visible = false;
                    m_PBButton3.Visible = false;
                    // A single button is centred: 220 − 57 = 163.
                    m_PBButton1.Location = new Point(Width / 2 - m_PBButton1.Width / 2, m_PBButton1.Location.Y);
                    break;
                // Button 1 und 2 sichtbar
                case 2:
                    m_PBButton1.Visible = true;
                    m_PBButton2.Visible = true;
                    m_PBButton3.Visible = false;
                    // Two buttons sit 5 pixels either side of the centre line: button 1 at 220 −
                    // 114 − 5 = 101 and button 2 at 225, leaving a 10-pixel gap.
                    m_PBButton1.Location = new Point(Width / 2 - m_PBButton1.Width - 5, m_PBButton1.Location.Y);
                    m_PBButton2.Location = new Point(Width / 2 + 5, m_PBButton2.Location.Y);
                    break;
                // Alle Buttons sichtbar
                case 3:
                    m_PBButton1.Visible = true;
                    m_PBButton2.Visible = true;
                    m_PBButton3.Visible = true;

                    // With three buttons, button 1 is centred at 163, button 2 goes to its left at
                    // 220 − 57 − 114 − 5 = 44, and button 3 goes to its right at 220 + 57 + 5 =
                    // 282. On screen the order is therefore button 2, button 1, button 3.
                    m_PBButton1.Location = new Point(Width / 2 - m_PBButton1.Width / 2, m_PBButton1.Location.Y);
                    m_PBButton2.Location = new Point(Width / 2 - m_PBButton1.Width / 2 - m_PBButton1.Width - 5, m_PBButton2.Location.Y);
                    m_PBButton3.Location = new Point(Width / 2 + m_PBButton1.Width / 2 + 5, m_PBButton3.Location.Y);
                    break;
            }
        }

        /// <summary>
        /// Draws the message inside the group box, since the box's own text is cleared in Load.
        /// </summary>
        private void MDMessageBoxGB_Paint(object sender, PaintEventArgs e)
        {
            int iPos = 5;
            if (s_oIcon == MessageBoxIcon.None)
            {
                iPos = 5;
            }
            else
            {
                // Starts text at 60 pixels so it clears the 48-pixel icon placed at X = 6.
                iPos = 60;
            }
            // The layout rectangle is the group box minus its margins. With an icon it is 416 − 60
            // − 5 = 351 pixels wide and 120 − 25 = 95 pixels high, starting below the frame's top
            // edge.
            e.Graphics.DrawString(s_strText, s_oFontMessage, Brushes.White, new RectangleF(iPos, 20, m_GBMessageType.Width - iPos - 5, m_GBMessageType.Height - 25), s_oFormatMessage);
        }

        /// <summary>
        /// Draws the caption into the top strip of the form background, the same strip that the
        /// mouse handlers use for dragging.
        /// </summary>
        private void MDMessageBox_Paint(object sender, PaintEventArgs e)
        {
            // The rectangle is 24 pixels high, so with LineLimit a caption longer than one line
            // shows only its first line.
            e.Graphics.DrawString(s_strCaption, s_oFontButton, Brushes.White, new RectangleF(10, 8, Width - 20, 24), s_oFormatMessage);
        }

        /// <summary>
        /// Each button's Paint handler draws its German label from the static button set, on top of
        /// whichever background image is current. Button sets not listed in a switch leave that
        /// button unlabelled.
        /// </summary>
        private void m_PBButton1_Paint(object sender, PaintEventArgs e)
        {
            switch (s_oButtons)
            {
                case MessageBoxButtons.OK:
                case MessageBoxButtons.OKCancel:
                    e.Graphics.DrawString("OK", s_oFontButton, Brushes.Black, new RectangleF(0, 2, m_PBButton1.Width, m_PBButton1.Height - 2), s_oFormatButton);
                    break;
                case MessageBoxButtons.YesNo:
                case MessageBoxButtons.YesNoCancel:
                    e.Graphics.DrawString("Ja", s_oFontButton, Brushes.Black, new RectangleF(0, 2, m_PBButton1.Width, m_PBButton1.Height - 2), s_oFormatButton);
                    break;
                case MessageBoxButtons.AbortRetryIgnore:
                    e.Graphics.DrawString("Abbrechen", s_oFontButton, Brushes.Black, new RectangleF(0, 2, m_PBButton1.Width, m_PBButton1.Height - 2), s_oFormatButton);
                    break;
                case MessageBoxButtons.RetryCancel:
                    e.Graphics.DrawString("Wiederholen", s_oFontButton, Brushes.Black, new RectangleF(0, 2, m_PBButton1.Width, m_PBButton1.Height - 2), s_oFormatButton);
                    break;

            }

        }

        /// <summary>
        /// Button 2 carries the second choice: Abbrechen for OK/Cancel and Retry/Cancel, Nein for
        /// the yes/no sets, Wiederholen for Abort/Retry/Ignore. The label rectangle uses button 1's
        /// size, which matches at 114 by 34.
        /// </summary>
        private void m_PBButton2_Paint(object sender, PaintEventArgs e)
        {
            switch (s_oButtons)
            {
                case MessageBoxButtons.OKCancel:
                case MessageBoxButtons.RetryCancel:
                    e.Graphics.DrawString("Abbrechen", s_oFontButton, Brushes.Black, new RectangleF(0, 2, m_PBButton1.Width, m_PBButton1.Height - 2), s_oFormatButton);
                    break;
                case MessageBoxButtons.YesNo:
                case MessageBoxButtons.YesNoCancel:
                    e.Graphics.DrawString("Nein", s_oFontButton, Brushes.Black, new RectangleF(0, 2, m_PBButton1.Width, m_PBButton1.Height - 2), s_oFormatButton);
                    break;
                case MessageBoxButtons.AbortRetryIgnore:
                    e.Graphics.DrawString("Wiederholen", s_oFontButton, Brushes.Black, new RectangleF(0, 2, m_PBButton1.Width, m_PBButton1.Height - 2), s_oFormatButton);
                    break;
            }
        }

        /// <summary>
        /// Button 3 is visible only for the two three-button sets, so only those are handled.
        /// </summary>
        private void m_PBButton3_Paint(object sender, PaintEventArgs e)
        {
            switch (s_oButtons)
            {
                case MessageBoxButtons.YesNoCancel:
                    e.Graphics.DrawString("Abbrechen", s_oFontButton, Brushes.Black, new RectangleF(0, 2, m_PBButton1.Width, m_PBButton1.Height - 2), s_oFormatButton);
                    break;
                case MessageBoxButtons.AbortRetryIgnore:
                    e.Graphics.DrawString("Ignorieren", s_oFontButton, Brushes.Black, new RectangleF(0, 2, m_PBButton1.Width, m_PBButton1.Height - 2), s_oFormatButton);
                    break;
            }
        }

        /// <summary>
        /// Maps the first button to the result that matches the button set, writes it to the static
        /// property and closes the form, which ends ShowDialog in Show.
        /// </summary>
        private void m_PBButton1_Click(object sender, EventArgs e)
        {
            switch (s_oButtons)
            {
                case MessageBoxButtons.OK:
                    DialogResult = DialogResult.OK;
                    break;
                case MessageBoxButtons.OKCancel:
                    DialogResult = DialogResult.OK;
                    break;
                case MessageBoxButtons.RetryCancel:
                    DialogResult = DialogResult.Retry;
                    break;
                case MessageBoxButtons.YesNo:
                    DialogResult = DialogResult.Yes;
                    break;
                case MessageBoxButtons.AbortRetryIgnore:
                    DialogResult = DialogResult.Abort;
                    break;
                case MessageBoxButtons.YesNoCancel:
                    DialogResult = DialogResult.Yes;
                    break;
            }
            // Close ends the modal loop, and Show then reads the static result that was just
            // written.
            Close();
        }

        /// <summary>
        /// Maps the second button to Cancel, No or Retry depending on the set.
        /// </summary>
        private void m_PBButton2_Click(object sender, EventArgs e)
        {
            switch (s_oButtons)
            {
                case MessageBoxButtons.OKCancel:
                    DialogResult = DialogResult.Cancel;
                    break;
                case MessageBoxButtons.RetryCancel:
                    DialogResult = DialogResult.Cancel;
                    break;
                case MessageBoxButtons.YesNo:
                    DialogResult = DialogResult.No;
                    break;
                case MessageBoxButtons.AbortRetryIgnore:
                    DialogResult = DialogResult.Retry;
                    break;
                case MessageBoxButtons.YesNoCancel:
                    DialogResult = DialogResult.No;
                    break;
            }
            Close();
        }

        /// <summary>
        /// Maps the third button to Ignore or Cancel for the two three-button sets.
        /// </summary>
        private void m_PBButton3_Click(object sender, EventArgs e)
        {
            switch (s_oButtons)
            {
                case MessageBoxButtons.AbortRetryIgnore:
                    DialogResult = DialogResult.Ignore;
                    break;
                case MessageBoxButtons.YesNoCancel:
                    DialogResult = DialogResult.Cancel;
                    break;
            }
            Close();
        }

        /// <summary>
        /// Shared by all three buttons: shows the pressed image while the mouse is held down.
        /// </summary>
        private void m_PBButton_MouseDown(object sender, MouseEventArgs e)
        {
            ((PictureBox)sender).BackgroundImage = global::Priderex.MemoduxPlus.Properties.Resources.ButtonDown;
        }

        /// <summary>
        /// Shared hover handler; it shows the hover image and records which button the cursor is
        /// over by comparing the sender with each field.
        /// </summary>
        private void m_PBButton_MouseEnter(object sender, EventArgs e)
        {
            ((PictureBox)sender).BackgroundImage = global::Priderex.MemoduxPlus.Properties.Resources.ButtonMouseOver;
            if (((PictureBox)sender).Equals(m_PBButton1))
            {
                m_bMouseOverButton1 = true;
            }
            else if (((PictureBox)sender).Equals(m_PBButton2))
            {
                m_bMouseOverButton2 = true;
            }
            else if (((PictureBox)sender).Equals(m_PBButton3))
            {
                m_bMouseOverButton3 = true;
            }
        }
        /// <summary>
        /// Restores the plain image and clears the matching hover flag.
        /// </summary>
        private void m_PBButton_MouseLeave(object sender, EventArgs e)
        {
            ((PictureBox)sender).BackgroundImage = global::Priderex.MemoduxPlus.Properties.Resources.ButtonUp;
            if (((PictureBox)sender).Equals(m_PBButton1))
            {
                m_bMouseOverButton1 = false;
            }
            else if (((PictureBox)sender).Equals(m_PBButton2))
            {
                m_bMouseOverButton2 = false;
            }
            else if (((PictureBox)sender).Equals(m_PBButton3))
            {
                m_bMouseOverButton3 = false;
            }
        }

        /// <summary>
        /// After release, shows the hover image only if the cursor is still over this button;
        /// otherwise it shows the plain image. The same logic is repeated for buttons 2 and 3.
        /// </summary>
        private void m_PBButton1_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_bMouseOverButton1)
            {
                ((PictureBox)sender).BackgroundImage = global::Priderex.MemoduxPlus.Properties.Resources.ButtonMouseOver;
            }
            else
            {
                ((PictureBox)sender).BackgroundImage = global::Priderex.MemoduxPlus.Properties.Resources.ButtonUp;
            }
        }

        private void m_PBButton2_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_bMouseOverButton2)
            {
                ((PictureBox)sender).BackgroundImage = global::Priderex.MemoduxPlus.Properties.Resources.ButtonMouseOver;
            }
            else
            {
                ((PictureBox)sender).BackgroundImage = global::Priderex.MemoduxPlus.Properties.Resources.ButtonUp;
            }
        }

        private void m_PBButton3_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_bMouseOverButton3)
            {
                ((PictureBox)sender).BackgroundImage = global::Priderex.MemoduxPlus.Properties.Resources.ButtonMouseOver;
            }
            else
            {
                ((PictureBox)sender).BackgroundImage = global::Priderex.MemoduxPlus.Properties.Resources.ButtonUp;
            }
        }

        /// <summary>
        /// Starts a drag only for the left button inside the top 30 pixels.
        /// </summary>
        private void MDMessageBox_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && e.Y < 30)
            {
                // The offset is the negated grab point, adjusted by the system frame and caption
                // sizes and the 30-pixel strip. Example: a grab at (100, 10) with a 4 by 4 frame
                // and a 23-pixel caption gives (−104, −10 − 23 − 4 + 30) = (−104, −7).
                int iX = -e.X - SystemInformation.FrameBorderSize.Width;
                int iY = -e.Y - SystemInformation.CaptionHeight - SystemInformation.FrameBorderSize.Height + 30;
                m_oMouseOffset = new Point(iX, iY);
                m_bIsMouseDown = true;
            }
        }

        /// <summary>
        /// Any left-button release ends the drag, wherever it happens.
        /// </summary>
        private void MDMessageBox_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                m_bIsMouseDown = false;
            }
        }

        /// <summary>
        /// Moves the form on every mouse move while dragging; the new top-left corner is the screen
        /// cursor position plus the stored offset.
        /// </summary>
        private void MDMessageBox_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_bIsMouseDown)
            {
                // Uses the global cursor position rather than e.Location, because the form moves
                // under the cursor and client coordinates shift with it.
                Point oNewLocation = Control.MousePosition;
                oNewLocation.Offset(m_oMouseOffset.X, m_oMouseOffset.Y);
                Location = oNewLocation;
            }
        }
        #endregion Wichtige Methoden

        #region Eigenschaften

        /// <summary>
        /// Static and declared with new, so it hides the Form's instance DialogResult. Setting it
        /// in the handlers does not close the form by itself, which is why each click handler calls
        /// Close.
        /// </summary>
        public static new DialogResult DialogResult
        {
            get
            {
                return s_oDialogResult;
            }
            set
            {
                s_oDialogResult = value;
            }
        }

        #endregion Eigenschaften

        #region Events

        /// <summary>
        /// Reagiert auf Tastatureingaben.
        /// Enter: OK
        /// Esc  : Abbrechen
        /// </summary>
        private void MDMessageBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is Enter, and for every button set it acts like a click on button 1,
            // whichever result that maps to.
            if (e.KeyChar == 13)
            {
                switch (s_oButtons)
                {
                    case MessageBoxButtons.OK:
                        m_PBButton1_Click(sender, e);
                        break;
                    case MessageBoxButtons.OKCancel:
                        m_PBButton1_Click(sender, e);
                        break;
                    case MessageBoxButtons.RetryCancel:
                        m_PBButton1_Click(sender, e);
                        break;
                    case MessageBoxButtons.YesNo:
                        m_PBButton1_Click(sender, e);
                        break;
                    case MessageBoxButtons.AbortRetryIgnore:
                        m_PBButton1_Click(sender, e);
                        break;
                    case MessageBoxButtons.YesNoCancel:
                        m_PBButton1_Click(sender, e);
                        break;
                }
            }
            else if (e.KeyChar == 27)
            {
                // Character 27 is Escape; it triggers whichever button carries Cancel, or OK when
                // OK is the only button.
                switch (s_oButtons)
                {
                    case MessageBoxButtons.OK:
                        m_PBButton1_Click(sender, e);
                        break;
                    case MessageBoxButtons.OKCancel:
                        m_PBButton2_Click(sender, e);
                        break;
                    case MessageBoxButtons.RetryCancel:
                        m_PBButton2_Click(sender, e);
                        break;
                    // Yes/No and Abort/Retry/Ignore have no Cancel result, so Escape leaves the
                    // dialog open.
                    case MessageBoxButtons.YesNo:
                        //Messagebox ohne cancel wird ignoriert
                        break;
                    case MessageBoxButtons.AbortRetryIgnore:
                        //Messagebox ohne cancel wird ignoriert
                        break;
                    case MessageBoxButtons.YesNoCancel:
                        m_PBButton3_Click(sender, e);
                        break;
                }
            }
        }

        #endregion Events
    }
}
