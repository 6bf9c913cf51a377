/*
 * Holds a record linking a Poliza string to a Factura string with an optional date, as a data
 * contract, plus ListaFacturaRecuperacionIVA as its change-notifying list.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class FacturaRecuperacionIVA
    {
        private Int32 _id;
        private String _poliza;
        /// <summary>
        /// Nullable, so a record can be serialized without a date; it is null until set.
        /// </summary>
        private DateTime? _fecha;
        private String _factura;

        [DataMember]
        public Int32 Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public String Poliza
        {
            get { return _poliza; }
            set { _poliza = value; }
        }

        [DataMember]
        public DateTime? Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        [DataMember]
        public String Factura
        {
            get { return _factura; }
            set { _factura = value; }
        }
    }
    public class ListaFacturaRecuperacionIVA : System.Collections.ObjectModel.ObservableCollection<FacturaRecuperacionIVA> { }
}
