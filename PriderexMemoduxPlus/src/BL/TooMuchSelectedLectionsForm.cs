/*
 * Shows the too-many-selected-lessons notice in a fixed-size window around an embedded control,
 * which receives the selected lesson numbers. The user cannot close the window directly: every
 * close is cancelled until the embedded control raises CloseWindow. Afterwards the host reads the
 * lesson chosen for deselection through LectionToDeselect.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Priderex.MemoduxPlus.GUI.CSharp;

namespace Priderex.MemoduxPlus.BL{
	/// <summary>
	/// Summary description for TooMuchSelectedLectionsForm.
	/// </summary>
	public class TooMuchSelectedLectionsForm : Priderex.MemoduxPlus.BL.IndependentFlashWindow{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Stays false until the embedded control asks to close; while it is false, every close
		/// request, including the title-bar button, is cancelled.
		/// </summary>
		private bool m_bCanClose = false;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing){
			if(disposing && components != null){
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent(){
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			//
			// TooMuchSelectedLectionsForm
			//
			this.Text = "TooMuchSelectedLectionsForm";
		}
		#endregion

		public TooMuchSelectedLectionsForm(int[] aSelectedLections):base(new Priderex.MemoduxPlus.GUI.CSharp.TooMuchSelectedLections(aSelectedLections)){
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// Weitere Konstuktoraufgaben hier
			this.FlashSize = new System.Drawing.Size(440,186);
			this.Text = "Zu viele selektierte Lektionen";
			((GUI.CSharp.TooMuchSelectedLections)this.EmbeddedGUIControl).CloseWindow += new GUI.CSharp.TooMuchSelectedLections.CloseWindowEventHandler(TooMuchSelectedLectionsForm_CloseWindow);
			
			this.FormClosing += new FormClosingEventHandler(TooMuchSelectedLectionsForm_FormClosing);
		}

		private void TooMuchSelectedLectionsForm_FormClosing(object sender, FormClosingEventArgs e){
			if(! m_bCanClose){
				e.Cancel = true;
			}
		}

		private void TooMuchSelectedLectionsForm_CloseWindow(object sender, System.EventArgs e){
			// The flag must be set before Close, otherwise the FormClosing handler would cancel
			// this close as well.
			this.m_bCanClose = true;
			this.Close();
		}
		
		/// <summary>
		/// Findet die abzuwählende Lektion auf Basis der bereits durch Anklicken des OK-Buttons ausgelösten Validierung.
		/// </summary>
		public int LectionToDeselect{
			get{
				// Read from the embedded control each time; the form keeps no copy of the value.
				return ((GUI.CSharp.TooMuchSelectedLections)this.EmbeddedGUIControl).LectionToDeselect;
			}
		}
	}
}
