/*
 * Utility methods for the training code: shuffling lists, weighted random picking, union and
 * intersection, joining strings for display, and checking a learner's translation. The translation
 * check normalises the answer and every accepted solution. It keeps only matches that stand
 * between commas or the string ends, and it requires every answer character to be covered by such
 * a match. It then indexes the matches by start position in a ListDictionary of GraphMember lists.
 * A recursive search walks from position 0 to find a chain of solutions that rebuilds the answer
 * exactly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;

namespace Priderex.MemoduxPlus.Tools
{
	public class CollectionServices
	{
		private static Logger log = Logger.getLogger (typeof (CollectionServices));
	
		/// <summary>
		/// Draws a random index from the remaining copy, moves that item to the result and repeats
		/// until the copy is empty, so the result is a permutation and the caller's list is left
		/// unchanged.
		/// </summary>
		public static IList RandomizeIList (IList oList)
		{
			IList oMixedList = new ArrayList ();
			IList oCollection = new ArrayList (oList);
			while (oCollection.Count > 0)
			{
				int iRand = Randomizer.Instance.Next (oCollection.Count);
				oMixedList.Add (oCollection[iRand]);
				oCollection.RemoveAt (iRand);
			}
			return oMixedList;
		}

		public static List<T> RandomizeList<T> (List<T> oList)
		{
			List<T> oMixedList = new List<T> ();
			List<T> oCollection = new List<T> (oList);
			while (oCollection.Count > 0)
			{
				int iRand = Randomizer.Instance.Next (oCollection.Count);
				oMixedList.Add (oCollection[iRand]);
				oCollection.RemoveAt (iRand);
			}
			return oMixedList;
		}

		/// <summary>
		/// Sums all weights, scales a random double by that total, then walks the running sum until
		/// it reaches the drawn value. Example: weights 1 and 3 give a total of 4, and a draw of
		/// 2.5 passes the first element (sum 1) and returns the second (sum 4).
		/// </summary>
		public static T getWeightedElement<T> (List<T> oList) where T : IWeightable
		{
			int iListCounter = 0;
			double dMaxWeighting = 0;
			for (iListCounter = 0; iListCounter < oList.Count; iListCounter++)
			{
				dMaxWeighting += oList[iListCounter].getWeighting ();
			}
			double dWeightingsVar = Randomizer.Instance.NextDouble () * dMaxWeighting;

			iListCounter = 0;
			double dWeightings = 0;
			while (true)
			{
				dWeightings += oList[iListCounter].getWeighting ();
				if (dWeightings >= dWeightingsVar)
				{					
					return oList[iListCounter];
				}
				else
				{
					iListCounter++;
				}
			}
		}

		public static List<T> CopyIntoTypedList<T> (IList oList)
		{
			List<T> oTypedList = new List<T> ();
			for (int iListCounter = 0; iListCounter < oList.Count; iListCounter++)
			{
				oTypedList.Add ((T) oList[iListCounter]);
			}
			return oTypedList;
		}

		/// <summary>
		/// Keeps the first occurrence of each entry, A's entries before B's, so duplicates inside
		/// either list are dropped too; Contains compares with Equals.
		/// </summary>
		public static IList Union (IList oListA, IList oListB)
		{
			IList oUnion = new ArrayList ();
			foreach (object oEntry in oListA)
			{
				if (!oUnion.Contains (oEntry))
				{
					oUnion.Add (oEntry);
				}
			}
			foreach (object oEntry in oListB)
			{
				if (!oUnion.Contains (oEntry))
				{
					oUnion.Add (oEntry);
				}
			}
			return oUnion;
		}

		public static IList Intersection (IList oListA, IList oListB)
		{
			IList oIntersection = new ArrayList ();
			foreach (object oEntry in oListA)
			{
				if (oListB.Contains (oEntry))
				{
					oIntersection.Add (oEntry);
				}
			}
			return oIntersection;
		}

		/// <summary>
		/// The delimiter goes only between items, but a line feed or two spaces follows every item,
		/// the last included. Example: ["a","b"] with ";" and no line feed gives "a;  b  ".
		/// </summary>
		public static string CreateFormattedString (string[] aSourceArray, string strDelimiter, bool bWithLineFeed)
		{
			string strAnswer = "";
			for (int i = 0; i < aSourceArray.Length; i++)
			{
				string strWord = aSourceArray[i];
				strAnswer += strWord;
				if (i < aSourceArray.Length - 1)
				{
					strAnswer += strDelimiter;
				}
				if (bWithLineFeed)
				{
					strAnswer += "\n";
				}
				else
				{
					strAnswer += "  ";
				}
			}
		
			return strAnswer;
		}

		public static bool compareTranslation (string strUserAnswer, List<string> oCorrectAnswers)
		{
			// inits to be done before we actually start
			strUserAnswer = unifyString (strUserAnswer);
			// An empty answer, or one made only of commas, is rejected before any matching.
			if (strUserAnswer.Replace (",", "").Length == 0)
			{
				return false;
			}
			// One bit per answer character; any bit still clear after matching means part of the
			// answer matches no solution.
			BitArray oSetList = new BitArray (strUserAnswer.Length, false);
			ListDictionary oGraphHash = new ListDictionary ();

			foreach (string strSolution in oCorrectAnswers)
			{
				string strSolutionString = unifyString (strSolution);				
				if (strSolutionString.Length == 0)
				{
					continue;
				}
				GraphMember oGraphMember = null;

				for (int iPos = 0; iPos > -1; )
				{
					iPos = strUserAnswer.IndexOf (strSolutionString, iPos);
					if (iPos > -1)
					{
						if (oGraphMember == null)
						{
							oGraphMember = new GraphMember (strSolutionString);
						}
						oGraphMember.addPosition (iPos);

						// An occurrence counts as a whole answer only if it starts the answer or
						// follows a comma, and it ends the answer or is followed by a comma; the
						// marked range also covers the trailing comma.
						if (iPos == 0 ||
							String.Equals (strUserAnswer.Substring (iPos - 1, 1), ",", StringComparison.Ordinal))
						{
							if (iPos + strSolutionString.Length == strUserAnswer.Length ||
								String.Equals (strUserAnswer.Substring (oGraphMember.getEndPosition (iPos), 1), ",", StringComparison.Ordinal))
							{
								// if we come this far we have found a correct answer concerning delimiters
								// now we have to mark this within the SET
								setBitArry (oSetList, iPos, iPos + strSolutionString.Length + 1);

								// Indexes the member under its start position so the recursive
								// search can look up which solutions may start there.
								List<GraphMember> oGraphMembers = oGraphHash[iPos] as List<GraphMember>;
								if (oGraphMembers == null)
								{
									oGraphMembers = new List<GraphMember> ();
								}
								oGraphMembers.Add (oGraphMember);
								oGraphHash[iPos] = oGraphMembers;
							}
						}
						iPos++;
					}
				}
			}

			// if the SET is not a SOLUTION => no correct answer then

			if (!isSetComplete (oSetList))
			{
				return false;
			}

			// Example: "a, b" with solutions a and b becomes "A,B". A at 0 and B at 2 are both
			// comma-bounded, so all bits are set, and the search chains A and then B.
			return compareTranslationRecursive (strUserAnswer, oGraphHash, 0, "");
		}

		/// <summary>
		/// Tries each member that starts at iNextPosition and appends its solution to
		/// strActualAnswer. A member that reaches the answer's end succeeds if the rebuilt string
		/// equals the answer. Otherwise the search recurses at the position after the member's
		/// trailing comma.
		/// </summary>
		private static bool compareTranslationRecursive (string strAnswer, ListDictionary oGraphHash, int iNextPosition, string strActualAnswer)
		{
			List<GraphMember> oGraphMembers = oGraphHash[iNextPosition] as List<GraphMember>;
			if (oGraphMembers == null || oGraphMembers.Count == 0)
			{
				return false;
			}
			bool bParseResult = false;
			for (int iCount = 0; iCount < oGraphMembers.Count; iCount++)
			{
				GraphMember oGraphMember = oGraphMembers[iCount] as GraphMember;
				// A member already in the current chain is skipped, so each accepted solution is
				// used at most once per chain; the flag is cleared again after a failed attempt.
				if (!oGraphMember.isUsed)
				{
					oGraphMember.isUsed = true;

					string strRetStr;
					// last element?
					if (oGraphMember.getEndPosition (iNextPosition) == strAnswer.Length)
					{										
						if (iNextPosition == 0)
						{
							strRetStr = oGraphMember.SolutionString;
						}
						else
						{
							strRetStr = String.Format ("{0},{1}", strActualAnswer, oGraphMember.SolutionString);
						}

						if (!strRetStr.Equals (strAnswer))
						{
							log.Error ("Fehler im Algorithmus zur Übersetzungsüberprüfung.");
						}
						else
						{
							bParseResult = true;
							break;
						}
					}
					// else..
					if (iNextPosition == 0)
					{
						bParseResult = compareTranslationRecursive (strAnswer, oGraphHash, oGraphMember.getEndPosition (iNextPosition) + 1, oGraphMember.SolutionString);
					}
					else
					{
						bParseResult = compareTranslationRecursive (strAnswer, oGraphHash, oGraphMember.getEndPosition (iNextPosition) + 1, String.Format ("{0},{1}", strActualAnswer, oGraphMember.SolutionString));
					}

					if (bParseResult)
					{						
						break;
					}

					// When no member starts after this one, it is dropped from this position's
					// list, and iCount steps back so the next member, now shifted down, is not
					// skipped.
					List<GraphMember> oTmpGrpMembers = oGraphHash[oGraphMember.getEndPosition (iNextPosition) + 1] as List<GraphMember>;
					if (oTmpGrpMembers == null || oTmpGrpMembers.Count == 0)
					{
						oGraphMember.removePosition (iNextPosition);
						oGraphMembers.Remove (oGraphMember);
						iCount--;
					}

					oGraphMember.isUsed = false;
				}
			}
			return bParseResult;			
		}

		/// <summary>
		/// Trims, uppercases with the invariant culture and removes spaces next to commas, keeping
		/// spaces inside a solution. Example: " a ,  b " becomes "A,B".
		/// </summary>
		private static string unifyString (string parameterString)
		{
			// to convert all string to uppercase 
			// Trim is necessary because the VOK importer inserts whitespaces after ia semicolon (separation)
			string strRetStr = parameterString.Trim ().ToUpper (CultureInfo.InvariantCulture);

			// eliminate whitespaces --> excepted at the beginning and end of the whole string
			int iOldLenght;
			// Repeats because one Replace pass removes only one space per run; the loop stops once
			// the length no longer shrinks.
			do
			{
				iOldLenght = strRetStr.Length;
				strRetStr = strRetStr.Replace (", ", ",");
			} while (iOldLenght != strRetStr.Length);

			do
			{
				iOldLenght = strRetStr.Length;
				strRetStr = strRetStr.Replace (" ,", ",");
			} while (iOldLenght != strRetStr.Length);

			return strRetStr;
		}
		
		private static void setBitArry (BitArray oBitArray, int iStartPos, int iEndPos)
		{
			for (int i = iStartPos; i <= iEndPos && i < oBitArray.Length; i++)
			{
				oBitArray.Set (i, true);
			}
		}

		private static bool isSetComplete (BitArray oBitArray)
		{	
			foreach (bool bValue in oBitArray)
			{
				if (!bValue)
				{
					return false;
				}
			}
			return true;
		}
	}

	/// <summary>
	/// Holds one normalised solution, the answer positions where it occurs, and whether it is part
	/// of the chain being built.
	/// </summary>
	class GraphMember
	{
		private string m_strSolutionString;		
		private List<int> m_oPositionList = new List<int> ();
		private bool m_bIsUsed;

		public GraphMember (string strSolutionString)
		{
			m_strSolutionString = strSolutionString;
		}

		public void addPosition (int iPosition)
		{
			m_oPositionList.Add (iPosition);
		}

		public bool removePosition (int iPosition)
		{
			m_oPositionList.Remove (iPosition);
			return (m_oPositionList.Count == 0);
		}

		public int getEndPosition (int iPosition)
		{
			if (m_oPositionList.Contains (iPosition))
			{
				return iPosition + m_strSolutionString.Length;
			}
			else
			{				
				return 1000;	// so it has to be greater than max. possible positions of isn the user answer
			}
		}

		public bool isMultiUsable
		{
			get { return m_oPositionList.Count > 1; }
		}

		public bool isUsed
		{			
			get { return m_bIsUsed; }
			set { m_bIsUsed = value; }
		}

		public string SolutionString
		{
			get { return m_strSolutionString; }
		}

	}
}
