/*
 * Stand-in for the host program's configuration wizard frame: the interfaces through which it
 * loads a configuration wizard, the class that hands a wizard control to it, and the host's own
 * communication-settings wizard, which here has one plain page.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;
using DRAVEVIO.PCM.PCMInterfaces;

namespace DRAVEVIO.PCM.PCMConfigurationWizard
{
	public interface IPCMConfigurationWizard
	{
		WizardPage[] GetWizardPages();
		void SetWizardControl(IPCMConfigurationWizardControl wizardControl);
		void SetTargetObject(IPCMNavigatorStructureObject nso);
	}

	public interface IPCMConfigurationWizardControl
	{
		event CancelEventHandler NextClick;
		event CancelEventHandler BackClick;
		event EventHandler FinishClick;
		string Title { get; set; }
		Image Picture { get; set; }
		Status ShowBackButton { set; }
		Status ShowNextButton { set; }
		Status ShowFinishButton { set; }
		Status EnableBackButton { set; }
		Status EnableNextButton { set; }
		bool AssignDefaultButton { set; }
	}

	/// <summary>
	/// The host's wizard control: forwards the clicks of a WizardControl, with that control as
	/// sender, and maps the title, the picture and the button states onto it.
	/// </summary>
	public class PCMConfigurationWizardControl : IPCMConfigurationWizardControl
	{
		private readonly WizardControl control;

		public PCMConfigurationWizardControl(WizardControl control)
		{
			this.control = control;
		}

		public event CancelEventHandler NextClick
		{
			add { control.NextClick += value; }
			remove { control.NextClick -= value; }
		}

		public event CancelEventHandler BackClick
		{
			add { control.BackClick += value; }
			remove { control.BackClick -= value; }
		}

		public event EventHandler FinishClick
		{
			add { control.FinishClick += value; }
			remove { control.FinishClick -= value; }
		}

		public string Title
		{
			get { return control.Title; }
			set { control.Title = value; }
		}

		public Image Picture
		{
			get { return control.Picture; }
			set { control.Picture = value; }
		}

		public Status ShowBackButton { set { control.ShowBackButton = value; } }
		public Status ShowNextButton { set { control.ShowNextButton = value; } }
		public Status ShowFinishButton { set { control.ShowFinishButton = value; } }
		public Status EnableBackButton { set { control.EnableBackButton = value; } }
		public Status EnableNextButton { set { control.EnableNextButton = value; } }
		public bool AssignDefaultButton { set { control.AssignDefaultButton = value; } }
	}

	/// <summary>
	/// The host's communication-settings wizard: one plain page naming the target object, which
	/// enables Back when it is entered.
	/// </summary>
	public class CommunicationConfigWizard : IPCMConfigurationWizard
	{
		private readonly WizardPage page = new WizardPage { Name = "CommunicationSettings" };
		private readonly Label label = new Label { Dock = DockStyle.Fill, Padding = new Padding(16) };
		private IPCMConfigurationWizardControl wizardControl;

		public CommunicationConfigWizard()
		{
			page.Controls.Add(label);
			page.Enter += (sender, e) => wizardControl.EnableBackButton = Status.On;
		}

		public WizardPage[] GetWizardPages()
		{
			return new WizardPage[] { page };
		}

		public void SetWizardControl(IPCMConfigurationWizardControl wizardControl)
		{
			this.wizardControl = wizardControl;
		}

		public void SetTargetObject(IPCMNavigatorStructureObject nso)
		{
			label.Text = "Communication settings of " + nso.Caption + " are kept by the host.";
		}
	}
}
