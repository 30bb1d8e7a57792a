/*
 * The data-transfer job of ServicePack: users, their selected lessons, memobox rows and
 * highscores go from an old database file into a new one, with the user references remapped.
 */
using System;
using ServicePack;
using ServicePack.Exceptions;
using Xunit;

namespace Priderex.MemoduxPlus.Tests
{
    public class TransferringDataTests
    {
        [Fact]
        public void TransfersUsersWithTheirRowsIntoTheNewFile()
        {
            string strOld = TestDatabase.Create();
            string strNew = TestDatabase.Create();
            int iLesson = Convert.ToInt32(TestDatabase.Execute(strOld, "SELECT MIN(ID) FROM LESSON"));
            int iVocable = Convert.ToInt32(TestDatabase.Execute(strOld, "SELECT MIN(ID) FROM VOCABLE"));
            int iOtherVocable = Convert.ToInt32(TestDatabase.Execute(strOld, "SELECT MAX(ID) FROM VOCABLE"));
            // a lesson only the old file knows: its memobox row can't go into the new file and is skipped
            TestDatabase.Execute(strOld, "INSERT INTO LESSON (ID, BOOKID, SEQUENCEID, LESSONNUMBER, ISADDITIONAL, LESSONNUMBERSTRING) SELECT FIRST 1 @p0, BOOKID, SEQUENCEID, @p1, 0, @p2 FROM LESSON", 9999, 999, "999");
            TestDatabase.Execute(strOld, "INSERT INTO USERS (ID, NAME, PASSWD, SCHOLAGRAMMARSHORTCUT) VALUES (@p0, @p1, @p2, 1)", 5, "Anna", "geheim");
            TestDatabase.Execute(strOld, "INSERT INTO USERS (ID, NAME, PASSWD, SCHOLAGRAMMARSHORTCUT) VALUES (@p0, @p1, @p2, 1)", 9, "Bernd", "");
            TestDatabase.Execute(strOld, "INSERT INTO SELECTEDLESSON (LESSONID, USERID) VALUES (@p0, @p1)", iLesson, 5);
            TestDatabase.Execute(strOld, "INSERT INTO SELECTEDLESSON (LESSONID, USERID) VALUES (@p0, @p1)", iLesson, 9);
            TestDatabase.Execute(strOld, "INSERT INTO MEMOBOX (USERID, VOCABLEID, LESSONID) VALUES (@p0, @p1, @p2)", 5, iVocable, iLesson);
            TestDatabase.Execute(strOld, "INSERT INTO MEMOBOX (USERID, VOCABLEID, LESSONID) VALUES (@p0, @p1, @p2)", 5, iVocable, 9999);
            TestDatabase.Execute(strOld, "INSERT INTO MEMOBOX (USERID, VOCABLEID, LESSONID) VALUES (@p0, @p1, @p2)", 5, iOtherVocable, iLesson);
            TestDatabase.Execute(strOld, "INSERT INTO HIGHSCORE (ID, NAME, LESSONSTRING, EXERCISETYPE, DATETIME, CORRECTANSWERS, INCORRECTANSWERS, NOTANSWERED, DURATION) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8)",
                3, "Anna", "1-3", 2, new DateTime(2026, 12, 1, 10, 30, 0), 17, 2, 1, 95);
            // the new file already has a user, so the transferred ones get other ids than in the old file
            TestDatabase.Execute(strNew, "INSERT INTO USERS (ID, NAME, SCHOLAGRAMMARSHORTCUT) VALUES (GEN_ID(USERS_ID_INC, 1), @p0, 1)", "Gast");
            // the new file already holds Anna's first memobox row under the id she gets there (without
            // its user key, so that the row can be there before her): that row is skipped
            TestDatabase.Execute(strNew, "ALTER TABLE MEMOBOX DROP CONSTRAINT FK_MEMOBOX_USERS");
            int iAnnaNew = Convert.ToInt32(TestDatabase.Execute(strNew, "SELECT GEN_ID(USERS_ID_INC, 0) + 1 FROM RDB$DATABASE"));
            TestDatabase.Execute(strNew, "INSERT INTO MEMOBOX (USERID, VOCABLEID, LESSONID) VALUES (@p0, @p1, @p2)", iAnnaNew, iVocable, iLesson);

            new TransferringData(strOld).TransferDataToNewDB(strNew);

            int iAnna = Convert.ToInt32(TestDatabase.Execute(strNew, "SELECT ID FROM USERS WHERE NAME = @p0", "Anna"));
            int iBernd = Convert.ToInt32(TestDatabase.Execute(strNew, "SELECT ID FROM USERS WHERE NAME = @p0", "Bernd"));
            Assert.Equal(iAnnaNew, iAnna);
            Assert.NotEqual(9, iBernd);
            Assert.Equal("geheim", TestDatabase.Execute(strNew, "SELECT PASSWD FROM USERS WHERE ID = @p0", iAnna));
            Assert.Equal(3, Convert.ToInt32(TestDatabase.Execute(strNew, "SELECT COUNT(*) FROM USERS")));
            Assert.Equal(iLesson, Convert.ToInt32(TestDatabase.Execute(strNew, "SELECT LESSONID FROM SELECTEDLESSON WHERE USERID = @p0", iAnna)));
            Assert.Equal(iLesson, Convert.ToInt32(TestDatabase.Execute(strNew, "SELECT LESSONID FROM SELECTEDLESSON WHERE USERID = @p0", iBernd)));
            Assert.Equal(1, Convert.ToInt32(TestDatabase.Execute(strNew, "SELECT COUNT(*) FROM MEMOBOX WHERE USERID = @p0 AND VOCABLEID = @p1 AND LESSONID = @p2", iAnna, iOtherVocable, iLesson)));
            Assert.Equal(2, Convert.ToInt32(TestDatabase.Execute(strNew, "SELECT COUNT(*) FROM MEMOBOX")));
            Assert.Equal(17, Convert.ToInt32(TestDatabase.Execute(strNew, "SELECT CORRECTANSWERS FROM HIGHSCORE WHERE NAME = @p0 AND LESSONSTRING = @p1 AND DURATION = @p2", "Anna", "1-3", 95)));
        }

