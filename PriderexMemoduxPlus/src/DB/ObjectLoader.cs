/*
 * Loads the data a Latin vocabulary trainer needs and turns it into beans, lists and display
 * strings. It covers vocables for arena, campus and grammar drills, lesson and series records,
 * users, learn groups, and the category lists that stored procedures return. All methods are
 * static and build LLBLGen predicate expressions and relation collections, then fetch entity
 * collections or typed views. Series codes are upper-cased and compared with case-sensitive
 * collation almost everywhere. Several static buffers (form and word-class hashtables, the
 * attribute-lesson, form-value-lesson and word-class collections) are filled on first use and
 * reused by later calls; the attribute-lesson and form-value-lesson collections are filled again
 * when a call asks for another series code. The
 * grammar-drill path runs loadLearnGroupList, then loadVocablesForLearnGroups, then
 * countFormsForLearnGroups, while getFormString, getFlectionFormString and
 * loadScholaIntellegoButtons build what the drills show.
 */
using System;

using System.Collections;

using System.Collections.Generic;

using System.Data;

using SD.LLBLGen.Pro.ORMSupportClasses;

using Priderex.MemoduxPlus.DB.CollectionClasses;

using Priderex.MemoduxPlus.DB.DaoClasses;

using Priderex.MemoduxPlus.DB.EntityClasses;

using Priderex.MemoduxPlus.DB.FactoryClasses;

using Priderex.MemoduxPlus.DB.HelperClasses;

using Priderex.MemoduxPlus.DB.RelationClasses;


using Priderex.MemoduxPlus.DB.Schola;

using Priderex.MemoduxPlus.DB.TypedViewClasses;

using Priderex.MemoduxPlus.Tools;

using Priderex.MemoduxPlus.BL.Schola;

using Priderex.MemoduxPlus.BL;

namespace Priderex.MemoduxPlus.DB
{
	/// <summary>
	/// This class encapsulates DB methods that load out of the DB the
	/// required data for the different components of the MD.
	/// </summary>
    internal class ObjectLoader
    {
        /// Instance of the logger of this class
        private static Logger logger = Logger.getLogger(typeof(ObjectLoader));

		/// <summary>
		/// Compared with the VwArena Wcshort column in loadVocableForArena to drop rows of that
		/// word class from every arena load; it is public and mutable, so changing it changes that
		/// filter for all later calls.
		/// </summary>
		public static string s_strCVJunkturShort = "j";
        
        /// Hashtable for storing the FormEntity (Datatype) objects
        /// to avoid too many db querys when DataTypeFilter is active. (Hack!)
        public static System.Collections.Hashtable s_oFormEntityHash = null;
        /// Hashtable for storing the WordClassEntity (Datatype) objects
        /// to avoid too many db querys when DataTypeFilter is active. (Hack!)
        public static System.Collections.Hashtable s_oWordClassEntityHash = null;

        
        /// Buffers the complete FormattributelessonCollection to avoid multiple querys.
        public static Priderex.MemoduxPlus.DB.CollectionClasses.FormattributelessonCollection s_oFALCol = null;
        /// Buffers the complete FormvaluetolessonCollection to avoid multiple querys.
        public static Priderex.MemoduxPlus.DB.CollectionClasses.FormvaluetolessonCollection s_oFVToLessonCol = null;
        /// Buffers the complete WordclassCollection to avoid multiple querys.
        public static Priderex.MemoduxPlus.DB.CollectionClasses.WordclassCollection s_oWCCol = null;
        /// Series code the FormattributelessonCollection buffer was filled for.
        private static string s_strFALSeriesCode = null;
        /// Series code the FormvaluetolessonCollection buffer was filled for.
        private static string s_strFVToLessonSeriesCode = null;

        /// Loads all Vocables for the given lection und seriescode.
        public static System.Collections.IList loadVocable(int[] iLesson, string strSeriesCode)
        {
            return loadVocable(iLesson, strSeriesCode, null);
        }

        /// <summary>
        /// Returns one cached FormEntity per form id for the life of the process. The first request
        /// for an id builds the entity through its id constructor, and every later request returns
        /// that same instance, so changes made to it are seen by all callers.
        /// </summary>
        public static FormEntity getFormEntity(int iFormId)
        {
            if(s_oFormEntityHash == null)
            {
                s_oFormEntityHash = new System.Collections.Hashtable();
            }
            // The Hashtable indexer yields null for an unknown key, and that null is what triggers
            // creating the entity below.
            FormEntity oFormEntity = (FormEntity)s_oFormEntityHash[iFormId];
            if(oFormEntity == null)
            {
                // The self-servicing constructor fetches the entity by primary key;
                // countFormsForLearnGroups calls this for every complete form, so the cache saves
                // one query per repeated form id.
                oFormEntity = new FormEntity(iFormId);
                s_oFormEntityHash.Add(iFormId, oFormEntity);
            }
            return oFormEntity;
        }

        /// <summary>
        /// Same lazy per-id cache as getFormEntity, for word classes; getFormString asks it up to
        /// three times per vocable, and only the first request for an id reaches the database.
        /// </summary>
        public static WordclassEntity getWordClassEntity(int iWCId)
        {
            if(s_oWordClassEntityHash == null)
            {
                s_oWordClassEntityHash = new System.Collections.Hashtable();
            }
            WordclassEntity oWordClassEntity = (WordclassEntity)s_oWordClassEntityHash[iWCId];
            if(oWordClassEntity == null)
            {
                oWordClassEntity = new WordclassEntity(iWCId);
                s_oWordClassEntityHash.Add(iWCId, oWordClassEntity);
            }
            return oWordClassEntity;
        }

        /// <summary>
        /// Arena load limited to the given lesson numbers, with no word-class restriction;
        /// aLessonIds must then be non-null because it feeds the range predicates.
        /// </summary>
        public static System.Collections.IList loadVocableForArena(int[] aLessonIds, string strSeriesCode)
        {
            return loadVocableForArena(aLessonIds, strSeriesCode, null);
        }
        /// <summary>
        /// Arena load for one word class across the whole series; the lesson ids are null here, and
        /// the core method skips every lesson filter when a word class is given.
        /// </summary>
        public static System.Collections.IList loadVocableForArena(string strSeriesCode, string strWordClass)
        {
            return loadVocableForArena(null, strSeriesCode, strWordClass);
        }

        /// Load the vocable entities to filter out the ones that are child words of a
        /// word family.
        /// @pre strSeriesCode must not be the only criterion.
		private static System.Collections.IList loadVocableForArena(int[] aLessonIds, string strSeriesCode, string strWordClass)
		{
            // Add the series filter
            FieldCompareValuePredicate oLessonPred = new FieldCompareValuePredicate(VwArenaFields.Seriescode, ComparisonOperator.Equal,
                strSeriesCode.ToUpper());
            // Case-sensitive collation makes the database compare the upper-cased code exactly, so
            // the series code must be stored in upper case to match.
            oLessonPred.CaseSensitiveCollation = true;
            IPredicateExpression oFilterLessonPrev = new PredicateExpression();
            oFilterLessonPrev.Add(oLessonPred);

            // Filter out the junctures
            IPredicateExpression oBrackedPred = new PredicateExpression();
            // The bracketed expression holds a single predicate, so AddWithOr makes no difference;
            // the row is kept only when its short word-class name differs from
            // s_strCVJunkturShort.
            oBrackedPred.AddWithOr(new FieldCompareValuePredicate(VwArenaFields.Wcshort,
                    ComparisonOperator.NotEqual, s_strCVJunkturShort));
            oFilterLessonPrev.AddWithAnd(oBrackedPred);

            IRelationCollection oRelationsToUse = null;
            IPrefetchPath oPrefetchPath = null;
            // With a word class, rows are joined to VwWordclass and restricted to that class, and
            // lessons are ignored. Without one, the word classes are prefetched instead and the
            // lesson range applies.
            if(strWordClass != null)
            {
                oRelationsToUse = new RelationCollection();
                oRelationsToUse.Add(VwArenaEntity.Relations.VwWordclassEntityUsingVocableid);

                FieldCompareValuePredicate oWordClassPred = new FieldCompareValuePredicate(VwWordclassFields.Wc,
                    ComparisonOperator.Equal,
                    strWordClass.ToUpper());
                oWordClassPred.CaseSensitiveCollation = true;

                oFilterLessonPrev.AddWithAnd(oWordClassPred);
            }
            else
            {
                oPrefetchPath = new PrefetchPath(EntityType.VwArenaEntity);
                oPrefetchPath.Add(VwArenaEntity.PrefetchPathVwWordclass);

                // Lesson filter for the no-word-class case: the lesson number must be one of
                // aLessonIds, for example {3, 4} keeps rows from lessons 3 and 4 only.
                FieldCompareRangePredicate oLessonPred2 = new FieldCompareRangePredicate(VwArenaFields.Lessonnumber, aLessonIds);
                oFilterLessonPrev.AddWithAnd(oLessonPred2);
            }

            VwArenaCollection oCol = new VwArenaCollection();
            DateTime oStartTime = DateTime.Now;
            try
            {
                // The final arguments request page 1 with a page size of 1000, so at most 1000
                // arena rows are fetched even though the item limit is 0.
                oCol.GetMulti(oFilterLessonPrev, 0, null,
                    oRelationsToUse, oPrefetchPath, 1, 1000);
            }catch(System.IO.FileNotFoundException e)
            {
                // A missing file is only logged, so the loop below runs over whatever the
                // collection holds and the method may return an empty list instead of throwing.
                logger.Error(e.FileName, "loadVocableForArena(int[], String, String)");
            }
			System.Collections.IList aVocableBean = new System.Collections.ArrayList();
			foreach(VwArenaEntity oEntity in oCol)
			{
                // reset the IPredicateExpression to build up the next one
                oFilterLessonPrev = new PredicateExpression();
                // Each bean gets its own freshly built VwArenaGw filter (lesson range only when no
                // word class is given, always the series), because the expression object is handed
                // to the bean and must not be shared between beans.
                if(strWordClass == null)
                {
                oFilterLessonPrev.Add(new FieldCompareRangePredicate(VwArenaGwFields.Lessonnumber, aLessonIds));
                }
                // Add the series filter to the lesson filter
                FieldCompareValuePredicate oSeriesPred = new FieldCompareValuePredicate(VwArenaGwFields.Seriescode,
                    ComparisonOperator.Equal,
                    strSeriesCode.ToUpper());
                oSeriesPred.CaseSensitiveCollation = true;
                oFilterLessonPrev.AddWithAnd(oSeriesPred);
				// The bean receives the entity and its filter, from which it can load the entity's
				// related word-family rows itself.
				aVocableBean.Add(new ArenaVocableBean(oEntity, oFilterLessonPrev));
            }
            // The measured time spans the fetch and the bean construction and is written only to
            // the verbose log, together with the number of fetched rows.
            TimeSpan delta = DateTime.Now.Subtract(oStartTime);
            
            logger.Verbose("Duration to load: " + delta, "loadVocableForArena(int[], String, String)");
            logger.Verbose(oCol.Count + " Vokabeln", "loadVocableForArena(int[], String, String)");
            return aVocableBean;
		}

