/*
 * Describes one argument sent to a Flash movie. It holds a type tag (string, number or boolean)
 * and a value that is a single string, a one-dimensional array or a two-dimensional array of
 * strings, with TypeOfValue telling which field is filled. Every value is turned into a string
 * with ToString when the object is built. Empty strings become the "#null#" marker: for arrays
 * this happens in the constructor, for a single value only when Value is read. Callers such as
 * SetSliderParams build these objects and pass them to SendComplexFlashCall.
 */
using System;
using Priderex.MemoduxPlus.Tools;

namespace Priderex.MemoduxPlus.GUI.Flash
{
	/// <summary>
	/// Der Parameter enthält das FlashActionScript eine Unterscheidung macht wie der Type aufgerufen wird.
	/// </summary>
	public class CSharp2FlashParam
	{
		#region ParameterTypeEnum
		public enum ParamType {STRING, NUMBER, BOOLEAN};
		#endregion
		#region ArrayTypeEnum
		public enum ValueType {SINGLEVALUE, ONEDIMARRAY, TWODIMARRAY};
		#endregion

		private string m_strValue;
		private string[] m_aOneDimArray;
		private string[][] m_aTwoDimArray;
		private ParamType m_oType;
		private ValueType m_oValueType;

		/// <summary>
		/// Initializes a new instance of the <see cref="CSharp2FlashParam"/> class.
		/// Dies ist ein einfacher Konstruktor.
		/// </summary>
		/// <param name="oType">The paremeter type.</param>
		/// <param name="oValue">The oValue.</param>
		public CSharp2FlashParam( ParamType oType, object oValue )
		{
			m_oType = oType;
			// ToString runs here, so a null value throws; an empty result is kept and only
			// replaced when Value is read.
			m_strValue = oValue.ToString();
			m_oValueType = ValueType.SINGLEVALUE;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CSharp2FlashParam"/> class.
		/// Dies ist ein Konstruktor für ein eindimensionales Array.
		/// </summary>
		/// <param name="oType">The paremeter type.</param>
		/// <param name="oArrayValue">The array values.</param>
		public CSharp2FlashParam( ParamType oType, object[] oArrayValue )
		{
			m_oType = oType;
			m_aOneDimArray = new string[oArrayValue.Length];
			string strType;
			for(int i=0; i< oArrayValue.Length; i++)
			{
				// Each element is converted on its own; {"a", "", 3} becomes {"a", "#null#", "3"},
				// and a null element throws.
				strType = oArrayValue[i].ToString();
				if (strType.Equals(""))
				{
					m_aOneDimArray[i] = "#null#";
				}	
				else
				{
					m_aOneDimArray[i] = strType;
				}				
			}
			m_oValueType = ValueType.ONEDIMARRAY;
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="CSharp2FlashParam"/> class.
		/// Dies ist ein Konstruktor für ein zweidimensionales Array.
		/// </summary>
		/// <param name="oType">The paremeter type.</param>
		/// <param name="oArrayValue">The array values.</param>
		public CSharp2FlashParam( ParamType oType, object[][] oArrayValue )
		{
			//Soll heißen: mit [] muss es Flashseitig behandelt werden
			m_oType = oType;
			// The array is jagged, so rows may differ in length; each cell is handled like an
			// element of the one-dimensional constructor.
			m_aTwoDimArray = new string[oArrayValue.Length][];
			for(int i=0; i< oArrayValue.Length; i++)
			{
				m_aTwoDimArray[i] = new string[oArrayValue[i].Length];
				for(int j=0; j<oArrayValue[i].Length; j++)
				{
					string strType;
					strType = oArrayValue[i][j].ToString();
					if (strType.Equals(""))
					{
						m_aTwoDimArray[i][j] = "#null#";
					}	
					else
					{
						m_aTwoDimArray[i][j] = strType;
					}				
				}
			}
			m_oValueType = ValueType.TWODIMARRAY;
		}

		/// <summary>
		/// Gets or sets the type.
		/// </summary>
		/// <value>The type.</value>
		public ParamType Type
		{
			get { return m_oType;}
			set { m_oType = value;}
		}

		/// <summary>
		/// Gets or sets the type of the valueContained.
		/// </summary>
		/// <value>The type of the value.</value>
		public ValueType TypeOfValue
		{
			// Changing this tag does not move any data between the value fields.
			get { return m_oValueType;}
			set { m_oValueType = value;}
		}

		/// <summary>
		/// Gets the type as string.
		/// </summary>
		/// <value>The type to string.</value>
		public string TypeToString
		{
			get 
			{ 
				// The empty string is returned only for integers cast to ParamType that match none
				// of the three members.
				switch (m_oType)
				{
					case ParamType.STRING:  return "string";
					case ParamType.NUMBER:  return "number";
					case ParamType.BOOLEAN:  return "boolean"; 
					default:  return "";
				}
			}
		}

		/// <summary>
		/// Gets or sets value.
		/// </summary>
		/// <value>value.</value>
		public string Value
		{
			// Only the single-value constructor or the setter fills m_strValue, so this getter is
			// meant for SINGLEVALUE parameters.
			get 
			{ 
				//Prüfen auf leere Strings: Wenn leer so String mit #null# belegen. Dies fängt in SendFlashCall ab
				if (m_strValue.Equals(""))
				{
					return "#null#";
				}
				else
				{
					return m_strValue;
				}
			}
			// The marker is not applied on set, so an empty string assigned here still reads back
			// as "#null#".
			set { m_strValue = value; }
		}

		/// <summary>
		/// Gibt das Eindimensionale Array zurück
		/// </summary>
		/// <value>The value value.</value>
		public string[] OneDimArray
		{
			// Returns the stored array itself, not a copy.
			get { return m_aOneDimArray; }
		}

		/// <summary>
		/// Gibt das Zweidimsionale Array zurück
		/// </summary>
		/// <value>The oValue.</value>
		public string[][] TwoDimArray
		{
			get { return m_aTwoDimArray; }
		}
	}
}
