/*
 * Shows one status message at a time in a chosen colour and spins a rectangle while loading is in
 * progress. It keeps an in-memory, timestamped log of every status message and AddLog entry. Each
 * status message is also written to Logger at a level chosen by its colour. Ctrl-click or
 * Shift-click copies the whole log to the clipboard.
 */
using Galtania.Framework.Logging;
using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace MiniWebShop.Controls
{
    public partial class StatusBar : UserControl
    {
        private readonly StringBuilder _appLog = new StringBuilder();

        public string AppLog
        {
            get { return _appLog.ToString(); }
        }


        public StatusBar()
        {
            InitializeComponent();

            this.MouseLeftButtonUp += new MouseButtonEventHandler(StatusBar_MouseLeftButtonUp);
        }


        #region Functions & Methods

        private void StatusBar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Either Ctrl or Shift is enough, because the mask test passes when either bit is set.
            if ((Keyboard.Modifiers & (ModifierKeys.Control | ModifierKeys.Shift)) != 0)
                Clipboard.SetText(AppLog);
        }

        /// <summary>
        /// Counts overlapping loads: after two StartLoading calls and one StopLoading it is 1 and
        /// the spinner keeps running. It is clamped at 0, so extra StopLoading calls cannot drive
        /// it negative.
        /// </summary>
        private int myLoadingCount = 0;

        public void StartLoading()
        {
            myLoadingCount++;

            loadingGraphicGrid.Visibility = Visibility.Visible;
            (this.Resources["Timeline1"] as Storyboard).Begin();
        }

        public void StopLoading()
        {
            myLoadingCount--;

            if (myLoadingCount <= 0)
            {
                loadingGraphicGrid.Visibility = Visibility.Collapsed;
                (this.Resources["Timeline1"] as Storyboard).Stop();

                myLoadingCount = 0;
            }
        }

        public void SetStatusText(string text, [CallerMemberName] string caller = null)
        {
            // Passes caller on explicitly so the log names the original caller, not this overload.
            SetStatusText(text, Colors.Black, caller);
        }

        public void SetStatusText(string text, Color color, [CallerMemberName] string caller = null)
        {
            this.txtInfo.Text = text;
            this.txtInfo.Foreground = new SolidColorBrush(color);
            this.txtInfo.Visibility = Visibility.Visible;

            AddLog(text);
            // Red logs as an error and Orange as a warning; any other colour, including the
            // default black, logs as info.
            if (color == Colors.Red)
            {
                Logger.Instance.LogError(caller + ": " + text);
            }
            else if (color == Colors.Orange)
            {
                Logger.Instance.LogWarning(caller + ": " + text);
            }
            else
            {
                Logger.Instance.LogInfo(caller + ": " + text);
            }
        }

        public void AddLog(string text)
        {
            _appLog.AppendLine(DateTime.Now.ToString() + "\t" + text);
        }

        #endregion
    }
}
