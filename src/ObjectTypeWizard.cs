namespace ObjectTypeWizard
{
	/// <summary>
	/// Main Control class used to launch the Wizard
	/// </summary>
	public class ObjectTypeWizard
	{
	/// <summary>
	/// Constructor class to launch the ObjectType Configuration Wizard
	/// </summary>
		public ObjectTypeWizard()
		{
		}

		/// <summary>
		/// Factory Method for the ObjectType Configuration Wizard
		/// </summary>
		public static void LaunchWizard()
		{
			ObjectTypeWizardMain wizard = new ObjectTypeWizardMain();
			wizard.ShowDialog();
		}
	}
}
