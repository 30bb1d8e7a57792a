/*
 * Hosts the Flash translation-help panel. The constructor loads the campus TranslationHelp movie.
 * DisplayHelp pushes a headline, four translations, the forms and an example into the movie as one
 * DisplayHelp call. FlashCall receives the movie's callbacks and turns a "close" action into the
 * FLCloseClick event.
 */
namespace Priderex.MemoduxPlus.GUI.Flash.Campus
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Threading;
    using System.Windows.Forms;

    public class TranslationHelpControl : ContentControl
    {
        private IContainer components;
        /// <summary>
        /// Backing delegate for FLCloseClick; it is null while nobody subscribes.
        /// </summary>
        private FLCloseClickEventHandler m_oCloseClickHandler;

        public delegate void FLCloseClickEventHandler(object sender, EventArgs e);

        public event FLCloseClickEventHandler FLCloseClick
        {
            // Adds a handler without a lock. The combined delegate is swapped in only if the field
            // still holds the value that was read; otherwise the loop retries with the newer
            // value, so concurrent subscribers are not lost.
            add
            {
                FLCloseClickEventHandler initialValue = this.m_oCloseClickHandler;
                while (true)
                {
                    FLCloseClickEventHandler comparand = initialValue;
                    FLCloseClickEventHandler handler3 = (FLCloseClickEventHandler) Delegate.Combine(comparand, value);
                    initialValue = Interlocked.CompareExchange<FLCloseClickEventHandler>(ref this.m_oCloseClickHandler, handler3, comparand);
                    if (initialValue == comparand)
                    {
                        return;
                    }
                }
            }
            remove
            {
                // Runs the same retry loop as add, but removes the handler; removing a handler
                // that was never added leaves the delegate unchanged.
                FLCloseClickEventHandler initialValue = this.m_oCloseClickHandler;
                while (true)
                {
                    FLCloseClickEventHandler comparand = initialValue;
                    FLCloseClickEventHandler handler3 = (FLCloseClickEventHandler) Delegate.Remove(comparand, value);
                    initialValue = Interlocked.CompareExchange<FLCloseClickEventHandler>(ref this.m_oCloseClickHandler, handler3, comparand);
                    if (initialValue == comparand)
                    {
                        return;
                    }
                }
            }
        }

        public TranslationHelpControl()
        {
            this.InitializeComponent();
            base.AXShockwaveFlash.FlashProperty_Movie = FlashFilePath + "campus//TranslationHelp.swf";
        }

        public void DisplayHelp(string strHeadline, string strTranslationDE, string strTranslationEN, string strTranslationFR, string strTranslationIT, string strFormenCave, string strExemplum)
        {
            string strAction = "DisplayHelp";
            // All seven values are sent as strings in this fixed order: headline, German, English,
            // French, Italian, forms, example. Swapping arguments changes which value lands in
            // each position of the call.
            CSharp2FlashParam[] paramArray1 = new CSharp2FlashParam[] { new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strHeadline), new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strTranslationDE), new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strTranslationEN), new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strTranslationFR), new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strTranslationIT), new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strFormenCave), new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strExemplum) };
            this.SendFlashCall(strAction, paramArray1);
        }

        public override void FlashCall(string strAreaName, string strClassName, string strAction, List<string> strParameterList)
        {
            // Every other action is ignored, and a close with no subscriber does nothing.
            if ((strAction == "close") && (this.m_oCloseClickHandler != null))
            {
                this.m_oCloseClickHandler(this, new EventArgs());
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
