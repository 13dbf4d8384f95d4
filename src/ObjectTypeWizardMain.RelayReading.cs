/*
 * Reads identification values and configuration files from a connected device and loads them into
 * the wizard. ReadIEDIdentificationParameters and the session branch of ReadMMIFileFromIED use the
 * same job pattern: reset mre, set the retry policy, start a job on communicationWrapper, block on
 * mre, then read the result fields that the registered ready handler stored before signalling.
 * Protocols starting with "IEC61850" take a different route: one file is fetched over FTP through
 * the dongle connection and imported. Because both methods share communicationWrapper, mre and the
 * job result fields, they must not run at the same time. Failures are shown in message boxes or
 * result labels.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Forms;
using DRAVEVIO.PCM.PCMConfigurationWizard;
using DRAVEVIO.PCM.Data.EnumTypes;
using DRAVEVIO.PCM.PCMInterfaces;
using DRAVEVIO.PCM.PCMInterfaces.Communication;
using DRAVEVIO.PCM.Communication;
using DRAVEVIO.PCM.Utility.Exceptions;

namespace ObjectTypeWizard
{
	/// <summary>
	/// Part of the PCM Configuration Wizard infrastructure
	/// </summary>
	public partial class ObjectTypeWizardMain : WizardDialog, IPCMConfigurationWizard
	{
		/// <summary>
		/// Runs up to three single-parameter read jobs in sequence on one session, and each later
		/// job depends on the earlier ones having finished. The second job runs only when
		/// asIEDIdentificationParameters is non-empty. The third also needs the revision label to
		/// contain "3.5". Every exit path ends the session before returning, and errors end the
		/// method early with a message box.
		/// </summary>
		private void ReadIEDIdentificationParameters()
		{
			// Assigns a new wrapper to the shared field. Any wrapper left from an earlier call is
			// replaced, not reused.
			communicationWrapper	= new PCMCommunicationWrapper();
            communicationWrapper.BeginSession(nso, "127.0.0.1", "ObjectTypeWizard", "xx");
            // The handlers are attached after BeginSession and before any job starts, so each
            // job's completion reaches ParameterJobReadyEvent. After the wait, the code reads
            // jobStatus and jobDesc, which that handler is expected to have set.
            communicationWrapper.PCMParameterJobReadyEventHandler = new PCMParameterJobReadyEvent(ParameterJobReadyEvent);
            communicationWrapper.PCMParameterJobStatusEventHandler = new PCMParameterJobStatusEvent(ParameterStatusEvent);

			// If IsParentVLDialup throws, the exception is swallowed and the non-dialup timing is
			// used: 10 retries and a 30 s wait.
			bool isvlDialup = false;	
			
			try
			{
				isvlDialup = IsParentVLDialup(nso);
			}
			catch
			{}

			// The request holds one parameter, so the result is read from jobDesc[0] only.
			PCMParameterDescription[] param = new PCMParameterDescription[1];
			param[0] = new PCMParameterDescription("F");
			// mre is reset before the job starts. Without this, a signal left over from an earlier
			// job would end the wait at once with stale results.
			mre.Reset();

			// Multiplied out, 10 × 3000 ms = 30000 ms and 9 × 10000 ms = 90000 ms. These equal the
			// two wait timeouts used below for the normal and dialup cases.
			communicationWrapper.RetryCount = 10;
			communicationWrapper.RetryDelay = 3000;

			if (isvlDialup)
			{
				communicationWrapper.RetryCount = 9; // to avoid conflict with the cs settings timeout
				communicationWrapper.RetryDelay = 10000; // to avoid conflict with the cs settings timeout
			}

			communicationWrapper.StartParameterReadJob (param,ParameterJobControl.ReturnWhenFailed);

			// WaitOne returns false when the timeout elapses before the handler signals. That case
			// goes to the timeOut message.
			bool res = false;

			if (isvlDialup)
				res = mre.WaitOne (90000, false);
			else
				res = mre.WaitOne (30000, false);

			// Retries drop to 1 and 1 after every job, whatever the outcome. Each later job
			// therefore sets its own values again before starting.
			communicationWrapper.RetryCount = 1;
			communicationWrapper.RetryDelay = 1;

			if (res)
			{
				// A signal whose status is still Started, or any status other than Finished, is
				// treated as a communication failure.
				switch(jobStatus)
				{
					case ParameterJobStatus.Started:

						communicationWrapper.EndSession(); 
                        System.Windows.Forms.MessageBox.Show(this, communicationFailed, resourceManager.GetString("commError"), MessageBoxButtons.OK, MessageBoxIcon.Error); 

						return;

					case ParameterJobStatus.Finished:

						try
						{
							// Calling ToString on a null Value throws and lands in the catch, as
							// does any failure in the calls that follow. Either way it is reported
							// as a type-scan failure. The calls clear the old selections before
							// the new type data is loaded, and the text box is filled only after
							// the whole chain succeeds.
							this.sIED = jobDesc[0].Value.ToString().Trim();

                            ClearOrderNumberCompoSelections();
                            ClearOrderNumberTextFields();
                            GetIEDTypesFromTheIEDObject();
                            ProcessXML();
                            EnableOrderNumberCompoSelections();
							this.FeederTerminalTypeTextBox.Text = this.sIED;
						}
						catch
						{
                            communicationWrapper.EndSession();
                            System.Windows.Forms.MessageBox.Show(this, resourceManager.GetString("iedTypeScanFail"), resourceManager.GetString("scanCompleteError"), MessageBoxButtons.OK, MessageBoxIcon.Error); 

							return;
						}

						break;
					default:
                        communicationWrapper.EndSession();
                        System.Windows.Forms.MessageBox.Show(this, communicationFailed, resourceManager.GetString("commError"), MessageBoxButtons.OK, MessageBoxIcon.Error); 

						return;
				}
			}
			else
			{
				communicationWrapper.EndSession(); 
				System.Windows.Forms.MessageBox.Show(this, timeOut, resourceManager.GetString("commError"), MessageBoxButtons.OK , MessageBoxIcon.Error); 
				return;
			}			

			//now get value of the "EIDENT<n>" parameter which determines the correct identification parameters to be fetched

			if (asIEDIdentificationParameters.Length > 0)
			{
                // Only the first entry of asIEDIdentificationParameters is read. When the array is
                // empty this block is skipped, the third block is skipped as well, and the session
                // ends in the final else.
                PCMParameterDescription[] identificationParameter = new PCMParameterDescription[1];
                identificationParameter[0] = new PCMParameterDescription(asIEDIdentificationParameters[0]);
                mre.Reset();

                communicationWrapper.RetryCount = 10;
                communicationWrapper.RetryDelay = 3000;

                if (isvlDialup)
                {
                    communicationWrapper.RetryCount = 9; // to avoid conflict with the cs settings timeout
                    communicationWrapper.RetryDelay = 10000; // to avoid conflict with the cs settings timeout
                }
                communicationWrapper.StartParameterReadJob(identificationParameter, ParameterJobControl.ReturnWhenFailed);

                if (isvlDialup)
                    res = mre.WaitOne(90000, false);
                else
                    res = mre.WaitOne(30000, false);

				communicationWrapper.RetryCount = 1;
				communicationWrapper.RetryDelay = 1;

				if (res)
				{
					switch(jobStatus)
					{
						case ParameterJobStatus.Started:
							communicationWrapper.EndSession();

                            System.Windows.Forms.MessageBox.Show(this, communicationFailed, resourceManager.GetString("commError"), MessageBoxButtons.OK, MessageBoxIcon.Error); 
							return;
						case ParameterJobStatus.Finished:
							try
							{
								// The values array is one slot longer than the name list. For
								// example, one name gives two slots: slot 0 takes this value and
								// slot 1 takes the third job's value.
								this.asIEDIdentificationParameterValues = new string[this.asIEDIdentificationParameters.Length + 1];
								this.asIEDIdentificationParameterValues[0] = jobDesc[0].Value.ToString().Trim();
								// SetIdentificationParameters runs only after slot 0 is filled.
								// Any exception from it is reported as a revision-scan failure.
								this.SetIdentificationParameters();
							}
							catch
							{
								communicationWrapper.EndSession();

                                System.Windows.Forms.MessageBox.Show(this, resourceManager.GetString("iedRevisionScanFail"), resourceManager.GetString("scanCompleteError"), MessageBoxButtons.OK, MessageBoxIcon.Error); 

								return;
							}

							break;
						default:
							communicationWrapper.EndSession();

                            System.Windows.Forms.MessageBox.Show(this, communicationFailed, resourceManager.GetString("commError"), MessageBoxButtons.OK, MessageBoxIcon.Error); 

							return;

					}
				}
				else
				{
					communicationWrapper.EndSession(); 

					System.Windows.Forms.MessageBox.Show(this, timeOut, resourceManager.GetString("commError"), MessageBoxButtons.OK , MessageBoxIcon.Error); 

					return;
				}
			}

			//Begin - to choose the correct parameter for the ordernumber field
			if (this.asIEDIdentificationParameters.Length > 0 && this.SWRevisionInfoLabel.Text.IndexOf("3.5") > 0)
			{
                // IndexOf(...) > 0 requires "3.5" somewhere after the first character. "Rev 3.5"
                // gives index 4 and qualifies, but a label starting with "3.5" gives 0 and skips
                // this job. The param array from the first job is replaced here.
                param = new PCMParameterDescription[1];
                param[0] = new PCMParameterDescription("1V6");
                mre.Reset();

                communicationWrapper.RetryCount = 10;
                communicationWrapper.RetryDelay = 3000;

                if (isvlDialup)
                {
                    communicationWrapper.RetryCount = 9; // to avoid conflict with the cs settings timeout
                    communicationWrapper.RetryDelay = 10000; // to avoid conflict with the cs settings timeout
                }
                communicationWrapper.StartParameterReadJob(param, ParameterJobControl.ReturnWhenFailed);

                if (isvlDialup)
                    res = mre.WaitOne(90000, false);
                else
                    res = mre.WaitOne(30000, false);

				communicationWrapper.RetryCount = 1;
				communicationWrapper.RetryDelay = 1;

				if (res)
				{
					switch(jobStatus)
					{
						// These branches break instead of returning. Nothing follows the switch,
						// so the effect is the same, and each branch ends the session itself.
						case ParameterJobStatus.Started:
							communicationWrapper.EndSession();

                            System.Windows.Forms.MessageBox.Show(this, communicationFailed, resourceManager.GetString("commError"), MessageBoxButtons.OK, MessageBoxIcon.Error); 
							break;
						case ParameterJobStatus.Finished:
							try
							{
								// Reaching this point means the second job finished and sized the
								// array to at least two slots, so index 1 exists.
								this.asIEDIdentificationParameterValues[1] = jobDesc[0].Value.ToString().Trim();

								// The fields are enabled before SetOrdernumberParameters runs. If
								// it returns true, both the text fields and the combo selections
								// are disabled. If it returns false, only the text fields are
								// disabled and the combo selections stay enabled.
								this.EnableOrderNumberTextFields();
                                this.EnableOrderNumberCompoSelections(); 
								if (this.SetOrdernumberParameters())
								{
									this.DisableOrderNumberTextFields();
                                    this.DisableOrderNumberCompoSelections(); 
								}
								else
									this.DisableOrderNumberTextFields();

								// On success the session ends inside the try. An exception from
								// the calls above skips this line, but the catch ends the session
								// instead.
								communicationWrapper.EndSession();
							}
							catch
							{
								communicationWrapper.EndSession();

                                System.Windows.Forms.MessageBox.Show(this, resourceManager.GetString("iedOrdernumberScanFail"), resourceManager.GetString("scanCompleteError"), MessageBoxButtons.OK, MessageBoxIcon.Error); 

								return;
							}
							break;
						default:
							communicationWrapper.EndSession();

                            System.Windows.Forms.MessageBox.Show(this, communicationFailed, resourceManager.GetString("commError"), MessageBoxButtons.OK, MessageBoxIcon.Error); 

							break;
					}
				}
				else
				{
					communicationWrapper.EndSession(); 

					System.Windows.Forms.MessageBox.Show(this, timeOut, resourceManager.GetString("commError"), MessageBoxButtons.OK, MessageBoxIcon.Error); 
				}
			}
			else
			{
				// Ends the session when the order-number job is skipped.
				communicationWrapper.EndSession();
			}
		}

		/// <summary>
		/// Chooses between two routes based on the protocol. The FTP route downloads one file and
		/// calls ImportFile. The session route reads two files, parses the second into channel
		/// mappings, and passes the derived function blocks and the saved file path to the object
		/// type. Unsupported type or revision combinations return before any session starts.
		/// </summary>
		private void ReadMMIFileFromIED()
		{
			bool fromDongle = false;
			// Builds the target path under PCMDataLocation when that is non-empty, otherwise
			// beside the executing assembly. For example, PCMDataLocation "data" gives
			// "data\FIConPackImportedCID\spazc40x.cid".
			string target = "";

			if (this.PCMDataLocation != "")
				target = System.IO.Path.Combine(System.IO.Path.Combine(this.PCMDataLocation, "FIConPackImportedCID"), "spazc40x.cid");
			else
				target = System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "FIConPackImportedCID"), "spazc40x.cid");
               
            string address = "";
            // These default credentials are tried first. The password dialog below is shown only
            // if they are rejected.
            string user = "dravevio";
            string password = "dravevio";

			// Clears all result labels and forces each to repaint now. The rest of the method
			// blocks the UI thread, so without Update the old text would stay visible.
			this.MMIFileDownloadResultLabel.Text = "";
			this.MMIFileDownloadResultLabel.Update();
			this.MMIFileDownloadResultLabel_2.Text = "";
			this.MMIFileDownloadResultLabel_2.Update();
			this.MMIFileDownloadResultLabel_3.Text = "";
			this.MMIFileDownloadResultLabel_3.Update();
			this.MMIFileDownloadResultLabel_ok.Text = "";
			this.MMIFileDownloadResultLabel_ok.Update();
			this.MMIFileDownloadResultLabel_2_ok.Text = "";
			this.MMIFileDownloadResultLabel_2_ok.Update();

			if (GetProtocol(nso).StartsWith("IEC61850")) 
				fromDongle = true;

			if (fromDongle)
			{
				// Debug mode is switched on only when a kernel exists and has debug mode enabled.
				if (nso.Kernel != null && nso.Kernel.DebugModeEnabled)
					SetDebugMode(true);

				try
				{
                    // Takes the address from the Project-level parent's "IP" property. If the
                    // property is missing, or the lookup throws (for example, there is no project
                    // parent), the method warns and returns before connecting.
                    if (nso.Dso.GetParent(DataStructureType.Project).HasProperty("IP"))
                        address = (string)nso.Dso.GetParent(DataStructureType.Project).GetPropertyValue("IP");
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(this, resourceManager.GetString("unknownIP"), resourceManager.GetString("readConf"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
				}
				catch
				{
                    System.Windows.Forms.MessageBox.Show(this, resourceManager.GetString("unknownIP"), resourceManager.GetString("readConf"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				try
				{
					// On a connection failure, the exception text is shown and Cleanup runs before
					// returning.
					ConnectToDongle(address);
				}
				catch(Exception connectionFailed)
				{
                    System.Windows.Forms.MessageBox.Show(this, resourceManager.GetString("connectionFailed") +"\n" + connectionFailed.Message, resourceManager.GetString("readConf"), MessageBoxButtons.OK, MessageBoxIcon.Warning);

					Cleanup();
					return;
				}

				try
				{
					// On a rejected login, the loop keeps showing the dialog while `success` is
					// true, which here means "try again". Each OK press tries the entered
					// credentials, and a further failure loops again. Any other dialog result runs
					// Cleanup and returns. The message always shows the first failure's text.
					FTPAuthentication(user, password);
				}
				catch(Exception authFailed)
				{
					bool success = true;
					PasswordDialog passwordDialog = new PasswordDialog();
					passwordDialog.StartPosition = FormStartPosition.CenterParent;
						
					while(success)
					{
						success = false;
						passwordDialog.ShowDialog();
						if (passwordDialog.DialogResult == DialogResult.OK)
						{
							try
							{
								FTPAuthentication(passwordDialog.GetUserName(), passwordDialog.GetPassword());
							}
							catch
							{
                                System.Windows.Forms.MessageBox.Show(passwordDialog, resourceManager.GetString("loginFailed") +"\n" + authFailed.Message, resourceManager.GetString("readConf"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
								success = true;
							}
						}
						else
						{
                            System.Windows.Forms.MessageBox.Show(passwordDialog, resourceManager.GetString("loginFailed") + "\n" + authFailed.Message, resourceManager.GetString("readConf"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
							Cleanup();
							return;
						}
					}
				}

				try
				{
					// Creates the target folder and removes an old copy of the file. Errors here
					// are swallowed, so a problem would only surface at the download.
					if (this.PCMDataLocation != "")
					{
						if (!System.IO.Directory.Exists(System.IO.Path.Combine(this.PCMDataLocation, "FIConPackImportedCID")))
							System.IO.Directory.CreateDirectory(System.IO.Path.Combine(this.PCMDataLocation, "FIConPackImportedCID"));
					}
					else
					{
						if (!System.IO.Directory.Exists(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "FIConPackImportedCID")))
							System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "FIConPackImportedCID"));
					}

					if (File.Exists(target))
						File.Delete(target);
				}
				catch
				{}

				try
				{
					// FTPClose runs only after a successful download. On failure, Cleanup handles
					// the connection instead.
					FTPDownload("spazc40x.cid", target, false);
					FTPClose();
				}
				catch(Exception getFailed)
				{
                    System.Windows.Forms.MessageBox.Show(this, resourceManager.GetString("getConfFailed") +"\n" + getFailed.Message, resourceManager.GetString("readConf"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					this.MMIFileDownloadResultLabel.Text = resourceManager.GetString("scanCompleteError");
					Cleanup();

					return;
				}

				// The read button is disabled after a successful import, so the scan is not
				// repeated.
				this.MMIFileDownloadResultLabel_3.Text = resourceManager.GetString("scanComplete");
				this.ReadMMIFileButton.Enabled = false;
				ImportFile(target);
			}
			else
			{
					// Uses the same dialup detection as the identification read, with exceptions
					// treated as non-dialup.
					bool isvlDialup = false;	
			
					try
					{
						isvlDialup = IsParentVLDialup(nso);
					}
					catch
					{}

				// A fresh channel map is built on every call, so no mappings carry over from an
				// earlier scan.
				this.channelMap = new MMI2ChannelMap ();
				string releaseId = "";

				//To begin with check for the software revision and try to find its corresponding ReleaseID
				for (int i =0; i < this.asSWRevisions.Length; i++)
				{
					// Takes the release ID at the same index as the matching revision, and only
					// the first match counts. If nothing matches, or the ID array is too short,
					// releaseId stays empty and fails every check below.
					if (this.asSWRevisions[i].Equals(this.SWRevision_TextBox.Text))
					{
						if (this.asReleaseIDs.Length > i)
							releaseId = this.asReleaseIDs[i];

						break;
					}
				}

				// The type check runs only when sIED has more than two characters, which also
				// keeps Substring(0, 3) in range. Shorter values skip it and continue with an
				// unfilled map. Example: "REF…" with releaseId "12" calls ProcessChannelMapFile
				// with "REF" and "3.5".
				if (this.sIED.Length > 2)
				{
                    if (this.sIED.StartsWith("REM"))
                    {
                        if (releaseId.Equals("7"))
                        {
                            channelMap.ProcessChannelMapFile(ConPackRootPath + "\\FI IED Common\\Configuration Wizard\\ChannelNumbers.xml", this.sIED.Substring(0, 3), "2.5");
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show(this, resourceManager.GetString("unsupportedVersion"), resourceManager.GetString("readIDParams"), MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            return;
                        }
                    }
					else if (this.sIED.StartsWith("REF"))
					{
						if (releaseId.Equals("5"))
						{
							channelMap.ProcessChannelMapFile(ConPackRootPath + "\\FI IED Common\\Configuration Wizard\\ChannelNumbers.xml", this.sIED.Substring(0,3), "3.0");
						}
                        else if (releaseId.Equals("12"))
                        {
                            channelMap.ProcessChannelMapFile(ConPackRootPath + "\\FI IED Common\\Configuration Wizard\\ChannelNumbers.xml", this.sIED.Substring(0, 3), "3.5");
                        }
						else
						{
							System.Windows.Forms.MessageBox.Show(this, resourceManager.GetString("unsupportedVersion"), resourceManager.GetString("readIDParams"), MessageBoxButtons.OK, MessageBoxIcon.Warning);

							return;
						}
					}
					else if (this.sIED.StartsWith("RET"))
					{
						if (releaseId.Equals("6"))
						{
							channelMap.ProcessChannelMapFile(ConPackRootPath + "\\FI IED Common\\Configuration Wizard\\ChannelNumbers.xml", this.sIED.Substring(0, 3), "3.0");
						}
						else
						{
							System.Windows.Forms.MessageBox.Show(this, resourceManager.GetString("unsupportedVersion"), resourceManager.GetString("readIDParams"), MessageBoxButtons.OK, MessageBoxIcon.Warning);

							return;
						}
					}
					else 
					{
						System.Windows.Forms.MessageBox.Show(this, resourceManager.GetString("unsupportedType"), resourceManager.GetString("readIDParams"), MessageBoxButtons.OK, MessageBoxIcon.Warning);

						return;
					}
				}

				this.MMIFileDownloadResultLabel.Text = resourceManager.GetString("initConnection");
				this.MMIFileDownloadResultLabel.Update();

				// Opens a new session for the file jobs. Completion of the first job goes to
				// MIMICFileJobReadyEvent.
				communicationWrapper	= new PCMCommunicationWrapper();

                communicationWrapper.BeginSession(nso, "127.0.0.1", "ObjectTypeWizard", "xx");
                communicationWrapper.PCMFileJobReadyEventHandler = new PCMFileJobReadyEvent(MIMICFileJobReadyEvent);
                communicationWrapper.PCMFileJobStatusEventHandler = new PCMFileJobStatusEvent(MIMICFileStatusEvent);

				PCMFileDescription file = new PCMFileDescription(FileType.UploadConfiguration, "5");
				string smallMimicFile = "";

				// Any exception while preparing the folder is swallowed, leaving smallMimicFile
				// without the file name appended.
				try
				{
					if (this.PCMDataLocation != "")
						smallMimicFile = System.IO.Path.Combine (this.PCMDataLocation, "FIConPackImportedCID");
					else
						smallMimicFile = System.IO.Path.Combine (System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "FIConPackImportedCID");

					if (!System.IO.Directory.Exists(smallMimicFile))
						System.IO.Directory.CreateDirectory(smallMimicFile);

					smallMimicFile = System.IO.Path.Combine (smallMimicFile, "mimic.bin");
				}
				catch
				{}

				mre.Reset();

				communicationWrapper.RetryCount = 10;
				communicationWrapper.RetryDelay = 3000;

				if (isvlDialup)
				{
					communicationWrapper.RetryCount = 9; // to avoid conflict with the cs settings timeout
					communicationWrapper.RetryDelay = 10000; // to avoid conflict with the cs settings timeout
				}

				// Unlike the parameter jobs, this wait has no timeout. The UI thread blocks until
				// the ready handler signals mre.
				communicationWrapper.StartFileReadJob(file, 0);
				bool successful = mre.WaitOne();

				communicationWrapper.RetryCount = 1;
				communicationWrapper.RetryDelay = 1;

				if(successful)
				{
					switch (fileJobStatus)
					{
						// A failed first file job is not fatal. The path is cleared, so the import
						// below receives an empty string, and the configuration read still runs.
						case DRAVEVIO.PCM.PCMInterfaces.Communication.FileJobStatus.Failed:
							//not mimic downloadable (small mimic) -> 
							smallMimicFile = "";
							this.MMIFileDownloadResultLabel.Text = resourceManager.GetString("mimicscanCompleteError");
							this.MMIFileDownloadResultLabel_ok.Text = "";
							this.MMIFileDownloadResultLabel_ok.Update();
							this.MMIFileDownloadResultLabel_2.Text = "";
							this.MMIFileDownloadResultLabel_2.Update();
							this.MMIFileDownloadResultLabel_2_ok.Text = "";
							this.MMIFileDownloadResultLabel_2_ok.Update();
							this.ReadMMIFileButton.Enabled = true;

							break;
						case DRAVEVIO.PCM.PCMInterfaces.Communication.FileJobStatus.Finished:			
							//copies mimicfile to a special location (FIConPackImportedCID)

						try
						{
							// If saving throws, the exception is passed to a new PCMToolException
							// (which is not thrown), the path is cleared, and the error labels are
							// shown.
							fileJobDesc.Save(smallMimicFile);
						}
						catch(Exception exc)
						{
							new PCMToolException(exc);
							smallMimicFile = "";
							this.MMIFileDownloadResultLabel.Text = resourceManager.GetString("mimicscanCompleteError");
							this.MMIFileDownloadResultLabel_ok.Text = "";
							this.MMIFileDownloadResultLabel_ok.Update();
							this.MMIFileDownloadResultLabel_2.Text = "";
							this.MMIFileDownloadResultLabel_2.Update();
							this.MMIFileDownloadResultLabel_2_ok.Text = "";
							this.MMIFileDownloadResultLabel_2_ok.Update();
							this.ReadMMIFileButton.Enabled = true;
							break;
						}

							this.MMIFileDownloadResultLabel.Text = resourceManager.GetString("mimicDownload");
							this.MMIFileDownloadResultLabel_ok.Text = "- " + resourceManager.GetString("ok");
							this.MMIFileDownloadResultLabel.Update();
							this.MMIFileDownloadResultLabel_ok.Update();
							this.ReadMMIFileButton.Enabled = false;
							break;
						default:
							// On any other status, the path is cleared and an error is shown, but
							// the method still goes on to the configuration job.
							smallMimicFile = "";
							System.Windows.Forms.MessageBox.Show(this, communicationFailed, resourceManager.GetString("commError"), MessageBoxButtons.OK, MessageBoxIcon.Error); 
							break;
					}
				}
				else 
				{
					smallMimicFile = "";
					this.MMIFileDownloadResultLabel.Text = resourceManager.GetString("mimicscanCompleteError");
					this.MMIFileDownloadResultLabel_ok.Text = "";
					this.MMIFileDownloadResultLabel_ok.Update();
					this.MMIFileDownloadResultLabel_2.Text = "";
					this.MMIFileDownloadResultLabel_2.Update();
					this.MMIFileDownloadResultLabel_2_ok.Text = "";
					this.MMIFileDownloadResultLabel_2_ok.Update();
					this.ReadMMIFileButton.Enabled = true;
				}

				//Read configuration file
			
				file = new PCMFileDescription(FileType.UploadConfiguration, "25");
			
				// The handlers are swapped to FileJobReadyEvent before this job starts, so its
				// completion updates the second label pair and stores fileJobStatus and
				// fileJobDesc.
				mre.Reset();

				communicationWrapper.RetryCount = 10;
				communicationWrapper.RetryDelay = 3000;

				if (isvlDialup)
				{
					communicationWrapper.RetryCount = 9; // to avoid conflict with the cs settings timeout
					communicationWrapper.RetryDelay = 10000; // to avoid conflict with the cs settings timeout
				}

				communicationWrapper.PCMFileJobReadyEventHandler = new PCMFileJobReadyEvent(this.FileJobReadyEvent);
				communicationWrapper.PCMFileJobStatusEventHandler = new PCMFileJobStatusEvent(this.FileStatusEvent);

				communicationWrapper.StartFileReadJob(file, 0);
				successful = mre.WaitOne();

				communicationWrapper.RetryCount = 1;
				communicationWrapper.RetryDelay = 1;

				if(successful)
				{
					switch (fileJobStatus)
					{
						// A failed configuration read ends the session, shows the error label, and
						// re-enables the read button for another attempt.
						case DRAVEVIO.PCM.PCMInterfaces.Communication.FileJobStatus.Failed:
							communicationWrapper.EndSession();
							this.MMIFileDownloadResultLabel_ok.Text = "";
							this.MMIFileDownloadResultLabel_ok.Update();
							this.MMIFileDownloadResultLabel_2.Text = "";
							this.MMIFileDownloadResultLabel_2.Update();
							this.MMIFileDownloadResultLabel_2_ok.Text = "";
							this.MMIFileDownloadResultLabel_2_ok.Update();
							this.MMIFileDownloadResultLabel.Text = resourceManager.GetString("scanCompleteError");
							this.ReadMMIFileButton.Enabled = true;
							
							break;

						case DRAVEVIO.PCM.PCMInterfaces.Communication.FileJobStatus.Finished:			

							try
							{
								string [] functionBlocks;
								ChannelParameterMappingStructure[] channelMappings;

								// The ASCII decoder turns any byte above 127 into '?'. MMIParser
								// turns the text into channel mappings, and the channel map built
								// above converts those into function block names.
								ASCIIEncoding encoding = new ASCIIEncoding();
								String readBuf = new string(encoding.GetChars(fileJobDesc.Bytes));

								MMIParser.ReadParameters(readBuf, out channelMappings);
								channelMap.GetChannelBlockMappings(channelMappings, out functionBlocks);
								
								Type type = null;

								try
								{
									if (nso != null)
									{
										// Calls ImportConfigurationFromWizard on the object type
										// by reflection, passing nso, the function blocks and the
										// mimic path, which may be empty. If the method is missing
										// or throws, the error labels are shown and the break
										// leaves the session to the final EndSession.
										type = nso.PCMObjectType.GetType();

										if (type != null)
										{
	                                        type.InvokeMember("ImportConfigurationFromWizard", System.Reflection.BindingFlags.InvokeMethod, null, nso.PCMObjectType, new object[] { nso, functionBlocks,smallMimicFile });
										}
									}
								}
								catch(Exception exc)
								{
									new PCMToolException(exc);
									this.MMIFileDownloadResultLabel.Text = resourceManager.GetString("scanCompleteError");
									this.MMIFileDownloadResultLabel_ok.Text = "";
									this.MMIFileDownloadResultLabel_ok.Update();
									this.MMIFileDownloadResultLabel_2.Text = "";
									this.MMIFileDownloadResultLabel_2.Update();
									this.MMIFileDownloadResultLabel_2_ok.Text = "";
									this.MMIFileDownloadResultLabel_2_ok.Update();
									this.ReadMMIFileButton.Enabled = true;
									break;
								}
							
								this.MMIFileDownloadResultLabel_3.Text = resourceManager.GetString("scanComplete");
								this.MMIFileDownloadResultLabel_3.Update();
							}
							catch
							{
								// The outer catch covers decoding and parsing failures. It ends
								// the session and returns, skipping the final cleanup below.
								communicationWrapper.EndSession();
								this.MMIFileDownloadResultLabel.Text = resourceManager.GetString("iedConfScanFail");
								this.MMIFileDownloadResultLabel_ok.Text = "";
								this.MMIFileDownloadResultLabel_ok.Update();
								this.MMIFileDownloadResultLabel_2.Text = "";
								this.MMIFileDownloadResultLabel_2.Update();
								this.MMIFileDownloadResultLabel_2_ok.Text = "";
								this.MMIFileDownloadResultLabel_2_ok.Update();
								this.ReadMMIFileButton.Enabled = true;
								return;
							}

							break;

						default:
							communicationWrapper.EndSession();
							this.MMIFileDownloadResultLabel.Text = resourceManager.GetString("scanCompleteError");
							this.MMIFileDownloadResultLabel_ok.Text = "";
							this.MMIFileDownloadResultLabel_ok.Update();
							this.MMIFileDownloadResultLabel_2.Text = "";
							this.MMIFileDownloadResultLabel_2.Update();
							this.MMIFileDownloadResultLabel_2_ok.Text = "";
							this.MMIFileDownloadResultLabel_2_ok.Update();
							this.ReadMMIFileButton.Enabled = true;
							break;
					}
				}
				else 
				{
					communicationWrapper.EndSession();
					this.MMIFileDownloadResultLabel.Text = resourceManager.GetString("scanCompleteError");
					this.MMIFileDownloadResultLabel_ok.Text = "";
					this.MMIFileDownloadResultLabel_ok.Update();
					this.MMIFileDownloadResultLabel_2.Text = "";
					this.MMIFileDownloadResultLabel_2.Update();
					this.MMIFileDownloadResultLabel_2_ok.Text = "";
					this.MMIFileDownloadResultLabel_2_ok.Update();
					this.ReadMMIFileButton.Enabled = true;
				}

				// Reached after both file jobs on every path that did not return. The session ends
				// and the field is cleared.
				communicationWrapper.EndSession();
				communicationWrapper = null;
			
			}
		}

		/// <summary>
		/// Completion callback for the configuration file job. The labels change only when the
		/// status is not Failed. The status and description are stored before mre.Set, so the
		/// waiting code in ReadMMIFileFromIED reads this job's values once WaitOne returns.
		/// </summary>
		private void FileJobReadyEvent  (FileJobStatus status, PCMFileDescription description)
		{
			if(status != FileJobStatus.Failed)
			{
				this.MMIFileDownloadResultLabel_2.Text = resourceManager.GetString("fbDownload");
				this.MMIFileDownloadResultLabel_2_ok.Text = "- " + resourceManager.GetString("ok");
				this.MMIFileDownloadResultLabel_2.Update();
				this.MMIFileDownloadResultLabel_2_ok.Update();
			}
			fileJobStatus = status;
			fileJobDesc = description;
			mre.Set();
		}
	}
}
