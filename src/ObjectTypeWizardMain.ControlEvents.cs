/*
 * Drives the order-number page of the object type wizard: host setup, page navigation, and keeping
 * each order-number field's combo box and text box in step. The host calls GetWizardPages, then
 * SetWizardControl, then SetTargetObject, and the page handlers rely on that order. Next and Back
 * jump through the pages using per-index offset tables and record each page they leave on
 * BackIndex. Picking a combo item has orderNumber turn its index into a code for the text box, and
 * typing a code selects the matching combo item; both paths then run CheckFieldValidity. A new IED
 * type reloads every list through ProcessXML but keeps the codes already entered.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Resources;

using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Forms;
using System.Windows.Forms;

using DRAVEVIO.PCM.Data;

namespace ObjectTypeWizard
{
    public partial class ObjectTypeWizardMain : Crownwood.DotNetMagic.Forms.WizardDialog, DRAVEVIO.PCM.PCMConfigurationWizard.IPCMConfigurationWizard
    {
        /// <summary>
        /// Builds the page array before adding it to the dialog's wizard control, and returns that
        /// same array.
        /// </summary>
        public WizardPage[] GetWizardPages()
        {
            InitializeWizardPageArray();
            AddWizardPagesToWizardControl();
            return wizardPages;
        }

        /// <summary>
        /// Subscribes this dialog's navigation handlers to the host's wizard control, hands that
        /// control to communicationWizard and shows its Finish button. It must run before
        /// SetTargetObject, which writes parentWizard.Title.
        /// </summary>
        public void SetWizardControl(DRAVEVIO.PCM.PCMConfigurationWizard.IPCMConfigurationWizardControl wizardControl)
        {
            this.parentWizard = wizardControl;
            parentWizard.NextClick += new CancelEventHandler(wizardControl_NextClick);
            parentWizard.BackClick += new CancelEventHandler(wizardControl_BackClick);
            parentWizard.FinishClick += new EventHandler(wizardControl_FinishClick);
            communicationWizard.SetWizardControl(parentWizard);
            parentWizard.ShowFinishButton = Status.Yes;
        }

        /// <summary>
        /// Stores the target object and copies the kernel's data location. It passes the object to
        /// communicationWizard before Init runs, so Init sees both. nso and its Kernel must be
        /// non-null. A null Caption leaves the title unchanged; otherwise the caption is followed
        /// by a space and the localized wizard text.
        /// </summary>
        public void SetTargetObject(DRAVEVIO.PCM.PCMInterfaces.IPCMNavigatorStructureObject nso)
        {
            this.nso = nso;
            PCMDataLocation = nso.Kernel.PCMDataLocation;
            communicationWizard.SetTargetObject(nso);
            
            if (nso.Caption != null)
                parentWizard.Title = nso.Caption + " " + resourceManager.GetString("wizard");
            Init();
        }

        private void wizardControl_NextClick(object sender, CancelEventArgs e)
        {
            // senderControl is the control raising the event, while the index and offset reads
            // below go through the wizardControl field.
            WizardControl senderControl = (WizardControl)sender;
            UnsetWizardControlHelp();
            
            if (onlinePathSelected)
            {
                senderControl.Title = resourceManager.GetString("onlineconfigurationwizard");
                // indexValue is the page the online offset table leads to: current index plus its
                // offset plus one. When it lies in 2 through the imported page count, nothing
                // changes and the control's own Next runs. Example: at index 5 with offset 0 and
                // three imported pages, indexValue is 6. Because 6 is outside that range, 5 is
                // pushed, page 6 is selected and the default move is cancelled.
                int indexValue = wizardControl.SelectedIndex + WizardPageOnlineOffsetValues[wizardControl.SelectedIndex] + 1;
                if ((indexValue > 1) && (indexValue <= importedWizardPages.GetLength(0)))
                {
                }
                else
                {
                    // The page being left is pushed so BackClick can return to it exactly,
                    // whatever the jump width was.
                    BackIndex.Push(wizardControl.SelectedIndex);
                    senderControl.SelectedIndex += WizardPageOnlineOffsetValues[wizardControl.SelectedIndex] + 1;
                    e.Cancel = true;
                }
            }
            else
            {
                senderControl.Title = resourceManager.GetString("offlineconfigurationwizard");
                // Offline path with the same rule and the offline offset table; returning early
                // lets the default Next run.
                int indexValue = wizardControl.SelectedIndex + WizardPageOfflineOffsetValues[wizardControl.SelectedIndex] + 1;
                if ((indexValue > 1) && (indexValue <= importedWizardPages.GetLength(0)))
                    return;
                
                BackIndex.Push(wizardControl.SelectedIndex);
                senderControl.SelectedIndex += WizardPageOfflineOffsetValues[senderControl.SelectedIndex] + 1;
                e.Cancel = true;
            }
        }

        private void wizardControl_BackClick(object sender, CancelEventArgs e)
        {
            WizardControl wizardControl = (WizardControl)sender;
            UnsetWizardControlHelp();
            
            // Pages 2 through the imported page count use the control's own Back. Any other page
            // returns to the index NextClick pushed when it left the previous page, so Back from
            // such a page needs a matching earlier push.
            if ((wizardControl.SelectedIndex > 1) && (wizardControl.SelectedIndex <= importedWizardPages.GetLength(0)))
            {
            }
            else
            {
                wizardControl.SelectedIndex = (int)BackIndex.Pop();
                e.Cancel = true;
            }
            
            // After a popped jump this is the page just returned to. On the last page Finish is
            // shown, while Back and Next are turned off.
            if (wizardControl.SelectedIndex == wizardControl.WizardPages.Count - 1)
            {
                parentWizard.ShowFinishButton = Status.Yes;
                parentWizard.EnableBackButton = Status.No;
                parentWizard.ShowNextButton = Status.No;
            }
        }

        private void wizardControl_FinishClick(object sender, EventArgs e)
        {
            // Finish only stores the order number through SetObjectsOrderNumber; no field check
            // runs here first.
            SetObjectsOrderNumber();
        }

        private void OfflineConfigurationRadio_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton offlineConfigurationRadio = (RadioButton)sender;
            // CheckedChanged also fires when this button is unchecked, so the online flag always
            // takes the inverse of its state. Switching path resets all seven validity flags,
            // which are indexed by OrderNumber.FieldType as at the IED entry below, so every field
            // must pass its check again.
            onlinePathSelected = !offlineConfigurationRadio.Checked;
            ValidOrderNumberFields = new bool[] { false, false, false, false, false, false,false };
        }

        private void SWRevisionCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected index is the code's position in the revision list, and orderNumber
            // turns it into the code text. Setting the text box raises
            // SWRevision_TextBox_TextChanged, which selects the same item again. The info label is
            // read at the same index, so the description array must follow the combo's item order.
            orderNumber.SoftwareRevision = ((ComboBox)sender).SelectedIndex;
            SWRevision_TextBox.Text = orderNumber.GetSoftwareRevision();
            SWRevisionInfoLabel.Text = asSWRevisionDescriptions[((ComboBox)sender).SelectedIndex];
            CheckFieldValidity(OrderNumber.FieldType.SWRevision, SWRevisionCombo.Text);
        }

        private void FunctionalLevelFunCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            orderNumber.FunctionalityLevel = ((ComboBox)sender).SelectedIndex;
            FunctionalLevelTextBox.Text = orderNumber.GetFunctionalityLevel();
            FunctionalityLevelInfoLabel.Text = asFunctionalLevelFunDescriptions[((ComboBox)sender).SelectedIndex];
            CheckFieldValidity(OrderNumber.FieldType.FunctionalLvl, FunctionalLevelFunCombo.Text);
        }

        private void HWNumberCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            orderNumber.HardwareNumber = ((ComboBox)sender).SelectedIndex;
            HWNumberTextBox.Text = orderNumber.GetHWNumber();
            HWNumberInfoLabel.Text = asHWNumberDescriptions[((ComboBox)sender).SelectedIndex];
            // The combo text is upper-cased before validation, so the check always sees the code
            // in capitals.
            HWNumberCombo.Text = HWNumberCombo.Text.ToUpper();
            CheckFieldValidity(OrderNumber.FieldType.HWnumber, HWNumberCombo.Text);
        }

        private void AuxiliarVoltageRangeCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            orderNumber.AuxilaryVoltageRange = ((ComboBox)sender).SelectedIndex;
            AuxiliarVoltageTextBox.Text = orderNumber.GetAuxiliarVoltage();
            // Tab characters are stripped from this description before it is shown.
            AuxiliaryVoltageInfoLabel.Text = remove_tabs(asAuxiliarVoltageRangeDescriptions[((ComboBox)sender).SelectedIndex]);
            AuxiliarVoltageRangeCombo.Text = AuxiliarVoltageRangeCombo.Text.ToUpper();
            CheckFieldValidity(OrderNumber.FieldType.AuxiliarVoltage, AuxiliarVoltageRangeCombo.Text);
        }

        private void SensorSupportCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            orderNumber.SensorSupport = ((ComboBox)sender).SelectedIndex;
            SensorSupportTextBox.Text = orderNumber.GetSensorSupport();
            SensorSupportInfoLabel.Text = asSensorSupportDescriptions[((ComboBox)sender).SelectedIndex];
            SensorSupportCombo.Text = SensorSupportCombo.Text.ToUpper();
            CheckFieldValidity(OrderNumber.FieldType.SensorSupport, SensorSupportCombo.Text);
        }

        private void DisplaySupportCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            orderNumber.DisplaySupport = ((ComboBox)sender).SelectedIndex;
            DisplaySupportTextBox.Text = orderNumber.GetDisplaySupport();
            DisplaySupportInfoLabel.Text = asDisplaySupportDescriptions[((ComboBox)sender).SelectedIndex];
            DisplaySupportCombo.Text = DisplaySupportCombo.Text.ToUpper();
            CheckFieldValidity(OrderNumber.FieldType.DisplaySupport, DisplaySupportCombo.Text);
        }

        private void FiederTerminalTypeCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new IED type reloads every list through ProcessXML. The other six codes are
            // therefore saved first, because the clears below empty both the combos and the text
            // boxes.
            orderNumber.IEDType = ((ComboBox)sender).SelectedIndex;
            sIED = FiederTerminalTypeCombo.Text;
  
            string sSWRevisionCombo = SWRevisionCombo.Text;
            string sFunctionalLevelFunCombo = FunctionalLevelFunCombo.Text;
            string sHWNumberCombo = HWNumberCombo.Text;
            string sAuxiliarVoltageRangeCombo = AuxiliarVoltageRangeCombo.Text;
            string sDisplaySupportCombo = DisplaySupportCombo.Text;
            string sSensorSupportCombo = SensorSupportCombo.Text;

            // A combo showing the localized invalid text holds no usable code, so the value in the
            // matching text box is kept instead.
            string invalidText = resourceManager.GetString("invalid");
            if (sSWRevisionCombo == invalidText)
                sSWRevisionCombo = SWRevision_TextBox.Text;

            if (sFunctionalLevelFunCombo == invalidText)
                sFunctionalLevelFunCombo = FunctionalLevelTextBox.Text;

            if (sHWNumberCombo == invalidText)
                sHWNumberCombo = HWNumberTextBox.Text;

            if (sAuxiliarVoltageRangeCombo == invalidText)
                sAuxiliarVoltageRangeCombo = AuxiliarVoltageTextBox.Text;

            if (sSensorSupportCombo == invalidText)
                sSensorSupportCombo = SensorSupportTextBox.Text;

            if (sDisplaySupportCombo == invalidText)
                sDisplaySupportCombo = DisplaySupportTextBox.Text;


            // Each cleared text box raises its TextChanged handler with empty text.
            ClearOrderNumberTextFields();
            SWRevisionCombo.Items.Clear();
            FunctionalLevelFunCombo.Items.Clear();
            HWNumberCombo.Items.Clear();
            AuxiliarVoltageRangeCombo.Items.Clear();
            DisplaySupportCombo.Items.Clear();
            SensorSupportCombo.Items.Clear();

            SWRevisionCombo.Text = "";
            FunctionalLevelFunCombo.Text = "";
            HWNumberCombo.Text = "";
            AuxiliarVoltageRangeCombo.Text = "";
            DisplaySupportCombo.Text = "";
            SensorSupportCombo.Text = "";

            ClearOrderNumberInfoLabels();

            // ProcessXML runs only after every combo is emptied, and the saved codes are written
            // back after it.
            ProcessXML();

            // Each restore has its own try, so a failure raised from one field's TextChanged
            // handler is ignored and the remaining fields are still restored.
            try
            {
                SWRevision_TextBox.Text = sSWRevisionCombo;
            }
            catch
            {
            }
            try
            {
                FunctionalLevelTextBox.Text = sFunctionalLevelFunCombo;
            }
            catch
            {
            }
            try
            {
                HWNumberTextBox.Text = sHWNumberCombo;
            }
            catch
            {
            }
            try
            {
                AuxiliarVoltageTextBox.Text = sAuxiliarVoltageRangeCombo;
            }
            catch
            {
            }
            try
            {
                DisplaySupportTextBox.Text = sDisplaySupportCombo;
            }
            catch
            {
            }
            try
            {
                SensorSupportTextBox.Text = sSensorSupportCombo;
            }
            catch
            {
            }         
            // The type text is written after the six codes. Its TextChanged handler finds the
            // combo already on this type, so it does not select it again and re-enter this method.
            FeederTerminalTypeTextBox.Text = sIED;

            SetWizardRelayImage();
            // The IED flag is set before its own check runs.
            ValidOrderNumberFields[(int)OrderNumber.FieldType.IED] = true;
            CheckFieldValidity(OrderNumber.FieldType.IED, FeederTerminalTypeTextBox.Text);
        }

        private void SWRevisionCombo_KeyPressed(object sender, KeyPressEventArgs e)
        {
            // Only the single typed character, upper-cased, is matched against whole items, so
            // pressing b picks an item B. The key is always marked handled, so typing never edits
            // the combo text directly.
            int i = SWRevisionCombo.FindStringExact(e.KeyChar.ToString().ToUpper());
            if( i>=0 ) 
            {
                SWRevisionCombo.SelectedIndex=i;
                SWRevisionCombo.SelectAll();
            }
            e.Handled = true;
        }

        private void FunctionalLevelFunCombo_KeyPressed(object sender, KeyPressEventArgs e)
        {
            int i = FunctionalLevelFunCombo.FindStringExact(e.KeyChar.ToString().ToUpper());
            if(i>=0) 
            {
                FunctionalLevelFunCombo.SelectedIndex=i;
                FunctionalLevelFunCombo.SelectAll();
            }
            e.Handled = true;         
        }

        private void HWNumberCombo_KeyPressed(object sender, KeyPressEventArgs e)
        {
            // Typing here only selects the combo text; the character itself is discarded.
            HWNumberCombo.SelectAll();
            e.Handled = true;
        }

        private void AuxiliarVoltageRangeCombo_KeyPressed(object sender, KeyPressEventArgs e)
        {
            int i = AuxiliarVoltageRangeCombo.FindStringExact(e.KeyChar.ToString().ToUpper());
            if(i>=0) 
            {
                AuxiliarVoltageRangeCombo.SelectedIndex=i;
                AuxiliarVoltageRangeCombo.SelectAll();
            }
            e.Handled = true; 
        }

        private void SensorSupportCombo_KeyPressed(object sender, KeyPressEventArgs e)
        {
            int i = SensorSupportCombo.FindStringExact(e.KeyChar.ToString().ToUpper());
            if(i>=0) 
            {
                SensorSupportCombo.SelectedIndex=i;
                SensorSupportCombo.SelectAll();
            }
            e.Handled = true;    
        }

        private void DisplaySupportCombo_KeyPressed(object sender, KeyPressEventArgs e)
        {
            int i = DisplaySupportCombo.FindStringExact(e.KeyChar.ToString().ToUpper());

            if( i >= 0 )
            {
                DisplaySupportCombo.SelectedIndex=i;
                DisplaySupportCombo.SelectAll();
            }
            e.Handled = true;        
        }

        private void FiederTerminalTypeCombo_KeyPressed(object sender, KeyPressEventArgs e)
        {
            // As with the hardware combo, a keypress only selects the text and is otherwise
            // discarded.
            FiederTerminalTypeCombo.SelectAll();
            e.Handled = true;   
        }

        private void FeederTerminalTypeTextBox_TextChanged(object sender, EventArgs e)
        {
            // noUpdate is set just before this handler trims the type text itself below. The
            // nested call that trim raises clears the flag and returns without reprocessing.
            if( noUpdate )
            {
                noUpdate = false;
            }
            else
            {
                // i is used directly as the combo index. That only holds while the combo holds
                // exactly the asIEDTypes entries, in order, as GetIEDTypesFromTheIEDObject adds
                // them.
                if (FiederTerminalTypeCombo.Items.Count == asIEDTypes.Count)
                {
                    for (int i = 0; i < asIEDTypes.Count; i++)
                    {
                        if (((TextBox)sender).Text == (string)asIEDTypes[i])
                        {
                            if (FiederTerminalTypeCombo.SelectedIndex == i)
                            {
                                break;
                            }
                            
                            // Selecting a different type raises
                            // FiederTerminalTypeCombo_SelectedIndexChanged, which clears and
                            // reloads the fields and rewrites this text box.
                            FiederTerminalTypeCombo.SelectedIndex = i;
                            break;
                        }
                    }

                    if( CheckFieldValidity(OrderNumber.FieldType.IED, FeederTerminalTypeTextBox.Text) )
                        SetWizardRelayImage();

                    // With a type and a hardware number present, the hardware list for the typed
                    // type is read from wizardXML. If the current number is in it, that list
                    // becomes asHWNumbers and the combo's items. index stays 0 when the number is
                    // absent, so the combo's first item is selected.
                    if (HWNumberCombo.Items.Count > 0 && HWNumberTextBox.Text.Length > 0 && FeederTerminalTypeTextBox.Text.Length > 0)
                    {
                        int index = 0;
                        string[] hwNumbers = new string[0];
                        wizardXML.ReadValues(((TextBox)sender).Text, "HWNumber",
                            out hwNumbers);
                        for (int i = 0; i < hwNumbers.Length; i++)
                        {
                            if (HWNumberTextBox.Text == hwNumbers[i])
                            {
                                asHWNumbers = hwNumbers;
                                orderNumber.SetIdentityStrings((String[])(asIEDTypes.ToArray(typeof(String))), asHWNumbers,
                                    asSWRevisions, asAuxiliarVoltageRanges, asFunctionalLevelFuns, 
                                    asDisplaySupports, asSensorSupports);
                                HWNumberCombo.Items.Clear();
                                HWNumberCombo.Items.AddRange(hwNumbers);
                                index = i;
                                break;
                            }
                        }
                        HWNumberCombo.SelectedIndex = index;
                    }

                    // A type whose seventh character is R is cut to its first six characters, but
                    // only after its own hardware list was read above. Example: TTTTTTR, as the
                    // paste handler can produce, is looked up as TTTTTTR and then shown as TTTTTT.
                    if (((TextBox)sender).Text.Length > 6 && ((TextBox)sender).Text.Substring(6, 1).Equals("R"))
                    {
                        noUpdate = true;
                        FeederTerminalTypeTextBox.Text = FeederTerminalTypeTextBox.Text.Substring(0, 6);
                    }
                }
            }
        }
        
        private void SWRevision_TextBox_TextChanged(object sender, EventArgs e)
        {
            // Acts only while the combo items match asSWRevisions one to one. Example: typing b
            // matches nothing at first; upper-casing the text then raises this handler again with
            // B, which selects the item. Selecting all the text lets the next key replace it.
            if (SWRevisionCombo.Items.Count == asSWRevisions.Length)
            {
                for (int i = 0; i < asSWRevisions.Length; i++)
                {
                    if (((TextBox)sender).Text == asSWRevisions[i])
                        SWRevisionCombo.SelectedIndex = i;
                }
                SWRevision_TextBox.Text = SWRevision_TextBox.Text.ToUpper();
                SWRevision_TextBox.SelectAll();

                CheckFieldValidity(OrderNumber.FieldType.SWRevision, SWRevision_TextBox.Text);
            }
        }

        private void FunctionalLevelTextBox_TextChanged(object sender, EventArgs e)
        {
            if (FunctionalLevelFunCombo.Items.Count == asFunctionalLevelFuns.Length)
            {
                for (int i = 0; i < asFunctionalLevelFuns.Length; i++)
                {
                    if (((TextBox)sender).Text == asFunctionalLevelFuns[i])
                        FunctionalLevelFunCombo.SelectedIndex = i;
                }
                FunctionalLevelTextBox.Text = FunctionalLevelTextBox.Text.ToUpper();
                FunctionalLevelTextBox.SelectAll();

                CheckFieldValidity(OrderNumber.FieldType.FunctionalLvl, FunctionalLevelTextBox.Text);
            }
        }

        private void HWNumberTextBox_TextChanged(object sender, EventArgs e)
        {
            // Beyond selecting the matching item, a non-empty combo text starts a search of every
            // type's hardware list in wizardXML. A type listing the typed number makes its list
            // the combo's items and is selected, which raises the type handler. The break ends
            // only that type's list, so the scan goes on and a later type listing the same number
            // is selected last.
            if (HWNumberCombo.Items.Count == asHWNumbers.Length)
            {
                for (int i = 0; i < asHWNumbers.Length; i++)
                {
                    if (((TextBox)sender).Text == asHWNumbers[i])
                        HWNumberCombo.SelectedIndex = i;
                }
                if (HWNumberCombo.Text.Length > 0)
                {
                    for (int j = 0; j < FiederTerminalTypeCombo.Items.Count; j++)
                    {
                        string[] hwNumbers = new string[0];
                        wizardXML.ReadValues(FiederTerminalTypeCombo.Items[j].ToString(), "HWNumber",
                            out hwNumbers);

                        if (hwNumbers.Length == 0)
                        {
                            continue;
                        }

                        for (int i = 0; i < hwNumbers.Length; i++)
                        {
                            if (((TextBox)sender).Text == hwNumbers[i])
                            {
                                asHWNumbers = hwNumbers;
                                orderNumber.SetIdentityStrings((String[])(asIEDTypes.ToArray(typeof(String))), asHWNumbers,
                                    asSWRevisions, asAuxiliarVoltageRanges, asFunctionalLevelFuns,
                                    asDisplaySupports, asSensorSupports);
                                HWNumberCombo.Items.Clear();
                                HWNumberCombo.Items.AddRange(hwNumbers);
                                HWNumberCombo.SelectedIndex = i;
                                FiederTerminalTypeCombo.SelectedIndex = j;
                                break;
                            }
                        }
                    }                   
                }

                int cursorPosition = HWNumberTextBox.SelectionStart;
                HWNumberTextBox.SelectionStart = cursorPosition;

                // An invalid number is fully selected so the next typing replaces it.
                if (orderNumber.CheckFieldValidity(OrderNumber.FieldType.HWnumber, HWNumberTextBox.Text) == false)
                    HWNumberTextBox.SelectAll();

                CheckFieldValidity(OrderNumber.FieldType.HWnumber, HWNumberTextBox.Text);
            }
        }

        private void AuxiliarVoltageTextBox_TextChanged(object sender, EventArgs e)
        {
            if (AuxiliarVoltageRangeCombo.Items.Count == asAuxiliarVoltageRanges.Length)
            {
                for (int i = 0; i < asAuxiliarVoltageRanges.Length; i++)
                {
                    if (((TextBox)sender).Text == asAuxiliarVoltageRanges[i])
                        AuxiliarVoltageRangeCombo.SelectedIndex = i;
                }
                AuxiliarVoltageTextBox.Text = AuxiliarVoltageTextBox.Text.ToUpper();
                AuxiliarVoltageTextBox.SelectAll();

                CheckFieldValidity(OrderNumber.FieldType.AuxiliarVoltage, AuxiliarVoltageTextBox.Text);
            }
        }

        private void SensorSupportTextBox_TextChanged(object sender, EventArgs e)
        {
            if (SensorSupportCombo.Items.Count == asSensorSupports.Length)
            {
                for (int i = 0; i < asSensorSupports.Length; i++)
                {
                    if (((TextBox)sender).Text == asSensorSupports[i])
                        SensorSupportCombo.SelectedIndex = i;
                }
                SensorSupportTextBox.Text = SensorSupportTextBox.Text.ToUpper();
                SensorSupportTextBox.SelectAll();

                CheckFieldValidity(OrderNumber.FieldType.SensorSupport, SensorSupportTextBox.Text);
            }
        }

        private void DisplaySupportTextBox_TextChanged(object sender, EventArgs e)
        {
            if (DisplaySupportCombo.Items.Count == asDisplaySupports.Length)
            {
                for (int i = 0; i < asDisplaySupports.Length; i++)
                {
                    if (((TextBox)sender).Text == asDisplaySupports[i])
                        DisplaySupportCombo.SelectedIndex = i;
                }
                DisplaySupportTextBox.Text = DisplaySupportTextBox.Text.ToUpper();
                DisplaySupportTextBox.SelectAll();

                CheckFieldValidity(OrderNumber.FieldType.DisplaySupport, DisplaySupportTextBox.Text);
            }
        }

        private void ClearOrderNumberTextFields()
        {
            // Covers all seven boxes, the type box included; each cleared box raises its
            // TextChanged handler.
            FeederTerminalTypeTextBox.Clear();
            SWRevision_TextBox.Clear();
            HWNumberTextBox.Clear();
            FunctionalLevelTextBox.Clear();
            DisplaySupportTextBox.Clear();
            SensorSupportTextBox.Clear();
            AuxiliarVoltageTextBox.Clear();
        }

        private void ClearOrderNumberCompoSelections()
        {
            // Unlike the reset in the type handler, this also empties the type combo.
            // GetIEDTypesFromTheIEDObject can then refill it so its count equals asIEDTypes.
            FiederTerminalTypeCombo.Items.Clear();
            SWRevisionCombo.Items.Clear();
            FunctionalLevelFunCombo.Items.Clear();
            HWNumberCombo.Items.Clear();
            AuxiliarVoltageRangeCombo.Items.Clear();
            DisplaySupportCombo.Items.Clear();
            SensorSupportCombo.Items.Clear();

            FiederTerminalTypeCombo.Text = "";
            SWRevisionCombo.Text = "";
            FunctionalLevelFunCombo.Text = "";
            HWNumberCombo.Text = "";
            AuxiliarVoltageRangeCombo.Text = "";
            DisplaySupportCombo.Text = "";
            SensorSupportCombo.Text = "";
        }

        private void ClearOrderNumberInfoLabels()
        {
            SWRevisionInfoLabel.Text = "";
            FunctionalityLevelInfoLabel.Text = "";
            HWNumberInfoLabel.Text = "";
            AuxiliaryVoltageInfoLabel.Text = "";
            DisplaySupportInfoLabel.Text = "";
            SensorSupportInfoLabel.Text = "";
        }

        private void EnableOrderNumberCompoSelections()
        {
            // The online path leaves the type and software revision combos as they are, so they
            // stay disabled after DisableOrderNumberCompoSelections; offline enables all seven.
            if (onlinePathSelected)
            {
                DisplaySupportCombo.Enabled = true;
                SensorSupportCombo.Enabled = true;
                AuxiliarVoltageRangeCombo.Enabled = true;
                FunctionalLevelFunCombo.Enabled = true;
                HWNumberCombo.Enabled = true;
            }
            else
            {
                FiederTerminalTypeCombo.Enabled = true;
                DisplaySupportCombo.Enabled = true;
                SensorSupportCombo.Enabled = true;
                AuxiliarVoltageRangeCombo.Enabled = true;
                HWNumberCombo.Enabled = true;
                FunctionalLevelFunCombo.Enabled = true;
                SWRevisionCombo.Enabled = true;
            }
        }

        private void DisableOrderNumberCompoSelections()
        {
            FiederTerminalTypeCombo.Enabled = false;
            DisplaySupportCombo.Enabled = false;
            SensorSupportCombo.Enabled = false;
            AuxiliarVoltageRangeCombo.Enabled = false;
            HWNumberCombo.Enabled = false;
            FunctionalLevelFunCombo.Enabled = false;
            SWRevisionCombo.Enabled = false;
        }

        private void DisableOrderNumberTextFields()
        {
            FeederTerminalTypeTextBox.Enabled = false;
            SWRevision_TextBox.Enabled = false;
            FunctionalLevelTextBox.Enabled = false;
            HWNumberTextBox.Enabled = false;
            AuxiliarVoltageTextBox.Enabled = false;
            DisplaySupportTextBox.Enabled = false;
            SensorSupportTextBox.Enabled = false;
        }

        private void EnableOrderNumberTextFields()
        {
            // The type text box is not re-enabled here, although DisableOrderNumberTextFields
            // disables all seven.
            SWRevision_TextBox.Enabled = true;
            FunctionalLevelTextBox.Enabled = true;
            HWNumberTextBox.Enabled = true;
            AuxiliarVoltageTextBox.Enabled = true;
            DisplaySupportTextBox.Enabled = true;
            SensorSupportTextBox.Enabled = true;
        }

        private void GetIEDTypesFromTheIEDObject()
        {
            // With no data object, the list is emptied and no types are added to the combo.
            if (nso.Dso != null)
            {
                PropertyTable dsoPropertyTable = (PropertyTable)nso.Dso.GetPropertyTable("General");
                PropertySpec[] specs = dsoPropertyTable.Properties.ToArray();
                asIEDTypes.Clear();
                for (int i = 0; i < specs.Length; i++)
                {
                    // A property name starting with REVISION in any letter case gives a type: the
                    // name after its eighth character, so RevisionXYZ yields XYZ.
                    if (specs[i].Name.ToUpper().StartsWith("REVISION"))
                    {
                        asIEDTypes.Add(specs[i].Name.Substring(8));
                    }
                }
            }
            else
            {
                asIEDTypes.Clear();
            }

            // AddRange appends to the existing items, so the combo must be empty first for its
            // count to equal asIEDTypes, which the text box handlers require.
            FiederTerminalTypeCombo.Items.AddRange(asIEDTypes.ToArray());
        }
    }
}
