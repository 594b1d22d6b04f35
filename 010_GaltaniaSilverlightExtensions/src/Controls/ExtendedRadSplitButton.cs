using Telerik.Windows.Controls;
using System;
using System.Windows;
using System.Windows.Input;

namespace Galtania.Silverlight.Extensions.Controls
{
    /// <summary>
    /// Telerik RadSplitButton met extra's
    /// </summary>
    public class ExtendedRadSplitButton : RadSplitButton
    {
        public static readonly DependencyProperty DropDownMinWidthProperty = DependencyProperty.Register("DropDownMinWidth", typeof(double), typeof(ExtendedRadSplitButton), new PropertyMetadata((double)0));
        public static readonly DependencyProperty CloseOnClickProperty = DependencyProperty.Register("CloseOnClick", typeof(bool), typeof(ExtendedRadSplitButton), new PropertyMetadata(false));

        /// <summary>
        /// Constructor die de defaultStyleKey goed zet op basis van de type
        /// </summary>
        public ExtendedRadSplitButton()
        {
            DefaultStyleKey = typeof(ExtendedRadSplitButton);
        }

        /// <summary>
        /// Wanneer de template wordt aangemaakt mouse handlers instellen en bepaalde eigenschappen worden verwerkt.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            var border = (System.Windows.Controls.Border)GetTemplateChild("DropDownPopupBorder");
            System.Windows.Input.Mouse.AddMouseUpHandler(border, border_MouseLeftButtonUp);
            DropDownWidth = Math.Max(DropDownMinWidth, ActualWidth);
            SizeChanged += ExtendedRadDropDownButton_SizeChanged;
        }

        /// <summary>
        /// Wanneer de grootte verandert komt dit event tevoorschijn.
        /// De gewenste dropdown wordt opnieuw gezet zodat het dropdown object de gewenste gedragingen uitvoert en gelijkblijft.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ExtendedRadDropDownButton_SizeChanged(object sender, System.Windows.SizeChangedEventArgs e)
        {
            DropDownWidth = Math.Max(DropDownMinWidth, e.NewSize.Width);
        }

        /// <summary>
        /// De "minimale" grootte van de dropdown indien de grootte van de actuele control groter is dan de DropDownMinWidth
        /// </summary>
        public double DropDownMinWidth
        {
            get { return (double)GetValue(DropDownMinWidthProperty); }
            set { SetValue(DropDownMinWidthProperty, value); }
        }

        /// <summary>
        /// Een boolean die aangeeft dat de dropdown automatisch moet "inklappen" na een click.
        /// Zeer handig voor een context menus
        /// </summary>
        public bool CloseOnClick
        {
            get { return (bool)GetValue(CloseOnClickProperty); }
            set { SetValue(CloseOnClickProperty, value); }
        }

        /// <summary>
        /// Mouse handler die de dropdown verantwoordelijk is voor het inklappen na een click indien <seealso cref="CloseOnClick"/> true is.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void border_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (CloseOnClick)
            {
                IsOpen = false;
            }
        }

        /// <summary>
        /// Extra click handler voor de Dropdown wanneer CloseOnClick true is om bij een nog een keer click de dropdown weer te laten inklappen.
        /// </summary>
        protected override void OnClick()
        {
            base.OnClick();
            if (CloseOnClick)
            {
                IsOpen = !IsOpen;
            }
        }
    }
}
