/*
 * Drives the wizard end to end through the Wizard helper. Each test opens it on a copy of a sample
 * object file, with chosen lines replaced or dropped, then clicks buttons, sets controls or
 * presses keys. It then asserts page names, control texts, the captions and texts of the windows
 * collected in Boxes, and the properties written to the object. Offline and Scanned reach the
 * order-number page by the offline and online routes. The relay is the copied relay-spa folder,
 * read by the communication stub, or relay-iec61850, served over FTP. Parallel runs are disabled
 * because tests share the clipboard, keyboard focus, port 21 and the Imported folder.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DRAVEVIO.PCM.PCMInterfaces;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ObjectTypeWizard.Tests
{
	/// <summary>
	/// One test for each job, from the example's start through the wizard's own code.
	/// </summary>
	public class JobTests
	{
		/// <summary>
		/// The seven part boxes in order-number order. Pasting REF545BMCAB2ABA fills them with
		/// REF545, B, M, CAB, 2, B, A, so the thirteenth character, the A after the 2, is in none
		/// of them.
		/// </summary>
		private static readonly string[] PartBoxes = { "FeederTerminalTypeTextBox", "SWRevision_TextBox", "FunctionalLevelTextBox", "HWNumberTextBox",
			"AuxiliarVoltageTextBox", "SensorSupportTextBox", "DisplaySupportTextBox" };

		// Where the wizard keeps read files when the host has no data location.
		private static readonly string Imported = Path.Combine(Path.GetDirectoryName(typeof(ObjectTypeWizardMain).Assembly.Location), "FIConPackImportedCID");

		/// <summary>
		/// Reads the boxes in PartBoxes order, so one assertion compares a whole order number part
		/// by part.
		/// </summary>
		private static string[] Parts(Wizard wizard)
		{
			return PartBoxes.Select(wizard.Text).ToArray();
		}

		/// <summary>
		/// In the lines, "name=value" replaces the sample's line of that name and "-name=" removes
		/// it. After the offline radio and one Next, the wizard stands on OrderNumberSelection, as
		/// the offline path test asserts.
		/// </summary>
		private static Wizard Offline(string sample = "ref-spa.txt", params string[] lines)
		{
			Wizard wizard = new Wizard(sample, lines);
			wizard.Get<RadioButton>("OfflineConfigurationRadio").Checked = true;
			wizard.Click("Next >");
			return wizard;
		}

		/// <summary>
		/// Leaves the first page's choice as it is and goes through CommunicationSettings to
		/// OrderNumberSelection, then scans. The scan reads the relay folder's parameters.txt
		/// through the communication stub.
		/// </summary>
		private static void Scanned(Wizard wizard)
		{
			wizard.Click("Next >");
			wizard.Click("Next >");
			wizard.Click("Scan from relay");
		}

		[Fact]
		public void OpensInTheHostWithItsPagesTitleAndRelayPicture()
		{
			using (Wizard wizard = new Wizard())
			{
				Assert.Equal(new[] { "OnlineOffline", "CommunicationSettings", "OrderNumberSelection", "ImportARFile", "MMIFileDownload", "SetupComplete" },
					wizard.Control.WizardPages.Select(p => p.Name));
				Assert.Equal("OnlineOffline", wizard.Page);
				Assert.Equal("Object Type Wizard", wizard.Control.Title);
				// Pixel (32, 32) of the header picture is white while REF.jpg lies beside the test
				// assembly.
				Assert.Equal(Color.White.ToArgb(), ((Bitmap)wizard.Control.Picture).GetPixel(32, 32).ToArgb());
			}
			// With REF.jpg moved away, the wizard must still open and shows a 64 by 32 picture.
			// The finally puts the file back so that later tests still find it.
			string picture = Path.Combine(Path.GetDirectoryName(typeof(JobTests).Assembly.Location), "REF.jpg");
			File.Move(picture, picture + ".hidden");
			try
			{
				using (Wizard wizard = new Wizard())
					Assert.Equal(new Size(64, 32), wizard.Control.Picture.Size);
			}
			finally
			{
				File.Move(picture + ".hidden", picture);
			}
		}

		[Fact]
		public void OnlinePathGoesThroughTheScanAndTheConfigurationReadAndBack()
		{
			using (Wizard wizard = new Wizard())
			{
				wizard.Click("Next >");
				Assert.Equal("CommunicationSettings", wizard.Page);
				// Back is enabled here by the Enter handler of the host's
				// CommunicationConfigWizard page.
				Assert.True(wizard.Button("< Back").Enabled);
				wizard.Click("Next >");
				Assert.Equal("OrderNumberSelection", wizard.Page);
				// Next stays disabled on the order-number page until a scan has filled the number.
				Assert.False(wizard.Button("Next >").Enabled);
				wizard.Click("Scan from relay");
				// After a scan, Next skips ImportARFile and goes to MMIFileDownload.
				wizard.Click("Next >");
				Assert.Equal("MMIFileDownload", wizard.Page);
				wizard.Click("Next >");
				Assert.Equal("SetupComplete", wizard.Page);
				Assert.True(wizard.Button("Finish").Visible);
				Assert.False(wizard.Button("Next >").Visible);
				// Four Back clicks from SetupComplete must retrace the visited pages, skipping
				// ImportARFile, and end on the first page.
				string[] back = new string[4];
				for (int i = 0; i < back.Length; i++)
				{
					wizard.Click("< Back");
					back[i] = wizard.Page;
				}
				Assert.Equal(new[] { "MMIFileDownload", "OrderNumberSelection", "CommunicationSettings", "OnlineOffline" }, back);
			}
		}

		[Fact]
		public void OfflinePathGoesFromTheOrderNumberToCommunicationAndImport()
		{
			using (Wizard wizard = Offline())
			{
				List<string> pages = new List<string> { wizard.Page };
				// Offline, the route runs OrderNumberSelection, CommunicationSettings,
				// ImportARFile, SetupComplete, skipping MMIFileDownload.
				for (int i = 0; i < 3; i++)
				{
					wizard.Click("Next >");
					pages.Add(wizard.Page);
				}
				Assert.Equal(new[] { "OrderNumberSelection", "CommunicationSettings", "ImportARFile", "SetupComplete" }, pages);
			}
		}

		[Fact]
		public void OfflineOrderNumberShowsTheObjectAndKeepsCombosAndBoxesInStep()
		{
			using (Wizard wizard = Offline())
			{
				// The sample object sets the terminal type REF543 and the parts shown, and it
				// keeps Next enabled at once.
				Assert.Equal(new object[] { "REF541", "REF543", "REF545R" }, wizard.Get<ComboBox>("FiederTerminalTypeCombo").Items.Cast<object>());
				Assert.Equal(new[] { "REF543", "A", "M", "BAA", "1", "A", "B" }, Parts(wizard));
				Assert.Equal(new object[] { "A", "B", "C" }, wizard.Get<ComboBox>("SWRevisionCombo").Items.Cast<object>());
				Assert.Equal("80...265 VAC/DC", wizard.Text("AuxiliaryVoltageInfoLabel"));
				Assert.True(wizard.Button("Next >").Enabled);

				// A combo choice writes its code into the box, and a box entry selects the combo
				// item. Lowercase c in the box still selects C.
				wizard.Get<ComboBox>("HWNumberCombo").SelectedIndex = 1;
				Assert.Equal("BAB", wizard.Text("HWNumberTextBox"));
				Assert.Equal("Medium I/O, extended", wizard.Text("HWNumberInfoLabel"));
				wizard.Get<TextBox>("FunctionalLevelTextBox").Text = "c";
				Assert.Equal("C", wizard.Text("FunctionalLevelFunCombo"));
				Assert.Equal("Control functionality", wizard.Text("FunctionalityLevelInfoLabel"));

				// An unknown revision colors the box yellow, shows "invalid" in the combo and
				// disables Next. A valid revision enables Next again.
				wizard.Get<TextBox>("SWRevision_TextBox").Text = "Z";
				Assert.Equal(Color.Yellow, wizard.Get<TextBox>("SWRevision_TextBox").BackColor);
				Assert.Equal("invalid", wizard.Text("SWRevisionCombo"));
				Assert.False(wizard.Button("Next >").Enabled);
				wizard.Get<TextBox>("SWRevision_TextBox").Text = "B";
				Assert.Equal("B: Release 3.5", wizard.Text("SWRevisionInfoLabel"));
				Assert.True(wizard.Button("Next >").Enabled);
			}
			// An object with no data object must not stop the offline move to the order-number
			// page.
			using (Wizard wizard = new Wizard())
			{
				((PCMNavigatorStructureObject)wizard.Nso).Dso = null;
				wizard.Get<RadioButton>("OfflineConfigurationRadio").Checked = true;
				wizard.Click("Next >");
				Assert.Equal("OrderNumberSelection", wizard.Page);
			}
			// With the sample's IEDType line removed, the terminal type combo stays empty.
			using (Wizard wizard = Offline("ref-spa.txt", "-IEDType="))
				Assert.Equal("", wizard.Text("FiederTerminalTypeCombo"));
		}

		[Fact]
		public void PastedOrderNumberFillsEveryPart()
		{
			using (Wizard wizard = Offline())
			{
				wizard.Get<TextBox>("SWRevision_TextBox").Focus();
				Clipboard.SetText("REF545BMCAB2ABA");
				// Keys runs a real message loop, so this paste goes through the text box's key
				// handling and fills every part from the 15-character number.
				wizard.Keys("ctrl+v");
				Assert.Equal(new[] { "REF545", "B", "M", "CAB", "2", "B", "A" }, Parts(wizard));
				Assert.Equal("REF545R", wizard.Text("FiederTerminalTypeCombo"));

				Clipboard.SetText("REF545BM");
				wizard.Keys("shift+Insert");
				// An 8-character paste by shift+Insert is refused, and Boxes holds only that
				// message.
				Assert.Equal(new[] { "Object Type Wizard: The order number must have 15 characters." }, wizard.Boxes);
			}
		}

		[Fact]
		public void ScanFillsAndLocksTheOrderNumberOrReportsTheCommunicationError()
		{
			using (Wizard wizard = new Wizard())
			{
				Scanned(wizard);
				// The scanned number differs from the sample's in its second part, B instead of A.
				// The scanned parts are locked against editing.
				Assert.Equal(new[] { "REF543", "B", "M", "BAA", "1", "A", "B" }, Parts(wizard));
				Assert.False(wizard.Get<TextBox>("HWNumberTextBox").Enabled);
				Assert.False(wizard.Get<ComboBox>("HWNumberCombo").Enabled);
				Assert.True(wizard.Button("Next >").Enabled);
				Assert.Empty(wizard.Boxes);
			}
			using (Wizard wizard = new Wizard())
			{
				// Without 1V6 among the parameters, the stub's parameter job ends with Started
				// instead of Finished. The wizard reports that as a communication error.
				File.WriteAllLines(Path.Combine(wizard.Folder, "relay-spa", "parameters.txt"), new[] { "F=REF543", "EIDENT1=B" });
				Scanned(wizard);
				Assert.Equal(new[] { "Communication error: Communication with the relay failed." }, wizard.Boxes);
			}
		}

		[Fact]
		public void ReadsTheConfigurationThroughTheCommunicationServer()
		{
			using (Wizard wizard = new Wizard())
			{
				Scanned(wizard);
				wizard.Click("Next >");
				wizard.Click("Read configuration");
				// The wizard hands the function blocks and the mimic file to
				// PCMObjectType.ImportConfigurationFromWizard. The stored mimic file has the same
				// bytes as relay file 5.
				Assert.Equal(new[] { "NOC3Low", "CMBWEAR1", "MEAI1", "AR5Func" }, (string[])wizard.Property("FunctionBlocks"));
				Assert.Equal(File.ReadAllBytes(Path.Combine(wizard.Folder, "relay-spa", "5")), File.ReadAllBytes((string)wizard.Property("MimicFile")));
				Assert.Equal("Reading the relay configuration is complete.", wizard.Text("MMIFileDownloadResultLabel_3"));
				Assert.False(wizard.Get<Button>("ReadMMIFileButton").Enabled);
			}
			using (Wizard wizard = new Wizard())
			{
				// An empty data location makes the wizard write mimic.bin into Imported. The
				// folder is deleted afterwards because it lies beside the assembly and outlives
				// the test's temporary folder.
				wizard.SetField("PCMDataLocation", "");
				Scanned(wizard);
				wizard.Click("Next >");
				wizard.Click("Read configuration");
				Assert.Equal(Path.Combine(Imported, "mimic.bin"), wizard.Property("MimicFile"));
				Directory.Delete(Imported, true);
			}
			using (Wizard wizard = new Wizard())
			{
				// With this 1V6 value, the read stops with the unsupported-release message and
				// stores no function blocks.
				File.WriteAllLines(Path.Combine(wizard.Folder, "relay-spa", "parameters.txt"), new[] { "F=REF543", "EIDENT1=B", "1V6=REF543CMBAA1AAB" });
				Scanned(wizard);
				wizard.Click("Next >");
				wizard.Click("Read configuration");
				Assert.Equal(new[] { "Read identification parameters: This relay release is not supported." }, wizard.Boxes);
				Assert.Null(wizard.Property("FunctionBlocks"));
			}
			using (Wizard wizard = new Wizard())
			{
				// Without relay file 25, the stub's file job reports Failed. The failure label
				// shows, and the read button stays enabled for another try.
				File.Delete(Path.Combine(wizard.Folder, "relay-spa", "25"));
				Scanned(wizard);
				wizard.Click("Next >");
				wizard.Click("Read configuration");
				Assert.Equal("Reading the relay configuration failed.", wizard.Text("MMIFileDownloadResultLabel"));
				Assert.True(wizard.Get<Button>("ReadMMIFileButton").Enabled);
			}
		}

		[Fact]
		public void ReadsTheConfigurationOverIec61850ByFtp()
		{
			// Fills the credential dialog and presses OK. Answer passes it only forms that are not
			// message boxes.
			System.Action<Form> login = dialog =>
			{
				dialog.Controls.Find("usernameBox", true)[0].Text = "admin";
				dialog.Controls.Find("passwordBox", true)[0].Text = "secret";
				((Button)dialog.Controls.Find("OKButton", true)[0]).PerformClick();
			};
			using (Wizard wizard = new Wizard("ref-iec61850.txt", "IEDType=REF541"))
			{
				Scanned(wizard);
				wizard.Click("Next >");
				using (new FtpServer(Path.Combine(wizard.Folder, "relay-iec61850"), "admin", "secret"))
					wizard.Click("Read configuration", login);
				// One entry with empty text: the only window shown is the credential dialog,
				// captioned "Authentication failed", and login answers it.
				Assert.Equal(new[] { "Authentication failed: " }, wizard.Boxes);
				Assert.True(File.Exists(Path.Combine(wizard.Folder, "data", "FIConPackImportedCID", "spazc40x.cid")));
				// IEDType ends as REF543, though the test wrote REF541 into the sample.
				Assert.Equal("REF543", wizard.Property("IEDType"));
				Assert.Equal("Reading the relay configuration is complete.", wizard.Text("MMIFileDownloadResultLabel_3"));
			}
			// With no data location the file goes beside the wizard's assembly; replies arrive in pieces.
			using (Wizard wizard = new Wizard("ref-iec61850.txt"))
			{
				wizard.SetField("PCMDataLocation", "");
				Scanned(wizard);
				wizard.Click("Next >");
				// The FTP server listens on 2121, and SplittingRelay takes port 21. Every reply
				// then arrives in two TCP segments, the first of three bytes, and the read must
				// still complete.
				using (new FtpServer(Path.Combine(wizard.Folder, "relay-iec61850"), "admin", "secret", 2121))
				using (new SplittingRelay(2121))
					wizard.Click("Read configuration", login);
				Assert.True(File.Exists(Path.Combine(Imported, "spazc40x.cid")));
				Directory.Delete(Imported, true);
				Assert.Equal("Reading the relay configuration is complete.", wizard.Text("MMIFileDownloadResultLabel_3"));
			}
			// With the sample's IP line removed, the read stops with a message box before any
			// connection.
			using (Wizard wizard = new Wizard("ref-iec61850.txt", "-IP="))
			{
				Scanned(wizard);
				wizard.Click("Next >");
				wizard.Click("Read configuration");
				Assert.Equal(new[] { "Read configuration: The project has no IP address for the relay." }, wizard.Boxes);
			}
		}

		[Fact]
		public void ImportRunsTheImportVerbsAndWritesTheOrderNumber()
		{
			using (Wizard wizard = Offline())
			{
				// Display support set to its first item makes the last character of the written
				// number A, giving REF543AMBAA1AAA.
				wizard.Get<ComboBox>("DisplaySupportCombo").SelectedIndex = 0;
				wizard.Click("Next >");
				wizard.Click("Next >");
				Assert.Equal("Import the CID file or the AR file of the relay.", wizard.Text("ARInfoLabel"));
				// Of the object type's two verbs, the import runs only "Import Configuration". The
				// order number is written at the same time.
				wizard.Click("Import...");
				Assert.Equal(new[] { "Import Configuration" }, ((PCMObjectType)wizard.Nso.PCMObjectType).PerformedVerbs);
				Assert.Equal("REF543AMBAA1AAA", wizard.Property("OrderNumber"));
				Assert.True(wizard.Button("Next >").Enabled);
			}
			using (Wizard wizard = Offline("ref-iec61850.txt"))
			{
				wizard.Click("Next >");
				wizard.Click("Next >");
				// For the IEC 61850 sample, the import page asks only for a CID file.
				Assert.Equal("Import the CID file of the relay.", wizard.Text("ARInfoLabel"));
			}
		}

		[Fact]
		public void FinishWritesTheOrderNumberWithTheMountingPosition()
		{
			using (Wizard wizard = Offline())
			{
				// Sensor support set to its second item changes the next-to-last character, giving
				// REF543AMBAA1ABB on Finish.
				wizard.Get<ComboBox>("SensorSupportCombo").SelectedIndex = 1;
				wizard.Click("Next >");
				wizard.Click("Next >");
				wizard.Click("Next >");
				wizard.Click("Finish");
				Assert.Equal("REF543AMBAA1ABB", wizard.Property("OrderNumber"));
				Assert.Equal(DialogResult.OK, wizard.Form.DialogResult);
			}
		}
	}
}
