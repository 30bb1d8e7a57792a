/*
 * Holds the German word-class names used in the data and their display abbreviations, and maps
 * between the two. shortName turns a full name into its abbreviation, and isInfiniteWordClass
 * tells whether a name, full or abbreviated, belongs to one of the four infinite verb forms.
 */
using System;
namespace Priderex.MemoduxPlus.DB{
	/// <summary>
	/// WordClass.
	/// </summary>
	public class WordClass
	{
		// Wortarten
		public const string ADJECTIVE   = "Adjektiv";
		public const string VERBFINIT   = "Verb";
		public const string SUBSTANTIVE = "Substantiv";
		public const string PRONOUN     = "Pronomina";
		public const string GERUND      = "Gerundium";
		public const string INFINITIVE  = "Infinitiv";
		public const string PARTICIPLE  = "Partizip";
		public const string GERUNDIVE   = "Gerundivum";

		// Kürzel
		public const string ADJECTIVE_SHORT   = "Adj.";
		public const string VERBFINIT_SHORT   = "Ve.";
		public const string SUBSTANTIVE_SHORT = "Subst.";
		public const string PRONOUN_SHORT     = "Pro.";
		public const string GERUND_SHORT      = "Gerund";
		public const string INFINITIVE_SHORT  = "Inf.";
		public const string PARTICIPLE_SHORT  = "Part.";
		public const string GERUNDIVE_SHORT   = "Gerundiv";

		public static string shortName(string strWordClass)
		{
			string strShortName = "";

			// Compares exactly against the full names only. An abbreviation, a differently cased
			// name, null or any other text falls through every branch and returns the initial
			// value; for example "Partizip" gives "Part.", but "Part." gives "".
			if(strWordClass == ADJECTIVE)
				strShortName = ADJECTIVE_SHORT;
			else if(strWordClass == VERBFINIT)
				strShortName = VERBFINIT_SHORT;
			else if(strWordClass == SUBSTANTIVE)
				strShortName = SUBSTANTIVE_SHORT;
			else if(strWordClass == PRONOUN)
				strShortName = PRONOUN_SHORT;
			else if(strWordClass == INFINITIVE)
				strShortName = INFINITIVE_SHORT;
			else if(strWordClass == PARTICIPLE)
				strShortName = PARTICIPLE_SHORT;
			else if(strWordClass == GERUNDIVE)
				strShortName = GERUNDIVE_SHORT;
			else if(strWordClass == GERUND)
				strShortName = GERUND_SHORT;

			return strShortName;
		}

		/// <summary>
		/// Gibt zurück, ob die angegebene Wortart eine infinite Wortart ist.
		/// </summary>
		public static bool isInfiniteWordClass(string strWordClass){
			// Accepts both spellings of the four infinite classes, so "Infinitiv" and "Inf." both
			// give true while "Verb" gives false. strWordClass must not be null, because Equals is
			// called on it.
			if(strWordClass.Equals(INFINITIVE) || strWordClass.Equals(PARTICIPLE) || strWordClass.Equals(GERUNDIVE) || strWordClass.Equals(GERUND)
			   || strWordClass.Equals(INFINITIVE_SHORT) || strWordClass.Equals(PARTICIPLE_SHORT) || strWordClass.Equals(GERUNDIVE_SHORT) || strWordClass.Equals(GERUND_SHORT) )
				return true;
			else
				return false;
		}
	}
}
