/*
 * Hosts the Flash movie for counter-couple lessons and connects it in both directions. Calls
 * coming out of the movie arrive in FlashCall, which ignores mouse moves and turns startLesson,
 * startLessonSlider and navBack into events. Each event keeps its delegate in a private field
 * updated by compare-and-swap add and remove loops. Calls going into the movie are the Set…Visible
 * methods. Each one sends a named function with a single string flag through SendComplexFlashCall
 * to show or hide one kind of grammar distinction. A components container created in
 * InitializeComponent is released in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Priderex.MemoduxPlus.GUI.Events;

namespace Priderex.MemoduxPlus.GUI.Flash.Campus
{
    public class LearnCounterCoupleLessonsControl : ContentControl
    {
        /// <summary>
        /// Created in InitializeComponent and disposed in Dispose. Nothing shown here adds items to
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public LearnCounterCoupleLessonsControl()
            : base()
        {
            this.InitializeComponent();
            // The movie lives in a Campus subfolder, so with FlashFilePath "flash\" the path
            // becomes "flash\Campus\LearnCounterCoupleLessons.swf".
            this.AXShockwaveFlash.FlashProperty_Movie = this.FlashFilePath + "Campus\\LearnCounterCoupleLessons.swf";
        }

        /// <summary>
        /// The action names are compared exactly and case-sensitively. Unknown actions, and known
        /// actions without a subscriber, produce no event.
        /// </summary>
        public override void FlashCall(string strAreaName, string strClassName, string strAction, List<string> strParameterList)
        {
            // Mouse moves are tested first and left empty on purpose, so these frequent calls stop
            // before the other comparisons.
            if (strAction.Equals("MouseMove"))
            {
                //ignorieren
            }
            else
                if (strAction.Equals("startLesson") &&
                     this.flStartLessonParameterisedClick != null)    
                    {
                        // A plain lesson start passes only the first parameter and needs at least
                        // one. An empty list throws when a handler is attached.
                        this.flStartLessonParameterisedClick(this,
                            new FLParameterisedClickEventArgs(strAreaName, strClassName, new string[] { strParameterList[0] }));
                }else
                       if (strAction.Equals("startLessonSlider") &&
                     this.flStartLessonSliderClick != null)
                {
                    // A slider start passes every parameter in order. Example: ["12", "3"] reaches
                    // the handler as the array {"12", "3"}, and an empty list gives an empty
                    // array.
                    this.flStartLessonSliderClick(this,
                        new FLParameterisedClickEventArgs(strAreaName, strClassName, strParameterList.ToArray()));
                }
                else
                    if(strAction.Equals ("navBack")
                        && this.flNavigateBackClick != null)
                    {
                        // Back navigation carries no data, so a fresh empty EventArgs is used.
                        this.flNavigateBackClick(this, new EventArgs());
                    }
        }

        public delegate void FLStartLessonParameterisedClickEventHandler(object sender, FLParameterisedClickEventArgs e);

        /// <summary>
        /// Combined delegate for plain lesson starts, and null until someone subscribes.
        /// </summary>
        private FLStartLessonParameterisedClickEventHandler flStartLessonParameterisedClick;

        public event FLStartLessonParameterisedClickEventHandler FLStartLessonParameterisedClick
        {
            add
            {
                FLStartLessonParameterisedClickEventHandler flStartLessonParameterisedClickHandler;
                // Each accessor snapshots the field, builds the new delegate and swaps it in only
                // if the field is unchanged. Otherwise it retries with the value another thread
                // stored.
                FLStartLessonParameterisedClickEventHandler currentHandler = flStartLessonParameterisedClick;
                do
                {
                    flStartLessonParameterisedClickHandler = currentHandler;
                    FLStartLessonParameterisedClickEventHandler combinedEventHandler =
                        (FLStartLessonParameterisedClickEventHandler)System.Delegate.Combine(flStartLessonParameterisedClickHandler, value);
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
                    FLStartLessonParameterisedClickEventHandler removedEventHandler =
                        (FLStartLessonParameterisedClickEventHandler)System.Delegate.Remove(flStartLessonParameterisedClickHandler, value);
                    // If the last handler is removed, Delegate.Remove yields null and FlashCall
                    // stops raising this event.
                    currentHandler = System.Threading.Interlocked.CompareExchange(
                        ref flStartLessonParameterisedClick, removedEventHandler, flStartLessonParameterisedClickHandler);
                } while (currentHandler != flStartLessonParameterisedClickHandler);
            }
        }

        public delegate void FLStartLessonSliderClickEventHandler(object sender, FLParameterisedClickEventArgs e);

        /// <summary>
        /// Kept separate from the plain lesson event, so a subscriber can tell a slider start,
        /// which carries all parameters, from a plain start, which carries one.
        /// </summary>
        private FLStartLessonSliderClickEventHandler flStartLessonSliderClick;

        public event FLStartLessonSliderClickEventHandler FLStartLessonSliderClick
        {
            add
            {
                FLStartLessonSliderClickEventHandler flStartLessonSliderClickHandler;
                FLStartLessonSliderClickEventHandler currentHandler = flStartLessonSliderClick;
                do
                {
                    flStartLessonSliderClickHandler = currentHandler;
                    FLStartLessonSliderClickEventHandler combinedEventHandler =
                        (FLStartLessonSliderClickEventHandler)System.Delegate.Combine(flStartLessonSliderClickHandler, value);
                    // CompareExchange returns what it found in the field. The loop ends only when
                    // that equals the snapshot, meaning this update was the one stored.
                    currentHandler = System.Threading.Interlocked.CompareExchange(
                        ref flStartLessonSliderClick, combinedEventHandler, flStartLessonSliderClickHandler);
                } while (currentHandler != flStartLessonSliderClickHandler);
            }
            remove
            {
                FLStartLessonSliderClickEventHandler flStartLessonSliderClickHandler;
                FLStartLessonSliderClickEventHandler currentHandler = flStartLessonSliderClick;
                do
                {
                    flStartLessonSliderClickHandler = currentHandler;
                    FLStartLessonSliderClickEventHandler removedEventHandler =
                        (FLStartLessonSliderClickEventHandler)System.Delegate.Remove(flStartLessonSliderClickHandler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange(
                        ref flStartLessonSliderClick, removedEventHandler, flStartLessonSliderClickHandler);
                } while (currentHandler != flStartLessonSliderClickHandler);
            }
        }

        public delegate void FLNavigateBackClickEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Back-navigation delegate; it uses the same lock-free pattern as the two lesson events.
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
        /// bool.ToString yields "True" or "False", capitalised, and the flag goes to the movie as a
        /// STRING parameter, not a boolean. The receiving code in the movie therefore has to
        /// compare these exact texts.
        /// </summary>
        public void SetWortunterscheidungVisible(bool bVisible)
        {
            string strDestFunction = "SetWortunterscheidungVisible";
            CSharp2FlashParam[] paramsDest = new CSharp2FlashParam[1];

            paramsDest[0] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, bVisible.ToString());

            // The function name is sent as a literal string, so it has to match the name the movie
            // defines. Renaming this C# method does not change what the movie receives.
            this.SendComplexFlashCall(strDestFunction, paramsDest);
        }

        /// <summary>
        /// Same one-flag call as above. Only the target function name differs, and it is sent
        /// exactly as written.
        /// </summary>
        public void SetDeklinirungsunterscheidungVisible(bool bVisible)
        {
            string strDestFunction = "SetDeklinirungsunterscheidungVisible";
            CSharp2FlashParam[] paramsDest = new CSharp2FlashParam[1];

            paramsDest[0] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, bVisible.ToString());

            this.SendComplexFlashCall(strDestFunction, paramsDest);
        }

        /// <summary>
        /// Sends the flag to the movie function of this exact name; true shows and false hides the
        /// corresponding distinction only if the movie reads "True" and "False" that way.
        /// </summary>
        public void SetKasusunterscheidungVisible(bool bVisible)
        {
            string strDestFunction = "SetKasusunterscheidungVisible";
            CSharp2FlashParam[] paramsDest = new CSharp2FlashParam[1];

            paramsDest[0] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, bVisible.ToString());

            this.SendComplexFlashCall(strDestFunction, paramsDest);
        }

        /// <summary>
        /// Identical message shape: one STRING parameter holding "True" or "False".
        /// </summary>
        public void SetVerbformenunterscheidungVisible(bool bVisible)
        {
            string strDestFunction = "SetVerbformenunterscheidungVisible";
            CSharp2FlashParam[] paramsDest = new CSharp2FlashParam[1];

            paramsDest[0] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, bVisible.ToString());

            this.SendComplexFlashCall(strDestFunction, paramsDest);
        }

        /// <summary>
        /// Same pattern; each call sends one message and does not read anything back from the
        /// movie.
        /// </summary>
        public void SetKonjugationsunterscheidungVisible(bool bVisible)
        {
            string strDestFunction = "SetKonjugationsunterscheidungVisible";
            CSharp2FlashParam[] paramsDest = new CSharp2FlashParam[1];

            paramsDest[0] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, bVisible.ToString());

            this.SendComplexFlashCall(strDestFunction, paramsDest);
        }

        /// <summary>
        /// Same pattern with its own target name. Calling it twice with the same value simply sends
        /// the same message twice.
        /// </summary>
        public void SetTempusunterscheidungVisible(bool bVisible)
        {
            string strDestFunction = "SetTempusunterscheidungVisible";
            CSharp2FlashParam[] paramsDest = new CSharp2FlashParam[1];

            paramsDest[0] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, bVisible.ToString());

            this.SendComplexFlashCall(strDestFunction, paramsDest);
        }

        /// <summary>
        /// Same one-flag message; the C# side keeps no copy of the visibility state.
        /// </summary>
        public void SetModusunterscheidungVisible(bool bVisible)
        {
            string strDestFunction = "SetModusunterscheidungVisible";
            CSharp2FlashParam[] paramsDest = new CSharp2FlashParam[1];

            paramsDest[0] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, bVisible.ToString());

            this.SendComplexFlashCall(strDestFunction, paramsDest);
        }

        /// <summary>
        /// Last of the visibility setters. The target name is built like the others: the grammar
        /// term followed by "unterscheidungVisible".
        /// </summary>
        public void SetGenusVerbiunterscheidungVisible(bool bVisible)
        {
            string strDestFunction = "SetGenusVerbiunterscheidungVisible";
            CSharp2FlashParam[] paramsDest = new CSharp2FlashParam[1];

            paramsDest[0] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, bVisible.ToString());

            this.SendComplexFlashCall(strDestFunction, paramsDest);
        }

        /// <summary>
        /// The components container is disposed only when disposing is true, because it is a
        /// managed object. The base class is always told to clean up too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the container that Dispose releases and scales the layout by font.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