        /// Loads all Vocables for the given lesson, category and seriescode.
        public static System.Collections.IList loadVocableForCampus(int iLesson, string strSeriesCode, CampusCategorie oCatObjekt)
        {
            // Wraps the single lesson in a one-element array; because a category is passed,
            // loadVocable then filters lessons by "less or equal" to this lesson and not by
            // exact match.
            int[] oLessonReport = new int[1];
            oLessonReport[0] = iLesson;
            return loadVocable(oLessonReport, strSeriesCode, oCatObjekt);
        }

        /// Loads all Vocables for the given lection und seriescode.
		public static System.Collections.IList loadVocable(int[] aLessonIds, string strSeriesCode,
            CampusCategorie oCatObjekt)
		{
			//load all Vocables out of database
			VocableCollection oCol = new VocableCollection();

            // Without a category the lesson must be one of aLessonIds; with a category only
            // aLessonIds[0] is used as an upper bound, for example {5} keeps lessons 1 to 5.
            IPredicate oFilterLessonPredicate = null;
            // Neccesary to do this check, because <code>LessonFields.LessonNumber</code>
            // is used in many instances, where its not clear if oCatObjekt is null.
            if(oCatObjekt == null)
            {
                oFilterLessonPredicate = 
                    new FieldCompareRangePredicate(LessonFields.Lessonnumber, aLessonIds);
            }else
            {
                // Reads only the first element, so with a category the array must hold at least
                // one lesson number.
                oFilterLessonPredicate = new FieldCompareValuePredicate(LessonFields.Lessonnumber,
                ComparisonOperator.LessEqual, aLessonIds[0]);
            }
            
			FieldCompareValuePredicate oFilterSeriesPredicate = new FieldCompareValuePredicate(SeriesFields.Code,
                ComparisonOperator.Equal, strSeriesCode.ToUpper());
            // Is used due to the fact that MSSQL is not case sensitive by this configuration
            oFilterSeriesPredicate.CaseSensitiveCollation = true;
			// Rows whose Cave text equals this exact phrase are excluded from every campus and
			// lesson load.
			FieldCompareValuePredicate oFilterCavePredicate = new FieldCompareValuePredicate(VocableFields.Cave,
                ComparisonOperator.NotEqual, "unübersetzte Fragepartikel");

            #region build RelationCollection
			// The predicates refer to Lesson and Series fields, which only resolve through this
			// join chain from vocable via translation and lesson link down to book and series;
			// dropping one relation breaks the query.
			RelationCollection oMultiRelations = new RelationCollection();
			//set up the relations between Vocable <-> Translation <-> Trans2 <-> Lesson <-> Book <-> Series

			oMultiRelations.Add(VocableEntity.Relations.TranslationEntityUsingVocableid);
			oMultiRelations.Add(TranslationEntity.Relations.Trans2LesEntityUsingTranslationid);
			oMultiRelations.Add(Trans2LesEntity.Relations.LessonEntityUsingLessonid);
			oMultiRelations.Add(LessonEntity.Relations.BookEntityUsingBookid);
			oMultiRelations.Add(BookEntity.Relations.SeriesEntityUsingSeriesid);
            #endregion build RelationCollection
            #region build Filter Predicate
            IPredicateExpression oFilterExp = new PredicateExpression();
			oFilterExp.Add(oFilterLessonPredicate);
			oFilterExp.Add(oFilterSeriesPredicate);
            oFilterExp.Add(oFilterCavePredicate);
            if(oCatObjekt != null)
            {
                // The category may add its own relations and predicates to the same collections,
                // so it has to run after the base chain and filter are built and before the fetch.
                oCatObjekt.setVocableSelectionConstraints(
                oMultiRelations, oFilterExp, null);
            }
			#endregion build Filter Predicate
			try
			{
				// A missing file is logged and leaves the collection empty or partly filled; other
				// exceptions pass up to the caller.
				oCol.GetMulti(oFilterExp, 0, null, oMultiRelations); //fetch All Vocables
			}catch(System.IO.FileNotFoundException e)
            {
				logger.Error(e.FileName, "loadVocable(int[], String, CampusCategorie, int[])");
			}
			
			IEnumerator<VocableEntity> oVocableIterator = oCol.GetEnumerator();
			System.Collections.IList oVocableList = new System.Collections.ArrayList();
			while (oVocableIterator.MoveNext())
			{
				// Every vocable becomes a VocableBean that carries the same lesson ids and series
				// code; the final true is passed through unchanged to the bean constructor.
				VocableEntity oVocableEntity = oVocableIterator.Current;
				VocableBean oVocableBean = new VocableBean(oVocableEntity, aLessonIds, strSeriesCode, true);
				oVocableList.Add(oVocableBean);
			}
			return oVocableList;
		} // loadVocable
        
        /// <summary>
        /// Runs the scope procedure with the word-field type code and turns each row's Name and ID
        /// columns into a Wordfield. Every row must have a non-null string Name and int ID, or the
        /// casts throw.
        /// </summary>
        public static System.Collections.IList loadWordfield(int iLesson, string strSeriesCode)
        {
			System.Collections.ArrayList workVocableExtension = new System.Collections.ArrayList();
            DataTable dataTable = StoredProcedureCallerClasses.RetrievalProcedures.ProcScopeforlesson(iLesson, Wordfield.s_iTYPE, strSeriesCode);
            foreach(DataRow oRow in dataTable.Rows)
            {
                Wordfield oWordfield = new Wordfield((string)oRow["Name"], (int)oRow["ID"]);
                workVocableExtension.Add(oWordfield);
            }
            // Sort relies on the element type's comparison, which must be implemented for
            // ArrayList.Sort to succeed.
            workVocableExtension.Sort();
			return workVocableExtension;            
        }

        /// <summary>
        /// Same pattern as loadWordfield, using the same scope procedure with the thing-field type
        /// code.
        /// </summary>
        public static System.Collections.IList loadThingfield(int iLesson, string strSeriesCode)
        {
			System.Collections.ArrayList workVocableExtension = new System.Collections.ArrayList();
            DataTable dataTable = StoredProcedureCallerClasses.RetrievalProcedures.ProcScopeforlesson(iLesson, Thingfield.s_iTYPE, strSeriesCode);
            foreach(DataRow oRow in dataTable.Rows)
            {
                Thingfield oThingfield = new Thingfield((string)oRow["Name"], (int)oRow["ID"]);
                workVocableExtension.Add(oThingfield);
            }
            workVocableExtension.Sort();
			return workVocableExtension;            
        }
        
        /// <summary>
        /// Word families come from their own procedure, which takes no type code; the rows are
        /// mapped and sorted like the others.
        /// </summary>
        public static System.Collections.IList loadWordfamily(int iLesson, string strSeriesCode)
        {
			System.Collections.ArrayList workVocableExtension = new System.Collections.ArrayList();
            DataTable dataTable = StoredProcedureCallerClasses.RetrievalProcedures.ProcWordfamilyforlesson(iLesson, strSeriesCode);
            foreach(DataRow oRow in dataTable.Rows)
            {
                Wordfamily oWordfamily = new Wordfamily((string)oRow["Name"], (int)oRow["ID"]);
                workVocableExtension.Add(oWordfamily);
            }
            workVocableExtension.Sort();
			return workVocableExtension;            
        }
        
        /// <summary>
        /// Genders from the gender procedure for the lesson and series, sorted.
        /// </summary>
        public static System.Collections.IList loadCampusGender(int iLesson, string strSeriesCode)
        {
			System.Collections.ArrayList workVocableExtension = new System.Collections.ArrayList();
            DataTable dataTable = StoredProcedureCallerClasses.RetrievalProcedures.ProcGenderforlesson(iLesson, strSeriesCode);
            foreach(DataRow oRow in dataTable.Rows)
            {
                Gender oGender = new Gender((string)oRow["Name"], (int)oRow["ID"]);
                workVocableExtension.Add(oGender);
            }
            workVocableExtension.Sort();
			return workVocableExtension;            
        }        

        /// <summary>
        /// Perfect-form categories from their procedure, sorted.
        /// </summary>
        public static System.Collections.IList loadCampusPerfect(int iLesson, string strSeriesCode)
        {
			System.Collections.ArrayList workVocableExtension = new System.Collections.ArrayList();
            DataTable dataTable = StoredProcedureCallerClasses.RetrievalProcedures.ProcPerfectforlesson(iLesson, strSeriesCode);
            foreach(DataRow oRow in dataTable.Rows)
            {
                Perfect oPerfect = new Perfect((string)oRow["Name"], (int)oRow["ID"]);
                workVocableExtension.Add(oPerfect);
            }
            workVocableExtension.Sort();
			return workVocableExtension;            
        }  

        public static System.Collections.IList loadCampusWordkind(int iLesson, string strSeriesCode)
        {
			System.Collections.ArrayList workVocableExtension = new System.Collections.ArrayList();
            DataTable dataTable = StoredProcedureCallerClasses.RetrievalProcedures.ProcWordkindforlesson(iLesson, strSeriesCode);
            foreach(DataRow oRow in dataTable.Rows)
            {
                Wordkind oWordkind = new Wordkind((string)oRow["Name"], (int)oRow["ID"]);
                // The Wordkind is built for every row, but rows whose Name is exactly "Junktur"
                // are not added, which matches the arena filter that also drops that word class.
                if(!((string)oRow["Name"]).Equals("Junktur"))
                {
                    workVocableExtension.Add(oWordkind);
                }
            }
            workVocableExtension.Sort();
			return workVocableExtension;            
        }          
        
        public static System.Collections.IList loadCampusPrefix(int iLesson, string strSeriesCode)
        {
			System.Collections.ArrayList workVocableExtension = new System.Collections.ArrayList();
            DataTable dataTable = StoredProcedureCallerClasses.RetrievalProcedures.ProcPrefixforlesson(iLesson, strSeriesCode);
            foreach(DataRow oRow in dataTable.Rows)
            {
                Prefix oPrefix = new Prefix((string)oRow["Name"], (int)oRow["ID"]);
                workVocableExtension.Add(oPrefix);
            }
            workVocableExtension.Sort();
			return workVocableExtension;            
        }  
        
        public static System.Collections.IList loadCampusSuffix(int iLesson, string strSeriesCode)
        {
			System.Collections.ArrayList workVocableExtension = new System.Collections.ArrayList();
            DataTable dataTable = StoredProcedureCallerClasses.RetrievalProcedures.ProcSuffixforlesson(iLesson, strSeriesCode);
            foreach(DataRow oRow in dataTable.Rows)
            {
                // Suffix names containing "#" are skipped, so those rows never reach the list.
                if(!((string)oRow["Name"]).Contains("#"))
                {
                    Suffix oSuffix = new Suffix((string)oRow["Name"], (int)oRow["ID"]);
                    workVocableExtension.Add(oSuffix);
                }
            }
            workVocableExtension.Sort();
			return workVocableExtension;
        }

