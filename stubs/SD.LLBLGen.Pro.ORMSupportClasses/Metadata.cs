// Stand-in for the metadata classes of the LLBLGen Pro runtime (SD.LLBLGen.Pro.ORMSupportClasses):
// field infos and table/column mappings registered by element name (e.g. "UsersEntity"), plus
// the small static helpers the generated code calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;

namespace SD.LLBLGen.Pro.ORMSupportClasses
{
	/// <summary>Static description of one entity field.</summary>
	[Serializable]
	public class FieldInfo : IFieldInfo
	{
		public FieldInfo(string name, string containingObjectName, Type dataType, bool isPrimaryKey, int fieldIndex)
		{
			Name = name;
			ContainingObjectName = containingObjectName;
			DataType = dataType;
			IsPrimaryKey = isPrimaryKey;
			FieldIndex = fieldIndex;
		}

		public string Name { get; private set; }
		public string ContainingObjectName { get; private set; }
		public Type DataType { get; private set; }
		public bool IsPrimaryKey { get; private set; }
		public int FieldIndex { get; private set; }
	}

	/// <summary>Where a field lives in the database.</summary>
	[Serializable]
	public class FieldPersistenceInfo : IFieldPersistenceInfo
	{
		public FieldPersistenceInfo(string table, string column, int dbType, bool isIdentity, string sequenceName, TypeConverter converter,
			Type dotNetType)
		{
			SourceObjectName = table;
			SourceColumnName = column;
			SourceColumnDbType = dbType;
			IsIdentity = isIdentity;
			IdentityValueSequenceName = sequenceName;
			TypeConverterToUse = converter;
			ActualDotNetType = dotNetType;
		}

		public string SourceObjectName { get; private set; }
		public string SourceColumnName { get; private set; }
		public int SourceColumnDbType { get; private set; }
		public bool IsIdentity { get; private set; }
		public string IdentityValueSequenceName { get; private set; }
		public TypeConverter TypeConverterToUse { get; private set; }
		public Type ActualDotNetType { get; private set; }
	}

	/// <summary>Base of the generated FieldInfoProviderCore: field infos per element name.</summary>
	public abstract class FieldInfoProviderBase : IFieldInfoProvider
	{
		private Dictionary<string, List<IFieldInfo>> m_oInfos = new Dictionary<string, List<IFieldInfo>>();
		private Dictionary<string, Dictionary<string, int>> m_oIndexes = new Dictionary<string, Dictionary<string, int>>();

		protected void InitClass(int amountOfElements)
		{
			m_oInfos = new Dictionary<string, List<IFieldInfo>>(amountOfElements);
			m_oIndexes = new Dictionary<string, Dictionary<string, int>>(amountOfElements);
		}

		/// <summary>
		/// The foreign-key, read-only, nullable, length, scale and precision arguments are dropped
		/// here, whereas the real runtime keeps them on the field info; this stub's FieldInfo holds
		/// only name, element, type, primary-key flag and index.
		/// </summary>
		protected void AddElementFieldInfo(string elementName, string elementFieldName, Type dataType, bool isPrimaryKey,
			bool isForeignKey, bool isReadOnly, bool isNullable, int fieldIndex, int maxLength, byte scale, byte precision)
		{
			List<IFieldInfo> oList;
			if(!m_oInfos.TryGetValue(elementName, out oList))
			{
				oList = new List<IFieldInfo>();
				m_oInfos.Add(elementName, oList);
			}
			oList.Add(new FieldInfo(elementFieldName, elementName, dataType, isPrimaryKey, fieldIndex));
		}

		/// <summary>Orders every element's fields by index and builds the name-to-index maps.</summary>
		protected void ConstructElementFieldIndexesObjects(IInheritanceInfoProvider inheritanceInfoProvider)
		{
			foreach(KeyValuePair<string, List<IFieldInfo>> oPair in m_oInfos)
			{
				oPair.Value.Sort((a, b) => a.FieldIndex.CompareTo(b.FieldIndex));
				Dictionary<string, int> oIndexes = new Dictionary<string, int>();
				foreach(IFieldInfo oInfo in oPair.Value)
				{
					oIndexes[oInfo.Name] = oInfo.FieldIndex;
				}
				m_oIndexes[oPair.Key] = oIndexes;
			}
		}

		public IFieldInfo GetFieldInfo(string entityName, string fieldName)
		{
			return GetElement(entityName).Find(f => f.Name == fieldName);
		}

		public IFieldInfo[] GetFieldInfos(string entityName)
		{
			return GetElement(entityName).ToArray();
		}

		public Dictionary<string, int> GetFieldIndexes(string entityName)
		{
			Dictionary<string, int> oIndexes;
			m_oIndexes.TryGetValue(entityName, out oIndexes);
			return oIndexes;
		}

		private List<IFieldInfo> GetElement(string entityName)
		{
			List<IFieldInfo> oList;
			if(!m_oInfos.TryGetValue(entityName, out oList))
			{
				throw new ORMException("No field infos registered for element '" + entityName + "'.");
			}
			return oList;
		}
	}

	/// <summary>Base of the generated PersistenceInfoProviderCore: table and column mapping per element name.</summary>
	public abstract class PersistenceInfoProviderBase : IPersistenceInfoProvider
	{
		private class ElementMapping
		{
			public string Table;
			public SortedList<int, IFieldPersistenceInfo> ByIndex = new SortedList<int, IFieldPersistenceInfo>();
			public Dictionary<string, IFieldPersistenceInfo> ByName = new Dictionary<string, IFieldPersistenceInfo>();
		}

