/*
 * Flash control that shows the total number of form cards with a slider for narrowing it down. It
 * loads SelectFormCount.swf from the schola folder below FlashFilePath. Calls coming from the
 * movie are dispatched in FlashCall by action name to one of three events. In the other direction,
 * SetSliderParams sends three numbers to the movie's function of the same name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Priderex.MemoduxPlus.BL;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.GUI.Events;

namespace Priderex.MemoduxPlus.GUI.Flash.Schola
{
	/// <summary>
	/// Zeigt der Gesamte Anzahl an Formenkarte an und stellt Slider für die Eingrenzung zur Verfügung 
	/// (Vokabeltest und LearnCounter).
	/// </summary>
	public class SelectFormCountControl : ContentControl
	{
		/// <summary>
		/// Behandelt den Click auf den Start-Knopf.
		/// </summary>
		/// <param name="sender">Das aufrufende Objekt</param>
		/// <param name="e">Beinhaltet die Paramete</param>
		public delegate void FLStartClickEventHandler(object sender, FLParameterisedClickEventArgs e);
		/// <summary>
		/// Behandelt den Click auf den Navigation-Forward-Knopf.
		/// </summary>
		/// <param name="sender">Das aufrufende Objekt</param>
		/// <param name="e">Beinhaltet den Klassennamen</param>
		public delegate void FLNavigateForwardClickEventHandler(object sender, FLNavigateForwardClickEventArgs e);
		/// <summary>
		/// Behandelt den Click auf den Navigation-Forward-Knopf (dabei wird der Parameter selesi benutzt zur Unterscheidung der verschiedenen ControlnamenControlnamen).
		/// </summary>
		/// <param name="sender">Das aufrufende Objekt</param>
		/// <param name="e">Beinhaltet den Klassennamen</param>
		public delegate void FLNavigateDependClickEventHandler(object sender, FLParameterisedClickEventArgs e);
		/// <summary>
		/// Tritt ein sobald der StartKnopf geklickt wird.
		/// </summary>
		public event FLStartClickEventHandler FLStartClick;
		/// <summary>
		/// Tritt ein sobald der NavigationForward-Button geklickt wird (Bsp.: Select-Seite).
		/// </summary>
		public event FLNavigateForwardClickEventHandler FLNavigateForwardClick;
		/// <summary>
		/// Tritt ein sobald der NavigationForward-Button geklickt wird. Allerdings muss in der startLesson-Methode noch ein Parameter verwendet werden um die entsprechende Klasse zu identifizieren.
		/// </summary>
		public event FLNavigateDependClickEventHandler FLNavigateDependClick;

		/// <summary>
		/// Initializes a new instance of the <see cref="SelectFormCountControl"/> class and loads its SWF file.
		/// </summary>
		public SelectFormCountControl()
		{
			InitializeComponent();

			// The movie path is FlashFilePath followed directly by "schola\\SelectFormCount.swf",
			// with no separator added in between.
			AXShockwaveFlash.FlashProperty_Movie = FlashFilePath + "schola\\SelectFormCount.swf";
		}

		/// <summary>
		/// Behandelt den Javascript-Aufruf von Flash.
		/// </summary>
		/// <param name="strAreaName">Der Bereichsname.</param>
		/// <param name="strClassName">Der Klassenname.</param>
		/// <param name="strAction">Die Aktion.</param>
		/// <param name="strParameterList">Die Parameter.</param>
		public override void FlashCall(string strAreaName, string strClassName, string strAction, System.Collections.Generic.List<string> strParameterList)
		{			
			// Actions are compared exactly and case-sensitively, and an event is raised only if it
			// has subscribers; unknown actions, or actions nobody listens to, are ignored. For
			// "start" only the first parameter is passed on, so the movie must send at least one.
			if (strAction == "start" && FLStartClick != null)
			{
				FLStartClick(this, new FLParameterisedClickEventArgs(strAreaName, strClassName, new String[] {strParameterList[0]}));
			}
			else if (strAction == "navForward" && FLNavigateForwardClick != null)
			{
				// A forward navigation carries only the area and class names; any parameters are
				// dropped.
				FLNavigateForwardClick(this, new FLNavigateForwardClickEventArgs(strAreaName, strClassName));
			}
			else if (strAction == "DependNav" && FLNavigateDependClick != null)
			{
				// DependNav passes every parameter, so the handler can use one of them to pick the
				// target class.
				FLNavigateDependClick(this, new FLParameterisedClickEventArgs(strAreaName, strClassName, strParameterList.ToArray()));
			}
		}

		/// <summary>
		/// Setzt die Slider-Parameter für den Vokbaltest und Learncounter.
		/// </summary>
		/// <param name="iMin">The I min.</param>
		/// <param name="iMax">The I max.</param>
		/// <param name="iDefault">SliderDefault.</param>
		public void SetSliderParams( int iMin, int iMax, int iDefault )
		{
			// The name must match the function in the movie. The order min, max, default is fixed,
			// and each value is tagged NUMBER and sent as its string form, so SetSliderParams(1,
			// 40, 20) sends "1", "40" and "20".
			string strFunctionName = "SetSliderParams";
			CSharp2FlashParam[] strParam = new CSharp2FlashParam[3];
			strParam[0] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, iMin);
			strParam[1] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, iMax);
			strParam[2] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, iDefault);
			SendComplexFlashCall(strFunctionName, strParam);
		}

		#region Designer generated code

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are disposed only on an explicit dispose, but the base class is always
			// called.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}
		#endregion
		#endregion
	}
}
