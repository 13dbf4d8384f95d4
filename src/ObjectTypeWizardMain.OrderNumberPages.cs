/*
 * Drives the order-number pages of a multi-page wizard. It builds the page sequence and its offset
 * tables, loads per-IED-type option lists from an XML mapping file into combo boxes, and checks
 * each order-number field as it changes. Init has to run first because it creates wizardXML,
 * orderNumber and the ValidOrderNumberFields flags that the other methods read. Offline, entering
 * the order-number page fills the fields from properties stored on nso.Dso; online, a 15-character
 * number is split into the fields by SetOrderNumber. SetObjectsOrderNumber writes the composed
 * number back to nso.Dso with an extra "A" inserted.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Resources;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Text;
using DRAVEVIO.PCM;
using DRAVEVIO.PCM.Utility.Logging;
using DRAVEVIO.PCM.Utility.Exceptions;
using DRAVEVIO.PCM.PCMInterfaces;
using DRAVEVIO.PCM.PCMConfigurationWizard;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Forms;

namespace ObjectTypeWizard
{
    public partial class ObjectTypeWizardMain : WizardDialog, IPCMConfigurationWizard
    {
        /// <summary>
        /// Updates one order-number field's combo text, info label, text box colour and validity
        /// flag, then recomputes the Next button state. When orderNumber.CheckFieldValidity returns
        /// true, this method takes the rejected branch: the flag is cleared, the combo shows the
        /// localized "invalid" string and the box turns yellow. Otherwise the combo and label show
        /// orderNumber's current value, and the method returns true.
        /// </summary>
        private bool CheckFieldValidity(OrderNumber.FieldType type,string text)
        {
			// Stays the normal window colour unless the rejected branch switches it to yellow. The
			// switch at the end then applies it to the matching text box.
			Color color = SystemColors.Window;
			bool ret = false;
			if (orderNumber.CheckFieldValidity(type, text))
			{
				// The flag array is indexed by the enum's numeric value. Init creates it with
				// seven entries, so a FieldType value above 6 would throw
				// IndexOutOfRangeException.
				this.ValidOrderNumberFields[Convert.ToUInt16(type)] = false;
				string invalid = resourceManager.GetString("invalid");
				switch (type)
				{
					case OrderNumber.FieldType.IED:
						this.FiederTerminalTypeCombo.Text = invalid;
						break;
					case OrderNumber.FieldType.SWRevision:
						this.SWRevisionCombo.Text = invalid;
						// The info label is emptied so that a description from an earlier accepted
						// value does not stay next to the "invalid" text.
						this.SWRevisionInfoLabel.Text = "";
						break;
					case OrderNumber.FieldType.FunctionalLvl:
						this.FunctionalLevelFunCombo.Text = invalid;
						this.FunctionalityLevelInfoLabel.Text = "";
						break;
					case OrderNumber.FieldType.HWnumber:
						this.HWNumberCombo.Text = invalid;
						this.HWNumberInfoLabel.Text = "";
						break;
					case OrderNumber.FieldType.AuxiliarVoltage:
						this.AuxiliarVoltageRangeCombo.Text = invalid;
						this.AuxiliaryVoltageInfoLabel.Text = "";
						break;
					case OrderNumber.FieldType.SensorSupport:
						this.SensorSupportCombo.Text = invalid;
						this.SensorSupportInfoLabel.Text = "";
						break;
					case OrderNumber.FieldType.DisplaySupport:
						this.DisplaySupportCombo.Text = invalid;
						this.DisplaySupportInfoLabel.Text = "";
						break;
				}
				color = Color.Yellow;
			}
			else
			{
				switch (type)
				{
					case OrderNumber.FieldType.IED:
						this.FiederTerminalTypeCombo.Text = orderNumber.GetIEDType();
						break;
					case OrderNumber.FieldType.SWRevision:
						this.SWRevisionCombo.Text = orderNumber.GetSoftwareRevision();
						// The description arrays are indexed by orderNumber's current selection
						// index, so ProcessXML must already have filled them for the current IED
						// type.
						this.SWRevisionInfoLabel.Text = asSWRevisionDescriptions[orderNumber.SoftwareRevision];
						break;
					case OrderNumber.FieldType.FunctionalLvl:
						this.FunctionalLevelFunCombo.Text = orderNumber.GetFunctionalityLevel();
						this.FunctionalityLevelInfoLabel.Text = asFunctionalLevelFunDescriptions[orderNumber.FunctionalityLevel];
						break;
					case OrderNumber.FieldType.HWnumber:
						this.HWNumberCombo.Text = orderNumber.GetHWNumber();
						this.HWNumberInfoLabel.Text = asHWNumberDescriptions[orderNumber.HardwareNumber];
						break;
					case OrderNumber.FieldType.AuxiliarVoltage:
						this.AuxiliarVoltageRangeCombo.Text = orderNumber.GetAuxiliarVoltage();
						// Only the auxiliary-voltage description goes through remove_tabs before
						// it is shown.
						this.AuxiliaryVoltageInfoLabel.Text = remove_tabs(asAuxiliarVoltageRangeDescriptions[orderNumber.AuxilaryVoltageRange]);
						break;
					case OrderNumber.FieldType.SensorSupport:
						this.SensorSupportCombo.Text = orderNumber.GetSensorSupport();
						this.SensorSupportInfoLabel.Text = asSensorSupportDescriptions[orderNumber.SensorSupport];
						break;
					case OrderNumber.FieldType.DisplaySupport:
						this.DisplaySupportCombo.Text = orderNumber.GetDisplaySupport();
						this.DisplaySupportInfoLabel.Text = asDisplaySupportDescriptions[orderNumber.DisplaySupport];
						break;
				}
				ret = true;
				this.ValidOrderNumberFields[Convert.ToUInt16(type)] = true;
			}
			// The IED case colours FeederTerminalTypeTextBox, while the combo updated above for
			// IED is FiederTerminalTypeCombo.
			switch (type)
			{
				case OrderNumber.FieldType.IED:
					this.FeederTerminalTypeTextBox.BackColor = color;
					break;
				case OrderNumber.FieldType.SWRevision:
					this.SWRevision_TextBox.BackColor = color;
					break;
				case OrderNumber.FieldType.FunctionalLvl:
					this.FunctionalLevelTextBox.BackColor = color;
					break;
				case OrderNumber.FieldType.HWnumber:
					this.HWNumberTextBox.BackColor = color;
					break;
				case OrderNumber.FieldType.AuxiliarVoltage:
					this.AuxiliarVoltageTextBox.BackColor = color;
					break;
				case OrderNumber.FieldType.SensorSupport:
					this.SensorSupportTextBox.BackColor = color;
					break;
				case OrderNumber.FieldType.DisplaySupport:
					this.DisplaySupportTextBox.BackColor = color;
					break;
				default:
					break;
			}
			// The Next button is recomputed after every single field check, so one rejected field
			// disables it at once.
			this.CheckAllOrderNumberFieldValidities();
			return ret;
        }

		/// <summary>
		/// Checks all Order number fields and enables button accordingly.
		/// </summary>
		private void CheckAllOrderNumberFieldValidities()
		{
			// ANDs all flags together, so a single false keeps Next disabled. Starting from the
			// seven false entries set by Init, Next stays off until every field has passed at
			// least once.
			bool allFieldsValid = true;
            foreach (bool valid in ValidOrderNumberFields)
            {
                allFieldsValid = allFieldsValid && valid;
            }

			if(allFieldsValid)
            {
                parentWizard.EnableNextButton = Status.On;
            }
			else
			{
				parentWizard.EnableNextButton = Status.Off;
			}
		}

        /// <summary>
        /// Gets all required fields from an nso.
        /// </summary>
        private void GetObjectOrderNumberParameters()
        {
            // p stays null when Dso is null or has no IEDType property, and in that case none of
            // the fields are loaded.
            object p = null;

            if (nso.Dso != null)
                if (nso.Dso.HasProperty("IEDType"))
                    p = nso.Dso.GetPropertyValue("IEDType");

            if (p != null)
            {
                string sIEDType = p.ToString();

                this.FeederTerminalTypeTextBox.Text = sIEDType;

                p = nso.Dso.GetPropertyValue("OrderNumber");
                if (p != null)
                {
                    string sOrderNumber = p.ToString();

                    // The stored order number is expected to begin with the IED type, and only the
                    // part after that prefix is parsed. For example, a 7-character type and a
                    // 15-character number leave 8 characters for GetComboSelectFromString.
                    if (sOrderNumber.Length > sIEDType.Length)
                    {
                        int[] tmpIndexes;
                        orderNumber.GetComboSelectFromString(sOrderNumber.Remove(0, sIEDType.Length), out tmpIndexes);

                        // tmpIndexes must hold at least six entries, in this order: SW revision,
                        // functionality level, HW number, auxiliary voltage, sensor support,
                        // display support. Setting SelectedIndex raises each combo's
                        // SelectedIndexChanged.
                        this.SWRevisionCombo.SelectedIndex = tmpIndexes[0];
                        this.FunctionalLevelFunCombo.SelectedIndex = tmpIndexes[1];
                        this.HWNumberCombo.SelectedIndex = tmpIndexes[2];
                        this.AuxiliarVoltageRangeCombo.SelectedIndex = tmpIndexes[3];
                        this.SensorSupportCombo.SelectedIndex = tmpIndexes[4];
                        this.DisplaySupportCombo.SelectedIndex = tmpIndexes[5];
                    }
                }
            }
        }

        /// <summary>
        /// Returns false when there is no Dso or when the property write throws, and true once the
        /// number is stored.
        /// </summary>
        private bool SetObjectsOrderNumber()
        {
            string s = orderNumber.Get();

            //insert hardcoded FI as autosearch Enabled
            if (s.Substring(6, 1).Equals("R"))
            {
                // The "A" goes right after the auxiliary-voltage character, and one position later
                // when index 6 is "R". For example, a 14-character number without R becomes 15
                // characters with "A" at index 12, which is the position SetOrderNumber removes
                // again.
                s = s.Insert(13, "A");
            }
            else
            {
                s = s.Insert(12, "A");
            }

            if (nso.Dso == null)
            {
                // Creates an error-category PCMToolMessage with the localized incompleteNso text
                // instead of throwing.
                new PCMToolMessage(resourceManager.GetString("incompleteNso"), Category.Error);
                return false;
            }
            else
            {
                // Any exception from SetPropertyValue is reported to the user with the
                // orderNumberConflict text and results in false.
                try
                {
                    nso.Dso.SetPropertyValue("OrderNumber", s);
                }
                catch
                {
                    MessageBox.Show(resourceManager.GetString("orderNumberConflict"));
                    return false;
                }
                return true;
            }
        }

		/// <summary>
		/// Initializes the order number information of the wizard. This is performed when order number page is activated for the first
		/// time in offline configuration.
		/// </summary>
		private void InitializeOrderNumber()
		{
			// If Dso is null or has no IEDType, sIED keeps its earlier value, which Init starts as
			// an empty string.
			if(nso.Dso != null)
				if (nso.Dso.HasProperty("IEDType"))
					sIED = nso.Dso.GetPropertyValue("IEDType").ToString();

			//clear all text boxes
			this.ClearOrderNumberTextFields();

			//clear all combos and selected values
			this.SWRevisionCombo.Items.Clear();
			// The combo items are cleared before ProcessXML because PopulateOrderNumberControls
			// appends with AddRange, so repeated calls would otherwise list each option again.
			this.FunctionalLevelFunCombo.Items.Clear();
			this.HWNumberCombo.Items.Clear();
			this.AuxiliarVoltageRangeCombo.Items.Clear();
			this.DisplaySupportCombo.Items.Clear();
			this.SensorSupportCombo.Items.Clear();
			this.SWRevisionCombo.Text = "";
			this.FunctionalLevelFunCombo.Text = "";
			this.HWNumberCombo.Text = "";
			this.AuxiliarVoltageRangeCombo.Text = "";
			this.DisplaySupportCombo.Text = "";
			this.SensorSupportCombo.Text = "";

			//clear Order Number info labels
			this.ClearOrderNumberInfoLabels();

			//process the xml to combos
			this.ProcessXML();

			// If nso.Dso is null, the first HasProperty call throws, the outer catch swallows it,
			// and the text boxes stay empty.
			try
			{
				try
				{
					FeederTerminalTypeTextBox.Text = sIED;
				}
				catch {}

				// The revision property name depends on the type: for sIED "XYZ" the key is
				// "RevisionXYZ".
				if (nso.Dso.HasProperty("Revision" + sIED))
				{
					try
					{
						SWRevision_TextBox.Text = nso.Dso.GetPropertyValue("Revision" + sIED).ToString();
					}
					catch { } 
				}

				if (nso.Dso.HasProperty("FunctionalityLevel"))
				{
					try
					{
						FunctionalLevelTextBox.Text = nso.Dso.GetPropertyValue("FunctionalityLevel").ToString();
					}
					catch {}
				}

				// Substring(1) drops the first character. An empty value throws, and the inner
				// catch swallows it, leaving the box empty.
				if (nso.Dso.HasProperty("HardwareNumber"))
				{
					try
					{
						//remove revision for ORViewWiz use
						HWNumberTextBox.Text = nso.Dso.GetPropertyValue("HardwareNumber").ToString().Substring(1);
					}
					catch { }
				}

				if (nso.Dso.HasProperty("AuxiliarVoltage"))
				{
					try
					{
						AuxiliarVoltageTextBox.Text = nso.Dso.GetPropertyValue("AuxiliarVoltage").ToString();
					}
					catch { }
				}

				if (nso.Dso.HasProperty("DisplaySupport"))
				{
					try
					{
						DisplaySupportTextBox.Text = nso.Dso.GetPropertyValue("DisplaySupport").ToString();
					}
					catch { }
				}

				if (nso.Dso.HasProperty("SensorSupport"))
				{
					try
					{
						SensorSupportTextBox.Text = nso.Dso.GetPropertyValue("SensorSupport").ToString();
					}
					catch { }
				}
			}
			catch { }
		}

		/// <summary>
		/// Resets sIED, loads the hardware mapping XML for the object type, creates the
		/// order-number state, and resolves the help file path. It must run before the order-number
		/// methods, which all use wizardXML, orderNumber and ValidOrderNumberFields.
		/// </summary>
		private void Init()
        {
			sIED = "";
			wizardXML = new WizardXML();

			// Splits the package path on the directory separator and keeps all but the last two
			// segments. For example, "C:\a\b\c\d" becomes "C:\a\b", and a trailing separator
			// counts as one of the two dropped segments.
			string target = Path.DirectorySeparatorChar.ToString();
			char[] anArray = target.ToCharArray();
			string[] st = this.ConnectivityPackagePath.Split(anArray);
			if (st.Length > 0)
				ConPackRootPath = string.Join(target, st, 0, st.Length - 2);


			string tmpString = "";
			// The first three characters of the object type name form the mapping file prefix.
			// "Length > 2" means at least three characters; otherwise the IED text box supplies
			// the prefix and must itself hold at least three characters.
			if(nso.PCMObjectType.Name.Length > 2)
				tmpString = nso.PCMObjectType.Name.Substring(0,3);
			else
				tmpString = FeederTerminalTypeTextBox.Text.Substring(0,3);
			
			wizardXML.ProcessXML(Path.Combine(ConnectivityPackagePath, tmpString + "HWVersionMappings.xml"));

			orderNumber = new OrderNumber();

			// There is one flag per order-number field, and they start false, so Next stays
			// disabled on the order-number page until each field has been accepted.
			ValidOrderNumberFields = new bool[] { false, false, false, false, false, false, false };

			mre = new ManualResetEvent(false);

			FeederTerminalTypeTextBox.Enabled = false;

			// Help file lookup falls back in this order: current language and standard, current
			// language with IEC, EN with the current standard, then EN with IEC. The last
			// candidate is used even if that file does not exist.
			string helpfilepath = "";
			try
			{
				if(nso != null)
				{
					helpfilepath = Path.Combine(Path.Combine(Path.Combine(Path.Combine(ConnectivityPackagePath, HELP_FILE_PATH), GetLanguage()), GetStandard()), HELP_FILE_NAME);

					//in case nonexisting helpfile is looked for, find one
					if (!File.Exists(helpfilepath))
					{
						helpfilepath = Path.Combine(Path.Combine(Path.Combine(Path.Combine(ConnectivityPackagePath, HELP_FILE_PATH), GetLanguage()), "IEC"), HELP_FILE_NAME);

						if (!File.Exists(helpfilepath))
							helpfilepath = Path.Combine(Path.Combine(Path.Combine(Path.Combine(ConnectivityPackagePath, HELP_FILE_PATH), "EN"), GetStandard()), HELP_FILE_NAME);

						if (!File.Exists(helpfilepath))
							helpfilepath = Path.Combine(Path.Combine(Path.Combine(Path.Combine(ConnectivityPackagePath, HELP_FILE_PATH), "EN"), "IEC"), HELP_FILE_NAME);
					}
				}
			}
			catch (Exception e)
			{
				// Any failure while building or probing the paths is rethrown as PCMToolException,
				// so HelpNamespace is not assigned.
				throw new PCMToolException(e);
			}
			helpProvider1.HelpNamespace = helpfilepath;
		}

		/// <summary>
		/// Reads the option lists of the current IED type, their descriptions, the release IDs of the
		/// SW revisions and the identification parameters, and puts the lists into the order number controls.
		/// </summary>
		private void ProcessXML()
		{
			// Every list is read for the current sIED, so sIED must be set before this call. The
			// description arrays line up by index with their value arrays, and CheckFieldValidity
			// relies on that.
			wizardXML.ReadValues(sIED, "SWRevision", out asSWRevisions);
			wizardXML.ReadDescriptions(sIED, "SWRevision", out asSWRevisionDescriptions);
			wizardXML.ReadField(sIED, "SWRevision", "ReleaseID", out asReleaseIDs);
			wizardXML.ReadValues(sIED, "FunctionalLevelFun", out asFunctionalLevelFuns);
			wizardXML.ReadDescriptions(sIED, "FunctionalLevelFun", out asFunctionalLevelFunDescriptions);
			wizardXML.ReadValues(sIED, "HWNumber", out asHWNumbers);
			wizardXML.ReadDescriptions(sIED, "HWNumber", out asHWNumberDescriptions);
			wizardXML.ReadValues(sIED, "AuxiliarVoltageRange", out asAuxiliarVoltageRanges);
			wizardXML.ReadDescriptions(sIED, "AuxiliarVoltageRange", out asAuxiliarVoltageRangeDescriptions);
			wizardXML.ReadValues(sIED, "SensorSupport", out asSensorSupports);
			wizardXML.ReadDescriptions(sIED, "SensorSupport", out asSensorSupportDescriptions);
			wizardXML.ReadValues(sIED, "DisplaySupport", out asDisplaySupports);
			wizardXML.ReadDescriptions(sIED, "DisplaySupport", out asDisplaySupportDescriptions);
			wizardXML.ReadParameter(sIED, out asIEDIdentificationParameters);
			PopulateOrderNumberControls();
		}

		/// <summary>
		/// Appends the option arrays to the combos without clearing them first;
		/// InitializeOrderNumber clears the combos before it reaches this point. The same arrays,
		/// together with asIEDTypes, become orderNumber's identity strings, so the combos and
		/// orderNumber share one set of options.
		/// </summary>
		private void PopulateOrderNumberControls()
		{
			this.AuxiliarVoltageRangeCombo.Items.AddRange(asAuxiliarVoltageRanges);
			this.FunctionalLevelFunCombo.Items.AddRange(asFunctionalLevelFuns);
			this.DisplaySupportCombo.Items.AddRange(asDisplaySupports);
			this.SensorSupportCombo.Items.AddRange(asSensorSupports);
			this.SWRevisionCombo.Items.AddRange(asSWRevisions);
			this.HWNumberCombo.Items.AddRange(asHWNumbers);
			this.orderNumber.SetIdentityStrings((string[])asIEDTypes.ToArray(typeof(string)),asHWNumbers,asSWRevisions,asAuxiliarVoltageRanges,asFunctionalLevelFuns,
                asDisplaySupports,asSensorSupports);

            this.OrderNumberStringLabel.Text = resourceManager.GetString("ordernumber") + ":";
		}

		/// <summary>
		/// Replaces the wizard control's page list with wizardPages and selects the first page.
		/// InitializeWizardPageArray therefore has to have run first.
		/// </summary>
		private void AddWizardPagesToWizardControl()
		{
			this.wizardControl.WizardPages.Clear();
			this.wizardControl.WizardPages.AddRange(this.wizardPages);
			this.wizardControl.SelectedIndex = 0;
		}

		/// <summary>
		/// Builds the page order with the communication wizard's pages between OnlineOffline and
		/// OrderNumberSelection, plus two offset tables that are zero except at the listed
		/// positions. With two imported pages, OrderNumberSelection sits at index 3, the online
		/// offsets are {0,0,0,1,0,0,0} and the offline offsets are {2,0,1,-3,1,0,0}.
		/// </summary>
		private void InitializeWizardPageArray()
		{
			this.importedWizardPages = communicationWizard.GetWizardPages();
			this.numOfCommunicationWizardPages = importedWizardPages.Length;
			if (this.numOfCommunicationWizardPages == 0)
			{
				wizardPages = new WizardPage[5] {	OnlineOffline,
					                                OrderNumberSelection,
													ImportARFile,
													MMIFileDownload,
													SetupComplete};
				
				// Without imported pages, the only non-zero offsets are 1 online at
				// OrderNumberSelection (index 1) and 1 offline at ImportARFile (index 2).
				WizardPageOfflineOffsetValues = new int[5] {0, 0, 0, 0, 0} ;
				WizardPageOnlineOffsetValues = new int[5] {0, 0, 0, 0, 0} ;
				WizardPageOnlineOffsetValues[1] = 1;
				WizardPageOfflineOffsetValues[2] = 1;
			}
			else
			{
				wizardPages = new WizardPage[5 + importedWizardPages.GetLength(0)];
				wizardPages[0] = OnlineOffline;
				for (int i=0; i < importedWizardPages.GetLength(0); i++)
					wizardPages[i+1] = importedWizardPages[i];
				wizardPages[importedWizardPages.GetLength(0)+1] = OrderNumberSelection;
				wizardPages[importedWizardPages.GetLength(0)+2] = ImportARFile;
				wizardPages[importedWizardPages.GetLength(0)+3] = MMIFileDownload;
				wizardPages[importedWizardPages.GetLength(0)+4] = SetupComplete;

				WizardPageOnlineOffsetValues = new int[wizardPages.Length] ;
				WizardPageOnlineOffsetValues[numOfCommunicationWizardPages+1] = 1;
				WizardPageOfflineOffsetValues = new int[wizardPages.Length] ;
				WizardPageOfflineOffsetValues[0] = numOfCommunicationWizardPages;
				WizardPageOfflineOffsetValues[numOfCommunicationWizardPages+1] = -numOfCommunicationWizardPages-1;
				WizardPageOfflineOffsetValues[numOfCommunicationWizardPages] = 1;
				WizardPageOfflineOffsetValues[numOfCommunicationWizardPages+2] = 1;
			}
		}

		/// <summary>
		/// Sets the identification parameters to object
		/// </summary>
        private void SetIdentificationParameters()
        {
				// The first identification value is shown as the SW revision, and then the
				// composed order number is written to the object.
				this.SWRevision_TextBox.Text = asIEDIdentificationParameterValues[0];
				SetObjectsOrderNumber();
        }
        
        /// <summary>
        /// Expects the order number as the second identification value, with exactly 15 characters.
        /// Whether or not parsing succeeds, SetObjectsOrderNumber still runs, and the return value
        /// reflects only the parse.
        /// </summary>
        private bool SetOrdernumberParameters()
        {
			bool ret = true;

			if (asIEDIdentificationParameterValues[1].Length == 15)
				ret = this.SetOrderNumber(asIEDIdentificationParameterValues[1]);
			else
			{
				MessageBox.Show(this, resourceManager.GetString("invalidNumber"), resourceManager.GetString("readIDParams"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				ret = false;
			}

			if(!ret)
			{
				// On failure, the IED type box is set from orderNumber and the SW revision box
				// from the first identification value.
				FeederTerminalTypeTextBox.Text = orderNumber.GetIEDType();
				SWRevision_TextBox.Text = this.asIEDIdentificationParameterValues[0];
			}

			SetObjectsOrderNumber();

			return ret;
		}

		private bool SetOrderNumber(string oNumber)
		{
			// The text fields are cleared before the null check, so even a null input leaves them
			// empty.
			ClearOrderNumberTextFields();

			string s = "";
			if(oNumber != null)
				s = oNumber;
			else
				return false;

			if (s.Length == 15)
			{
				// Removes the character at index 12, which is where SetObjectsOrderNumber inserts
				// "A" for a type without "R". That leaves 14 characters: type at 0–5, SW revision
				// at 6, functionality level at 7, HW number at 8–10, auxiliary voltage at 11,
				// sensor support at 12, display support at 13.
				s = s.Remove(12,1);

				string[] sarRevisions;
				bool revFound = false;

				// Chooses between the plain six-character type and its "R" variant. If the HW
				// number list for the first six characters plus "R" contains characters 8–10, the
				// "R" type is shown.
				wizardXML.ReadValues(s.Substring(0, 6) + "R", "HWNumber", out sarRevisions);

				ArrayList arRev = new ArrayList(sarRevisions);

				if (arRev.Contains(s.Substring(8,3)))
					revFound = true;
				else
					revFound = false;

				if (revFound)
					this.FeederTerminalTypeTextBox.Text = s.Substring(0, 6) + "R";
				else
					this.FeederTerminalTypeTextBox.Text = s.Substring(0, 6);

				// Each box is focused and then filled in field order, so each box's Enter handler
				// selects its text before the new value replaces it.
				this.SWRevision_TextBox.Focus();
				this.SWRevision_TextBox.Text = s[6].ToString();
				this.FunctionalLevelTextBox.Focus();
				this.FunctionalLevelTextBox.Text = s[7].ToString();
				this.HWNumberTextBox.Focus();
				this.HWNumberTextBox.Text = s.Substring(8,3);
				this.AuxiliarVoltageTextBox.Focus();
				this.AuxiliarVoltageTextBox.Text = s[11].ToString();
				this.SensorSupportTextBox.Focus();
				this.SensorSupportTextBox.Text = s[12].ToString();
				this.DisplaySupportTextBox.Focus();
				this.DisplaySupportTextBox.Text = s[13].ToString();//setting this turns the order number button to green
																//usually automatically but noe we have to do it manually
			}
			else
			{
				MessageBox.Show(this, resourceManager.GetString("invalidNumber"), resourceManager.GetString("objectTypeWizard"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			return true;
		}

		private void InitializeLocation()
		{
			// Moves the window up 50 pixels only when it would stay below the top edge. For
			// example, Y = 120 becomes 70, while Y = 30 is left unchanged.
			if(this.DesktopLocation.Y-50 > 0)
				this.DesktopLocation = new Point(this.DesktopLocation.X, this.DesktopLocation.Y-50);
		}

		/// <summary>
		/// Resizes the form to 650×550 and prepares the order-number page for the selected path.
		/// The online path is set up once: fields are cleared and disabled, and the scan button is
		/// shown. The offline path loads the IED types and stored order number once, re-enables the
		/// fields on every entry, and reruns InitializeOrderNumber whenever
		/// OrderNumberNotInitialized is set.
		/// </summary>
		private void OrderNumberSelection_Enter(object sender, System.EventArgs e)
		{
			Size tmpScreenSize = new Size(650, 550);
				((WizardPage)sender).FindForm().Size = tmpScreenSize;

			ResourceManager rm = new ResourceManager(typeof(ObjectTypeWizardMain));
			// This keyword applies unless the first online setup below replaces it with the
			// read-MMI-file keyword.
			string keyword = rm.GetString("OrderNumberSelection.HelpKeyword");
			
			if (this.onlinePathSelected && this.OnlinePathNotInitialized)
			{
				ClearOrderNumberCompoSelections();
				ClearOrderNumberTextFields();
				ClearOrderNumberInfoLabels();
				DisableOrderNumberTextFields();
				DisableOrderNumberCompoSelections();
				this.ScanOrderNumberButton.Show();
				this.OrderNumberLabel.Text = resourceManager.GetString("scanOrderNumber");
				keyword = rm.GetString("ReadMMIFileButton.HelpKeyword");
				this.OnlinePathNotInitialized = false;

			}
			else if (!this.onlinePathSelected)
			{
				if(this.OfflinePathNotInitialized)
				{
					//clear the text and combo boxes and the selection items
					ClearOrderNumberCompoSelections();
					ClearOrderNumberTextFields();
					ClearOrderNumberInfoLabels();
		            
					//Initialize the identification parameters with their types
					GetIEDTypesFromTheIEDObject();
		
					OfflinePathNotInitialized = false;

					// This runs before InitializeOrderNumber on the same entry, so the combo
					// selections it sets are then cleared. The text boxes are refilled from the
					// separate Dso properties.
					GetObjectOrderNumberParameters();
		        }
	            
				EnableOrderNumberTextFields();
				EnableOrderNumberCompoSelections();
				this.ScanOrderNumberButton.Hide();
				this.OrderNumberLabel.Text = resourceManager.GetString("insertOrderNumber");

				//** IN BCU700 the images need to be changed
				SetWizardRelayImage();

				// OnlineOffline_Enter and MMIFileDownload_Enter set this flag back to true, so
				// returning through either page reinitializes the fields here.
				if (this.OrderNumberNotInitialized)
				{
					this.InitializeOrderNumber();
					this.OrderNumberNotInitialized = false;
				}
			}
			//***CONTEXT SENSITIVE HELP***

            helpProvider1.SetHelpKeyword(this.OrderNumberSelection, keyword);
			// The page and all of its controls share one keyword, so F1 help opens the same topic
			// from any of them.
			helpProvider1.SetHelpKeyword(this.OrderNumberGroup, keyword);
			helpProvider1.SetHelpKeyword(this.panel12, keyword);
			helpProvider1.SetHelpKeyword(this.SWRevision_TextBox, keyword);
			helpProvider1.SetHelpKeyword(this.FunctionalLevelTextBox, keyword);
			helpProvider1.SetHelpKeyword(this.HWNumberTextBox, keyword);
			helpProvider1.SetHelpKeyword(this.AuxiliarVoltageTextBox, keyword);
			helpProvider1.SetHelpKeyword(this.SensorSupportTextBox, keyword);
			helpProvider1.SetHelpKeyword(this.DisplaySupportTextBox, keyword);
			helpProvider1.SetHelpKeyword(this.panel13, keyword);
			helpProvider1.SetHelpKeyword(this.FiederTerminalTypeCombo, keyword);
			helpProvider1.SetHelpKeyword(this.SWRevisionCombo, keyword);
			helpProvider1.SetHelpKeyword(this.FunctionalLevelFunCombo, keyword);
			helpProvider1.SetHelpKeyword(this.HWNumberCombo, keyword);
			helpProvider1.SetHelpKeyword(this.AuxiliarVoltageRangeCombo, keyword);
			helpProvider1.SetHelpKeyword(this.SensorSupportCombo, keyword);
			helpProvider1.SetHelpKeyword(this.DisplaySupportCombo, keyword);
			//***CONTEXT SENSITIVE HELP***
			SetWizardControlHelp(helpProvider1.HelpNamespace, helpProvider1.GetHelpNavigator(this.OrderNumberSelection), keyword);

			parentWizard.EnableBackButton = Status.On;
			parentWizard.ShowFinishButton = Status.Off;

			// Next reflects the current validity flags as soon as the page is shown, not only
			// after the next edit.
			CheckAllOrderNumberFieldValidities();
		}
		/// <summary>
		/// Selecting the whole text on entry means a typed value replaces the field instead of
		/// being appended to it.
		/// </summary>
		private void SWRevision_TextBox_Enter(object sender, System.EventArgs e)
		{
			SWRevision_TextBox.SelectAll();
		}

		private void FunctionalLevelTextBox_Enter(object sender, System.EventArgs e)
		{
			FunctionalLevelTextBox.SelectAll();
		}

		private void HWNumberTextBox_Enter(object sender, System.EventArgs e)
		{
			HWNumberTextBox.SelectAll();
		}

		private void AuxiliarVoltageTextBox_Enter(object sender, System.EventArgs e)
		{
			AuxiliarVoltageTextBox.SelectAll();
		}

		private void SensorSupportTextBox_Enter(object sender, System.EventArgs e)
		{
			SensorSupportTextBox.SelectAll();
		}

		private void DisplaySupportTextBox_Enter(object sender, System.EventArgs e)
		{
			DisplaySupportTextBox.SelectAll();
		}

		/// <summary>
		/// First page of the wizard: Back is disabled and Next is enabled without any check.
		/// </summary>
		private void OnlineOffline_Enter(object sender, System.EventArgs e)
		{
			parentWizard.Title = resourceManager.GetString("objectTypeWizard");
			Size tmpScreenSize = new Size(430, 460);
			((WizardPage)sender).FindForm().Size = tmpScreenSize;

			//** IN BCU700 the images need to be changed
			SetWizardRelayImage();

			parentWizard.EnableBackButton = Status.Off;
			parentWizard.EnableNextButton = Status.On;
			parentWizard.ShowFinishButton = Status.Off;
			parentWizard.ShowNextButton = Status.On;
			parentWizard.ShowBackButton = Status.On;
			// Any exception from ChangeOnlineOffline is ignored, so entering the page never fails
			// on it.
			try
			{
				ChangeOnlineOffline(OnlineConfigurationRadio.Checked);
			}
			catch
			{}

			parentWizard.AssignDefaultButton = true;
			// Makes the next offline visit to the order-number page run InitializeOrderNumber
			// again.
			OrderNumberNotInitialized = true;

			ResourceManager rm = new ResourceManager(typeof(ObjectTypeWizardMain));
			helpProvider1.SetHelpKeyword(this.OnlineOffline, rm.GetString("OnlineOffline.HelpKeyword"));
			SetWizardControlHelp(helpProvider1.HelpNamespace, helpProvider1.GetHelpNavigator(this.OnlineOffline), helpProvider1.GetHelpKeyword(this.OnlineOffline));
		}

		private void MMIFileDownload_Enter(object sender, System.EventArgs e)
		{
			Size tmpScreenSize = new Size(430, 460);
			((WizardPage)sender).FindForm().Size = tmpScreenSize;
  
			parentWizard.EnableBackButton = Status.On;
			parentWizard.EnableNextButton = Status.On;
			parentWizard.ShowNextButton = Status.On;
			parentWizard.ShowFinishButton = Status.Off;

			parentWizard.AssignDefaultButton = true;
			// Like OnlineOffline_Enter, this forces the order-number fields to be reinitialized on
			// the next offline visit.
			OrderNumberNotInitialized = true;
			ResourceManager rm = new ResourceManager(typeof(ObjectTypeWizardMain));
			helpProvider1.SetHelpKeyword(this.MMIFileDownload, rm.GetString("MMIFileDownload.HelpKeyword"));
			SetWizardControlHelp(helpProvider1.HelpNamespace, helpProvider1.GetHelpNavigator(this.MMIFileDownload), helpProvider1.GetHelpKeyword(this.MMIFileDownload));
		}

		private void ImportARFile_Enter(object sender, System.EventArgs e)
		{
			Size tmpScreenSize = new Size(430, 460);
			((WizardPage)sender).FindForm().Size = tmpScreenSize;
			
			parentWizard.EnableBackButton = Status.On;
			parentWizard.EnableNextButton = Status.On;
			parentWizard.ShowNextButton = Status.On;
			parentWizard.ShowFinishButton = Status.Off;

			parentWizard.AssignDefaultButton = true;

			ResourceManager rm = new ResourceManager(typeof(ObjectTypeWizardMain));
			helpProvider1.SetHelpKeyword(this.ImportARPanel, rm.GetString("ImportARFile.HelpKeyword"));
			SetWizardControlHelp(helpProvider1.HelpNamespace, helpProvider1.GetHelpNavigator(this.ImportARPanel), helpProvider1.GetHelpKeyword(this.ImportARPanel));

			// The protocol prefix selects the instruction text: protocols starting with "IEC61850"
			// get the importCID text, all others get importCIDOrAR.
			if(GetProtocol(nso).StartsWith("IEC61850"))
				ARInfoLabel.Text = resourceManager.GetString("importCID");
			else
				ARInfoLabel.Text = resourceManager.GetString("importCIDOrAR");
		}

		/// <summary>
		/// Last page: Next is hidden, Finish is shown and Back stays enabled. The window size is
		/// not changed on this page.
		/// </summary>
		private void SetupComplete_Enter(object sender, System.EventArgs e)
		{
			parentWizard.EnableBackButton = Status.On;
			parentWizard.ShowNextButton = Status.Off;
			parentWizard.ShowFinishButton = Status.On;

			parentWizard.AssignDefaultButton = true;

			ResourceManager rm = new ResourceManager(typeof(ObjectTypeWizardMain));
			helpProvider1.SetHelpKeyword(this.SetupComplete, rm.GetString("SetupCompletePanel.HelpKeyword"));
			SetWizardControlHelp(helpProvider1.HelpNamespace, helpProvider1.GetHelpNavigator(this.SetupComplete), helpProvider1.GetHelpKeyword(this.SetupComplete));
		}
	}
}
