/*
 * Holds the option lists for each part of a device order code and the index chosen in each, and
 * turns them into a code string or back into indices. SetIdentityStrings must run first to fill
 * the lists. The integer properties then pick one entry per list, and the Get methods and Get read
 * those entries by index, so an index outside its list throws. parse joins the IED type, software
 * revision, functionality level, hardware number, auxiliary voltage, sensor support and display
 * support in that order. GetComboSelectFromString reads the same layout without the IED prefix,
 * and CheckFieldValidity reports whether a text is absent from a list.
 */
using System;
using System.Collections;

namespace ObjectTypeWizard
{
	/// <summary>
	/// Summary description for OrderNumber.
	/// </summary>
	public class OrderNumber
	{
		/// <summary>
		/// Chooses which option list CheckFieldValidity searches; DisplayLanguage has no case
		/// there, so it always yields true.
		/// </summary>
		public enum FieldType
		{			
			IED,
			SWRevision,
			FunctionalLvl,
			HWnumber,
			AuxiliarVoltage,
			DisplaySupport,
			SensorSupport,
			DisplayLanguage
		}

		/// <summary>
		/// Each list holds strings in the order passed to SetIdentityStrings, and the matching int
		/// field below is an index into it.
		/// </summary>
		private System.Collections.ArrayList asHWNumbers = new System.Collections.ArrayList();

		//SW revision
		private System.Collections.ArrayList asSWRevisions = new System.Collections.ArrayList();

		//AuxiliarVoltageRange
		private System.Collections.ArrayList asAuxiliarVoltageRanges = new System.Collections.ArrayList();

		//FunctionalityLevels
		private System.Collections.ArrayList asFunctionalLevelFuns = new System.Collections.ArrayList();

		//IEDTypes
		private System.Collections.ArrayList asIEDTypes = new System.Collections.ArrayList();

		//DisplaysSupports
		private System.Collections.ArrayList asDisplaysSupports = new System.Collections.ArrayList();

		//SensorSupports
		private System.Collections.ArrayList asSensorSupports = new System.Collections.ArrayList();

		//DisplayLanguages
		private System.Collections.ArrayList asDisplayLanguage = new System.Collections.ArrayList();

		// members
		private string orderNumber;
		/// <summary>
		/// Selection indexes, one per list, all starting at 0. The setters accept any int and
		/// nothing checks them against list size, so a negative or too-large index makes the Get
		/// methods and parse throw ArgumentOutOfRangeException.
		/// </summary>
		private int softwareRevision;
		private int functionalityLevel;
		private int hardwareNumber;
		private int auxilaryVoltageRange;
		private int sensorSupport;
		private int displaySupport;
		private int iedType;

		/// <summary>
		/// Constructor
		/// </summary>
		public OrderNumber()
		{
			this.orderNumber = "";
			this.softwareRevision = 0;
			this.functionalityLevel = 0;
			this.auxilaryVoltageRange = 0;
			this.sensorSupport = 0;
			this.displaySupport = 0;
			this.iedType = 0;
			this.hardwareNumber = 0;
		}
		
		/// <summary>
		/// Resets every selection to the first entry and returns new string arrays built from the
		/// lists. The out order differs from SetIdentityStrings: here SW revisions come before HW
		/// numbers.
		/// </summary>
		private void GetIdentityStrings( out string[] asIEDTypes, out string[] asSWRevisions, 
			out string[] asHWNumbers, out string[] asAuxiliarVoltageRanges,
			out string[] asFunctionalLevelFuns, out string[] asDisplaysSupports,
			out string[] asSensorSupports )
		{
			softwareRevision = 0;
			functionalityLevel = 0;
			hardwareNumber = 0;
			auxilaryVoltageRange = 0;
			sensorSupport = 0;
			displaySupport = 0;
			iedType = 0;

			asIEDTypes = (string [])this.asIEDTypes.ToArray(typeof(string));
			asSWRevisions = (string [])this.asSWRevisions.ToArray(typeof(string));
			asHWNumbers = (string [])this.asHWNumbers.ToArray(typeof(string));
			asAuxiliarVoltageRanges = (string [])this.asAuxiliarVoltageRanges.ToArray(typeof(string));
			asFunctionalLevelFuns = (string [])this.asFunctionalLevelFuns.ToArray(typeof(string));
			asDisplaysSupports = (string [])this.asDisplaysSupports.ToArray(typeof(string));
			asSensorSupports = (string [])this.asSensorSupports.ToArray(typeof(string));
		}		

