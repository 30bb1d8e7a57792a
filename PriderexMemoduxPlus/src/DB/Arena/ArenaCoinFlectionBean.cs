/*
 * Wraps one quiz word-form row from the view entity so it can be shown and drawn by weight.
 * Formcode resolves a display string once, through ObjectLoader using the series code and maximum
 * lesson given at construction, then caches it. Flection reads and writes straight through to the
 * entity. The explicit IWeightable weighting uses the last entry of DataContainer's selected
 * lesson numbers, so rows from lessons near that one score higher.
 */
using Priderex.MemoduxPlus.DB.EntityClasses;
using Priderex.MemoduxPlus.BL;
using Priderex.MemoduxPlus.Tools;

namespace Priderex.MemoduxPlus.DB.Arena {
    public class ArenaCoinFlectionBean : IWeightable {
        private VwArenaCoinFlectionEntity m_oVwArenaCoinFlectionEntity;
        /// <summary>
        /// Cache for Formcode: null means not yet resolved, and any other value, including "", is
        /// returned as is on later reads.
        /// </summary>
        private string m_strFlectionName = null;
        private int m_iMaxLesson = -1;
        private string m_strSeriesCode = "";

        public ArenaCoinFlectionBean(VwArenaCoinFlectionEntity oVwArenaCoinFlectionEntity,
                                     string strSeriesCode, int iMaxLessonnumber) {
            this.m_oVwArenaCoinFlectionEntity = oVwArenaCoinFlectionEntity;
            this.m_iMaxLesson = iMaxLessonnumber;
            this.m_strSeriesCode = strSeriesCode;
        }

        public string Formcode {
            get {
                if (m_strFlectionName == null) {
                    if (m_oVwArenaCoinFlectionEntity != null) {
                        m_strFlectionName = ObjectLoader.getFlectionFormString(
                            m_oVwArenaCoinFlectionEntity.Wcid,
                            m_oVwArenaCoinFlectionEntity.Formid,
                            this.m_strSeriesCode, this.m_iMaxLesson);
                    }
                    // The fallback runs when the lookup gave nothing or the entity is missing, so
                    // the entity's own Formcode is used, or "" when that is null too.
                    if (m_strFlectionName == null || m_strFlectionName.Length == 0) {
                        m_strFlectionName =
                            (m_oVwArenaCoinFlectionEntity != null &&
                            m_oVwArenaCoinFlectionEntity.Formcode != null ?
                             m_oVwArenaCoinFlectionEntity.Formcode : "");
                    }
                }
                return m_strFlectionName;
            }
        }
        public string Flection {
            get {
                    return m_oVwArenaCoinFlectionEntity.Flection;
            }
            set {
                m_oVwArenaCoinFlectionEntity.Flection = value;
            }
        }


        double IWeightable.getWeighting() {
            // Takes the last element as the highest lesson, so at least one lesson must be
            // selected or the index fails.
            int iLessonnumberMax = DataContainer.Instance.SelectedLectionnumbers[DataContainer.Instance.SelectedLectionnumbers.Count - 1];
            double a = 0;
            double b = 1;
            double c = 0;
            double tempCalc = 0;
            double weighting = 0;
            // With a=0, b=1 and c=0 the result is just this ratio: for a top lesson of 10, a row
            // from lesson 10 gives 10/1 = 10 and a row from lesson 1 gives 10/10 = 1.
            tempCalc = iLessonnumberMax / (double)(iLessonnumberMax - m_oVwArenaCoinFlectionEntity.Lessonnumber + 1);
            weighting = a + b * tempCalc + c * tempCalc * tempCalc;
            return weighting;
        }
    }
}
