/*
 * Copies a program's user data from one Firebird database file into another. The constructor opens
 * the old file through a DataAccessAdapter, reads the whole tables of users, selected lessons,
 * memobox entries and high scores into public lists, and then closes the connection.
 * TransferDataToNewDB later points the same adapter field at the new file and writes fresh copies
 * of those rows. Users are written first, because their new ids, assigned on save, are looked up
 * by old id to rewrite the user references of selected lessons and memobox entries. Every load or
 * save failure is logged and rethrown as UserInformationException, except memobox rows rejected
 * for key violations, which are skipped.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;

using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.DB.CollectionClasses;
using Priderex.MemoduxPlus.DB.DatabaseSpecific;
using Priderex.MemoduxPlus.DB.EntityClasses;
using Priderex.MemoduxPlus.DB.DaoClasses;
using Priderex.MemoduxPlus.DB.FactoryClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;

using SD.LLBLGen.Pro.ORMSupportClasses;

using ServicePack.Exceptions;

using log4net;



namespace ServicePack
{   
    /// <summary>
    /// Holds the old database's rows between reading and writing, so one instance must be
    /// constructed against the old file and then given the new file.
    /// </summary>
    public class TransferringData
    {
        /// <summary>
        /// Filled once by the constructor and read by TransferDataToNewDB; each entry is an old row
        /// that still carries its old id.
        /// </summary>
        public List<UsersEntity> m_oUsersList;
        public List<MemoboxEntity> m_oMemoboxList;
        public List<SelectedlessonEntity> m_oSelectedLessons;
        public List<HighscoreEntity> m_oHighscoreEntityList;
        /// <summary>
        /// Shared by every load and save method; its connection string alone decides which database
        /// they touch.
        /// </summary>
        public DataAccessAdapter m_oDataAccessAdapter;



        /// <summary>
        /// der Konstruktor
        /// weißt den Daten die Instanzen zu
        /// </summary>
        public TransferringData(string strDBPath)
        {
            m_oDataAccessAdapter = new DataAccessAdapter();
            // The path goes into the connection string with '/' as separator, and the ISO8859_1
            // charset sets how text columns are read.
            m_oDataAccessAdapter.ConnectionString = @"Database=" + strDBPath.Replace('\\', '/') + ";Charset=ISO8859_1;ServerType=1;User=SYSDBA;ClientLibrary=libfbclient.so.2;Pooling=false";           

            // Each load reads a whole table with no filter, and a failure in any of them aborts
            // construction with UserInformationException.
            m_oUsersList = LoadUsers();
            m_oSelectedLessons = LoadSelectedLessons();
            m_oMemoboxList = LoadMemoboxVocables();
            m_oHighscoreEntityList = LoadHighscore();
                        
            // With KeepConnectionOpen off, the close leaves the old file unheld once the four
            // lists are filled.
            m_oDataAccessAdapter.KeepConnectionOpen = false;
            m_oDataAccessAdapter.CloseConnection();
            m_oDataAccessAdapter.Dispose();
        }

        /// <summary>
        /// Transfert die alten Inhalte von der Datenbank in die neue
        /// </summary>
        public void TransferDataToNewDB(string strDBPath)
        {
            // Redirects the adapter to the new file; all four save methods below go through this
            // field.
            m_oDataAccessAdapter.ConnectionString = @"Database=" + strDBPath.Replace('\\', '/') + ";Charset=ISO8859_1;ServerType=1;User=SYSDBA;ClientLibrary=libfbclient.so.2;Pooling=false";

            // All saves run in one transaction, so a failed step leaves the new file as it was.
            m_oDataAccessAdapter.StartTransaction(System.Data.IsolationLevel.ReadCommitted, "TransferData");

            // Users must go first: the returned list maps each old user id to its saved copy,
            // whose new Id the next two steps read.
            SortedList<int, UsersEntity> oNewUsers = SaveUsers(m_oUsersList);

            SaveSelectedLessons(m_oSelectedLessons, oNewUsers);

            SaveMemoboxVocables(m_oMemoboxList, oNewUsers);

            // High score rows carry no user id, so they are copied without the mapping.
            SaveHighscore(m_oHighscoreEntityList);

            // Commit is reached only if every save above returned without throwing.
            m_oDataAccessAdapter.Commit();
            m_oDataAccessAdapter.CloseConnection();
        }
        

        /// <summary>
        /// lädt alle Benutzer aus der alten Datenbank
        /// </summary>
        private List<UsersEntity> LoadUsers()
        {
            EntityCollection oUsersEntityCollection;
            List<UsersEntity> oUsersList;

            try
            {
                oUsersEntityCollection = new EntityCollection(new UsersEntityFactory());
                // The factory makes the collection build UsersEntity objects, and the null filter
                // fetches every row of the table.
                m_oDataAccessAdapter.FetchEntityCollection(oUsersEntityCollection, null);

                oUsersList = new List<UsersEntity>();

                foreach (Object oEntity in oUsersEntityCollection)
                {
                    // The as cast yields null instead of throwing for another type; with the
                    // factory above, every item is a UsersEntity.
                    oUsersList.Add(oEntity as UsersEntity);
                }
            }
            catch(Exception ex)
            {
                log.Error("Beim Laden der aktuellen Benutzer ist ein Fehler aufgetreten.", ex);
                // The original exception is logged and kept as the inner exception, while the
                // Errortype value tells the caller which step failed.
                throw new UserInformationException(Errortype.DB_UserLoadError, "Beim Laden der Benutzer ist ein Fehler aufgetreten.", ex);
            }
            
            return oUsersList;
        }


        /// <summary>
        /// lädt alle selektierten Lektionen aus der alten Datenbank
        /// </summary>
        private List<SelectedlessonEntity> LoadSelectedLessons()
        {
            EntityCollection oEntityCollection;
            List<SelectedlessonEntity> oEntityList;

            try
            {
                oEntityCollection = new EntityCollection(new SelectedlessonEntityFactory());
                m_oDataAccessAdapter.FetchEntityCollection(oEntityCollection, null);

                oEntityList = new List<SelectedlessonEntity>();

                foreach (Object oEntity in oEntityCollection)
                {
                    oEntityList.Add(oEntity as SelectedlessonEntity);
                }
            }
            catch (Exception ex)
            {
                log.Error("Beim Laden der selektierten Lektionen ist ein Fehler aufgetreten.", ex);
                throw new UserInformationException(Errortype.DB_SelectedLessonsLoadError, "Beim Laden der selektierten Lektionen ist ein Fehler aufgetreten.", ex);
            }

            return oEntityList;
        }


        /// <summary>
        /// lädt alle Memboxvokabeln aus der alten Datenbank
        /// </summary>
        private List<MemoboxEntity> LoadMemoboxVocables()
        {
            EntityCollection oEntityCollection;
            List<MemoboxEntity> oEntityList;

            try
            {
                oEntityCollection = new EntityCollection(new MemoboxEntityFactory());
                // Same pattern as LoadUsers; the memobox rows keep their old Userid, which
                // SaveMemoboxVocables remaps later.
                m_oDataAccessAdapter.FetchEntityCollection(oEntityCollection, null);

                oEntityList = new List<MemoboxEntity>();

                foreach (Object oEntity in oEntityCollection)
                {
                    oEntityList.Add(oEntity as MemoboxEntity);
                }
            }
            catch (Exception ex)
            {
                log.Error("Beim Laden der Memoboxvokabeln ist ein Fehler aufgetreten.", ex);
                throw new UserInformationException(Errortype.DB_MemoboxVocablesLoadError, "Beim Laden der Memoboxvokabeln ist ein Fehler aufgetreten.", ex);
            }
            
            return oEntityList;
        }


        /// <summary>
        /// lädt alle Highscores aus der alten Datenbank
        /// </summary>
        private List<HighscoreEntity> LoadHighscore()
        {
            EntityCollection oEntityCollection;
            List<HighscoreEntity> oEntityList;

            try
            {
                oEntityCollection = new EntityCollection(new HighscoreEntityFactory());
                m_oDataAccessAdapter.FetchEntityCollection(oEntityCollection, null);

                oEntityList = new List<HighscoreEntity>();

                foreach (Object oEntity in oEntityCollection)
                {
                    oEntityList.Add(oEntity as HighscoreEntity); 
                }
            }
            catch (Exception ex)
            {
                log.Error("Beim Laden der Highscoreeinträge ist ein Fehler aufgetreten.", ex);
                throw new UserInformationException(Errortype.DB_HighscoreLoadError, "Beim Laden der Highscoreeinträge ist ein Fehler aufgetreten.", ex);
            }
            
            return oEntityList;
        }


        /// <summary> 
        /// Speichert die Benutzer in die neue Datenbank
        /// </summary>   
        private SortedList<int, UsersEntity> SaveUsers(List<UsersEntity> oUsersList)
        {
            // Keyed by the old user id; if old user 7 is saved as new user 1, the entry is 7
            // mapped to an entity whose Id reads 1 after the save.
            SortedList<int, UsersEntity> oNewUsers = new SortedList<int, UsersEntity>();

            try
            {
                UsersEntity oNewUser;
                foreach (UsersEntity oUser in oUsersList)
                {
                    // A fresh entity is built instead of saving oUser, so the row is inserted as
                    // new and its Id is not copied from the old database.
                    oNewUser = new UsersEntity();
                    oNewUser.Name = oUser.Name;
                    oNewUser.Passwd = oUser.Passwd;
                    oNewUser.Articulation = oUser.Articulation;
                    oNewUser.Talk = oUser.Talk;
                    oNewUser.Sound = oUser.Sound;
                    oNewUser.Volume = oUser.Volume;
                    oNewUser.Translationdirection = oUser.Translationdirection;
                    oNewUser.Scholagrammarshortcut = oUser.Scholagrammarshortcut;

                    // Passing true refetches the row after the insert, which fills oNewUser.Id for
                    // the later lookups through oNewUsers.
                    m_oDataAccessAdapter.SaveEntity(oNewUser, true);

                    // Add throws ArgumentException if an old id appears twice; the catch wraps it
                    // like any save error and stops the whole transfer.
                    oNewUsers.Add(oUser.Id, oNewUser);
                }
            }
            catch (Exception ex)
            {
                log.Error("Beim Speichern der Benutzer ist ein Fehler aufgetreten.", ex);
                throw new UserInformationException(Errortype.DB_UserSaveError, "Beim Speichern der Benutzer ist ein Fehler aufgetreten.", ex);
            }
            
            return oNewUsers;
        }


        /// <summary>
        /// Speichert die selektierten Lektionen in die neue Datenbank
        /// </summary>
        private void SaveSelectedLessons(List<SelectedlessonEntity> oSelectedLessonList,
                                                    SortedList<int, UsersEntity> oNewUsers)
        {
            try
            {
                SelectedlessonEntity oNewSelectedLesson;
                UsersEntity oUser;
                foreach (SelectedlessonEntity oSelectedLesson in oSelectedLessonList)
                {
                    oNewSelectedLesson = new SelectedlessonEntity();
                    // Lessonid is copied unchanged; only the user reference is remapped.
                    oNewSelectedLesson.Lessonid = oSelectedLesson.Lessonid;
                    // TryGetValue leaves oUser null when the old user id has no mapping; reading
                    // oUser.Id then throws NullReferenceException, which the catch turns into
                    // DB_SelectedLessonsSaveError, ending the loop.
                    oNewUsers.TryGetValue(oSelectedLesson.Userid, out oUser);
                    oNewSelectedLesson.Userid = oUser.Id;

                    m_oDataAccessAdapter.SaveEntity(oNewSelectedLesson);
                }
            }
            catch (Exception ex)
            {
                log.Error("Beim Speichern der selektierten Lektionen ist ein Fehler aufgetreten.", ex);
                throw new UserInformationException(Errortype.DB_SelectedLessonsSaveError, "Beim Speichern der selektierten Lektionen ist ein Fehler aufgetreten.", ex);
            }

        }


        /// <summary>
        /// Speichert die Memoboxvokabeln in die neue Datenbank
        /// </summary>
        private void SaveMemoboxVocables(List<MemoboxEntity> oMemoboxList,
                                                        SortedList<int, UsersEntity> oNewUsers)
        {
            MemoboxEntity oNewMemobox;
            UsersEntity oUser;

            // The try sits inside the loop so that a rejected entry can be skipped with continue
            // while the remaining entries are still saved.
            foreach (MemoboxEntity oMemobox in oMemoboxList)
            {
                try
                {
                    oNewMemobox = new MemoboxEntity();
                    oNewMemobox.Lessonid = oMemobox.Lessonid;
                    oNewMemobox.Vocableid = oMemobox.Vocableid;
                    // An unmapped old user id leaves oUser null; the resulting
                    // NullReferenceException reaches the general catch and stops the transfer, so
                    // only key violations reported by the database are skipped.
                    oNewUsers.TryGetValue(oMemobox.Userid, out oUser);
                    oNewMemobox.Userid = oUser.Id;
                    m_oDataAccessAdapter.SaveEntity(oNewMemobox);
                }
                catch (ORMQueryExecutionException ex)
                {
                    // Only an inner FbException from the Firebird provider is inspected, and for
                    // it only the first entry of its Errors collection is compared.
                    if (ex.InnerException.GetType() == typeof(FirebirdSql.Data.FirebirdClient.FbException))
                    {
                        FirebirdSql.Data.FirebirdClient.FbException exFb = (FirebirdSql.Data.FirebirdClient.FbException)ex.InnerException;
                        FirebirdSql.Data.FirebirdClient.FbErrorCollection exFbErrors = exFb.Errors;
                        
                        // Fehlermeldung 335544665 heißt unique_key_violation
                        // Fehlermeldung 335544466 heißt foreign_key_violation
                        if (exFbErrors.First().Number == 335544665 || exFbErrors.First().Number == 335544466) continue;

                        // Any other Firebird error ends the transfer, just like the other
                        // exception types.
                        log.Error("Beim Speichern der Memoboxvokabeln ist ein Fehler aufgetreten.", ex);
                        throw new UserInformationException(Errortype.DB_MemoboxVocablesSaveError, "Beim Speichern der Memoboxvokabeln ist ein Fehler aufgetreten.", ex);
                    }

                    // Reached when the query failure has an inner exception that is not an
                    // FbException.
                    log.Error("Beim Speichern der Memoboxvokabeln ist ein Fehler aufgetreten.", ex);
                    throw new UserInformationException(Errortype.DB_MemoboxVocablesSaveError, "Beim Speichern der Memoboxvokabeln ist ein Fehler aufgetreten.", ex);
                }
                catch (Exception ex)
                {
                    // Catches everything outside the ORM query failure, including the
                    // NullReferenceException from an unmapped user.
                    log.Error("Beim Speichern der Memoboxvokabeln ist ein Fehler aufgetreten.", ex);
                    throw new UserInformationException(Errortype.DB_MemoboxVocablesSaveError, "Beim Speichern der Memoboxvokabeln ist ein Fehler aufgetreten.", ex);
                }
                
            }

        }


        /// <summary>
        /// Speichert die Highscoreeinträge in die neue Datenbank
        /// </summary>
        private void SaveHighscore(List<HighscoreEntity> oHighscoreList)
        {
            try
            {
                HighscoreEntity oNewHighscore;
                foreach (HighscoreEntity oHighscore in oHighscoreList)
                {
                    // Rows are copied field by field with no id, so each one is inserted as a new
                    // row in the new database.
                    oNewHighscore = new HighscoreEntity();
                    oNewHighscore.Name = oHighscore.Name;
                    oNewHighscore.Lessonstring = oHighscore.Lessonstring;
                    oNewHighscore.Exercisetype = oHighscore.Exercisetype;
                    oNewHighscore.Datetime = oHighscore.Datetime;
                    oNewHighscore.Correctanswers = oHighscore.Correctanswers;
                    oNewHighscore.Incorrectanswers = oHighscore.Incorrectanswers;
                    oNewHighscore.Notanswered = oHighscore.Notanswered;
                    oNewHighscore.Duration = oHighscore.Duration;

                    m_oDataAccessAdapter.SaveEntity(oNewHighscore);
                }
            }
            catch (Exception ex)
            {
                // A failure on any row ends the loop; it is logged with the original exception
                // before being rethrown.
                log.Error("Beim Speichern der Highscoreeinträge ist ein Fehler aufgetreten.", ex);
                throw new UserInformationException(Errortype.DB_MemoboxVocablesSaveError, "Beim Speichern der Highscoreeinträge ist ein Fehler aufgetreten.", ex);
            }

        }

        
        #region Logging
        /// <summary>
        /// One static logger named after TransferringData, shared by every catch block in the
        /// class.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(TransferringData));
        #endregion
    }
}
