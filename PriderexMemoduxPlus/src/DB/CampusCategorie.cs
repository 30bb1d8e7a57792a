/*
 * Defines the categories by which vocables can be chosen for study. Each subclass wraps one
 * database row (scope, word family, class value, word kind, prefix, suffix or base vocable), built
 * either from a name and ID or from the entity itself, and on request adds the joins and filters
 * that narrow a vocable query to that category. The caller owns the relation collection and
 * predicate and passes them to setVocableSelectionConstraints, which only appends to them.
 * getCampusType reports which of the nine numeric kinds an instance is, and CompareTo sorts
 * categories of one class by name.
 */
using System;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Priderex.MemoduxPlus.DB.EntityClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;
using Priderex.MemoduxPlus.Tools;

namespace Priderex.MemoduxPlus.DB
{
    /// <summary>
    /// Summary description for CampusCategorie.
    /// </summary>
    public abstract class CampusCategorie : IComparable {

        protected static Logger logger = Logger.getLogger(typeof(CampusCategorie));

        /// <summary>
        /// Campus type codes returned by getCampusType, one per subclass. They are a separate
        /// numbering from the s_iTYPE values that Wordfield and Thingfield match in the scope
        /// table's Types column.
        /// </summary>
        public const int s_iWORDFIELD = 1;
        public const int s_iTHINGFIELD = 2;
        public const int s_iWORDFAMILY = 3;
        public const int s_iGENDER = 4;
        public const int s_iPERFECT = 5;
        public const int s_iWORDKIND = 6;
        public const int s_iPREFIX = 7;
        public const int s_iSUFFIX = 8;
        public const int s_iSIMPLEX = 9;

        private string m_strName;
        /// <summary>
        /// -1 marks an ID not yet assigned; the object constructor leaves it so until a subclass
        /// overwrites it from the entity.
        /// </summary>
        private int m_iID = -1;

        public CampusCategorie(string strName, int iID){
            this.m_strName = strName;
            this.m_iID = iID;
        }

        /// <summary>
        /// Sets nothing itself. Each subclass's object constructor casts the argument to its own
        /// entity type and copies name and ID, so passing another entity type throws an
        /// InvalidCastException.
        /// </summary>
        public CampusCategorie(object oObject) { }

        public string Name {
            get{return this.m_strName;}
            set{this.m_strName = value;}
        }

        public int ID{
            get { return this.m_iID; }
            set { this.m_iID = value; }
        }

        /// <summary>
        /// Empty for every category except Prefix and Suffix, which look up their own translation.
        /// </summary>
        public virtual string Translation {
            get { return ""; }
        }

        /// <summary>
        /// Appends to the caller's relations and predicate. Implementations filter on aIDs when it
        /// holds at least one ID, and otherwise on this instance's ID alone.
        /// </summary>
        public abstract void setVocableSelectionConstraints(RelationCollection oRelationsToUse, IPredicateExpression oConstraint, int[] aIDs);

        public abstract int getCampusType();


        /// <summary>
        /// Orders two categories of the exact same runtime class by name with '*', '(' and ')'
        /// removed, so "(ab)*" and "ab" compare as equal. Any other class is logged and ends in an
        /// exception, so a list to be sorted must hold one category kind only.
        /// </summary>
        int IComparable.CompareTo(object oObj) {
            if (oObj.GetType() == GetType())
                return Name.Replace("*","").Replace("(", "").Replace(")", "").CompareTo(((CampusCategorie)oObj).Name.Replace("*", "").Replace("(", "").Replace(")", ""));
            else
                logger.Error("Objects could not be casted.", "IComparable.CompareTo(object)");
                throw new Exception("The method or operation is not implemented.");
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }
    }

    /// <summary>
    /// Summary description for Wordfield.
    /// </summary>
    class Wordfield : CampusCategorie
    {

        private string m_strDescription = "";
        /// <summary>
        /// Value of the scope table's Types column that this class requires. Thingfield requires
        /// its own value, which keeps the two kinds that share the scope table apart.
        /// </summary>
        public static int s_iTYPE = 2;

        public Wordfield(string strName, int iID) : base(strName, iID){
        }

        public Wordfield(object oWF) : base(oWF){
            this.Name = ((ScopeEntity)oWF).Name;
            this.ID = ((ScopeEntity)oWF).Id;
            this.m_strDescription = ((ScopeEntity)oWF).Description;
        }

