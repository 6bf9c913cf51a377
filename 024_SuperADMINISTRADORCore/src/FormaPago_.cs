/*
 * Describes one payment form by id, key and name, along with a condition type, a number of
 * payments, a number of days and a flag marking it not modifiable in sales, all as data-contract
 * members. ListaFormaPago is an observable collection of them that raises change notifications
 * when items are added or removed.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class FormaPago
    {
        private int _id;
        private int _clave;
        private string _nombre;
        private TipoCondicionPago _tipo;
        /// <summary>
        /// NumeroPagos and NumeroDias are unchecked ints that nothing here ties to Tipo, so zero or
        /// negative values are stored as given.
        /// </summary>
        private int _numeroPagos;
        private int _numeroDias;
        private bool _noModificableEnVentas;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        [DataMember]
        public TipoCondicionPago Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        [DataMember]
        public int NumeroPagos
        {
            get { return _numeroPagos; }
            set { _numeroPagos = value; }
        }

        [DataMember]
        public int NumeroDias
        {
            get { return _numeroDias; }
            set { _numeroDias = value; }
        }

        [DataMember]
        public bool NoModificableEnVentas
        {
            get { return _noModificableEnVentas; }
            set { _noModificableEnVentas = value; }
        }
    }

    /// <summary>
    /// ListaFormaPago adds no members; it gives the collection its own type name and keeps
    /// ObservableCollection's notifications.
    /// </summary>
    public class ListaFormaPago : ObservableCollection<FormaPago>
    {
    }
}
