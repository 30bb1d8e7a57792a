/*
 * Hosts the campus Flash movie and turns its outgoing calls into .NET events. The constructor sets
 * the title through InitializeComponent and points the Flash player at Campus.swf under
 * FlashFilePath. FlashCall receives an action name plus area, class and parameters, and raises the
 * matching event: navForward, navBack or startLesson. Each event is stored in a private delegate
 * field. Its add and remove accessors update that field with a compare-and-swap loop, so
 * concurrent subscribe or unsubscribe calls cannot lose each other's changes. Actions with no
 * subscriber, or with an unknown name, are dropped without error.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Priderex.MemoduxPlus.GUI.Flash.Campus
{
    public class CampusNavControl : ContentControl
    {
        public CampusNavControl()
            : base()
        {
            this.InitializeComponent();
            // The file name is appended directly, so FlashFilePath must already end with a path
            // separator. Example: "flash\" gives "flash\Campus.swf".
            this.AXShockwaveFlash.FlashProperty_Movie = this.FlashFilePath + "Campus.swf";
        }


        /// <summary>
        /// The action is compared with Equals, so it must match exactly and case-sensitively. Only
        /// the first branch whose action matches and has a subscriber runs.
        /// </summary>
        public override void FlashCall(string strAreaName, string strClassName, string strAction, List<string> strParameterList)
        {
            if (strAction.Equals("navForward")
                 && this.flNavigateForwardClickHandler != null)
            {
             
                // Forward navigation passes area and class names but none of the parameters.
                this.flNavigateForwardClickHandler(this, new Events.FLNavigateForwardClickEventArgs(strAreaName, strClassName));

            }

            else if (strAction.Equals("navBack") &&
                    this.flNavigateBackClick != null)
            {
                this.flNavigateBackClick(this, new EventArgs());

            }
            else
            {
                // Only the first parameter is passed on. A startLesson call with an empty
                // parameter list throws ArgumentOutOfRangeException when a handler is attached.
                if (strAction.Equals("startLesson") &&
                 this.flStartLessonParameterisedClick != null)
                {
                    this.flStartLessonParameterisedClick(this,
                        new Events.FLParameterisedClickEventArgs(strAreaName, strClassName, new string[] { strParameterList[0] }));
                }
            }
        }


        public delegate void FLStartLessonParameterisedClickEventHandler(object sender, Events.FLParameterisedClickEventArgs e);

        /// <summary>
        /// Holds the combined multicast delegate for FLStartLessonParameterisedClick, and is null
        /// while nobody subscribes; FlashCall checks for null before invoking it.
        /// </summary>
        private FLStartLessonParameterisedClickEventHandler flStartLessonParameterisedClick;

        public event FLStartLessonParameterisedClickEventHandler FLStartLessonParameterisedClick
        {
            add
            {
                FLStartLessonParameterisedClickEventHandler flStartLessonParameterisedClickHandler;
                // Takes a snapshot of the field. The loop then builds a new delegate from that
                // snapshot and swaps it in only if the field still holds the snapshot.
                FLStartLessonParameterisedClickEventHandler currentHandler = flStartLessonParameterisedClick;
                do
                {
                    flStartLessonParameterisedClickHandler = currentHandler;
                    FLStartLessonParameterisedClickEventHandler combinedEventHandler =
                        (FLStartLessonParameterisedClickEventHandler)System.Delegate.Combine(flStartLessonParameterisedClickHandler, value);
                    // CompareExchange returns the value it found. If another thread changed the
                    // field meanwhile, that value differs from the snapshot, so the loop retries
                    // on the newer delegate instead of overwriting it.
                    currentHandler = System.Threading.Interlocked.CompareExchange(
                        ref flStartLessonParameterisedClick, combinedEventHandler, flStartLessonParameterisedClickHandler);
                } while (currentHandler != flStartLessonParameterisedClickHandler);
            }
            remove
            {
                FLStartLessonParameterisedClickEventHandler flStartLessonParameterisedClickHandler;
                FLStartLessonParameterisedClickEventHandler currentHandler = flStartLessonParameterisedClick;
                do
                {
                    flStartLessonParameterisedClickHandler = currentHandler;
                    // Delegate.Remove returns null when the last handler goes, so FlashCall then
                    // sees no subscriber. Removing a handler that was never added leaves the list
                    // unchanged.
                    FLStartLessonParameterisedClickEventHandler removedEventHandler =
                        (FLStartLessonParameterisedClickEventHandler)System.Delegate.Remove(flStartLessonParameterisedClickHandler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange(
                        ref flStartLessonParameterisedClick, removedEventHandler, flStartLessonParameterisedClickHandler);
                } while (currentHandler != flStartLessonParameterisedClickHandler);
            }
        }


        public delegate void FLNavigateForwardClickEventHandler(object sender, Priderex.MemoduxPlus.GUI.Events.FLNavigateForwardClickEventArgs e);

        /// <summary>
        /// Backing delegate for FLNavigateForwardClick. It shares its name with the locals in the
        /// accessors below, which is why those accessors write this.flNavigateForwardClickHandler
        /// to reach the field.
        /// </summary>
        private FLNavigateForwardClickEventHandler flNavigateForwardClickHandler;

        public event FLNavigateForwardClickEventHandler FLNavigateForwardClick
        {
            add
            {
                // This local shadows the field of the same name and only holds the snapshot for
                // the compare-and-swap loop.
                FLNavigateForwardClickEventHandler 
                    flNavigateForwardClickHandler;
                FLNavigateForwardClickEventHandler currentHandler = this.flNavigateForwardClickHandler;
                do
                {
                    flNavigateForwardClickHandler = currentHandler;
                    FLNavigateForwardClickEventHandler combinedEventHandler =
                        (FLNavigateForwardClickEventHandler)System.Delegate.Combine(flNavigateForwardClickHandler, value);
                    // The ref must point to this.flNavigateForwardClickHandler, the field; the
                    // bare name here means the local snapshot.
                    currentHandler = System.Threading.Interlocked.CompareExchange(
                        ref this.flNavigateForwardClickHandler, combinedEventHandler, flNavigateForwardClickHandler);
                } while (currentHandler != flNavigateForwardClickHandler);
            }
            remove
            {
                FLNavigateForwardClickEventHandler 
                    flNavigateForwardClickHandler;
                FLNavigateForwardClickEventHandler currentHandler = this.flNavigateForwardClickHandler;

                do
                {
                    flNavigateForwardClickHandler = currentHandler;
                    FLNavigateForwardClickEventHandler removedEventHandler =
                        (FLNavigateForwardClickEventHandler)System.Delegate.Remove(flNavigateForwardClickHandler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange(
                        ref this.flNavigateForwardClickHandler, removedEventHandler, flNavigateForwardClickHandler);
                } while (currentHandler != flNavigateForwardClickHandler);
            }
        }

        public delegate void FLNavigateBackClickEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Backing delegate for FLNavigateBackClick; it uses the same lock-free add and remove
        /// pattern as the other events.
        /// </summary>
        private FLNavigateBackClickEventHandler flNavigateBackClick;

        public event FLNavigateBackClickEventHandler FLNavigateBackClick
        {
            add
            {
                FLNavigateBackClickEventHandler flNavigateBackClickHandler;
                FLNavigateBackClickEventHandler currentHandler = flNavigateBackClick;
                do
                {
                    flNavigateBackClickHandler = currentHandler;
                    FLNavigateBackClickEventHandler combinedEventHandler =
                        (FLNavigateBackClickEventHandler)System.Delegate.Combine(flNavigateBackClickHandler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange(
                        ref flNavigateBackClick, combinedEventHandler, flNavigateBackClickHandler);
                } while (currentHandler != flNavigateBackClickHandler);
            }
            remove
            {
                FLNavigateBackClickEventHandler flNavigateBackClickHandler;
                FLNavigateBackClickEventHandler currentHandler = flNavigateBackClick;

                do
                {
                    flNavigateBackClickHandler = currentHandler;
                    FLNavigateBackClickEventHandler removedEventHandler =
                        (FLNavigateBackClickEventHandler)System.Delegate.Remove(flNavigateBackClickHandler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange(
                        ref flNavigateBackClick, removedEventHandler, flNavigateBackClickHandler);
                } while (currentHandler != flNavigateBackClickHandler);
            }
        }
        /// <summary>
        /// Sets only the control's Text.
        /// </summary>
        private void InitializeComponent()
        {
            this.Text = "Campus";
        }
    }
}
