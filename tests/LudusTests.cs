/*
 * The Ludus games, each from the program's start as its user reaches it: Memory and the word line.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Xunit;

namespace Priderex.MemoduxPlus.Tests
{
    public class LudusTests
    {
        private static ProgramDriver StartGame(string strGame, params int[] iLessons)
        {
            return GeneralJobsTests.LoggedIn(TestDatabase.CreateWithAnna("geheim", true, iLessons), "geheim", oProgram =>
            {
                Assert.Null(oProgram.Flash("Ludus", "LudusNavForm", "navForward"));
                Assert.Null(oProgram.Flash("Ludus", strGame, "startLesson", "0"));
                Assert.Equal(strGame, oProgram.Page());
            });
        }

        /// <summary>Waits until the program has sent the function into the movie iCount times.</summary>
        private static string[][] AwaitSent(ProgramDriver oProgram, string strFunction, int iCount)
        {
            Stopwatch oWatch = Stopwatch.StartNew();
            string[][] strCalls;
            while ((strCalls = oProgram.Sent(strFunction)).Length < iCount)
            {
                Assert.True(oWatch.Elapsed.TotalSeconds < 30, strFunction + " was not sent");
                Thread.Sleep(200);
            }
            return strCalls;
        }

        [Fact]
        public void Memory()
        {
            using (ProgramDriver oProgram = StartGame("ExerciseMemoryForm", 1, 2))
            {
                Assert.Equal("Üben mit Memory", oProgram.Sent("FillStaticTexts").Last()[0]);
                int iCards = int.Parse(oProgram.Sent("GenerateCards").Last()[0]);
                Assert.InRange(iCards, 4, 20);

                // the user turns every card once and so learns its text
                string[] strTexts = new string[iCards];
                for (int i = 0; i < iCards; i++)
                {
                    Assert.Null(oProgram.Flash("", "", "cardClicked", i.ToString()));
                    string[] strCard = oProgram.Sent("TurnToFront").Last();
                    Assert.Equal(i.ToString(), strCard[0]);
                    strTexts[i] = strCard[1];
                }
                Thread.Sleep(2500);

                // every card is the Latin word or a German word of a pair taught in lesson 1 or 2, lesson 1 among them
                const string TAUGHT = " FROM VOCABLE V JOIN TRANSLATION T ON T.VOCABLEID = V.ID"
                    + " JOIN SENSE2WORD SW ON SW.SENSEID = T.SENSEID JOIN GERMANWORD G ON G.ID = SW.GERMANWORDID"
                    + " JOIN TRANS2LES TL ON TL.TRANSLATIONID = T.ID JOIN LESSON L ON L.ID = TL.LESSONID";
                HashSet<string> oPairs = new HashSet<string>(((string)TestDatabase.Execute(oProgram.Database,
                    "SELECT LIST(DISTINCT V.WORD || '=' || G.WORD, '|')" + TAUGHT + " WHERE L.LESSONNUMBER <= 2")).Split('|'));
                string[] strLesson1 = ((string)TestDatabase.Execute(oProgram.Database, "SELECT LIST(DISTINCT V.WORD, '|')" + TAUGHT + " WHERE L.LESSONNUMBER = 1")).Split('|');
                List<int> oLatin = Enumerable.Range(0, iCards).Where(i => oPairs.Any(p => p.StartsWith(strTexts[i] + "="))).ToList();
                Assert.Equal(iCards / 2, oLatin.Count);
                Dictionary<int, int> oPartner = oLatin.ToDictionary(w => w, w => Enumerable.Range(0, iCards).Single(i => oPairs.Contains(strTexts[w] + "=" + strTexts[i])));
                Assert.Equal(iCards / 2, oPartner.Values.Distinct().Count());
                Assert.Contains(oLatin, i => strLesson1.Contains(strTexts[i]));

                // a matching pair is marked right when the two seconds are up
                int iWord1 = oLatin[0], iWord2 = oLatin[1];
                int iCorrect = oProgram.Sent("SetCorrect").Length;
                Assert.Null(oProgram.Flash("", "", "cardClicked", iWord1.ToString()));
                Assert.Null(oProgram.Flash("", "", "cardClicked", oPartner[iWord1].ToString()));
                string[][] strCorrect = AwaitSent(oProgram, "SetCorrect", iCorrect + 2);
                Assert.Equal(new[] { iWord1, oPartner[iWord1] }.OrderBy(i => i), strCorrect.Skip(iCorrect).Select(c => int.Parse(c[0])).OrderBy(i => i));

                // a pair that does not match is turned back at the third card
                int iBack = oProgram.Sent("TurnToBack").Length;
                Assert.Null(oProgram.Flash("", "", "cardClicked", iWord1.ToString()));
                Assert.Null(oProgram.Flash("", "", "cardClicked", oPartner[iWord2].ToString()));
                Assert.Null(oProgram.Flash("", "", "cardClicked", iWord2.ToString()));
                Assert.Equal(new[] { iWord1, oPartner[iWord2] }.OrderBy(i => i), oProgram.Sent("TurnToBack").Skip(iBack).Select(c => int.Parse(c[0])).OrderBy(i => i));
                Assert.Equal(iCorrect + 2, oProgram.Sent("SetCorrect").Length);
            }
        }

        /// <summary>The separators of a split of strLine into words of strWords, each next word starting with the last one or two letters of the one before; null if there is none.</summary>
        private static List<int> Split(string strLine, int iStart, HashSet<string> strWords)
        {
            foreach (string strWord in strWords.Where(w => string.CompareOrdinal(strLine, iStart, w, 0, w.Length) == 0).OrderByDescending(w => w.Length))
            {
                int iEnd = iStart + strWord.Length;
                if (iEnd == strLine.Length) return new List<int>();
                for (int iOverlap = 2; iOverlap >= 1; iOverlap--)
                {
                    List<int> oRest = Split(strLine, iEnd - iOverlap, strWords);
                    if (oRest == null) continue;
                    oRest.InsertRange(0, Enumerable.Range(iEnd - iOverlap, iOverlap));
                    return oRest;
                }
            }
            return null;
        }

        [Fact]
        public void WordLine()
        {
            using (ProgramDriver oProgram = StartGame("WordlineForm", 1, 2))
            {
                string strLine = string.Concat(oProgram.Sent("InitLesson").Last()).ToLower();

                // the line is made of words and forms taught in lesson 1 or 2
                string strTaught = (string)TestDatabase.Execute(oProgram.Database,
                    "SELECT LIST(LOWER(WORD), ' ') FROM (SELECT V.WORD FROM VOCABLE V JOIN TRANSLATION T ON T.VOCABLEID = V.ID"
                    + " JOIN TRANS2LES TL ON TL.TRANSLATIONID = T.ID JOIN LESSON L ON L.ID = TL.LESSONID WHERE L.LESSONNUMBER <= 2"
                    + " UNION SELECT CF.WORD FROM COMPLETEFORM CF JOIN CF2LES CL ON CL.COMPLETEFORMID = CF.ID WHERE CL.LESSONNUMBER <= 2)");
                List<int> oSeparators = Split(strLine, 0, new HashSet<string>(strTaught.Split(' ').Where(w => w.Length >= 5)));
                Assert.NotNull(oSeparators);
                Assert.NotEmpty(oSeparators);

                // the user marks the separators and, wrongly, a letter of the last word
                int iWrong = oSeparators.Last() + 2;
                foreach (int i in oSeparators.Concat(new[] { iWrong, 0 }))
                    Assert.Null(oProgram.Flash("", "", "characterClick", i.ToString()));
                // a second click takes a mark back
                Assert.Null(oProgram.Flash("", "", "characterClick", "0"));
                string[] strStates = oProgram.Sent("SetUserControledStates").Last();
                Assert.Equal(strLine.Length, strStates.Length);
                Assert.Equal(oSeparators.Concat(new[] { iWrong }).OrderBy(i => i), Enumerable.Range(0, strLine.Length).Where(i => strStates[i] == "3"));

                // check: letter by letter, the separators marked right (9), the wrong mark as wrong (4, 5), no separator missed (12)
                Assert.Null(oProgram.Flash("", "", "check"));
                string[][] strShown = AwaitSent(oProgram, "SetCharacterState", strLine.Length);
                for (int i = 0; i < strLine.Length; i++)
                {
                    Assert.Equal(i.ToString(), strShown[i][0]);
                    string[] strExpected = oSeparators.Contains(i) ? new[] { "9" } : i == iWrong ? new[] { "4", "5" } : new[] { "1", "2" };
                    Assert.Contains(strShown[i][1], strExpected);
                }
                // after the check the marks stay as they are
                Assert.Null(oProgram.Flash("", "", "characterClick", "1"));
                Assert.Equal(strStates, oProgram.Sent("SetUserControledStates").Last());
            }
        }
    }
}
