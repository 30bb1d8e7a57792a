/*
 * Checks in the database whether an inflected word form also occurs, within the same series, as a
 * form that carries the counter value of a contrasting exercise. A CounterCouplesFlectionBean
 * pairs one row of the vocable-inflection view with its owning CounterCouplesVocableBean, which
 * supplies the series code, lesson number, exercise type and counter value. isBoth combines these
 * into one LLBLGen predicate and relation set. It then counts the matching view rows instead of
 * loading them. The getters only forward values from the two wrapped objects.
 */
using System;

using Priderex.MemoduxPlus.Tools;

using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.DB.EntityClasses;
using Priderex.MemoduxPlus.DB.CollectionClasses;
using Priderex.MemoduxPlus.DB.FactoryClasses;
using Priderex.MemoduxPlus.DB.DaoClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace Priderex.MemoduxPlus.DB.Campus
{
	public class CounterCouplesFlectionBean
	{
		/// <summary>
		/// View row whose spelling (Flection) is looked up and whose form code is exposed.
		/// </summary>
		private Priderex.MemoduxPlus.DB.EntityClasses.VwVocableFlectionEntity m_oFlection;
		/// <summary>
		/// Owning vocable bean. It supplies every filter value in isBoth except the spelling.
		/// </summary>
		private CounterCouplesVocableBean m_oVocable;

		static Logger logger = Logger.getLogger(typeof(CounterCouplesFlectionBean));

		/// <summary>
		/// Neither argument is checked for null. The getters and isBoth dereference both.
		/// </summary>
		public CounterCouplesFlectionBean(Priderex.MemoduxPlus.DB.EntityClasses.VwVocableFlectionEntity oFE, CounterCouplesVocableBean oVoc)
			: base()
		{
			m_oFlection = oFE;
			m_oVocable = oVoc;
		}

		/// <summary>
		/// Returns true when at least one view row matches the series, the spelling and the counter
		/// value for the exercise type. With bLessonDepending, only rows taught up to the vocable's
		/// lesson (the highest selected one) count. Exercise types outside the switch add no counter-value filter. Any
		/// exception during the query is logged and gives false.
		/// </summary>
		public Boolean isBoth(Boolean bLessonDepending)
		{
			// Predicates bilden
			// 1. Language
			FieldCompareValuePredicate predicate1 = new FieldCompareValuePredicate(VwVocableFlectionFields.Seriescode, ComparisonOperator.Equal, m_oVocable.SeriesCode.ToUpper() );
			// The series-code filter is the root of the expression, and every further condition is
			// ANDed onto it.
			IPredicateExpression predExpr = new PredicateExpression( predicate1 );

			RelationCollection relations = new RelationCollection();

			// lessondepending
			if(bLessonDepending)
			{
				// 1.2 Lesson
				predExpr.Add(new FieldCompareValuePredicate(VwVocableFlectionFields.Lessonnumber, ComparisonOperator.LessEqual, m_oVocable.Lessonnumber));

				// 1.3 Lesson
				relations.Add(VwVocableFlectionEntity.Relations.VocableEntityUsingVocableid);
				// Join chain from the view through vocable, translation, lesson link, lesson and
				// book to series, so lesson and series columns can be filtered.
				relations.Add(VocableEntity.Relations.TranslationEntityUsingVocableid);
				relations.Add(TranslationEntity.Relations.Trans2LesEntityUsingTranslationid);
				relations.Add(Trans2LesEntity.Relations.LessonEntityUsingLessonid);
				relations.Add(LessonEntity.Relations.BookEntityUsingBookid);
				relations.Add(BookEntity.Relations.SeriesEntityUsingSeriesid);
				predExpr.Add( new FieldCompareValuePredicate( LessonFields.Lessonnumber, ComparisonOperator.LessEqual, m_oVocable.Lessonnumber ) );
				// predicate1 is reused for the series filter on the joined Series entity. The
				// first predicate is already in predExpr, so reassigning the variable does not
				// change it.
				predicate1 = new FieldCompareValuePredicate( SeriesFields.Code, ComparisonOperator.Equal, m_oVocable.SeriesCode.ToUpper());
				// In LLBLGen this wraps the field in UPPER, which is why the compared value is
				// upper-cased too.
				predicate1.CaseSensitiveCollation = true;
				predExpr.Add( predicate1 );
			}

			// Flection
			predExpr.Add( VwVocableFlectionFields.Flection == m_oFlection.Flection);

			// ExerciseType specific...
			switch ( m_oVocable.ExercisType )
			{
				// Word-class exercises match the counter value against the word class name of the
				// form.
				case CounterCouplesLoader.Types.WORDCLASSDIFFER:
					relations.Add(VwVocableFlectionEntity.Relations.WordclassEntityUsingWcid);
					predExpr.Add( WordclassFields.Name == m_oVocable.CounterValueDB);
					break;
				case CounterCouplesLoader.Types.CONJUGATIONDIFFER: // Wortart bleibt gleich, deshalb keine Ünderung
				case CounterCouplesLoader.Types.DECLINSIONDIFFER: // Wortart bleibt gleich, deshalb keine Ünderung
					// Conjugation and declension exercises reach the class value through the
					// vocable's class group and its value links; the lesson join above already
					// holds the vocable.
					if(!bLessonDepending)
					{
						relations.Add(VwVocableFlectionEntity.Relations.VocableEntityUsingVocableid);
					}
					relations.Add(VocableEntity.Relations.ClassgroupEntityUsingClassgroupid);
					relations.Add(ClassgroupEntity.Relations.Cv2CgEntityUsingClassgroupid);
					relations.Add(Cv2CgEntity.Relations.ClassvalueEntityUsingClassvalueid);
					predExpr.Add( ClassvalueFields.Name == m_oVocable.CounterValueDB);
					break;
				case CounterCouplesLoader.Types.VERBFORMDIFFER:
					relations.Add(VwVocableFlectionEntity.Relations.WordclassEntityUsingWcid);
					predExpr.Add( WordclassFields.Name == m_oVocable.CounterValueDB);
					break;
				case CounterCouplesLoader.Types.CASEDIFFER: // Wortart bleibt gleich, deshalb keine Ünderung
				case CounterCouplesLoader.Types.TENSEDIFFER: // Wortart bleibt gleich, deshalb keine Ünderung
				case CounterCouplesLoader.Types.MODEDIFFER: // Wortart bleibt gleich, deshalb keine Ünderung
				case CounterCouplesLoader.Types.GENUSVERBIDIFFER: // Wortart bleibt gleich, deshalb keine Ünderung
					// Case, tense, mode and genus exercises reach the form value through the form
					// and its value links.
					relations.Add(VwVocableFlectionEntity.Relations.FormEntityUsingFormid);
					relations.Add(FormEntity.Relations.Fv2FormEntityUsingFormid);
					relations.Add(Fv2FormEntity.Relations.FormvalueEntityUsingFormvalueid);
					predExpr.Add( FormvalueFields.Name == m_oVocable.CounterValueDB);
					break;
			}

			VwVocableFlectionCollection colVwVocableFlection = new VwVocableFlectionCollection();

			int iHits = 0;
			try
			{
				// Counts rows with CountRow instead of fetching entities. The result is cast to
				// Int32.
				iHits = (Int32) colVwVocableFlection.GetScalar(VwVocableFlectionFieldIndex.Flection , null, AggregateFunction.CountRow, predExpr, relations, null);
			}
			catch(Exception ex)
			{
				// On failure iHits stays 0, so the method reports no match.
				logger.Error(ex.Message, "isBoth()");
			}

			return ( iHits > 0 );

		}

		#region Getters / Settings

		public String Flection
		{
			get { return m_oFlection.Flection; }
		}
		public String FormCode
		{
			get { return m_oFlection.Formcode; }
		}
		public String CounterValue
		{
			get { return m_oVocable.CounterValue; }
		}
		public String ExerciseValue
		{
			get { return m_oVocable.ExerciseValue; }
		}
		#endregion Getters / Settings
	}
}
