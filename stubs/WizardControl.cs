/*
 * Stand-in for the Crownwood DotNetMagic wizard control library, which no package registry serves:
 * a small working wizard (pages, header with title and picture, Back/Next/Finish buttons) with the
 * members that the wizard calls.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Crownwood.DotNetMagic.Controls
{
	/// <summary>
	/// State of a wizard button: Yes, On and Enabled mean shown or enabled.
	/// </summary>
	public enum Status
	{
		Yes,
		No,
		On,
		Off,
		Enabled
	}

	/// <summary>
	/// One page of a wizard; it can take the focus itself, so it is entered even without a focusable child.
	/// </summary>
	public class WizardPage : Panel
	{
		public WizardPage()
		{
			SetStyle(ControlStyles.Selectable, true);
			Dock = DockStyle.Fill;
		}

		public bool FullPage { get; set; }
		public bool Selected { get; set; }
		public Color InactiveBackColor { get; set; }
		public Color InactiveTextBackColor { get; set; }
		public Color InactiveTextColor { get; set; }
		public Color SelectBackColor { get; set; }
		public Color SelectTextBackColor { get; set; }
		public Color SelectTextColor { get; set; }
	}

	/// <summary>
	/// The pages of a wizard control, in their order.
	/// </summary>
	public class WizardPageCollection : Collection<WizardPage>
	{
		private readonly WizardControl owner;

		internal WizardPageCollection(WizardControl owner)
		{
			this.owner = owner;
		}

		public void AddRange(WizardPage[] pages)
		{
			foreach (WizardPage page in pages)
				Add(page);
		}

		protected override void InsertItem(int index, WizardPage page)
		{
			base.InsertItem(index, page);
			owner.LayoutPages();
		}

		protected override void ClearItems()
		{
			base.ClearItems();
			owner.LayoutPages();
		}
	}

	/// <summary>
	/// Shows one page at a time between a header (title and picture) and a trailer with the
	/// Back, Next and Finish buttons.
	/// </summary>
	public class WizardControl : UserControl
	{
		private readonly Panel pagePanel = new Panel { Dock = DockStyle.Fill };
		private readonly Panel headerPanel = new Panel { Dock = DockStyle.Top, Height = 72 };
		private readonly Panel trailerPanel = new Panel { Dock = DockStyle.Bottom, Height = 44 };
		private readonly Label titleLabel = new Label { Location = new Point(12, 12), AutoSize = true, Font = new Font(FontFamily.GenericSansSerif, 12f, FontStyle.Bold) };
		private readonly PictureBox pictureBox = new PictureBox { Dock = DockStyle.Right, Width = 72, SizeMode = PictureBoxSizeMode.CenterImage, Image = new Bitmap(64, 64) };
		private readonly Button backButton = new Button { Text = "< Back" };
		private readonly Button nextButton = new Button { Text = "Next >" };
		private readonly Button finishButton = new Button { Text = "Finish" };
		private int selectedIndex = -1;

		public event CancelEventHandler BackClick;
		public event CancelEventHandler NextClick;
		public event EventHandler FinishClick;

		public WizardControl()
		{
			WizardPages = new WizardPageCollection(this);
			FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, Padding = new Padding(8) };
			buttons.Controls.AddRange(new Control[] { backButton, nextButton, finishButton });
			trailerPanel.Controls.Add(buttons);
			headerPanel.Controls.Add(titleLabel);
			headerPanel.Controls.Add(pictureBox);
			Controls.Add(pagePanel);
			Controls.Add(headerPanel);
			Controls.Add(trailerPanel);
			backButton.Click += delegate { MovePage(BackClick, -1); };
			nextButton.Click += delegate { MovePage(NextClick, 1); };
			finishButton.Click += delegate { if (FinishClick != null) FinishClick(this, EventArgs.Empty); };
		}

		public WizardPageCollection WizardPages { get; private set; }
		public Panel HeaderPanel { get { return headerPanel; } }
		public Panel TrailerPanel { get { return trailerPanel; } }
		public Font SubTitleFont { get; set; }

		public string Title
		{
			get { return titleLabel.Text; }
			set { titleLabel.Text = value; }
		}

		public Image Picture
		{
			get { return pictureBox.Image; }
			set { pictureBox.Image = value; }
		}

		public Status ShowBackButton { set { backButton.Visible = IsOn(value); } }
		public Status ShowNextButton { set { nextButton.Visible = IsOn(value); } }
		public Status ShowFinishButton { set { finishButton.Visible = IsOn(value); } }
		public Status EnableBackButton { set { backButton.Enabled = IsOn(value); } }
		public Status EnableNextButton { set { nextButton.Enabled = IsOn(value); } }

		/// <summary>
		/// Makes Enter press Next, or Finish when Next is hidden.
		/// </summary>
		public bool AssignDefaultButton
		{
			set
			{
				Form form = FindForm();
				if (value && form != null)
					form.AcceptButton = nextButton.Visible ? nextButton : finishButton;
			}
		}

		/// <summary>
		/// Shows the page at this index and moves the focus into it, so that the page's Enter event fires.
		/// </summary>
		public int SelectedIndex
		{
			get { return selectedIndex; }
			set
			{
				selectedIndex = value;
				LayoutPages();
			}
		}

		internal void LayoutPages()
		{
			for (int i = pagePanel.Controls.Count - 1; i >= 0; i--)
				if (!WizardPages.Contains((WizardPage)pagePanel.Controls[i]))
					pagePanel.Controls.RemoveAt(i);
			for (int i = 0; i < WizardPages.Count; i++)
			{
				WizardPages[i].Selected = i == selectedIndex;
				WizardPages[i].Visible = i == selectedIndex;
				if (!pagePanel.Controls.Contains(WizardPages[i]))
					pagePanel.Controls.Add(WizardPages[i]);
			}
			if (selectedIndex >= 0 && selectedIndex < WizardPages.Count)
			{
				WizardPage page = WizardPages[selectedIndex];
				if (!page.SelectNextControl(null, true, true, true, false))
					page.Focus();
			}
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (Visible)
				LayoutPages();
		}

		private void MovePage(CancelEventHandler handler, int step)
		{
			CancelEventArgs e = new CancelEventArgs();
			if (handler != null)
				handler(this, e);
			if (!e.Cancel)
				SelectedIndex += step;
		}

		private static bool IsOn(Status status)
		{
			return status == Status.Yes || status == Status.On || status == Status.Enabled;
		}
	}
}

namespace Crownwood.DotNetMagic.Forms
{
	using Crownwood.DotNetMagic.Controls;

	/// <summary>
	/// A form that holds one wizard control; Finish closes it with DialogResult.OK.
	/// </summary>
	public class WizardDialog : Form
	{
		protected WizardControl wizardControl;

		public WizardDialog()
		{
			wizardControl = new WizardControl { Dock = DockStyle.Fill };
			wizardControl.FinishClick += delegate { DialogResult = DialogResult.OK; };
			Controls.Add(wizardControl);
		}
	}
}
