using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Text.RegularExpressions;
using System.Windows.Controls.Primitives;

namespace Galtania.Silverlight.Extensions.Controls {
    /// <summary>
    /// Eine Control, die das Textboxcontrol erweitert um die Eigenschaft, eine Eingabe
    /// zu prüfen. Bei einer ungültigen Eingabe wird die Textbox rot hinterlegt und
    /// eine Fehlermeldung angezeigt.
    /// </summary>
    [TemplateVisualState(Name = "IsValid", GroupName = "ValidStates")]
    [TemplateVisualState(Name = "IsInvalid", GroupName = "ValidStates")]
    public class ValidatingTextBox : TextBox {
        /// <summary>
        /// Die Validator-Eigenschaft, die angibt, wie die Eingaben zu prüfen
        /// sind (Regex, String oder StringValidator).
        /// </summary>
        public static readonly DependencyProperty ValidatorProperty =
            DependencyProperty.Register("Validator", typeof(object), typeof(ValidatingTextBox), new PropertyMetadata(validatorChanged));

        /// <summary>
        /// Eigenschaft, ob die prüfung auf richtige Eingaben einschaltet ist.
        /// </summary>
        public static readonly DependencyProperty IsValidatingProperty =
            DependencyProperty.Register("IsValidating", typeof(bool), typeof(ValidatingTextBox), new PropertyMetadata(isValidatingChanged));

        /// <summary>
        /// Der ToolTip bei gültigen Eingaben.
        /// </summary>
        public static readonly DependencyProperty ValidToolTipProperty =
            DependencyProperty.Register("ValidToolTip", typeof(object), typeof(ValidatingTextBox), new PropertyMetadata(validToolTipChanged));

        /// <summary>
        /// Die Fehlermeldung bei ungültigen Eingaben.
        /// </summary>
        public static readonly DependencyProperty InvalidToolTipProperty =
            DependencyProperty.Register("InvalidToolTip", typeof(object), typeof(ValidatingTextBox), new PropertyMetadata(invalidToolTipChanged));

        /// <summary>
        /// Eigenschaft, wann ein Textbox als gültig angesehen wird.
        /// </summary>
        public static readonly DependencyProperty IsValidProperty =
            DependencyProperty.Register("IsValid", typeof(bool), typeof(ValidatingTextBox), new PropertyMetadata(isValidChanged));

        private static Regex emptyRegex = new Regex(@"^\s*$");

        /// <summary>
        /// A bindable Visibility property
        /// </summary>
        public static readonly DependencyProperty IconVisibilityProperty =
            DependencyProperty.Register("IconVisibility", typeof(Visibility), typeof(ValidatingTextBox), null);

        //
        // Eieginschaften des Brush für ungültige Eingaben
        //
        public static readonly DependencyProperty InvalidBrushProperty =
            DependencyProperty.Register("InvalidBrush", typeof(Brush), typeof(ValidatingTextBox), null);

        //
        // Eigenschaften des Brush für gültige Eingaben
        //
        public static readonly DependencyProperty ValidBrushProperty =
            DependencyProperty.Register("ValidBrush", typeof(Brush), typeof(ValidatingTextBox), null);

        /// <summary>
        /// Event, das gefeuert wird, wenn sich die Gültigkeit des Textbox
        /// ändert.
        /// </summary>
        public event RoutedEventHandler IsValidChanged = delegate { };

        /// <summary>
        /// Erstellt eine neue ValidatingTextBox.
        /// </summary>
        public ValidatingTextBox() {
            this.DefaultStyleKey = typeof(ValidatingTextBox);
            IsValid = false;
            InvalidToolTip = "Der Text darf nicht leer sein";

            TextChanged += new TextChangedEventHandler(ValidatingTextBox_TextChanged);
            MouseEnter += new MouseEventHandler(ValidatingTextBox_MouseEnter);
            MouseLeave += new MouseEventHandler(ValidatingTextBox_MouseLeave);
        }

        public Brush InvalidBrush {
            get { return (Brush)GetValue(InvalidBrushProperty); }
            set { SetValue(InvalidBrushProperty, value); }
        }

        public Brush ValidBrush {
            get { return (Brush)GetValue(ValidBrushProperty); }
            set { SetValue(ValidBrushProperty, value); }
        }

        public override void OnApplyTemplate() {
            base.OnApplyTemplate();
            validate();
        }

        private void validator_Changed(object sender, EventArgs e) {
            validate();
        }

        private void ValidatingTextBox_MouseEnter(object sender, MouseEventArgs e) {
            mouseInside = true;
        }

        private void ValidatingTextBox_MouseLeave(object sender, MouseEventArgs e) {
            mouseInside = false;
            if (IsValid) {
                ToolTipService.SetToolTip(this, ValidToolTip);
            } else {
                ToolTipService.SetToolTip(this, InvalidToolTip);
            }
        }

