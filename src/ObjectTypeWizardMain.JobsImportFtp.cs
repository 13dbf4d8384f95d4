/*
 * Fills a wizard page's order-number fields from clipboard text, imports configuration files into
 * the navigator object held in nso, shows a relay picture, and downloads files through a small FTP
 * client built on raw sockets. Device jobs report back through pairs of callbacks that store a
 * status in shared fields and then signal mre. In each pair, success arrives through one callback
 * and failure through the other. The FTP code keeps the control socket, the data socket, the last
 * reply text and its numeric code in fields, so every command must be followed by a check of
 * retValue before the next one is sent. The helper classes at the end turn an MMI file into
 * channel records and map those channels to function block names.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DRAVEVIO.PCM.PCMConfigurationWizard;
using DRAVEVIO.PCM.PCMInterfaces;
using DRAVEVIO.PCM.PCMInterfaces.Communication;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Forms;
using System.Resources;
using System.Reflection;
using System.IO;
using System.Collections.Generic;
using System.Text;
using DRAVEVIO.PCM.Data;
using DRAVEVIO.PCM.Data.EnumTypes;
using DRAVEVIO.PCM.Communication;
using DRAVEVIO.PCM.Utility.Logging;
using DRAVEVIO.PCM.Utility.Exceptions;
using System.CodeDom.Compiler;
using System.Net;
using System.Net.Sockets;


namespace ObjectTypeWizard
{
	public partial class ObjectTypeWizardMain : Crownwood.DotNetMagic.Forms.WizardDialog, IPCMConfigurationWizard, IDisposable
	{
		#region FTP Peer-to-Peer transfer 

		//bytes in blocks of 512
		private static int BLOCK_SIZE = 512;

		#endregion

		#region Private variables
		/// <summary>
		/// Shared by every instance. Each GetString call looks up a text by key in the embedded UI
		/// text resource, so the labels, message boxes and tool messages below follow the current
		/// UI culture.
		/// </summary>
		private static ResourceManager resourceManager = new ResourceManager("ObjectTypeWizard.Dyn_WizardUITexts", Assembly.GetExecutingAssembly());
		#endregion

		#region File Job Status Event

		/// <summary>
		/// Sets the event for the file reading job
		/// </summary>
		/// <param name="status"></param>
		private void FileStatusEvent(FileJobStatus status)
		{
			// Drives a four-frame text spinner on the second download label for each in-progress
			// report. progressState cycles 0, 1, 2, 3 and back to 0, appending -, \, | and / in
			// turn. An out-of-range value is reset to 0 without changing the text. Update()
			// repaints the label immediately rather than waiting for the message loop.
			if (status == FileJobStatus.JobInProgress)
			{
				switch (progressState)
				{
					case 0:
						this.MMIFileDownloadResultLabel_2.Text = resourceManager.GetString("fbDownload") + " -";
						progressState = 1;
						break;
					case 1:
						this.MMIFileDownloadResultLabel_2.Text = resourceManager.GetString("fbDownload") + " \\";
						progressState = 2;
						break;
					case 2:
						this.MMIFileDownloadResultLabel_2.Text = resourceManager.GetString("fbDownload") + " |";
						progressState = 3;
						break;
					case 3:
						this.MMIFileDownloadResultLabel_2.Text = resourceManager.GetString("fbDownload") + " /";
						progressState = 0;
						break;
					default:
						progressState = 0;
						break;
				}
				this.MMIFileDownloadResultLabel_2.Update();
			}
			// Success is reported here and failure through MIMICFileJobReadyEvent, so either
			// outcome stores fileJobStatus and then signals mre. The status is written before Set,
			// so whoever is released by the signal sees it.
			if (status == FileJobStatus.JobOK)
			{
				fileJobStatus = status;
				mre.Set();
			}
		}


		/// <summary>
		/// Reads the job data from the file job
		/// </summary>
		/// <param name="status"></param>
		/// <param name="description"></param>
		private void MIMICFileJobReadyEvent(FileJobStatus status, PCMFileDescription description)
		{
			// Only non-OK results are taken here, with the job description kept in fileJobDesc. An
			// OK result is left to the status handlers, so mre is not signalled from both
			// handlers.
			if (status != FileJobStatus.JobOK)
			{
				fileJobStatus = status;
				fileJobDesc   = description;
				mre.Set();
			}
		}

		/// <summary>
		/// Checks the status of the file events
		/// </summary>
		/// <param name="status"></param>
		private void MIMICFileStatusEvent(FileJobStatus status)
		{
			// Same spinner as FileStatusEvent, but on the first download label with the mimic
			// download text. It advances the same progressState field, so the frame sequence
			// carries on across both handlers.
			if (status == FileJobStatus.JobInProgress)
			{
				switch (progressState)
				{
					case 0:
						this.MMIFileDownloadResultLabel.Text = resourceManager.GetString("mimicDownload") + " -";
						progressState = 1;
						break;
					case 1:
						this.MMIFileDownloadResultLabel.Text = resourceManager.GetString("mimicDownload") + " \\";
						progressState = 2;
						break;
					case 2:
						this.MMIFileDownloadResultLabel.Text = resourceManager.GetString("mimicDownload") + " |";
						progressState = 3;
						break;
					case 3:
						this.MMIFileDownloadResultLabel.Text = resourceManager.GetString("mimicDownload") + " /";
						progressState = 0;
						break;
					default:
						progressState = 0;
						break;
				}
				this.MMIFileDownloadResultLabel.Update();
			}
			if (status == FileJobStatus.JobOK)
			{
				fileJobStatus = status;
				mre.Set();
			}
		}


		#endregion

		#region Parameter Job Status
		/// <summary>
		/// This function handles the ParameterJobReadyEvent raised when
		/// the Parameter Job completes succesfully
		/// </summary>
		/// <param name="status"></param>
		/// <param name="description"></param>
		private void ParameterJobReadyEvent(ParameterJobStatus status, PCMParameterDescription[] description)
		{	
			// Mirrors the file job pair. A result other than Done is stored with its descriptions
			// and mre is signalled, while Done is handled by ParameterStatusEvent.
			if( status != ParameterJobStatus.Done )
			{
				jobStatus = status;
				jobDesc   = description;
				mre.Set();
			}
		}
		/// <summary>
		/// This function handles the ParameterStatusEvent raised when
		/// the Parameter Job has some progress regarding the completion of
		/// the job
		/// </summary>
		/// <param name="status"></param>
		/// <param name="description"></param>
		/// <param name="count"></param>
		/// <param name="totalCount"></param>
		private void ParameterStatusEvent(ParameterJobStatus status, PCMParameterDescription[] description, int count, int totalCount)
		{
			// Progress reports with any other status are ignored, along with count and totalCount.
			// Only the final Done report stores the parameter descriptions in jobDesc and releases
			// mre.
			if( status == ParameterJobStatus.Done )
			{
				jobStatus = status;
				jobDesc   = description;
				mre.Set();
			}
		}
		#endregion
		
		#region Communication
		// Fetching order number of an IED to fill in to the "Order Number of Configuration and type of IED" textbox
		private void ScanOrderNumberButton_Click(object sender, System.EventArgs e)
		{
			// The wait cursor wraps the device read. Afterwards the MMI read button is enabled and
			// its result label cleared unconditionally, whatever the read found.
			this.SetWaitCursor( true );
			// Fetch the IED configuration info
			ReadIEDIdentificationParameters();

			this.SetWaitCursor( false );
			// enable Read MMI file button
			this.ReadMMIFileButton.Enabled = true;
			this.MMIFileDownloadResultLabel.Text = "";  // reset result.
		}
		#endregion
		#region Communication with the unit
		private void ReadMMIFileButton_Click(object sender, System.EventArgs e)
		{
			// Writes the current IEDType value back onto the same property before the MMI read.
			// The property is only touched when the data object exists and has it.
			if( nso.Dso != null && nso.Dso.HasProperty("IEDType"))
				nso.Dso.SetPropertyValue("IEDType", nso.Dso.GetPropertyValue("IEDType") );
			this.SetWaitCursor( true );
			ReadMMIFileFromIED();
			this.SetWaitCursor( false );
		}
		#endregion
		#region Import AR

		// Import the configuration file (.ProCon) from the unit using the AR tool.
		private void ImportAR_Click(object sender, System.EventArgs e)
		{
			// Collects the verbs the object type offers for nso, an empty collection when it has
			// no type. It then re-assigns IEDType, sets the order number, and clicks every verb
			// whose text starts with Import.
			DRAVEVIO.PCM.PCMInterfaces.PCMVerbCollection verbs = new DRAVEVIO.PCM.PCMInterfaces.PCMVerbCollection();
			DRAVEVIO.PCM.PCMInterfaces.IPCMNavigator navigator = nso.Kernel.Navigator;
			System.Guid nsoGuid = nso.GuidValue;
			if( nso.PCMObjectType != null ) verbs = nso.PCMObjectType.GetVerbs(nso);

			if( nso.Dso != null && nso.Dso.HasProperty("IEDType"))
				nso.Dso.SetPropertyValue("IEDType", nso.Dso.GetPropertyValue("IEDType") );

			SetObjectsOrderNumber();

			for( int i = 0 ; i < verbs.Count ; i++ )
			{
				if( verbs[i].Text.StartsWith("Import") ) verbs[i].PerformClick( nso );

			}
			// The object is fetched again by the GUID saved before the verbs ran, so nso refers to
			// what the navigator holds after the import. The Next button is then enabled
			// regardless of the import result.
			nso = navigator.GetStructure( DataStructureType.Structure).GetObject( nsoGuid );
			parentWizard.EnableNextButton = Status.Enabled;
		}
		#endregion
		
		#region Change Online/Offline
		private void OnlineConfigurationRadio_CheckedChanged(object sender, System.EventArgs e)
		{
			// CheckedChanged fires on both checking and unchecking, so the new Checked state is
			// forwarded rather than assumed true.
			ChangeOnlineOffline( ((RadioButton)sender).Checked);
		}
		#endregion

		#region Paste event
		private void OrderNumberPasteEvent()
		{
			// The fields are cleared first, so they stay empty when the clipboard holds no text or
			// the number is rejected. Non-text data returns silently, while text of the wrong
			// length gets an error box.
			this.ClearOrderNumberTextFields();

			IDataObject data = Clipboard.GetDataObject( );
			string sTempText = "";

			if( data.GetDataPresent( DataFormats.StringFormat) )
			    sTempText = (string)data.GetData( DataFormats.StringFormat);
			else  return;
			
			if(sTempText.Length == 15)
			{
				// Example: TTTTTTSF123VMED becomes TTTTTTSF123VED. Index 6 is then the software
				// revision S, 7 the functional level F, 8 to 10 the hardware number 123, 11 the
				// auxiliary voltage V, 12 sensor support E and 13 display support D.
				sTempText = sTempText.Remove(12, 1);  // remove mounting position before further handling.

				// The clipboard is emptied only after a number of the right length has been read
				// from it.
				Clipboard.SetDataObject("");
				if ( sTempText[6] == 'R')
				{
				}
				else
				{
					string[] HWNumberArray = new string[0];
					bool bHWNumberDigit3Exists = false;
					// The hardware numbers listed for the type code made of the first six
					// characters plus R decide which code is used. If characters 8 to 10 appear in
					// that list, the R form is chosen; otherwise the plain six-character code is
					// used. With 123 listed under TTTTTTR, the type becomes TTTTTTR.
					wizardXML.ReadValues(sTempText.Substring(0,6)+"R", "HWNumber", out HWNumberArray);
					ArrayList HWNumbersSupported = new ArrayList(HWNumberArray);
					
					if(HWNumbersSupported.Contains(sTempText.Substring(8,3))) bHWNumberDigit3Exists = true;
					else bHWNumberDigit3Exists = false;

					if(bHWNumberDigit3Exists)
					{
						// The combo index is only set when the combo holds exactly as many items
						// as asIEDTypes, because j indexes asIEDTypes and is used directly as the
						// combo index. A type that is not found leaves the selection unchanged.
						if(FiederTerminalTypeCombo.Items.Count == this.asIEDTypes.Count)
							for(int j = 0 ; j < this.asIEDTypes.Count; j++ )
							if(sTempText.Substring(0,6)+"R" == (string)this.asIEDTypes[j])
						{
							this.FiederTerminalTypeCombo.SelectedIndex = j;
							break;
						}
						this.FeederTerminalTypeTextBox.Text = sTempText.Substring(0,6)+"R";
					}
					else
					{
						if(FiederTerminalTypeCombo.Items.Count == this.asIEDTypes.Count)
							for(int j = 0 ; j < this.asIEDTypes.Count; j++ )
							if(sTempText.Substring(0,6) == (string)this.asIEDTypes[j])
						{
							this.FiederTerminalTypeCombo.SelectedIndex = j;
							break;
						}
						this.FeederTerminalTypeTextBox.Text = sTempText.Substring(0,6);
					}

					// Each box gets focus before its text is set, one after another in this order,
					// so DisplaySupportTextBox, set last, keeps the focus.
					this.SWRevision_TextBox.Focus();
					this.SWRevision_TextBox.Text = sTempText[6].ToString();
					this.FunctionalLevelTextBox.Focus();
					this.FunctionalLevelTextBox.Text = sTempText[7].ToString();
					this.HWNumberTextBox.Focus();
					this.HWNumberTextBox.Text = sTempText.Substring(8,3);
					this.AuxiliarVoltageTextBox.Focus();
					this.AuxiliarVoltageTextBox.Text = sTempText[11].ToString();
					this.SensorSupportTextBox.Focus();
					this.SensorSupportTextBox.Text = sTempText[12].ToString();
					this.DisplaySupportTextBox.Focus();
					this.DisplaySupportTextBox.Text = sTempText[13].ToString();
				} 
			}
			else MessageBox.Show(this,resourceManager.GetString("invalidNumber"), resourceManager.GetString("objectTypeWizard"),
                MessageBoxButtons.OK, MessageBoxIcon.Error);

		}


		#endregion
		
		private void SetWizardRelayImage()
		{
			try
			{
				string sTypeID = "";
				// The picture id is the first three characters of the object type name. When the
				// name has at most two characters, it comes from the typed feeder terminal type
				// instead. The image is the id plus .jpg in ConnectivityPackagePath, shrunk to a
				// 64 by 64 thumbnail.
				if(this.nso.PCMObjectType.Name.Length>2)
					sTypeID = this.nso.PCMObjectType.Name.Substring(0,3);
				else
					sTypeID = this.FeederTerminalTypeTextBox.Text.Substring(0,3);
				System.Drawing.Image wizardImage = Image.FromFile(System.IO.Path.Combine(ConnectivityPackagePath, sTypeID + ".jpg"));
				System.Drawing.Size oldSize = this.parentWizard.Picture.Size;
				this.parentWizard.Picture = wizardImage.GetThumbnailImage(64, 64, null, IntPtr.Zero);
				wizardImage.Dispose();
			}
			catch (FileNotFoundException)
			{
				// Only a missing image file falls back to the logo; other load errors propagate to
				// the caller.
				SetDRAVEVIOLogo();
			}
		}

		private void SetDRAVEVIOLogo()
		{
			string pattern = System.IO.Path.DirectorySeparatorChar.ToString();
			char[] split = pattern.ToCharArray();

			// Splitting on the directory separator and rejoining all but the last two segments walks
			// two levels up: C:\A\B\C gives C:\A, and the fixed logo path below is appended to that.
			string[] splitpath = ConnectivityPackagePath.Split(split);
			string path = "" ;
			if(splitpath.Length > 0)
				path = String.Join(pattern, splitpath, 0, splitpath.Length - 2);
			

			try
			{
				System.Drawing.Image wizardImage = Image.FromFile(
					System.IO.Path.Combine(path, "FI IED Common", "Configuration Wizard", "dravevio_logo.gif"));
				// The logo is scaled to 64 by 32, not square. A missing logo is reported in a
				// message box, and the picture is left as it was.
				this.parentWizard.Picture = wizardImage.GetThumbnailImage(64, 32, null, IntPtr.Zero);
				wizardImage.Dispose();
			}
			catch(FileNotFoundException ex)
			{
				MessageBox.Show(ex.Message, resourceManager.GetString("fileNotFound") );
			}							
		}

		
		/// <summary>
		/// sets the cursors to wait cursor while operation is ongoing.
		/// </summary>
		/// <param name="doWait"></param>
		private void SetWaitCursor(bool doWait)
		{
			if(doWait)
				Cursor.Current = Cursors.WaitCursor;
			else
				Cursor.Current = Cursors.Default;
		}

		#region Import Functions
		/// <summary>
		/// Helper function directly accessible from the import button. It determines
		/// the manner by which a file should be imported into the system
		/// </summary>
		/// <param name="sclFileName"></param>
		/// <returns></returns>
		private bool ImportFile(string sclFileName)
		{
			//In integrated mode, we cannot be use ISCLImport interface
			bool bReturn = true;
			// Returns true when the import ran without a caught failure. A System structure object
			// is imported through the SCLImport tool. A Structure object first goes through a
			// late-bound SCLHandler call with update options, and uses the typed IPCMSCLHandler
			// interface only if building that call throws. Any other structure type skips the
			// import and goes straight to the final check. Failure paths re-fetch nso by GUID and
			// report through a tool message or the output window.
			bool bSclHandlerCallSucceeded = false;
			System.Guid nsoGUID;
			IPCMKernel kernel = null;

			if(this.nso.Dso == null) 
			{
				new PCMToolMessage(resourceManager.GetString("incompleteNso"),Category.Failure);
				return false; 
			}
			
			// GUID, kernel and structure type are saved first, so nso can be looked up again after
			// the import whatever happens to the current reference.
			nsoGUID = this.nso.GuidValue;
			kernel = this.nso.Kernel;
			DataStructureType structureType =  this.nso.StructureType;
			
			if(this.nso.StructureType == DataStructureType.System)
			{
				// Will never go here, since this tool is intended for FI relays.
				// Only for reference, if this will be used for a project of other types of IEDs.
				if(this.nso.Kernel == null) 
				{
					new PCMToolMessage(resourceManager.GetString("incompleteNso"),Category.Failure);
					return false; 
				}
				ISCLImport iSclImport = (ISCLImport) this.nso.Kernel.GetToolDescriptorInstance ( "SCLImport" ) ;
				if( iSclImport == null ) 
				{	
					this.nso.Kernel.Navigator.OutputWindow.AddPane().OutputText( resourceManager.GetString("sclImportError") , OutputIcon.Error );
					return false;
				}
				try
				{
					iSclImport.Import(sclFileName, this.nso.Caption, this.nso);
				}
				catch
				{
					this.nso = kernel.Navigator.GetStructure(structureType).GetObject(nsoGUID) ;
					new PCMToolMessage(resourceManager.GetString("errorImporting") , Category.ApplicationError);
					bReturn = false;
				}
			}
			else if(this.nso.StructureType == DataStructureType.Structure)
			{
				if(this.nso.Kernel == null) 
				{
					new PCMToolMessage( resourceManager.GetString("incompleteNso") , Category.Failure);
					return false; 
				}
					// For modified Structure tool try the option for updating a modified ied/structure and in the event of a failure 
					// revert to the functionality with the SCLHandler
				try
				{
					object options = null;
					object oUpdate = null;
					object oDontImportUnknownEnum = null;
					object oTechKeyDesignationUseSCLNames = null;
					object oSclHandler = null;

					// Everything from here to the options object is resolved by name at run time.
					// A missing assembly, type or enum field throws and lands in the outer catch,
					// which switches to the typed interface path.
					Assembly commSCLHandlerCommonAssembly = Assembly.LoadWithPartialName( "DRAVEVIO.PCM.SCLHandlerCommon" );
					Type importTypeEnum = commSCLHandlerCommonAssembly.GetType("DRAVEVIO.PCM.SCLHandlerCommon.enumImportType");
					Type objHandlingEnum = commSCLHandlerCommonAssembly.GetType("DRAVEVIO.PCM.SCLHandlerCommon.enumObjectTypeHandling");
					Type techKeyDesigEnum = commSCLHandlerCommonAssembly.GetType("DRAVEVIO.PCM.SCLHandlerCommon.enumTechKeyDesignation");
					
					if( importTypeEnum.IsEnum ) 
						oUpdate = importTypeEnum.GetField("Update").GetValue("Update");
					if( objHandlingEnum.IsEnum )
						oDontImportUnknownEnum = objHandlingEnum.GetField("DontImportUnknown").GetValue("DontImportUnknown");
					if( techKeyDesigEnum.IsEnum )
						oTechKeyDesignationUseSCLNames = techKeyDesigEnum.GetField( "UseSCLNames" ).GetValue("UseSCLNames");
					// The six constructor arguments are passed by position: Update, UseSCLNames,
					// DontImportUnknown, null, false and true. CreateInstance picks the
					// constructor matching them and ignores case in the type name.
					object[] importOptions = new object[6];
					importOptions[0] = oUpdate;
					importOptions[1] = oTechKeyDesignationUseSCLNames;
					importOptions[2] = oDontImportUnknownEnum;
					importOptions[3] = null;
					importOptions[4] = false;
					importOptions[5] = true;
					options = commSCLHandlerCommonAssembly.CreateInstance( "DRAVEVIO.PCM.SCLHandlerCommon.SCLImportOptions", true, BindingFlags.Default, null, importOptions, null, null );
					
					oSclHandler = this.nso.Kernel.GetToolDescriptorInstance("SCLHandler");

					if( oSclHandler == null ) 
					{	
						this.nso.Kernel.Navigator.OutputWindow.AddPane().OutputText( resourceManager.GetString("sclHandlerError") , OutputIcon.Error );
						return false;
					}
					// A failure inside ImportSCL itself, or in setting the directory, returns
					// false at once and does not try the typed path; only setup failures before
					// this point fall through to it. The current directory is set to the
					// application base directory before the import starts.
					try
					{
						System.IO.Directory.SetCurrentDirectory ( AppDomain.CurrentDomain.BaseDirectory );
						oSclHandler.GetType().InvokeMember( "ImportSCL", System.Reflection.BindingFlags.InvokeMethod, null, oSclHandler, new object[] { this.nso, sclFileName, options } );
					}
					catch 
					{
						this.nso = kernel.Navigator.GetStructure(structureType).GetObject( nsoGUID) ;
						new PCMToolMessage(resourceManager.GetString("errorImporting") , Category.ApplicationError);
						return false;
					}
				
					bSclHandlerCallSucceeded = true;
				}
				catch
				{
					bSclHandlerCallSucceeded = false;
				}
				if( !bSclHandlerCallSucceeded )
				{
					// Fallback reached only when the late-bound setup threw. It asks for the same
					// SCLHandler tool but calls ImportSCL without options.
					IPCMSCLHandler iSclHandler = (IPCMSCLHandler) this.nso.Kernel.GetToolDescriptorInstance ( "SCLHandler" ) ;
					if( iSclHandler == null ) 
					{	
						this.nso.Kernel.Navigator.OutputWindow.AddPane().OutputText( resourceManager.GetString("sclHandlerError") , OutputIcon.Error );
						return false;
					}
					try
					{
						System.IO.Directory.SetCurrentDirectory ( AppDomain.CurrentDomain.BaseDirectory );
						iSclHandler.ImportSCL( this.nso, sclFileName );
					}
					catch
					{
						this.nso = kernel.Navigator.GetStructure(structureType).GetObject(nsoGUID) ;
						new PCMToolMessage( resourceManager.GetString("errorImporting") , Category.ApplicationError);
						bReturn = false;
					}
				}
			}
			//sanity Check after a file Import
			this.nso = kernel.Navigator.GetStructure(structureType).GetObject(nsoGUID);
			// The else below belongs to the inner null check. It runs only after a successful
			// import whose object can no longer be found or has no data object; after a failed
			// import the method returns false without it. On success, SCLIedType is copied into
			// IEDType when present, and an error while setting it is ignored.
			if(bReturn)
			if( this.nso != null && this.nso.Dso != null)
			{
				if(this.nso.Dso.HasProperty("SCLIedType"))
				{
					object dsoProp = this.nso.Dso.GetPropertyValue("SCLIedType");
					try
					{
					this.nso.Dso.SetPropertyValue("IEDType", dsoProp);
					}
					catch{}
				}
			}
			else 
			{
				new PCMToolMessage( resourceManager.GetString("incompleteNso") , Category.Failure); 
				return false; 
			}
			return bReturn;
			
		}
		/// <summary>
		/// Finds the protocol name for nso by walking up the System structure. Outside the System
		/// view, the object is first mapped into that structure; the result is an empty string when
		/// its data object is not part of it or the lookup throws. The walk checks the object
		/// itself and then each ancestor for a ProtocolName property. It stops at the first one
		/// found, at the root, or at a missing parent, and with none found the result is empty.
		/// </summary>
		private string GetProtocol(IPCMNavigatorStructureObject nso)
		{
			bool found = false;
			IPCMNavigatorStructureObject conf = null;
			string protName = "";
			
			if(!this.nso.Kernel.Navigator.ActiveStructure.Equals(DataStructureType.System))
			{
				IPCMNavigatorStructure[] structures = nso.Kernel.Navigator.GetStructures();
				IPCMNavigatorStructure systemStructure = null;
				
				foreach(IPCMNavigatorStructure pcmNavStruct in structures)
					if(pcmNavStruct.StructureType.Equals(DataStructureType.System)) 
				{					
					systemStructure = pcmNavStruct;
					break;
				}

				try
				{					
					if(((ArrayList)((DataStructureObject)nso.Dso).DataStructureTypeCollection).Contains(DataStructureType.System))
						conf = systemStructure.GetObject(nso.Dso);
					else return "";
				}
				catch	{ return ""; }
			}
			else conf = nso;
		
			while(!found)
			{
				if(conf == null) 
				{					
					break;
				}
				if(conf.Dso.DataStructureObjectType.Equals(DataStructureObjectType.Root))
				{					
					break;
				}
				if(conf.Dso.HasProperty("ProtocolName"))
				{		
					protName = (string)conf.Dso.GetPropertyValue("ProtocolName");
					found = true;
				}
				conf = conf.GetParent();
			}

			// return the result
			return protName;
		}
		/// <summary>
		/// The language is the first two letters of the culture name from the UMS tool, such as en
		/// from en-US. Any failure, including a missing tool, yields EN.
		/// </summary>
		private string GetLanguage()
		{
			string lang = "";
			try
			{			
				// get the user management tool
				IPCMUserManagement umt  = (IPCMUserManagement) this.nso.Kernel.GetToolDescriptorInstance ( "UMS" ) ;
				// get the culture value 
				lang = umt.GetCurrentCulture().Name.Substring(0,2);
			}
			catch{}

			if(lang == "")
				return "EN";
			else return lang;
		}
		private string GetStandard()
		{
			return "IEC";
		}
		#endregion

		#region Change Wizarc Documentation Anchors
		/// <summary>
		/// Change wizard anchors according to online/offline selection
		/// </summary>
		/// <param name="onlineSelected">true if online</param>
		private void ChangeOnlineOffline(bool onlineSelected)
		{
			// Choosing one path flags the other as not initialized; the flag for the chosen path
			// is left as it is.
			onlinePathSelected = onlineSelected;
			if (onlinePathSelected)
				OfflinePathNotInitialized = true;
			else
				OnlinePathNotInitialized = true ;
			
		}		
		#endregion
				
		#region Wizard help function
		/// <summary>
		/// Hide wizcontrol related face + relay documentation
		/// </summary>
		/// <param name="helpFile">help file</param>
		/// <param name="helpNavigator">help navigator</param>
		/// <param name="helpKeyword">help keyword</param>
		private void SetWizardControlHelp(string helpFile, HelpNavigator helpNavigator, string helpKeyword)
		{
			// Calls the parent wizard's help methods by reflection, and only when its type has
			// both public methods. The old help is cleared before the new file, navigator and
			// keyword are set. DeclaredOnly in the flags means the invoked methods must be
			// declared on the parent's own runtime type, not inherited.
			Type wizardType = parentWizard.GetType();
			if (wizardType.GetMethod("UnsetWizardControlHelp") !=null &&
				wizardType.GetMethod("SetWizardControlHelp") !=null)
			{
				BindingFlags invokeFlag = BindingFlags.DeclaredOnly | BindingFlags.InvokeMethod | BindingFlags.Public
					| BindingFlags.NonPublic | BindingFlags.Instance;
				object[] parameters = new object[] {helpFile, helpNavigator, helpKeyword} ;
				wizardType.InvokeMember("UnsetWizardControlHelp",invokeFlag,null,
					parentWizard,null);
				wizardType.InvokeMember("SetWizardControlHelp",invokeFlag,null,
					parentWizard,parameters);
			}

		}

		/// <summary>
		/// Set wizard control help properties to null.
		/// </summary>
		private void UnsetWizardControlHelp()
		{
			// Same reflective call as in SetWizardControlHelp, skipped silently when the parent
			// wizard has no such public method.
			Type wizardType = parentWizard.GetType();
			if (wizardType.GetMethod("UnsetWizardControlHelp") !=null)
			{
				BindingFlags invokeFlag = BindingFlags.DeclaredOnly | BindingFlags.InvokeMethod | BindingFlags.Public
					| BindingFlags.NonPublic | BindingFlags.Instance;
				wizardType.InvokeMember("UnsetWizardControlHelp",invokeFlag,null, parentWizard,null);
			}
		}
		#endregion


		#region Utilities	
		private string remove_tabs(string t_text)
		{
			return (t_text.Replace("\t", ""));
		}

		/// <summary>
		/// Returns false for any input; selectedNso is not read.
		/// </summary>
		private bool IsParentVLDialup(IPCMNavigatorStructureObject selectedNso)
		{
			return false;
		}

		#endregion
		#region IDisposable	
		/// <summary>
		/// Explicit interface implementation, so it runs only through an IDisposable reference. It
		/// drops the references to nso, the communication wizard and wrapper, and the parent
		/// wizard.
		/// </summary>
		void IDisposable.Dispose()
		{
			// make sure that all nso references are eliminated
			this.nso                    = null;
			this.communicationWizard    = null;
			this.communicationWrapper   = null;
			this.parentWizard			= null;
		}
		#endregion

		#region General wizard functions for tcp/ip communication

		/// <summary>
		/// The debug flag gates every output-window trace in the FTP code below.
		/// </summary>
		private void SetDebugMode(bool debugOn)
		{
			if(debugOn)
				this.debug = true;
			else
				this.debug = false;
		}

		/// <summary>
		/// Opens the FTP control connection to ip on remotePort and requires the 220 greeting.
		/// IPAddress.Parse throws for text that is not a literal address, and a failed connect is
		/// rethrown as an IOException with a fixed message.
		/// </summary>
		private void ConnectToDongle( string ip )
		{
			clientSocket = new Socket ( AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp );

			IPEndPoint ep = new IPEndPoint ( IPAddress.Parse( ip ), remotePort );

			// connect to the remote host
			try
			{
				clientSocket.Connect ( ep ) ;
			}
			catch ( Exception )
			{
				throw new IOException ( "Couldn't connect to remote server" ) ;
			}

			ReadFTPReply ();
				
			// 220 Service ready for new user.
			if ( retValue != 220 )
			{
				// On a wrong greeting the connection is closed before throwing. The exception text
				// is the reply after its three-digit code and space, so 421 Busy gives Busy.
				FTPClose () ;
				throw new IOException ( reply.Substring ( 4 ) ) ;
			}
			if( this.debug )
			this.nso.Kernel.Navigator.OutputWindow.AddPane().OutputText( "Connected to " + ip );
		}
	
		/// <summary>
		/// Sends USER and accepts 230 (logged in, no password needed) or 331 (password needed).
		/// PASS is sent only on 331 and must be answered with 230 or 202. The debug trace shows the
		/// password as xxx.
		/// </summary>
		private void FTPAuthentication( string username, string pass )
		{
				// 230 User logged in, proceed.
				// 331 User name okay, need password.
				if( this.debug )
				this.nso.Kernel.Navigator.OutputWindow.AddPane().OutputText( "USER " + username );

				SendFTPCommand ( "USER " + username );
				if ( retValue != 331 && retValue != 230 )
					throw new IOException ( reply.Substring ( 4 ) ) ;

				if ( retValue != 230 )
				{
					if( this.debug )
					this.nso.Kernel.Navigator.OutputWindow.AddPane().OutputText( "PASS xxx" );
					SendFTPCommand ( "PASS " + pass );
					if ( retValue != 230 && retValue != 202 )
						throw new IOException ( reply.Substring ( 4 ) ) ;
				}
		}
	
		/// <summary>
		/// TYPE - file type <br>
		/// A=ASCII, I=Image (Binary)
		/// </summary>
		/// <param name="mode"></param>
		private void SetBinaryMode ( bool mode )
		{
			// Either type command must be answered with 200; otherwise an IOException carrying the
			// reply text is thrown.
			if ( mode )
				SendFTPCommand ( "TYPE I" );
			else
				SendFTPCommand ( "TYPE A" );
			if ( retValue != 200 )
				throw new IOException ( reply.Substring ( 4 ) ) ;
		}

		/// <summary>
		/// Downloads remFileName into locFile, or into a local path equal to the remote name when
		/// locFile is empty. The steps follow FTP order: binary type, passive data socket, optional
		/// REST, then RETR. The data socket is read until the server closes it, and finally the
		/// completion reply is read on the control connection. The local file is created empty when
		/// missing, and once RETR is accepted it is cut to the offset that the data is written from.
		/// </summary>
		private void FTPDownload( string remFileName, string locFile, bool resume )
		{

			string locF = locFile;

			// Set transfer type to image
			SetBinaryMode ( true );

			if ( locF.Equals ( String.Empty ) )
				locF = remFileName;

			if ( !File.Exists ( locF ) )
			{
				Stream st = File.Create ( locF );
				st.Close ();
			}
			FileStream output = new FileStream ( locF, FileMode.Open );
			try
			{
				if( this.debug )
				this.nso.Kernel.Navigator.OutputWindow.AddPane().OutputText( "File stream open" );

				CreateDataSocket ();

				long offset = 0;

				if ( resume )
				{
					// Resume starts at the current local file length. A 1000-byte partial file sends
					// REST 1000 and, on a 350 reply, seeks to byte 1000 so new data follows it. Any
					// other reply falls back to offset 0 and writes from the start.
					offset = output.Length;

					if ( offset > 0 )
					{
						SendFTPCommand ( "REST " + offset );
						if ( retValue != 350 )
							//othewise just start over from the begining
							offset = 0;
					}

					if ( offset > 0 )
					{
						if( this.debug )
							this.nso.Kernel.Navigator.OutputWindow.AddPane().OutputText( "seeking to " +  offset );
						long npos = output.Seek ( offset, SeekOrigin.Begin );
						if( this.debug )
						this.nso.Kernel.Navigator.OutputWindow.AddPane().OutputText( "new pos=" + npos );
					}
				}

				SendFTPCommand ( "RETR " +  remFileName );
				if ( retValue != 150 && retValue != 125 )
					throw new IOException ( reply.Substring ( 4 ) ) ;
				output.SetLength ( offset );

				// Receive returns 0 when the server closes the data connection after the last byte,
				// which ends the loop. The zero-length write before the break writes nothing.
				while ( true )
				{
					bytes = dataSocket.Receive ( buffer, buffer.Length, 0 );
					output.Write ( buffer, 0, bytes );
					if ( bytes <= 0 ) 
						break;
				}
			}
			finally
			{
				output.Close ();
			}

			if( this.debug )
			this.nso.Kernel.Navigator.OutputWindow.AddPane().OutputText( "File stream closed" );

			if ( dataSocket.Connected )
			{
				dataSocket.Close ();
				dataSocket = null;
				if( this.debug )
				this.nso.Kernel.Navigator.OutputWindow.AddPane().OutputText( "Data socket closed" );
			}
			// 226 Closing data connection. Requested file action successful
			// 250 Requested file action okay, completed
			ReadFTPReply ();
			// The completion reply is read only after the data socket is closed. 226 or 250 means
			// success, and anything else throws.
			if ( retValue != 226 && retValue != 250 )
				throw new IOException ( reply.Substring ( 4 ) ) ;
		}

		/// <summary>
		/// Close socket gracefully
		/// </summary>
		private void FTPClose ()
		{
			// QUIT is sent, and its reply read, only while the control socket exists, so a second
			// call skips it. Cleanup then closes and nulls both sockets.
			if ( clientSocket != null )
			{
				// 221 Closing control connection.
				//	Data transfer in progress; will close when finished.
				SendFTPCommand ( "QUIT" );
			}
			Cleanup ();
			if( this.debug )
				this.nso.Kernel.Navigator.OutputWindow.AddPane().OutputText( "Closed" );
		}

		#region FTP communication
		/// <summary>
		/// Every command ends here, so reply and retValue always hold the latest response, and
		/// callers must test retValue before sending anything else. 331 Password required gives
		/// retValue 331, and a reply not starting with three digits makes int.Parse throw.
		/// </summary>
		private void ReadFTPReply()
		{
			reply = ReadFTPLine();
		
			// cut of the remaining stuff and get the response code
			retValue = int.Parse(reply.Substring(0, 3));
		}

		/// <summary>
		/// Closes the data socket before the control socket and nulls both fields, so later null
		/// checks see the closed state.
		/// </summary>
		private void Cleanup ()
		{
			pendingReplies = "";
			// close network stream
			if ( dataSocket != null )
			{
				dataSocket.Close();
				dataSocket = null;
			}

			// close control connection
			if ( clientSocket != null )
			{
				clientSocket.Close ();
				clientSocket = null;
				if( this.debug ) this.nso.Kernel.Navigator.OutputWindow.AddPane().OutputText( "Socket closed" );
			}
		}

		/// <summary>
		/// Gets the reply in textual form
		/// </summary>
		/// <returns>Reply textual form</returns>
		private string ReadFTPLine()
		{
			// Reads from the control socket into buffer until the text read ends with a line feed or the
			// server closes the connection, unless replies are left over from the last read, then keeps
			// the last line of the first complete reply. Example: 230-Welcome\r\n230 OK\r\n
			// splits into 230-Welcome\r, 230 OK\r and an empty tail, so the second-to-last
			// element, 230 OK\r, is taken. A hyphen instead of a space after the code marks an
			// unfinished multiline reply, and the method reads again. The returned line keeps its
			// trailing carriage return.
			string lastMessage = pendingReplies;
			pendingReplies = "";
			if(lastMessage.Length == 0)
			while(true)
			{
				// read a block off the control connection
				bytes = clientSocket.Receive(buffer, buffer.Length, 0);
				lastMessage += ASCII.GetString ( buffer, 0, bytes );

				// break when the text read ends a line; a reply can arrive in several pieces
				if(bytes == 0 || lastMessage.EndsWith("\n"))
				{
					break;
				}
			}
			// handle newlines since this reply can be multiline
			char[] seperator = {'\n'};
			string[] responses = lastMessage.Split(seperator);

			// One read can hold more than one reply, such as the 150 that starts a RETR and the
			// 226 that ends it: the replies after the first are kept for the next call.
			int first = Array.FindIndex(responses, r => r.Length > 3 && r[3] == ' ');
			if(first >= 0 && first < responses.Length - 2)
			{
				pendingReplies = String.Join("\n", responses, first + 1, responses.Length - first - 1);
				Array.Resize(ref responses, first + 2);
				responses[first + 1] = "";
			}

			// there should always be a response so it should be safe just checking the array length
			if(lastMessage.Length > 2)
				lastMessage = responses[responses.Length - 2];
			else lastMessage = responses[0];

			//Get rid of the status code from the message and look for a space
			// beginning of a line if it's not then we're done
			if(!lastMessage.Substring(3, 1).Equals(" "))
				return ReadFTPLine();

			if(this.debug)
			{
                for (int i = 0; i < responses.Length - 1; i++) this.nso.Kernel.Navigator.OutputWindow.AddPane().OutputText( responses[i] );
			}
			return lastMessage;
		}
		/// <summary>
		/// Appends CRLF, sends the ASCII bytes on the control socket and blocks until one reply is
		/// read. Each call therefore leaves reply and retValue set for its own command.
		/// </summary>
		private void SendFTPCommand(string command)
		{
			// command must be terminate with a new line
			byte[] cmdBytes = System.Text.Encoding.ASCII.GetBytes((command + "\r\n").ToCharArray());
		
			// send the command
			clientSocket.Send(cmdBytes, cmdBytes.Length, 0);
		
			// obtain the response
			ReadFTPReply();
		}

		/// <summary>
		/// Asks for passive mode and connects a second socket to the address in the 227 reply. The
		/// text between the parentheses must be six comma-separated decimal numbers. The first four
		/// form the IPv4 address, and the port is p1*256+p2, so 19,137 gives port 5001.
		/// </summary>
		private void CreateDataSocket()
		{
			// 227 Entering Passive Mode (h1,h2,h3,h4,p1,p2).
			SendFTPCommand("PASV");
			if (retValue != 227)
			{
				throw new IOException(reply.Substring(4));
			}

			int index1 = reply.IndexOf('(');
			int index2 = reply.IndexOf(')');
			string ipData = reply.Substring(index1 + 1, index2 - index1-1);

			int[] parts = new int[6];

			int len = ipData.Length;
			int partCount = 0;
			string buf = "";

			// Digits accumulate in buf, and each comma, or the last character, turns buf into the
			// next number. Any other character, such as a space, throws. An empty number between
			// two commas, or a seventh number overrunning parts, is also reported as malformed.
			for (int i = 0; i < len && partCount <= 6; i++)
			{
				char ch = char.Parse(ipData.Substring(i, 1));
				if (char.IsDigit(ch))
					buf += ch;
				else if (ch != ',')
				{
					throw new IOException("Malformed PASV reply: " + reply);
				}

				if (ch == ',' || i + 1 == len)
				{
					try
					{
						parts[partCount++] = int.Parse(buf);
						buf = "";
					}
					catch (Exception)
					{
						throw new IOException("Malformed PASV reply: " + reply);
					}

				}
			}
			string ipAddress = parts[0] + "." + parts[1] + "." + parts[2] + "." + parts[3];

			int port = (parts[4] << 8) + parts[5];

			dataSocket = new Socket ( AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp );
			IPEndPoint ep = new IPEndPoint ( IPAddress.Parse( ipAddress ), port );

			try
			{
				dataSocket.Connect ( ep );
				if( this.debug )
				this.nso.Kernel.Navigator.OutputWindow.AddPane().OutputText( "Data Socket connected" );
			}
			catch ( Exception )
			{
				throw new IOException ( "Can't connect to remote server" ) ;
			}
		}

		#endregion
		#endregion
	}

	/// <summary>
	/// Pairs a function block name with the identification parameter that selects it. An empty
	/// parameter makes GetChannelBlockMappings include the block for its channel unconditionally.
	/// Both values start as empty strings.
	/// </summary>
	public class FunctionBlockParameterMappingStructure
	{
		private string functionBlockName = "";
		private string identificationParameter = "";
		public FunctionBlockParameterMappingStructure()
		{
			functionBlockName = "";
			identificationParameter = "";
		}
		public string FunctionBlockName
		{
			get
			{
				return functionBlockName;
			}
			set
			{
				functionBlockName = value;
			}
		}
		public string IdentificationParameter
		{
			get
			{
				return identificationParameter;
			}
			set
			{
				identificationParameter = value;
			}
		}
	}

	public class MMI2ChannelMap
	{
		/// <summary>
		/// Filled through ProcessChannelMapFile. GetChannelBlockMappings reads each value as a
		/// FunctionBlockParameterMappingStructure array and looks it up by the boxed ushort
		/// ChannelNumber. A Hashtable matches a boxed ushort only against a ushort key of the same
		/// value.
		/// </summary>
		Hashtable ht = null;
		public MMI2ChannelMap()
		{
			ht = new Hashtable();
		}

		/// <summary>
		/// Must run before GetChannelBlockMappings, whose lookups otherwise find nothing in the
		/// table, which starts empty.
		/// </summary>
		public void ProcessChannelMapFile(string filePath, string sIED, string sVersion)
		{
			ChannelXMLParser channelXMLParser = new ChannelXMLParser();
			channelXMLParser.ProcessXML(filePath);
			channelXMLParser.ReadChannelMappings(sIED, sVersion, ref ht);
		}
		
		/// <summary>
		/// For each channel read from the MMI file, a mapped block is listed when its
		/// identification parameter is empty or occurs anywhere in the channel's
		/// IdentificationParameters text. Names are listed once, in first-seen order, and channels
		/// without a table entry add nothing. Example: channel 30 with AB12 and entries FB1 with no
		/// parameter, FB2 with 12 and FB3 with 99 yields FB1 and FB2.
		/// </summary>
		public void GetChannelBlockMappings(ChannelParameterMappingStructure[] mmiChannelMappings,out string[] functionBlockList)
		{
			ArrayList functionBlockNames = new ArrayList();
			FunctionBlockParameterMappingStructure[] currentFBPM = null;
			foreach(ChannelParameterMappingStructure channelParameterMapping in mmiChannelMappings)
			{
				currentFBPM = (FunctionBlockParameterMappingStructure[])ht[channelParameterMapping.ChannelNumber];
				if(currentFBPM != null)
				{
					foreach(FunctionBlockParameterMappingStructure fbpm in currentFBPM)
					{
						if(fbpm.IdentificationParameter.Length > 0)
						{
							if(channelParameterMapping.IdentificationParameters.IndexOf(fbpm.IdentificationParameter) >= 0)
							{
								if(!functionBlockNames.Contains(fbpm.FunctionBlockName))
									functionBlockNames.Add(fbpm.FunctionBlockName);
							}
						}
						else
						{
							if(!functionBlockNames.Contains(fbpm.FunctionBlockName))
								functionBlockNames.Add(fbpm.FunctionBlockName);
						}
					}
				}
			}
			functionBlockList = (string[])functionBlockNames.ToArray(typeof(string));
		}

	}

	public class MMIParser
	{
		public MMIParser()
		{
		}
		/// <summary>
		/// Skips the first 51 characters, splits the rest on F, and
		/// reads each piece's first three characters as a decimal channel number. Channels above 28
		/// are kept, with the remaining characters as their identification text. Example: 030AB12
		/// gives channel 30 with AB12, while 012XY is dropped. A piece shorter than three
		/// characters or not numeric throws.
		/// </summary>
		static public void ReadParameters(string mmiFile, out ChannelParameterMappingStructure[] channelMappings)
		{
			string channelRecords = mmiFile.Substring(51,mmiFile.Length-51);
            string[] channels = channelRecords.Split('F');
            ChannelParameterMappingStructure curChPm = null;
			ArrayList cpms = new ArrayList();
			ushort ch;
			foreach(string channelRecord in channels)
			{
				ch = Convert.ToUInt16(channelRecord.Substring(0,3));
				if(ch > 28)
				{
					curChPm = new ChannelParameterMappingStructure();
					curChPm.ChannelNumber = ch;
					curChPm.IdentificationParameters = channelRecord.Substring(3,channelRecord.Length-3);
					cpms.Add(curChPm);
				}
			}
			channelMappings = (ChannelParameterMappingStructure[])cpms.ToArray(typeof(ChannelParameterMappingStructure));

		}

	}
}
