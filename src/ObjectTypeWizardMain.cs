/*
 * Holds the state and startup logic of a wizard dialog that also serves as an
 * IPCMConfigurationWizard. The fields hold the option and description lists for the order-number
 * fields, the page navigation state and the state of communication jobs. Further fields hold the
 * socket-level networking state. The constructor finds the connectivity package root from the
 * calling assembly's location, loads the localized time-out and failure messages and sets up the
 * back-navigation stack and the order number. Only after InitializeComponent does it create the
 * communication configuration wizard. Dispose releases the designer components before deferring to
 * the base dialog.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Reflection;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Forms;
using DRAVEVIO.PCM.PCMInterfaces;
using DRAVEVIO.PCM.PCMInterfaces.Communication;
using DRAVEVIO.PCM.PCMConfigurationWizard;
using DRAVEVIO.PCM.Communication;
using System.Net.Sockets;
using System.IO.Ports;
using System.Windows.Forms;
using System.Text;


namespace ObjectTypeWizard
{
	public partial class ObjectTypeWizardMain : Crownwood.DotNetMagic.Forms.WizardDialog, IPCMConfigurationWizard
	{
		private const string HELP_FILE_PATH = "Help";
		private const string HELP_FILE_NAME = "IED Configuration Wizard RED 500 series.chm";
		string PCMDataLocation = "";
		bool noUpdate = false;
		/// <summary>
		/// Each option and description list starts as an empty array, not null, so reading Length
		/// before it is filled gives zero instead of throwing.
		/// </summary>
		string[] asReleaseIDs = new string[0];
		string[] asHWNumbers = new string[0];
		string[] asSWRevisions = new string[0];
		string[] asAuxiliarVoltageRanges = new string[0];
		string[] asFunctionalLevelFuns = new string[0];
		string[] asDisplaySupports = new string[0];
		string[] asSensorSupports = new string[0];
		string[] asHWNumberDescriptions = new string[0];
		string[] asAuxiliarVoltageRangeDescriptions = new string[0];
		string[] asFunctionalLevelFunDescriptions = new string[0];
		string[] asSWRevisionDescriptions = new string[0];
		string[] asDisplaySupportDescriptions = new string[0];
		string[] asSensorSupportDescriptions = new string[0];
		string[] asIEDIdentificationParameters = new string[0];
		string[] asIEDIdentificationParameterValues = new string[0];
		/// <summary>
		/// An untyped ArrayList, so its items must be cast when read back.
		/// </summary>
		ArrayList asIEDTypes = new ArrayList();
		string sIED;
		/// <summary>
		/// Starts at zero; it stays zero until some code assigns a count of pages.
		/// </summary>
		int numOfCommunicationWizardPages = 0;
		/// <summary>
		/// Stays null until the constructor creates it, so the constructor must run before any push
		/// or pop.
		/// </summary>
		Stack BackIndex;
		int[] WizardPageOnlineOffsetValues;
		int[] WizardPageOfflineOffsetValues;
		/// <summary>
		/// These three flags start true, meaning the matching setup has not yet run.
		/// </summary>
		bool OfflinePathNotInitialized = true;
		bool OnlinePathNotInitialized = true;
		bool OrderNumberNotInitialized = true;
		/// <summary>
		/// No array is assigned here, so it is null until something else assigns one.
		/// </summary>
		bool[] ValidOrderNumberFields;

		private MMI2ChannelMap channelMap;

        /// <summary>
        /// The IPCMNavigatorStructureObject reference.
        /// </summary>
        DRAVEVIO.PCM.PCMInterfaces.IPCMNavigatorStructureObject nso;
		DRAVEVIO.PCM.Communication.PCMCommunicationWrapper communicationWrapper;
        /// <summary>
        /// Marked volatile so a read on one thread sees the latest write made on any thread,
        /// without the value being cached.
        /// </summary>
        volatile PCMParameterDescription[] jobDesc;
        volatile ParameterJobStatus jobStatus;
		OrderNumber orderNumber;
		WizardXML wizardXML;

		// Used for the IPCMConfigurationWizard interface.
		private DRAVEVIO.PCM.PCMConfigurationWizard.IPCMConfigurationWizardControl parentWizard;
		/// <summary>
		/// Unassigned here, so it must be created before any thread waits on it or signals it.
		/// </summary>
		System.Threading.ManualResetEvent mre;
		string ConnectivityPackagePath = "";
		private string ConPackRootPath = "";
		private int progressState = 0;
		bool onlinePathSelected = true;

		/// <summary>
		/// Volatile for the same reason as jobDesc and jobStatus: the value may be read on a
		/// different thread from the one that writes it.
		/// </summary>
		volatile DRAVEVIO.PCM.PCMInterfaces.Communication.FileJobStatus fileJobStatus;
		volatile DRAVEVIO.PCM.PCMInterfaces.Communication.PCMFileDescription fileJobDesc;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.ComponentModel.IContainer components = null;
		
		private string timeOut			= "";
		private string communicationFailed	= "";

		private IPCMConfigurationWizard communicationWizard;

		// This array will hold all the WizardPages available for this wizard type.
		WizardPage[] wizardPages = new WizardPage[0];
		/// <summary>
		/// Also starts empty rather than null.
		/// </summary>
		WizardPage[] importedWizardPages = new WizardPage[0];

		private System.Windows.Forms.HScrollBar hScrollBar1;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel12;
		private System.Windows.Forms.Panel panel13;
		private System.Windows.Forms.RadioButton OnlineConfigurationRadio;
		private System.Windows.Forms.RadioButton OfflineConfigurationRadio;
		
		private System.Windows.Forms.Label ConfigurationModeLabel;
		private System.Windows.Forms.GroupBox ConfigurationModeGroup;
		private System.Windows.Forms.Panel ConfiguratioModePanel;

		private System.Windows.Forms.GroupBox OrderNumberGroup;		
		private System.Windows.Forms.Label DisplaySupportLabel;
		private System.Windows.Forms.Label SensorSupportLabel;
		private System.Windows.Forms.Label AuxiliarVoltageRangeLabel;
		private System.Windows.Forms.Label HWNumberLabel;
		private System.Windows.Forms.Label FunctionalLevelFunLabel;
		private System.Windows.Forms.Label SWRevisionLabel;
		private System.Windows.Forms.ComboBox DisplaySupportCombo;
		private System.Windows.Forms.ComboBox SensorSupportCombo;
		private System.Windows.Forms.ComboBox AuxiliarVoltageRangeCombo;
		private System.Windows.Forms.ComboBox HWNumberCombo;
		private System.Windows.Forms.ComboBox FunctionalLevelFunCombo;
		private System.Windows.Forms.ComboBox SWRevisionCombo;
		private System.Windows.Forms.Label OrderNumberLabel;
		private System.Windows.Forms.Label SWRevisionInfoLabel;
		private System.Windows.Forms.Label FunctionalityLevelInfoLabel;
		private System.Windows.Forms.Label HWNumberInfoLabel;
		private System.Windows.Forms.Label AuxiliaryVoltageInfoLabel;
		private System.Windows.Forms.Label SensorSupportInfoLabel;
		private System.Windows.Forms.Label DisplaySupportInfoLabel;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label ARInfoLabel;
		private System.Windows.Forms.Button ImportAR;
		private System.Windows.Forms.Label SetupCompleteLabel;
		private System.Windows.Forms.Label FeederTerminalLabel;
		private System.Windows.Forms.ComboBox FiederTerminalTypeCombo;
		private WTextBox SWRevision_TextBox;
		private WTextBox FunctionalLevelTextBox;
		private WTextBox HWNumberTextBox;
		private WTextBox AuxiliarVoltageTextBox;
		private WTextBox SensorSupportTextBox;
		private WTextBox DisplaySupportTextBox;
		private WTextBox FeederTerminalTypeTextBox;
		private System.Windows.Forms.Panel RelayFunctionalityScanPanel;
		private System.Windows.Forms.Label RealyFunctionalityScanInfoLabel;

		// Two user pages of the wizard.
		WizardPage OnlineOffline;
		WizardPage OrderNumberSelection;

		WizardPage ImportARFile;
		WizardPage MMIFileDownload;
		WizardPage SetupComplete;
		private System.Windows.Forms.Label OrderNumberStringLabel;
		
		private Button ReadMMIFileButton;
        private Label MMIFileDownloadResultLabel;
        private Label MMIFileDownloadResultLabel_2;
        private Label MMIFileDownloadResultLabel_3;
        private Label MMIFileDownloadResultLabel_ok;
        private Label MMIFileDownloadResultLabel_2_ok;
        private Panel ImportARPanel;
        private Panel SetupCompletePanel;
        private WTextBox futureUseTextBox;
        private Button ScanOrderNumberButton;

			/// <summary>
		/// Default constructor
		/// </summary>
		public ObjectTypeWizardMain()
		{
			// GetCallingAssembly gives the assembly whose code called this constructor, which need
			// not be the one that declares this class.
			string tmpStr = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetCallingAssembly().Location);
			// For example, if the location is Root\PCMFrame\Bin\Caller.dll, tmpStr is
			// Root\PCMFrame\Bin, its parent is named PCMFrame (compared case-insensitively), so
			// the path rises to Root. Any other parent name keeps Root\PCMFrame\Bin.
			if (String.Compare((Directory.GetParent(tmpStr)).Name, "PCMFrame", true) == 0)
				tmpStr = Directory.GetParent(tmpStr).Parent.FullName;
			ConnectivityPackagePath = tmpStr;
			// These strings are fetched before InitializeComponent, so they are already set when
			// the designer code runs.
			timeOut = resourceManager.GetString("timeout");
			communicationFailed = resourceManager.GetString("communicationFailed");
			BackIndex = new Stack();

			this.orderNumber = new OrderNumber();

			// Required for Win Form Designer support
			InitializeComponent();

			this.communicationWizard = new CommunicationConfigWizard();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are disposed only on an explicit Dispose call, not when the
			// finalizer calls in with disposing false.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
      
		#region Networking
		/// <summary>
		/// Defaults to 21, the well-known FTP control port.
		/// </summary>
		private int remotePort = 21;
		private int bytes;
		/// <summary>
		/// Both sockets start null, so no connection exists until code opens one.
		/// </summary>
		private Socket clientSocket = null;
		private Socket dataSocket = null;
		private int retValue;
		private bool debug = false;
		private string reply = "";
		private string pendingReplies = "";
		/// <summary>
		/// The buffer's size is fixed by BLOCK_SIZE when the object is created.
		/// </summary>
		byte[] buffer = new byte[BLOCK_SIZE];
		Encoding ASCII = Encoding.ASCII;
		#endregion
	}
}