        /// <summary>
        /// Joins vocable to scope through the Scope2Voc link table. With aIDs {3, 7} the scope ID
        /// must be 3 or 7; with null or empty aIDs it must equal this ID. The Types filter is added
        /// in both cases.
        /// </summary>
        public override void setVocableSelectionConstraints(RelationCollection oRelationsToUse, IPredicateExpression oConstraint, int[] aIDs){
            oRelationsToUse.Add(VocableEntity.Relations.Scope2VocEntityUsingVocableid);
            oRelationsToUse.Add(Scope2VocEntity.Relations.ScopeEntityUsingScopeid);
            if (aIDs != null && aIDs.Length > 0) {
                oConstraint.Add(new FieldCompareRangePredicate(ScopeFields.Id, aIDs));
            } else {
                oConstraint.Add(ScopeFields.Id == this.ID);
            }
            oConstraint.Add(ScopeFields.Types == Wordfield.s_iTYPE);
        }

        public string Description{
            get{return this.m_strDescription;}
            set{this.m_strDescription = value;}
        }

        public override int getCampusType(){
            return CampusCategorie.s_iWORDFIELD;
        }

        /// <summary>
        /// Returns a fixed German label for the category kind, not the instance's name; every
        /// subclass does the same.
        /// </summary>
        public override string ToString() {
            return "Wortfeld";
        }
    }

    /// <summary>
    /// Summary description for Thingfield.
    /// </summary>
    class Thingfield : CampusCategorie {
        private string m_strDescription = "";
        public static int s_iTYPE = 1;

        public Thingfield(string strName, int iID) : base(strName, iID){
        }

        public Thingfield(object oOb) : base(oOb) {
            this.Name = ((ScopeEntity)oOb).Name;
            this.ID = ((ScopeEntity)oOb).Id;
            this.m_strDescription = ((ScopeEntity)oOb).Description;
        }

        /// <summary>
        /// Same joins and ID rule as Wordfield, differing only in the scope type value it requires.
        /// </summary>
        public override void setVocableSelectionConstraints(RelationCollection oRelationsToUse, IPredicateExpression oConstraint, int[] aIDs) {
            oRelationsToUse.Add(VocableEntity.Relations.Scope2VocEntityUsingVocableid);
            oRelationsToUse.Add(Scope2VocEntity.Relations.ScopeEntityUsingScopeid);
            if (aIDs != null && aIDs.Length > 0) {
                oConstraint.Add(new FieldCompareRangePredicate(ScopeFields.Id, aIDs));
            } else {
                oConstraint.Add(ScopeFields.Id == this.ID);
            }
            oConstraint.Add(ScopeFields.Types == Thingfield.s_iTYPE);
        }

        public string Description {
            get { return this.m_strDescription; }
            set { this.m_strDescription = value; }
        }

        public override int getCampusType() {
            return CampusCategorie.s_iTHINGFIELD;
        }

        public override string ToString() {
            return "Sachfeld";
        }
    }

    /// <summary>
    /// Summary description for Wordfamily.
    /// </summary>
    class Wordfamily : CampusCategorie
    {
        public Wordfamily(string strName, int iID) : base(strName, iID){}

        public Wordfamily(object oOb) : base(oOb) {
            this.Name = ((WordfamilyEntity)oOb).Name;
            this.ID = ((WordfamilyEntity)oOb).Id;
        }

        /// <summary>
        /// Joins through Wf2Voc to the word family and filters on the word family ID, with no
        /// additional type filter.
        /// </summary>
        public override void setVocableSelectionConstraints(RelationCollection oRelationsToUse, IPredicateExpression oConstraint, int[] aIDs){
            oRelationsToUse.Add(VocableEntity.Relations.Wf2VocEntityUsingVocableid);
            oRelationsToUse.Add(Wf2VocEntity.Relations.WordfamilyEntityUsingWordfamilyid);
            if (aIDs != null && aIDs.Length > 0) {
                oConstraint.Add(new FieldCompareRangePredicate(WordfamilyFields.Id, aIDs));
            } else {
                oConstraint.Add(WordfamilyFields.Id == this.ID);
            }
        }

        public override int getCampusType(){
            return CampusCategorie.s_iWORDFAMILY;
        }

        public override string ToString(){
            return "Wortfamilie";
        }
    }

    /// <summary>
    /// Summary description for Gender.
    /// </summary>
    class Gender : CampusCategorie{
        public Gender(string strName, int iID) : base(strName, iID){}

        public Gender(object oOb) : base(oOb) {
            this.Name = ((ClassvalueEntity)oOb).Name;
            this.ID = ((ClassvalueEntity)oOb).Id;
        }

