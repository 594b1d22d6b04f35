/*
 * A dialog body for choosing one pickup location (Abholort) from a bound collection. AlleAbholorte
 * holds the choices and SelectedAbholort holds the current pick; every change to the pick runs a
 * static callback that sets whether the inherited OK button can be pressed. OK is allowed only
 * while the selection holds an actual Abholort.
 */
using Galtania.SLFramework.Windows.Dialogs;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using MiniWebShop.ShopService;

namespace MiniWebShop.Pages.Einkauf
{
	public partial class AbholorteChooser : OKCancelDialogContent
	{
		#region Properties

		public static readonly DependencyProperty AlleAbholorteProperty = DependencyProperty.Register("AlleAbholorte", typeof(IEnumerable<Abholort>), typeof(AbholorteChooser), null);
		public IEnumerable<Abholort> AlleAbholorte
		{
			get { return (IEnumerable<Abholort>)GetValue(AlleAbholorteProperty); }
			set { SetValue(AlleAbholorteProperty, value); }
		}

		/// <summary>
		/// The change callback is passed through PropertyMetadata, so it runs on every value
		/// change, whether the value comes from a binding in the view or from code.
		/// </summary>
		public static readonly DependencyProperty SelectedAbholortProperty = DependencyProperty.Register("SelectedAbholort", typeof(Abholort), typeof(AbholorteChooser), new PropertyMetadata(SelectedAbholortProperty_ValueChanged));
		public Abholort SelectedAbholort
		{
			get { return (Abholort)GetValue(SelectedAbholortProperty); }
			set { SetValue(SelectedAbholortProperty, value); }
		}
        #endregion

        #region Ereignisbehandlung
      
        private static void SelectedAbholortProperty_ValueChanged(DependencyObject depO, DependencyPropertyChangedEventArgs depE)
        {
            // The property is registered with this class as its owner, so the object passed to the
            // callback is an AbholorteChooser.
            AbholorteChooser chooser = depO as AbholorteChooser;
            // The `is` test is false for null, so clearing the selection, for example setting it
            // back to null, disables OK again.
            chooser.IsOKButtonEnabled = depE.NewValue is Abholort;
        }
        #endregion

        #region "sonstiges"
        public AbholorteChooser()
		{
			// This call is required by the Windows.Presentation Designer.
			InitializeComponent();
        }
        #endregion

    }

    
}
