namespace ObjectTypeWizard
{
	public partial class ObjectTypeWizardMain : Crownwood.DotNetMagic.Forms.WizardDialog, DRAVEVIO.PCM.PCMConfigurationWizard.IPCMConfigurationWizard
	{
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ObjectTypeWizardMain));
			this.OnlineOffline = new Crownwood.DotNetMagic.Controls.WizardPage();
			this.panel2 = new System.Windows.Forms.Panel();
			this.ConfigurationModeLabel = new System.Windows.Forms.Label();
			this.ConfigurationModeGroup = new System.Windows.Forms.GroupBox();
			this.ConfiguratioModePanel = new System.Windows.Forms.Panel();
			this.OfflineConfigurationRadio = new System.Windows.Forms.RadioButton();
			this.OnlineConfigurationRadio = new System.Windows.Forms.RadioButton();
			this.button2 = new System.Windows.Forms.Button();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.OrderNumberSelection = new Crownwood.DotNetMagic.Controls.WizardPage();
			this.OrderNumberGroup = new System.Windows.Forms.GroupBox();
			this.panel12 = new System.Windows.Forms.Panel();
			this.FiederTerminalTypeCombo = new System.Windows.Forms.ComboBox();
			this.FeederTerminalLabel = new System.Windows.Forms.Label();
			this.DisplaySupportInfoLabel = new System.Windows.Forms.Label();
			this.SensorSupportInfoLabel = new System.Windows.Forms.Label();
			this.AuxiliaryVoltageInfoLabel = new System.Windows.Forms.Label();
			this.HWNumberInfoLabel = new System.Windows.Forms.Label();
			this.FunctionalityLevelInfoLabel = new System.Windows.Forms.Label();
			this.SWRevisionInfoLabel = new System.Windows.Forms.Label();
			this.DisplaySupportLabel = new System.Windows.Forms.Label();
			this.SensorSupportLabel = new System.Windows.Forms.Label();
			this.AuxiliarVoltageRangeLabel = new System.Windows.Forms.Label();
			this.HWNumberLabel = new System.Windows.Forms.Label();
			this.FunctionalLevelFunLabel = new System.Windows.Forms.Label();
			this.SWRevisionLabel = new System.Windows.Forms.Label();
			this.DisplaySupportCombo = new System.Windows.Forms.ComboBox();
			this.SensorSupportCombo = new System.Windows.Forms.ComboBox();
			this.AuxiliarVoltageRangeCombo = new System.Windows.Forms.ComboBox();
			this.HWNumberCombo = new System.Windows.Forms.ComboBox();
			this.FunctionalLevelFunCombo = new System.Windows.Forms.ComboBox();
			this.SWRevisionCombo = new System.Windows.Forms.ComboBox();
			this.panel13 = new System.Windows.Forms.Panel();
			this.futureUseTextBox = new WTextBox();
			this.ScanOrderNumberButton = new System.Windows.Forms.Button();
			this.DisplaySupportTextBox = new WTextBox();
			this.SensorSupportTextBox = new WTextBox();
			this.AuxiliarVoltageTextBox = new WTextBox();
			this.HWNumberTextBox = new WTextBox();
			this.FunctionalLevelTextBox = new WTextBox();
			this.SWRevision_TextBox = new WTextBox();
			this.OrderNumberStringLabel = new System.Windows.Forms.Label();
			this.FeederTerminalTypeTextBox = new WTextBox();
			this.OrderNumberLabel = new System.Windows.Forms.Label();
			this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
			this.panel6 = new System.Windows.Forms.Panel();
			this.ImportARFile = new Crownwood.DotNetMagic.Controls.WizardPage();
			this.panel1 = new System.Windows.Forms.Panel();
			this.ImportARPanel = new System.Windows.Forms.Panel();
			this.ImportAR = new System.Windows.Forms.Button();
			this.ARInfoLabel = new System.Windows.Forms.Label();
			this.MMIFileDownload = new Crownwood.DotNetMagic.Controls.WizardPage();
			this.RelayFunctionalityScanPanel = new System.Windows.Forms.Panel();
			this.MMIFileDownloadResultLabel = new System.Windows.Forms.Label();
			this.MMIFileDownloadResultLabel_2 = new System.Windows.Forms.Label();
			this.MMIFileDownloadResultLabel_3 = new System.Windows.Forms.Label();
			this.MMIFileDownloadResultLabel_ok = new System.Windows.Forms.Label();
			this.MMIFileDownloadResultLabel_2_ok = new System.Windows.Forms.Label();
			this.RealyFunctionalityScanInfoLabel = new System.Windows.Forms.Label();
			this.ReadMMIFileButton = new System.Windows.Forms.Button();
			this.SetupComplete = new Crownwood.DotNetMagic.Controls.WizardPage();
			this.SetupCompletePanel = new System.Windows.Forms.Panel();
			this.SetupCompleteLabel = new System.Windows.Forms.Label();
			this.OnlineOffline.SuspendLayout();
			this.panel2.SuspendLayout();
			this.ConfigurationModeGroup.SuspendLayout();
			this.ConfiguratioModePanel.SuspendLayout();
			this.OrderNumberSelection.SuspendLayout();
			this.OrderNumberGroup.SuspendLayout();
			this.panel12.SuspendLayout();
			this.panel13.SuspendLayout();
			this.ImportARFile.SuspendLayout();
			this.panel1.SuspendLayout();
			this.ImportARPanel.SuspendLayout();
			this.MMIFileDownload.SuspendLayout();
			this.RelayFunctionalityScanPanel.SuspendLayout();
			this.SetupComplete.SuspendLayout();
			this.SetupCompletePanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// wizardControl
			// 
			this.wizardControl.BackColor = System.Drawing.Color.Silver;
			resources.ApplyResources(this.wizardControl, "wizardControl");
			this.wizardControl.HeaderPanel.BackColor = System.Drawing.SystemColors.Window;
			this.wizardControl.HeaderPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("wizardControl.HeaderPanel.Dock")));
			this.wizardControl.HeaderPanel.Location = ((System.Drawing.Point)(resources.GetObject("wizardControl.HeaderPanel.Location")));
			this.wizardControl.HeaderPanel.Name = "_panelTop";
			this.wizardControl.HeaderPanel.Size = ((System.Drawing.Size)(resources.GetObject("wizardControl.HeaderPanel.Size")));
			this.wizardControl.HeaderPanel.TabIndex = ((int)(resources.GetObject("wizardControl.HeaderPanel.TabIndex")));
			this.helpProvider1.SetHelpKeyword(this.wizardControl, resources.GetString("wizardControl.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.wizardControl, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("wizardControl.HelpNavigator"))));
			this.wizardControl.SelectedIndex = 0;
			this.helpProvider1.SetShowHelp(this.wizardControl, ((bool)(resources.GetObject("wizardControl.ShowHelp"))));
			this.wizardControl.SubTitleFont = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.wizardControl.TrailerPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("wizardControl.TrailerPanel.Dock")));
			this.wizardControl.TrailerPanel.Location = ((System.Drawing.Point)(resources.GetObject("wizardControl.TrailerPanel.Location")));
			this.wizardControl.TrailerPanel.Name = "_panelBottom";
			this.wizardControl.TrailerPanel.Size = ((System.Drawing.Size)(resources.GetObject("wizardControl.TrailerPanel.Size")));
			this.wizardControl.TrailerPanel.TabIndex = ((int)(resources.GetObject("wizardControl.TrailerPanel.TabIndex")));
			this.wizardControl.WizardPages.AddRange(new Crownwood.DotNetMagic.Controls.WizardPage[] {
																							this.OnlineOffline,
																							this.OrderNumberSelection,
																							this.ImportARFile,
																							this.MMIFileDownload,
																							this.SetupComplete});
			// 
			// OnlineOffline
			// 
			resources.ApplyResources(this.OnlineOffline, "OnlineOffline");
			this.OnlineOffline.Controls.Add(this.panel2);
			this.OnlineOffline.Controls.Add(this.ConfigurationModeGroup);
			this.OnlineOffline.FullPage = false;
			this.helpProvider1.SetHelpKeyword(this.OnlineOffline, resources.GetString("OnlineOffline.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.OnlineOffline, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("OnlineOffline.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.OnlineOffline, resources.GetString("OnlineOffline.HelpString"));
			this.OnlineOffline.InactiveBackColor = System.Drawing.Color.Empty;
			this.OnlineOffline.InactiveTextBackColor = System.Drawing.Color.Empty;
			this.OnlineOffline.InactiveTextColor = System.Drawing.Color.Empty;
			this.OnlineOffline.Name = "OnlineOffline";
			this.OnlineOffline.SelectBackColor = System.Drawing.Color.Empty;
			this.OnlineOffline.SelectTextBackColor = System.Drawing.Color.Empty;
			this.OnlineOffline.SelectTextColor = System.Drawing.Color.Empty;
			this.helpProvider1.SetShowHelp(this.OnlineOffline, ((bool)(resources.GetObject("OnlineOffline.ShowHelp"))));
			this.OnlineOffline.Enter += new System.EventHandler(this.OnlineOffline_Enter);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.ConfigurationModeLabel);
			resources.ApplyResources(this.panel2, "panel2");
			this.helpProvider1.SetHelpKeyword(this.panel2, resources.GetString("panel2.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.panel2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("panel2.HelpNavigator"))));
			this.panel2.Name = "panel2";
			this.helpProvider1.SetShowHelp(this.panel2, ((bool)(resources.GetObject("panel2.ShowHelp"))));
			// 
			// ConfigurationModeLabel
			// 
			resources.ApplyResources(this.ConfigurationModeLabel, "ConfigurationModeLabel");
			this.helpProvider1.SetHelpKeyword(this.ConfigurationModeLabel, resources.GetString("ConfigurationModeLabel.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.ConfigurationModeLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ConfigurationModeLabel.HelpNavigator"))));
			this.ConfigurationModeLabel.Name = "ConfigurationModeLabel";
			this.helpProvider1.SetShowHelp(this.ConfigurationModeLabel, ((bool)(resources.GetObject("ConfigurationModeLabel.ShowHelp"))));
			// 
			// ConfigurationModeGroup
			// 
			this.ConfigurationModeGroup.Controls.Add(this.ConfiguratioModePanel);
			resources.ApplyResources(this.ConfigurationModeGroup, "ConfigurationModeGroup");
			this.helpProvider1.SetHelpKeyword(this.ConfigurationModeGroup, resources.GetString("ConfigurationModeGroup.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.ConfigurationModeGroup, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ConfigurationModeGroup.HelpNavigator"))));
			this.ConfigurationModeGroup.Name = "ConfigurationModeGroup";
			this.helpProvider1.SetShowHelp(this.ConfigurationModeGroup, ((bool)(resources.GetObject("ConfigurationModeGroup.ShowHelp"))));
			this.ConfigurationModeGroup.TabStop = false;
			// 
			// ConfiguratioModePanel
			// 
			this.ConfiguratioModePanel.Controls.Add(this.OfflineConfigurationRadio);
			this.ConfiguratioModePanel.Controls.Add(this.OnlineConfigurationRadio);
			resources.ApplyResources(this.ConfiguratioModePanel, "ConfiguratioModePanel");
			this.helpProvider1.SetHelpKeyword(this.ConfiguratioModePanel, resources.GetString("ConfiguratioModePanel.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.ConfiguratioModePanel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ConfiguratioModePanel.HelpNavigator"))));
			this.ConfiguratioModePanel.Name = "ConfiguratioModePanel";
			this.helpProvider1.SetShowHelp(this.ConfiguratioModePanel, ((bool)(resources.GetObject("ConfiguratioModePanel.ShowHelp"))));
			// 
			// OfflineConfigurationRadio
			// 
			resources.ApplyResources(this.OfflineConfigurationRadio, "OfflineConfigurationRadio");
			this.helpProvider1.SetHelpKeyword(this.OfflineConfigurationRadio, resources.GetString("OfflineConfigurationRadio.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.OfflineConfigurationRadio, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("OfflineConfigurationRadio.HelpNavigator"))));
			this.OfflineConfigurationRadio.Name = "OfflineConfigurationRadio";
			this.helpProvider1.SetShowHelp(this.OfflineConfigurationRadio, ((bool)(resources.GetObject("OfflineConfigurationRadio.ShowHelp"))));
			this.OfflineConfigurationRadio.CheckedChanged += new System.EventHandler(this.OfflineConfigurationRadio_CheckedChanged);
			// 
			// OnlineConfigurationRadio
			// 
			this.OnlineConfigurationRadio.Checked = true;
			resources.ApplyResources(this.OnlineConfigurationRadio, "OnlineConfigurationRadio");
			this.helpProvider1.SetHelpKeyword(this.OnlineConfigurationRadio, resources.GetString("OnlineConfigurationRadio.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.OnlineConfigurationRadio, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("OnlineConfigurationRadio.HelpNavigator"))));
			this.OnlineConfigurationRadio.Name = "OnlineConfigurationRadio";
			this.helpProvider1.SetShowHelp(this.OnlineConfigurationRadio, ((bool)(resources.GetObject("OnlineConfigurationRadio.ShowHelp"))));
			this.OnlineConfigurationRadio.TabStop = true;
			// 
			// button2
			// 
			this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.helpProvider1.SetHelpKeyword(this.button2, resources.GetString("button2.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.button2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("button2.HelpNavigator"))));
			resources.ApplyResources(this.button2, "button2");
			this.button2.Name = "button2";
			this.helpProvider1.SetShowHelp(this.button2, ((bool)(resources.GetObject("button2.ShowHelp"))));
			// 
			// helpProvider1
			// 
			resources.ApplyResources(this.helpProvider1, "helpProvider1");
			// 
			// OrderNumberSelection
			// 
			resources.ApplyResources(this.OrderNumberSelection, "OrderNumberSelection");
			this.OrderNumberSelection.Controls.Add(this.OrderNumberGroup);
			this.OrderNumberSelection.Controls.Add(this.panel13);
			this.OrderNumberSelection.FullPage = false;
			this.helpProvider1.SetHelpKeyword(this.OrderNumberSelection, resources.GetString("OrderNumberSelection.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.OrderNumberSelection, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("OrderNumberSelection.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.OrderNumberSelection, resources.GetString("OrderNumberSelection.HelpString"));
			this.OrderNumberSelection.InactiveBackColor = System.Drawing.Color.Empty;
			this.OrderNumberSelection.InactiveTextBackColor = System.Drawing.Color.Empty;
			this.OrderNumberSelection.InactiveTextColor = System.Drawing.Color.Empty;
			this.OrderNumberSelection.Name = "OrderNumberSelection";
			this.OrderNumberSelection.SelectBackColor = System.Drawing.Color.Empty;
			this.OrderNumberSelection.Selected = false;
			this.OrderNumberSelection.SelectTextBackColor = System.Drawing.Color.Empty;
			this.OrderNumberSelection.SelectTextColor = System.Drawing.Color.Empty;
			this.helpProvider1.SetShowHelp(this.OrderNumberSelection, ((bool)(resources.GetObject("OrderNumberSelection.ShowHelp"))));
			this.OrderNumberSelection.Enter += new System.EventHandler(this.OrderNumberSelection_Enter);
			// 
			// OrderNumberGroup
			// 
			this.OrderNumberGroup.Controls.Add(this.panel12);
			resources.ApplyResources(this.OrderNumberGroup, "OrderNumberGroup");
			this.helpProvider1.SetHelpKeyword(this.OrderNumberGroup, resources.GetString("OrderNumberGroup.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.OrderNumberGroup, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("OrderNumberGroup.HelpNavigator"))));
			this.OrderNumberGroup.Name = "OrderNumberGroup";
			this.helpProvider1.SetShowHelp(this.OrderNumberGroup, ((bool)(resources.GetObject("OrderNumberGroup.ShowHelp"))));
			this.OrderNumberGroup.TabStop = false;
			// 
			// panel12
			// 
			resources.ApplyResources(this.panel12, "panel12");
			this.panel12.Controls.Add(this.FiederTerminalTypeCombo);
			this.panel12.Controls.Add(this.FeederTerminalLabel);
			this.panel12.Controls.Add(this.DisplaySupportInfoLabel);
			this.panel12.Controls.Add(this.SensorSupportInfoLabel);
			this.panel12.Controls.Add(this.AuxiliaryVoltageInfoLabel);
			this.panel12.Controls.Add(this.HWNumberInfoLabel);
			this.panel12.Controls.Add(this.FunctionalityLevelInfoLabel);
			this.panel12.Controls.Add(this.SWRevisionInfoLabel);
			this.panel12.Controls.Add(this.DisplaySupportLabel);
			this.panel12.Controls.Add(this.SensorSupportLabel);
			this.panel12.Controls.Add(this.AuxiliarVoltageRangeLabel);
			this.panel12.Controls.Add(this.HWNumberLabel);
			this.panel12.Controls.Add(this.FunctionalLevelFunLabel);
			this.panel12.Controls.Add(this.SWRevisionLabel);
			this.panel12.Controls.Add(this.DisplaySupportCombo);
			this.panel12.Controls.Add(this.SensorSupportCombo);
			this.panel12.Controls.Add(this.AuxiliarVoltageRangeCombo);
			this.panel12.Controls.Add(this.HWNumberCombo);
			this.panel12.Controls.Add(this.FunctionalLevelFunCombo);
			this.panel12.Controls.Add(this.SWRevisionCombo);
			this.helpProvider1.SetHelpKeyword(this.panel12, resources.GetString("panel12.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.panel12, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("panel12.HelpNavigator"))));
			this.panel12.Name = "panel12";
			this.helpProvider1.SetShowHelp(this.panel12, ((bool)(resources.GetObject("panel12.ShowHelp"))));
			// 
			// FiederTerminalTypeCombo
			// 
			this.helpProvider1.SetHelpKeyword(this.FiederTerminalTypeCombo, resources.GetString("FiederTerminalTypeCombo.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.FiederTerminalTypeCombo, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("FiederTerminalTypeCombo.HelpNavigator"))));
			resources.ApplyResources(this.FiederTerminalTypeCombo, "FiederTerminalTypeCombo");
			this.FiederTerminalTypeCombo.Name = "FiederTerminalTypeCombo";
			this.helpProvider1.SetShowHelp(this.FiederTerminalTypeCombo, ((bool)(resources.GetObject("FiederTerminalTypeCombo.ShowHelp"))));
			this.FiederTerminalTypeCombo.SelectedIndexChanged += new System.EventHandler(this.FiederTerminalTypeCombo_SelectedIndexChanged);
			this.FiederTerminalTypeCombo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FiederTerminalTypeCombo_KeyPressed);
			// 
			// FeederTerminalLabel
			// 
			this.helpProvider1.SetHelpKeyword(this.FeederTerminalLabel, resources.GetString("FeederTerminalLabel.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.FeederTerminalLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("FeederTerminalLabel.HelpNavigator"))));
			resources.ApplyResources(this.FeederTerminalLabel, "FeederTerminalLabel");
			this.FeederTerminalLabel.Name = "FeederTerminalLabel";
			this.helpProvider1.SetShowHelp(this.FeederTerminalLabel, ((bool)(resources.GetObject("FeederTerminalLabel.ShowHelp"))));
			// 
			// DisplaySupportInfoLabel
			// 
			resources.ApplyResources(this.DisplaySupportInfoLabel, "DisplaySupportInfoLabel");
			this.helpProvider1.SetHelpKeyword(this.DisplaySupportInfoLabel, resources.GetString("DisplaySupportInfoLabel.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.DisplaySupportInfoLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("DisplaySupportInfoLabel.HelpNavigator"))));
			this.DisplaySupportInfoLabel.Name = "DisplaySupportInfoLabel";
			this.helpProvider1.SetShowHelp(this.DisplaySupportInfoLabel, ((bool)(resources.GetObject("DisplaySupportInfoLabel.ShowHelp"))));
			// 
			// SensorSupportInfoLabel
			// 
			resources.ApplyResources(this.SensorSupportInfoLabel, "SensorSupportInfoLabel");
			this.helpProvider1.SetHelpKeyword(this.SensorSupportInfoLabel, resources.GetString("SensorSupportInfoLabel.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.SensorSupportInfoLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("SensorSupportInfoLabel.HelpNavigator"))));
			this.SensorSupportInfoLabel.Name = "SensorSupportInfoLabel";
			this.helpProvider1.SetShowHelp(this.SensorSupportInfoLabel, ((bool)(resources.GetObject("SensorSupportInfoLabel.ShowHelp"))));
			// 
			// AuxiliaryVoltageInfoLabel
			// 
			resources.ApplyResources(this.AuxiliaryVoltageInfoLabel, "AuxiliaryVoltageInfoLabel");
			this.helpProvider1.SetHelpKeyword(this.AuxiliaryVoltageInfoLabel, resources.GetString("AuxiliaryVoltageInfoLabel.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.AuxiliaryVoltageInfoLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("AuxiliaryVoltageInfoLabel.HelpNavigator"))));
			this.AuxiliaryVoltageInfoLabel.Name = "AuxiliaryVoltageInfoLabel";
			this.helpProvider1.SetShowHelp(this.AuxiliaryVoltageInfoLabel, ((bool)(resources.GetObject("AuxiliaryVoltageInfoLabel.ShowHelp"))));
			// 
			// HWNumberInfoLabel
			// 
			resources.ApplyResources(this.HWNumberInfoLabel, "HWNumberInfoLabel");
			this.helpProvider1.SetHelpKeyword(this.HWNumberInfoLabel, resources.GetString("HWNumberInfoLabel.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.HWNumberInfoLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("HWNumberInfoLabel.HelpNavigator"))));
			this.HWNumberInfoLabel.Name = "HWNumberInfoLabel";
			this.helpProvider1.SetShowHelp(this.HWNumberInfoLabel, ((bool)(resources.GetObject("HWNumberInfoLabel.ShowHelp"))));
			// 
			// FunctionalityLevelInfoLabel
			// 
			resources.ApplyResources(this.FunctionalityLevelInfoLabel, "FunctionalityLevelInfoLabel");
			this.helpProvider1.SetHelpKeyword(this.FunctionalityLevelInfoLabel, resources.GetString("FunctionalityLevelInfoLabel.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.FunctionalityLevelInfoLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("FunctionalityLevelInfoLabel.HelpNavigator"))));
			this.FunctionalityLevelInfoLabel.Name = "FunctionalityLevelInfoLabel";
			this.helpProvider1.SetShowHelp(this.FunctionalityLevelInfoLabel, ((bool)(resources.GetObject("FunctionalityLevelInfoLabel.ShowHelp"))));
			// 
			// SWRevisionInfoLabel
			// 
			resources.ApplyResources(this.SWRevisionInfoLabel, "SWRevisionInfoLabel");
			this.helpProvider1.SetHelpKeyword(this.SWRevisionInfoLabel, resources.GetString("SWRevisionInfoLabel.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.SWRevisionInfoLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("SWRevisionInfoLabel.HelpNavigator"))));
			this.SWRevisionInfoLabel.Name = "SWRevisionInfoLabel";
			this.helpProvider1.SetShowHelp(this.SWRevisionInfoLabel, ((bool)(resources.GetObject("SWRevisionInfoLabel.ShowHelp"))));
			// 
			// DisplaySupportLabel
			// 
			this.helpProvider1.SetHelpKeyword(this.DisplaySupportLabel, resources.GetString("DisplaySupportLabel.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.DisplaySupportLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("DisplaySupportLabel.HelpNavigator"))));
			resources.ApplyResources(this.DisplaySupportLabel, "DisplaySupportLabel");
			this.DisplaySupportLabel.Name = "DisplaySupportLabel";
			this.helpProvider1.SetShowHelp(this.DisplaySupportLabel, ((bool)(resources.GetObject("DisplaySupportLabel.ShowHelp"))));
			// 
			// SensorSupportLabel
			// 
			this.helpProvider1.SetHelpKeyword(this.SensorSupportLabel, resources.GetString("SensorSupportLabel.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.SensorSupportLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("SensorSupportLabel.HelpNavigator"))));
			resources.ApplyResources(this.SensorSupportLabel, "SensorSupportLabel");
			this.SensorSupportLabel.Name = "SensorSupportLabel";
			this.helpProvider1.SetShowHelp(this.SensorSupportLabel, ((bool)(resources.GetObject("SensorSupportLabel.ShowHelp"))));
			// 
			// AuxiliarVoltageRangeLabel
			// 
			this.helpProvider1.SetHelpKeyword(this.AuxiliarVoltageRangeLabel, resources.GetString("AuxiliarVoltageRangeLabel.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.AuxiliarVoltageRangeLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("AuxiliarVoltageRangeLabel.HelpNavigator"))));
			resources.ApplyResources(this.AuxiliarVoltageRangeLabel, "AuxiliarVoltageRangeLabel");
			this.AuxiliarVoltageRangeLabel.Name = "AuxiliarVoltageRangeLabel";
			this.helpProvider1.SetShowHelp(this.AuxiliarVoltageRangeLabel, ((bool)(resources.GetObject("AuxiliarVoltageRangeLabel.ShowHelp"))));
			// 
			// HWNumberLabel
			// 
            this.helpProvider1.SetHelpNavigator(this.HWNumberLabel, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("HWNumberLabel.HelpNavigator"))));
			resources.ApplyResources(this.HWNumberLabel, "HWNumberLabel");
			this.HWNumberLabel.Name = "HWNumberLabel";
			this.helpProvider1.SetShowHelp(this.HWNumberLabel, ((bool)(resources.GetObject("HWNumberLabel.ShowHelp"))));
			// 
			// FunctionalLevelFunLabel
			// 
			this.helpProvider1.SetHelpKeyword(this.FunctionalLevelFunLabel, resources.GetString("FunctionalLevelFunLabel.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.FunctionalLevelFunLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("FunctionalLevelFunLabel.HelpNavigator"))));
			resources.ApplyResources(this.FunctionalLevelFunLabel, "FunctionalLevelFunLabel");
			this.FunctionalLevelFunLabel.Name = "FunctionalLevelFunLabel";
			this.helpProvider1.SetShowHelp(this.FunctionalLevelFunLabel, ((bool)(resources.GetObject("FunctionalLevelFunLabel.ShowHelp"))));
			// 
			// SWRevisionLabel
			// 
			this.helpProvider1.SetHelpKeyword(this.SWRevisionLabel, resources.GetString("SWRevisionLabel.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.SWRevisionLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("SWRevisionLabel.HelpNavigator"))));
			resources.ApplyResources(this.SWRevisionLabel, "SWRevisionLabel");
			this.SWRevisionLabel.Name = "SWRevisionLabel";
			this.helpProvider1.SetShowHelp(this.SWRevisionLabel, ((bool)(resources.GetObject("SWRevisionLabel.ShowHelp"))));
			// 
			// DisplaySupportCombo
			// 
			this.helpProvider1.SetHelpKeyword(this.DisplaySupportCombo, resources.GetString("DisplaySupportCombo.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.DisplaySupportCombo, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("DisplaySupportCombo.HelpNavigator"))));
			resources.ApplyResources(this.DisplaySupportCombo, "DisplaySupportCombo");
			this.DisplaySupportCombo.Name = "DisplaySupportCombo";
			this.helpProvider1.SetShowHelp(this.DisplaySupportCombo, ((bool)(resources.GetObject("DisplaySupportCombo.ShowHelp"))));
			this.DisplaySupportCombo.SelectedIndexChanged += new System.EventHandler(this.DisplaySupportCombo_SelectedIndexChanged);
			this.DisplaySupportCombo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DisplaySupportCombo_KeyPressed);
			// 
			// SensorSupportCombo
			// 
			this.helpProvider1.SetHelpKeyword(this.SensorSupportCombo, resources.GetString("SensorSupportCombo.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.SensorSupportCombo, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("SensorSupportCombo.HelpNavigator"))));
			resources.ApplyResources(this.SensorSupportCombo, "SensorSupportCombo");
			this.SensorSupportCombo.Name = "SensorSupportCombo";
			this.helpProvider1.SetShowHelp(this.SensorSupportCombo, ((bool)(resources.GetObject("SensorSupportCombo.ShowHelp"))));
			this.SensorSupportCombo.SelectedIndexChanged += new System.EventHandler(this.SensorSupportCombo_SelectedIndexChanged);
			this.SensorSupportCombo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SensorSupportCombo_KeyPressed);
			// 
			// AuxiliarVoltageRangeCombo
			// 
			this.helpProvider1.SetHelpKeyword(this.AuxiliarVoltageRangeCombo, resources.GetString("AuxiliarVoltageRangeCombo.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.AuxiliarVoltageRangeCombo, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("AuxiliarVoltageRangeCombo.HelpNavigator"))));
			resources.ApplyResources(this.AuxiliarVoltageRangeCombo, "AuxiliarVoltageRangeCombo");
			this.AuxiliarVoltageRangeCombo.Name = "AuxiliarVoltageRangeCombo";
			this.helpProvider1.SetShowHelp(this.AuxiliarVoltageRangeCombo, ((bool)(resources.GetObject("AuxiliarVoltageRangeCombo.ShowHelp"))));
			this.AuxiliarVoltageRangeCombo.SelectedIndexChanged += new System.EventHandler(this.AuxiliarVoltageRangeCombo_SelectedIndexChanged);
			this.AuxiliarVoltageRangeCombo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AuxiliarVoltageRangeCombo_KeyPressed);
			// 
			// HWNumberCombo
			// 
			this.helpProvider1.SetHelpKeyword(this.HWNumberCombo, resources.GetString("HWNumberCombo.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.HWNumberCombo, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("HWNumberCombo.HelpNavigator"))));
			resources.ApplyResources(this.HWNumberCombo, "HWNumberCombo");
			this.HWNumberCombo.Name = "HWNumberCombo";
			this.helpProvider1.SetShowHelp(this.HWNumberCombo, ((bool)(resources.GetObject("HWNumberCombo.ShowHelp"))));
			this.HWNumberCombo.SelectedIndexChanged += new System.EventHandler(this.HWNumberCombo_SelectedIndexChanged);
			this.HWNumberCombo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HWNumberCombo_KeyPressed);
			// 
			// FunctionalLevelFunCombo
			// 
			this.helpProvider1.SetHelpKeyword(this.FunctionalLevelFunCombo, resources.GetString("FunctionalLevelFunCombo.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.FunctionalLevelFunCombo, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("FunctionalLevelFunCombo.HelpNavigator"))));
			resources.ApplyResources(this.FunctionalLevelFunCombo, "FunctionalLevelFunCombo");
			this.FunctionalLevelFunCombo.Name = "FunctionalLevelFunCombo";
			this.helpProvider1.SetShowHelp(this.FunctionalLevelFunCombo, ((bool)(resources.GetObject("FunctionalLevelFunCombo.ShowHelp"))));
			this.FunctionalLevelFunCombo.SelectedIndexChanged += new System.EventHandler(this.FunctionalLevelFunCombo_SelectedIndexChanged);
			this.FunctionalLevelFunCombo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FunctionalLevelFunCombo_KeyPressed);
			// 
			// SWRevisionCombo
			// 
			this.helpProvider1.SetHelpKeyword(this.SWRevisionCombo, resources.GetString("SWRevisionCombo.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.SWRevisionCombo, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("SWRevisionCombo.HelpNavigator"))));
			resources.ApplyResources(this.SWRevisionCombo, "SWRevisionCombo");
			this.SWRevisionCombo.Name = "SWRevisionCombo";
			this.helpProvider1.SetShowHelp(this.SWRevisionCombo, ((bool)(resources.GetObject("SWRevisionCombo.ShowHelp"))));
			this.SWRevisionCombo.SelectedIndexChanged += new System.EventHandler(this.SWRevisionCombo_SelectedIndexChanged);
			this.SWRevisionCombo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SWRevisionCombo_KeyPressed);
			// 
			// panel13
			// 
			this.panel13.Controls.Add(this.futureUseTextBox);
			this.panel13.Controls.Add(this.ScanOrderNumberButton);
			this.panel13.Controls.Add(this.DisplaySupportTextBox);
			this.panel13.Controls.Add(this.SensorSupportTextBox);
			this.panel13.Controls.Add(this.AuxiliarVoltageTextBox);
			this.panel13.Controls.Add(this.HWNumberTextBox);
			this.panel13.Controls.Add(this.FunctionalLevelTextBox);
			this.panel13.Controls.Add(this.SWRevision_TextBox);
			this.panel13.Controls.Add(this.OrderNumberStringLabel);
			this.panel13.Controls.Add(this.FeederTerminalTypeTextBox);
			this.panel13.Controls.Add(this.OrderNumberLabel);
			resources.ApplyResources(this.panel13, "panel13");
			this.helpProvider1.SetHelpKeyword(this.panel13, resources.GetString("panel13.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.panel13, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("panel13.HelpNavigator"))));
			this.panel13.Name = "panel13";
			this.helpProvider1.SetShowHelp(this.panel13, ((bool)(resources.GetObject("panel13.ShowHelp"))));
			// 
			// futureUseTextBox
			// 
			resources.ApplyResources(this.futureUseTextBox, "futureUseTextBox");
			this.helpProvider1.SetHelpKeyword(this.futureUseTextBox, resources.GetString("futureUseTextBox.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.futureUseTextBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("futureUseTextBox.HelpNavigator"))));
			this.futureUseTextBox.Name = "futureUseTextBox";
			this.helpProvider1.SetShowHelp(this.futureUseTextBox, ((bool)(resources.GetObject("futureUseTextBox.ShowHelp"))));
			// 
			// ScanOrderNumberButton
			// 
			this.helpProvider1.SetHelpKeyword(this.ScanOrderNumberButton, resources.GetString("ScanOrderNumberButton.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.ScanOrderNumberButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ScanOrderNumberButton.HelpNavigator"))));
			resources.ApplyResources(this.ScanOrderNumberButton, "ScanOrderNumberButton");
			this.ScanOrderNumberButton.Name = "ScanOrderNumberButton";
			this.helpProvider1.SetShowHelp(this.ScanOrderNumberButton, ((bool)(resources.GetObject("ScanOrderNumberButton.ShowHelp"))));
			this.ScanOrderNumberButton.Click += new System.EventHandler(this.ScanOrderNumberButton_Click);
			// 
			// DisplaySupportTextBox
			// 
			this.helpProvider1.SetHelpKeyword(this.DisplaySupportTextBox, resources.GetString("DisplaySupportTextBox.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.DisplaySupportTextBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("DisplaySupportTextBox.HelpNavigator"))));
			resources.ApplyResources(this.DisplaySupportTextBox, "DisplaySupportTextBox");
			this.DisplaySupportTextBox.Name = "DisplaySupportTextBox";
			this.helpProvider1.SetShowHelp(this.DisplaySupportTextBox, ((bool)(resources.GetObject("DisplaySupportTextBox.ShowHelp"))));
			this.DisplaySupportTextBox.Enter += new System.EventHandler(this.DisplaySupportTextBox_Enter);
			this.DisplaySupportTextBox.OnPasteEvent += new WTextBox.PasteEvent(this.OrderNumberPasteEvent);
			this.DisplaySupportTextBox.TextChanged += new System.EventHandler(this.DisplaySupportTextBox_TextChanged);
			// 
			// SensorSupportTextBox
			// 
			this.helpProvider1.SetHelpKeyword(this.SensorSupportTextBox, resources.GetString("SensorSupportTextBox.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.SensorSupportTextBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("SensorSupportTextBox.HelpNavigator"))));
			resources.ApplyResources(this.SensorSupportTextBox, "SensorSupportTextBox");
			this.SensorSupportTextBox.Name = "SensorSupportTextBox";
			this.helpProvider1.SetShowHelp(this.SensorSupportTextBox, ((bool)(resources.GetObject("SensorSupportTextBox.ShowHelp"))));
			this.SensorSupportTextBox.Enter += new System.EventHandler(this.SensorSupportTextBox_Enter);
			this.SensorSupportTextBox.OnPasteEvent += new WTextBox.PasteEvent(this.OrderNumberPasteEvent);
			this.SensorSupportTextBox.TextChanged += new System.EventHandler(this.SensorSupportTextBox_TextChanged);
			// 
			// AuxiliarVoltageTextBox
			// 
			this.helpProvider1.SetHelpKeyword(this.AuxiliarVoltageTextBox, resources.GetString("AuxiliarVoltageTextBox.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.AuxiliarVoltageTextBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("AuxiliarVoltageTextBox.HelpNavigator"))));
			resources.ApplyResources(this.AuxiliarVoltageTextBox, "AuxiliarVoltageTextBox");
			this.AuxiliarVoltageTextBox.Name = "AuxiliarVoltageTextBox";
			this.helpProvider1.SetShowHelp(this.AuxiliarVoltageTextBox, ((bool)(resources.GetObject("AuxiliarVoltageTextBox.ShowHelp"))));
			this.AuxiliarVoltageTextBox.Enter += new System.EventHandler(this.AuxiliarVoltageTextBox_Enter);
			this.AuxiliarVoltageTextBox.OnPasteEvent += new WTextBox.PasteEvent(this.OrderNumberPasteEvent);
			this.AuxiliarVoltageTextBox.TextChanged += new System.EventHandler(this.AuxiliarVoltageTextBox_TextChanged);
			// 
			// HWNumberTextBox
			// 
			this.helpProvider1.SetHelpKeyword(this.HWNumberTextBox, resources.GetString("HWNumberTextBox.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.HWNumberTextBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("HWNumberTextBox.HelpNavigator"))));
			resources.ApplyResources(this.HWNumberTextBox, "HWNumberTextBox");
			this.HWNumberTextBox.Name = "HWNumberTextBox";
			this.helpProvider1.SetShowHelp(this.HWNumberTextBox, ((bool)(resources.GetObject("HWNumberTextBox.ShowHelp"))));
			this.HWNumberTextBox.Enter += new System.EventHandler(this.HWNumberTextBox_Enter);
			this.HWNumberTextBox.OnPasteEvent += new WTextBox.PasteEvent(this.OrderNumberPasteEvent);
			this.HWNumberTextBox.TextChanged += new System.EventHandler(this.HWNumberTextBox_TextChanged);
			// 
			// FunctionalLevelTextBox
			// 
			this.helpProvider1.SetHelpKeyword(this.FunctionalLevelTextBox, resources.GetString("FunctionalLevelTextBox.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.FunctionalLevelTextBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("FunctionalLevelTextBox.HelpNavigator"))));
			resources.ApplyResources(this.FunctionalLevelTextBox, "FunctionalLevelTextBox");
			this.FunctionalLevelTextBox.Name = "FunctionalLevelTextBox";
			this.helpProvider1.SetShowHelp(this.FunctionalLevelTextBox, ((bool)(resources.GetObject("FunctionalLevelTextBox.ShowHelp"))));
			this.FunctionalLevelTextBox.Enter += new System.EventHandler(this.FunctionalLevelTextBox_Enter);
			this.FunctionalLevelTextBox.OnPasteEvent += new WTextBox.PasteEvent(this.OrderNumberPasteEvent);
			this.FunctionalLevelTextBox.TextChanged += new System.EventHandler(this.FunctionalLevelTextBox_TextChanged);
			// 
			// SWRevision_TextBox
			// 
			this.helpProvider1.SetHelpKeyword(this.SWRevision_TextBox, resources.GetString("SWRevision_TextBox.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.SWRevision_TextBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("SWRevision_TextBox.HelpNavigator"))));
			resources.ApplyResources(this.SWRevision_TextBox, "SWRevision_TextBox");
			this.SWRevision_TextBox.Name = "SWRevision_TextBox";
			this.helpProvider1.SetShowHelp(this.SWRevision_TextBox, ((bool)(resources.GetObject("SWRevision_TextBox.ShowHelp"))));
			this.SWRevision_TextBox.Enter += new System.EventHandler(this.SWRevision_TextBox_Enter);
			this.SWRevision_TextBox.OnPasteEvent += new WTextBox.PasteEvent(this.OrderNumberPasteEvent);
			this.SWRevision_TextBox.TextChanged += new System.EventHandler(this.SWRevision_TextBox_TextChanged);
			// 
			// OrderNumberStringLabel
			// 
			this.helpProvider1.SetHelpKeyword(this.OrderNumberStringLabel, resources.GetString("OrderNumberStringLabel.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.OrderNumberStringLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("OrderNumberStringLabel.HelpNavigator"))));
			resources.ApplyResources(this.OrderNumberStringLabel, "OrderNumberStringLabel");
			this.OrderNumberStringLabel.Name = "OrderNumberStringLabel";
			this.helpProvider1.SetShowHelp(this.OrderNumberStringLabel, ((bool)(resources.GetObject("OrderNumberStringLabel.ShowHelp"))));
			// 
			// FeederTerminalTypeTextBox
			// 
			this.helpProvider1.SetHelpKeyword(this.FeederTerminalTypeTextBox, resources.GetString("FeederTerminalTypeTextBox.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.FeederTerminalTypeTextBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("FeederTerminalTypeTextBox.HelpNavigator"))));
			resources.ApplyResources(this.FeederTerminalTypeTextBox, "FeederTerminalTypeTextBox");
			this.FeederTerminalTypeTextBox.Name = "FeederTerminalTypeTextBox";
			this.helpProvider1.SetShowHelp(this.FeederTerminalTypeTextBox, ((bool)(resources.GetObject("FeederTerminalTypeTextBox.ShowHelp"))));
			this.FeederTerminalTypeTextBox.OnPasteEvent += new WTextBox.PasteEvent(this.OrderNumberPasteEvent);
			this.FeederTerminalTypeTextBox.TextChanged += new System.EventHandler(this.FeederTerminalTypeTextBox_TextChanged);
			// 
			// OrderNumberLabel
			// 
			resources.ApplyResources(this.OrderNumberLabel, "OrderNumberLabel");
			this.helpProvider1.SetHelpKeyword(this.OrderNumberLabel, resources.GetString("OrderNumberLabel.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.OrderNumberLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("OrderNumberLabel.HelpNavigator"))));
			this.OrderNumberLabel.Name = "OrderNumberLabel";
			this.helpProvider1.SetShowHelp(this.OrderNumberLabel, ((bool)(resources.GetObject("OrderNumberLabel.ShowHelp"))));
			// 
			// hScrollBar1
			// 
			this.helpProvider1.SetHelpKeyword(this.hScrollBar1, resources.GetString("hScrollBar1.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.hScrollBar1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("hScrollBar1.HelpNavigator"))));
			resources.ApplyResources(this.hScrollBar1, "hScrollBar1");
			this.hScrollBar1.Name = "hScrollBar1";
			this.helpProvider1.SetShowHelp(this.hScrollBar1, ((bool)(resources.GetObject("hScrollBar1.ShowHelp"))));
			// 
			// panel6
			// 
			this.helpProvider1.SetHelpNavigator(this.panel6, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("panel6.HelpNavigator"))));
			resources.ApplyResources(this.panel6, "panel6");
			this.panel6.Name = "panel6";
			this.helpProvider1.SetShowHelp(this.panel6, ((bool)(resources.GetObject("panel6.ShowHelp"))));
			// 
			// ImportARFile
			// 
			resources.ApplyResources(this.ImportARFile, "ImportARFile");
			this.ImportARFile.Controls.Add(this.panel1);
			this.ImportARFile.FullPage = false;
			this.helpProvider1.SetHelpKeyword(this.ImportARFile, resources.GetString("ImportARFile.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.ImportARFile, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ImportARFile.HelpNavigator"))));
			this.ImportARFile.InactiveBackColor = System.Drawing.Color.Empty;
			this.ImportARFile.InactiveTextBackColor = System.Drawing.Color.Empty;
			this.ImportARFile.InactiveTextColor = System.Drawing.Color.Empty;
			this.ImportARFile.Name = "ImportARFile";
			this.ImportARFile.SelectBackColor = System.Drawing.Color.Empty;
			this.ImportARFile.Selected = false;
			this.ImportARFile.SelectTextBackColor = System.Drawing.Color.Empty;
			this.ImportARFile.SelectTextColor = System.Drawing.Color.Empty;
			this.helpProvider1.SetShowHelp(this.ImportARFile, ((bool)(resources.GetObject("ImportARFile.ShowHelp"))));
			this.ImportARFile.Enter += new System.EventHandler(this.ImportARFile_Enter);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.ImportARPanel);
			resources.ApplyResources(this.panel1, "panel1");
			this.helpProvider1.SetHelpNavigator(this.panel1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("panel1.HelpNavigator"))));
			this.panel1.Name = "panel1";
			this.helpProvider1.SetShowHelp(this.panel1, ((bool)(resources.GetObject("panel1.ShowHelp"))));
			// 
			// ImportARPanel
			// 
			this.ImportARPanel.Controls.Add(this.ImportAR);
			this.ImportARPanel.Controls.Add(this.ARInfoLabel);
			resources.ApplyResources(this.ImportARPanel, "ImportARPanel");
			this.helpProvider1.SetHelpKeyword(this.ImportARPanel, resources.GetString("ImportARPanel.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.ImportARPanel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ImportARPanel.HelpNavigator"))));
			this.ImportARPanel.Name = "ImportARPanel";
			this.helpProvider1.SetShowHelp(this.ImportARPanel, ((bool)(resources.GetObject("ImportARPanel.ShowHelp"))));
			// 
			// ImportAR
			// 
			resources.ApplyResources(this.ImportAR, "ImportAR");
			this.helpProvider1.SetHelpKeyword(this.ImportAR, resources.GetString("ImportAR.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.ImportAR, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ImportAR.HelpNavigator"))));
			this.ImportAR.Name = "ImportAR";
			this.helpProvider1.SetShowHelp(this.ImportAR, ((bool)(resources.GetObject("ImportAR.ShowHelp"))));
			this.ImportAR.Click += new System.EventHandler(this.ImportAR_Click);
			// 
			// ARInfoLabel
			// 
			resources.ApplyResources(this.ARInfoLabel, "ARInfoLabel");
			this.helpProvider1.SetHelpKeyword(this.ARInfoLabel, resources.GetString("ARInfoLabel.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.ARInfoLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ARInfoLabel.HelpNavigator"))));
			this.ARInfoLabel.Name = "ARInfoLabel";
			this.helpProvider1.SetShowHelp(this.ARInfoLabel, ((bool)(resources.GetObject("ARInfoLabel.ShowHelp"))));
			// 
			// MMIFileDownload
			// 
			resources.ApplyResources(this.MMIFileDownload, "MMIFileDownload");
			this.MMIFileDownload.Controls.Add(this.RelayFunctionalityScanPanel);
			this.MMIFileDownload.FullPage = false;
			this.helpProvider1.SetHelpKeyword(this.MMIFileDownload, resources.GetString("MMIFileDownload.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.MMIFileDownload, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("MMIFileDownload.HelpNavigator"))));
			this.MMIFileDownload.InactiveBackColor = System.Drawing.Color.Empty;
			this.MMIFileDownload.InactiveTextBackColor = System.Drawing.Color.Empty;
			this.MMIFileDownload.InactiveTextColor = System.Drawing.Color.Empty;
			this.MMIFileDownload.Name = "MMIFileDownload";
			this.MMIFileDownload.SelectBackColor = System.Drawing.Color.Empty;
			this.MMIFileDownload.Selected = false;
			this.MMIFileDownload.SelectTextBackColor = System.Drawing.Color.Empty;
			this.MMIFileDownload.SelectTextColor = System.Drawing.Color.Empty;
			this.helpProvider1.SetShowHelp(this.MMIFileDownload, ((bool)(resources.GetObject("MMIFileDownload.ShowHelp"))));
			this.MMIFileDownload.Enter += new System.EventHandler(this.MMIFileDownload_Enter);
			// 
			// RelayFunctionalityScanPanel
			// 
			this.RelayFunctionalityScanPanel.Controls.Add(this.MMIFileDownloadResultLabel);
			this.RelayFunctionalityScanPanel.Controls.Add(this.MMIFileDownloadResultLabel_2);
			this.RelayFunctionalityScanPanel.Controls.Add(this.MMIFileDownloadResultLabel_3);
			this.RelayFunctionalityScanPanel.Controls.Add(this.MMIFileDownloadResultLabel_ok);
			this.RelayFunctionalityScanPanel.Controls.Add(this.MMIFileDownloadResultLabel_2_ok);
			this.RelayFunctionalityScanPanel.Controls.Add(this.RealyFunctionalityScanInfoLabel);
			this.RelayFunctionalityScanPanel.Controls.Add(this.ReadMMIFileButton);
			resources.ApplyResources(this.RelayFunctionalityScanPanel, "RelayFunctionalityScanPanel");
			this.helpProvider1.SetHelpKeyword(this.RelayFunctionalityScanPanel, resources.GetString("RelayFunctionalityScanPanel.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.RelayFunctionalityScanPanel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("RelayFunctionalityScanPanel.HelpNavigator"))));
			this.RelayFunctionalityScanPanel.Name = "RelayFunctionalityScanPanel";
			this.helpProvider1.SetShowHelp(this.RelayFunctionalityScanPanel, ((bool)(resources.GetObject("RelayFunctionalityScanPanel.ShowHelp"))));
			// 
			// MMIFileDownloadResultLabel
			// 
			resources.ApplyResources(this.MMIFileDownloadResultLabel, "MMIFileDownloadResultLabel");
			this.helpProvider1.SetHelpKeyword(this.MMIFileDownloadResultLabel, resources.GetString("MMIFileDownloadResultLabel.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.MMIFileDownloadResultLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("MMIFileDownloadResultLabel.HelpNavigator"))));
			this.MMIFileDownloadResultLabel.Name = "MMIFileDownloadResultLabel";
			this.helpProvider1.SetShowHelp(this.MMIFileDownloadResultLabel, ((bool)(resources.GetObject("MMIFileDownloadResultLabel.ShowHelp"))));
			// 
			// MMIFileDownloadResultLabel_2
			// 
			resources.ApplyResources(this.MMIFileDownloadResultLabel_2, "MMIFileDownloadResultLabel_2");
			this.helpProvider1.SetHelpKeyword(this.MMIFileDownloadResultLabel_2, resources.GetString("MMIFileDownloadResultLabel_2.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.MMIFileDownloadResultLabel_2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("MMIFileDownloadResultLabel_2.HelpNavigator"))));
			this.MMIFileDownloadResultLabel_2.Name = "MMIFileDownloadResultLabel_2";
			this.helpProvider1.SetShowHelp(this.MMIFileDownloadResultLabel_2, ((bool)(resources.GetObject("MMIFileDownloadResultLabel_2.ShowHelp"))));
			// 
			// MMIFileDownloadResultLabel_3
			// 
			resources.ApplyResources(this.MMIFileDownloadResultLabel_3, "MMIFileDownloadResultLabel_3");
			this.helpProvider1.SetHelpKeyword(this.MMIFileDownloadResultLabel_3, resources.GetString("MMIFileDownloadResultLabel_3.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.MMIFileDownloadResultLabel_3, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("MMIFileDownloadResultLabel_3.HelpNavigator"))));
			this.MMIFileDownloadResultLabel_3.Name = "MMIFileDownloadResultLabel_3";
			this.helpProvider1.SetShowHelp(this.MMIFileDownloadResultLabel_3, ((bool)(resources.GetObject("MMIFileDownloadResultLabel_3.ShowHelp"))));
			// 
			// MMIFileDownloadResultLabel_ok
			// 
			resources.ApplyResources(this.MMIFileDownloadResultLabel_ok, "MMIFileDownloadResultLabel_ok");
			this.helpProvider1.SetHelpKeyword(this.MMIFileDownloadResultLabel_ok, resources.GetString("MMIFileDownloadResultLabel_ok.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.MMIFileDownloadResultLabel_ok, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("MMIFileDownloadResultLabel_ok.HelpNavigator"))));
			this.MMIFileDownloadResultLabel_ok.Name = "MMIFileDownloadResultLabel_ok";
			this.helpProvider1.SetShowHelp(this.MMIFileDownloadResultLabel_ok, ((bool)(resources.GetObject("MMIFileDownloadResultLabel_ok.ShowHelp"))));
			// 
			// MMIFileDownloadResultLabel_2_ok
			// 
			resources.ApplyResources(this.MMIFileDownloadResultLabel_2_ok, "MMIFileDownloadResultLabel_2_ok");
			this.helpProvider1.SetHelpKeyword(this.MMIFileDownloadResultLabel_2_ok, resources.GetString("MMIFileDownloadResultLabel_2_ok.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.MMIFileDownloadResultLabel_2_ok, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("MMIFileDownloadResultLabel_2_ok.HelpNavigator"))));
			this.MMIFileDownloadResultLabel_2_ok.Name = "MMIFileDownloadResultLabel_2_ok";
			this.helpProvider1.SetShowHelp(this.MMIFileDownloadResultLabel_2_ok, ((bool)(resources.GetObject("MMIFileDownloadResultLabel_2_ok.ShowHelp"))));
			// 
			// RealyFunctionalityScanInfoLabel
			// 
			resources.ApplyResources(this.RealyFunctionalityScanInfoLabel, "RealyFunctionalityScanInfoLabel");
			this.helpProvider1.SetHelpKeyword(this.RealyFunctionalityScanInfoLabel, resources.GetString("RealyFunctionalityScanInfoLabel.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.RealyFunctionalityScanInfoLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("RealyFunctionalityScanInfoLabel.HelpNavigator"))));
			this.RealyFunctionalityScanInfoLabel.Name = "RealyFunctionalityScanInfoLabel";
			this.helpProvider1.SetShowHelp(this.RealyFunctionalityScanInfoLabel, ((bool)(resources.GetObject("RealyFunctionalityScanInfoLabel.ShowHelp"))));
			// 
			// ReadMMIFileButton
			// 
			resources.ApplyResources(this.ReadMMIFileButton, "ReadMMIFileButton");
			this.helpProvider1.SetHelpKeyword(this.ReadMMIFileButton, resources.GetString("ReadMMIFileButton.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.ReadMMIFileButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ReadMMIFileButton.HelpNavigator"))));
			this.ReadMMIFileButton.Name = "ReadMMIFileButton";
			this.helpProvider1.SetShowHelp(this.ReadMMIFileButton, ((bool)(resources.GetObject("ReadMMIFileButton.ShowHelp"))));
			this.ReadMMIFileButton.Click += new System.EventHandler(this.ReadMMIFileButton_Click);
			// 
			// SetupComplete
			// 
			resources.ApplyResources(this.SetupComplete, "SetupComplete");
			this.SetupComplete.Controls.Add(this.SetupCompletePanel);
			this.SetupComplete.FullPage = false;
			this.helpProvider1.SetHelpKeyword(this.SetupComplete, resources.GetString("SetupComplete.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.SetupComplete, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("SetupComplete.HelpNavigator"))));
			this.SetupComplete.InactiveBackColor = System.Drawing.Color.Empty;
			this.SetupComplete.InactiveTextBackColor = System.Drawing.Color.Empty;
			this.SetupComplete.InactiveTextColor = System.Drawing.Color.Empty;
			this.SetupComplete.Name = "SetupComplete";
			this.SetupComplete.SelectBackColor = System.Drawing.Color.Empty;
			this.SetupComplete.Selected = false;
			this.SetupComplete.SelectTextBackColor = System.Drawing.Color.Empty;
			this.SetupComplete.SelectTextColor = System.Drawing.Color.Empty;
			this.helpProvider1.SetShowHelp(this.SetupComplete, ((bool)(resources.GetObject("SetupComplete.ShowHelp"))));
			this.SetupComplete.Enter += new System.EventHandler(this.SetupComplete_Enter);
			// 
			// SetupCompletePanel
			// 
			this.SetupCompletePanel.Controls.Add(this.SetupCompleteLabel);
			resources.ApplyResources(this.SetupCompletePanel, "SetupCompletePanel");
			this.helpProvider1.SetHelpKeyword(this.SetupCompletePanel, resources.GetString("SetupCompletePanel.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.SetupCompletePanel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("SetupCompletePanel.HelpNavigator"))));
			this.SetupCompletePanel.Name = "SetupCompletePanel";
			this.helpProvider1.SetShowHelp(this.SetupCompletePanel, ((bool)(resources.GetObject("SetupCompletePanel.ShowHelp"))));
			// 
			// SetupCompleteLabel
			// 
			resources.ApplyResources(this.SetupCompleteLabel, "SetupCompleteLabel");
			this.helpProvider1.SetHelpKeyword(this.SetupCompleteLabel, resources.GetString("SetupCompleteLabel.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.SetupCompleteLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("SetupCompleteLabel.HelpNavigator"))));
			this.SetupCompleteLabel.Name = "SetupCompleteLabel";
			this.helpProvider1.SetShowHelp(this.SetupCompleteLabel, ((bool)(resources.GetObject("SetupCompleteLabel.ShowHelp"))));
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.Color.CornflowerBlue;
			this.Controls.Add(this.hScrollBar1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.HelpButton = true;
			this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ObjectTypeWizardMain";
			this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.TopMost = true;
			this.Controls.SetChildIndex(this.hScrollBar1, 0);
			this.Controls.SetChildIndex(this.wizardControl, 0);
			this.OnlineOffline.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ConfigurationModeGroup.ResumeLayout(false);
			this.ConfiguratioModePanel.ResumeLayout(false);
			this.OrderNumberSelection.ResumeLayout(false);
			this.OrderNumberGroup.ResumeLayout(false);
			this.panel12.ResumeLayout(false);
			this.panel13.ResumeLayout(false);
			this.panel13.PerformLayout();
			this.ImportARFile.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ImportARPanel.ResumeLayout(false);
			this.MMIFileDownload.ResumeLayout(false);
			this.RelayFunctionalityScanPanel.ResumeLayout(false);
			this.SetupComplete.ResumeLayout(false);
			this.SetupCompletePanel.ResumeLayout(false);
			this.ResumeLayout(false);

        }
		#endregion
	}
}