		/// <summary>
		/// Sets identities to order number
		/// </summary>
		public void SetIdentityStrings(string[] _asIEDTypes, string[] _asHWNumbers
			,string[] _asSWRevisions, string[] _asAuxiliarVoltageRanges,
			string[] _asFunctionalLevelFuns, string[] _asDisplaysSupports,
			string[] _asSensorSupports
			)
		{
			// Every list is cleared before it is refilled, so a repeat call replaces the options
			// rather than appending to them. Selections are not reset, so an older index may now
			// be out of range. Arguments come in the order IED, HW, SW, aux, functional, display,
			// sensor. A null array makes AddRange throw after the clearing, leaving that list and
			// those added after it empty.
			asIEDTypes.Clear();
			asAuxiliarVoltageRanges.Clear();
			asFunctionalLevelFuns.Clear();
			asSWRevisions.Clear();
			asHWNumbers.Clear();
			asDisplaysSupports.Clear();
			asSensorSupports.Clear();

			asIEDTypes.AddRange(_asIEDTypes);
			asAuxiliarVoltageRanges.AddRange(_asAuxiliarVoltageRanges);
			asFunctionalLevelFuns.AddRange(_asFunctionalLevelFuns);
			asSWRevisions.AddRange(_asSWRevisions);
			asHWNumbers.AddRange(_asHWNumbers);
			asDisplaysSupports.AddRange(_asDisplaysSupports);
			asSensorSupports.AddRange(_asSensorSupports);
		}

		/// <summary>
		/// Builds and returns the order number
		/// </summary>
		/// <returns>Order number</returns>
		public string Get()
		{
			// The code is rebuilt on every call, so changes to the selection properties always
			// show up; the result is also kept in orderNumber.
			orderNumber = parse();
			return orderNumber;
		}


		/// <summary>
		/// Software revision getter method
		/// <returns>Software revision</returns>
		/// </summary>
		public int SoftwareRevision
		{
			get
			{
				return this.softwareRevision;
			}
			set
			{
				this.softwareRevision = value;
			}
		}

		/// <summary>
		/// Get selected software revision
		/// </summary>
		/// <returns>Returns the selected software revision</returns>
		public string GetSoftwareRevision()
		{
			// All the single-part getters work like this: they index the list with the current
			// selection, and an index outside 0..Count-1 throws.
			return asSWRevisions[softwareRevision].ToString();
		}

		/// <summary>
		/// FunctionalityLevel getter
		/// <returns>Functionaly Level</returns>
		/// </summary>
		public int FunctionalityLevel
		{
			get
			{
				return this.functionalityLevel;
			}
			set
			{
				this.functionalityLevel = value;
			}
		}

		/// <summary>
		/// Get selected Functionality Level
		/// </summary>
		/// <returns>Returns the selected functionality level</returns>
		public string GetFunctionalityLevel()
		{
			return asFunctionalLevelFuns[functionalityLevel].ToString();
		}

		/// <summary>
		/// HardwareNumber getter
		/// <returns>Return hardware numbers</returns>
		/// </summary>
		public int HardwareNumber
		{
			get
			{
				return this.hardwareNumber;
			}
			set
			{
				this.hardwareNumber = value;
			}
		}

		/// <summary>
		/// Get selected Hardaware Number
		/// </summary>
		/// <returns>Returns the selected hardware number</returns>
		public string GetHWNumber()
		{
			return asHWNumbers[hardwareNumber].ToString();
		}

