/*
 * Abstract base for wizard pages whose validity is recomputed on every read of IsValid by calling
 * the subclass's ValidateStep. Changes are pushed to a paired WizardStepDisplayItem so its
 * bindings refresh. The position flags come from the owning WizardDialogContent and stay false
 * until WizardDialog is set. Nothing here raises the position notifications by itself, so
 * UpdateProperties must be called whenever the current step changes.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Galtania.SLFramework.Windows.Wizard
{
	public abstract class WizardStep : UserControl, System.ComponentModel.INotifyPropertyChanged
	{
		public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(WizardStep), new PropertyMetadata((PropertyChangedCallback)null));

		/// <summary>
		/// Null until the first Validate; after that it always holds the last ValidateStep result.
		/// </summary>
		private bool? _IsValid;

		public string Title {
			get { return (string)base.GetValue(WizardStep.TitleProperty); }
			set {
				base.SetValue(WizardStep.TitleProperty, value);
				OnPropertyChanged(nameof(Title));
			}
		}

		public bool IsCurrentStep {
			get {
				bool isCurrentStep = false;
				WizardDialogContent wizard = this.WizardDialog;
				if(wizard != null)
					isCurrentStep = object.ReferenceEquals(wizard.CurrentStep, this);
				return isCurrentStep;
			}
		}

		public bool IsStepBeforeCurrent {
			get {
				bool isStepBeforeCurrent = false;

				WizardDialogContent wizard = this.WizardDialog;
				if(wizard != null)
					isStepBeforeCurrent = wizard.CompareStepPositions(this, wizard.CurrentStep) < 0;

				return isStepBeforeCurrent;
			}
		}

		public bool IsValid {
			get {
				// Validate assigns through the setter before .Value is read, so the nullable is
				// never read empty, and a plain read may raise PropertyChanged and IsValidChanged.
				this.Validate();

				return (this._IsValid.Value);
			}
			set {
				// The lifted comparison treats null as differing from false, so the first
				// validation always notifies, even when the step is invalid.
				if(this._IsValid != value) {
					this._IsValid = value;
					OnPropertyChanged(nameof(IsValid));

					this.DisplayItem.UpdateProperties();
					this.OnIsValidChanged();
				}
			}
		}
		public WizardStepDisplayItem DisplayItem { get; private set; }

		public WizardDialogContent WizardDialog { get; internal set; } = null;

		public event EventHandler IsValidChanged = delegate { /* empty */ };

		protected WizardStep()
			: base()
		{
			// Created here so the IsValid setter can refresh it from the very first validation.
			this.DisplayItem = new WizardStepDisplayItem(this);
		}

		/// <summary>
		/// Validates the step and updates IsValid accordingly.
		/// </summary>
		public void Validate()
		{
			this.IsValid = this.ValidateStep();
		}

		public abstract bool ValidateStep();

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		public void OnPropertyChanged(string propertyName)
		{
			var eventHandler = this.PropertyChanged;
			if(eventHandler != null)
				eventHandler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}

		protected void OnIsValidChanged()
		{
			this.IsValidChanged(this, EventArgs.Empty);
		}

		public virtual void UpdateProperties()
		{
			this.OnPropertyChanged(nameof(IsCurrentStep));
			this.OnPropertyChanged(nameof(IsStepBeforeCurrent));
			this.DisplayItem.UpdateProperties();
			// Validation runs last, so validity notifications follow the refreshed position flags.
			this.Validate();
		}
	}
}