        /// <summary>
        /// Simplex entries from their procedure, sorted, with no row excluded.
        /// </summary>
        public static System.Collections.IList loadCampusSimplex(int iLesson, string strSeriesCode)
        {
			System.Collections.ArrayList workVocableExtension = new System.Collections.ArrayList();
            DataTable dataTable = StoredProcedureCallerClasses.RetrievalProcedures.ProcSimplexforlesson(iLesson, strSeriesCode);
            foreach(DataRow oRow in dataTable.Rows)
            {
                Simplex oSimplex = new Simplex((string)oRow["Name"], (int)oRow["ID"]);
                workVocableExtension.Add(oSimplex);
            }
            workVocableExtension.Sort();
			return workVocableExtension;
        }
        
        
        /// <summary>
        /// Loads the lessons whose numbers are in the list and whose book belongs to the series. An
        /// empty list yields an empty range predicate, and the list is copied into an array for it.
        /// </summary>
        public static IList loadLessons(List<int> oLessonNumbers, string strSeriesCode)
        {
            LessonCollection lessonCollection = new LessonCollection();
            //Filter relations
            RelationCollection relationsToUse = new RelationCollection();
			relationsToUse.Add(LessonEntity.Relations.BookEntityUsingBookid);
			relationsToUse.Add(BookEntity.Relations.SeriesEntityUsingSeriesid);
            
            //Filter
            IPredicateExpression oFilter = new PredicateExpression();
			oFilter.Add(new FieldCompareRangePredicate(LessonFields.Lessonnumber, oLessonNumbers.ToArray()));

			FieldCompareValuePredicate oSeriesPred = new FieldCompareValuePredicate(SeriesFields.Code,
                ComparisonOperator.Equal,
                strSeriesCode.ToUpper());
            oSeriesPred.CaseSensitiveCollation = true;
            oFilter.Add(oSeriesPred);
            
            lessonCollection.GetMulti(oFilter, 0, null, relationsToUse);
            // GetList returns the fetched entities as an IList of LessonEntity, not wrapped in
            // beans.
            return lessonCollection.GetList();
        }
        
        /// <summary>
        /// Loads the lessons a user has selected, joined through the Selectedlesson link table, and
        /// prefetches each lesson's Selectedlesson rows.
        /// </summary>
        public static IList loadLessons(UsersEntity oUser)
        {
            LessonCollection lessonCollection = new LessonCollection();
            
            //Prefetch
            IPrefetchPath oPrefetchPath = new PrefetchPath(EntityType.LessonEntity);
			// The prefetch gets its own relation and filter, so each fetched lesson carries only
			// this user's selection rows and not those of other users.
			IPrefetchPathElement oSelectedLessonPathElement = oPrefetchPath.Add(LessonEntity.PrefetchPathSelectedlesson);//the Users of the Lesson, that "have" it
			oSelectedLessonPathElement.FilterRelations.Add(SelectedlessonEntity.Relations.UsersEntityUsingUserid);
			oSelectedLessonPathElement.Filter.Add(UsersFields.Id == oUser.Id);

            //Filter relations
            RelationCollection relationsToUse = new RelationCollection();
			relationsToUse.Add(LessonEntity.Relations.SelectedlessonEntityUsingLessonid);
			relationsToUse.Add(SelectedlessonEntity.Relations.UsersEntityUsingUserid);
            
            //Filter
            IPredicateExpression oFilter = new PredicateExpression();
			oFilter.Add(UsersFields.Id == oUser.Id);
			
            // Any exception is logged and swallowed, so the caller receives whatever was fetched,
            // possibly an empty list.
            try
            {
                lessonCollection.GetMulti(oFilter, 0, null, relationsToUse, oPrefetchPath);
            }catch(Exception e)
            {
                logger.Error(e.Message,"loadLessons");
            }
            return lessonCollection.GetList();
        }
        
        /// <summary>
        /// A null title selects the branch of loadSeries that fetches every series with its books
        /// prefetched.
        /// </summary>
        public static IList loadSeries()
        {
            return loadSeries(null);
        }

		/// <summary>
		/// Returns the first series whose code matches the upper-cased argument exactly, or null
		/// when none matches; strCode must not be null because of ToUpper.
		/// </summary>
		public static SeriesEntity loadSerieCode(string strCode)
        {
            SeriesCollection oCol = new SeriesCollection();
            FieldCompareValuePredicate oSeriesPred = new FieldCompareValuePredicate(SeriesFields.Code,
                ComparisonOperator.Equal,
                strCode.ToUpper());
            oSeriesPred.CaseSensitiveCollation = true;
            oCol.GetMulti(oSeriesPred);
			if(oCol.GetList() != null && oCol.GetList().Count>0)
			return (SeriesEntity)oCol.GetList()[0];else return null;
        }
        
		/// <summary>
		/// Returns the first series with exactly this title; the title is compared as passed,
		/// without upper-casing.
		/// </summary>
		public static SeriesEntity loadSerie(string strTitle)
		{
			return (SeriesEntity)ObjectLoader.loadSeries(strTitle)[0];
		}
        
        /// <summary>
        /// Finds the one sequence tied to a lesson number within a series through the sequence,
        /// lesson, book and series join chain.
        /// </summary>
        public static SequencesEntity getSequence(string strSeriesCode, int iLessonNumber)
        {
            //Filter relations
            RelationCollection oFilterRelationCollection = new RelationCollection();
			oFilterRelationCollection.Add(SequencesEntity.Relations.LessonEntityUsingSequenceid);
			oFilterRelationCollection.Add(LessonEntity.Relations.BookEntityUsingBookid);
			oFilterRelationCollection.Add(BookEntity.Relations.SeriesEntityUsingSeriesid);

            //Filter
            IPredicate oLessonPred = new FieldCompareValuePredicate(LessonFields.Lessonnumber,
                ComparisonOperator.Equal, iLessonNumber);
            FieldCompareValuePredicate oSeriesPred = new FieldCompareValuePredicate(SeriesFields.Code,
                ComparisonOperator.Equal,
                strSeriesCode.ToUpper());
			oSeriesPred.CaseSensitiveCollation = true;
            IPredicateExpression oFilterPredExp = new PredicateExpression(oSeriesPred);
			oFilterPredExp.Add(oLessonPred);

            //Result
			SequencesCollection oCol = new SequencesCollection();
            try
            {
                oCol.GetMulti(oFilterPredExp, 0, null, oFilterRelationCollection);
            }catch(Exception oException)
            {
                logger.Error(oException.Message, "getSequence(String, int)");
            }
			SequencesEntity oSequence = null;
            // Only an unambiguous result is returned: zero or several matches are logged and give
            // null, so callers must handle null.
            if(oCol.Count == 1)
            {
				oSequence = (SequencesEntity)oCol[0];
            }else
            {
                logger.Error("Too much or no sequence for series " +
					strSeriesCode + " and lesson " + iLessonNumber + "!",
					"getSequence(String, int)");
            }
			return oSequence;
        }
        
		/// <summary>
		/// Without a title, all series are fetched with their books prefetched; with a title, only
		/// exact title matches are fetched and the books load lazily on access.
		/// </summary>
		private static System.Collections.IList loadSeries(string strTitle)
        {
			SeriesCollection oCol = new SeriesCollection();
			if(strTitle == null || strTitle.Length ==0)
			{
                IPrefetchPath oPrefetchPath = new PrefetchPath(EntityType.SeriesEntity);
                oPrefetchPath.Add(SeriesEntity.PrefetchPathBookCollectionViaBook);
				oCol.GetMulti(null, oPrefetchPath);
			}else
			{
        		oCol.GetMulti(SeriesFields.Title == strTitle);
			}
			return oCol.GetList();
        }

        /// <summary>
        /// Fetches every user and wraps each in a UserBean.
        /// </summary>
        public static IList loadUser()
        {
            return loadUserList(null);
        }

		/// <summary>
		/// Returns the first bean for the given name, or null when the list is empty.
		/// </summary>
		public static UserBean loadUser(string strUserName)
		{
			System.Collections.IList oUserList = loadUserList(strUserName);
			if(oUserList.Count >0)
			{
				return (UserBean)oUserList[0];
			}
			return null;
		}

        /// <summary>
        /// Builds a UserBean for each fetched user together with that user's series.
        /// </summary>
        private static IList loadUserList(string strUserName)
        {
            UsersCollection oCol = new UsersCollection();
            //Prefetch
            IPrefetchPath oPrefetchPath = new
                PrefetchPath(EntityType.UsersEntity);
			oPrefetchPath.Add(
				UsersEntity.PrefetchPathLessonCollectionViaSelectedlesson);
			oPrefetchPath.Add(LessonEntity.PrefetchPathBook);
			oPrefetchPath.Add(BookEntity.PrefetchPathSeries);

			if(strUserName == null || strUserName.Length==0)
			{
				//fetch **without** the relations
				oCol.GetMulti(null);
			}else
			{
				//fetch **without** the prefetchpath
				oCol.GetMulti(UsersFields.Name ==  strUserName);
			}
			System.Collections.IList oUserList = new System.Collections.ArrayList();
			for(int i=0; i< oCol.Count; i++)
			{
				UsersEntity oUsersEntity = oCol[i];
				// Takes the series from the first selected lesson's book; with self-servicing
				// entities this walks related collections that are fetched lazily on access, so it
				// queries per user and needs each user to have at least one selected lesson.
				SeriesEntity oSerie = null;
				if(oUsersEntity.LessonCollectionViaSelectedlesson.Count > 0)
				{
					oSerie = oUsersEntity.LessonCollectionViaSelectedlesson[0].
						Book.Series;
				}

				UserBean oUser = new UserBean(oUsersEntity, oSerie);
				oUserList.Add(oUser);
			}
			return oUserList;
        }
        
