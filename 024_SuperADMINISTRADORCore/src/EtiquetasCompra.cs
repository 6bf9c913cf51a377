/*
 * Carries the data for one purchase label: article name and key, unit of measure key and name, lot
 * name, lot quantity, lot date, a date and a lot note. The class is a DataContract and every
 * property is a DataMember, so all nine values travel through DataContractSerializer. The fields
 * are plain storage with no validation and no derived values.
 */
#region

using System.Runtime.Serialization;

#endregion

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class EtiquetasCompra
    {
        #region Propiedades basicas

        private string _articuloNombre;
        /// <summary>
        /// ArticuloClave is text, while UnidadMedidaClave is an int.
        /// </summary>
        private string _articuloClave;
        private int _unidadMedidaClave;
        private string _unidadMedidaNombre;
        private string _nombreLote;
        /// <summary>
        /// Decimal quantity, so fractional lot amounts are kept exactly.
        /// </summary>
        private decimal _cantidadLote;
        /// <summary>
        /// Both dates are held as strings, so their format is whatever the caller writes; nothing
        /// here parses or checks them.
        /// </summary>
        private string _fechaLote;
        private string _fecha;
        private string _observacionLote;

        [DataMember]
        public string ArticuloNombre
        {
            get { return _articuloNombre; }
            set { _articuloNombre = value; }
        }

        [DataMember]
        public string ArticuloClave
        {
            get { return _articuloClave; }
            set { _articuloClave = value; }
        }

        [DataMember]
        public int UnidadMedidaClave
        {
            get { return _unidadMedidaClave; }
            set { _unidadMedidaClave = value; }
        }

        [DataMember]
        public string UnidadMedidaNombre
        {
            get { return _unidadMedidaNombre; }
            set { _unidadMedidaNombre = value; }
        }

        [DataMember]
        public string NombreLote
        {
            get { return _nombreLote; }
            set { _nombreLote = value; }
        }

        [DataMember]
        public decimal CantidadLote
        {
            get { return _cantidadLote; }
            set { _cantidadLote = value; }
        }

        [DataMember]
        public string FechaLote
        {
            get { return _fechaLote; }
            set { _fechaLote = value; }
        }

        [DataMember]
        public string Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        [DataMember]
        public string ObservacionLote
        {
            get { return _observacionLote; }
            set { _observacionLote = value; }
        }

        #endregion        
    }
}
