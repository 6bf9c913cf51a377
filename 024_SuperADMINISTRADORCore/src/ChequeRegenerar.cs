/*
 * Gives a flattened, serializable row that describes one cheque to be regenerated. Company and
 * branch are int keys, while payment type, chequera and currency are plain strings. The
 * constructor marks each new row as selected.
 */
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// The contract name is ChequeRegenerar, and members serialize alphabetically because no Order
    /// is given.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class ChequeRegenerar
    {
        /// <summary>
        /// Id and Folio are int here, while Cheque uses Int64. Converting from a Cheque narrows the
        /// value, and in an unchecked context a value above 2,147,483,647 wraps.
        /// </summary>
        private int _id;
        private int _folio;
        /// <summary>
        /// Company and branch are plain int keys rather than the EmpresaDTO and SucursalDTO objects
        /// that Cheque uses.
        /// </summary>
        private int _claveEmpresa;
        private int _claveSucursal;
        /// <summary>
        /// Payment type, chequera and currency are text rather than the typed objects on Cheque, so
        /// this class holds no lookups or validation.
        /// </summary>
        private string _tipoPago;
        private string _chequera;
        /// <summary>
        /// A single decimal amount. Nothing in this class ties it to any of Cheque's amount fields.
        /// </summary>
        private decimal _importe;
        private string _moneda;
        private bool _seleccionado;

        /// <summary>
        /// The only setup is the selection flag, so a row built with new starts selected.
        /// </summary>
        public ChequeRegenerar() 
        {
            // This runs only when code calls new. A data contract serializer skips constructors,
            // so a row deserialized without a Seleccionado value comes back false.
            this.Seleccionado = true;
        }

        [System.Runtime.Serialization.DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public int Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public int ClaveEmpresa
        {
            get { return _claveEmpresa; }
            set { _claveEmpresa = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public int ClaveSucursal
        {
            get { return _claveSucursal; }
            set { _claveSucursal = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public string TipoPago
        {
            get { return _tipoPago; }
            set { _tipoPago = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public string Chequera
        {
            get { return _chequera; }
            set { _chequera = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public string Moneda
        {
            get { return _moneda; }
            set { _moneda = value; }
        }

        /// <summary>
        /// Defaults to true through the constructor, but a setter call or serialized data can
        /// replace that value.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool Seleccionado
        {
            get { return _seleccionado; }
            set { _seleccionado = value; }
        }
    }
}