        /// <summary>
        /// Loads the series' lessons in ascending lesson-number order, restricted to numbers below
        /// 500.
        /// </summary>
        public static IList loadLessonsForSeries(string strSeries)
        {
				//Filter relations
				RelationCollection oFilterRelationCollection = new RelationCollection();
                oFilterRelationCollection.Add(LessonEntity.Relations.BookEntityUsingBookid);
		        oFilterRelationCollection.Add(BookEntity.Relations.SeriesEntityUsingSeriesid);

                //Filter
                FieldCompareValuePredicate oSeriesPred = new FieldCompareValuePredicate(SeriesFields.Code,
                    ComparisonOperator.Equal,
                    strSeries.ToUpper());
                oSeriesPred.CaseSensitiveCollation = true;
                // Lessons numbered 500 and above are additional lessons; they are never returned
                // here or by getMaxLessonForSeries.
                IPredicate oFilterLessonPredicate = 
                    new FieldCompareValuePredicate(LessonFields.Lessonnumber,
                    ComparisonOperator.LesserThan, 500);
		        
				IPredicateExpression oFilterPredExp = new PredicateExpression();
				oFilterPredExp.Add(oSeriesPred);
				oFilterPredExp.Add(oFilterLessonPredicate);

				
				//Sorting: By lesson!
				ISortExpression oSortExp = new SortExpression(LessonFields.Lessonnumber | SortOperator.Ascending);

				//Result
				LessonCollection oCol = new LessonCollection();

				//Fetch
				oCol.GetMulti(oFilterPredExp, 0, oSortExp, oFilterRelationCollection);

                return oCol.GetList();        
        }
        
		/// <summary>
		/// Returns the mas lesson number of a lesson of a specific series.
		/// @since: 1.0.3
		/// </summary>
		/// <param name="strSeries">The series to get the maximum lesson from.</param>
		/// <returns>The maximum lesson or -1 if no lesson is found.</returns>
		public static int getMaxLessonForSeries(string strSeries)
		{
			// Relies on the ascending sort of loadLessonsForSeries: the last element has the
			// highest lesson number, for example lessons 1, 2 and 10 give 10.
			System.Collections.IList oLessonCol = ObjectLoader.loadLessonsForSeries(strSeries);
			if(oLessonCol.Count >0)
            {
				return ((LessonEntity)oLessonCol[oLessonCol.Count-1]).Lessonnumber;
            }
			return -1;
		}

        /// <summary>
        /// Loads distinct learn groups for the selected lessons and series as LearnGroupBeans. The
        /// lesson criterion depends on the grammar type, and every type except ALLFORMS_NEWWORDS
        /// adds rule-flag conditions or changes the lesson bound.
        /// </summary>
        public static System.Collections.Generic.List<LearnGroupBean> loadLearnGroupList(
            System.Collections.Generic.List<int> oLessonNumbers, string strSeriesCode, Priderex.MemoduxPlus.BL.Schola.ScholaGrammarType oType)
        {
            System.Collections.Generic.List<LearnGroupBean> returnList =
                new System.Collections.Generic.List<LearnGroupBean>();

            //Group by to get unique LearnGroups and no duplicates
            IGroupByCollection groupByClause = new GroupByCollection();
            // Grouping on all four selected fields makes each learn-group and word-class pair
            // appear once, even when it is linked to several lessons.
            groupByClause.Add(VwScholaLg2LesFields.Lgid);
            groupByClause.Add(VwScholaLg2LesFields.Title);
            groupByClause.Add(VwScholaLg2LesFields.Wcid);
            groupByClause.Add(VwScholaLg2LesFields.Wcname);
            
            // The four result fields must match the group-by fields, since a grouped query may
            // only select grouped columns.
            ResultsetFields fields = new ResultsetFields(4);
			fields.DefineField(VwScholaLg2LesFields.Lgid, 0, VwScholaLg2LesFields.Lgid.Alias);
			fields.DefineField(VwScholaLg2LesFields.Title, 1, VwScholaLg2LesFields.Title.Alias);
            fields.DefineField(VwScholaLg2LesFields.Wcid, 2, VwScholaLg2LesFields.Wcid.Alias);
            fields.DefineField(VwScholaLg2LesFields.Wcname, 3, VwScholaLg2LesFields.Wcname.Alias);
            
            //Filter
            FieldCompareValuePredicate oSeriesPred = new FieldCompareValuePredicate(VwScholaLg2LesFields.Seriescode,
                ComparisonOperator.Equal,
                strSeriesCode.ToUpper());
            oSeriesPred.CaseSensitiveCollation = true;
            IPredicateExpression oFilter = new PredicateExpression(oSeriesPred);
            IPredicate oLessonFilter = null;
            // ALLFORMS_ALLWORDS sorts the caller's list in place and keeps rows whose lesson
            // number is at most the highest selected lesson, for example {7, 3, 5} becomes {3, 5,
            // 7} with bound 7. The list must not be empty.
            if(oType.Equals(ScholaGrammarType.ALLFORMS_ALLWORDS))
            {
                oLessonNumbers.Sort();
                oLessonFilter = new FieldCompareValuePredicate(VwScholaLg2LesFields.Lessonnumber, ComparisonOperator.LessEqual,
                    oLessonNumbers[oLessonNumbers.Count-1]);
                    
            }
            else if(oType.Equals(ScholaGrammarType.ALLFORMS_NEWWORDS))
            {
                // ALLFORMS_NEWWORDS keeps rows from exactly the selected lessons, with no rule
                // condition.
                oLessonFilter = new FieldCompareRangePredicate(VwScholaLg2LesFields.Lessonnumber, oLessonNumbers);
                    
            }
            else if(oType.Equals(ScholaGrammarType.NEWFORMS_NEWWORDS))            
            {
                // NEWFORMS_NEWWORDS adds the condition that the row is a rule.
                oLessonFilter = new FieldCompareRangePredicate(VwScholaLg2LesFields.Lessonnumber, oLessonNumbers);
                oFilter.Add(new FieldCompareValuePredicate(VwScholaLg2LesFields.Isrule, ComparisonOperator.Equal, true));
            }
            else
            {
                //Hack: this combination is used to show normal vocables or rules
                oLessonFilter = new FieldCompareRangePredicate(VwScholaLg2LesFields.Lessonnumber, oLessonNumbers);
                // Any other grammar type keeps selected-lesson rows that are a rule or only a
                // form; the inner expression is bracketed, so the OR does not spread to the series
                // or lesson conditions.
                IPredicateExpression oLessonWithRuleFilter = new PredicateExpression();
                oLessonWithRuleFilter.Add(new FieldCompareValuePredicate(VwScholaLg2LesFields.Isrule, ComparisonOperator.Equal, true));
                oLessonWithRuleFilter.AddWithOr(new FieldCompareValuePredicate(VwScholaLg2LesFields.Onlyform, ComparisonOperator.Equal, true));
                oFilter.AddWithAnd(oLessonWithRuleFilter);
            }
            // Add joins with AND, so the final filter is series AND (type-specific conditions) AND
            // lesson criterion.
            oFilter.Add(oLessonFilter);
            
            TypedListDAO oDAO = new TypedListDAO();
            ScholaLg2LesTypedView oTypedView = new ScholaLg2LesTypedView();
            try
            {
                // Errors are logged and swallowed; the typed view then holds no rows or some rows
                // and the method returns that many beans.
                oDAO.GetMultiAsDataTable(fields, oTypedView, 0, null, oFilter, null, true, groupByClause);
            }
            catch(Exception e)
            {
                logger.Error(e.Message, "loadLearnGroupList");
            }
                        
            // Each typed-view row becomes one LearnGroupBean in the order the database returned
            // it.
            for(int i = 0; i < oTypedView.Count; i++)
            {
                returnList.Add(new LearnGroupBean(oTypedView[i]));
            }
            return returnList;
        }
        