		/// <summary>
		/// Auxilary voltage range getter method.
		/// <returns>Returns auxilary voltage</returns>
		/// </summary>
		public int AuxilaryVoltageRange
		{
			get
			{
				return this.auxilaryVoltageRange;
			}
			set
			{
				this.auxilaryVoltageRange = value;
			}
		}

		/// <summary>
		/// Get Selected Auxiliary Voltage
		/// </summary>
		/// <returns>Returns the selected auxiliary voltage</returns>
		public string GetAuxiliarVoltage()
		{
			return asAuxiliarVoltageRanges[auxilaryVoltageRange].ToString();
		}

		/// <summary>
		/// IED type getter method.
		/// <returns>IED type</returns>
		/// </summary>
		public int IEDType
		{
			get
			{
				return this.iedType;
			}
			set
			{
				this.iedType = value;
			}
		}
		
		/// <summary>
		/// Gets the selected IED type string
		/// </summary>
		/// <returns>Returns the selected IED type string</returns>
		public string GetIEDType()
		{
			return asIEDTypes[iedType].ToString();
		}

		/// <summary>
		/// Display support getter method.
		/// <returns>Display support</returns>
		/// </summary>
		public int DisplaySupport
		{
			get
			{
				return this.displaySupport;
			}
			set
			{
				this.displaySupport = value;
			}
		}

		/// <summary>
		/// Get selected Display Support
		/// </summary>
		/// <returns>Returns the selected display support</returns>
		public string GetDisplaySupport()
		{
			return asDisplaysSupports[displaySupport].ToString();
		}

		/// <summary>
		/// Sensor support getter method
		/// <returns>Sensor support </returns>
		/// </summary>
		public int SensorSupport
		{
			get
			{
				return this.sensorSupport;
			}
			set
			{
				this.sensorSupport = value;
			}
		}

		/// <summary>
		/// Get selected Sensor Support
		/// </summary>
		/// <returns>Returns the selected sensor support</returns>
		public string GetSensorSupport()
		{
			return asSensorSupports[sensorSupport].ToString();
		}

        /// <summary>
		/// Checks if user set field has correct validity
		/// </summary>
		/// <param name="ftype">Filed type</param>
		/// <param name="text">Users input text</param>
		/// <returns>True if correct</returns>
		public bool CheckFieldValidity(FieldType ftype,string text)
		{
			// Returns false as soon as the text equals an entry of the chosen list, using an exact
			// case-sensitive compare, and true otherwise. For example, with SW revisions
			// {"A","B"}, "C" gives true and "A" gives false.
			switch(ftype)
			{
				case FieldType.IED:
					for(int i=0;i<asIEDTypes.Count;i++)
						if(text == asIEDTypes[i].ToString())
							return false;
					break;
				case FieldType.SWRevision:
					for(int i=0;i<asSWRevisions.Count;i++)
						if(text == asSWRevisions[i].ToString())
							return false;
					break;
				case FieldType.HWnumber:

					for(int i=0;i<asHWNumbers.Count;i++)
						if(text == asHWNumbers[i].ToString())
							return false;
					break;
				case FieldType.AuxiliarVoltage:
					for(int i=0;i<asAuxiliarVoltageRanges.Count;i++)
						if(text == asAuxiliarVoltageRanges[i].ToString())
                            return false;
					break;
				case FieldType.FunctionalLvl:
					for(int i=0;i<asFunctionalLevelFuns.Count;i++)
						if(text == asFunctionalLevelFuns[i].ToString())
							return false;
					break;
				case FieldType.DisplaySupport:
					for(int i=0;i<asDisplaysSupports.Count;i++)
						if(text == asDisplaysSupports[i].ToString())
							return false;
					break;
				case FieldType.SensorSupport:
					for(int i=0;i<asSensorSupports.Count;i++)
						if(text == asSensorSupports[i].ToString())
							return false;
					break;
									
			}
			return true;
		}

