/*
 * The profile jobs, each from the program's start as its user reaches it: create a profile,
 * log in, delete a profile, About, exit.
 */
using System;
using Xunit;

namespace Priderex.MemoduxPlus.Tests
{
    /// <summary>
    /// Each test starts the program on a database from TestDatabase, or on the driver's own when
    /// none is given, and checks both the page on screen and the rows the job left.
    /// </summary>
    public class ProfileJobsTests
    {
        /// <summary>
        /// Passed as the last addUser argument, naming the series of the new profile.
        /// </summary>
        private const string SERIES_TITLE = "Latein mit Freude";

        /// <summary>A database with the sample course and the user Anna, who has lesson 1 selected and a vocable in the memobox.</summary>
        private static string DatabaseWithUser(string strPassword)
        {
            // The flag and the single lesson number give the user lesson 1 selected and a memobox
            // vocable; the delete test relies on that memobox row.
            return TestDatabase.CreateWithAnna(strPassword, true, 1);
        }

        [Fact]
        public void CreateProfile()
        {
            // Started without a database, the program has no user yet and opens on the page that
            // creates a profile.
            using (ProgramDriver oProgram = new ProgramDriver())
            {
                Assert.Equal("CreateUserProfilForm", oProgram.Page());
                // The addUser arguments are name, password, its repetition and series; null means
                // no dialog appeared, so the home screen follows.
                Assert.Null(oProgram.Flash("", "MainNavigationForm", "addUser", "Anna", "geheim", "geheim", SERIES_TITLE));

                Assert.Equal("MainNavigationForm", oProgram.Page());
                Assert.Equal("geheim", TestDatabase.Execute(oProgram.Database, "SELECT PASSWD FROM USERS WHERE NAME = @p0", "Anna"));
                // A new profile starts with lesson 1 selected.
                Assert.Equal(1, Convert.ToInt32(TestDatabase.Execute(oProgram.Database,
                    "SELECT L.LESSONNUMBER FROM SELECTEDLESSON S JOIN USERS U ON U.ID = S.USERID JOIN LESSON L ON L.ID = S.LESSONID WHERE U.NAME = @p0", "Anna")));
            }
        }

        [Fact]
        public void CreateProfileRefusesWrongInput()
        {
            using (ProgramDriver oProgram = new ProgramDriver(DatabaseWithUser("")))
            {
                // With a user present the program opens on the profile choice, and navForward
                // leads from it to the create page.
                Assert.Equal("ChooseUserProfilForm", oProgram.Page());
                Assert.Null(oProgram.Flash("", "CreateUserProfilForm", "navForward"));
                Assert.Equal("CreateUserProfilForm", oProgram.Page());

                // 51 characters are too long both as a name and as a password.
                string strLong = new string('x', 51);
                // Each refused input shows one message dialog, which is answered before the next
                // attempt; an existing user's name is refused as well.
                Assert.Equal("Benutzername benötigt", oProgram.Flash("", "MainNavigationForm", "addUser", "", "a", "a", SERIES_TITLE));
                Assert.Null(oProgram.Answer(true));
                Assert.Equal("Benutzername zu lang", oProgram.Flash("", "MainNavigationForm", "addUser", strLong, "a", "a", SERIES_TITLE));
                Assert.Null(oProgram.Answer(true));
                Assert.Equal("Passwort zu lang", oProgram.Flash("", "MainNavigationForm", "addUser", "Bernd", strLong, strLong, SERIES_TITLE));
                Assert.Null(oProgram.Answer(true));
                Assert.Equal("Passwort falsch eingegeben", oProgram.Flash("", "MainNavigationForm", "addUser", "Bernd", "a", "b", SERIES_TITLE));
                Assert.Null(oProgram.Answer(true));
                Assert.Equal("Visum bereits vorhanden.", oProgram.Flash("", "MainNavigationForm", "addUser", "Anna", "a", "a", SERIES_TITLE));
                Assert.Null(oProgram.Answer(true));

                // After every refusal the create page stays on screen and the users table still
                // holds one row.
                Assert.Equal("CreateUserProfilForm", oProgram.Page());
                Assert.Equal(1, TestDatabase.Count(oProgram.Database, "SELECT COUNT(*) FROM USERS"));
            }
        }