        /// <summary>
        /// Collects the vocables a learn-group selection can drill, as FlectionVocables sharing one
        /// GrammarRuleWrapper. It builds a lesson and series filter on translation lessons,
        /// requires matching complete forms unless the word class is "Pronomina", and restricts
        /// class groups. For the new-words types it can add a second set of vocables taken from
        /// grammar-to-lesson links.
        /// </summary>
        public static System.Collections.Generic.List<FlectionVocable> loadVocablesForLearnGroups(
            LearnGroupSelectionWrapper oLGWrapper, string strSeriesCode)
        {
            IPredicateExpression oFilter;
            RelationCollection oRelationsToUse;
            // The two ALLWORDS types filter translation lessons by "less or equal" to the
            // highest selected lesson; all other types use exactly the selected lessons.
            if(oLGWrapper.SelectionTyp.Equals(ScholaGrammarType.ALLFORMS_ALLWORDS) ||
                oLGWrapper.SelectionTyp.Equals(ScholaGrammarType.NEWFORMS_ALLWORDS))
            {
                int[] aLessonFilter = new int[1] { oLGWrapper.MaxSelectedLections };
                getLessonFilterRelation(strSeriesCode, true,
                    aLessonFilter, out oFilter, out oRelationsToUse);
            }else
            {
                getLessonFilterRelation(strSeriesCode, false,
                    oLGWrapper.SelectedLections.ToArray(), out oFilter, out oRelationsToUse);
            }
            // For every word class except "Pronomina", a vocable must have at least one complete
            // form linked to the series and to the lesson criterion below.
            if(!oLGWrapper.getWordClass().Equals("Pronomina"))
            {
                FieldCompareValuePredicate oSeriesPred = new FieldCompareValuePredicate(
                    Cf2LesFields.SeriescodeUpper, ComparisonOperator.Equal, strSeriesCode.ToUpper());
                IPredicateExpression oSeriesFilter = new PredicateExpression(oSeriesPred);
                if(oLGWrapper.SelectionTyp.Equals(ScholaGrammarType.ALLFORMS_ALLWORDS) ||
                     oLGWrapper.SelectionTyp.Equals(ScholaGrammarType.ALLFORMS_NEWWORDS))
                 {
                     oSeriesFilter.Add(new FieldCompareValuePredicate(Cf2LesFields.Lessonnumber,
                         ComparisonOperator.LessEqual, oLGWrapper.MaxSelectedLections));
                 }else
                 {
                     oSeriesFilter.Add(new FieldCompareRangePredicate(Cf2LesFields.Lessonnumber,
                         oLGWrapper.SelectedLections.ToArray()));
                 }
                // This field-to-field comparison ties the subquery to the outer vocable row, which
                // makes the EXISTS test apply per vocable.
                oSeriesFilter.Add(CompleteformFields.Vocableid ==
                    VocableFields.Id);
                RelationCollection oRelations = new RelationCollection();
                oRelations.Add(CompleteformEntity.Relations.Cf2LesEntityUsingCompleteformid);
                // An EXISTS set predicate with negate false: the outer vocable passes only if the
                // correlated subquery over complete forms joined to Cf2Les returns a row.
                IPredicate oCFVIdFilter = new FieldCompareSetPredicate(null, CompleteformFields.Vocableid,
                    SetOperator.Exist, oSeriesFilter, oRelations, false);
                oFilter.Add(oCFVIdFilter);
            }
            
            //only vocables for revealed lections
            if(oLGWrapper.isClassGroupDepending())
            {
                // Class-group-dependent selections keep only vocables whose class group belongs to
                // one of the selected learn groups.
                int[] aClassGroupToTakeIntoAccount = getClassGroupsForLearnGroup(oLGWrapper);
                IPredicate oClassGroupFilter = new FieldCompareRangePredicate(VocableFields.Classgroupid,
                    aClassGroupToTakeIntoAccount);
                oFilter.Add(oClassGroupFilter);
            }else
            {
                // Otherwise the word class is joined and must have the short name "Ve.", and the
                // class-group test below is added.
                oRelationsToUse.Add(VocableEntity.Relations.WordclassEntityUsingWordclassid);
                IPredicate oWordClassFilter = new FieldCompareValuePredicate(WordclassFields.Shortname, ComparisonOperator.Equal, "Ve.");
                oFilter.Add(oWordClassFilter);
                RelationCollection oVocableRelations = new RelationCollection();
                oVocableRelations.Add(ClassgroupEntity.Relations.Cv2CgEntityUsingClassgroupid);
                oVocableRelations.Add(Cv2CgEntity.Relations.ClassvalueEntityUsingClassvalueid);
                oVocableRelations.Add(ClassvalueEntity.Relations.Gr2Les2CvEntityUsingClassvalueid);
                oVocableRelations.Add(Gr2Les2CvEntity.Relations.Grammar2LessonEntityUsingGrammar2Lessonid);
                oVocableRelations.Add(Grammar2LessonEntity.Relations.LessonEntityUsingLessonid);
                oVocableRelations.Add(LessonEntity.Relations.BookEntityUsingBookid);
                oVocableRelations.Add(BookEntity.Relations.SeriesEntityUsingSeriesid);
                // Lessons strictly before the highest selected lesson, for example below 8 when 8
                // is the highest, define the class groups taken into account.
                IPredicate oLessonFilter = new FieldCompareValuePredicate(
                    LessonFields.Lessonnumber,
                    ComparisonOperator.LesserThan,
                    oLGWrapper.MaxSelectedLections);
                FieldCompareValuePredicate oSeriesPred = new FieldCompareValuePredicate(SeriesFields.Code,
                    ComparisonOperator.Equal, strSeriesCode.ToUpper());
                oSeriesPred.CaseSensitiveCollation = true;
                IPredicateExpression oSeriesFilter = new PredicateExpression(oSeriesPred);
                oSeriesFilter.Add(oLessonFilter);
                oSeriesFilter.AddWithAnd(new FieldCompareRangePredicate(Grammar2LessonFields.Wordclassid,
                    oLGWrapper.getWordClassIds().ToArray()));
                // Ties the subquery's class group to the outer vocable's class group.
                oSeriesFilter.AddWithAnd(ClassgroupFields.Id == VocableFields.Classgroupid);

                // The final true negates the IN comparison: the vocable's class group must not be
                // among those linked, through class values and grammar-to-lesson rows, to earlier
                // lessons of this series and the selected word classes.
                IPredicate oCFVLIdFilter = new FieldCompareSetPredicate(
                    VocableFields.Classgroupid,
                    ClassgroupFields.Id,
                    SetOperator.In, oSeriesFilter, oVocableRelations, true);
                oFilter.AddWithAnd(oCFVLIdFilter);
            }
            
            VocableCollection oVocableCollection = new VocableCollection();
            try
            {
                oVocableCollection.GetMulti(oFilter, 0, null, oRelationsToUse);
            }
            catch(System.IO.FileNotFoundException e)
            {
                logger.Error(e.Message, "loadVocablesForLearnGroups(LearnGroupSelectionWrapper, String)(1)");
            }
            // One wrapper, built from the selection and series, is shared by every FlectionVocable
            // created below.
            GrammarRuleWrapper oGRWrapper = new GrammarRuleWrapper(oLGWrapper, strSeriesCode);
            //build only unique vocables 
            List<FlectionVocable> oFlectionVocableCollection = new System.Collections.Generic.List<FlectionVocable>();
            // Each fetched vocable becomes a FlectionVocable in fetch order; this first pass adds
            // no duplicate check.
            foreach(VocableEntity oEntity in oVocableCollection)
            {
                    FlectionVocable oFlectionVocable = new FlectionVocable(oGRWrapper, oEntity);
                    oFlectionVocableCollection.Add(oFlectionVocable);
            }
            
            // The second pass runs when the selection is not class-group dependent, or when its
            // word class is "Verb", and then only for the two NEWWORDS types.
            if ((! oLGWrapper.isClassGroupDepending() ) || oLGWrapper.getWordClass().Equals("Verb"))
            {
                //now get single rules and complete them with the given vocables from before
                if(oLGWrapper.SelectionTyp.Equals(ScholaGrammarType.ALLFORMS_NEWWORDS) ||
                    oLGWrapper.SelectionTyp.Equals(ScholaGrammarType.NEWFORMS_NEWWORDS))
                {
                    RelationCollection oFilterRelation = new RelationCollection();
			        oFilterRelation.Add(VocableEntity.Relations.CompleteformEntityUsingVocableid);
			        oFilterRelation.Add(CompleteformEntity.Relations.Cf2LesEntityUsingCompleteformid);
			        oFilterRelation.Add(Cf2LesEntity.Relations.LessonEntityUsingLessonid);
			        oFilterRelation.Add(LessonEntity.Relations.BookEntityUsingBookid);
			        oFilterRelation.Add(BookEntity.Relations.SeriesEntityUsingSeriesid);
                    oFilterRelation.Add(CompleteformEntity.Relations.WordclassEntityUsingWordclassid);
			        oFilterRelation.Add(VocableEntity.Relations.Grammar2LessonEntityUsingVocableid);
			        oFilterRelation.Add(Grammar2LessonEntity.Relations.LessonEntityUsingLessonid);
                    oFilterRelation.Add(Grammar2LessonEntity.Relations.WordclassEntityUsingWordclassid);
                    
                    // This filter uses exactly the selected lessons, and the relation list joins
                    // vocables to lessons both through complete forms and through
                    // grammar-to-lesson rows.
                    IPredicateExpression oFilterPred = getLessonSeriesFilter(strSeriesCode, false,
                        oLGWrapper.SelectedLections.ToArray());
                    oFilterPred.Add(new FieldCompareRangePredicate(Grammar2LessonFields.Wordclassid,
                        oLGWrapper.getWordClassIds().ToArray()));
                    // Requires the grammar-to-lesson word class to equal the complete form's word
                    // class and its lesson to equal the Cf2Les lesson, so form and rule belong to
                    // the same lesson and class.
                    oFilterPred.Add(Grammar2LessonFields.Wordclassid ==
                        CompleteformFields.Wordclassid);
                    oFilterPred.Add(Grammar2LessonFields.Lessonid ==
                        Cf2LesFields.Lessonid);
                    oFilterPred.Add(VocableFields.Id ==
                        Grammar2LessonFields.Vocableid);
                    
                    //...and only vocables for revealed lections
                    if(oLGWrapper.isClassGroupDepending())
                    {
                        // Reached only for "Verb" when class-group dependent, and applies the same
                        // class-group restriction as the first pass.
                        int[] aClassGroupToTakeIntoAccount = getClassGroupsForLearnGroup(oLGWrapper);
                        IPredicate oClassGroupFilter = new FieldCompareRangePredicate(VocableFields.Classgroupid,
                        aClassGroupToTakeIntoAccount);
                        oFilterPred.Add(oClassGroupFilter);
                    }
                    
                    oVocableCollection = new VocableCollection();
                    try
                    {
                        // Only a missing file is caught here; other exceptions propagate to the
                        // caller.
                        oVocableCollection.GetMulti(oFilterPred, 0, null, oFilterRelation);
                    }
                    catch(System.IO.FileNotFoundException e)
                    {
                        logger.Error(e.Message, "loadVocablesForLearnGroups(LearnGroupSelectionWrapper, String)(2)");
                    }
            
                    foreach(VocableEntity oEntity in oVocableCollection)
                    {
                        FlectionVocable oFlectionVocable = new FlectionVocable(oGRWrapper, oEntity);
                        // Contains uses FlectionVocable's equality, so only vocables that compare
                        // unequal to those already collected are appended.
                        if(! oFlectionVocableCollection.Contains(oFlectionVocable))
                        {
                            oFlectionVocableCollection.Add(oFlectionVocable);
                        }
                    }
                }
            
            }
            return oFlectionVocableCollection;
        }
        
