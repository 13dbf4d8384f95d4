using System;
using System.Collections;
using System.IO;
using System.Xml;
using System.Xml.XPath;

using DRAVEVIO.PCM.PCMInterfaces;

namespace ObjectTypeWizard
{
	/// <summary>
	/// This is the class for XLM parser which is used in the DNP Configuration Wizard.
	/// </summary>
	public class ChannelXMLParser
	{
		/// <summary>
		/// xml document object of the Channel Configuration File
		/// </summary>
		private XmlDocument m_XMLDoc;

		/// <summary>
		/// Navigates through the nodes of the Channel Configuration File
		/// </summary>
		private XPathNavigator m_XMLNavigator;
		
		/// <summary>
		/// Constructor
		/// </summary>
		public ChannelXMLParser()
		{
		}

		/// <summary>
		/// This function initializes and loads the XMLDocument 
		/// with the Channel Configuration File
		/// </summary>
		/// <param name="xmlPath">full path of the Channel Configuration File</param>
		public void ProcessXML(string xmlPath)
		{
			m_XMLDoc = new XmlDocument();
			m_XMLDoc.XmlResolver = null;
			m_XMLNavigator = m_XMLDoc.CreateNavigator();
			//Load the Channel Configuration File in m_XMLDoc
			try
			{
				m_XMLDoc.Load(xmlPath);
			}
			catch (XmlException)
			{
				// do not throw the user friendly exception here
				// go on
			}			
		}

		/// <summary>
		/// Returns the string(s) given an XPath Query in case of multiple elements with the same tag name.
		/// </summary>
		/// <param name="sXPath">XPath Query</param>
		/// <param name="asStrings">SObtained Value string in case of multiple elements</param>
		public void MakeXPathQuery(string sXPath, out string[] asStrings)
		{
			//Get the Xpath iterator in "iterator"
			XPathNodeIterator iterator = m_XMLNavigator.Select(sXPath);
			
			// Assign the count of index in iterator to "iCount"
			int iCount = iterator.Count;
			if(iCount != 0)
			{
				// Allocate memory for array of strings "asStrings"
				asStrings = new string[iterator.Count];
			
				//Loop to fill all the array elements by the obtained value from each of iterator items
				//iterator.Current.Value gives the current value of the indexed iterator								
				while(iterator.MoveNext())
				{
					asStrings[iterator.CurrentPosition - 1] = iterator.Current.Value;
				}
			}
			else
			{
				asStrings = new string[0];
			}
		}

		/// <summary>
		/// Returns the string given an XPath Query in case of single element query.
		/// </summary>
		/// <param name="sXPath">XPath Query</param>
		/// <param name="sString">Obtained Value string</param>
		public void MakeXPathQuery(string sXPath, out string sString)
		{
			//Get the Xpath iterator in "iterator"
			XPathNodeIterator iterator = m_XMLNavigator.Select(sXPath);
			
			// Assign the count of index in iterator to "iCount"
			int iCount = iterator.Count;
			if(iCount != 0)
			{				
				sString = "";

				// Move to the obtained node
				if(iterator.MoveNext())
				{	
					//iterator.Current.Value gives the current value of the indexed iterator.
					sString = iterator.Current.Value;
				}

			}
			else
			{
				sString = ""; 
			}						
		}

