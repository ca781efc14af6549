using System;
using System.IO;
using System.Xml.Serialization;
using System.Data;

namespace RALSAREL.Common.Helpers
{
	/// <summary>
	/// Provides methods for Serializing &amp; Deserializing Objects and Objects to DataTables.
	/// </summary>
	public class Serializer
	{
		/// <summary>
		/// Deserializes the specified object.
		/// </summary>
		/// <param name="XmlText">The XML text.</param>
		/// <param name="ObjectType">Type of the object.</param>
		/// <returns></returns>
		public static object Deserialize(string XmlText, Type ObjectType)
		{
			StringReader sr = new StringReader(XmlText);
			// Passing an empty default namespace means the root element is matched without a
			// namespace.
			XmlSerializer xs = new XmlSerializer(ObjectType, "");
			return xs.Deserialize(sr);
		}

		
		/// <summary>
		/// Deserializes the specified XML text.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="XmlText">The XML text.</param>
		/// <returns></returns>
		public static T Deserialize<T>(string XmlText)
		{
			// A null input gives default(T), which is null for reference types and zero or false
			// for value types, instead of an exception.
			if (XmlText == null)
				return default(T);

			StringReader sr = new StringReader(XmlText);
			XmlSerializer xs = new XmlSerializer(typeof(T), "");
			return (T)xs.Deserialize(sr);
		}
		/// <summary>
		/// Deserializes the specified XML text.
		/// </summary>
		/// <param name="XmlText">The XML text.</param>
		/// <param name="ObjectType">Type of the object.</param>
		/// <returns></returns>
		public static object Deserialize(StringReader XmlText, Type ObjectType)
		{
			XmlSerializer xs = new XmlSerializer(ObjectType, "");
			return xs.Deserialize(XmlText);
		}

		/// <summary>
		/// Serializes the specified object.
		/// </summary>
		/// <param name="Source">The object to serialize.</param>
		/// <returns></returns>
		public static string Serialize(Object Source)
		{
			// The TorbaStringWriter type decides the encoding declared in the XML header, so
			// replacing it with a plain StringWriter can change that header.
			TorbaStringWriter sw = new TorbaStringWriter();
			XmlSerializer xs = new XmlSerializer(Source.GetType());
			xs.Serialize(sw, Source);
			return (sw.ToString());
		}

		/// <summary>
		/// Converts the DataTable to the string representation of the XML.
		/// </summary>
		/// <param name="table">The table.</param>
		/// <returns></returns>
		public static string SerializeDataTable(DataTable table)
		{
			if (table == null)
				return null;

			using (StringWriter sw = new StringWriter())
			{
				using (System.Xml.XmlTextWriter xtw = new System.Xml.XmlTextWriter(sw))
				{
					// The table is renamed to "MyTable" before writing, which changes the caller's
					// table object as well as the element names in the output.
					table.TableName = "MyTable";
					xtw.Formatting = System.Xml.Formatting.Indented;

					xtw.WriteStartDocument();
					xtw.WriteStartElement("data");
					table.WriteXml(xtw);
					xtw.WriteEndElement();
					xtw.WriteEndDocument();

					xtw.Flush();
					xtw.Close();

					sw.Flush();
					return sw.ToString();
				}
			}
		}

		/// <summary>
		/// Converts the string representation of the XML to a DataTable.
		/// </summary>
		/// <param name="xmlText">The XML text.</param>
		/// <returns></returns>
		public static DataTable DeserializeDataTable(string xmlText)
		{
			if (xmlText == null)
				return null;

			using (StringReader sr = new StringReader(xmlText))
			{
				using (System.Xml.XmlTextReader xr = new System.Xml.XmlTextReader(sr))
				{
					// DTDs are refused and no resolver is set, so a document type declaration or
					// an external entity in the input makes ReadXml fail instead of being loaded.
					xr.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
					xr.XmlResolver = null;

					DataSet ds = new DataSet();
					ds.ReadXml(xr);

					// If the XML held several tables, only the first is returned; if it held none,
					// null is returned.
					return ds.Tables.Count > 0 ? ds.Tables[0] : null;
				}
			}
		}
	}
}