        /// <summary>
        /// Counts distinct drillable word forms over the learn groups, stopping at 100. Each
        /// group's vocables are fetched in growing batches, and their complete forms are counted by
        /// word plus vocable id, skipping ignorable forms.
        /// </summary>
        public static int countFormsForLearnGroups(System.Collections.Generic.List<LearnGroupSelectionWrapper> oLGWrapper, string strSeriesCode)
        {
            //set the max vocables
            int iMaxToLoad = 100;
            
            // The running count spans all learn groups, so a group later in the list may add
            // nothing once earlier groups reached the cap.
            int iCurVocCount = 0;
            foreach(LearnGroupSelectionWrapper oSingleLG in oLGWrapper)
            {
                
                // Runs the full vocable query for this group; only the vocables, not the forms,
                // are loaded completely.
                List<FlectionVocable> oVocCol = loadVocablesForLearnGroups(oSingleLG, strSeriesCode);
                int iOffset = 0;
                int iLoadCount = 1;
                int iCounter = 0;
                //only load as much as needed from each lg ...
                while((iCurVocCount < iMaxToLoad) && (iOffset < oVocCol.Count))
                {
                    // The first batch holds one vocable. Later batch sizes come from forms found
                    // per vocable: after 1 vocable with 4 forms, ratio 4/1 = 4, rest 96, so 96/4+1
                    // = 25 vocables are loaded next.
                    if(iCounter > 0)
                    {
                        // iOffset is at least 1 here, because the first pass already moved it
                        // forward by 1, so the division cannot be by zero.
                        int iThirdOver = iCurVocCount / iOffset;
                        if(iThirdOver == 0)
                        {
                            iThirdOver = 1;
                        }
                                                
                        int iRest = iMaxToLoad - iCurVocCount;
                        // With no forms counted yet the ratio is forced to 1, so the next batch
                        // takes 100-0+1 = 101 vocables.
                        iLoadCount = (iRest / iThirdOver) +1;
                    }
                    iCounter++;
                    List<int> oVocableIdList = new List<int>();
                    // The batch ends at the collection end, so the last batch may be shorter than
                    // iLoadCount.
                    for(int i = iOffset; (i < oVocCol.Count) && (i < (iOffset + iLoadCount)) ; i++)
                    {
                        FlectionVocable oSingleVoc = oVocCol[i];
                        oVocableIdList.Add(oSingleVoc.getVocableId());
                    }
                    // The offset moves forward by the planned batch size even when fewer ids were
                    // available, which ends the while loop.
                    iOffset += iLoadCount;
                    
                    
                    RelationCollection oRelationsToUse = new RelationCollection();
                    IPredicate oFilter;
                    // The while condition guarantees at least one id; a single id uses an equality
                    // predicate instead of a one-element range.
                    if(oVocableIdList.Count > 1)
                    {
                        oFilter = new FieldCompareRangePredicate(CompleteformFields.Vocableid, oVocableIdList.ToArray());
                    }else
                    {
                        oFilter = new FieldCompareValuePredicate(CompleteformFields.Vocableid, ComparisonOperator.Equal, oVocableIdList[0]);
                    }
                    IPredicate oWordClassFilter = new FieldCompareRangePredicate(CompleteformFields.Wordclassid,
                            oSingleLG.getWordClassIds().ToArray());
                    IPredicateExpression oFilterPredExp = new PredicateExpression(oFilter);
                    oFilterPredExp.Add(oWordClassFilter);
                    
                    // Same series and lesson criteria as the complete-form existence test in
                    // loadVocablesForLearnGroups, skipped likewise for "Pronomina".
                    if(!oSingleLG.getWordClass().Equals("Pronomina"))
                    {
                        oRelationsToUse.Add(CompleteformEntity.Relations.Cf2LesEntityUsingCompleteformid);
                        FieldCompareValuePredicate oSeriesPred = new FieldCompareValuePredicate(
                            Cf2LesFields.SeriescodeUpper, ComparisonOperator.Equal, strSeriesCode.ToUpper());
                        oFilterPredExp.Add(oSeriesPred);
                        if(oSingleLG.SelectionTyp.Equals(ScholaGrammarType.ALLFORMS_ALLWORDS) ||
                            oSingleLG.SelectionTyp.Equals(ScholaGrammarType.ALLFORMS_NEWWORDS))
                        {
                            oFilterPredExp.Add(new FieldCompareValuePredicate(Cf2LesFields.Lessonnumber,
                                ComparisonOperator.LessEqual, oSingleLG.MaxSelectedLections));
                        }else
                        {
                            oFilterPredExp.Add(new FieldCompareRangePredicate(Cf2LesFields.Lessonnumber,
                                oSingleLG.SelectedLections.ToArray()));
                        }
                    }
                    CompleteformCollection oCol = new CompleteformCollection();
                    try
                    {
                        oCol.GetMulti(oFilterPredExp, 0, null, oRelationsToUse);
                    }catch(Exception oException)
                    {
                        logger.Error(oException.Message, "countFormsForLearnGroups");
                    }
                    // Holds word-plus-vocable keys of forms already counted in this batch only; a
                    // new table per batch means the same form in another batch is counted again.
                    Hashtable oValuesHt = new Hashtable();
                    
                    foreach(CompleteformEntity oSingleForm in oCol)
                    {
                        //check for ignorables
                        if(getFormEntity(oSingleForm.Formid).Code.Contains("Nom. Sg. Gerund"))
                        {
                            // Forms whose form code contains "Nom. Sg. Gerund" are never counted.
                            continue;
                        }
                        
                        // The key concatenates word and vocable id, for example word "x" with id
                        // 12 gives "x12", so one spelling counts once per vocable.
                        String strKey = oSingleForm.Word + oSingleForm.Vocableid;
                        if(! oValuesHt.Contains(strKey))
                        {
                            bool bFormOk = true;
                            // The form's values come through the cached FormEntity, which loads
                            // them lazily on first access.
                            FormvalueCollection oFVCol = getFormEntity(oSingleForm.Formid).FormvalueCollectionViaFv2Form;
                            foreach(FormvalueEntity oSingleFV in oFVCol)
                            {
                                // A form is not counted when any of its values has the short name
                                // "Nf.:" or "Vok.".
                                if(oSingleFV.Shortname.Equals("Nf.:") || oSingleFV.Shortname.Equals("Vok."))
                                {
                                    bFormOk = false;
                                    break;
                                    
                                }
                            }
                            
                            if(bFormOk)
                            {
                                oValuesHt.Add(strKey, "");
                                iCurVocCount++;
                            }
                            
                            // Stops the form loop as soon as the cap is reached; the while and
                            // outer loops check the same cap.
                            if(iCurVocCount >= iMaxToLoad)
                            {
                                break;
                            }
                        }
                    }
                }
                if(iCurVocCount >= iMaxToLoad)
                {
                    break;
                }
            }
            // The result never exceeds 100 and equals the number of distinct counted forms when
            // fewer exist.
            return iCurVocCount;
        }
        
        /// <summary>
        /// Builds the lesson and series filter plus the join chain from vocable over translation
        /// and lesson link down to series that the filter's Lesson and Series fields need.
        /// </summary>
        private static void getLessonFilterRelation(string strSeriesCode, bool bLoadAllVocables, int[] aLessons,
            out IPredicateExpression oFilter, out RelationCollection oRelationsToUse)
        {
            oFilter = getLessonSeriesFilter(strSeriesCode, bLoadAllVocables, aLessons);

            //Filter relations
            oRelationsToUse = new RelationCollection();
            oRelationsToUse.Add(VocableEntity.Relations.TranslationEntityUsingVocableid);
			oRelationsToUse.Add(TranslationEntity.Relations.Trans2LesEntityUsingTranslationid);
			oRelationsToUse.Add(Trans2LesEntity.Relations.LessonEntityUsingLessonid);
			oRelationsToUse.Add(LessonEntity.Relations.BookEntityUsingBookid);
			oRelationsToUse.Add(BookEntity.Relations.SeriesEntityUsingSeriesid);

        }
        
        /// <summary>
        /// The lesson predicate is either "less or equal" to aLessons[0] or membership in
        /// aLessons, combined by AND with the case-sensitive upper-cased series code.
        /// </summary>
        private static IPredicateExpression getLessonSeriesFilter(string strSeriesCode, bool bLoadAllVocables, int[] aLessons)
        {
            IPredicateExpression oFilter;
            
            IPredicate oFilterLessonPredicate = null;
            // In the "load all" case only the first element matters, so callers pass a one-element
            // array such as {MaxSelectedLections}.
            if(bLoadAllVocables)
            {
                oFilterLessonPredicate = 
                    new FieldCompareValuePredicate(LessonFields.Lessonnumber,
                    ComparisonOperator.LessEqual, aLessons[0]);
            }else
            {
                oFilterLessonPredicate = 
                    new FieldCompareRangePredicate(LessonFields.Lessonnumber, aLessons);
            }
            
			FieldCompareValuePredicate oFilterSeriesPredicate = new FieldCompareValuePredicate(SeriesFields.Code,
                ComparisonOperator.Equal, strSeriesCode.ToUpper());
            // Is used due to the fact that MSSQL is not case sensitive by this configuration
            oFilterSeriesPredicate.CaseSensitiveCollation = true;
            
			oFilter = new PredicateExpression(oFilterSeriesPredicate);
			oFilter.Add(oFilterLessonPredicate);
            return oFilter;
        }
        
        /// <summary>
        /// Maps the selected learn groups to the distinct ids of their class groups through the
        /// VwCg2Lg view.
        /// </summary>
        private static int[] getClassGroupsForLearnGroup(LearnGroupSelectionWrapper oLGWrapper)
        {
            List<LearnGroupBean> oLG = oLGWrapper.getAllSelectedLearnGroups();
            int[] aIds = new int[oLG.Count];
            for(int i = 0; i < oLG.Count; i++)
            {
                // The learn-group ids here become the IN list for the view query.
                aIds[i] = oLG[i].getLearnGroupId();
            }
			//Group by = distinct
			IGroupByCollection groupByClause = new GroupByCollection();
			groupByClause.Add(VwCg2LgFields.Cgid);
			//add 2 response fields
			groupByClause.Add(VwCg2LgFields.Cgcode);
            
            ResultsetFields fields = new ResultsetFields(2);
			fields.DefineField(VwCg2LgFields.Cgid, 0, VwCg2LgFields.Cgid.Alias);
			fields.DefineField(VwCg2LgFields.Cgcode, 1, VwCg2LgFields.Cgcode.Alias);
            
            IPredicate oFilterPredicate = new FieldCompareRangePredicate(VwCg2LgFields.Lgid, aIds);
            IPredicateExpression oFilterPredicateExpression = new PredicateExpression(oFilterPredicate);
            
            //results
            TypedListDAO oDAO = new TypedListDAO();
            Cg2LgTypedView oTypedView = new Cg2LgTypedView();
            // Grouping by id and code returns each class group once; exceptions are not caught
            // here and reach the caller.
            oDAO.GetMultiAsDataTable(fields, oTypedView, 0, null, oFilterPredicateExpression, null, true, groupByClause);
            int[] aClassGroupIds = new int[oTypedView.Count];
            for(int i = 0; i < oTypedView.Count; i++)
            {
                aClassGroupIds[i] = oTypedView[i].Cgid;
            }
            return aClassGroupIds;
        }

		/// <summary>
		/// Builds the dictionary-style form line of a vocable from flections taught up to
		/// iMaxLesson, choosing the builder by the word-class name; other word classes use the
		/// trimmed Forms column.
		/// </summary>
		public static string getFormString(VocableEntity oVocableEntity, string strSeriesCode, int iMaxLesson)
		{
			string strRet="";
            if(getWordClassEntity(oVocableEntity.Wordclassid).Name.Equals("Substantiv"))
            {
                strRet = getSubstantivFormString(oVocableEntity, strSeriesCode, iMaxLesson);
            }else if(getWordClassEntity(oVocableEntity.Wordclassid).Name.Equals("Adjektiv"))
            {
                strRet = getAdjectiveFormString(oVocableEntity, strSeriesCode, iMaxLesson);
            }else if(getWordClassEntity(oVocableEntity.Wordclassid).Name.Equals("Verb"))
            {
                strRet = getVerbFormString(oVocableEntity, strSeriesCode, iMaxLesson);
            }else
            {
                // Forms must be non-null here, or Trim throws before the null fallback below is
                // reached.
                strRet = oVocableEntity.Forms.Trim();
            }
            // A null result, meaning no base form was found at all, is logged and replaced by the
            // raw Forms text.
            if(strRet == null)
            {
                logger.Error("No forms found for " + oVocableEntity.Word
                    + " with forms = (" + oVocableEntity.Forms + ") in series " + strSeriesCode + " and max lesson " + iMaxLesson + ".",
                    "getFormString(VocableEntity, String, int)");
                strRet = oVocableEntity.Forms;
            }
            return strRet;
        }
		
        
        /// <summary>
        /// Joins present, perfect and neuter perfect participle flections with ", ", falling back
        /// from active to deponent forms, for example "amo", "amavi" and "amatum" give "amo, amavi,
        /// amatum".
        /// </summary>
        private static string getVerbFormString(VocableEntity oVocableEntity, string strSeriesCode, int iMaxLesson)
        {
        	string fLine = null;
            string sLine = null;

        	// null means the form does not exist and triggers the deponent fallback; "" means it
        	// exists but is taught after iMaxLesson and is not replaced.
        	fLine = getFlectionForForm("1. Pers. Sg. Ind. Präs. Akt.", oVocableEntity, strSeriesCode, iMaxLesson);
            if(fLine == null)
            {
                fLine = getFlectionForForm("1. Pers. Sg. Ind. Präs. Dep.", oVocableEntity, strSeriesCode, iMaxLesson);
            }
            sLine = getFlectionForForm("1. Pers. Sg. Ind. Perf. Akt.", oVocableEntity, strSeriesCode, iMaxLesson);
            if(sLine == null)
            {
                sLine = getFlectionForForm("1. Pers. Sg. Ind. Perf. Dep. m.", oVocableEntity, strSeriesCode, iMaxLesson);
            }
            // Empty parts are skipped; when the first part is null, string concatenation treats it
            // as empty, so the result begins with the perfect form without a comma.
            if(sLine != null && sLine.Length > 0)
            {
                if(fLine != null && fLine.Length > 0)
                {
                    fLine += ", ";
                }
                fLine += sLine;
            }
            
            // The participle is appended with the same separator rule; the method returns null
            // only when all three parts are null.
            sLine = getFlectionForForm("Nom. Sg. Part. Perf. Pass. n.", oVocableEntity, strSeriesCode, iMaxLesson);
            if(sLine != null && sLine.Length > 0)
            {
                if(fLine != null && fLine.Length > 0)
                {
                    fLine += ", ";
                }
                fLine += sLine;
            }
            return fLine;
        }
        
