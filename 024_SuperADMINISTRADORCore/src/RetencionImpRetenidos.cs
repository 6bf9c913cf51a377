/*
 * Holds one withheld-tax entry: the base amount, a tax identifier, the withheld amount and a
 * payment type, as serializable properties with no checks or derived values.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class RetencionImpRetenidos
    {
        private int _id;
        private decimal _baseRet;
        private string _impuesto;
        private decimal _montoRet;
        private string _tipoPagoRet;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public decimal BaseRet
        {
            get { return _baseRet; }
            set { _baseRet = value; }
        }
        [DataMember]
        public string Impuesto
        {
            get { return _impuesto; }
            set { _impuesto = value; }
        }
        /// <summary>
        /// The property name starts in lowercase. DataMember uses the name exactly as written, so
        /// renaming it changes the serialized member name.
        /// </summary>
        [DataMember]
        public decimal montoRet
        {
            get { return _montoRet; }
            set { _montoRet = value; }
        }
        [DataMember]
        public string TipoPagoRet
        {
            get { return _tipoPagoRet; }
            set { _tipoPagoRet = value; }
        }
    }
}
