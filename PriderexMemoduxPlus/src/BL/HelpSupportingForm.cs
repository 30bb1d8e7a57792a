/*
 * Gives every derived form F1 help: on a help request the form picks a topic and opens the
 * compiled help file at that topic. An IndependentFlashWindow supplies its own topic. Any other
 * form hit-tests the mouse against the main window's PensumSelection and then its Menubar, and
 * otherwise uses the page of the main window's current content form. Derived forms choose their
 * topic by overriding getHelpPage, where an empty string means no specific page. Every path ends
 * in DisplayHelp(string), which needs MainFrame.Instance to be set.
 */
using System;
using System.Windows.Forms; //class Control, class Form
using System.IO; //class MemoryStream
using System.Collections; // class ArrayList
using System.Diagnostics; // class Process in StartBrowser
using System.Drawing; // class Point, Size in Location- and Size-Properties
using System.ComponentModel; //class CancelEventArgs
using System.Drawing.Drawing2D; // <== class DrawLinearGradient
using System.Drawing.Text; // class TextRenderingHint
using System.Runtime.Serialization; //interface ISerializable
using System.Configuration; // class ConfigurationSettings
using System.Text; // class UnicodeEncoding
using System.Security.Cryptography; // class RSACryptoServiceProvider
using System.Security.Principal; // class WindowsPrincipal
using System.Runtime.InteropServices; // class DllImport
using System.Text.RegularExpressions; // class Regex
using Microsoft.Win32; // class RegistryKey
using Priderex.MemoduxPlus.Tools; // Exceptions, Logger.cs
using Priderex.MemoduxPlus.GUI;
using Priderex.MemoduxPlus.BL;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.DB.HelperClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace Priderex.MemoduxPlus.BL
{
	/// <summary>
	/// Summary description for HelpSupportingForm.
	/// </summary>
	public class HelpSupportingForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Text = "HelpSupportingForm";
      }

      /// <summary>
      /// Help-Handling for every control
      /// </summary>
      public HelpSupportingForm()
      {
         //
         // Required for Windows Form Designer support
         //
         InitializeComponent();
         // Subscribed once per instance in the constructor, so every derived form answers help
         // requests without wiring its own handler.
         this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HelpSupportingForm_HelpRequested);
      }

      /// <summary>
      /// .NET raises Shown from the message loop after the first Show; Mono raises it inside Show.
      /// Raised from the message loop here too, so Shown handlers run after the showing code (the
      /// MainFrame constructor shows its embedded forms before MainFrame.Instance is set).
      /// </summary>
      protected override void OnShown(EventArgs e)
      {
         EventHandler oRaiseShown = null;
         oRaiseShown = delegate(object sender, EventArgs args)
         {
            Application.Idle -= oRaiseShown;
            if (!this.IsDisposed)
            {
               base.OnShown(e);
            }
         };
         Application.Idle += oRaiseShown;
      }

      private void HelpSupportingForm_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
      {
         // Forms of this type take their page straight from getHelpPage and skip the hit tests
         // below.
         if (this is IndependentFlashWindow )
         {
            this.DisplayHelp( ((IndependentFlashWindow)sender).getHelpPage() );
         }
         else
         {
            // The mouse position arrives in screen coordinates; converting it to ContentPanel's
            // client space lets it be compared with the Location of the controls positioned there.
            System.Drawing.Point p = MainFrame.Instance.ContentPanel.PointToClient(hlpevent.MousePos);
            {
               // The test is inclusive on both edges: with Location.X 10 and Width 100, X values
               // 10 through 110 count as a hit. PensumSelection is tested before Menubar, so it
               // wins where the two overlap.
               if (p.X >= MainFrame.Instance.PensumSelection.Location.X)
               {
                  if (p.X <= MainFrame.Instance.PensumSelection.Location.X + MainFrame.Instance.PensumSelection.Width)
                  {
                     if (p.Y >= MainFrame.Instance.PensumSelection.Location.Y)
                     {
                        if (p.Y <= MainFrame.Instance.PensumSelection.Location.Y + MainFrame.Instance.PensumSelection.Height)
                     	{
                           this.DisplayHelp(MainFrame.Instance.PensumSelection.getHelpPage());
                           // Marking the event handled and returning keeps the fallback below from
                           // opening a second help topic.
                           hlpevent.Handled = true;
                           return;
                        }
                     }
               	}
				}
            }
            {
               if (p.X >= MainFrame.Instance.Menubar.Location.X)
               {
                  if (p.X <= MainFrame.Instance.Menubar.Location.X + MainFrame.Instance.Menubar.Width)
                  {
                     if (p.Y >= MainFrame.Instance.Menubar.Location.Y)
                     {
                        if (p.Y <= MainFrame.Instance.Menubar.Location.Y + MainFrame.Instance.Menubar.Height)
                        {
                           this.DisplayHelp(MainFrame.Instance.Menubar.getHelpPage());
                           hlpevent.Handled = true;
                           return;
                        }
                     }
                  }
               }
            }
            // no child control has handled hlpevent
            this.DisplayHelp();
         }
         // Set on every path, including the IndependentFlashWindow one, so the request stops here
         // and is not passed on to a parent.
         hlpevent.Handled = true;
      }

      /// <summary>
      /// return a String of the help page for this object
      /// </summary>
      /// <returns></returns>
      public virtual String getHelpPage()
      {
         // An empty string means no specific page; DisplayHelp maps it to its fixed default topic.
         return "";
      }
      /// <summary>
      /// Open the Help with the helppage of the ContentForm
      /// </summary>
      public void DisplayHelp()
      {
         String strHelpPage;
         // Depends on MainFrame.Instance.CurrentContentForm being non-null whenever help is
         // requested and neither control was hit.
         strHelpPage = MainFrame.Instance.CurrentContentForm.getHelpPage();

         DisplayHelp(strHelpPage);
      }
      /// <summary>
      /// Open the Help
      /// </summary>
      /// <param name="strHelpPage">requested helppage</param>
      public void DisplayHelp(String strHelpPage)
      {
         // Only the exact empty string selects the fixed default topic; any other value is passed
         // unchanged as the topic id, with MainFrame.Instance as the help window's parent.
         if (strHelpPage != "")
         {
            System.Windows.Forms.Help.ShowHelp(MainFrame.Instance, "res\\Hilfe\\HTMLHelp\\MemoduxHilfe.chm",
            								HelpNavigator.TopicId, strHelpPage);
         }
         else
         {
            System.Windows.Forms.Help.ShowHelp(MainFrame.Instance, "res\\Hilfe\\HTMLHelp\\MemoduxHilfe.chm",
            								HelpNavigator.TopicId, "4");
         }
      }
   }
}
