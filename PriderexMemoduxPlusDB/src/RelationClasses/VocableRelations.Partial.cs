/*
 * Relations of Vocable that the program uses and the first commit's relations class lacks (the
 * class is partial for them): its translations, word class, inflected forms, grammar lessons,
 * class group and the links to subject fields, word families, word kinds, prefixes and suffixes.
 */
using SD.LLBLGen.Pro.ORMSupportClasses;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.DB.FactoryClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;

namespace Priderex.MemoduxPlus.DB.RelationClasses
{
	public partial class VocableRelations
	{
		#region Class Property Declarations

		/// <summary>Returns a new IEntityRelation object, between VocableEntity and TranslationEntity over the 1:n relation they have, using the relation between the fields: Vocable.Id - Translation.Vocableid</summary>
		public virtual IEntityRelation TranslationEntityUsingVocableid
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany);
				relation.StartEntityIsPkSide = true;
				relation.AddEntityFieldPair(EntityFieldFactory.Create(VocableFieldIndex.Id), EntityFieldFactory.Create(TranslationFieldIndex.Vocableid));
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("VocableEntity", true);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("TranslationEntity", false);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between VocableEntity and WordclassEntity over the m:1 relation they have, using the relation between the fields: Wordclass.Id - Vocable.Wordclassid</summary>
		public virtual IEntityRelation WordclassEntityUsingWordclassid
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.ManyToOne);
				relation.StartEntityIsPkSide = false;
				relation.AddEntityFieldPair(EntityFieldFactory.Create(WordclassFieldIndex.Id), EntityFieldFactory.Create(VocableFieldIndex.Wordclassid));
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("WordclassEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("VocableEntity", true);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between VocableEntity and CompleteformEntity over the 1:n relation they have, using the relation between the fields: Vocable.Id - Completeform.Vocableid</summary>
		public virtual IEntityRelation CompleteformEntityUsingVocableid
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany);
				relation.StartEntityIsPkSide = true;
				relation.AddEntityFieldPair(EntityFieldFactory.Create(VocableFieldIndex.Id), EntityFieldFactory.Create(CompleteformFieldIndex.Vocableid));
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("VocableEntity", true);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("CompleteformEntity", false);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between VocableEntity and Grammar2LessonEntity over the 1:n relation they have, using the relation between the fields: Vocable.Id - Grammar2Lesson.Vocableid</summary>
		public virtual IEntityRelation Grammar2LessonEntityUsingVocableid
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany);
				relation.StartEntityIsPkSide = true;
				relation.AddEntityFieldPair(EntityFieldFactory.Create(VocableFieldIndex.Id), EntityFieldFactory.Create(Grammar2LessonFieldIndex.Vocableid));
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("VocableEntity", true);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Grammar2LessonEntity", false);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between VocableEntity and ClassgroupEntity over the m:1 relation they have, using the relation between the fields: Classgroup.Id - Vocable.Classgroupid</summary>
		public virtual IEntityRelation ClassgroupEntityUsingClassgroupid
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.ManyToOne);
				relation.StartEntityIsPkSide = false;
				relation.AddEntityFieldPair(EntityFieldFactory.Create(ClassgroupFieldIndex.Id), EntityFieldFactory.Create(VocableFieldIndex.Classgroupid));
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ClassgroupEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("VocableEntity", true);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between VocableEntity and Scope2VocEntity over the 1:n relation they have, using the relation between the fields: Vocable.Id - Scope2Voc.Vocableid</summary>
		public virtual IEntityRelation Scope2VocEntityUsingVocableid
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany);
				relation.StartEntityIsPkSide = true;
				relation.AddEntityFieldPair(EntityFieldFactory.Create(VocableFieldIndex.Id), EntityFieldFactory.Create(Scope2VocFieldIndex.Vocableid));
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("VocableEntity", true);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Scope2VocEntity", false);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between VocableEntity and Wf2VocEntity over the 1:n relation they have, using the relation between the fields: Vocable.Id - Wf2Voc.Vocableid</summary>
		public virtual IEntityRelation Wf2VocEntityUsingVocableid
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany);
				relation.StartEntityIsPkSide = true;
				relation.AddEntityFieldPair(EntityFieldFactory.Create(VocableFieldIndex.Id), EntityFieldFactory.Create(Wf2VocFieldIndex.Vocableid));
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("VocableEntity", true);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Wf2VocEntity", false);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between VocableEntity and Wk2VocEntity over the 1:n relation they have, using the relation between the fields: Vocable.Id - Wk2Voc.Vocableid</summary>
		public virtual IEntityRelation Wk2VocEntityUsingVocableid
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany);
				relation.StartEntityIsPkSide = true;
				relation.AddEntityFieldPair(EntityFieldFactory.Create(VocableFieldIndex.Id), EntityFieldFactory.Create(Wk2VocFieldIndex.Vocableid));
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("VocableEntity", true);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Wk2VocEntity", false);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between VocableEntity and Pre2VocEntity over the 1:n relation they have, using the relation between the fields: Vocable.Id - Pre2Voc.Vocableid</summary>
		public virtual IEntityRelation Pre2VocEntityUsingVocableid
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany);
				relation.StartEntityIsPkSide = true;
				relation.AddEntityFieldPair(EntityFieldFactory.Create(VocableFieldIndex.Id), EntityFieldFactory.Create(Pre2VocFieldIndex.Vocableid));
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("VocableEntity", true);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Pre2VocEntity", false);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between VocableEntity and Suf2VocEntity over the 1:n relation they have, using the relation between the fields: Vocable.Id - Suf2Voc.Vocableid</summary>
		public virtual IEntityRelation Suf2VocEntityUsingVocableid
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany);
				relation.StartEntityIsPkSide = true;
				relation.AddEntityFieldPair(EntityFieldFactory.Create(VocableFieldIndex.Id), EntityFieldFactory.Create(Suf2VocFieldIndex.Vocableid));
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("VocableEntity", true);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Suf2VocEntity", false);
				return relation;
			}
		}

		#endregion
	}
}