        [Fact]
        public void AnOldFileThatCannotBeOpenedEndsInUserInformationException()
        {
            UserInformationException ex = Assert.Throws<UserInformationException>(() => new TransferringData("/nonexistent/folder/MD-PLUS"));
            Assert.Equal(Errortype.DB_UserLoadError, ex.Errortype);
        }

        [Fact]
        public void AUserNameTheNewFileHoldsEndsTheTransfer()
        {
            string strOld = TestDatabase.Create();
            string strNew = TestDatabase.Create();
            TestDatabase.Execute(strOld, "INSERT INTO USERS (ID, NAME, SCHOLAGRAMMARSHORTCUT) VALUES (@p0, @p1, 1)", 3, "Bernd");
            TestDatabase.Execute(strOld, "INSERT INTO USERS (ID, NAME, SCHOLAGRAMMARSHORTCUT) VALUES (@p0, @p1, 1)", 4, "Anna");
            TestDatabase.Execute(strNew, "INSERT INTO USERS (ID, NAME, SCHOLAGRAMMARSHORTCUT) VALUES (GEN_ID(USERS_ID_INC, 1), @p0, 1)", "Anna");

            TransferringData oTransfer = new TransferringData(strOld);
            UserInformationException ex = Assert.Throws<UserInformationException>(() => oTransfer.TransferDataToNewDB(strNew));
            Assert.Equal(Errortype.DB_UserSaveError, ex.Errortype);
            // nothing of the failed transfer stays, not even the user saved before the failure
            Assert.Equal(0, TestDatabase.Count(strNew, "SELECT COUNT(*) FROM USERS WHERE NAME = @p0", "Bernd"));
        }
    }
}
