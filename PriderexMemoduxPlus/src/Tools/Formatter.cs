/*
 * Static text helpers. One turns a second count into an mm:ss string by digit arithmetic. The
 * other measures rendered text width with a Graphics object that is created once from the main
 * frame and reused for every call.
 */
using System;
using System.Drawing;
using Priderex.MemoduxPlus.BL;

namespace Priderex.MemoduxPlus.Tools
{
    public class Formatter
    {
        private static Graphics s_oGraphicObject;

        public static string ConvertSecToMMSS(int iSecounds)
        {
            int iMin;
            int iSec;

            int iSecTen;
            int iSecOne;
            int iMinTen;
            int iMinOne;

            // For example, 754 seconds give 12 minutes and 34 seconds, printed as 12:34. From 100
            // minutes on, the tens part has two digits, so 6005 prints as 100:05.
            iMin = iSecounds / 60;
            iSec = iSecounds % 60;

            iMinTen = iMin / 10;
            iMinOne = iMin % 10;
            iSecTen = iSec / 10;
            iSecOne = iSec % 10;
            
            return iMinTen.ToString() + iMinOne.ToString() + ":" + iSecTen.ToString() + iSecOne.ToString();
        }


		public static Int32 GetTextWidthInPixel( string strText, string strFontname, Int32 iFontsize )
        {
            // The Graphics object is created on first use, so the main frame must exist before the
            // first measurement.
            if( s_oGraphicObject == null )
            {
                s_oGraphicObject = MainFrame.Instance.CreateGraphics();
                s_oGraphicObject.PageUnit = GraphicsUnit.Pixel;
            }

			using( Font oFont = new Font( strFontname, (float)iFontsize ) )
				return Convert.ToInt32( s_oGraphicObject.MeasureString(strText, oFont).Width * 0.75f + 0.5f );
        }
    }
}