        /// <summary>
        /// Reaches class values through the vocable's class group and its Cv2Cg link rows, then
        /// filters on the class value ID. Perfect builds the identical constraint and differs only
        /// in getCampusType and its label.
        /// </summary>
        public override void setVocableSelectionConstraints(RelationCollection oRelationsToUse, IPredicateExpression oConstraint, int[] aIDs){
            oRelationsToUse.Add(VocableEntity.Relations.ClassgroupEntityUsingClassgroupid);
            oRelationsToUse.Add(ClassgroupEntity.Relations.Cv2CgEntityUsingClassgroupid);
            if (aIDs != null && aIDs.Length > 0) {
                oConstraint.Add(new FieldCompareRangePredicate(Cv2CgFields.Classvalueid, aIDs));
            } else {
                oConstraint.Add(Cv2CgFields.Classvalueid == this.ID);
            }
        }

        public override int getCampusType(){
            return CampusCategorie.s_iGENDER;
        }

        public override string ToString(){
            return "Genus";
        }
    }

    /// <summary>
    /// Summary description for Perfect.
    /// </summary>
    class Perfect : CampusCategorie {
        public Perfect(string strName, int iID) : base(strName, iID){}

        public Perfect(object oOb) : base(oOb) {
            this.Name = ((ClassvalueEntity)oOb).Name;
            this.ID = ((ClassvalueEntity)oOb).Id;
        }

        public override void setVocableSelectionConstraints(RelationCollection oRelationsToUse, IPredicateExpression oConstraint, int[] aIDs) {
            oRelationsToUse.Add(VocableEntity.Relations.ClassgroupEntityUsingClassgroupid);
            oRelationsToUse.Add(ClassgroupEntity.Relations.Cv2CgEntityUsingClassgroupid);
            if (aIDs != null && aIDs.Length > 0) {
                oConstraint.Add(new FieldCompareRangePredicate(Cv2CgFields.Classvalueid, aIDs));
            } else {
                oConstraint.Add(Cv2CgFields.Classvalueid == this.ID);
            }
        }

        public override int getCampusType() {
            return CampusCategorie.s_iPERFECT;
        }

        public override string ToString() {
            return "Perfektbildung";
        }
    }

    /// <summary>
    /// Summary description for Wordkind.
    /// </summary>
    class Wordkind : CampusCategorie
    {
        public Wordkind(string strName, int iID) : base(strName, iID){}

        /// <summary>
        /// The display name comes from the word kind's Description, not from a Name field.
        /// </summary>
        public Wordkind(object oOb) : base(oOb) {
            this.Name = ((WordkindEntity)oOb).Description;
            this.ID = ((WordkindEntity)oOb).Id;
        }

        public override void setVocableSelectionConstraints(RelationCollection oRelationsToUse, IPredicateExpression oConstraint, int[] aIDs){
            oRelationsToUse.Add(VocableEntity.Relations.Wk2VocEntityUsingVocableid);
            oRelationsToUse.Add(Wk2VocEntity.Relations.WordkindEntityUsingWordkindid);
            if (aIDs != null && aIDs.Length > 0) {
                oConstraint.Add(new FieldCompareRangePredicate(WordkindFields.Id, aIDs));
            } else {
                oConstraint.Add(WordkindFields.Id == this.ID);
            }
        }

        public override int getCampusType(){
            return CampusCategorie.s_iWORDKIND;
        }

        public override string ToString(){
            return "Wortart";
        }
    }

    /// <summary>
    /// Summary description for Prefix.
    /// </summary>
    class Prefix : CampusCategorie
    {
        public Prefix(string strName, int iID) : base(strName, iID){}

        public Prefix(object oOb) : base(oOb) {
            this.Name = ((PrefixEntity)oOb).Name;
            this.ID = ((PrefixEntity)oOb).Id;
        }

        /// <summary>
        /// After filtering on the prefix ID, it also requires Simplexid IS NOT NULL (the null
        /// predicate is negated), so only vocables derived from a base word match.
        /// </summary>
        public override void setVocableSelectionConstraints(RelationCollection oRelationsToUse, IPredicateExpression oConstraint, int[] aIDs){
            oRelationsToUse.Add(VocableEntity.Relations.Pre2VocEntityUsingVocableid);
            oRelationsToUse.Add(Pre2VocEntity.Relations.PrefixEntityUsingPrefixid);
            if (aIDs != null && aIDs.Length > 0) {
                oConstraint.Add(new FieldCompareRangePredicate(PrefixFields.Id, aIDs));
            } else {
                oConstraint.Add(PrefixFields.Id == this.ID);
            }
            oConstraint.Add(new FieldCompareNullPredicate(VocableFields.Simplexid, true));
        }

        public override int getCampusType(){
            return CampusCategorie.s_iPREFIX;
        }

        public override string ToString(){
            return "Präfix";
        }

