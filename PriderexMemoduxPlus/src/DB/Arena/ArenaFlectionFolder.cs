/*
 * Groups the inflection elements that share one sort folder into one or two columns of a page. The
 * constructor takes the column count and the sort key set from the first element. addToColumn
 * places further elements by their SortColumn. getColumn pads a short column to the six sort keys
 * and stores the result. getHeadLine builds a title from the first existing element. The weighting
 * favours folders whose learn forms come from recent lessons.
 */
#region Usings
using System;
using System.Collections.Generic;
using Priderex.MemoduxPlus.DB.EntityClasses;
using Priderex.MemoduxPlus.Tools;
using SD.LLBLGen.Pro.ORMSupportClasses;
#endregion Usings
using Priderex.MemoduxPlus.BL;

namespace Priderex.MemoduxPlus.DB.Arena
{
  #region Class Documentation
  /// <summary>
  /// <para>Represents one position within of a paper for arena configurations.</para>
  /// </summary>
  public class ArenaFlectionFolder : IWeightable
  {
    #region Class Members
    /// <summary>
    /// Sort order for sort array
    /// </summary>
    private string[] m_aSortList;

    /// <summary>
    /// Set once any added element is a learn flection, and never cleared afterwards.
    /// </summary>
    private bool m_bIsToLearn;
    private ArenaFlectionPage m_oPage;
    #endregion Class Members
    #region Fields
    private static Logger logger = Logger.getLogger(typeof(ArenaFlectionFolder));

    /// <summary>
    /// Sort keys used when the first element's SortRow has one character; s_aSortListSecond is used
    /// for any other length.
    /// </summary>
    private static string[] s_aSortListFirst =
      { 
        "1", 
        "2", 
        "3", 
        "4", 
        "5", 
        "6" 
      };
    private static string[] s_aSortListSecond =
      { 
        "11", 
        "12", 
        "13", 
        "21", 
        "22", 
        "23" 
      };

    /// <summary>
    /// <para>holds all elements of each column within of a paper. 
    /// A paper has one or two columns.</para>
    /// </summary>
    private List<List<ArenaFlectionElement>> m_oColumnList = new List<List<ArenaFlectionElement>>();
    private string m_strSortName = "";
    #endregion Fields

    #region Constructor
    #region Class documentation
    /// <summary>
    /// This constructor is used to initialize a folder for a sortfolder. One or two 
    /// ColumnLists are initialized 
    /// </summary>
    #endregion Class Documentation
    public ArenaFlectionFolder(ArenaFlectionElement oGE, ArenaFlectionPage oPage)
    {
      //
      // initialize a second columlist for sortfolders, unless an element was given with
      // a sortColumn == "-1"
      //
      int iCount = 0;
      // A SortColumn of "-1" marks a single-column folder; any other value creates two columns.
      if (oGE.SortColumn.Equals("-1"))
      {
        iCount = 1;
      }
      else
      {
        iCount = 2;
      }

      // The first element alone decides which sort key set the whole folder uses.
      if (oGE.SortRow.Length == 1)
      {
        m_aSortList = s_aSortListFirst;
      }
      else
      {
        m_aSortList = s_aSortListSecond;
      }

      for (int i = 0; i < iCount; i++)
      {
        m_oColumnList.Add(new List<ArenaFlectionElement>());
      }
      // The first element always lands in an empty column, so the return value can be ignored
      // here.
      this.addToColumn(oGE);
      this.SortName = oGE.SortFolder;
      m_oPage = oPage;
    }
    #endregion Constructor

    #region Methods

    #region addToColumn

    public bool addToColumn(ArenaFlectionElement oGE)
    {
      oGE.Folder = this;
      // An element goes to the second column only if the folder has two columns and its SortColumn
      // is "2"; every other value goes to the first.
      int iTemp = 0;
      // check if a sortfolder is given to correctly sort it into the given
      // columns.
      if (m_oColumnList.Count > 1 && oGE.SortColumn.Equals("2"))
      {
        iTemp = 1;
      }
      // check if the element is to be learned
      if (oGE.IsLearnFlection == true)
      {
        m_bIsToLearn = true;
      }
      // check if the element is already contained
      if (m_oColumnList[iTemp].Contains(oGE) == true)
      {
        // A duplicate, as judged by the element's Equals, is only logged, and the method still
        // returns true.
        logger.Error("Extensional form (" + oGE.FlectionName + " " +
                     oGE.FlectionValue + ") found.", "addToColumn(ArenaFlectionElement)");
      }
      else if (m_oColumnList[iTemp].Count < 6)
      {
        // An element is added while the column holds fewer than six. Otherwise it is dropped and
        // false is returned, although its Folder has already been set to this folder.
        m_oColumnList[iTemp].Add(oGE);
      }
      else
      {
        return false;
      }
      return true;
    }

    #endregion addToColumn

    #region Object Methods

