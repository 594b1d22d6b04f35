/*
 * The client's basket: the fields of the wire Warenkorb plus the chosen pickup location and the
 * sums shown on the basket page. WSData keeps one instance and copies server baskets into it, so
 * the object and its Positionen collection are never replaced. ToWsdl turns it back into the wire
 * form, ToOrder into an Order for the prescription view.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using MiniWebShop.ShopService;

namespace MiniWebShop.BusinessObjects
{
    public class WarenkorbObject : INotifyPropertyChanged
    {
        private string _Comment;
        private DateTime? _SupplyDate;
        private Patient _AssociatedPatient;
        private int _GesamtMenge;
        private double _GesamtPreis;

        private readonly ObservableCollection<OrderDetails> _Positionen = new ObservableCollection<OrderDetails>();

        public DateTime CreationDate { get; set; }

        public DateTime OrderDate { get; set; }

        public string GUID { get; set; }

        public string Owner { get; set; }

        public string Target { get; set; }

        public string Comment { get { return _Comment; } set { _Comment = value; RaisePropertyChanged("Comment"); } }

        public DateTime? SupplyDate { get { return _SupplyDate; } set { _SupplyDate = value; RaisePropertyChanged("SupplyDate"); } }

        public DateTime LastUpdateDate { get; set; }

        public string LieferKorridor { get; set; }

        public Abholort Abholort { get; set; }

        public Patient AssociatedPatient
        {
            get { return _AssociatedPatient; }
            set
            {
                _AssociatedPatient = value;
                RaisePropertyChanged("AssociatedPatient");
                RaisePropertyChanged("HasPatient");
            }
        }

        public bool HasPatient
        {
            get { return AssociatedPatient != null; }
        }

        /// <summary>
        /// Filled with Clear/Add only, so views bound to it keep the same collection.
        /// </summary>
        public ObservableCollection<OrderDetails> Positionen
        {
            get { return _Positionen; }
        }

        public int GesamtMenge { get { return _GesamtMenge; } private set { _GesamtMenge = value; RaisePropertyChanged("GesamtMenge"); } }

        public double GesamtPreis { get { return _GesamtPreis; } private set { _GesamtPreis = value; RaisePropertyChanged("GesamtPreis"); } }

        /// <summary>
        /// Sums quantity and price (unit price times quantity) over all positions.
        /// </summary>
        public void CalculateSumValues()
        {
            GesamtMenge = Positionen.Sum(pos => pos.Menge);
            GesamtPreis = Positionen.Sum(pos => pos.Preis * pos.Menge);
        }

        public Order ToOrder()
        {
            return new Order()
            {
                ID = GUID,
                SupplierID = Target,
                CustomerID = Owner,
                Datum = OrderDate,
                AnzahlPositionen = Positionen.Count,
                Freitext = Comment,
                Positionen = new ObservableCollection<OrderDetails>(Positionen),
                FK_Patient = AssociatedPatient?.ID,
                Lieferadresse = AssociatedPatient
            };
        }

        public static Warenkorb ToWsdl(WarenkorbObject korb)
        {
            return new Warenkorb()
            {
                CreationDate = korb.CreationDate,
                OrderDate = korb.OrderDate,
                GUID = korb.GUID,
                Owner = korb.Owner,
                Target = korb.Target,
                Comment = korb.Comment,
                SupplyDate = korb.SupplyDate,
                LastUpdateDate = korb.LastUpdateDate,
                LieferKorridor = korb.LieferKorridor,
                AssociatedPatient = korb.AssociatedPatient,
                Positionen = new ObservableCollection<OrderDetails>(korb.Positionen)
            };
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