		/// <summary>
		/// This function reads the Channel Mapping data from the configuratiion file
		/// </summary>
		/// <param name="sIED">Current IED name</param>
		/// <param name="sVersion">Current version</param>
		/// <param name="ht">Hashtable in which the read 
		/// Channel Mapping data is stored</param>
		public void ReadChannelMappings(string sIED, string sVersion, ref Hashtable ht)
		{
			/// obtained channels in this string array
			string[] asChannels;

			// obtained literals and indexes in these string arrays
			string[] asPParameter;
			string[] asPName;
			
			//obtained FunctionBlockParameterMappingStructure in this array
			FunctionBlockParameterMappingStructure[] astructFBPMS;
			
			//FuncionBlockParameterMapping values are stored in this object
			FunctionBlockParameterMappingStructure structFBPMS;
			
			//XPath query string
			string sXPath;

			UInt32	uiLoop;
			int		iFBCount;
				
			// read the channels mapping data from ChannelMappings.xml for the IED and version
			sXPath = "//ChannelMappings//IED[@ID='" + sIED + "']//Version[@ID='" + sVersion + "']//Channels/Channel/@ID";

			// read all channel data for the given IED and version
			MakeXPathQuery(sXPath, out asChannels);
		
			// iterate through the channels
			iFBCount = 0;
			for (uiLoop = 0; uiLoop < asChannels.Length;uiLoop++)
			{
				//  get the current <Checkparam> data
				sXPath = "//ChannelMappings/IED[@ID='" + sIED + "']//Version[@ID='" + 
					sVersion + "']//Channels/Channel[@ID='" + asChannels[uiLoop] + 
					"']//FB/@CHECKPARAM";

				MakeXPathQuery(sXPath, out asPParameter);
				
				// get all the attributes of <iedParameters> tags enclosed by the current <CheckParams>
				// for the channel where CHECKPARAM = current  <Checkparam> data
				if(asPParameter.Length > 0)
				{					
					// create an array of structures FunctionBlockParameterMappingStructure
					astructFBPMS = new FunctionBlockParameterMappingStructure[asPParameter.Length];
					
					// add the FB and Identification parameter name data 
					// in the FunctionBlockParameterStructure object for the current
					// <iedParameters>
					for(iFBCount = 0; iFBCount < asPParameter.Length; iFBCount++)
					{
						// create a new FunctionBlockParameterMappingStructure object
						structFBPMS = new FunctionBlockParameterMappingStructure();
			
						// the block at this position among the channel's blocks with a CHECKPARAM, so
						// blocks that share a CHECKPARAM keep their own names
						sXPath = "(//ChannelMappings/IED[@ID='" + sIED + "']//Version[@ID='" + 
							sVersion + "']//Channels/Channel[@ID='" + asChannels[uiLoop] + 
							"']//FB[@CHECKPARAM])[" + (iFBCount + 1) + "]";
							
						MakeXPathQuery(sXPath, out asPName);
	
						// create a FunctionBlockParameterMappingStructure object and 
						// set Function block name and identification parameter of the object
						structFBPMS.FunctionBlockName = asPName[0];
						structFBPMS.IdentificationParameter = asPParameter[iFBCount];
	
						// save the FunctionBlockParameterMappingStructure object in an array 
						astructFBPMS[iFBCount] = structFBPMS;
					}
					//add the structure data to the hashtable with the key as iedParameter
					ht.Add(Convert.ToUInt16(asChannels[uiLoop]),
						astructFBPMS);
				}
				else //if there are not <CheckParams> tags use <CHECKPARAM>
				{
					// get the <iedParameters> for the channel
					// Note: Since there are no CheckParams tags used, iedParameter is STORED in the IDENTIFICATIONPARAMETER
					sXPath = "//ChannelMappings/IED[@ID='" + sIED + "']//Version[@ID='" + 
						sVersion + "']//Channels/Channel[@ID='" + asChannels[uiLoop] + 
						"']//FB";
						
					MakeXPathQuery(sXPath, out asPName);
					
					// create an array of structures FunctionBlockParameterMappingStructure
					astructFBPMS = new FunctionBlockParameterMappingStructure[
						asPName.Length];
					
					// add the FB and Identification parameter name data 
					// in the FunctionBlockParameterStructure object for the current
					// <iedParameters>
					for(iFBCount = 0; iFBCount < asPName.Length;iFBCount++)
					{
						// create a new FunctionBlockParameterMappingStructure object
						structFBPMS = new FunctionBlockParameterMappingStructure();
							
						// create a FunctionBlockParameterMappingStructure object and 
						// set Function block name and identification parameter of the object
						structFBPMS.FunctionBlockName = asPName[iFBCount];
						structFBPMS.IdentificationParameter ="";
	
						// save the FunctionBlockParameterMappingStructure object in an array 
						astructFBPMS[iFBCount] = structFBPMS;
					}
					//add the structure data to the hashtable with the key as iedParameter
					if(asPName.Length > 0)
					{
						ht.Add(Convert.ToUInt16(asChannels[uiLoop]),
							astructFBPMS);
					}
					
				}		

			}
		}
	}
}
