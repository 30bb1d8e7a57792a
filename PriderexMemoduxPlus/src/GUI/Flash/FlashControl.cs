/*
 * Base class of every control that shows a Flash movie (the first commit named it but lacked it).
 * It holds the Flash object AXShockwaveFlash as a child control that fills it, builds the
 * ExternalInterface calls into the movie from CSharp2FlashParam arguments (SendFlashCall,
 * SendComplexFlashCall), and turns a call coming from the movie into
 * FlashCall(area, class, action, parameters). It does not subscribe to the movie's calls itself:
 * ContentControl does that for the content screens, while PensumSelectionControl and
 * MenubarControl subscribe on their own.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Security;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using f_in_box__lib;
using Priderex.MemoduxPlus.Tools;

namespace Priderex.MemoduxPlus.GUI.Flash
{
   /// <summary>
   /// Schnittstelle zwischen C# und einem Flash-Film.
   /// </summary>
   public class FlashControl : EmbeddedGUIControl
   {
      private static Logger logger = Logger.getLogger(typeof(FlashControl));

      #region Fields
      /// <summary>
      /// The Flash object; it exists before any subclass constructor runs.
      /// </summary>
      protected f_in_box__control AXShockwaveFlash;
      #endregion Fields

      #region Constructors
      /// <summary>
      /// Creates the Flash object as child control and makes it follow the control's size.
      /// </summary>
      public FlashControl()
      {
         AXShockwaveFlash = new f_in_box__control();
         AXShockwaveFlash.Location = new Point(0, 0);
         AXShockwaveFlash.Size = this.Size;
         this.Controls.Add(AXShockwaveFlash);
         this.Resize += new EventHandler(FlashControl_Resize);
      }
      #endregion Constructors

      #region Properties
      /// <summary>
      /// Folder of the movies, ending with a separator; movie paths are this plus a relative path.
      /// </summary>
      public string FlashFilePath
      {
         get { return ResourcesLocations.GetFlashLocation(); }
      }
      #endregion Properties

      #region Methods
      /// <summary>
      /// The Flash object fills the control.
      /// </summary>
      protected virtual void FlashControl_Resize(object sender, EventArgs e)
      {
         AXShockwaveFlash.Size = this.Size;
      }

      /// <summary>
      /// Shows the image behind the movie.
      /// </summary>
      public override string SetBGImage(string strBGImgEmbeddedGUI)
      {
         // Read through a stream, so the backslash path goes through managed file access.
         Image oImage = Image.FromStream(new MemoryStream(File.ReadAllBytes(strBGImgEmbeddedGUI)));
         Image oOldImage = AXShockwaveFlash.BackgroundImage;
         AXShockwaveFlash.BackgroundImageLayout = ImageLayout.Stretch;
         AXShockwaveFlash.BackgroundImage = oImage;
         if (oOldImage != null)
         {
            oOldImage.Dispose();
         }
         return strBGImgEmbeddedGUI;
      }

      /// <summary>
      /// The movie takes care of its own appearance, so there is nothing to fade; the fade runs
      /// its course (null would end it at once).
      /// </summary>
      public override string Smooth(int iSmoothPercent)
      {
         return "";
      }

      /// <summary>
      /// Called with the movie's actions; subclasses override it. Area and class name the target
      /// form, the parameters are positional.
      /// </summary>
      public virtual void FlashCall(string strAreaName, string strClassName, string strAction, List<string> strParameterList)
      {
      }

      /// <summary>
      /// Target of the Flash object's OnFlashCall event. The request is the movie's
      /// ExternalInterface call, &lt;invoke name=".."&gt;&lt;arguments&gt;&lt;string&gt;area&lt;/string&gt;
      /// &lt;string&gt;class&lt;/string&gt;&lt;string&gt;action&lt;/string&gt;&lt;string&gt;p1&lt;/string&gt;…&lt;/arguments&gt;&lt;/invoke&gt;:
      /// the first three arguments are area, class and action, the rest the parameters.
      /// </summary>
      public void FlashCall(object sender, string request)
      {
         List<string> oArguments = new List<string>();
         XmlDocument oRequest = new XmlDocument();
         oRequest.LoadXml(request);
         XmlNode oArgumentsNode = oRequest.DocumentElement.SelectSingleNode("arguments");
         if (oArgumentsNode != null)
         {
            foreach (XmlNode oArgument in oArgumentsNode.ChildNodes)
            {
               if (oArgument.NodeType == XmlNodeType.Element)
               {
                  oArguments.Add(ArgumentToString(oArgument));
               }
            }
         }
         while (oArguments.Count < 3)
         {
            oArguments.Add("");
         }
         string strAreaName = oArguments[0];
         string strClassName = oArguments[1];
         string strAction = oArguments[2];
         oArguments.RemoveRange(0, 3);

         FlashCall(strAreaName, strClassName, strAction, oArguments);
      }

      /// <summary>
      /// One argument of the movie's call as the text the handlers read: numbers as written,
      /// booleans as "true"/"false", null and undefined as "".
      /// </summary>
      private static string ArgumentToString(XmlNode oArgument)
      {
         switch (oArgument.Name)
         {
            case "true": return "true";
            case "false": return "false";
            case "null":
            case "undefined": return "";
            default: return oArgument.InnerText;
         }
      }

      /// <summary>
      /// Calls the movie function strFunction with single values. An empty string, carried as
      /// "#null#", goes to the movie as an empty string.
      /// </summary>
      /// <returns>the movie's answer, "" if the call failed</returns>
      public string SendFlashCall(string strFunction, params CSharp2FlashParam[] aParams)
      {
         return CallFunction(strFunction, aParams, true);
      }

      /// <summary>
      /// Calls the movie function strFunction; one- and two-dimensional arrays go as XML arrays,
      /// their values as CSharp2FlashParam holds them.
      /// </summary>
      /// <returns>the movie's answer, "" if the call failed</returns>
      public string SendComplexFlashCall(string strFunction, params CSharp2FlashParam[] aParams)
      {
         return CallFunction(strFunction, aParams, false);
      }

      /// <summary>
      /// Builds &lt;invoke name="strFunction" returntype="xml"&gt;&lt;arguments&gt;…&lt;/arguments&gt;&lt;/invoke&gt;
      /// and hands it to the Flash object.
      /// </summary>
      private string CallFunction(string strFunction, CSharp2FlashParam[] aParams, bool bNullToEmpty)
      {
         StringBuilder oRequest = new StringBuilder();
         oRequest.Append("<invoke name=\"").Append(SecurityElement.Escape(strFunction)).Append("\" returntype=\"xml\"><arguments>");
         foreach (CSharp2FlashParam oParam in aParams)
         {
            // Slots left empty on purpose (DisplayTabs, ShowIntellegoEndSolution) go as null.
            if (oParam == null)
            {
               oRequest.Append("<null/>");
               continue;
            }
            switch (oParam.TypeOfValue)
            {
               case CSharp2FlashParam.ValueType.SINGLEVALUE:
                  string strValue = oParam.Value;
                  if (bNullToEmpty && strValue == "#null#")
                  {
                     strValue = "";
                  }
                  AppendValue(oRequest, oParam.Type, strValue);
                  break;
               case CSharp2FlashParam.ValueType.ONEDIMARRAY:
                  AppendArray(oRequest, oParam.Type, oParam.OneDimArray);
                  break;
               case CSharp2FlashParam.ValueType.TWODIMARRAY:
                  oRequest.Append("<array>");
                  for (int i = 0; i < oParam.TwoDimArray.Length; i++)
                  {
                     oRequest.Append("<property id=\"").Append(i).Append("\">");
                     AppendArray(oRequest, oParam.Type, oParam.TwoDimArray[i]);
                     oRequest.Append("</property>");
                  }
                  oRequest.Append("</array>");
                  break;
            }
         }
         oRequest.Append("</arguments></invoke>");

         try
         {
            return AXShockwaveFlash.FlashMethod_CallFunction(oRequest.ToString());
         }
         catch (Exception e)
         {
            logger.Warning(strFunction + ": " + e.Message, "CallFunction");
            return "";
         }
      }

      private static void AppendArray(StringBuilder oRequest, CSharp2FlashParam.ParamType oType, string[] aValues)
      {
         oRequest.Append("<array>");
         for (int i = 0; i < aValues.Length; i++)
         {
            oRequest.Append("<property id=\"").Append(i).Append("\">");
            AppendValue(oRequest, oType, aValues[i]);
            oRequest.Append("</property>");
         }
         oRequest.Append("</array>");
      }

      private static void AppendValue(StringBuilder oRequest, CSharp2FlashParam.ParamType oType, string strValue)
      {
         switch (oType)
         {
            case CSharp2FlashParam.ParamType.BOOLEAN:
               oRequest.Append(strValue.Equals("true", StringComparison.OrdinalIgnoreCase) ? "<true/>" : "<false/>");
               break;
            case CSharp2FlashParam.ParamType.NUMBER:
               oRequest.Append("<number>").Append(SecurityElement.Escape(strValue)).Append("</number>");
               break;
            default:
               oRequest.Append("<string>").Append(SecurityElement.Escape(strValue)).Append("</string>");
               break;
         }
      }
      #endregion Methods
   }
}
