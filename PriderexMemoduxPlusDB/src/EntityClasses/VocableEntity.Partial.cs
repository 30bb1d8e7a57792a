/*
 * Members of VocableEntity that the program uses and the first commit's adapter class lacks (the
 * class is partial for them): the navigators to the word class, class group, subject and word
 * fields, word families and kinds, prefixes and suffixes, foreign words, translations and word
 * classes of a vocable. They are fetched once, on first read; GetRelationInfo<navigator> gives the
 * filter that selects their rows.
 */
using System;
using System.ComponentModel;
using Priderex.MemoduxPlus.DB.CollectionClasses;
using Priderex.MemoduxPlus.DB.FactoryClasses;
using Priderex.MemoduxPlus.DB.RelationClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace Priderex.MemoduxPlus.DB.EntityClasses
{
	public partial class VocableEntity
	{
		#region Class Member Declarations
		private ClassgroupEntity _classgroup;
		private WordclassEntity _wordclass;
		private ScopeCollection _scopeCollectionViaScope2Voc;
		private WordfamilyCollection _wordfamilyCollectionViaWf2Voc;
		private WordkindCollection _wordkindCollectionViaWk2Cg;
		private PrefixCollection _prefixCollectionViaPre2Voc;
		private SuffixCollection _suffixCollectionViaSuf2Voc;
		private ForeignwordCollection _foreignword;
		private TranslationCollection _translation;
		private VwWordclassCollection _vwWordclass;
		private VwArenaGwCollection _vwArenaGw;
		#endregion

		/// <summary>Returns a new predicate bucket to fetch the related entity of type 'ClassgroupEntity': Classgroup.Id = Classgroupid.</summary>
		public virtual IRelationPredicateBucket GetRelationInfoClassgroup()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(EntityFieldFactory.Create(ClassgroupFieldIndex.Id), null, ComparisonOperator.Equal, this.Classgroupid));
			return bucket;
		}

		/// <summary>Returns a new predicate bucket to fetch the related entity of type 'WordclassEntity': Wordclass.Id = Wordclassid.</summary>
		public virtual IRelationPredicateBucket GetRelationInfoWordclass()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(EntityFieldFactory.Create(WordclassFieldIndex.Id), null, ComparisonOperator.Equal, this.Wordclassid));
			return bucket;
		}

		/// <summary>Returns a new predicate bucket to fetch the related entities of type 'ScopeEntity' over 'Scope2Voc': Scope2Voc joined to Scope, Scope2Voc.Vocableid = Id.</summary>
		public virtual IRelationPredicateBucket GetRelationInfoScopeCollectionViaScope2Voc()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.Relations.Add(Scope2VocEntity.Relations.ScopeEntityUsingScopeid);
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(EntityFieldFactory.Create(Scope2VocFieldIndex.Vocableid), null, ComparisonOperator.Equal, this.Id));
			return bucket;
		}

		/// <summary>Returns a new predicate bucket to fetch the related entities of type 'WordfamilyEntity' over 'Wf2Voc': Wf2Voc joined to Wordfamily, Wf2Voc.Vocableid = Id.</summary>
		public virtual IRelationPredicateBucket GetRelationInfoWordfamilyCollectionViaWf2Voc()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.Relations.Add(Wf2VocEntity.Relations.WordfamilyEntityUsingWordfamilyid);
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(EntityFieldFactory.Create(Wf2VocFieldIndex.Vocableid), null, ComparisonOperator.Equal, this.Id));
			return bucket;
		}

		/// <summary>Returns a new predicate bucket to fetch the related entities of type 'WordkindEntity' over 'Wk2Voc': Wk2Voc joined to Wordkind, Wk2Voc.Vocableid = Id.</summary>
		public virtual IRelationPredicateBucket GetRelationInfoWordkindCollectionViaWk2Cg()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.Relations.Add(Wk2VocEntity.Relations.WordkindEntityUsingWordkindid);
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(EntityFieldFactory.Create(Wk2VocFieldIndex.Vocableid), null, ComparisonOperator.Equal, this.Id));
			return bucket;
		}

		/// <summary>Returns a new predicate bucket to fetch the related entities of type 'PrefixEntity' over 'Pre2Voc': Pre2Voc joined to Prefix, Pre2Voc.Vocableid = Id.</summary>
		public virtual IRelationPredicateBucket GetRelationInfoPrefixCollectionViaPre2Voc()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.Relations.Add(Pre2VocEntity.Relations.PrefixEntityUsingPrefixid);
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(EntityFieldFactory.Create(Pre2VocFieldIndex.Vocableid), null, ComparisonOperator.Equal, this.Id));
			return bucket;
		}

		/// <summary>Returns a new predicate bucket to fetch the related entities of type 'SuffixEntity' over 'Suf2Voc': Suf2Voc joined to Suffix, Suf2Voc.Vocableid = Id.</summary>
		public virtual IRelationPredicateBucket GetRelationInfoSuffixCollectionViaSuf2Voc()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.Relations.Add(Suf2VocEntity.Relations.SuffixEntityUsingSuffixid);
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(EntityFieldFactory.Create(Suf2VocFieldIndex.Vocableid), null, ComparisonOperator.Equal, this.Id));
			return bucket;
		}

		/// <summary>Returns a new predicate bucket to fetch the related entities of type 'ForeignwordEntity': Foreignword.Vocableid = Id.</summary>
		public virtual IRelationPredicateBucket GetRelationInfoForeignword()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(EntityFieldFactory.Create(ForeignwordFieldIndex.Vocableid), null, ComparisonOperator.Equal, this.Id));
			return bucket;
		}

		/// <summary>Returns a new predicate bucket to fetch the related entities of type 'TranslationEntity': Translation.Vocableid = Id.</summary>
		public virtual IRelationPredicateBucket GetRelationInfoTranslation()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(EntityFieldFactory.Create(TranslationFieldIndex.Vocableid), null, ComparisonOperator.Equal, this.Id));
			return bucket;
		}

		/// <summary>Returns a new predicate bucket to fetch the related entities of type 'VwWordclassEntity': VwWordclass.Vocableid = Id.</summary>
		public virtual IRelationPredicateBucket GetRelationInfoVwWordclass()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(EntityFieldFactory.Create(VwWordclassFieldIndex.Vocableid), null, ComparisonOperator.Equal, this.Id));
			return bucket;
		}

		/// <summary>Returns a new predicate bucket to fetch the related entities of type 'VwArenaGwEntity': VwArenaGw.Vocableid = Id.</summary>
		public virtual IRelationPredicateBucket GetRelationInfoVwArenaGw()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(EntityFieldFactory.Create(VwArenaGwFieldIndex.Vocableid), null, ComparisonOperator.Equal, this.Id));
			return bucket;
		}

		/// <summary>Retrieves the related entities of type 'TranslationEntity' (the Translation navigator): fetched once, again when forceFetch.</summary>
		public TranslationCollection GetMultiTranslation(bool forceFetch)
		{
			if(LazyLoadDue("Translation", forceFetch))
			{
				FetchRelatedEntities(this.Translation, GetRelationInfoTranslation());
			}
			return this.Translation;
		}

		/// <summary>Retrieves the related entities of type 'VwArenaGwEntity' that also match the filter (may be null): fetched once, again when forceFetch.</summary>
		public VwArenaGwCollection GetMultiVwArenaGw(bool forceFetch, IPredicateExpression filter)
		{
			if(_vwArenaGw==null)
			{
				_vwArenaGw = new VwArenaGwCollection();
			}
			if(LazyLoadDue("VwArenaGw", forceFetch))
			{
				IRelationPredicateBucket bucket = GetRelationInfoVwArenaGw();
				if(filter != null)
				{
					bucket.PredicateExpression.Add(filter);
				}
				FetchRelatedEntities(_vwArenaGw, bucket);
			}
			return _vwArenaGw;
		}

		#region Class Property Declarations

		/// <summary>Gets the related entity of type 'ClassgroupEntity' (many-to-one, over Vocable.Classgroupid). Fetched on first read.</summary>
		[Browsable(false)]
		public virtual ClassgroupEntity Classgroup
		{
			get
			{
				if((_classgroup == null) && LazyLoadDue("Classgroup", false)) { _classgroup = FetchRelatedEntity<ClassgroupEntity>(new ClassgroupEntityFactory(), GetRelationInfoClassgroup()); }
				return _classgroup;
			}
		}

		/// <summary>Gets the related entity of type 'WordclassEntity' (many-to-one, over Vocable.Wordclassid). Fetched on first read.</summary>
		[Browsable(false)]
		public virtual WordclassEntity Wordclass
		{
			get
			{
				if((_wordclass == null) && LazyLoadDue("Wordclass", false)) { _wordclass = FetchRelatedEntity<WordclassEntity>(new WordclassEntityFactory(), GetRelationInfoWordclass()); }
				return _wordclass;
			}
		}

		/// <summary>Gets the n:m related entities of type 'ScopeEntity', over the m:n relation via 'Scope2Voc'. This property is readonly.</summary>
		[TypeContainedAttribute(typeof(ScopeEntity))]
		public virtual ScopeCollection ScopeCollectionViaScope2Voc
		{
			get
			{
				if(_scopeCollectionViaScope2Voc==null)
				{
					_scopeCollectionViaScope2Voc = new ScopeCollection();
					_scopeCollectionViaScope2Voc.IsReadOnly = true;
				}
				if(LazyLoadDue("ScopeCollectionViaScope2Voc", false)) { FetchRelatedEntities(_scopeCollectionViaScope2Voc, GetRelationInfoScopeCollectionViaScope2Voc()); }
				return _scopeCollectionViaScope2Voc;
			}
		}

		/// <summary>Gets the n:m related entities of type 'WordfamilyEntity', over the m:n relation via 'Wf2Voc'. This property is readonly.</summary>
		[TypeContainedAttribute(typeof(WordfamilyEntity))]
		public virtual WordfamilyCollection WordfamilyCollectionViaWf2Voc
		{
			get
			{
				if(_wordfamilyCollectionViaWf2Voc==null)
				{
					_wordfamilyCollectionViaWf2Voc = new WordfamilyCollection();
					_wordfamilyCollectionViaWf2Voc.IsReadOnly = true;
				}
				if(LazyLoadDue("WordfamilyCollectionViaWf2Voc", false)) { FetchRelatedEntities(_wordfamilyCollectionViaWf2Voc, GetRelationInfoWordfamilyCollectionViaWf2Voc()); }
				return _wordfamilyCollectionViaWf2Voc;
			}
		}

		/// <summary>Gets the n:m related entities of type 'WordkindEntity', over the m:n relation via 'Wk2Voc'. This property is readonly.</summary>
		[TypeContainedAttribute(typeof(WordkindEntity))]
		public virtual WordkindCollection WordkindCollectionViaWk2Cg
		{
			get
			{
				if(_wordkindCollectionViaWk2Cg==null)
				{
					_wordkindCollectionViaWk2Cg = new WordkindCollection();
					_wordkindCollectionViaWk2Cg.IsReadOnly = true;
				}
				if(LazyLoadDue("WordkindCollectionViaWk2Cg", false)) { FetchRelatedEntities(_wordkindCollectionViaWk2Cg, GetRelationInfoWordkindCollectionViaWk2Cg()); }
				return _wordkindCollectionViaWk2Cg;
			}
		}

		/// <summary>Gets the n:m related entities of type 'PrefixEntity', over the m:n relation via 'Pre2Voc'. This property is readonly.</summary>
		[TypeContainedAttribute(typeof(PrefixEntity))]
		public virtual PrefixCollection PrefixCollectionViaPre2Voc
		{
			get
			{
				if(_prefixCollectionViaPre2Voc==null)
				{
					_prefixCollectionViaPre2Voc = new PrefixCollection();
					_prefixCollectionViaPre2Voc.IsReadOnly = true;
				}
				if(LazyLoadDue("PrefixCollectionViaPre2Voc", false)) { FetchRelatedEntities(_prefixCollectionViaPre2Voc, GetRelationInfoPrefixCollectionViaPre2Voc()); }
				return _prefixCollectionViaPre2Voc;
			}
		}

		/// <summary>Gets the n:m related entities of type 'SuffixEntity', over the m:n relation via 'Suf2Voc'. This property is readonly.</summary>
		[TypeContainedAttribute(typeof(SuffixEntity))]
		public virtual SuffixCollection SuffixCollectionViaSuf2Voc
		{
			get
			{
				if(_suffixCollectionViaSuf2Voc==null)
				{
					_suffixCollectionViaSuf2Voc = new SuffixCollection();
					_suffixCollectionViaSuf2Voc.IsReadOnly = true;
				}
				if(LazyLoadDue("SuffixCollectionViaSuf2Voc", false)) { FetchRelatedEntities(_suffixCollectionViaSuf2Voc, GetRelationInfoSuffixCollectionViaSuf2Voc()); }
				return _suffixCollectionViaSuf2Voc;
			}
		}

		/// <summary>Gets the related entities of type 'ForeignwordEntity' (one-to-many, over Foreignword.Vocableid).</summary>
		[TypeContainedAttribute(typeof(ForeignwordEntity))]
		public virtual ForeignwordCollection Foreignword
		{
			get
			{
				if(_foreignword==null)
				{
					_foreignword = new ForeignwordCollection();
					_foreignword.SetContainingEntityInfo(this, "Vocable");
				}
				if(LazyLoadDue("Foreignword", false)) { FetchRelatedEntities(_foreignword, GetRelationInfoForeignword()); }
				return _foreignword;
			}
		}

		/// <summary>Gets the related entities of type 'TranslationEntity' (one-to-many, over Translation.Vocableid).</summary>
		[TypeContainedAttribute(typeof(TranslationEntity))]
		public virtual TranslationCollection Translation
		{
			get
			{
				if(_translation==null)
				{
					_translation = new TranslationCollection();
					_translation.SetContainingEntityInfo(this, "Vocable");
				}
				if(LazyLoadDue("Translation", false)) { FetchRelatedEntities(_translation, GetRelationInfoTranslation()); }
				return _translation;
			}
		}

		/// <summary>Gets the related entities of type 'VwWordclassEntity' (one-to-many, over VwWordclass.Vocableid).</summary>
		[TypeContainedAttribute(typeof(VwWordclassEntity))]
		public virtual VwWordclassCollection VwWordclass
		{
			get
			{
				if(_vwWordclass==null)
				{
					_vwWordclass = new VwWordclassCollection();
					_vwWordclass.SetContainingEntityInfo(this, "Vocable");
				}
				if(LazyLoadDue("VwWordclass", false)) { FetchRelatedEntities(_vwWordclass, GetRelationInfoVwWordclass()); }
				return _vwWordclass;
			}
		}
		#endregion
	}
}
