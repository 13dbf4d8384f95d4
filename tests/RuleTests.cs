/*
 * Tests wizard rules through public calls: building, checking and parsing order numbers, lining up
 * XML descriptions with column IDs, mapping MMI parameter text to channels and blocks, and which
 * pages the wizard steps through. The XML tests write a temporary file, load it and delete it
 * before asserting. One channel test reads a shared mapping file two directories above the test
 * assembly. The page test drives a real Wizard with a stub that supplies no communication pages.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Crownwood.DotNetMagic.Controls;
using DRAVEVIO.PCM.PCMConfigurationWizard;
using DRAVEVIO.PCM.PCMInterfaces;
using Xunit;

namespace ObjectTypeWizard.Tests
{
	/// <summary>
	/// The rules that the jobs rest on.
	/// </summary>
	public class RuleTests
	{
		/// <summary>
		/// Each test gets a fresh order number with a six-letter and a seven-letter IED type and
		/// two choices for every other part, so indexes set in one test never carry into another.
		/// </summary>
		private static OrderNumber REFOrderNumber()
		{
			OrderNumber number = new OrderNumber();
			number.SetIdentityStrings(new[] { "REF543", "REF545R" }, new[] { "BAA", "CAB" }, new[] { "A", "B" }, new[] { "1", "2" },
				new[] { "B", "M" }, new[] { "A", "B" }, new[] { "A", "B" });
			return number;
		}

		[Fact]
		public void OrderNumberDropsTheROfASevenLetterTypeAndChecksItsParts()
		{
			OrderNumber number = REFOrderNumber();
			number.IEDType = 1;
			number.SoftwareRevision = 1;
			number.FunctionalityLevel = 1;
			number.HardwareNumber = 1;
			number.AuxilaryVoltageRange = 1;
			number.DisplaySupport = 1;
			// With every index at 1, the seven-letter type REF545R appears as REF545 in the
			// assembled text.
			Assert.Equal("REF545BMCAB2AB", number.Get());
			number.IEDType = 0;
			// Switching IEDType to 0 changes only the type prefix.
			Assert.Equal("REF543BMCAB2AB", number.Get());

			// As asserted, uppercase CAB is rejected as a hardware number while lowercase cab is
			// accepted.
			Assert.False(number.CheckFieldValidity(OrderNumber.FieldType.HWnumber, "CAB"));
			Assert.True(number.CheckFieldValidity(OrderNumber.FieldType.HWnumber, "cab"));
			Assert.True(number.CheckFieldValidity(OrderNumber.FieldType.DisplayLanguage, "A"));
		}

		[Fact]
		public void OrderNumberSelectsOnlyThePartsThatShortTextHolds()
		{
			int[] selection;
			// Four letters fill only the first two selections; parts the text does not reach stay
			// at -1 rather than 0.
			REFOrderNumber().GetComboSelectFromString("BMCA", out selection);
			Assert.Equal(new[] { 1, 1, -1, -1, -1, -1 }, selection);
			REFOrderNumber().GetComboSelectFromString("BMCAB2BA", out selection);
			Assert.Equal(new[] { 1, 1, 1, 1, 1, 0 }, selection);
		}

		[Fact]
		public void WizardXMLAlignsDescriptionsWithTheirIDsAndTrimsFieldIDs()
		{
			string file = Path.GetTempFileName();
			File.WriteAllText(file, "<Root><IED ID='X'><Col><Value>a</Value><ColID>1</ColID><AUXID>7</AUXID><GRIDID>8</GRIDID></Col>"
				+ "<Col><Value>b</Value><ColID>2</ColID></Col><Col><Value>c</Value><ColID>3</ColID></Col></IED>"
				+ "<Descriptions><Col ID='1'>one</Col><Col ID='3'>three</Col><AUX ID='7'>aux</AUX><GR ID='8'>gr</GR><GRID ID='8'>grid</GRID></Descriptions></Root>");
			WizardXML xml = new WizardXML();
			xml.ProcessXML(file);
			File.Delete(file);
			string[] descriptions;
			xml.ReadDescriptions("X", "Col", out descriptions);
			// ColID 2 has no description, so its slot holds an empty string and the array stays
			// aligned with the three columns.
			Assert.Equal(new[] { "one", "", "three" }, descriptions);
			xml.ReadDescriptionsForField("X", "Col", "AUXID", out descriptions);
			Assert.Equal(new[] { "aux" }, descriptions);
			// GRIDID is matched to the GRID element, not to the GR element that shares ID 8.
			xml.ReadDescriptionsForField("X", "Col", "GRIDID", out descriptions);
			Assert.Equal(new[] { "grid" }, descriptions);
		}

		[Fact]
		public void ChannelMappingKeepsChannelsAbove28FiltersByCheckParamAndNamesABlockOnce()
		{
			ChannelParameterMappingStructure[] channels;
			// Fifty-one filler characters come before the channel text; channel 28 is dropped
			// while 30, 31 and 32 are kept.
			MMIParser.ReadParameters(new string('x', 51) + "030NOC3F028NOC3F031F032", out channels);
			Assert.Equal(new ushort[] { 30, 31, 32 }, channels.Select(c => c.ChannelNumber));

			MMI2ChannelMap map = new MMI2ChannelMap();
			map.ProcessChannelMapFile(Path.Combine(Path.GetDirectoryName(typeof(RuleTests).Assembly.Location), "..", "..", "FI IED Common", "Configuration Wizard", "ChannelNumbers.xml"), "REF", "3.0");
			string[] blocks;
			map.GetChannelBlockMappings(channels, out blocks);
			// The expected names depend on the shared ChannelNumbers.xml entry for REF version
			// 3.0.
			Assert.Equal(new[] { "NOC3Low", "CMBWEAR1", "MEAI1", "MEAO1" }, blocks);

			string file = Path.GetTempFileName();
			File.WriteAllText(file, "<ChannelMappings><IED ID='X'><Version ID='1'><Channels><Channel ID='30'>"
				+ "<FB CHECKPARAM='P'>A</FB><FB CHECKPARAM='Q'>B</FB><FB CHECKPARAM='P'>C</FB></Channel></Channels></Version></IED></ChannelMappings>");
			map = new MMI2ChannelMap();
			map.ProcessChannelMapFile(file, "X", "1");
			File.Delete(file);
			MMIParser.ReadParameters(new string('x', 51) + "030P", out channels);
			map.GetChannelBlockMappings(channels, out blocks);
			// Channel 30 with parameter P yields only the blocks whose CHECKPARAM is P, in
			// document order, so B is skipped.
			Assert.Equal(new[] { "A", "C" }, blocks);
		}

		private class NoCommunicationPages : IPCMConfigurationWizard
		{
			public WizardPage[] GetWizardPages()
			{
				return new WizardPage[0];
			}

			public void SetWizardControl(IPCMConfigurationWizardControl wizardControl)
			{
			}

			public void SetTargetObject(IPCMNavigatorStructureObject nso)
			{
			}
		}

		private static List<string> Walk(bool offline)
		{
			using (Wizard wizard = new Wizard())
			{
				wizard.SetField("communicationWizard", new NoCommunicationPages());
				// Called after the stub is installed, so the page list is built with it in place.
				wizard.Form.GetWizardPages();
				wizard.Get<System.Windows.Forms.RadioButton>("OfflineConfigurationRadio").Checked = offline;
				List<string> pages = new List<string>();
				for (int i = 0; i < 3; i++)
				{
					wizard.Click("Next >");
					if (wizard.Page == "OrderNumberSelection" && !offline)
						wizard.Click("Scan from relay");
					pages.Add(wizard.Page);
				}
				// The final Back shows which page comes before SetupComplete on the chosen path.
				wizard.Click("< Back");
				pages.Add(wizard.Page);
				return pages;
			}
		}

		[Fact]
		public void PageOffsetsSkipTheOtherPathsPagesWithoutCommunicationPages()
		{
			Assert.Equal(new[] { "OrderNumberSelection", "MMIFileDownload", "SetupComplete", "MMIFileDownload" }, Walk(false));
			Assert.Equal(new[] { "OrderNumberSelection", "ImportARFile", "SetupComplete", "ImportARFile" }, Walk(true));
		}
	}
}
