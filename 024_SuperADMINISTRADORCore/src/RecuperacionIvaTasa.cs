/*
 * Pairs a subtotal and a tax rate with a total for one VAT rate, as a serializable record. A
 * collection type allows these to be bound and observed as a list.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class RecuperacionIvaTasa
    {
        private int _id;
        private decimal _subTotal;
        private decimal _tasa;
        /// <summary>
        /// Total is stored, not computed from SubTotal and Tasa.
        /// </summary>
        private decimal _total;
        
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public decimal SubTotal
        {
            get { return _subTotal; }
            set { _subTotal = value; }
        }

        [DataMember]
        public decimal Tasa
        {
            get { return _tasa; }
            set { _tasa = value; }
        }

        [DataMember]
        public decimal Total
        {
            get { return _total; }
            set { _total = value; }
        }
    }

    /// <summary>
    /// Adds no members. Inheriting ObservableCollection gives the list CollectionChanged
    /// notifications on add, remove and reset.
    /// </summary>
    public class ListaRecuperacionIvaTasa : ObservableCollection<RecuperacionIvaTasa>
    {

    }
}
