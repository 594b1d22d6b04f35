/*
 * Provides dialog content with three buttons (OK, middle and cancel), each with its own caption,
 * result value, visibility flag and enabled flag, all held as dependency properties.
 * OnApplyTemplate takes the four named parts from the template, moves the click handlers onto the
 * new buttons and sets their visibility from the Can* flags. After that, the change callbacks keep
 * the visibility in step with the flags. A click checks the same flag again, then either calls the
 * virtual OnOk, OnMiddle or OnCancel, which pass the configured result to Close, or shows a
 * message box.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Galtania.SLFramework.Windows.Dialogs
{
    /// <summary>
    /// Enthält Elemente für den Inhalt eines OKCancelDialog's.
    /// </summary>
    [TemplatePart(Name = "okButton", Type = typeof(Button))]
    [TemplatePart(Name = "cancelButton", Type = typeof(Button))]
    [TemplatePart(Name = "middleButton", Type = typeof(Button))]
    [TemplatePart(Name = "dialogContent", Type = typeof(ContentPresenter))]
    [ContentProperty("Content")]
    public class OKCancelDialogContent : DialogContent
    {
        /// <summary>
        /// Defaults to true. Besides showing or collapsing the cancel button, btnCancel_Click reads
        /// this flag to decide whether a click may close the dialog.
        /// </summary>
        public static readonly DependencyProperty CanCancelProperty = DependencyProperty.Register(
                    "CanCancel", typeof(bool), typeof(OKCancelDialogContent), new PropertyMetadata(true, OKCancelDialogContent_CanCancelChanged));

        public static readonly DependencyProperty CanOKProperty = DependencyProperty.Register(
                    "CanOK", typeof(bool), typeof(OKCancelDialogContent), new PropertyMetadata(true, OKCancelDialogContent_CanOKChanged));

        /// <summary>
        /// Defaults to false, unlike the other two Can* flags, so the middle button stays collapsed
        /// until a caller sets this to true.
        /// </summary>
        public static readonly DependencyProperty CanMiddleButtonProperty = DependencyProperty.Register(
            "CanMiddleButton", typeof(bool), typeof(OKCancelDialogContent), new PropertyMetadata(false, OKCancelDialogContent_CanMiddleButtonChanged));

        public static readonly DependencyProperty IsOKButtonEnabledProperty = DependencyProperty.Register(
                    "IsOKButtonEnabled", typeof(bool), typeof(OKCancelDialogContent), new PropertyMetadata(true));

        public static readonly DependencyProperty IsMiddleButtonEnabledProperty = DependencyProperty.Register(
            "IsMiddleButtonEnabled", typeof(bool), typeof(OKCancelDialogContent), new PropertyMetadata(true));

        public static readonly DependencyProperty IsCancelButtonEnabledProperty = DependencyProperty.Register(
                    "IsCancelButtonEnabled", typeof(bool), typeof(OKCancelDialogContent), new PropertyMetadata(true));

        /// <summary>
        /// Captions are typed object, so a string or any other content can be given; the defaults
        /// are German texts.
        /// </summary>
        public static readonly DependencyProperty OkButtonContentProperty = DependencyProperty.Register(
            "OkButtonContent", typeof(object), typeof(OKCancelDialogContent), new PropertyMetadata("OK"));

        public static readonly DependencyProperty CancelButtonContentProperty = DependencyProperty.Register(
            "CancelButtonContent", typeof(object), typeof(OKCancelDialogContent), new PropertyMetadata("Abbrechen"));

        public static readonly DependencyProperty MiddleButtonContentProperty = DependencyProperty.Register(
            "MiddleButtonContent", typeof(object), typeof(OKCancelDialogContent), new PropertyMetadata("Ignorieren"));

        /// <summary>
        /// The value each button hands to Close. Setting OkButtonResult to DialogResults.Cancel,
        /// for example, makes the OK button close with Cancel.
        /// </summary>
        public static readonly DependencyProperty OkButtonResultProperty = DependencyProperty.Register(
            "OkButtonResult", typeof(DialogResults), typeof(OKCancelDialogContent), new PropertyMetadata(DialogResults.Ok));

        public static readonly DependencyProperty CancelButtonResultProperty = DependencyProperty.Register(
            "CancelButtonResult", typeof(DialogResults), typeof(OKCancelDialogContent), new PropertyMetadata(DialogResults.Cancel));

        public static readonly DependencyProperty MiddleButtonResultProperty = DependencyProperty.Register(
            "MiddleButtonResult", typeof(DialogResults), typeof(OKCancelDialogContent), new PropertyMetadata(DialogResults.Ignore));

        static OKCancelDialogContent()
        {
            // Ties the default style key to this type, so the theme style for
            // OKCancelDialogContent supplies the template that must contain the four named parts.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(OKCancelDialogContent), new FrameworkPropertyMetadata(typeof(OKCancelDialogContent)));
        }

        public OKCancelDialogContent()
        { }

        /// <summary>
        /// Title and content go unchanged to the base constructor; this class adds nothing to them.
        /// </summary>
        public OKCancelDialogContent(object title, object content)
            : base(title, content)
        { }

        #region DependencyPropertys

        /// <summary>
        /// Das Programm kann das Abbrechen immer oder niemals zulassen.
        /// </summary>
        public bool CanCancel
        {
            get { return (bool)GetValue(CanCancelProperty); }
            set { SetValue(CanCancelProperty, value); }
        }

        /// <summary>
        /// Der Anwender kann jederzeit 'OK' (Schließen) wählen.
        /// </summary>
        public bool CanOK
        {
            get { return (bool)GetValue(CanOKProperty); }
            set { SetValue(CanOKProperty, value); }
        }

        /// <summary>
        /// Der Anwender kann den mittleren Knopf wählen.
        /// </summary>
        public bool CanMiddleButton
        {
            get { return (bool)GetValue(CanMiddleButtonProperty); }
            set { SetValue(CanMiddleButtonProperty, value); }
        }

        /// <summary>
        /// Der Anwender kann den formalen Abschluss wählen.
        /// </summary>
        public bool IsOKButtonEnabled
        {
            get { return (bool)GetValue(IsOKButtonEnabledProperty); }
            set { SetValue(IsOKButtonEnabledProperty, value); }
        }

        /// <summary>
        /// Der mittlere Knopf ist aktiviert.
        /// </summary>
        public bool IsMiddleButtonEnabled
        {
            get { return (bool)GetValue(IsMiddleButtonEnabledProperty); }
            set { SetValue(IsMiddleButtonEnabledProperty, value); }
        }

        /// <summary>
        /// Der Anwender kann den Dialog abbrechen.
        /// </summary>
        public bool IsCancelButtonEnabled
        {
            get { return (bool)GetValue(IsCancelButtonEnabledProperty); }
            set { SetValue(IsCancelButtonEnabledProperty, value); }
        }

        public object OkButtonContent
        {
            get { return GetValue(OkButtonContentProperty); }
            set { SetValue(OkButtonContentProperty, value); }
        }

        public object CancelButtonContent
        {
            get { return GetValue(CancelButtonContentProperty); }
            set { SetValue(CancelButtonContentProperty, value); }
        }

        public object MiddleButtonContent
        {
            get { return GetValue(MiddleButtonContentProperty); }
            set { SetValue(MiddleButtonContentProperty, value); }
        }

        public DialogResults OkButtonResult
        {
            get { return (DialogResults)GetValue(OkButtonResultProperty); }
            set { SetValue(OkButtonResultProperty, value); }
        }

        public DialogResults CancelButtonResult
        {
            get { return (DialogResults)GetValue(CancelButtonResultProperty); }
            set { SetValue(CancelButtonResultProperty, value); }
        }

        public DialogResults MiddleButtonResult
        {
            get { return (DialogResults)GetValue(MiddleButtonResultProperty); }
            set { SetValue(MiddleButtonResultProperty, value); }
        }

        /// <summary>
        /// Before a template is applied btnCancel is null, so only the value is stored;
        /// OnApplyTemplate applies it later by reading CanCancel.
        /// </summary>
        static void OKCancelDialogContent_CanCancelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            bool newvalue = (bool)e.NewValue;

            OKCancelDialogContent dlg = (OKCancelDialogContent)d;

            if (dlg.btnCancel != null)
            {
                dlg.btnCancel.Visibility = (newvalue) ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Same pattern as the cancel callback, for the OK button.
        /// </summary>
        static void OKCancelDialogContent_CanOKChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            bool newvalue = (bool)e.NewValue;

            OKCancelDialogContent dlg = (OKCancelDialogContent)d;

            if (dlg.btnOK != null)
            {
                dlg.btnOK.Visibility = (newvalue) ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Same pattern as the cancel callback, for the middle button.
        /// </summary>
        static void OKCancelDialogContent_CanMiddleButtonChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            bool newvalue = (bool)e.NewValue;

            OKCancelDialogContent dlg = (OKCancelDialogContent)d;

            if (dlg.btnMiddle != null)
            {
                dlg.btnMiddle.Visibility = (newvalue) ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        #endregion

        #region Template

        /// <summary>
        /// Stay null until OnApplyTemplate runs; the change callbacks and OnApplyTemplate check for
        /// null before touching them.
        /// </summary>
        private Button btnOK;
        private Button btnMiddle;
        private Button btnCancel;

        /// <summary>
        /// Only checked for presence; nothing else in this class uses it.
        /// </summary>
        private ContentPresenter cpContent;

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Unhooks the buttons of a previous template before the fields are overwritten.
            // Without this, a re-templated control would leave old buttons still wired to this
            // instance.
            if (btnOK != null)
            {
                btnOK.Click -= btnOK_Click;
            }

            if (btnCancel != null)
            {
                btnCancel.Click -= btnCancel_Click;
            }

            if (btnMiddle != null)
            {
                btnMiddle.Click -= btnMiddle_Click;
            }

            // The cast throws InvalidCastException if a part exists under this name but is not a
            // Button, before the null check below is reached.
            btnOK = (Button)GetTemplateChild("okButton");
            btnMiddle = (Button)GetTemplateChild("middleButton");
            btnCancel = (Button)GetTemplateChild("cancelButton");

            cpContent = (ContentPresenter)GetTemplateChild("dialogContent");

            // All four parts are required; if any is missing the method throws, and no handlers
            // are attached.
            if (btnOK == null || btnCancel == null || btnMiddle == null || cpContent == null)
            {
                throw new System.InvalidOperationException("Es fehlen einige Template-Teile für " + GetType().FullName);
            }

            btnOK.Click += btnOK_Click;
            btnCancel.Click += btnCancel_Click;
            btnMiddle.Click += btnMiddle_Click;

            // Sets visibility from the current flags here, because flag changes made before the
            // template existed could not reach the buttons.
            btnCancel.Visibility = (CanCancel) ? Visibility.Visible : Visibility.Collapsed;
            btnOK.Visibility = (CanOK) ? Visibility.Visible : Visibility.Collapsed;
            btnMiddle.Visibility = (CanMiddleButton) ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Virtual so a subclass can check input or choose another result before closing; the base
        /// version only closes with OkButtonResult.
        /// </summary>
        protected virtual void OnOk()
        {
            Close(OkButtonResult);
        }

        protected virtual void OnMiddle()
        {
            Close(MiddleButtonResult);
        }

        protected virtual void OnCancel()
        {
            Close(CancelButtonResult);
        }

        /// <summary>
        /// CanOK is checked again even though a false value collapses the button. If the flag is
        /// false, the handler shows a message instead of closing.
        /// </summary>
        void btnOK_Click(object sender, RoutedEventArgs e)
        {
            if (CanOK)
            {
                OnOk();
            }
            else
            {
                MessageBox.Show("OK nicht möglich.");
            }
        }

        /// <summary>
        /// Same check as for OK, using CanMiddleButton.
        /// </summary>
        void btnMiddle_Click(object sender, RoutedEventArgs e)
        {
            if (CanMiddleButton)
            {
                OnMiddle();
            }
            else
            {
                MessageBox.Show("Mittel-Knopf nicht möglich.");
            }
        }

        /// <summary>
        /// Same check as for OK, using CanCancel.
        /// </summary>
        void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            if (CanCancel)
            {
                OnCancel();
            }
            else
            {
                MessageBox.Show("Abbrechen nicht möglich.");
            }
        }

        #endregion
    }
}
