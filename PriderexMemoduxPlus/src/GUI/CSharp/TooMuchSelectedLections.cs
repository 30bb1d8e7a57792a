/*
 * Shows six lection numbers on six buttons and records the one the user clicks as the lection to
 * deselect. The array constructor writes each number into a button's text, and a click parses that
 * text back into m_iDeselectNumber and then raises CloseWindow. A listener should therefore read
 * LectionToDeselect when that event arrives. If no button has been clicked, the value stays at its
 * initial -1.
 */
using System;
using System.Windows.Forms;

namespace Priderex.MemoduxPlus.GUI.CSharp
{
    /// <summary>
    /// Lets the user pick one of the selected lections to deselect
    /// </summary>
    public partial class TooMuchSelectedLections : EmbeddedGUIControl
    {
        /// <summary>
        /// Standard c'tor
        /// </summary>
        public TooMuchSelectedLections()
        {
            InitializeComponent();
        }

        /// <summary>
        /// c'tor showing the given lectionnumbers on the buttons
        /// </summary>
        /// <param name="aSelectedLections">selected lectionnumbers</param>
        public TooMuchSelectedLections(int[] aSelectedLections) : this()
        {
            // Needs at least six entries: indexes 0 to 5 are read unconditionally, so a shorter
            // array throws IndexOutOfRangeException before the buttons are filled, and entries
            // after the sixth are ignored.
            m_BuLektion1.Text = "" + aSelectedLections[0];
            m_BuLektion2.Text = "" + aSelectedLections[1];
            m_BuLektion3.Text = "" + aSelectedLections[2];
            m_BuLektion4.Text = "" + aSelectedLections[3];
            m_BuLektion5.Text = "" + aSelectedLections[4];
            m_BuLektion6.Text = "" + aSelectedLections[5];
        }

        private void m_BuLektion1_Click(object sender, EventArgs e)
        {
            // Parses the text the array constructor wrote (lection 7 becomes "7" and back to 7),
            // so a button must have been filled that way before it is clicked or Convert.ToInt32
            // throws.
            m_iDeselectNumber = Convert.ToInt32(m_BuLektion1.Text);
            Close();
        }

        private void m_BuLektion2_Click(object sender, EventArgs e)
        {
            m_iDeselectNumber = Convert.ToInt32(m_BuLektion2.Text);
            Close();
        }

        private void m_BuLektion3_Click(object sender, EventArgs e)
        {
            m_iDeselectNumber = Convert.ToInt32(m_BuLektion3.Text);
            Close();
        }

        private void m_BuLektion4_Click(object sender, EventArgs e)
        {
            m_iDeselectNumber = Convert.ToInt32(m_BuLektion4.Text);
            Close();
        }

        private void m_BuLektion5_Click(object sender, EventArgs e)
        {
            m_iDeselectNumber = Convert.ToInt32(m_BuLektion5.Text);
            Close();
        }

        private void m_BuLektion6_Click(object sender, EventArgs e)
        {
            m_iDeselectNumber = Convert.ToInt32(m_BuLektion6.Text);
            Close();
        }

        /// <summary>
        /// Lectionnumber the user has selected
        /// </summary>
        public int LectionToDeselect
        {
            get
            {
                return m_iDeselectNumber;
            }
        }

        /// <summary>
        /// notify the listeners that the window should be closed
        /// </summary>
        private void Close()
        {
            // Only raises the event; with no subscriber a click just stores the number and nothing
            // else happens.
            if (CloseWindow != null)
            {
                CloseWindow(this, new EventArgs());
            }
        }

        public override string SetBGImage(string strBGImgEmbeddedGUI)
        {
            return "";
        }

        public override string Smooth(int iSmoothPercent)
        {
            return "";
        }
    }
}
