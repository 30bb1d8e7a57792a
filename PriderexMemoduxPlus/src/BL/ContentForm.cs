/*
 * Base form for one screen of content: it fills itself with an EmbeddedGUIControl, keeps that
 * control sized to the form, and fades it by calling its Smooth method from a UI timer. Showing
 * the form starts the fade-in. A caller starts the fade-out, whose end raises SmoothOutEnds and
 * then ShowNextContentForm so a listener can swap in the next form. All instances share one static
 * screen position. Closing the application is deferred through a short timer before
 * MainFrame.Instance.Close is called.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Priderex.MemoduxPlus.Tools;
using Priderex.MemoduxPlus.GUI;

namespace Priderex.MemoduxPlus.BL
{
	/// <summary>
	/// Base form that hosts an embedded GUI control.
	/// </summary>
   public abstract class ContentForm : HelpSupportingForm
	{
      /// <summary>
      /// Static and so shared by all content forms; the Location setter overwrites it, so moving
      /// one form fixes the position of every form created afterwards.
      /// </summary>
      private static Point s_oLocationForm = new Point(250, 55);
      readonly private Size m_oInitDrawingSize = new Size(700, 600);
      private GUI.EmbeddedGUIControl m_oEmbeddedGUIControl;
		private System.ComponentModel.IContainer components;
      private string m_strBackgroundFileName = "";
		private static Logger logger = Logger.getLogger(typeof(ContentForm));

      public abstract void GetBackgroundImage();

      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }
         }
         GC.Collect();
         base.Dispose(disposing);
      }

      #region Enums
      #endregion Enums

      #region Delegates
      public delegate void ShowNextContentFormEventHandler(object sender, EventArgs e);
      public delegate void SmoothInBeginsEventHandler(object sender, EventArgs e);
      public delegate void SmoothOutEndsEventHandler(object sender, EventArgs e);
      #endregion Delegates

      #region Events
      public event ShowNextContentFormEventHandler ShowNextContentForm;
      public event SmoothInBeginsEventHandler SmoothInBegins;
      public event SmoothOutEndsEventHandler SmoothOutEnds;
      /// <summary>
      /// Hides Control.MouseMove and is raised only by forwarding from the embedded control, so
      /// subscribers through a ContentForm reference never receive the form's own native mouse
      /// moves.
      /// </summary>
      public new event System.Windows.Forms.MouseEventHandler MouseMove;
      #endregion Events

      #region Constructors
      /// <summary>
      /// Constructur of ContentForm
      /// </summary>
      /// <param name="oEmbeddedGUIControl">Organizes the controls, which will be displayed.</param>
      public ContentForm(EmbeddedGUIControl oEmbeddedGUIControl)
      {
         #region Parameter checking
         #endregion Parameter checking
         // Must be assigned before InitializeComponent, which adds and sizes this control; a null
         // argument fails there with a NullReferenceException.
         EmbeddedGUIControl = oEmbeddedGUIControl;
         //
         // Required for Windows Form Designer support
         //
         InitializeComponent();

         this.Load += new System.EventHandler(this.ContentForm_Load);
         this.Shown += new EventHandler(ContentForm_Shown);
         this.Resize += new EventHandler(ContentForm_Resize);
         this.TransparencyKey = Color.FromArgb(224, 223, 227);
         // A virtual call from the base constructor: a derived override runs before the derived
         // constructor body, so it can rely only on field initializers.
         this.GetBackgroundImage();
         m_oSmoothTimer.Interval = m_iSmoothIntervalTime;
         m_oSmoothTimer.Tick += new EventHandler(m_oSmoothTimer_Tick);
         this.BackColor = Color.Black;
         this.GotFocus += new EventHandler(ContentForm_GotFocus);
         // Overrides the field's initial true, so fades stay off until a caller sets SmoothEnabled
         // after construction.
         SmoothEnabled = false;

         oEmbeddedGUIControl.MouseMove += new System.Windows.Forms.MouseEventHandler(oEmbeddedGUIControl_MouseMove);
      }

      private void oEmbeddedGUIControl_MouseMove(object sender, MouseEventArgs e)
      {
         if (MouseMove != null)
         {
            MouseMove.Invoke(this, e);
         }
      }
      
      private void ContentForm_Shown(object sender, EventArgs e)
      {
         // The fade-in starts only once the form is visible; with smoothing off this just raises
         // SmoothInBegins.
         StartSmoothIn();
      }

      private void ContentForm_GotFocus(object sender, System.EventArgs e)
      {
         this.EmbeddedGUIControl.Focus();
      }

      private void InitializeComponent()
      {
         this.Size = m_oInitDrawingSize;
         this.Location = ContentForm.s_oLocationForm;
         this.components = new System.ComponentModel.Container();
         this.AutoScaleMode = AutoScaleMode.Font;
         this.Text = "ContentForm";
         this.Controls.Add(this.EmbeddedGUIControl);
         this.FormBorderStyle = FormBorderStyle.None;
         this.EmbeddedGUIControl.Size = this.Size;
      }
      #endregion Constructors

      #region Destructor
      #endregion Destructor

      #region Properties
      public Size InitDrawingSize
      {
         get
         {
            return m_oInitDrawingSize;
         }
      }
      
      public GUI.EmbeddedGUIControl EmbeddedGUIControl 
      {
         get 
         { 
            return m_oEmbeddedGUIControl;
         }
         set
         {
            #region Parameter checking
            #endregion Parameter checking
            m_oEmbeddedGUIControl = value;
         }
      }

      public string BackgroundFileName
      {
         get { return m_strBackgroundFileName; }
         set { m_strBackgroundFileName = value; }
      }
      
      /// <summary>
      /// Declared new, so only code holding a ContentForm-typed reference goes through this;
      /// InitializeComponent uses it to place each form at the shared position.
      /// </summary>
      public new System.Drawing.Point Location 
      {
         get 
         { 
            return ContentForm.s_oLocationForm;
         }
         set
         {
            s_oLocationForm = value;
            base.Location = value;
         }
      }
      
      public bool SmoothEnabled
      {
         get { return m_bSmoothEnabled; }
         set { m_bSmoothEnabled = value; }
      }
      #endregion Properties

      #region Methods
      private void ContentForm_Load(object sender, System.EventArgs e)
      {
      }

      /// <summary>
      /// this also populates the width of the internal EmbeddedGUIControls, which handle the events
      /// so the clicking will work everywhere
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void ContentForm_Resize(object sender, EventArgs e)
      {
         // With FormBorderStyle.None the form's Size equals its client area, so the control covers
         // it exactly.
         this.EmbeddedGUIControl.Size = this.Size;
      }

      /// <summary>
      /// Windows Forms timers tick on the UI thread, so the tick handlers may touch the form and
      /// its control directly.
      /// </summary>
      private Timer m_oSmoothTimer = new Timer();
      private Timer m_oCloseRequestTimer = new Timer();
      private int m_iSmoothIntervalTime = 10; //milliseconds
      /// <summary>
      /// Step per tick in percent. It must divide 100 for the fade-out to land exactly on 2 × step,
      /// where SmoothOutEnds fires: with 20 the value passes 40, while with 30 it would run 100,
      /// 70, 40, 10 and skip 60.
      /// </summary>
      private int m_iSmoothIntervalAlpha = 20;
      private bool m_bSmoothEnabled = true;
      private SmoothWay m_oSmoothWay;
      private int m_iSmoothPercent;

      private enum SmoothWay
      {
         IN = 0,
         OUT = 1,
      }
      
      private void m_oSmoothTimer_Tick(object sender, EventArgs e)
      {
         if (m_oSmoothWay == SmoothWay.IN)
         {
            // Fade-in trace with step 20: starting at -60, ticks give -40, -20, 0, 20 and so on up
            // to 100, where the timer stops after eight ticks; Smooth is still called with that
            // final value below.
            m_iSmoothPercent += m_iSmoothIntervalAlpha;
            if (m_iSmoothPercent >= 100)
            {
               m_oSmoothTimer.Stop();
            }
         }
         else
         {
            // Fade-out trace: from 120 the ticks give 100, 80 and so on down to 0, then -20, where
            // stopping raises ShowNextContentForm; SmoothOutEnds was already raised at 40.
            m_iSmoothPercent -= m_iSmoothIntervalAlpha;
            if (m_iSmoothPercent < 0)
            {
               m_oSmoothTimer.Stop();
               if (ShowNextContentForm != null)
               {
                  this.ShowNextContentForm(this, new EventArgs());
               }
            }
         }
         
         // Values from -60 to 120 reach Smooth, so implementations must accept percentages outside
         // 0 to 100; a null result ends the fade at once in either direction.
         string strTransformation = this.EmbeddedGUIControl.Smooth(m_iSmoothPercent);
         
         if (strTransformation == null)
         {
            m_oSmoothTimer.Stop();
            if (this.SmoothOutEnds != null)
            {
               this.SmoothOutEnds(this, new EventArgs());
            }
            if (this.ShowNextContentForm != null)
            {
               this.ShowNextContentForm(this, new EventArgs());
            }
         }

         //Smooth in begins?
         if (m_oSmoothWay == SmoothWay.IN && m_iSmoothPercent == 0)
         {
            if (SmoothInBegins != null)
               SmoothInBegins(this, new EventArgs());
         }
         else if ((m_oSmoothWay == SmoothWay.OUT && m_iSmoothPercent == (2 * m_iSmoothIntervalAlpha)))
         {
            if (SmoothOutEnds != null)
               SmoothOutEnds(this, new EventArgs());
         }

      }

      public void SendCloseRequest(object sender)
      {
         SendCloseRequest(sender, true);
      }

      /// <summary>
      /// The close runs from a timer tick rather than directly, so it happens on a later pass of
      /// the message loop, after the caller's event handler has returned.
      /// </summary>
      public void SendCloseRequest(object sender, bool bShowCloseDlg)
      {
         m_bShowCloseDlg = bShowCloseDlg;

         // Each call stops and replaces any pending timer with a fresh one, and the tick handler
         // stops it, so it fires only once.
         m_oCloseRequestTimer.Stop();
         m_oCloseRequestTimer.Dispose();
         m_oCloseRequestTimer = new Timer();
         m_oCloseRequestTimer.Interval = 10; // MS
         m_oCloseRequestTimer.Tick += new EventHandler(m_oCloseRequestTimer_Tick);
         m_oCloseRequestTimer.Start();
      }

      private bool m_bShowCloseDlg = true;
      private void m_oCloseRequestTimer_Tick(object sender, EventArgs e)
      {
         m_oCloseRequestTimer.Stop();
         m_oCloseRequestTimer.Dispose();
         MainFrame.Instance.Close( m_bShowCloseDlg );
      }

      public void StartSmoothIn() 
      {
         if (this.SmoothEnabled)
         {
            // Starting three steps below zero holds the content at negative percents for a few
            // ticks before SmoothInBegins is raised at 0.
            m_iSmoothPercent = -3 * m_iSmoothIntervalAlpha;
            m_oSmoothWay = SmoothWay.IN;
            this.EmbeddedGUIControl.Smooth(m_iSmoothPercent);
            m_oSmoothTimer.Start();
         }
         else //NO SMOOTH
         {
            if (SmoothInBegins != null)
               SmoothInBegins(this, new EventArgs());
         }
      }

      public void StartSmoothOut() 
      {
         if (this.SmoothEnabled)
         {
            // One step above 100, so the first tick brings the value back to exactly 100.
            m_iSmoothPercent = 100 + m_iSmoothIntervalAlpha;
            m_oSmoothWay = SmoothWay.OUT;
            this.EmbeddedGUIControl.Smooth(m_iSmoothPercent);
            m_oSmoothTimer.Start();
         }
         else //NO SMOOTH
         {
            if (this.SmoothOutEnds != null)
            {
               this.SmoothOutEnds(this, new EventArgs());
            }
            if (this.ShowNextContentForm != null)
            {
               this.ShowNextContentForm(this, new EventArgs());
            }
         }
      }

      /// <summary>
      /// The default lets the close proceed and asks for the close dialog; the arguments are
      /// ignored here and only overrides use them.
      /// </summary>
      public virtual bool ExternalContentClose(bool bCloseApplication, out bool bCloseDlg, bool bNoQuestion)
      {
         bCloseDlg = true;
         return true;
      }
      #endregion Methods
	}
}
