/*
 * Wraps one vocable with a lesson number, series code, exercise type and a pair of exercise and
 * counter values, and loads that vocable's inflections from the flection view as
 * CounterCouplesFlectionBean objects. Both values are turned into GUI form by
 * CounterCouplesLoader.toggleToGUIString when the bean is built. The ...DB properties turn them
 * back with toggleToDBString whenever a query needs the stored form. The first getFlections call
 * whose query succeeds caches the list, so later calls return the same list without going back
 * to the database.
 */
using System;
using System.Collections.Generic;
using Priderex.MemoduxPlus.Tools;
using Priderex.MemoduxPlus.DB.HelperClasses;
using Priderex.MemoduxPlus.DB.EntityClasses;
using Priderex.MemoduxPlus.DB.CollectionClasses;
using Priderex.MemoduxPlus.DB;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace Priderex.MemoduxPlus.DB.Campus
{
    public class CounterCouplesVocableBean
    {
        private static Logger logger = Logger.getLogger(typeof(CounterCouplesVocableBean));

        private int m_iLesson = -1;
        private string m_strSeriesCode = "";
        private string m_strExerciseValue = "";
        private string m_strCounterValue = "";
        private List<CounterCouplesFlectionBean> m_oFlectionCollection = null;
        private VocableEntity m_oVocable;
        private CounterCouplesLoader.Types m_eExercisType;

        public CounterCouplesVocableBean(VocableEntity oVocable, int iLesson, string strSeriesCode, CounterCouplesLoader.Types eType, string strExerciseValue, string strCounterValue)
        {
            this.m_oVocable = oVocable;
            this.m_iLesson = iLesson;
            this.m_strSeriesCode = strSeriesCode;
            // Only the GUI form is stored; ExerciseValueDB and CounterValueDB derive the database
            // form from these fields on every read.
            this.m_strExerciseValue = CounterCouplesLoader.toggleToGUIString(strExerciseValue, eType);
            this.m_eExercisType = eType;
            this.m_strCounterValue = CounterCouplesLoader.toggleToGUIString(strCounterValue, eType);
        }

        public string getVocable()
        {
            return this.m_oVocable.Word;
        }

        public List<CounterCouplesFlectionBean> getFlections()
        {
            // Null means not loaded yet. A load whose query failed returns null and caches
            // nothing, so the next call runs the query again.
            if (this.m_oFlectionCollection == null)
            {
                this.m_oFlectionCollection = this.loadFlection();
            }
            return this.m_oFlectionCollection ?? new List<CounterCouplesFlectionBean>();
        }

        private List<CounterCouplesFlectionBean> loadFlection()
        {
            // Base filter shared by every exercise type: series code in upper case, lesson number
            // at or below m_iLesson, and this vocable's id. With m_iLesson 5, flections from
            // lessons 1 to 5 match.
            PredicateExpression oPredicate = new PredicateExpression(new FieldCompareValuePredicate(VwVocableFlectionFields.Seriescode, ComparisonOperator.Equal, m_strSeriesCode.ToUpper()));
            oPredicate.Add(new FieldCompareValuePredicate(VwVocableFlectionFields.Lessonnumber, ComparisonOperator.LessEqual, m_iLesson));
            oPredicate.Add(VwVocableFlectionFields.Vocableid == this.m_oVocable.Id);

            RelationCollection oRelationCollection = new RelationCollection();

            // Each type adds the joins needed to reach the column that the exercise value is
            // compared with: the word class for VERBFORMDIFFER, and the form value via Form and
            // Fv2Form for the grammar types.
            switch (m_eExercisType)
            {
                case CounterCouplesLoader.Types.VERBFORMDIFFER:
                    {
                        oRelationCollection.Add(VwVocableFlectionEntity.Relations.WordclassEntityUsingWcid);
                        // The GUI string is converted back to its stored form before the
                        // comparison.
                        oPredicate.Add(WordclassFields.Name == this.ExerciseValueDB);
                        break;
                    }
                case CounterCouplesLoader.Types.CASEDIFFER:
                case CounterCouplesLoader.Types.TENSEDIFFER:
                case CounterCouplesLoader.Types.MODEDIFFER:
                case CounterCouplesLoader.Types.GENUSVERBIDIFFER:
                    {
                        oRelationCollection.Add(VwVocableFlectionEntity.Relations.FormEntityUsingFormid);
                        oRelationCollection.Add(FormEntity.Relations.Fv2FormEntityUsingFormid);
                        oRelationCollection.Add(Fv2FormEntity.Relations.FormvalueEntityUsingFormvalueid);
                        oPredicate.Add(FormvalueFields.Name == this.ExerciseValueDB); 
                        break;
                    }
                // WORDCLASSDIFFER adds no join or filter, so every flection passing the base
                // filter is returned; an enum value not listed here behaves the same way.
                case CounterCouplesLoader.Types.WORDCLASSDIFFER:
                    {
                        break;
                    }
            }
            VwVocableFlectionCollection oVocableFlectionCollection = new VwVocableFlectionCollection();                               
            // A query failure is only logged, and null is returned so that nothing is cached.
            try
            {
                oVocableFlectionCollection.GetMulti(oPredicate, oRelationCollection);
            }
            catch (Exception e)
            {
                logger.Error(e.Message, "loadFlection()");
                return null;
            }
            List<CounterCouplesFlectionBean> oFlectionList = new List<CounterCouplesFlectionBean>();
            foreach (VwVocableFlectionEntity oEntity in oVocableFlectionCollection)
            {
                // Each flection bean gets a back reference to this vocable bean.
                CounterCouplesFlectionBean oBean = new CounterCouplesFlectionBean(oEntity, this);
                oFlectionList.Add(oBean);
            }
            return oFlectionList;
        }

        public CounterCouplesLoader.Types ExercisType
        {
            get { return this.m_eExercisType; }
        }

        public string CounterValue
        {
            get { return this.m_strCounterValue; }
        }

        public string ExerciseValue
        {
            get { return this.m_strExerciseValue; }
        }

        public string SeriesCode
        {
            get { return this.m_strSeriesCode; }
        }

        public int Lessonnumber
        {
            get { return this.m_iLesson; }
        }

        public string CounterValueDB
        {
            get { return CounterCouplesLoader.toggleToDBString(this.m_strCounterValue, this.m_eExercisType); }
        }

        public string ExerciseValueDB
        {
            get { return CounterCouplesLoader.toggleToDBString(this.m_strExerciseValue, this.m_eExercisType); }
        }
    }
}
