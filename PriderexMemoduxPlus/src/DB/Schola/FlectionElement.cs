/*
 * Wraps one flection row of a lesson view entity, or, when built from a sort number alone, a
 * placeholder with no persistent row. Read-only properties fall back to empty strings, or to the
 * sort number, when there is no entity. getMainFlection pairs two elements: the one that is a
 * secondary form becomes the Variant of the other, and the other becomes its MainFlection.
 * FlectionName is computed once through ObjectLoader and cached. Page must be set before its first
 * read so the grammar rule series can be used; otherwise the name falls back to the form code.
 * Sorting goes by SortRow and equality by FlectionValue.
 */
using System;

using Priderex.MemoduxPlus.Tools;
using Priderex.MemoduxPlus.DB.CollectionClasses;
using Priderex.MemoduxPlus.DB.EntityClasses;

namespace Priderex.MemoduxPlus.DB.Schola
{
	public class FlectionElement : System.IComparable
	{
		//transient values
		private bool m_bShowFlection;
		/// <summary>
		/// Both flags are set only by the entity constructor; the sort-number constructor leaves
		/// them false.
		/// </summary>
		private bool m_bLearnFlection;
		

		
		// persistent members
		private VwScholaFlectionLessonEntity m_oFlection = null;
		
		private FlectionElement m_oVariant;
		private FlectionFolder m_oFolder;
		private FlectionPage m_oPage;
		private FlectionElement m_oMainForm;

		private String m_strFlectionName; // can be null
		private String m_strSortnumber = ""; // can be null, if the user has no persistent object

		private static Logger logger = Logger.getLogger(typeof(FlectionElement));

		public FlectionElement(VwScholaFlectionLessonEntity oFlection, bool bShowFlection, bool bLearnFlection)
		{
			m_oFlection = oFlection;
			m_bShowFlection = bShowFlection;
			m_bLearnFlection = bLearnFlection;		
		}

		/// <summary>
		/// Placeholder with no entity: SortRow and SortPage return strSortnumber, the other string
		/// properties return empty strings, and IsExisting is false.
		/// </summary>
		public FlectionElement(String strSortnumber)
		{
			m_oFlection = null;
			m_strSortnumber = strSortnumber;
		}

		public override bool Equals(object oObj)
		{
			// Two elements are equal when their FlectionValue matches, so two placeholders (both
			// empty) compare equal. A string argument is compared directly with FlectionValue.
			if (oObj.GetType().Equals(GetType()))
			{
				if (FlectionValue == ((FlectionElement)oObj).FlectionValue)
				{
					return true;
				}
			}
			else if ((oObj.GetType() == "".GetType()))
			{
				return FlectionValue.Equals(oObj);
			}
			
			return false;
		}


		int System.IComparable.CompareTo(object oObj)
		{
			if (oObj.GetType().Equals(GetType()))
			{
				// This is a plain string comparison of SortRow, so for example "10" sorts before
				// "9". Any argument that is not a FlectionElement throws.
				return SortRow.CompareTo(((FlectionElement)oObj).SortRow);
			}
			throw new Exception("The method or operation is not implemented.");
		}

		public override int GetHashCode()
		{
			return FlectionValue == null ? 0 : FlectionValue.GetHashCode ();
		}

		
		/// <summary>
		/// Links this element and oFlection as main form and variant, and returns whichever one is
		/// the main form. The roles follow oFlection.IsExtForm. Example: if oFlection is a
		/// secondary form, this element becomes the main form, stores oFlection as its variant and
		/// returns itself. A warning is logged when both elements are of the same kind.
		/// </summary>
		public FlectionElement getMainFlection(FlectionElement oFlection)
		{
			if (oFlection.IsExtForm)
			{
				if (IsExtForm)
				{
					logger.Warning(oFlection.FlectionName+" "+ oFlection.FlectionValue+ " is extensional form from "+ FlectionName+" "+FlectionValue,"getMainFlection(FlectionElement)");
				}
				m_oVariant = oFlection;
				oFlection.MainFlection = this;
				// use swapped arg1 and arg2
				return this;
			}
			else
			{
				if (!IsExtForm)
				{
					logger.Warning(oFlection.FlectionName+" "+ oFlection.FlectionValue+ " is main form from "+ FlectionName+" "+FlectionValue,"getMainFlection(FlectionElement)");
				}
				// The link is set on both sides so that Variant and MainFlection stay consistent
				// with each other.
				oFlection.Variant = this;
				MainFlection = oFlection;
				//use arg2 unchanged
				return oFlection;
			}
		}

