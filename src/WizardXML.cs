/*
 * Loads one XML file and answers XPath queries on it, returning node text as strings. ProcessXML
 * must run first, because every query uses the navigator it creates. That navigator is made before
 * Load, but it sees the loaded content because it walks the same XmlDocument. The Read methods
 * build paths under an IED element whose ID attribute equals the given type. The description
 * readers take IDs found there and look up elements with that ID under Descriptions, returning one
 * description per ID in the same order.
 */
using System;
using System.Xml;
using System.Xml.XPath;
namespace ObjectTypeWizard
{
	/// <summary>
	/// Summary description for WizardXML.
	/// </summary>
	public class WizardXML
	{
		public WizardXML()
		{
		}

		private XmlDocument m_XMLDoc;
		private XPathNavigator m_XMLNavigator;

		/// <summary>
		/// Read XML file in memory
		/// </summary>
		/// <param name="xmlPath">XML file name </param>
		public void ProcessXML(string xmlPath)
		{
			m_XMLDoc = new XmlDocument();
			// With no resolver, the document fetches nothing outside the file while loading.
			m_XMLDoc.XmlResolver = null;
			m_XMLNavigator = m_XMLDoc.CreateNavigator();

			try
			{
				// An XmlException from Load is ignored, and later queries run against whatever the
				// document then holds.
				m_XMLDoc.Load(xmlPath);
			}
			catch(XmlException)
			{
			}
		}


		/// <summary>
		/// Reads different types of columns for Signals tab.
		/// </summary>
		/// <param name="sIED">IED type</param>
		/// <param name="sColumnID">Column type (ID in XML)</param>
		/// <param name="asValues">Returns all column values in array</param>
		public void ReadValues(string sIED, string sColumnID, out string [] asValues)
		{
			string xpathString = "//IED[@ID='" + sIED + "']//" + sColumnID + "/Value";
			this.MakeXPathQuery(xpathString, out asValues);
		}

		public void ReadField(string sIED, string sColumnID, string sFieldID, out string [] asValues)
		{
			string xpathString = "//IED[@ID='" + sIED + "']//" + sColumnID + "/" + sFieldID;
			this.MakeXPathQuery(xpathString, out asValues);
		}

		public void MakeXPathQuery(string sXPath, out string [] asStrings)
		{
			XPathNodeIterator iterator = this.m_XMLNavigator.Select(sXPath);
			// Count walks a clone of the iterator, so MoveNext below still starts before the first
			// node.
			int count = iterator.Count;
			if(count!=0)
			{
				asStrings = new string[iterator.Count];				
				while(iterator.MoveNext())
					asStrings[iterator.CurrentPosition-1] = iterator.Current.Value;
			}
			else
				asStrings = new string[0];			
		}

		/// <summary>
		/// Returns the text of the first matching node, or an empty string when nothing matches.
		/// </summary>
		public void MakeXPathQuery(string sXPath, out string sString)
		{
			XPathNodeIterator iterator = this.m_XMLNavigator.Select(sXPath);
			int count = iterator.Count;
			if(count!=0)
			{
				sString = "";	
				if (iterator.MoveNext())
					sString = iterator.Current.Value;

			}
			else
				sString = "";			
		}

		/// <summary>
		/// Read descriptions for values in column.
		/// </summary>
		/// <param name="sIED">IED type</param>
		/// <param name="sColumnID">Column type</param>
		/// <param name="asDescriptions">Returns the descriptions</param>
		public void ReadDescriptions(string sIED, string sColumnID, out string[] asDescriptions)
		{
			// For a column "Col", this selects //IED[@ID='x']//Col/ColID. Each ID found there is
			// then looked up as //Descriptions//Col[@ID=...].
			string xpathString = "//IED[@ID='" + sIED + "']//" + sColumnID + "/" + sColumnID + "ID";
		
			string [] columnIDs;
			this.MakeXPathQuery(xpathString, out columnIDs);
			asDescriptions = new string[columnIDs.Length];
			for(int i=0; i < columnIDs.Length; i++)
			{
				string newPath = "//Descriptions//" + sColumnID + "[@ID='" + columnIDs[i] + "']";
				// An ID with no description gets an empty string, so the result stays aligned by
				// index with the IDs.
				this.MakeXPathQuery(newPath,out asDescriptions[i]);
			}
		}

		/// <summary>
		/// Reads descriptions for column fields
		/// </summary>
		/// <param name="sIED">IED type</param>
		/// <param name="sColumnID">Column type</param>
		/// <param name="sField">Field type in column</param>
		/// <param name="asDescriptions">Return the descriptions. Same order as in xml file.</param>
		public void ReadDescriptionsForField(string sIED, string sColumnID, string sField, out string[] asDescriptions)
		{
			string xpathString = "//IED[@ID='" + sIED + "']//" + sColumnID + "/" + sField;

			string [] fieldIDs;
			this.MakeXPathQuery(xpathString, out fieldIDs);
			asDescriptions = new string[fieldIDs.Length];
			for(int i=0; i < fieldIDs.Length; i++)
			{
				// The suffix "ID" is cut from the field name: "AUXID" becomes "AUX", "GRIDID" becomes "GRID".
				string newPath = "//Descriptions//" + (sField.EndsWith("ID") ? sField.Substring(0, sField.Length - 2) : sField) + "[@ID='" + fieldIDs[i] + "']";
				this.MakeXPathQuery(newPath,out asDescriptions[i]);
			}
		}

		/// <summary>
		/// Read parameter elements in certain type
		/// </summary>
		/// <param name="sIED">IED type tag</param>
		/// <param name="parameters">Returns all parameter elements in array</param>
		public void ReadParameter(string sIED, out string[] parameters)
		{
			// The single slashes select only direct children of a Parameters element that is
			// itself a direct child of the IED, and each result is that element's full text.
			string xpathString = "//IED[@ID='" + sIED + "']/Parameters/*";
			this.MakeXPathQuery(xpathString, out parameters);
		}

	}
}
