// Stand-in for the WizardControl event arguments that TrainingWizard's two unwired page handlers name.
using System;

namespace WizardControl
{
	/// <summary>
	/// Arguments of a page check before the wizard moves on; TrainingWizard.wizard1_ValidatePage takes them.
	/// </summary>
	public class WizardPageValidateEventArgs : EventArgs
	{
	}

	/// <summary>
	/// Arguments of a page about to be shown; TrainingWizard.wizard1_BeforePageDisplayed takes them.
	/// </summary>
	public class WizardPageDisplayedEventArgs : EventArgs
	{
	}
}
