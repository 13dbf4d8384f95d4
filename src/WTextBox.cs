/*
 * Text box that, when a paste message or a paste key (Ctrl+V, Shift+Insert) arrives and a handler
 * is attached, raises OnPasteEvent instead of running the default paste.
 */
using System.Windows.Forms;
      
namespace ObjectTypeWizard
{
	/// <summary>
	/// Summary description for WTextBox.
	/// </summary>
	public class WTextBox : TextBox
	{
		public delegate void PasteEvent();
		public event PasteEvent OnPasteEvent = null;


		public WTextBox() : base()
		{

		}

		protected override void  WndProc(ref Message m)
		{
			// With no handler attached, the paste reaches the base class and runs normally.
			if (((Win32Const.WinMessage) m.Msg) == Win32Const.WinMessage.WM_PASTE && OnPasteEvent != null)
				OnPasteEvent();
			else 	
				base.WndProc (ref m);

		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Mono pastes these keys without a WM_PASTE message, so they raise the event here.
			if ((keyData == (Keys.Control | Keys.V) || keyData == (Keys.Shift | Keys.Insert)) && OnPasteEvent != null)
			{
				OnPasteEvent();
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}
	}
}
