/*
 * Links a label and a numeric type to a Venta. Id, Tipo and Etiqueta are serialized, while the
 * Venta reference is left out of the data contract.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class VentaCartaPorte
    {
        private long _id;
        private int _tipo;
        private string _etiqueta;
        private Venta _venta;

        [DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public int Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        [DataMember]
        public string Etiqueta
        {
            get { return _etiqueta; }
            set { _etiqueta = value; }
        }

        /// <summary>
        /// Without DataMember, Venta is not serialized, so a deserialized instance has it null.
        /// </summary>
        public Venta Venta
        {
            get { return _venta; }
            set { _venta = value; }
        }

        public VentaCartaPorte() { }

        /// <summary>
        /// Assigns through the properties and leaves Id at 0.
        /// </summary>
        public VentaCartaPorte(int tipo, string etiqueta, Venta venta)
        {
            Tipo = tipo;
            Etiqueta = etiqueta;
            Venta = venta;
        }
    }
}
