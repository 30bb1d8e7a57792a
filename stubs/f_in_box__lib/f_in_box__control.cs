/*
 * Stand-in for f_in_box__lib.f_in_box__control, the commercial Windows Forms control that embeds
 * the Flash Player. The Flash Player is a renderer and is not rebuilt: this is a plain control
 * with only the members the program uses. It takes the movie's path but plays nothing.
 * Calls into the movie (ExternalInterface "<invoke>" requests) are answered as a movie function
 * that returns nothing answers them: "<undefined/>", and are kept in Requests, where the tests,
 * which play the movie, read them. Calls from the movie come through the OnFlashCall event with
 * the request string; without a movie nothing raises it here.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace f_in_box__lib
{
    public class f_in_box__control : Control
    {
        /// <summary>
        /// Signature of the OnFlashCall event: the request is the movie's ExternalInterface call,
        /// e.g. &lt;invoke name="..." returntype="xml"&gt;&lt;arguments&gt;...&lt;/arguments&gt;&lt;/invoke&gt;.
        /// </summary>
        public delegate void OnFlashCallEventHandler(object sender, string request);

        /// <summary>
        /// Raised when the movie calls its host through ExternalInterface.
        /// </summary>
        public event OnFlashCallEventHandler OnFlashCall;

        /// <summary>
        /// Path of the movie to play (not kept: nothing plays it or reads it back).
        /// </summary>
        public string FlashProperty_Movie
        {
            set { }
        }

        /// <summary>
        /// The requests of FlashMethod_CallFunction so far, oldest first.
        /// </summary>
        public readonly List<string> Requests = new List<string>();

        /// <summary>
        /// Calls a function of the movie. The request is an ExternalInterface "&lt;invoke&gt;"
        /// string; the answer is the function's return value in the same XML format. No movie
        /// is played, so every function answers as one that returns nothing.
        /// </summary>
        public string FlashMethod_CallFunction(string request)
        {
            Requests.Add(request);
            return "<undefined/>";
        }
    }
}
