/*
 * Serializable cheque-type record holding an Id, a Clave and a Nombre, references to a
 * CuentaDeCuentaPorPagar and a ConceptoCargoAbonoCuentaPorPagar, and the CodigoContable and
 * CentroCosto strings; every property is a plain get/set.
 */
using System.Runtime.Serialization;
using System.ComponentModel;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// With DataContract, only members marked DataMember are serialized; all seven properties here
    /// carry that attribute.
    /// </summary>
    [DataContract]
    public class TipoCheque
    {
        private int _id;
        private int _clave;
        private string _nombre;
        private CuentaDeCuentaPorPagar _cxp;
        private ConceptoCargoAbonoCuentaPorPagar _conceptoCXP;
        /// <summary>
        /// Stored as free text, with no format check.
        /// </summary>
        private string _codigoContable;
        private string _centroCosto;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Only Clave and Nombre carry a Description, and each text is a label and a number joined
        /// by a pipe.
        /// </summary>
        [Description("Clave|2")]
        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        [Description("Nombre|60")]
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        [DataMember]
        public CuentaDeCuentaPorPagar Cxp
        {
            get { return _cxp; }
            set { _cxp = value; }
        }
        [DataMember]
        public ConceptoCargoAbonoCuentaPorPagar ConceptoCXP
        {
            get { return _conceptoCXP; }
            set { _conceptoCXP = value; }
        }
        [DataMember]
        public string CodigoContable
        {
            get { return _codigoContable; }
            set { _codigoContable = value; }
        }
        [DataMember]
        public string CentroCosto
        {
            get { return _centroCosto;}
            set { _centroCosto = value;}
        }
    }
}
