/*
 * Stores one extra label/value pair tied to a purchase, with a numeric type code, a 64-bit id and
 * a reference to the owning Compra. The properties are plain accessors with no validation, so
 * Etiqueta and Valor may be null. Compra is not a data member, so serializing an entry never
 * carries its purchase along with it.
 */
using System.ServiceModel;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class CompraOtro
    {
        public CompraOtro() { }

        private long _id;
        private int _tipo;
        private string _etiqueta;
        private string _valor;
        private Compra _compra;

        [DataMember]
        public long Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        [DataMember]
        public int Tipo
        {
            get
            {
                return _tipo;
            }
            set
            {
                _tipo = value;
            }
        }

        [DataMember]
        public string Etiqueta
        {
            get
            {
                return _etiqueta;
            }
            set
            {
                _etiqueta = value;
            }
        }

        [DataMember]
        public string Valor
        {
            get
            {
                return _valor;
            }
            set
            {
                _valor = value;
            }
        }

        /// <summary>
        /// Because this is left out of the contract, a deserialized entry has it null.
        /// </summary>
        public Compra Compra
        {
            get
            {
                return _compra;
            }
            set
            {
                _compra = value;
            }
        }

    }
}