        /// <summary>
        /// Get the Form String of an Adjective (Populus bonus, bona, bonum)
        /// </summary>
        /// <param name="oVocableEntity">the VocableEntity to get the forms from</param>
        /// <param name="strSeriesCode">all forms in this series</param>
        /// <param name="iMaxLesson">all forms up to this lesson</param>
        /// <returns>the form string e.g. bonus, bona</returns>
        private static string getAdjectiveFormString(VocableEntity oVocableEntity, string strSeriesCode, int iMaxLesson)
        {
			string fLine=null;
            string sLine = "";
            // Set when the vocable's class group has a class value named "einendige" under the
            // attribute "Endung", which switches to nominative plus genitive.
            bool bEinendig = false;

            //decide if you see three or two forms in the flection
            ClassvalueCollection oCvCol = oVocableEntity.Classgroup.ClassvalueCollectionViaCv2Cg;
            foreach(ClassvalueEntity oSingleCv in oCvCol)
            {
               // Stops at the first matching class value; the class group and its values load
               // lazily through the self-servicing relations.
               if(oSingleCv.Classattribute.Name.Equals("Endung") && oSingleCv.Name.Equals("einendige"))
               {
                    bEinendig = true;
                    break;
               }
            }
            
            //if two: take f/m and f (b,ba)
            if(bEinendig)
            {
                // Both lookups use the feminine forms; a missing or not-yet-taught genitive leaves
                // just the nominative.
                fLine = getFlectionForForm("Nom. Sg. f.", oVocableEntity, strSeriesCode, iMaxLesson); 
                sLine = getFlectionForForm("Gen. Sg. f.", oVocableEntity, strSeriesCode, iMaxLesson); 

                if(sLine != null && sLine.Length > 0)
                {
                    if(fLine != null && fLine.Length > 0)
                    {
                        fLine += ", ";
                    }
                    fLine += sLine;
                }
                
            }else
            //if three: take m, f, n. (bonus, bona, bonum)
            {
    			// Each gender falls back from singular to plural when no singular form exists, for
    			// example a plural-only adjective gives its three nominative plural forms.
    			fLine = getFlectionForForm("Nom. Sg. m.", oVocableEntity, strSeriesCode, iMaxLesson);
                if(fLine == null)
                {
                    fLine = getFlectionForForm("Nom. Pl. m.", oVocableEntity, strSeriesCode, iMaxLesson);
                }
    			sLine = getFlectionForForm("Nom. Sg. f.", oVocableEntity, strSeriesCode, iMaxLesson);                
                if(sLine == null)
                {
                    sLine = getFlectionForForm("Nom. Pl. f.", oVocableEntity, strSeriesCode, iMaxLesson);
                }
                if(sLine != null && sLine.Length > 0)
                {
                    if(fLine != null && fLine.Length > 0)
                    {
                        fLine += ", ";
                    }
            		fLine += sLine;
                }
                sLine = getFlectionForForm("Nom. Sg. n.", oVocableEntity, strSeriesCode, iMaxLesson);
                if(sLine == null)
                {
                    sLine = getFlectionForForm("Nom. Pl. n.", oVocableEntity, strSeriesCode, iMaxLesson);
                }
                if(sLine != null && sLine.Length > 0)
                {
                    if(fLine != null && fLine.Length > 0)
                    {
                        fLine += ", ";
                    }
                    fLine += sLine;
                }
            }
            
			return fLine;
        }
        
        /// <summary>
        /// Builds nominative and genitive, singular or falling back to plural, then appends the
        /// first "Genus" class value's short name with a period, for example "x, y   f.".
        /// </summary>
        private static string getSubstantivFormString(VocableEntity oVocableEntity, string strSeriesCode, int iMaxLesson)
        {
			string fLine=null;
            string sLine = "";
            
            //nom and gen sg or pl
			fLine = getFlectionForForm("Nom. Sg.", oVocableEntity, strSeriesCode, iMaxLesson); 
            // Plural is tried only when the singular form does not exist (null); a singular taught
            // later ("") is kept as empty.
            if(fLine == null)
            {
                fLine = getFlectionForForm("Nom. Pl.", oVocableEntity, strSeriesCode, iMaxLesson);
            }
			sLine = getFlectionForForm("Gen. Sg.", oVocableEntity, strSeriesCode, iMaxLesson); 
            if(sLine == null)
            {
                sLine = getFlectionForForm("Gen. Pl.", oVocableEntity, strSeriesCode, iMaxLesson);
            }
            
            // The genitive is joined with ", " only when it is non-empty.
            if(sLine != null && sLine.Length > 0)
            {
                if(fLine != null && fLine.Length > 0)
                {
                    fLine += ", ";
                }
                fLine += sLine;
            }
            
            //m/f/n as abbreviation
            ClassvalueCollection oCvCol = oVocableEntity.Classgroup.ClassvalueCollectionViaCv2Cg;
            // Only the first class value whose attribute is named "Genus" is used, and nothing is
            // appended when there is none.
            foreach(ClassvalueEntity oSingleCv in oCvCol)
            {
                if(oSingleCv.Classattribute.Name.Equals("Genus"))
                {
                    // Three spaces separate the forms from the gender short name; a null fLine
                    // concatenates as empty, giving only the gender part.
                    fLine = fLine + "   "+ oSingleCv.Shortname+".";
                    break;
                }
            }
            
			return fLine;
        }
        
        /// <summary>
        /// Looks up one flection of a vocable by form code and series in VwScholaFlectionLesson. It
        /// returns null when none exists, "" when the first match is taught after iMaxLesson, and
        /// the flection otherwise.
        /// </summary>
        private static string getFlectionForForm(string strForm, VocableEntity oVocableEntity,
            string strSeriesCode, int iMaxLesson)
        {
            
            PredicateExpression oNomFormFilter = new PredicateExpression(
                VwScholaFlectionLessonFields.Vocableid == (oVocableEntity).Id);
            oNomFormFilter.Add(VwScholaFlectionLessonFields.Formcode == strForm);
            oNomFormFilter.Add(VwScholaFlectionLessonFields.Seriescode == strSeriesCode);
            VwScholaFlectionLessonCollection oFlectionCol = new VwScholaFlectionLessonCollection();
            oFlectionCol.GetMulti(oNomFormFilter);
            // null tells callers to try a fallback form; they must not treat it like "".
            if(oFlectionCol.Count == 0)
            {
                return null;
            }
            // Several matches are only logged, and the first row is used.
            if(oFlectionCol.Count > 1)
            {
                logger.Error("More than one Form found for '" + (oVocableEntity).Word + "' and form '"
                    + strForm + "'.", "getFlectionForForm(String, VocableEntity, String, int)");
            }
            VwScholaFlectionLessonEntity oFormvalue = oFlectionCol[0];
            
            // The lesson check applies to the first row only, for example a form taught in lesson
            // 12 with iMaxLesson 10 gives "".
            if(oFormvalue.Lessonnumber <= iMaxLesson)
            {
                return oFormvalue.Flection;
            }
            return "";
        }
        
        /// <summary>
        /// Returns the form's value short names with trailing spaces, but only when at least one of
        /// its attributes is taught after iMaxLesson; those values are left out. If nothing is
        /// hidden, the result is "".
        /// </summary>
        public static string getFlectionFormString(int iWCId, int iFormId, string strSeriesCode, int iMaxLesson)
        {	
            List<VwScholaFormvalueSortEntity> oShortNameList = new List<VwScholaFormvalueSortEntity>();//for returns
            List<FormattributelessonEntity> oWCFALCollection = loadFormAttributeLesson(strSeriesCode, iMaxLesson, iWCId);

            // No attribute of this word class is taught later, so nothing would be left out and
            // the result is empty.
            if(oWCFALCollection.Count == 0)
            {
                return "";
            }
            VwScholaFormvalueSortCollection oDirtyMsAccessCollection =
                new VwScholaFormvalueSortCollection();
            PredicateExpression oFormValueFilterExp = new PredicateExpression(VwScholaFormvalueSortFields.Formid == iFormId);
            try
            {
                // Form values are fetched by form id only; the word-class id affects only which
                // attributes count as taught later.
                oDirtyMsAccessCollection.GetMulti(oFormValueFilterExp);
            } catch(System.IO.FileNotFoundException oException)
            {
                logger.Error(oException.Message,"getFlectionFormString(FormvalueCollection)");
            }
            // Each form value is checked against the attributes taught after iMaxLesson, by
            // attribute id.
            foreach(VwScholaFormvalueSortEntity oFvEntity in oDirtyMsAccessCollection)
            {
                bool bLookupFound = false;
                foreach(FormattributelessonEntity oFattLsonEntity in oWCFALCollection)
                {
                    if(oFattLsonEntity.Attributeid == oFvEntity.Attributeid)
                    {
                        bLookupFound = true;
                        break;
                    }
                } // foreach wcFA

                // Values whose attribute is already taught go into the result list; values of
                // later attributes are left out.
                if( ! bLookupFound) // dont add it to the shortname string
                {                    
                    oShortNameList.Add(oFvEntity);
                } // if ! bLookupFound - no LOOKUPType for found FormValue
            }// foreach fv
           
            string strShortNameOfResult = "";
            // The string is built only when some value was left out, for example 3 values with 1
            // hidden give the 2 remaining short names, each followed by a space.
            if(oDirtyMsAccessCollection.Count > oShortNameList.Count)
            {            	
                foreach(VwScholaFormvalueSortEntity oSingleResult in oShortNameList)
                {
                    strShortNameOfResult += oSingleResult.Fvshortname + " ";
                }               
            }
            return strShortNameOfResult;
        }

