/*
 * Builds absolute paths to the image, Flash and sound resource folders from the startup folder.
 * When the startup path contains a known build output folder such as \bin\Debug or
 * \bin\x86\Release, everything from that folder on is cut off, so a build run from the project
 * tree finds the res folder at the project root. Otherwise the startup folder itself is used as
 * the root. The three getters repeat the same search and differ only in the folder they append.
 */
using System.Windows.Forms;
using Priderex.MemoduxPlus.Tools;

namespace Priderex.MemoduxPlus.Tools
{
    internal class ResourcesLocations
    {  

        /// <summary>
        /// returns the location of images, designed for use with images as resource within the embedded web apps
        /// </summary>
        /// <returns></returns>
        public static string GetImageLocation()
        {
            // For example C:\proj\bin\x86\Release matches neither \bin\Debug nor \bin\Release,
            // because x86 lies between, but it matches \bin\x86\Release and gives
            // C:\proj\res\images\.
            string strApplicationPath = Application.StartupPath;

            //strip the bin\Debug adresses to the root directory 
            int iStringEndIndex = strApplicationPath.IndexOf("\\bin\\Debug");
            // Each pattern is tried only while nothing has matched, so the first match in this
            // order wins. IndexOf is case-sensitive here, so a folder spelled \BIN\Debug is not
            // stripped.
            if (iStringEndIndex < 0)
            {
                iStringEndIndex = strApplicationPath.IndexOf("\\bin\\Release");
            }
            if (iStringEndIndex < 0)
            {
                //for VS2010
                iStringEndIndex = strApplicationPath.IndexOf("\\bin\\x86\\Release");
            }
            if (iStringEndIndex < 0)
            {
                //for VS2010
                iStringEndIndex = strApplicationPath.IndexOf("\\bin\\x86\\Debug");
            }

            if (iStringEndIndex < 0)
            {
                //for VS2010
                iStringEndIndex = strApplicationPath.IndexOf("\\bin\\x86\\Demo_Debug");
            }


 if (iStringEndIndex < 0)
            {
                //for VS2010
                iStringEndIndex = strApplicationPath.IndexOf("\\bin\\x86\\Demo_Release");
            }

            // A negative index means no build folder was found, and the path is used unchanged.
            if (iStringEndIndex >= 0)
            {
                strApplicationPath = strApplicationPath.Remove(iStringEndIndex);
            }

             strApplicationPath = strApplicationPath + "\\res\\images\\";

             return strApplicationPath;
        }

        /// <summary>
        /// returns the location of flash files 
        /// </summary>
        /// <returns></returns>
        public static string GetFlashLocation()
        {
            // Uses the same build folder search as GetImageLocation, then appends the flash
            // folder.
            string strApplicationPath = Application.StartupPath;

            //strip the bin\Debug adresses to the root directory 
            int iStringEndIndex = strApplicationPath.IndexOf("\\bin\\Debug");
            if (iStringEndIndex < 0)
            {
                iStringEndIndex = strApplicationPath.IndexOf("\\bin\\Release");
            }
            if (iStringEndIndex < 0)
            {
                //for VS2010
                iStringEndIndex = strApplicationPath.IndexOf("\\bin\\x86\\Release");
            }
            if (iStringEndIndex < 0)
            {
                //for VS2010
                iStringEndIndex = strApplicationPath.IndexOf("\\bin\\x86\\Debug");
            }

            if (iStringEndIndex < 0)
            {
                //for VS2010
                iStringEndIndex = strApplicationPath.IndexOf("\\bin\\x86\\Demo_Debug");
            }


 if (iStringEndIndex < 0)
            {
                //for VS2010
                iStringEndIndex = strApplicationPath.IndexOf("\\bin\\x86\\Demo_Release");
            }

            if (iStringEndIndex >= 0)
            {
                strApplicationPath = strApplicationPath.Remove(iStringEndIndex);
            }

            strApplicationPath = strApplicationPath + "\\res\\flash\\" + "\\";

            return strApplicationPath;
        }


        /// <summary>
        /// returns the location of sound files 
        /// </summary>
        /// <returns></returns>
        public static string GetSoundLocation()
        {
            // Uses the same build folder search as GetImageLocation, then appends the sounds
            // folder.
            string strApplicationPath = Application.StartupPath;

            //strip the bin\Debug adresses to the root directory 
            int iStringEndIndex = strApplicationPath.IndexOf("\\bin\\Debug");
            if (iStringEndIndex < 0)
            {
                iStringEndIndex = strApplicationPath.IndexOf("\\bin\\Release");
            }
            if (iStringEndIndex < 0)
            {
                //for VS2010
                iStringEndIndex = strApplicationPath.IndexOf("\\bin\\x86\\Release");
            }
            if (iStringEndIndex < 0)
            {
                //for VS2010
                iStringEndIndex = strApplicationPath.IndexOf("\\bin\\x86\\Debug");
            }

            if (iStringEndIndex < 0)
            {
                //for VS2010
                iStringEndIndex = strApplicationPath.IndexOf("\\bin\\x86\\Demo_Debug");
            }


 if (iStringEndIndex < 0)
            {
                //for VS2010
                iStringEndIndex = strApplicationPath.IndexOf("\\bin\\x86\\Demo_Release");
            }

            if (iStringEndIndex >= 0)
            {
                strApplicationPath = strApplicationPath.Remove(iStringEndIndex);
            }

            strApplicationPath = strApplicationPath + "\\res\\sounds\\";

            return strApplicationPath;
        }

        public static string GetSeriesCode()
        {
            return MSC.getMSC();
        }

        public static int GetDemoCountRestriction()
        {
            return 3;
        }
    }
}
