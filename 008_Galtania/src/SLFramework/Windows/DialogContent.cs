using System;
using System.Windows;
using System.Windows.Controls;

namespace Galtania.SLFramework.Windows
{
    /// <summary>
    /// Represents a Dialog that can be hosted in a <see cref="WindowPage"/>. 
    /// The logic hast to bee implemented in derived classes by overriding CloseRequested (and optionally OnShown and OnClosed). 
    /// Close the dialog by calling Close(DialogResults) on this instance.
    /// </summary>
    public class DialogContent : ContentControl
    {
        #region DependencyProperties

        /// <summary>
        /// Dependency Property for the Title-Property
        /// </summary>
        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register("Title", typeof(object), typeof(DialogContent), new PropertyMetadata(null));

        /// <summary>
        /// Gets or sets the title of this dialog content.
        /// </summary>
        public object Title
        {
            get { return GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        /// <summary>
        /// Dependency Property for the <see cref="ShowCloseButton"/>-Property
        /// </summary>
        public static readonly DependencyProperty ShowCloseButtonProperty =
            DependencyProperty.Register("ShowCloseButton", typeof(bool), typeof(DialogContent), new PropertyMetadata(true));

        /// <summary>
        /// Gets or sets a flag that specifies if a close button should be shown in this dialog's frame. Note that the actual hosting element may ignore this setting.
        /// </summary>
        public bool ShowCloseButton
        {
            get { return (bool)GetValue(ShowCloseButtonProperty); }
            set { SetValue(ShowCloseButtonProperty, value); }
        }

        /// <summary>
        /// Dependency Property for the <see cref="AllowResize"/>-Property
        /// </summary>
        public static readonly DependencyProperty AllowResizeProperty =
            DependencyProperty.Register("AllowResize", typeof(bool), typeof(DialogContent), new PropertyMetadata(true));

        /// <summary>
        /// Gets or sets a flag that specifies if a resizing should be possible in this dialog's frame. Note that the actual hosting element may ignore this setting.
        /// </summary>
        public bool AllowResize
        {
            get { return (bool)GetValue(AllowResizeProperty); }
            set { SetValue(AllowResizeProperty, value); }
        }

        /// <summary>
        /// Dependency Property for the <see cref="PreferedHeight"/>-Property
        /// </summary>
        public static readonly DependencyProperty PreferedHeightProperty =
            DependencyProperty.Register("PreferedHeight", typeof(double), typeof(DialogContent), new PropertyMetadata(Double.NaN));

        /// <summary>
        /// Gets or sets a prefered height for this <see cref="DialogContent"/>. Note that the actual hosting element may ignore this setting.
        /// </summary>
        public virtual double PreferedHeight
        {
            get { return (double)GetValue(PreferedHeightProperty); }
            set
            {
                SetValue(PreferedHeightProperty, value);
            }
        }

        /// <summary>
        /// Dependency Property for the <see cref="PreferedWidth"/>-Property
        /// </summary>
        public static readonly DependencyProperty PreferedWidthProperty =
            DependencyProperty.Register("PreferedWidth", typeof(double), typeof(DialogContent), new PropertyMetadata(Double.NaN));

        /// <summary>
        /// Gets or sets a prefered width for this <see cref="DialogContent"/>. Note that the actual hosting element may ignore this setting. 
        /// </summary>
        public virtual double PreferedWidth
        {
            get { return (double)GetValue(PreferedWidthProperty); }
            set
            {
                SetValue(PreferedWidthProperty, value);
            }
        }

        #endregion

        /// <summary>
        /// A DialogResult can be set to provide a result state when the dialog is closed.
        /// </summary>
        /// <remarks>
        /// Should be set while dialog is active, not on closed.
        /// There should be used a constructor to implement this, but some platforms (e.g. WinForms) don't support custom constructor class.
        /// So this was to be solved with an additional method on the derived classes, but that would lead to not closeable dialogs if the method is not called.
        /// That behaviour would be less defined than this.
        /// </remarks>
        public DialogResults DialogResult { get; protected set; }

        /// <summary>
        /// A ResultData can be set to provide a data result when the dialog is closed.
        /// </summary>
        /// <remarks>
        /// Should be set while dialog is active, not on closed.
        /// There should be used a constructor to implement this, but some platforms (e.g. WinForms) don't support custom constructor class.
        /// So this was to be solved with an additional method on the derived classes, but that would lead to not closeable dialogs if the method is not called.
        /// That behaviour would be less defined than this.
        /// </remarks>
        public object ResultData { get; protected set; }


        /// <summary>
        /// Called when the dialog ist closed and notifies all subscribed callbacks.
        /// </summary>
        protected virtual void OnClosed()
        {
            this.Closed(this, new DialogResultEventArgs(DialogResult, ResultData));
        }

        /// <summary>
        /// Called when the dialog is shown and notifies all subscribed callbacks.
        /// </summary>
        protected virtual void OnShown()
        {
            this.Shown(this, EventArgs.Empty);
        }

        /// <summary>
        /// Is called when the close method of this dialog is called.
        /// </summary>
        /// <remarks>
        /// Implement all closing operations here.
        /// </remarks>
        protected virtual void CloseRequested()
        {

        }

        /// <summary>
        /// Shows this dialog in a modal window owned by the application's main window.
        /// </summary>
        public void Show()
        {
            WindowPage.OpenRootPageDialog(this);
        }

        /// <summary>
        /// Sets the given DialogResult and closes this control.
        /// </summary>
        /// <param name="result"></param>
        public virtual void Close(DialogResults result)
        {
            this.DialogResult = result;

            Close();
        }

        /// <summary>
        /// Closes and notifies callbacks
        /// </summary>
        public void Close()
        {
            this.CloseRequested();

            WindowPage.CloseRootPageDialog(this);

            this.OnClosed();
        }

        #region DialogContent Events

        public event EventHandler<DialogResultEventArgs> Closed = delegate { };
        public event EventHandler<EventArgs> Shown = delegate { };

        private void DialogContent_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (e.NewSize != Size.Empty)
                if (e.NewSize.Height > 0)
                    if (e.NewSize.Width > 0)
                    {
                        this.SizeChanged -= DialogContent_SizeChanged;

                        this.OnShown();
                    }
        }

        #endregion

        static DialogContent()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DialogContent), new FrameworkPropertyMetadata(typeof(DialogContent)));
        }

        /// <summary>
        /// Creates a new Dialog
        /// </summary>
        public DialogContent()
        {
            this.DialogResult = DialogResults.Unknown;
            this.ResultData = null;

            this.SizeChanged += DialogContent_SizeChanged;
        }

        /// <summary>
        /// Creates a new DialogContent.
        /// </summary>
        /// <param name="title">The dialog title.</param>
        /// <param name="content">The content.</param>
        public DialogContent(object title, object content)
            : this()
        {
            this.Title = title;
            this.Content = content;
        }
    }
}