		/// <summary>
		/// Get order number part 
		/// </summary>
		/// <param name="typedString"></param>
		/// <param name="comboSelect">One of the combo boxes</param>
		public void GetComboSelectFromString(string typedString,
			out int[] comboSelect)
		{
			// There are six slots: SW revision, functional level, HW number, aux voltage, sensor
			// support and display support. A value of -1 marks a part that was not typed or not
			// found.
			comboSelect = new int[6];

			for(int i=0; i< comboSelect.Length ; i++)
			{
				comboSelect[i] = -1;
			}

			// The typed text has no IED prefix: char 0 is SW, 1 is functional level, 2–4 are the
			// HW number, 5 is aux, 6 is sensor and 7 is display, the same order parse uses after
			// the IED type. A part is tried only once the text is long enough to hold it, so a
			// 5-char string fills slots 0–2 and leaves 3–5 at -1. A null string throws
			// NullReferenceException here.
			if(typedString.Length >= 1)
			{
				// A match does not stop the loop, so if a list holds duplicates the last matching
				// index wins.
				for(int i=0; i<this.asSWRevisions.Count; i++)
					if(typedString.Substring(0,1) == this.asSWRevisions[i].ToString())
						comboSelect[0] = i;
			}

			if(typedString.Length >=2)
			{
				for(int i=0; i<this.asFunctionalLevelFuns.Count; i++)
				{
					if(typedString.Substring(1,1) == this.asFunctionalLevelFuns[i].ToString())
						comboSelect[1] = i;
				}
			}
			if(typedString.Length >=5)
			{
				// HW numbers are compared as three-char pieces, so an entry of any other length
				// never matches.
				for(int i=0; i<this.asHWNumbers.Count; i++)
					if(typedString.Substring(2,3) == this.asHWNumbers[i].ToString())
						comboSelect[2] = i;
			}
			if(typedString.Length >=6)
			{
				for(int i=0; i<this.asAuxiliarVoltageRanges.Count; i++)
					if(typedString.Substring(5,1) == this.asAuxiliarVoltageRanges[i].ToString())
						comboSelect[3] = i;
			}
			if(typedString.Length >=7)
			{
				for(int i=0; i<this.asSensorSupports.Count; i++)
					if(typedString.Substring(6,1) == this.asSensorSupports[i].ToString())
						comboSelect[4] = i;
			}
			if(typedString.Length >=8)
			{
				for(int i=0; i<this.asDisplaysSupports.Count; i++)
					if(typedString.Substring(7,1) == this.asDisplaysSupports[i].ToString())
						comboSelect[5] = i;
			}
		}

		

		/// <summary>
		/// Parses the selected identities into order number including also the HW number
		/// </summary>    
		/// <returns>Order number</returns>
		private string parse() 
		{
			string orderNumber = "";
			string iedTypeId = "";

			// If the ID has seven or more chars and 'R' at index 6, it is cut to its first six
			// chars, which also drops anything after the R. Shorter IDs, or IDs with another
			// seventh char, are kept whole.
			iedTypeId = asIEDTypes[iedType].ToString();

			// If the last letter is "R", it comes from FI and has to be
			// removed before parsing

			if (iedTypeId.Length > 6 && iedTypeId.Substring( 6, 1).Equals("R"))
				iedTypeId = iedTypeId.Substring( 0, 6);

			orderNumber = orderNumber + iedTypeId;
			// The parts are joined with no separators. When entries have the lengths
			// GetComboSelectFromString reads, the code is 6+1+1+3+1+1+1 = 14 chars.
			orderNumber = orderNumber + asSWRevisions[softwareRevision];
			orderNumber = orderNumber + asFunctionalLevelFuns[functionalityLevel];
			orderNumber = orderNumber + asHWNumbers[HardwareNumber];
			orderNumber = orderNumber + asAuxiliarVoltageRanges[auxilaryVoltageRange];
			orderNumber = orderNumber + asSensorSupports[sensorSupport];
			orderNumber = orderNumber + asDisplaysSupports[displaySupport];
			return orderNumber;
		}
	}
}
