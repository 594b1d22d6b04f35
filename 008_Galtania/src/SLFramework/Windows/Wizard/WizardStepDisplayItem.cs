/*
 * Bindable wrapper that forwards a step's title, position and validity and turns them into a font
 * weight and a status icon. It keeps no state but the step, so its values are only as current as
 * the step. UpdateProperties raises notifications for all six properties, and the step calls it
 * when its validity or position changes.
 */
using System;
using System.Windows;
using System.Windows.Media;

namespace Galtania.SLFramework.Windows.Wizard
{
	public class WizardStepDisplayItem : System.ComponentModel.INotifyPropertyChanged
	{
		public WizardStep Step { get; private set; }

		public WizardStepDisplayItem(WizardStep step)
			: base()
		{
			// Every getter dereferences Step, so a null step is rejected at construction.
			if( step == null )
				throw( new ArgumentNullException( nameof(step), "The step parameter must not be null." ) );

			this.Step = step;
		}
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		public void OnPropertyChanged(string propertyName)
		{
			var eventHandler = this.PropertyChanged;
			if(eventHandler != null)
				eventHandler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}

		public string Title {
			get { return (this.Step.Title); }
		}

		public bool IsCurrentStep {
			get { return (this.Step.IsCurrentStep); }
		}
		public bool IsStepBeforeCurrent {
			get { return (this.Step.IsStepBeforeCurrent); }
		}
		public bool IsValid {
			get { return (this.Step.IsValid); }
		}

		public System.Windows.FontWeight DisplayFontWeight {
			get {
				if(this.IsCurrentStep)
					return (FontWeights.Bold);
				else
					return (FontWeights.Normal);
			}
		}

		/// <summary>
		/// Earlier steps show a checkmark when valid and a warning otherwise. The current step
		/// shows a green or red arrow. Later steps, and steps with no wizard, get null. Example: a
		/// step before the current one whose ValidateStep returns false shows WarningHS.png. Each
		/// read builds a new BitmapImage and, through IsValid, runs validation again.
		/// </summary>
		public System.Windows.Media.ImageSource DisplayImageSource {
			get {
				if(this.IsStepBeforeCurrent)
					return this.IsValid
						? new System.Windows.Media.Imaging.BitmapImage(new Uri("/Galtania.Framework.Windows.WPFNetCore;Component/Images/Checkmark2.png", UriKind.Relative))
						: new System.Windows.Media.Imaging.BitmapImage(new Uri("/Galtania.Framework.Windows.WPFNetCore;Component/Images/WarningHS.png", UriKind.Relative));
				else if(this.IsCurrentStep)
					return this.IsValid
						? new System.Windows.Media.Imaging.BitmapImage(new Uri("/Galtania.Framework.Windows.WPFNetCore;Component/Images/RightArrowHS_green.png", UriKind.Relative))
						: new System.Windows.Media.Imaging.BitmapImage(new Uri("/Galtania.Framework.Windows.WPFNetCore;Component/Images/RightArrowHS_red.png", UriKind.Relative));
				else
					return (null);
			}
		}

		public virtual void UpdateProperties()
		{
			this.OnPropertyChanged(nameof(this.Title));
			this.OnPropertyChanged(nameof(this.IsCurrentStep));
			this.OnPropertyChanged(nameof(this.IsStepBeforeCurrent));
			this.OnPropertyChanged(nameof(this.IsValid));
			this.OnPropertyChanged(nameof(this.DisplayFontWeight));
			this.OnPropertyChanged(nameof(this.DisplayImageSource));
		}
	}
}