        [Fact]
        public void LogIn()
        {
            // beside Anna a user who has not selected a lesson yet
            string strDatabase = DatabaseWithUser("geheim");
            // The false flag and the missing lesson numbers give this user no selected lesson.
            TestDatabase.AddUser(strDatabase, "Bernd", "", false);
            using (ProgramDriver oProgram = new ProgramDriver(strDatabase))
            {
                Assert.Equal("ChooseUserProfilForm", oProgram.Page());
                // A wrong password shows a message, keeps the profile choice on screen and sets no
                // current user.
                Assert.Equal("Falsches Passwort", oProgram.Flash("", "MainNavigationForm", "login", "Anna", "falsch"));
                Assert.Null(oProgram.Answer(true));
                Assert.Equal("ChooseUserProfilForm", oProgram.Page());
                Assert.Null(oProgram.Read("BL.DataContainer.Instance.User"));

                Assert.Null(oProgram.Flash("", "MainNavigationForm", "login", "Anna", "geheim"));
                Assert.Equal("MainNavigationForm", oProgram.Page());
                // After a login the lesson selection and the menu bar are enabled.
                Assert.Equal(true, oProgram.Read("BL.PensumSelectionForm.Instance.Enabled"));
                Assert.Equal(true, oProgram.Read("BL.MenubarForm.Instance.Enabled"));
            }
        }

        [Fact]
        public void DeleteProfile()
        {
            string strDatabase = DatabaseWithUser("");
            // AddUser returns the new user's id, which is compared later with the remaining
            // memobox row.
            int iBernd = TestDatabase.AddUser(strDatabase, "Bernd", "", true, 1);
            using (ProgramDriver oProgram = new ProgramDriver(strDatabase))
            {
                // Removing asks for confirmation; answering yes deletes the user together with its
                // selected lesson and memobox rows, and leaves the second user's rows.
                Assert.Equal("Löschen bestätigen", oProgram.Flash("", "", "removeUser", "Anna"));
                Assert.Null(oProgram.Answer(true));
                Assert.Equal("ChooseUserProfilForm", oProgram.Page());
                Assert.Equal(1, TestDatabase.Count(strDatabase, "SELECT COUNT(*) FROM USERS"));
                Assert.Equal(1, TestDatabase.Count(strDatabase, "SELECT COUNT(*) FROM SELECTEDLESSON"));
                // Count reads the single remaining USERID value, so this holds only if that row
                // belongs to the second user.
                Assert.Equal(iBernd, TestDatabase.Count(strDatabase, "SELECT USERID FROM MEMOBOX"));

                Assert.Equal("Löschen bestätigen", oProgram.Flash("", "", "removeUser", "Bernd"));
                Assert.Null(oProgram.Answer(true));
                // With no user left, the program moves to the create page.
                Assert.Equal("CreateUserProfilForm", oProgram.Page());
                Assert.Equal(0, TestDatabase.Count(strDatabase, "SELECT COUNT(*) FROM MEMOBOX"));
            }
        }

        [Fact]
        public void About()
        {
            using (ProgramDriver oProgram = new ProgramDriver())
            {
                // the version text the About movie shows is "MemoduxPLUS v. " and the product version
                Assert.Equal("MemoduxPLUS", oProgram.Read("Application.ProductName"));
                Assert.Equal("1.0.0.0", oProgram.Read("Application.ProductVersion"));
                // Flash returns the About dialog's title; closing the dialog returns to the page
                // beneath it.
                Assert.Equal("Über MemoduxPLUS", oProgram.Flash("", "", "About"));
                Assert.Null(oProgram.FlashIn("Dialog", "close"));
                Assert.Equal("CreateUserProfilForm", oProgram.Page());
            }
        }

        [Fact]
        public void ExitStoresTheSelectedLessons()
        {
            string strDatabase = DatabaseWithUser("");
            // Declared outside the using block so that HasExited can be checked after disposal.
            ProgramDriver oProgram = GeneralJobsTests.LoggedIn(strDatabase, "");
            using (oProgram)
            {
                Assert.Null(oProgram.FlashIn("Pensum", "select", "2"));
                Assert.Null(oProgram.FlashIn("Pensum", "select", "3"));
                // Closing asks for confirmation, and answering yes ends the program.
                Assert.Equal("Programmende", oProgram.Close());
                Assert.Null(oProgram.Answer(true));
            }
            Assert.True(oProgram.HasExited);
            // Lesson 1 from the database plus the selected 2 and 3 give 1 + 2 + 3 = 6.
            Assert.Equal(6, TestDatabase.Count(strDatabase, "SELECT SUM(L.LESSONNUMBER) FROM SELECTEDLESSON S JOIN LESSON L ON L.ID = S.LESSONID"));
        }
    }
}
