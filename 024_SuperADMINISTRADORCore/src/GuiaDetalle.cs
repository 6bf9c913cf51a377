/*
 * Holds one detail line of a parcel guide: its id, a receipt total and the sale it refers to, with
 * a link back to the owning guide.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Clase que contiene las propiedades del detalle de una guia de paqueteria
    /// </summary>
    [DataContract]
    public class GuiaDetalle
    {
        #region Variables
        private int _id;
        private decimal _totalComprobante;
        private VentaBusqueda _ventaDetalle;
        private Guia _guia;
        #endregion Variables

        #region Getter & Setter
        [DataMember]
        public int Id 
        { 
            get { return _id; } 
            set { _id = value; } 
        }

        [DataMember]
        public decimal TotalComprobante 
        { 
            get { return _totalComprobante; } 
            set { _totalComprobante = value; } 
        }

        [DataMember]
        public VentaBusqueda VentaDetalle 
        { 
            get { return _ventaDetalle; } 
            set { _ventaDetalle = value; } 
        }

        /// <summary>
        /// Not marked DataMember, so the DataContract serializer leaves this back-reference out and
        /// a deserialized line has Guia null, which also keeps a guide-to-detail cycle from being
        /// followed.
        /// </summary>
        public Guia Guia 
        { 
            get { return _guia; } 
            set { _guia = value; } 
        }
        #endregion Getter & Setter
    }
}