		public Priderex.MemoduxPlus.DB.EntityClasses.FormEntity getForm()
		{
			return ObjectLoader.getFormEntity(m_oFlection.Formid);
		}

		#region #############  read/write  #############
		public FlectionElement Variant
		{
			get
			{
				return m_oVariant;
			}
			set
			{
				m_oVariant = value;
			}
		}

		public FlectionElement MainFlection
		{
			get
			{
				return m_oMainForm;
			}
			set
			{
				m_oMainForm = value;
			}
		}
		#endregion

		#region #############  readonly  #############

		public FormvalueCollection FormValues
		{
			get	
			{
				if (m_oFlection != null)
					return ObjectLoader.getFormEntity(m_oFlection.Formid).FormvalueCollectionViaFv2Form;
				return null;
			}
		}

		public string FlectionValue
		{
			get	
			{
				if (m_oFlection != null)
					return m_oFlection.Flection;
				return "";				
			}
		}

		public string FlectionName
		{
			get	
			{
				if (m_strFlectionName == null)
				{
					if (m_oFlection != null&&m_oPage != null)
					{
						// The name depends on the vocable's grammar rule series and its highest
						// selected lection. The result is cached in m_strFlectionName.
						m_strFlectionName = ObjectLoader.getFlectionFormString(m_oFlection.Wcid,m_oFlection.Formid, m_oPage.Vocable.GrammarRuleWrapper.SeriesCode,m_oPage.Vocable.GrammarRuleWrapper.MaxSelectedLection);
					}
					// A null or empty result falls back to Formcode, then to an empty string.
					if (m_strFlectionName==null||m_strFlectionName.Length==0)
					{
						m_strFlectionName = m_oFlection!=null&&m_oFlection.Formcode!=null?m_oFlection.Formcode:"";
					}
				}
				return m_strFlectionName;
			}
		}

		public string SortColumn
		{
			get	
			{
				if (m_oFlection != null)
					return m_oFlection.Sortcolumn;
				return "";				
			}
		}

		public string SortRow
		{
			get	
			{
				if (m_oFlection != null)
					return m_oFlection.Sortrow;
				// A placeholder returns its sort number here and also from SortPage.
				return m_strSortnumber;
			}
		}

		public string SortPage
		{
			get	
			{
				if (m_oFlection != null)
					return m_oFlection.Sortpage;
				return m_strSortnumber;
			}
		}

		public string SortFolder
		{
			get	
			{
				if (m_oFlection != null)
					return m_oFlection.Sortfolder;
				return "";				
			}
		}

		public bool IsExtLine
		{
			get	
			{
				// True when Extline is non-empty and is not "-1".
				return 
					m_oFlection!=null
					&&
					(m_oFlection.Extline.Length!=0&&!m_oFlection.Extline.Equals("-1"))
					;				
			}
		}

		public bool IsExtForm
		{
			get 
			{
				// Needs a backing entity. The element counts as a secondary form when any form
				// value of its form has the short name "Nf.:".
				FormvalueCollection oCol = ObjectLoader.getFormEntity(m_oFlection.Formid).FormvalueCollectionViaFv2Form;
				foreach(FormvalueEntity oFV in oCol)
				{
					if (oFV.Shortname.Equals("Nf.:"))  
					{
						return true;
					}
				}
				return false;
			}
		}

		public bool HasExtForm
		{
			get 
			{
				// Set only through getMainFlection or the Variant setter.
				return m_oVariant!=null;
			}
		}

		public bool IsShowValue
		{
			get
			{
				return m_bShowFlection;
			}
		}

		public bool IsLearnFlection
		{
			get
			{
				return m_bLearnFlection;
			}
		}

		public bool IsExisting
		{
			get
			{
				return m_oFlection != null;
			}
		}
		

		public FlectionFolder Folder
		{
			get
			{
				return m_oFolder;
			}
			set
			{
				m_oFolder=value;
			}
		}

		public FlectionPage Page
		{
			get
			{
				return m_oPage;
			}
			set
			{
				m_oPage=value;
			}
		}

		public string WordClassName
		{
			get
			{
				if (m_oFlection != null)
					return m_oFlection.Wcname;
				return "";
			}
		}

		#endregion
	}
}