        /// <summary>
        /// Builds a new PrefixEntity from ID on every read and returns its translation; nothing is
        /// cached here.
        /// </summary>
        public override string Translation {
            get {
                PrefixEntity pe = new PrefixEntity(ID);
                return pe.Translation;
            }
        }
    }

    /// <summary>
    /// Summary description for Suffix.
    /// </summary>
    class Suffix : CampusCategorie{
        public Suffix(string strName, int iID) : base(strName, iID){}

        public Suffix(object oOb) : base(oOb) {
            this.Name = ((SuffixEntity)oOb).Name;
            this.ID = ((SuffixEntity)oOb).Id;
        }

        /// <summary>
        /// Mirrors Prefix: joins through Suf2Voc, filters on the suffix ID and likewise keeps only
        /// vocables that have a Simplexid.
        /// </summary>
        public override void setVocableSelectionConstraints(RelationCollection oRelationsToUse, IPredicateExpression oConstraint, int[] aIDs){
            oRelationsToUse.Add(VocableEntity.Relations.Suf2VocEntityUsingVocableid);
            oRelationsToUse.Add(Suf2VocEntity.Relations.SuffixEntityUsingSuffixid);
            if (aIDs != null && aIDs.Length > 0) {
                oConstraint.Add(new FieldCompareRangePredicate(SuffixFields.Id, aIDs));
            } else {
                oConstraint.Add(SuffixFields.Id == this.ID);
            }
            oConstraint.Add(new FieldCompareNullPredicate(VocableFields.Simplexid, true));
        }

        public override int getCampusType(){
            return CampusCategorie.s_iSUFFIX;
        }

        public override string ToString(){
            return "Suffix";
        }

        /// <summary>
        /// As in Prefix, each read constructs a SuffixEntity from ID.
        /// </summary>
        public override string Translation {
            get {
                SuffixEntity se = new SuffixEntity(ID);
                return se.Translation;
            }
        }
    }

    /// <summary>
    /// Summary description for Simplex.
    /// </summary>
    class Simplex : CampusCategorie
    {
        public Simplex(string strName, int iID) : base(strName, iID){}

        /// <summary>
        /// The base word is itself a vocable, so its word and vocable ID become the name and ID.
        /// </summary>
        public Simplex(object oOb) : base(oOb) {
            this.Name = ((VocableEntity)oOb).Word;
            this.ID = ((VocableEntity)oOb).Id;
        }

        /// <summary>
        /// Self-joins a vocable to its base vocable and selects words whose Simplexid is one of
        /// aIDs or, if none are given, this ID.
        /// </summary>
        public override void setVocableSelectionConstraints(RelationCollection oRelationsToUse, IPredicateExpression oConstraint, int[] aIDs){
            oRelationsToUse.Add(VocableEntity.Relations.VocableEntityUsingIdSimplexid);
            if (aIDs != null && aIDs.Length > 0)
                 oConstraint.Add(new FieldCompareRangePredicate(VocableFields.Simplexid, aIDs));
            else oConstraint.Add(VocableFields.Simplexid == this.ID);

            // First alternative: the vocable's ID appears in Pre2Voc for a prefix with no parent,
            // evaluated as an IN subquery.
            IRelationCollection preRelations = new RelationCollection();
            preRelations.Add(Pre2VocEntity.Relations.PrefixEntityUsingPrefixid);
            IPredicateExpression preExpr = new PredicateExpression(new FieldCompareSetPredicate(
                VocableFields.Id, Pre2VocFields.Vocableid, SetOperator.In,
                new FieldCompareNullPredicate(PrefixFields.Parentid), preRelations));

            // Second alternative: the vocable appears in Suf2Voc for a suffix with no parent whose
            // name does not start with '#'. The true flag negates the LIKE.
            IRelationCollection sufRelations = new RelationCollection();
            sufRelations.Add(Suf2VocEntity.Relations.SuffixEntityUsingSuffixid);
            IPredicateExpression sufExpr = new PredicateExpression(new FieldCompareNullPredicate(SuffixFields.Parentid));
            sufExpr.Add(new FieldLikePredicate(SuffixFields.Name, "#%", true));
            preExpr.AddWithOr(new FieldCompareSetPredicate(VocableFields.Id,
                Suf2VocFields.Vocableid, SetOperator.In, sufExpr, sufRelations));
            // Added as one grouped term so the OR between the prefix and suffix cases stays inside
            // it and cannot loosen the caller's other conditions. A derived word with neither such
            // affix is excluded.
            oConstraint.AddWithAnd(preExpr);
        }

        public override int getCampusType(){
            return CampusCategorie.s_iSIMPLEX;
        }

        public override string ToString(){
            return "Wortbasis";
        }
    }
}
