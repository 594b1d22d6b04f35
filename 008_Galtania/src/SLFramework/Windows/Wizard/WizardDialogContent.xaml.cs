/*
 * Runs a wizard over an ordered list of steps. It shows the current step in ccCurrentStep and
 * lists each step's DisplayItem in icWizardSteps. The constructor registers the steps, then moves
 * forward from no step to the first. Each change of the current step, and each IsValidChanged
 * event of any step, recomputes which of Back, Forward and Finish are enabled. Finish and Cancel
 * set DialogResult, pass a copy of the step list as ResultData and call Close.
 */
using System.Windows;
using System.Windows.Controls;
using System.Linq;

using System.Collections.Generic;
using System.Collections.ObjectModel;
using Galtania.SLFramework.Windows.Dialogs;

namespace Galtania.SLFramework.Windows.Wizard
{
    public sealed partial class WizardDialogContent : DialogContent
    {
        public WizardDialogContent(string title, params WizardStep[] wizardSteps)
        {
            InitializeComponent();
            this.Title = title;

            if (wizardSteps != null)
            {
                foreach (WizardStep step in wizardSteps)
                {
                    // Each step gets a reference back to this wizard and is watched for validity
                    // changes.
                    step.WizardDialog = this;

                    step.IsValidChanged += step_IsValidChanged;

                    steps.Add(step);
                }
            }

            // The query is lazy over the ObservableCollection, so it reads the steps each time the
            // list enumerates it.
            this.icWizardSteps.ItemsSource = from item in this.steps
                                             select item.DisplayItem;

            // With no current step IndexOf gives -1, so this selects index 0. With zero steps the
            // bounds check stops it and nothing is selected.
            this.NavigateForward();
        }

        /// <summary>
        /// The current step of this wizard.
        /// </summary>
        public WizardStep CurrentStep
        {
            get
            {
                return ccCurrentStep.Content as WizardStep;
            }
            private set
            {
                WizardStep oldstep = CurrentStep;

                // A step not in the list is ignored, but UpdateProperties on the current step and
                // setButtonStates still run.
                if (value == null || steps.Contains(value))
                {
                    ccCurrentStep.Content = value;
                }

                if (oldstep != null)
                {
                    oldstep.UpdateProperties();
                }

                var newstep = CurrentStep;

                if (newstep != null)
                {
                    newstep.UpdateProperties();
                }

                setButtonStates();
            }
        }

        private ObservableCollection<WizardStep> steps = new ObservableCollection<WizardStep>();

        private void setButtonStates()
        {
            // Example with 3 steps: at index 1 Back is enabled, Forward only if that step is
            // valid, and Finish is disabled. At index 2 Finish needs every step valid. With no
            // current step the index is -1, so Back is disabled.
            int currentIndex = steps.IndexOf(CurrentStep);

            bool isCurrentStepValid = CurrentStep != null ? CurrentStep.IsValid : true;
            bool isAllStepsValid = isCurrentStepValid && steps.All(item => item.IsValid);

            btnBack.IsEnabled = currentIndex > 0;
            btnForward.IsEnabled = currentIndex < steps.Count - 1 && isCurrentStepValid;
            btnFinish.IsEnabled = currentIndex == steps.Count - 1 && isAllStepsValid;
        }

        private void step_IsValidChanged(object sender, System.EventArgs e)
        {
            setButtonStates();
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            NavigateBack();
        }

        private void btnForward_Click(object sender, RoutedEventArgs e)
        {
            NavigateForward();
        }

        /// <summary>
        /// Orders steps by list position. A step not in the list has index -1 and sorts before
        /// every listed step.
        /// </summary>
        internal int CompareStepPositions(WizardStep left, WizardStep right)
        {
            int leftIndex = steps.IndexOf(left);
            int rightIndex = steps.IndexOf(right);

            return leftIndex.CompareTo(rightIndex);
        }

        public void NavigateBack()
        {
            var currentStep = CurrentStep;

            int currentIndex = steps.IndexOf(currentStep);

            currentIndex--;

            if (currentIndex >= 0 && currentIndex < steps.Count)
            {
                currentStep = steps[currentIndex];

                CurrentStep = currentStep;
            }
        }

        public void NavigateForward()
        {
            var currentStep = CurrentStep;

            int currentIndex = steps.IndexOf(currentStep);

            currentIndex++;

            if (currentIndex >= 0 && currentIndex < steps.Count)
            {
                currentStep = steps[currentIndex];

                CurrentStep = currentStep;
            }
        }

        private void btnFinish_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = DialogResults.Ok;

            // Hands over a copy, so later changes to steps do not change the result.
            ResultData = new List<WizardStep>(steps);

            Close();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = DialogResults.Cancel;

            ResultData = new List<WizardStep>(steps);

            Close();
        }
    }
}