        private void ValidatingTextBox_TextChanged(object sender, RoutedEventArgs e) {
            validate();
        }

        private object validationLock = new object();

        /// <summary>
        /// Prüft den Text eventuell anhand des Validators.
        /// </summary>
        private void validate() {
            lock (validationLock)
            {
                bool valid;
                if (IsValidating)
                {
                    object v = Validator;
                    if (v is Regex || v is string)
                    {
                        if (cachedRegex == null)
                        {
                            if (v is string)
                            {
                                cachedRegex = new Regex((string)v);
                            }
                            else
                            {
                                cachedRegex = (Regex)v;
                            }
                        }
                        valid = cachedRegex.IsMatch(Text);
                    }
                    else if (v is ControlHelpers.StringValidator)
                    {
                        valid = ((ControlHelpers.StringValidator)v).IsValid(Text);
                    }
                    else
                    {
                        valid = Text != null && !emptyRegex.IsMatch(Text);
                    }
                }
                else
                {
                    valid = true;
                }
                IsValid = valid;
            }
        }

        /// <summary>
        /// Boolsche Eigenschaft, die angibt, ob ein Text zur Zeit als
        /// gültig angesehen wird.
        /// </summary>
        public bool IsValid {
            get { return (bool)GetValue(IsValidProperty); }
            private set { SetValue(IsValidProperty, value); }
        }

        /// <summary>
        /// Der Validator dieser Textbox. Mögliche Eingaben sind ein regulärster
        /// Ausdruck (Eigeenschaft Text) oder eine StringValidator-Klasse.
        /// </summary>
        public object Validator {
            get { return GetValue(ValidatorProperty); }
            set { SetValue(ValidatorProperty, value); }
        }

        /// <summary>
        /// Der Inhalt des ToolTip als String bei einem richtigen Zustand
        /// der Textbox.
        /// </summary>
        public object ValidToolTip {
            get { return GetValue(ValidToolTipProperty); }
            set { SetValue(ValidToolTipProperty, value); }
        }

        /// <summary>
        /// Der Inhalt des ToolTip als String bei einem falschen Zustand
        /// der Textbox.
        /// </summary>
        public object InvalidToolTip {
            get { return GetValue(InvalidToolTipProperty); }
            set { SetValue(InvalidToolTipProperty, value); }
        }

        /// <summary>
        /// Boolsche Eigenschaft, ob die Textbox validiert werden soll.
        /// </summary>
        public bool IsValidating {
            get { return (bool)GetValue(IsValidatingProperty); }
            set { SetValue(IsValidatingProperty, value); }
        }

        /// <summary>
        /// A Visibility member property
        /// </summary>
        public Visibility IconVisibility {
            get { return (Visibility)GetValue(IconVisibilityProperty); }
            set { SetValue(IconVisibilityProperty, value); }
        }

        private static void isValidatingChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            ValidatingTextBox vtb = (ValidatingTextBox)d;
            vtb.validate();
        }

        private Regex cachedRegex;

        private static void validatorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            ValidatingTextBox vtb = (ValidatingTextBox)d;
            if (e.OldValue is ControlHelpers.StringValidator) {
                ((ControlHelpers.StringValidator)e.OldValue).Changed -= vtb.validator_Changed;
            }
            vtb.cachedRegex = null;
            vtb.validate();
            if (e.NewValue is ControlHelpers.StringValidator) {
                ((ControlHelpers.StringValidator)e.NewValue).Changed += vtb.validator_Changed;
            }
        }

        private static void validToolTipChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            ValidatingTextBox vtb = (ValidatingTextBox)d;
            if (vtb.IsValid) {
                ToolTipService.SetToolTip(vtb, e.NewValue);
            }
        }

        private static void invalidToolTipChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            ValidatingTextBox vtb = (ValidatingTextBox)d;
            if (!vtb.IsValid) {
                ToolTipService.SetToolTip(vtb, e.NewValue);
            }
        }

        private bool mouseInside;

        private static void isValidChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            ValidatingTextBox vtb = (ValidatingTextBox)d;
            if ((bool)e.NewValue) {
                if (!vtb.mouseInside) {
                    ToolTipService.SetToolTip(vtb, vtb.ValidToolTip);
                }
                VisualStateManager.GoToState(vtb, "IsValid", true);
            } else {
                if (!vtb.mouseInside) {
                    ToolTipService.SetToolTip(vtb, vtb.InvalidToolTip);
                }
                VisualStateManager.GoToState(vtb, "IsInvalid", true);
            }
            vtb.IsValidChanged(vtb, new RoutedEventArgs());
        }
    }
}
