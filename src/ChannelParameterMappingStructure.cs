namespace ObjectTypeWizard
{
	/// <summary>
	/// This is the structure to store Channel Parameter Mapping Details - 
	/// comprising of the channel number and the corresponding identification paramaters 
	/// in the current IED version
	/// </summary>
	public class ChannelParameterMappingStructure
	{
		private ushort channelNumber=0;
		// if there is an identification parameter defined, all function blocks not containing this identification parameter will be ommitted for the given channel
		private string identificationParameters="";

		/// <summary>
		/// default constructor of the structure which sets ChannelNumber to 0 and  
		/// IdentificationParameters to "".
		/// </summary>
		public ChannelParameterMappingStructure()
		{
			channelNumber = 0;
			identificationParameters = "";
		}

		/// <summary>
		/// the ChannelNumber property of the structure; a ushort, like the keys that
		/// ChannelXMLParser.ReadChannelMappings puts into the channel mapping Hashtable
		/// </summary>
		public ushort ChannelNumber
		{
			get 
			{
				return channelNumber;
			}
			set
			{
				channelNumber = value;
			}
		}

		/// <summary>
		/// the IdentificationParameters property of the structure
		/// </summary>
		public string IdentificationParameters
		{
			get 
			{
				return identificationParameters;
			}
			set
			{
				identificationParameters = value;
			}
		}
	}
}
