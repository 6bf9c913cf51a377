/*
 * Describes one advance applied to a sale: the advance's identifiers, the amount used, its
 * currency data and a reference to a Venta. The class is a data contract, so
 * DataContractSerializer writes only the properties tagged DataMember. The private fields carry no
 * attribute and are not serialized on their own.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract()]
    public class AnticipoRelacionado
    {
        /// <summary>
        /// Each private field backs exactly one public property, with no validation, so any value
        /// is stored as given, including zero or null.
        /// </summary>
        private bool _esMigracion;

        /// <summary>
        /// Tipo moneda de la venta original, la que se pagó
        /// </summary>
        private decimal _tipoMoneda;

        /// <summary>
        /// Tipo de cambio de la venta original
        /// </summary>
        private decimal _tipoCambio;

        private int _id;

        private int _idEmpresa;

        private int _idSucursal;

        private int _idTipoComprobante;

        private string _serie;

        private long _folio;

        /// <summary>
        /// This key is long, unlike the int Id, so assigning it to an int needs an explicit
        /// narrowing conversion.
        /// </summary>
        private long _idAnticipo;

        private string _uuid;

        /// <summary>
        /// Stored as given: the class does not bound it against any total or keep it non-negative.
        /// </summary>
        private decimal _utilizado;

        private int idMetodo;

        private int _idForma;

        private Venta _venta;

        [DataMember()]
        public bool EsMigracion
        {
            get { return _esMigracion; }
            set { _esMigracion = value; }
        }


        /// <summary>
        /// This property is decimal, whereas AnticiposConSaldo.TipoMoneda is int. Copying a value
        /// from there into here converts implicitly, but copying back needs an explicit cast that
        /// drops any fraction.
        /// </summary>
        [DataMember()]
        public decimal TipoMoneda
        {
            get { return _tipoMoneda; }
            set { _tipoMoneda = value; }
        }

        [DataMember()]
        public decimal TipoCambio
        {
            get { return _tipoCambio; }
            set { _tipoCambio = value; }
        }

        [DataMember()]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember()]
        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }

        [DataMember()]
        public int IdSucursal
        {
            get { return _idSucursal; }
            set { _idSucursal = value; }
        }

        [DataMember()]
        public int IdTipoComprobante
        {
            get { return _idTipoComprobante; }
            set { _idTipoComprobante = value; }
        }

        [DataMember()]
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        [DataMember()]
        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }


        [DataMember()]
        public long IdAnticipo
        {
            get { return _idAnticipo; }
            set { _idAnticipo = value; }
        }

        [DataMember()]
        public string Uuid
        {
            get { return _uuid; }
            set { _uuid = value; }
        }

        [DataMember()]
        public decimal Utilizado
        {
            get { return _utilizado; }
            set { _utilizado = value; }
        }

        [DataMember()]
        public int IdMetodo
        {
            get { return idMetodo; }
            set { idMetodo = value; }
        }

        [DataMember()]
        public int IdForma
        {
            get { return _idForma; }
            set { _idForma = value; }
        }

        /// <summary>
        /// Venta carries no DataMember, so it is left out when the object is serialized and is null
        /// after deserialization.
        /// </summary>
        public Venta Venta
        {
            get { return _venta; }
            set { _venta = value; }
        }
    }
}