    public override bool Equals(Object oObj)
    {
      // Equality uses only the runtime type and SortName, not the column contents.
      if (oObj.GetType() == this.GetType() && SortName == ((ArenaFlectionFolder)oObj).SortName)
      {
        return true;
      }
      else
      {
        return false;
      }
    }

    #endregion Object Methods

    #region getLessonInfo

    public int getMaxFormLessonnumber()
    {
      // initialize max variable
      int iMaxLectionnumber = 0;

      foreach (List<ArenaFlectionElement> oElemList in m_oColumnList)
      {
        foreach (ArenaFlectionElement oElem in oElemList)
        {
          // Only learn flections count, so a folder without any returns 0.
          if (iMaxLectionnumber < oElem.FormLessonnumber &&
              oElem.IsLearnFlection == true)
          {
            iMaxLectionnumber = oElem.FormLessonnumber;
          }
        }
      }
      return iMaxLectionnumber;
    }

    #endregion getLessonInfo

    #region getColumn

    /// <summary>
    /// Returns the specific column sorted after the columnsort given by the
    /// flection web.
    /// </summary>
    /// <param name="iColumn"></param>
    /// <returns> m_oColumnList[i] </returns>
    public List<ArenaFlectionElement> getColumn(int iColumn)
    {
      // An index past the existing columns returns a fresh empty list that is not stored, for
      // example column 1 of a single-column folder.
      if (m_oColumnList.Count > iColumn)
      {
        if (m_oColumnList[iColumn].Count < 6)
        {
          // The padded version has one entry per sort key, so later calls return the stored list
          // unchanged. fillColumn empties the original list while building it.
          m_oColumnList[iColumn] = this.fillColumn(m_oColumnList[iColumn]);
        }

        return m_oColumnList[iColumn];
      }
      else
      {
        return new List<ArenaFlectionElement>();
      }
    }

    /// <summary>
    /// generates a new list with all elements possible sorted by sortRow and 
    /// initialized with empty elements where necessary. This function only generates
    /// the given row and thus all needed elements.
    /// Example for singular: "1", "2", "3", "1", "2", "3"; sortList = {"1","2","3"}
    /// </summary>
    /// <param name="oList"></param>
    /// <returns></returns>
    private List<ArenaFlectionElement> fillColumn(List<ArenaFlectionElement> oList)
    {
      List<ArenaFlectionElement> oSort = new List<ArenaFlectionElement>();
      // A first element with SortRow "-1" carries no row position. The elements are taken in their
      // current order and the remaining slots are filled with placeholders.
      if (oList.Count > 0 && oList[0].SortRow.Equals("-1"))
      {
        for (int i = 0; i < m_aSortList.Length; i++)
        {
          if (oList.Count > 0)
          {
            oSort.Add(oList[0]);
            oList.RemoveAt(0);
          }
          else
          {
            oSort.Add(new ArenaFlectionElement(m_aSortList[i]));
          }
        }
      }
      else
      {
        for (int i = 0; i < m_aSortList.Length; i++)
        {
          // The list is re-sorted each round, so its head is the next candidate for the current
          // key.
          oList.Sort();
          // Example: keys "1" to "6", with the sort leaving e2 (SortRow "2") before e5 (SortRow
          // "5"). Keys "1", "3", "4" and "6" get placeholders, key "2" takes e2 and key "5" takes
          // e5.
          if (oList.Count > 0 && oList[0].SortRow.Equals(m_aSortList[i]))
          {
            oSort.Add(oList[0]);
            oList.RemoveAt(0);
          }
          else
          {
            oSort.Add(new ArenaFlectionElement(m_aSortList[i]));
          }
        }
      }
      // An element whose SortRow never matches the key when it is at the head, such as a second
      // element with the same row, is left over and causes this exception.
      if (oList.Count > 0)
      {
        throw new Exception("Still elements left in list.");
      }
      return oSort;
    }

    #endregion

    #region getHeadLine

