/*
 * Shares one System.Random for the whole program. Normally the seed comes from the current time
 * once, at first access. When the FixRandomizer app setting is true, every access builds a new
 * instance with one seed chosen once, so each question starts the same random sequence and a run
 * can be repeated.
 */
using System;
using System.Windows.Forms;
using System.Configuration;

namespace Priderex.MemoduxPlus.Tools
{
    public class Randomizer : System.Random
    {
        private static Logger logger = Logger.getLogger(typeof(Priderex.MemoduxPlus.Tools.Randomizer));

        private static Randomizer s_oInstance = null;

		/// <summary>
		/// if seed is given and fixRandomizer is set to true in app.config, 
		/// the seed is ignored because it is needed in all instances of randomizer
		/// !!debug only!!
		/// </summary>
        private static int m_iSeed = 0;

        private Randomizer(int iSeed)
            : base(iSeed)
        {
        }


        /// <summary>
        /// Get the only instance of Randomizer
        /// </summary>
        public static Randomizer Instance
        {
            get
            {
                bool fixMode = false;
                string seedString = ConfigurationManager.AppSettings["FixRandomizer"];
                // A missing setting means normal mode; a value that is not a valid boolean makes
                // Boolean.Parse throw on every access.
                fixMode = seedString != null && Boolean.Parse(seedString);

                if (fixMode)
                {
                    // Discarding the instance on each access in fix mode restarts the sequence
                    // from the same seed every time.
                    s_oInstance = null; //each question has same seed if not reset here
                }

                if (s_oInstance == null)
                {
                    // In fix mode the seed is taken from the clock only once, while it is still 0,
                    // and is then logged and shown in a message box so the run can be reproduced.
                    if (fixMode && m_iSeed == 0)
                    {
                        DateTime now = DateTime.Now;
                        m_iSeed = (int)now.Ticks;
                        logger.Info("Der Zufallsgenerator wurde mit '" + m_iSeed + "' initialisiert", "Instance");
                        MessageBox.Show("Der Zufallsgenerator wurde mit '" + m_iSeed + "' initialisiert", "Initialisierung des Zufallsgenerators");
                    } 
                    else if(!fixMode)
                    {
                        m_iSeed = (int)DateTime.Now.Ticks;
                    }
                    s_oInstance = new Randomizer(m_iSeed);
                }

                return s_oInstance;
            }
        }
    }

}
