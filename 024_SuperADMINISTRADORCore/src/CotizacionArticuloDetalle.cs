/*
 * A serializable record for one priced item line inside a quote detail, holding key numbers, a
 * module name, a currency, a price and a selection flag. Every property except the back-reference
 * to the parent detail is a data member.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core {
    
    [DataContract]
    public class CotizacionArticuloDetalle {

        private int _id;
        private int _clave;
        private int _orden;
        private CotizacionDetalle _cotizacionDetalle;
        private string _nombreModulo;
        private Moneda _moneda;
        private decimal _precio;
        private bool _seleccionado;

        public CotizacionArticuloDetalle() {
        }

        [DataMemberAttribute]
        public int Id { get { return _id; } set { _id = value; } }
        [DataMemberAttribute]
        public int Clave { get { return _clave; } set { _clave = value; } }
        [DataMemberAttribute]
        public int Orden { get { return _orden; } set { _orden = value; } }
        /// <summary>
        /// This property has no DataMember attribute, so the data contract serializer leaves the
        /// parent reference out. A deserialized item therefore arrives with it null, and the caller
        /// must set it again.
        /// </summary>
        public CotizacionDetalle CotizacionDetalle { get { return _cotizacionDetalle; } set { _cotizacionDetalle = value; } }
        [DataMemberAttribute]
        public string NombreModulo { get { return _nombreModulo; } set { _nombreModulo = value; } }
        [DataMemberAttribute]
        public Moneda Moneda { get { return _moneda; } set { _moneda = value; } }
        [DataMemberAttribute]
        public decimal Precio { get { return _precio; } set { _precio = value; } }        
        [DataMemberAttribute]
        public bool Seleccionado { get { return _seleccionado; } set { _seleccionado = value; } }
    }
}
