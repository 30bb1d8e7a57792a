/*
 * Shows the top-ten tables for the three quiz types inside a Flash movie and passes one movie
 * action back to the host as an event. The constructor loads the highscore movie. FillHighscore
 * turns three lists of score entries into header-plus-ten-row string tables, finds the newest
 * entry in each list, and hands the tables, those row numbers and the tab to open to the movie in
 * a single call. Calls from the movie arrive through FlashCall, which forwards only the "end"
 * action.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Priderex.MemoduxPlus.DB.Arena;
using Priderex.MemoduxPlus.DB;

namespace Priderex.MemoduxPlus.GUI.Flash.Arena
{
    public class HighscoreControl : ContentControl
    {
        /// <summary>
        /// Container created in InitializeComponent and disposed in Dispose; nothing is added to it
        /// in this code.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public HighscoreControl()
        {
            InitializeComponent();
            // The path is built on FlashFilePath from the base control, so the movie must lie in
            // the arena subfolder below it.
            AXShockwaveFlash.FlashProperty_Movie = FlashFilePath + "arena\\Highscore.swf";
        }


        /// <summary>
        /// Raised only for the movie's "end" action; subscribers get the area and class names that
        /// the movie sent.
        /// </summary>
        public event FLLessonEndClickEventHandler FLLessonEndClick;

        public delegate void FLLessonEndClickEventHandler(Object sender, Events.FLLessonEndClickEventArgs e);

        /// <summary>
        /// Mouse moves are dropped without effect, and "end" becomes FLLessonEndClick only when a
        /// handler is attached. Every other action is ignored, and strParameterList is never read.
        /// </summary>
        public override void FlashCall(string strAreaName, string strClassName, string strAction, List<string> strParameterList)
        {
            if (strAction == "MouseMove")
            {
                //Do Nothing
            }
            else 
                if (strAction == "end" && FLLessonEndClick != null)
                    FLLessonEndClick(this, 
                        new Events.FLLessonEndClickEventArgs(strAreaName, strClassName));
        }

        /// <summary>
        /// The container is released only on explicit disposal, but the base is always called so
        /// its own cleanup runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        /// <summary>
        /// Each table is an 11 by 6 jagged array. Row 0 holds the German column headers, rows 1 to
        /// 10 hold one entry each in list order, and rows without an entry are filled with empty
        /// strings, so the movie always gets eleven full rows. A list with more than ten entries is
        /// cut to its first ten. The same steps repeat for all three lists.
        /// </summary>
        public void FillHighscore(List<Priderex.MemoduxPlus.DB.Arena.HighscoreBean> oOneFromFourList, List<Priderex.MemoduxPlus.DB.Arena.HighscoreBean> oCoinList, List<Priderex.MemoduxPlus.DB.Arena.HighscoreBean> oDeclineInTimeList, Priderex.MemoduxPlus.DB.Arena.HighscoreBean.ExcerciseType iTabToShow)
        {
            string[][] asStringOneFromFour;
            string[][] asStringCoin;
            string[][] asStringDeclineInTime;

            // Each holds the list index of the newest entry. It starts at the first entry and is
            // turned into a table row number after its loop.
            int iLastInOneFromFour = 0;
            int iLastInCoin = 0;
            int iLastInDecline = 0;

            asStringOneFromFour = new string[11][];
            asStringOneFromFour[0] = new string[6];
            asStringOneFromFour[0][0] = "Pos.";
            asStringOneFromFour[0][1] = "Name";
            asStringOneFromFour[0][2] = "% richtig";
            asStringOneFromFour[0][3] = "Dauer/Vokabel";
            asStringOneFromFour[0][4] = "Lektion";
            asStringOneFromFour[0][5] = "Datum";
            
            for (int i = 0; i < oOneFromFourList.Count && i < 10; i++)
            {
                asStringOneFromFour[i+1] = new string[6];
                // The position label is the 1-based list index. Nothing is sorted here, so the
                // order in which the list arrives is the ranking shown.
                asStringOneFromFour[i + 1][0] = (i + 1) + "";
                asStringOneFromFour[i + 1][1] = oOneFromFourList[i].Name;
                // Percent correct is correct answers times 100 divided by all questions (correct
                // plus wrong plus unanswered). For example, 7, 2 and 1 give 700 / 10, shown as
                // "70%".
                asStringOneFromFour[i + 1][2] = oOneFromFourList[i].Correctanswers * 100 / (oOneFromFourList[i].Correctanswers + oOneFromFourList[i].Wronganswers + oOneFromFourList[i].Notanswered) + "%";
                // Average time per vocable is the total Duration divided by the same question
                // count, formatted by ConvertSecToMMSS.
                asStringOneFromFour[i + 1][3] = Tools.Formatter.ConvertSecToMMSS(oOneFromFourList[i].Duration / (oOneFromFourList[i].Correctanswers + oOneFromFourList[i].Wronganswers + oOneFromFourList[i].Notanswered)) + ""; ;
                asStringOneFromFour[i + 1][4] = oOneFromFourList[i].Lectionsstring + "";
                asStringOneFromFour[i + 1][5] = String.Format("{0:g}", oOneFromFourList[i].Datetime) + "";
                // The comparison is strictly later, so among equal timestamps the first one stays
                // marked. For example, if the latest date is at index 2, index 2 is kept.
                if (oOneFromFourList[i].Datetime > oOneFromFourList[iLastInOneFromFour].Datetime)
                    iLastInOneFromFour = i;
            }
            // Turns the list index into a table row, because row 0 is the header. Index 2 becomes
            // row 3, the row whose position reads "3".
            iLastInOneFromFour++;
            // Pads the table up to ten entry rows. With four entries, rows 5 to 10 are blank; with
            // ten or more entries, this loop does not run.
            for (int i = oOneFromFourList.Count; i < 10; i++)
            {
                asStringOneFromFour[i + 1] = new string[6];
                asStringOneFromFour[i + 1][0] = "";
                asStringOneFromFour[i + 1][1] = "";
                asStringOneFromFour[i + 1][2] = "";
                asStringOneFromFour[i + 1][3] = "";
                asStringOneFromFour[i + 1][4] = "";
                asStringOneFromFour[i + 1][5] = "";
            }


            // Built exactly like the first table, from oCoinList.
            asStringCoin = new string[11][];
            asStringCoin[0] = new string[6];
            asStringCoin[0][0] = "Pos.";
            asStringCoin[0][1] = "Name";
            asStringCoin[0][2] = "% richtig";
            asStringCoin[0][3] = "Dauer/Vokabel";
            asStringCoin[0][4] = "Lektion";
            asStringCoin[0][5] = "Datum";

            for (int i = 0; i < oCoinList.Count && i < 10; i++)
            {
                asStringCoin[i + 1] = new string[6];
                asStringCoin[i + 1][0] = (i + 1) + "";
                asStringCoin[i + 1][1] = oCoinList[i].Name;
                asStringCoin[i + 1][2] = oCoinList[i].Correctanswers * 100 / (oCoinList[i].Correctanswers + oCoinList[i].Wronganswers + oCoinList[i].Notanswered) + "%";
                asStringCoin[i + 1][3] = Tools.Formatter.ConvertSecToMMSS(oCoinList[i].Duration / (oCoinList[i].Correctanswers + oCoinList[i].Wronganswers + oCoinList[i].Notanswered)) + "";
                asStringCoin[i + 1][4] = oCoinList[i].Lectionsstring + "";
                asStringCoin[i + 1][5] = String.Format("{0:g}", oCoinList[i].Datetime) + "";
                if (oCoinList[i].Datetime > oCoinList[iLastInCoin].Datetime)
                    iLastInCoin = i;
            }
            // Same shift from list index to table row as for the first table.
            iLastInCoin++;
            for (int i = oCoinList.Count; i < 10; i++)
            {
                asStringCoin[i + 1] = new string[6];
                asStringCoin[i + 1][0] = "";
                asStringCoin[i + 1][1] = "";
                asStringCoin[i + 1][2] = "";
                asStringCoin[i + 1][3] = "";
                asStringCoin[i + 1][4] = "";
                asStringCoin[i + 1][5] = "";
            }


            // Same layout and steps for the third quiz type.
            asStringDeclineInTime = new string[11][];
            asStringDeclineInTime[0] = new string[6];
            asStringDeclineInTime[0][0] = "Pos.";
            asStringDeclineInTime[0][1] = "Name";
            asStringDeclineInTime[0][2] = "% richtig";
            asStringDeclineInTime[0][3] = "Dauer/Vokabel";
            asStringDeclineInTime[0][4] = "Lektion";
            asStringDeclineInTime[0][5] = "Datum";

            for (int i = 0; i < oDeclineInTimeList.Count && i < 10; i++)
            {
                asStringDeclineInTime[i + 1] = new string[6];
                asStringDeclineInTime[i + 1][0] = (i + 1) + "";
                asStringDeclineInTime[i + 1][1] = oDeclineInTimeList[i].Name;
                asStringDeclineInTime[i + 1][2] = oDeclineInTimeList[i].Correctanswers * 100 / (oDeclineInTimeList[i].Correctanswers + oDeclineInTimeList[i].Wronganswers + oDeclineInTimeList[i].Notanswered) + "%";
                asStringDeclineInTime[i + 1][3] = Tools.Formatter.ConvertSecToMMSS(oDeclineInTimeList[i].Duration / (oDeclineInTimeList[i].Correctanswers + oDeclineInTimeList[i].Wronganswers + oDeclineInTimeList[i].Notanswered)) + "";
                asStringDeclineInTime[i + 1][4] = oDeclineInTimeList[i].Lectionsstring + "";
                asStringDeclineInTime[i + 1][5] = String.Format("{0:g}", oDeclineInTimeList[i].Datetime) + "";
                if (oDeclineInTimeList[i].Datetime > oDeclineInTimeList[iLastInDecline].Datetime)
                    iLastInDecline = i;
            }
            iLastInDecline++;
            for (int i = oDeclineInTimeList.Count; i < 10; i++)
            {
                asStringDeclineInTime[i + 1] = new string[6];
                asStringDeclineInTime[i + 1][0] = "";
                asStringDeclineInTime[i + 1][1] = "";
                asStringDeclineInTime[i + 1][2] = "";
                asStringDeclineInTime[i + 1][3] = "";
                asStringDeclineInTime[i + 1][4] = "";
                asStringDeclineInTime[i + 1][5] = "";
            }

            // One Flash call carries all the data: the tab as a number, then for each quiz type
            // its table as strings followed by its newest row number. The order of these seven
            // parameters is the order in which the movie receives them.
            SendComplexFlashCall("FillHighscore", new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, (int)iTabToShow), new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, asStringOneFromFour), new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, iLastInOneFromFour), 
                                                                                                                              new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, asStringCoin), new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, iLastInCoin),
                                                                                                                              new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, asStringDeclineInTime), new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, iLastInDecline));

        }
        
    }
}
