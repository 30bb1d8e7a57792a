/*
 * Connects the campus screen LearnBasicFormsLessons.swf and turns the movie's navForward, navBack
 * and startLesson calls into events. Before a lesson start is passed on, CheckNumberOfSections
 * loads the vocabulary of the highest selected lesson for the chosen exercise. If there are too
 * few entries, it shows an error box and drops the start. The three events keep their handlers in
 * private delegate fields that lock-free add and remove accessors change, and FlashCall invokes
 * those fields directly. The shared selected-lesson list in DataContainer must hold at least one
 * number when a lesson starts.
 */
using System;
using System.Collections;
using System.ComponentModel;

using Priderex.MemoduxPlus.GUI.Events;
using Priderex.MemoduxPlus.GUI.CSharp;
using Priderex.MemoduxPlus.BL;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.DB.EntityClasses;
using System.Collections.Generic;
using Priderex.MemoduxPlus.Tools;

namespace Priderex.MemoduxPlus.GUI.Flash.Campus
{
    public class LearnBasicFormsLessonsNavControl : ContentControl
    {
        /// <summary>
        /// hanlder for being notified, when an lesson start event was fired
        /// </summary>
        public delegate void FLStartLessonParameterisedClickEventHandler(object sender, FLParameterisedClickEventArgs e);

        /// <summary>
        /// handler for being notified, when the player should go forwards
        /// </summary>
        public delegate void FLNavigateForwardClickEventHandler(object sender, FLNavigateForwardClickEventArgs e);

        /// <summary>
        /// Back navigation carries no data, so plain EventArgs are used.
        /// </summary>
        public delegate void FLNavigateBackClickEventHandler(object sender, EventArgs e);

        private IContainer components;

