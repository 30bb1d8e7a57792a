/*
 * Event data for a click on one of the circles in the Flash content. The constructor takes the
 * circle's number and NumberClicked hands it back unchanged, with no range check, so values
 * outside 1 to 5 pass through as given.
 */
using Priderex.MemoduxPlus.GUI.Events;
using Priderex.MemoduxPlus.DB.Memobox;
using Priderex.MemoduxPlus.Tools;
using Priderex.MemoduxPlus.GUI.Flash;
using Priderex.MemoduxPlus.DB.CollectionClasses;
using Priderex.MemoduxPlus.DB.EntityClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;
using Priderex.MemoduxPlus.DB.FactoryClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Priderex.MemoduxPlus.DB;

namespace Priderex.MemoduxPlus.GUI.Events {
    public class FLCircleClickEventArgs {
        private int m_iNumberClicked;
        public FLCircleClickEventArgs(int iNumberClicked) {
            this.m_iNumberClicked = iNumberClicked;
        }

        /// <summary>
        /// Gibt den geklickten Ball zurück.
        /// 1,2 = weiß
        /// 3,4 = grau
        /// 5   = schwarz
        /// </summary>
        public int NumberClicked {
            get {
                return m_iNumberClicked;
            }
        }
    }
    
}
