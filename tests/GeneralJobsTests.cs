/*
 * The global jobs, each from the program's start as its user reaches it: choose lessons, home,
 * dictionary, options, change password, window control.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Priderex.MemoduxPlus.Tests
{
    /// <summary>
    /// Each test logs the sample user in through LoggedIn, drives the program with Flash, FlashIn,
    /// Click and Message, and then checks three things: the calls it sent into the movie (via
    /// Sent), values read from its objects (via Read), and database rows.
    /// </summary>
    public class GeneralJobsTests
    {
        /// <summary>Starts the program on a database with the sample course and the user Anna (password "geheim"), who has the given lessons selected and a vocable in the memobox, and logs her in.</summary>
        internal static ProgramDriver LoggedIn(params int[] iLessons)
        {
            // The same password goes into the database and into the login, so the login succeeds;
            // the lesson numbers become the user's selected lessons.
            return LoggedIn(TestDatabase.CreateWithAnna("geheim", true, iLessons), "geheim");
        }

        /// <summary>
        /// Starts the program on the database, logs Anna in with the password (the home screen is on screen) and takes
        /// the further steps oSteps, if given; the program is closed if one of them fails.
        /// </summary>
        internal static ProgramDriver LoggedIn(string strDatabase, string strPassword, Action<ProgramDriver> oSteps = null)
        {
            // The driver owns the started program; on success it passes to the caller, who must
            // dispose it, as the tests do with using.
            ProgramDriver oProgram = new ProgramDriver(strDatabase);
            try
            {
                // Flash returns null when no message dialog appears, and elsewhere returns the
                // dialog's text, so null here means the login was accepted.
                Assert.Null(oProgram.Flash("", "MainNavigationForm", "login", "Anna", strPassword));
                Assert.Equal("MainNavigationForm", oProgram.Page());
                // The extra steps run inside the try, so a failing assertion in them also closes
                // the program before the exception leaves.
                if (oSteps != null) oSteps(oProgram);
            }
            catch
            {
                // Without this dispose a failed login would leave the program running, because the
                // caller never receives the driver.
                oProgram.Dispose();
                throw;
            }
            return oProgram;
        }

        /// <summary>
        /// Joins the arguments of the latest call of the function with commas; for example, five
        /// lesson slots become "1,2,3,4,5". LINQ's Last throws if the function was never sent.
        /// </summary>
        private static string Last(ProgramDriver oProgram, string strFunction)
        {
            return string.Join(",", oProgram.Sent(strFunction).Last());
        }

        [Fact]
        public void ChooseLessons()
        {
            using (ProgramDriver oProgram = LoggedIn(1))
            {
                // Starting from lesson 1, selecting 2 to 5 fills all five slots, listed in order.
                foreach (string strLesson in new[] { "2", "3", "4", "5" })
                    Assert.Null(oProgram.FlashIn("Pensum", "select", strLesson));
                Assert.Equal("1,2,3,4,5", Last(oProgram, "SetSelectionOverview"));
                Assert.Equal("Staat und Krieg", Last(oProgram, "DisplayTitleText"));

                // a sixth lesson: the user picks on the dialog's buttons the one to drop
                Assert.Equal("Zu viele selektierte Lektionen", oProgram.FlashIn("Pensum", "select", "6"));
                // The dialog offers the selected lessons as buttons; clicking "3" unselects lesson
                // 3, so lesson 6 takes its place: 1,2,4,5,6.
                Assert.Null(oProgram.Click("3"));
                Assert.Equal("3,False", Last(oProgram, "SetLectionSelected"));
                Assert.Equal("1,2,4,5,6", Last(oProgram, "SetSelectionOverview"));

                foreach (string strLesson in new[] { "1", "2", "5", "6" })
                    Assert.Null(oProgram.FlashIn("Pensum", "unselect", strLesson));
                // Empty slots are reported as 0: with only lesson 4 left the overview is
                // 4,0,0,0,0, and the title changes with it.
                Assert.Equal("4,0,0,0,0", Last(oProgram, "SetSelectionOverview"));
                Assert.Equal("Leben in der Stadt", Last(oProgram, "DisplayTitleText"));

                // Increment adds the next higher lesson, 5, and the title is again the one
                // expected for 1 to 5.
                Assert.Null(oProgram.FlashIn("Pensum", "SelectionIncrement"));
                Assert.Equal("4,5,0,0,0", Last(oProgram, "SetSelectionOverview"));
                Assert.Equal("Staat und Krieg", Last(oProgram, "DisplayTitleText"));
                // Each decrement adds the next lower lesson: 3, then 2, then 1, giving 1,2,3,4,5.
                for (int i = 0; i < 3; i++)
                    Assert.Null(oProgram.FlashIn("Pensum", "SelectionDecrement"));
                Assert.Equal("1,2,3,4,5", Last(oProgram, "SetSelectionOverview"));
                // with five lessons the window moves on: the lowest is dropped, and back: the highest
                Assert.Null(oProgram.FlashIn("Pensum", "SelectionIncrement"));
                Assert.Equal("2,3,4,5,6", Last(oProgram, "SetSelectionOverview"));
                // MovePensumSelektionTo receives the lowest lesson of the shifted window: 2 after
                // moving up and 1 after moving back.
                Assert.Equal("2", Last(oProgram, "MovePensumSelektionTo"));
                Assert.Null(oProgram.FlashIn("Pensum", "SelectionDecrement"));
                Assert.Equal("1,2,3,4,5", Last(oProgram, "SetSelectionOverview"));
                Assert.Equal("1", Last(oProgram, "MovePensumSelektionTo"));
                // After moving back, the highest selected lesson is 5.
                Assert.Equal(5, oProgram.Read("BL.DataContainer.Instance.MaxSelectedLectionnumber"));
            }
        }

        [Fact]
        public void Home()
        {
            using (ProgramDriver oProgram = LoggedIn(1))
            {
                // Each area's hub page is its name plus "NavForm", and navBack from each returns
                // to the home screen.
                foreach (string strArea in new[] { "Schola", "Campus", "Arena", "Ludus", "Memobox" })
                {
                    string strHub = strArea + "NavForm";
                    Assert.Null(oProgram.Flash(strArea, strHub, "navForward"));
                    Assert.Equal(strHub, oProgram.Page());
                    Assert.Null(oProgram.Flash("", "", "navBack"));
                    Assert.Equal("MainNavigationForm", oProgram.Page());
                }
                Assert.Null(oProgram.Flash("Ludus", "LudusNavForm", "navForward"));
                // The menu bar's home entry returns to the home screen from inside an area without
                // navBack.
                Assert.Null(oProgram.FlashIn("Menubar", "ShowHome"));
                Assert.Equal("MainNavigationForm", oProgram.Page());
            }
        }

        [Fact]
        public void Dictionary()
        {
            using (ProgramDriver oProgram = LoggedIn(1))
            {
                Assert.Equal("Wörterbuch", oProgram.FlashIn("Menubar", "OpenDictionary"));
                // Searching an inflected form, amici, finds its base word amicus.
                Assert.Null(oProgram.FlashIn("Dialog", "search", "amici"));
                // the base word with its forms, its meaning and the grammar of the form
                string[] strAnswer = oProgram.Sent("DisplayAnswer").Last();
                Assert.Equal("amicus", strAnswer[0]);
                Assert.Equal("amicus, amici m.", strAnswer[7]);
                Assert.Contains("Freund", strAnswer[21]);
                Assert.Contains("Gen. Sg.", strAnswer);
                Assert.Contains("Nom. Pl.", strAnswer);
                Assert.Null(oProgram.FlashIn("Dialog", "search", "xyz"));
                // A word with no entry still sends DisplayAnswer, but with no arguments.
                Assert.Empty(oProgram.Sent("DisplayAnswer").Last());
                Assert.Null(oProgram.FlashIn("Dialog", "close"));
            }
        }

        [Fact]
        public void Options()
        {
            using (ProgramDriver oProgram = LoggedIn(1))
            {
                Assert.Equal("Optionen", oProgram.FlashIn("Menubar", "OpenOption"));
                Assert.Equal("Anna,1,1,true,true", Last(oProgram, "FillDialog"));
                // The save arguments are name, translation direction, articulation, talk and
                // sound; an empty name is refused with a dialog that Answer(true) confirms.
                Assert.Equal("Benutzername benötigt", oProgram.FlashIn("Dialog", "save", "", "2", "0", "false", "false"));
                Assert.Null(oProgram.Answer(true));
                Assert.Null(oProgram.FlashIn("Dialog", "save", "Berta", "2", "0", "false", "true"));
                // The second save is stored column by column in the one user row: the new name, 2,
                // 0, and the flags false and true as 0 and 1.
                Assert.Equal("Berta 2 0 0 1", TestDatabase.Execute(oProgram.Database,
                    "SELECT NAME || ' ' || TRANSLATIONDIRECTION || ' ' || ARTICULATION || ' ' || TALK || ' ' || SOUND FROM USERS"));
                Assert.Equal("MainNavigationForm", oProgram.Page());
            }
        }

        [Fact]
        public void ChangePassword()
        {
            using (ProgramDriver oProgram = LoggedIn(1))
            {
                Assert.Equal("Optionen", oProgram.FlashIn("Menubar", "OpenOption"));
                Assert.Equal("Passwort ändern", oProgram.FlashIn("Dialog", "changepassword"));
                // The arguments are old password, new password and its repetition; the old
                // password is checked before the repetition.
                Assert.Equal("Falsches Passwort", oProgram.FlashIn("Dialog", "save", "falsch", "neu", "neu"));
                Assert.Null(oProgram.Answer(true));
                Assert.Equal("Falsche Passwortwiederholung", oProgram.FlashIn("Dialog", "save", "geheim", "neu", "anders"));
                Assert.Null(oProgram.Answer(true));
                // Neither refused attempt changed the stored password.
                Assert.Equal("geheim", TestDatabase.Execute(oProgram.Database, "SELECT PASSWD FROM USERS"));
                Assert.Equal("Passwort übernommen", oProgram.FlashIn("Dialog", "save", "geheim", "neu", "neu"));
                Assert.Null(oProgram.Answer(true));
                Assert.Equal("neu", TestDatabase.Execute(oProgram.Database, "SELECT PASSWD FROM USERS"));
                Assert.Null(oProgram.FlashIn("Dialog", "close"));
            }
        }

        [Fact]
        public void WindowControl()
        {
            using (ProgramDriver oProgram = LoggedIn(1))
            {
                // After login the main frame is borderless and topmost; the restore button turns
                // it into a sizable normal window.
                Assert.Equal("None", oProgram.Read("BL.MainFrame.Instance.FormBorderStyle"));
                Assert.Equal(true, oProgram.Read("BL.MainFrame.Instance.TopMost"));
                Assert.Null(oProgram.Click("m_pbRestore"));
                Assert.Equal("Sizable", oProgram.Read("BL.MainFrame.Instance.FormBorderStyle"));
                Assert.Equal(false, oProgram.Read("BL.MainFrame.Instance.TopMost"));

                // maximize (WM_SYSCOMMAND SC_MAXIMIZE) is the program's full screen
                oProgram.Message(0x0112, 0xF030);
                // Maximizing removes the border again; a second restore makes the window sizable
                // for the drag.
                Assert.Equal("None", oProgram.Read("BL.MainFrame.Instance.FormBorderStyle"));
                Assert.Null(oProgram.Click("m_pbRestore"));

                // a drag to 900 x 500 snaps the content to 4 : 2.895
                oProgram.Drag(900, 500);
                // ClientSize reads as a Size string such as "{Width=900, Height=500}", and the
                // regex takes both numbers.
                Match oSize = Regex.Match((string)oProgram.Read("BL.MainFrame.Instance.ClientSize"), @"Width=(\d+), Height=(\d+)");
                // The double cast avoids integer division. 4 / 2.895 is about 1.3817, so the ratio
                // must lie between about 1.372 and 1.392, which an unsnapped 900 x 500 (ratio 1.8)
                // would miss.
                double dRatio = int.Parse(oSize.Groups[1].Value) / (double)int.Parse(oSize.Groups[2].Value);
                Assert.InRange(dRatio, 4 / 2.895 - 0.01, 4 / 2.895 + 0.01);
            }
        }
    }
}