		private Dictionary<string, ElementMapping> m_oElements = new Dictionary<string, ElementMapping>();

		protected void InitClass(int amountOfElements)
		{
			m_oElements = new Dictionary<string, ElementMapping>(amountOfElements);
		}

		/// <summary>
		/// Catalog name, schema name and field count are ignored, so only the table name reaches
		/// the field mappings; the real runtime also keeps catalog and schema for the names the
		/// query engine emits.
		/// </summary>
		protected void AddElementMapping(string elementName, string catalogName, string schemaName, string elementTargetName, int amountOfFields)
		{
			m_oElements[elementName] = new ElementMapping { Table = elementTargetName };
		}

		/// <summary>
		/// Column nullability, maximum length, scale and precision are ignored in this stub,
		/// whereas the real runtime's field persistence info exposes them.
		/// </summary>
		protected void AddElementFieldMapping(string elementName, string elementFieldName, string sourceColumnName,
			bool isSourceColumnNullable, int sourceColumnDbType, int sourceColumnMaxLength, int sourceColumnScale,
			int sourceColumnPrecision, bool isIdentity, string identityValueSequenceName, TypeConverter typeConverterToUse,
			Type typeOfValueToUse, int fieldIndex)
		{
			ElementMapping oElement = GetElement(elementName);
			FieldPersistenceInfo oInfo = new FieldPersistenceInfo(oElement.Table, sourceColumnName, sourceColumnDbType, isIdentity,
				identityValueSequenceName, typeConverterToUse, typeOfValueToUse);
			oElement.ByIndex[fieldIndex] = oInfo;
			oElement.ByName[elementFieldName] = oInfo;
		}

		public IFieldPersistenceInfo GetFieldPersistenceInfo(string elementName, string fieldName)
		{
			IFieldPersistenceInfo oInfo;
			if(!GetElement(elementName).ByName.TryGetValue(fieldName, out oInfo))
			{
				throw new ORMException("No persistence info for field '" + elementName + "." + fieldName + "'.");
			}
			return oInfo;
		}

		public IFieldPersistenceInfo[] GetAllFieldPersistenceInfos(string elementName)
		{
			IList<IFieldPersistenceInfo> oValues = GetElement(elementName).ByIndex.Values;
			IFieldPersistenceInfo[] oResult = new IFieldPersistenceInfo[oValues.Count];
			oValues.CopyTo(oResult, 0);
			return oResult;
		}

		private ElementMapping GetElement(string elementName)
		{
			ElementMapping oElement;
			if(!m_oElements.TryGetValue(elementName, out oElement))
			{
				throw new ORMException("No persistence info registered for element '" + elementName + "'.");
			}
			return oElement;
		}
	}

	/// <summary>Base of the generated InheritanceInfoProviderCore. The project has no inheritance hierarchies, so it knows none.</summary>
	public abstract class InheritanceInfoProviderBase : IInheritanceInfoProvider
	{
		protected void BuildHierarchyInfoStore()
		{
		}

		public IInheritanceInfo GetInheritanceInfo(string entityName, bool forPkSide)
		{
			return null;
		}

		public IPredicateExpression GetEntityTypeFilter(string entityName, bool negate)
		{
			return null;
		}

		public abstract IEntityFieldCore[] GetEntityFields(string entityName);
	}

	/// <summary>Default values the generated property getters return for NULL.</summary>
	public static class TypeDefaultValue
	{
		/// <summary>Boxed default for value types (0 for Int32), "" for String, null otherwise.</summary>
		public static object GetDefaultValue(Type typeOfValue)
		{
			if(typeOfValue == typeof(string))
			{
				return string.Empty;
			}
			return typeOfValue.IsValueType ? Activator.CreateInstance(typeOfValue) : null;
		}
	}

	/// <summary>Reads settings from the application's .config file.</summary>
	public static class ConfigFileHelper
	{
		/// <summary>The appSettings value, else the connectionStrings entry of that name, else null.</summary>
		public static string ReadConnectionStringFromConfig(string keyName)
		{
			string strValue = ConfigurationManager.AppSettings[keyName];
			if(strValue == null)
			{
				ConnectionStringSettings oSettings = ConfigurationManager.ConnectionStrings[keyName];
				strValue = (oSettings == null) ? null : oSettings.ConnectionString;
			}
			return strValue;
		}
	}

	/// <summary>Names the entity type a collection property holds (nothing reads it).</summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class TypeContainedAttribute : Attribute
	{
		/// <summary>
		/// The type argument is dropped, unlike the real attribute, which keeps it in a property
		/// that can be read back.
		/// </summary>
		public TypeContainedAttribute(Type typeContainedInCollection)
		{
		}
	}

	/// <summary>Error of the ORM layer.</summary>
	[Serializable]
	public class ORMException : Exception
	{
		public ORMException(string message) : base(message) { }
		public ORMException(string message, Exception innerException) : base(message, innerException) { }
	}

	/// <summary>A query failed in the database; InnerException is the provider's exception (FbException).</summary>
	[Serializable]
	public class ORMQueryExecutionException : ORMException
	{
		public ORMQueryExecutionException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
