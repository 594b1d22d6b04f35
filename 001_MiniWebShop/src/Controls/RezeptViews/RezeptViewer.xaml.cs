/*
 * Shows an order as a prescription form: the order's patient, its date and three prescription
 * lines, each picking one of the order's articles (the first three are preset). An order without
 * positions, as the order history lists them, gets its positions from the web service. The form
 * parts (background and labels) can be hidden so that only the data is printed onto a
 * pre-printed form.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using MiniWebShop.ShopService;

namespace MiniWebShop.Controls.RezeptViews
{
    public partial class RezeptViewer : RezeptBase
    {
        /// <summary>
        /// The order is the DataContext of the form.
        /// </summary>
        public Order OrderAsRezeptContent
        {
            // Yields null whenever the DataContext is not an Order, including before any order has
            // been set.
            get { return DataContext as Order; }
            set
            {
                // The DataContext is set before the positions are filled, so the form's bound
                // fields already show the new order while its articles may still be loading.
                DataContext = value;
                // Only an order with an ID and a null position list asks the service. A null
                // order, or one without an ID, reaches SetPositionen with null and clears all
                // three lines. An empty list also clears them.
                if (value != null && value.Positionen == null && !string.IsNullOrEmpty(value.ID))
                    WS_GetCustomerOrderPositions(value.ID);
                else
                    SetPositionen(value?.Positionen);
            }
        }

        public RezeptViewer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chaining to this() runs InitializeComponent first, so the three pickers exist before the
        /// setter fills them.
        /// </summary>
        public RezeptViewer(Order order) : this()
        {
            OrderAsRezeptContent = order;
        }

        private void SetPositionen(IEnumerable<OrderDetails> positionen)
        {
            // Each position becomes an ArticleDetails carrying the fields the pickers use. A null
            // source gives an empty list, so every line is left without choices.
            List<ArticleDetails> artikel = positionen == null ? new List<ArticleDetails>() : positionen.Select(p => new ArticleDetails()
            {
                ArticleGuid = p.ArticleGuid,
                Pzn = p.Pzn,
                Bezeichnung = p.Bezeichnung,
                Hersteller = p.Hersteller,
                Menge = p.Menge
            }).ToList();

            // Every line gets the full article list, but only its own index is preset. With two
            // articles, line one shows article 0, line two shows article 1 and line three shows
            // nothing. With five articles, articles 3 and 4 can only be picked by hand.
            RezeptPositionPicker[] zeilen = { position1, position2, position3 };
            for (int i = 0; i < zeilen.Length; i++)
            {
                zeilen[i].AllArticles = artikel;
                zeilen[i].SelectedArticle = i < artikel.Count ? artikel[i] : null;
            }
        }

        /// <summary>
        /// While this call is running, the pickers keep what they showed before. The loaded
        /// positions are not written back into the order, so setting the same order again asks the
        /// service again.
        /// </summary>
        private async void WS_GetCustomerOrderPositions(string orderID)
        {
            App.Current.StatusBar.StartLoading();

            AsyncWSResult<GetCustomerOrderPositionsResponse> result = await ServiceFactory.Instance.CallWebservice(service => service.GetCustomerOrderPositionsAsync(orderID));
            // Result code 0 fills the lines, -2 logs the user out, and any other code only shows
            // an error.
            if (!result.IsSuccessful)
            {
                App.Current.StatusBar.SetStatusText("Fehler beim Laden der Artikel: " + result.Error.Message, Colors.Red, "WS_GetCustomerOrderPositions");
            }
            else if (result.Data.Body.GetCustomerOrderPositionsResult == 0)
            {
                SetPositionen(result.Data.Body.positions);
            }
            else if (result.Data.Body.GetCustomerOrderPositionsResult == -2)
            {
                Page.Current.LogoutUser();
            }
            else
            {
                App.Current.StatusBar.SetStatusText("Fehler beim Laden der Artikel.", Colors.Red, "WS_GetCustomerOrderPositions");
            }

            // Loading stops on every outcome, including after a logout.
            App.Current.StatusBar.StopLoading();
        }

        private void chkNurDaten_Click(object sender, RoutedEventArgs e)
        {
            // IsChecked is a nullable bool, so only true hides the form parts.
            Visibility formparts = chkNurDaten.IsChecked == true ? Visibility.Collapsed : Visibility.Visible;

            // Each part has its own visibility setting, so the fee field, all three aut-idem boxes
            // and all three lines are switched together with the form background.
            RezeptFormpartsVisibility = formparts;
            formParts.Visibility = formparts;
            kasseGebuehr.RezeptFormpartsVisibility = formparts;
            foreach (RezeptCheckBox box in new[] { autIdem1, autIdem2, autIdem3 })
                box.RezeptFormpartsVisibility = formparts;
            foreach (RezeptPositionPicker zeile in new[] { position1, position2, position3 })
            {
                zeile.RezeptFormpartsVisibility = formparts;
                // The marker of a line without a selection is hidden too, so it does not print
                // onto the pre-printed form.
                zeile.NoSelectionMarkerVisibility = formparts;
            }
        }

        private void btnPrint_Click(object sender, RoutedEventArgs e)
        {
            PrintDialog printDialog = new PrintDialog();
            // ShowDialog returns a nullable bool, and only true prints.
            if (printDialog.ShowDialog() == true)
            {
                // Prints rezeptForm as it currently looks, so with chkNurDaten checked only the
                // data appears on the page.
                printDialog.PrintVisual(rezeptForm, "Rezept");
            }
        }
    }
}
