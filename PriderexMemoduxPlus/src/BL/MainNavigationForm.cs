/*
 * Builds the home screen around a MainNavigationControl and decides where a forward click from its
 * movie leads. The constructor subscribes to the control's forward event, empties any leftover
 * navigation history and sets the frame's controls, so each arrival at home starts with a clean
 * history. When the movie asks to move forward, the handler checks the user's memobox flag. It
 * then either forces the memobox screen or opens the form named in the event, through
 * MainFrame.SetLayout in both cases.
 */
using Priderex.MemoduxPlus.GUI.CSharp;
using Priderex.MemoduxPlus.GUI.Flash;
using Priderex.MemoduxPlus.GUI.Events;
using Priderex.MemoduxPlus.Tools;

namespace Priderex.MemoduxPlus.BL
{
    /// <summary>
    /// Presents the main navigation of the learning material using Flash.
    /// </summary>
    public partial class MainNavigationForm : ContentForm
    {
        #region CONSTANTS
        /// <summary>
        /// One logger shared by all instances and tagged with this type.
        /// </summary>
        private static Logger logger = Logger.getLogger(typeof(MainNavigationForm));
        #endregion


        #region CONSTRUCTORS
        public MainNavigationForm()
            :base(new MainNavigationControl())
        {
            // The cast below relies on EmbeddedGUIControl returning the MainNavigationControl
            // passed to the base constructor; any other control would turn the cast into null and
            // make the subscription fail.
            InitializeComponent();
            
            //Register right GUI event handlers:
            (EmbeddedGUIControl as MainNavigationControl).FLNavigateForwardClick += new MainNavigationControl.FLNavigateForwardClickEventHandler(MainNavigationForm_FLNavigateForwardClick);
            this.Load += new System.EventHandler(this.MainNavigationForm_Load);
            this.Shown += new System.EventHandler(this.MainNavigationForm_Shown);

            //Clear the navigation history: We are at the home screen so we don't need a history:
            if (NavigationHistory.Instance.FullHistoryPath.Count > 0)
            {
                // Leftover history is not expected on the home screen, so it is logged as a
                // warning before it is cleared; an empty history is left alone.
                logger.Warning("In der NavigationHistory standen noch Werte.", "MainNavigationForm");
                NavigationHistory.Instance.ClearHistory();
            }

            MainFrame.Instance.EnableControls(true, false, true, true, true, true);
        }
        
        private void MainNavigationForm_Shown(object sender, System.EventArgs e)
        {
        }

        private void MainNavigationForm_Load(object sender, System.EventArgs e)
        {
        }
        #endregion


		#region event handler
		public override void GetBackgroundImage()
		{
		    base.BackgroundFileName = "Home";
		}
        
        /// <summary>
        /// Called when the user wants to navigate forward. We look if the memobox is full. If so we forward to the memobox navigation. If not we navigate where the user wants to. <br />
        /// </summary>
        private void MainNavigationForm_FLNavigateForwardClick(object sender, FLNavigateForwardClickEventArgs e)
        {
            // While the flag is set, the target requested in e is ignored and the memobox
            // navigation form is opened after an OK message box. Otherwise e.BLRelClassname is
            // looked up through ObjectFactory, so the target sent by the movie must match a
            // registered object name.
            if (DataContainer.Instance.User.MemoboxIsFull)
            {
                MDMessageBox.Show(this, "In der Memobox befinden sich mehr als 25 Vokabeln. Lerne zunächst die Vokabeln in der Memobox, bevor du weitere Übungen bearbeitest.", "Die Memobox ist voll.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                MainFrame.Instance.SetLayout(ObjectFactory.GetObject("Memobox.MemoboxNavForm"), true);
            }
            else
            {
                MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.BLRelClassname), true);
            }
        }
        #endregion
    }    
}
