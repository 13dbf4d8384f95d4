/*
 * Holds one channel record parsed from an MMI file. MMIParser.ReadParameters sets the channel
 * number and identification text, and MMI2ChannelMap uses both to look up and filter function
 * blocks.
 */
using System.Windows.Forms;
using System.Resources;
using DRAVEVIO.PCM.PCMConfigurationWizard;
using DRAVEVIO.PCM.PCMInterfaces;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Menus;
using DRAVEVIO.PCM.Data;




namespace ObjectTypeWizard
{
	public class ChannelParameterMappingStructure
	{
		private string sIdentificationParameters = "";
		private ushort channel = 0;
		public ChannelParameterMappingStructure()
		{
			sIdentificationParameters = "";
			channel = 0;
		}
		public ushort ChannelNumber
		{
			get
			{
				return channel;
			}
			set
			{
				channel = value;
				
			}
		}
		public string IdentificationParameters
		{
			get
			{
				return sIdentificationParameters;
			}
			set
			{
				sIdentificationParameters = value;
			}
		}
	}				
}
