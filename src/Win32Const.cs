namespace ObjectTypeWizard
{
	/// <summary>
	/// Windows constants used by the wizard's controls.
	/// </summary>
	public class Win32Const
	{
		/// <summary>
		/// Window messages.
		/// </summary>
		public enum WinMessage
		{
			WM_PASTE = 0x0302
		}
	}
}