        /// <summary>
        /// Backing field of the event; it is null while no handler is attached, which FlashCall
        /// tests before invoking it.
        /// </summary>
        private FLStartLessonParameterisedClickEventHandler FLStartLessonParameterisedClickDel;
        public event FLStartLessonParameterisedClickEventHandler FLStartLessonParameterisedClick
        {
            add
            {
                // Lock-free add: the handler is combined with the list read last, and the result
                // is stored only if the field still holds that list. CompareExchange returns what
                // it found, so if another thread changed the field in between, the loop retries on
                // that newer list and no concurrent add is lost.
                FLStartLessonParameterisedClickEventHandler handler = FLStartLessonParameterisedClickDel;
                FLStartLessonParameterisedClickEventHandler curHandler;
                do
                {
                    curHandler = handler;
                    FLStartLessonParameterisedClickEventHandler newHandler = (FLStartLessonParameterisedClickEventHandler)Delegate.Combine(curHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange<FLStartLessonParameterisedClickEventHandler>(ref FLStartLessonParameterisedClickDel, newHandler, curHandler);
                } while (handler != curHandler);
            }

            remove
            {
                FLStartLessonParameterisedClickEventHandler handler = FLStartLessonParameterisedClickDel;
                FLStartLessonParameterisedClickEventHandler curHandler;
                do
                {
                    curHandler = handler;
                    // Delegate.Remove leaves the list unchanged if the handler is not in it, and
                    // gives null once the last handler is removed.
                    FLStartLessonParameterisedClickEventHandler newHandler = (FLStartLessonParameterisedClickEventHandler)Delegate.Remove(curHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange<FLStartLessonParameterisedClickEventHandler>(ref FLStartLessonParameterisedClickDel, newHandler, curHandler);
                } while (handler != curHandler);
            }
        }

        /// <summary>
        /// Same lock-free pattern as the lesson-start event.
        /// </summary>
        private FLNavigateForwardClickEventHandler FLNavigateForwardClickDel;
        public event FLNavigateForwardClickEventHandler FLNavigateForwardClick
        {
            add
            {
                FLNavigateForwardClickEventHandler handler = FLNavigateForwardClickDel;
                FLNavigateForwardClickEventHandler curHandler;
                do
                {
                    curHandler = handler;
                    FLNavigateForwardClickEventHandler newHandler = (FLNavigateForwardClickEventHandler)Delegate.Combine(curHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange<FLNavigateForwardClickEventHandler>(ref FLNavigateForwardClickDel, newHandler, curHandler);
                } while (handler != curHandler);
            }

            remove
            {
                FLNavigateForwardClickEventHandler handler = FLNavigateForwardClickDel;
                FLNavigateForwardClickEventHandler curHandler;
                do
                {
                    curHandler = handler;
                    FLNavigateForwardClickEventHandler newHandler = (FLNavigateForwardClickEventHandler)Delegate.Remove(curHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange<FLNavigateForwardClickEventHandler>(ref FLNavigateForwardClickDel, newHandler, curHandler);
                } while (handler != curHandler);
            }
        }


        /// <summary>
        /// Same pattern again, for the back event.
        /// </summary>
        private FLNavigateBackClickEventHandler FLNavigateBackClickDel;
        public event FLNavigateBackClickEventHandler FLNavigateBackClick
        {
            add
            {
                FLNavigateBackClickEventHandler handler = FLNavigateBackClickDel;
                FLNavigateBackClickEventHandler curHandler;
                do
                {
                    curHandler = handler;
                    FLNavigateBackClickEventHandler newHandler = (FLNavigateBackClickEventHandler)Delegate.Combine(curHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange<FLNavigateBackClickEventHandler>(ref FLNavigateBackClickDel, newHandler, curHandler);
                } while (handler != curHandler);
            }

            remove
            {
                FLNavigateBackClickEventHandler handler = FLNavigateBackClickDel;
                FLNavigateBackClickEventHandler curHandler;
                do
                {
                    curHandler = handler;
                    FLNavigateBackClickEventHandler newHandler = (FLNavigateBackClickEventHandler)Delegate.Remove(curHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange<FLNavigateBackClickEventHandler>(ref FLNavigateBackClickDel, newHandler, curHandler);
                } while (handler != curHandler);
            }
        }

        public LearnBasicFormsLessonsNavControl()
        {
            InitializeComponent();

            // FlashFilePath ends with a separator, so the movie is looked up in its Campus folder.
            this.AXShockwaveFlash.FlashProperty_Movie = FlashFilePath + "Campus\\LearnBasicFormsLessons.swf";
        }

        /// <summary>
        /// Actions are matched exactly, with case. MouseMove and any other action fall through
        /// every branch and are ignored, as is an action whose event has no handler.
        /// </summary>
        public override void FlashCall(string strAreaName, string strClassName, string strAction, List<string> strParameterList)
        {
            if (strAction == "navForward" && FLNavigateForwardClickDel != null)
            {
                FLNavigateForwardClickDel(this, new FLNavigateForwardClickEventArgs(strAreaName, strClassName));
            }
            else if (strAction == "navBack" && FLNavigateBackClickDel != null)
            {
                FLNavigateBackClickDel(this, new EventArgs());
            }
            else if (strAction == "startLesson" && FLStartLessonParameterisedClickDel != null)
            {
                // The first parameter names the exercise. startLesson must carry at least one
                // parameter, or this indexing throws.
                if(CheckNumberOfSections(strParameterList[0]))
                {
                    // Only that first parameter is forwarded, as a one-element array; any further
                    // ones are dropped.
                    FLStartLessonParameterisedClickDel(this, new FLParameterisedClickEventArgs(strAreaName, strClassName, new string[] { strParameterList[0] }));
                }
            }
        }

        /// <summary>
        /// Despite its name, strAction holds the exercise name from the movie: its suffix picks the
        /// word data and its prefix the minimum count. For example, "AttachGenus" with two gender
        /// entries gives 2 &lt; 3, so the error is shown and false is returned. A name with none of
        /// the three suffixes keeps the empty list, so any Attach or Learn name is then refused.
        /// </summary>
        private bool CheckNumberOfSections(string strAction)
        {
            // Sorts the shared list in place, so its last element is the highest selected lesson;
            // every other user of the list also sees the sorted order. An empty list makes the
            // later index of -1 throw.
            DataContainer.Instance.SelectedLectionnumbers.Sort();

            // Starts empty so that an unmatched suffix yields a count of zero.
            IList lstWordkind = new System.Collections.ArrayList();
            if(strAction.EndsWith("PartOfSpeech"))
            {
                // Word kinds of the highest selected lesson in the current series.
                lstWordkind = ObjectLoader.loadCampusWordkind(DataContainer.Instance.SelectedLectionnumbers[DataContainer.Instance.SelectedLectionnumbers.Count - 1], ResourcesLocations.GetSeriesCode());
            }
            else if(strAction.EndsWith("PerfectCreation"))
            {
                // Entries from loadCampusPerfect for the same lesson and series.
                lstWordkind = ObjectLoader.loadCampusPerfect(DataContainer.Instance.SelectedLectionnumbers[DataContainer.Instance.SelectedLectionnumbers.Count - 1], ResourcesLocations.GetSeriesCode());
            }
            else if(strAction.EndsWith("Genus"))
            {
                lstWordkind = ObjectLoader.loadCampusGender(DataContainer.Instance.SelectedLectionnumbers[DataContainer.Instance.SelectedLectionnumbers.Count - 1], ResourcesLocations.GetSeriesCode());
            }

            // Attach exercises need at least three entries and Learn exercises at least one; names
            // with other prefixes pass whatever the count.
            if(lstWordkind.Count < 3 && strAction.StartsWith("Attach"))
            {
                // The error box uses the form holding this control as its owner.
                MDMessageBox.Show(this.FindForm(), 
                    "Für den Start einer Zuordnungslektion müssen mindestens drei Vokabeln vorhanden sein. Bitte wähle eine höhere Lektion.", 
                    "Zu wenige Vokabeln.", 
                    System.Windows.Forms.MessageBoxButtons.OK, 
                    System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            else if (lstWordkind.Count < 1 && strAction.StartsWith("Learn"))
            {
                MDMessageBox.Show(this.FindForm(),
                    "Für den Start einer Übungslektion muss mindestens eine Vokabel vorhanden sein. Bitte wähle eine höhere Lektion.",
                    "Zu wenige Vokabeln.",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }

            // Reached when there are enough entries, or when the prefix is neither Attach nor
            // Learn.
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on explicit disposal; the base class is
            // always called.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
