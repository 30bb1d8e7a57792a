/*
 * Creates screens by class name through reflection. The name gets the BL namespace prefix unless
 * it already contains it, the type is looked up in the entry assembly, and a public constructor is
 * invoked. Both GetObject overloads return null instead of throwing. They do so when the requested
 * name ends with the current screen's Text, and when lookup, construction or the cast to
 * ContentForm fails; those failures are logged as errors.
 */
using System;
using System.Reflection;
using Priderex.MemoduxPlus.Tools;


namespace Priderex.MemoduxPlus.BL
{
	/// <summary>
	/// Herstellung von dynamisch erstellten Objekten
	/// </summary>
	public class ObjectFactory
	{
		private static readonly string s_strBLNamespace = "Priderex.MemoduxPlus.BL.";
		private static Logger logger = Logger.getLogger(typeof(ObjectFactory));

		public ObjectFactory()
		{
		}

		/// <summary>
		/// Gibt eine Instanz aus einem dynamisch übergebenen Klassennamen zurück. Verwendet wird der Konstruktor, der zu den Typen der übergebenen Parameter passt
		/// </summary>
		/// <param name="strBLrelClassname">Qualifizierter Klassenname ohne Namensraum da vordefiniert, also z.B. "TestForm" </param>
		/// <returns>ContentForm oder null</returns>
		public static ContentForm GetObject(string strBLrelClassname, params Object[] aParameters)
		{
			ContentForm oObject = null;
			
			try
			{
				// ExerciseCounterCouplesForm sets Text to its class name, so a request such as
				// "Campus.ExerciseCounterCouplesForm" is refused while that screen is shown.
				if (strBLrelClassname.EndsWith(MainFrame.Instance.CurrentContentForm.Text))
				{
					logger.Warning("Fehler beim Erzeugen des Objektes: " + strBLrelClassname + ". Der zu öffnende ContentBereich ist bereits geöffnet.", "GetObject");
				}
				else
				{

					Assembly oAssembly = Assembly.GetEntryAssembly();
						
					string strTmpBLrelClassname;
					// For example, "Campus.ExerciseCounterCouplesForm" becomes
					// "Priderex.MemoduxPlus.BL.Campus.ExerciseCounterCouplesForm", while an already
					// qualified name is used unchanged.
					if (strBLrelClassname.Contains(s_strBLNamespace))
					{
						strTmpBLrelClassname = strBLrelClassname;
					}
					else
					{
						strTmpBLrelClassname = s_strBLNamespace + strBLrelClassname;
					}

					// throwOnError is true, so an unknown name throws into the catch and null is
					// returned. The match is case-sensitive and only the entry assembly is
					// searched.
					Type oType = oAssembly.GetType(strTmpBLrelClassname, true, false);

					if (oType != null)
					{                        
                        // The constructor is chosen from the runtime types of the arguments. A
                        // null argument makes GetType throw, which also ends in the catch with
                        // null.
                        Type[] aTypes = new Type[aParameters.Length];
                        for (int i = 0; i < aTypes.Length;i++ )
                        {
                            aTypes[i] = aParameters[i].GetType();
                        }
						ConstructorInfo oConstructorInfo = oType.GetConstructor(aTypes);
						// When no constructor matches, null is returned without any log entry.
						if (oConstructorInfo != null)
						{
							oObject = (ContentForm) oConstructorInfo.Invoke(aParameters);
							Type oTemp = oObject.GetType();
						}
						
					}

				}
			}
			catch (Exception e)
			{
				logger.Error("Fehler beim Erzeugen des Objektes: " + strBLrelClassname + "\r\n" + e.Message + "\r\n" + e.StackTrace, "GetObject");
			}

			return oObject;
		}

		/// <summary>
		/// Gibt eine Instanz aus einem dynamisch übergebenen Klassennamen zurück. Verwendet werden hier nur Parameterfreie Konstruktuoren
		/// </summary>
		/// <param name="strBLrelClassname">Qualifizierter Klassenname ohne Namensraum da vordefiniert, also z.B. "TestForm" </param>
		/// <returns>ContentForm oder null</returns>
		public static ContentForm GetObject(string strBLrelClassname)
		{
			ContentForm oObject = null;
			
			try
			{
				if (strBLrelClassname.EndsWith(MainFrame.Instance.CurrentContentForm.Text))
				{
					logger.Warning("Fehler beim Erzeugen des Objektes: " + strBLrelClassname + ". Der zu öffnende ContentBereich ist bereits geöffnet.", "GetObject");
				}
				else
				{

					Assembly oAssembly = Assembly.GetEntryAssembly();
						
					string strTmpBLrelClassname;
					if (strBLrelClassname.Contains(s_strBLNamespace))
					{
						strTmpBLrelClassname = strBLrelClassname;
					}
					else
					{
						strTmpBLrelClassname = s_strBLNamespace + strBLrelClassname;
					}

					Type oType = oAssembly.GetType(strTmpBLrelClassname, true, false);

					if (oType != null)
					{                        
						// Only a parameterless constructor is used; a type without one yields null
						// without any log entry.
						ConstructorInfo oConstructorInfo = oType.GetConstructor(new Type[]{});
						if (oConstructorInfo != null)
						{
							oObject = (ContentForm) oConstructorInfo.Invoke(new Object[]{});
							Type oTemp = oObject.GetType();
						}
						
					}

				}
			}
			catch (Exception e)
			{
				logger.Error("Fehler beim Erzeugen des Objektes: " + strBLrelClassname + "\r\n" + e.Message + "\r\n" + e.StackTrace, "GetObject");
			}

			return oObject;
		}

		public static string BLNamespace
		{
			get
			{
				return s_strBLNamespace;
			}
		}
	}
}