    /// <summary>
    /// generates the headline out of searching for an existing element in the
    /// paper.
    /// </summary>
    /// <returns></returns>
    public String getHeadLine()
    {
      String strRetVal = "";

      List<ArenaFlectionElement> oBaseList = new List<ArenaFlectionElement>();
      // getColumn pads the columns as a side effect, so the combined list holds placeholders as
      // well as real elements.
      oBaseList.AddRange(getColumn(0));
      if (Columns > 1)
      {
        oBaseList.AddRange(getColumn(1));
      }

      List<FormvalueEntity> oAttributeNameList = new List<FormvalueEntity>();
          // The exclusion list depends on the owning page's grammar rule series, its highest
          // selected lection and this folder's word class.
          List<String> aAttributeToExclude = ObjectLoader.getAttributesToExclude( m_oPage.Vocable.GrammarRuleWrapper.SeriesCode , m_oPage.Vocable.GrammarRuleWrapper.MaxSelectedLection , this.WordClassId );
      // Kasus, Numerus and Person are always excluded as well, and none of them is added twice.
      if (!aAttributeToExclude.Contains("Kasus"))
      {
        aAttributeToExclude.Add("Kasus");
      }
      if (!aAttributeToExclude.Contains("Numerus"))
      {
        aAttributeToExclude.Add("Numerus");
      }
      if (!aAttributeToExclude.Contains("Person"))
      {
        aAttributeToExclude.Add("Person");
      }

      foreach (ArenaFlectionElement oElem in oBaseList)
      {
        // Only the first existing element is used. If none exists, the headline stays empty.
        if (oElem.IsExisting == true)
        {
          if (oElem.Page.WordClassName.Equals("Verb"))
          {
            strRetVal = "Konjugiere";
          }
          else
          {
            strRetVal = "Dekliniere";
          }
          foreach (FormvalueEntity oFV in oElem.FormValues)
          {
            if (!aAttributeToExclude.Contains(oFV.Formattribute.Name))
            {
              oAttributeNameList.Add(oFV);
            }
          }
          break;
        }
      }

      List<int> aOrderList = new List<int>();

      foreach (FormvalueEntity eFVE in oAttributeNameList)
      {
        // Every kept attribute needs a Sortnumber, because reading Value on a null one throws
        // InvalidOperationException.
        aOrderList.Add(eFVE.Formattribute.Sortnumber.Value);
      }
      aOrderList.Sort();

      List<FormvalueEntity> oOrderedFormvalueList = new List<FormvalueEntity>();

      // Rebuilds the kept form values in ascending Sortnumber order, taking the first value that
      // matches each number.
      foreach (int iSortnumber in aOrderList)
      {
        foreach (FormvalueEntity eFVE in oAttributeNameList)
        {
          if (eFVE.Formattribute.Sortnumber == iSortnumber)
          {
            oOrderedFormvalueList.Add(eFVE);
            break;
          }
        }
      }

      string strTemp = "";
      foreach (FormvalueEntity oFVE in oOrderedFormvalueList)
      {
        strTemp += oFVE.Name + " ";
      }
      // Example: a verb page whose kept values are named A and B, in that order, yields
      // "Konjugiere im A B" after trimming; with no kept values it yields just "Konjugiere".
      if (strTemp.Length > 0)
      {
        strRetVal += " im " + strTemp;
      }
      return strRetVal.Trim();
    }

    #endregion getHeadLine

    #endregion Methods

    #region Properties

    ///<summary>
    ///  Get the Value of Property Columns
    ///</summary>
    ///	<returns type="int"> int </returns>
    public int Columns
    {
      get { return m_oColumnList.Count; }
    }

    public string SortName
    {
      get { return m_strSortName; }
      set { m_strSortName = value; }
    }

    public ArenaFlectionPage Page
    {
      get { return m_oPage; }
    }

    ///<summary>
    ///  Get the Value of Property HasFormsToLearn
    ///</summary>
    ///	<returns type="bool"> bool; is true if Flection has to be learned </returns>
    public bool HasFormsToLearn
    {
      get { return m_bIsToLearn; }
    }

    public int WordClassId
    {
      get
      {
        // Both columns are searched in order, and the first positive WordClassId wins; -1 means
        // none was found. Because getColumn pads short columns, reading this property also fills
        // them.
        foreach (ArenaFlectionElement oElem in this.getColumn(0))
        {
          if (oElem.WordClassId > 0)
          {
            return oElem.WordClassId;
          }
        }
        foreach (ArenaFlectionElement oElem in this.getColumn(1))
        {
          if (oElem.WordClassId > 0)
          {
            return oElem.WordClassId;
          }
        }
        return -1;
      }
    }

    #endregion Properties

    #region Object Methods

    public override int GetHashCode()
    {
      return SortName == null ? 0 : SortName.GetHashCode();
    }

    #endregion Object Methods

    #region IWeightable Members

    double IWeightable.getWeighting()
    {
      // Same curve as for single flections, but x uses the highest lesson among this folder's
      // learn forms.
      int iMaxLectionnumber = DataContainer.Instance.SelectedLectionnumbers[DataContainer.Instance.SelectedLectionnumbers.Count - 1];

      //              a + b*x + c*x^2 , with  x = iMaxLectionnumber/(iMaxLectionnumber-iFormLessonnumber+1)
      double a = 0.0;
      double b = 1.0;
      double c = 0.0;
      double x = 0.0;
      double y = 0.0;
      // Example with highest selected lesson 8: forms up to lesson 8 give x = 8, forms up to
      // lesson 5 give x = 8 / 4 = 2, and a folder with no learn forms gives x = 8 / 9, about 0.89.
      x = iMaxLectionnumber / (double)(iMaxLectionnumber - this.getMaxFormLessonnumber() + 1);
      y = a + b * x + c * x * x;
      return y;
    }
    #endregion
  }
}
    #endregion