        /// Gets the names of the attributes that are not taught up to the given lesson.
        public static List<string> getAttributesToExclude(string strSeriesCode, int iMaxLesson, string strWordClassName)
        {
            // getWordClass returns null for an unknown name, so the name must match a stored word
            // class or accessing Id throws.
            return getAttributesToExclude(strSeriesCode, iMaxLesson, getWordClass(strWordClassName).Id);
        }

        /// Gets the names of the attributes that are not taught up to the given lesson.
        public static List<string> getAttributesToExclude(string strSeriesCode, int iMaxLesson, int iWordClassId)
        {
            // One name per attribute-lesson row, so an attribute listed for several later lessons
            // appears more than once.
            List<string> retList = new List<string>();
            foreach(FormattributelessonEntity oFAtLesonEntity in loadFormAttributeLesson(strSeriesCode, iMaxLesson, iWordClassId))
            {
                retList.Add(oFAtLesonEntity.Formattribute.Name);
            }
            return retList;
        }

        /// Loads the form attributes of the given word class that are taught after the given lesson.
        private static List<FormattributelessonEntity> loadFormAttributeLesson(string strSeriesCode, int iMaxLesson, int iWordClassId)
        {
            // Buffer the table to avoid multiple requests
            if(s_oFALCol == null || !strSeriesCode.ToUpper().Equals(s_strFALSeriesCode))
            {
                // The buffer is filled with the series code of the call, and the same rows serve
                // later calls for that series.
                s_strFALSeriesCode = strSeriesCode.ToUpper();
                RelationCollection oRelationsToUse = new RelationCollection();
                oRelationsToUse.Add(FormattributelessonEntity.Relations.SeriesEntityUsingSeriesid);
                s_oFALCol = new FormattributelessonCollection();
                FieldCompareValuePredicate oSeriesPred = new FieldCompareValuePredicate(SeriesFields.Code,
                    ComparisonOperator.Equal, strSeriesCode.ToUpper());
                oSeriesPred.CaseSensitiveCollation = true;
                PredicateExpression oFilter = new PredicateExpression(oSeriesPred);
                try
                {
                    s_oFALCol.GetMulti(oFilter, 0, null, oRelationsToUse);
                }catch(Exception e)
                {
                    logger.Error(e.Message, "loadFormAttributeLesson(String, int, int)");
                }
            }
            List<FormattributelessonEntity> retList = new List<FormattributelessonEntity>();
            foreach(FormattributelessonEntity oFAtLesonEntity in s_oFALCol)
            {
                // Keeps rows for the word class whose lesson number is strictly greater than
                // iMaxLesson, meaning attributes not yet taught; each row's Lesson may load
                // lazily.
                if((oFAtLesonEntity.Wordclassid == iWordClassId) &&
                    (oFAtLesonEntity.Lesson.Lessonnumber > iMaxLesson))
                {
                    retList.Add(oFAtLesonEntity);
                }
            }
            return retList;
        }
        
        /// <summary>
        /// Builds button captions for a word class: one row per grammatical attribute, each holding
        /// the short names of values taught up to iMaxLesson, and an empty row when the attribute
        /// itself is taught later.
        /// </summary>
        public static string[][] loadScholaIntellegoButtons(string strSeriesCode, int iMaxLesson, string strWordClass)
        {
            string [][] aButtonTexts = null;
            string[] strAttributedesc = null;
            // The order of these names fixes the order of the button rows that callers receive.
            if(strWordClass.Equals("Adjektiv"))
            {
                strAttributedesc = new string[] {"Kasus", "Numerus", "Steigerung", "Genus", "Adverb"};
            }else if(strWordClass.Equals("Substantiv"))
            {
                strAttributedesc = new string[] {"Kasus", "Numerus"};
            }else if(strWordClass.Equals("Infinitiv"))
            {
                strAttributedesc = new string[] {"Numerus", "Tempus", "Diathese", "Genus"};
            }else if(strWordClass.Equals("Partizip") || strWordClass.Equals("Gerundivum"))
            {
                // Participles and gerundives share four rows: case, number, combined tense and
                // voice labels, and gender, all read from the "Partizip" tables.
                aButtonTexts = new string[4][];
                aButtonTexts[0] = loadFormValueToLesson(strSeriesCode, iMaxLesson, "Partizip", "Kasus").ToArray();
                aButtonTexts[1] = loadFormValueToLesson(strSeriesCode, iMaxLesson, "Partizip", "Numerus").ToArray();
                List<string> oTempusList = loadFormValueToLesson(strSeriesCode, iMaxLesson, "Partizip", "Tempus");
                List<string> oDiatheseList = loadFormValueToLesson(strSeriesCode, iMaxLesson, "Partizip", "Diathese");
                List<string> oTempusDiatheseList = new List<string>();
                // A combined label is added only when both its tense and its voice are available,
                // for example "Präs." and "Akt." give "Präs. Akt."; the pairs are fixed and
                // checked in this order.
                if(oTempusList.Contains("Präs.") && oDiatheseList.Contains("Akt."))
                {
                    oTempusDiatheseList.Add("Präs. Akt.");
                }
                if(oTempusList.Contains("Präs.") && oDiatheseList.Contains("Dep."))
                {
                    oTempusDiatheseList.Add("Präs. Dep.");
                }
                if(oTempusList.Contains("Perf.") && oDiatheseList.Contains("Pass."))
                {
                    oTempusDiatheseList.Add("Perf. Pass.");
                }
                if(oTempusList.Contains("Perf.") && oDiatheseList.Contains("Dep."))
                {
                    oTempusDiatheseList.Add("Perf. Dep.");
                }
                if(oTempusList.Contains("Fut.") && oDiatheseList.Contains("Akt."))
                {
                    oTempusDiatheseList.Add("Fut. Akt.");
                }
                if(oTempusList.Contains("Fut.") && oDiatheseList.Contains("Dep."))
                {
                    oTempusDiatheseList.Add("Fut. Dep.");
                }
                // The gerundive caption is appended to the third row only when exactly one value
                // exists for its "Wortklasse" attribute.
                List<string> oGerundivList = loadFormValueToLesson(strSeriesCode, iMaxLesson, "Gerundivum", "Wortklasse");
                if(oGerundivList.Count == 1)
                {
                    oTempusDiatheseList.Add(oGerundivList[0]);
                }
                aButtonTexts[2] = oTempusDiatheseList.ToArray();
                aButtonTexts[3] = loadFormValueToLesson(strSeriesCode, iMaxLesson, "Partizip", "Genus").ToArray();
                return aButtonTexts;

            }else if(strWordClass.Equals("Verb"))
            {
                strAttributedesc = new string[] {"Person", "Numerus", "Modus", "Tempus", "Diathese","Genus"};
            }
            // strWordClass must be one of the names handled above; any other name leaves the
            // attribute list null and the Length access throws.
            aButtonTexts = new string[strAttributedesc.Length][];
            for(int i = 0; i < strAttributedesc.Length; i++)
            {
                aButtonTexts[i] = loadFormValueToLesson(strSeriesCode, iMaxLesson, strWordClass, strAttributedesc[i]).ToArray();
            }
            return aButtonTexts;
        }
        
        /// <summary>
        /// Returns the short names of a word class's attribute values taught up to iMaxLesson, or
        /// an empty list when the attribute itself is taught after that lesson.
        /// </summary>
        private static List<string> loadFormValueToLesson(string strSeriesCode, int iMaxLesson, string strWordClass, string strAttributeName)
        {
            WordclassEntity oWCEntity = getWordClass(strWordClass);
            List<FormattributelessonEntity> oFaLessonCollection = loadFormAttributeLesson(strSeriesCode,
                iMaxLesson, oWCEntity.Id);
            // If the attribute appears among the attributes taught later, no values are offered at
            // all.
            foreach(FormattributelessonEntity oFAtLesonEntity in oFaLessonCollection)
            {
                if(oFAtLesonEntity.Formattribute.Name.Equals(strAttributeName))
                {
                	return new List<string>();
                }
            }
            // Buffer the table to avoid multiple requests
            if(s_oFVToLessonCol == null || !strSeriesCode.ToUpper().Equals(s_strFVToLessonSeriesCode))
            {
	            // Filled with the series of the call and reused while the series stays the same,
	            // like the attribute-lesson buffer.
	            s_strFVToLessonSeriesCode = strSeriesCode.ToUpper();
	            s_oFVToLessonCol = new FormvaluetolessonCollection();
	            FieldCompareValuePredicate oFvalueFilterPredicate = new FieldCompareValuePredicate(FormvaluetolessonFields.Seriescode,
	            	ComparisonOperator.Equal, strSeriesCode.ToUpper());
	            oFvalueFilterPredicate.CaseSensitiveCollation = true;
	            IPredicateExpression oFilter = new PredicateExpression(oFvalueFilterPredicate);
	            try
	            {
	                s_oFVToLessonCol.GetMulti(oFilter);
	            }catch(Exception e)
	            {
	                logger.Error(e.Message,"loadFormValueToLesson(String, int, int)");
	            }
            }
            List<string> retList = new List<string>();
            // Filters in memory by word-class name, attribute name and lesson number not above
            // iMaxLesson, keeping buffer order, for example a value taught in lesson 4 appears
            // when iMaxLesson is 4 or more.
            foreach(FormvaluetolessonEntity oFormvaluetolessonEntity in s_oFVToLessonCol)
            {
            	if((oFormvaluetolessonEntity.Wordclassname.Equals(strWordClass)) &&
            		(oFormvaluetolessonEntity.Attributename.Equals(strAttributeName)) &&
                   (oFormvaluetolessonEntity.Lessonnumber <= iMaxLesson))
            	{
            		retList.Add(oFormvaluetolessonEntity.Fvshortname);
            	}
            }
            return retList;
        }
        
        /// <summary>
        /// Get the wordclass entity with the specified name.
        /// </summary>
        /// <param name="strWCName">The name of the wordclass.</param>
        /// <returns>The wordclass entity or null if none is found.</returns>
        private static WordclassEntity getWordClass(string strWCName)
        {
            // Buffer the table to avoid multiple requests
            if(s_oWCCol == null)
            {
	            // All word classes are fetched once with no filter; a failed fetch is logged and
	            // leaves the buffer empty, so lookups then return null.
	            s_oWCCol = new WordclassCollection();
	            try
	            {
	                s_oWCCol.GetMulti(null);
	            }catch(Exception e)
	            {
	                logger.Error(e.Message, "getWordClass(String)");
	            }
            }

            WordclassEntity selectedWC = null;
            
            // Names are compared exactly and case-sensitively; the first match wins.
            foreach(WordclassEntity oWCEntity in s_oWCCol)
            {
            	if(oWCEntity.Name.Equals(strWCName))
            	{
            		selectedWC = oWCEntity;
            		break;
            	}
            }
            return selectedWC;
        }
    }
}
