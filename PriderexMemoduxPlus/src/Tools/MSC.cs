/*
 * Series code of the installed course (the first commit named this class but lacked it). It is
 * read from the program's .config, appSettings key "MSC" (e.g. "LmF").
 */
using System.Configuration;

namespace Priderex.MemoduxPlus.Tools
{
    internal class MSC
    {
        public static string getMSC()
        {
            return ConfigurationManager.AppSettings["MSC"];
        }
    }
}
