/*
 * Holds one detail line of a cost movement (CostoDirectoIndirecto) as a serializable data carrier.
 * Each stored value sits in a private field behind a plain get/set property marked for
 * data-contract serialization. Related records (company, branch, cost concept, supplier, bank,
 * product type and location) are held as object references. Five read-only Clave properties turn a
 * reference into a text key, and yield an empty string when that reference is null. The class
 * validates nothing and derives no amount from another, so callers fill every field themselves.
 */
using System;
using Ar = VelleLio.Infraestructure;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Under [DataContract] only members carrying [DataMember] are serialized, so the five Clave
    /// properties at the end are not sent; on the receiving side they are recomputed from whatever
    /// nested objects arrived.
    /// </summary>
    [DataContract]
    public class CostoDirectosIndirectosMovimientoDetalle
    {
        #region Atributos y Propiedades

        private int _id;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// No constructor assigns the reference members, so Empresa and the other references stay
        /// null until a caller sets them; the Clave getters below guard against that.
        /// </summary>
        private EmpresaDTO _empresa;

        [DataMember]
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        private SucursalDTO _sucursal;

        [DataMember]
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        /// <summary>
        /// Left unset, Fecha keeps default(DateTime), which is DateTime.MinValue.
        /// </summary>
        private DateTime _fecha;

        [DataMember]
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        private int _clave;

        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        private CostoDirectoIndirecto _costoDirectoIndirecto;

        [DataMember]
        public CostoDirectoIndirecto CostoDirectoIndirecto
        {
            get { return _costoDirectoIndirecto; }
            set { _costoDirectoIndirecto = value; }
        }

        private ProveedorDTO _proveedor;

        [DataMember]
        public ProveedorDTO Proveedor
        {
            get { return _proveedor; }
            set { _proveedor = value; }
        }

        private Banco _banco;

        [DataMember]
        public Banco Banco
        {
            get { return _banco; }
            set { _banco = value; }
        }

        /// <summary>
        /// The backing field _numerodeChque stores the value exposed as NumerodeCheque; it is kept
        /// as text, so leading zeros or letters in it are preserved.
        /// </summary>
        private string _numerodeChque;

        [DataMember]
        public string NumerodeCheque
        {
            get { return _numerodeChque; }
            set { _numerodeChque = value; }
        }

        /// <summary>
        /// Importe, ImporteACosto and Saldo are stored independently; nothing in this class
        /// computes one from another or checks them against each other.
        /// </summary>
        private decimal _importe;

        [DataMember]
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }

        private decimal _importeACosto;

        [DataMember]
        public decimal ImporteACosto
        {
            get { return _importeACosto; }
            set { _importeACosto = value; }
        }

        private decimal _saldo;

        [DataMember]
        public decimal Saldo
        {
            get { return _saldo; }
            set { _saldo = value; }
        }

        private string _recibioPago;

        [DataMember]
        public string RecibioPago
        {
            get { return _recibioPago; }
            set { _recibioPago = value; }
        }

        private TipoProductoTerminado _tipoProducto;

        [DataMember]
        public TipoProductoTerminado TipoProducto
        {
            get { return _tipoProducto; }
            set { _tipoProducto = value; }
        }

        private UbicacionProductoTerminado _ubicacionProductoTerminado;

        [DataMember]
        public UbicacionProductoTerminado UbicacionProductoTerminado
        {
            get { return _ubicacionProductoTerminado; }
            set { _ubicacionProductoTerminado = value; }
        }

        private decimal _unidadesEstimadas;

        [DataMember]
        public decimal UnidadesEstimadas
        {
            get { return _unidadesEstimadas; }
            set { _unidadesEstimadas = value; }
        }

        private string _descripcionGasto;

        [DataMember]
        public string DescripcionGasto
        {
            get { return _descripcionGasto; }
            set { _descripcionGasto = value; }
        }

        /// <summary>
        /// Returns Empresa.Clave as text, or an empty string when Empresa is null; for example, a
        /// company whose Clave is 12 gives "12". It has no [DataMember], so it is rebuilt on every
        /// read rather than stored.
        /// </summary>
        public string ClaveEmpresa
        {
            get
            {
                string clave = string.Empty;
                if (Empresa != null)
                {
                    clave = Empresa.Clave.ToString();
                }

                return clave;
            }
        }

        public string ClaveSucursal
        {
            get
            {
                string clave = string.Empty;
                if (Sucursal != null)
                {
                    clave = Sucursal.Clave.ToString();
                }

                return clave;
            }
        }

        /// <summary>
        /// Takes its value from CostoDirectoIndirecto.Clave; a null reference yields an empty
        /// string rather than an exception.
        /// </summary>
        public string ClaveCostoIndirecto
        {
            get
            {
                string clave = string.Empty;
                if (CostoDirectoIndirecto != null)
                {
                    clave = CostoDirectoIndirecto.Clave.ToString();
                }

                return clave;
            }
        }

        public string ClaveProveedor
        {
            get
            {
                string clave = string.Empty;
                if (Proveedor != null)
                {
                    clave = Proveedor.Clave.ToString();
                }

                return clave;
            }
        }

        /// <summary>
        /// Like the other Clave getters, this is empty when Banco is null and otherwise is
        /// Banco.Clave through ToString, so a caller can display or concatenate it without a null
        /// check.
        /// </summary>
        public string ClaveBanco
        {
            get
            {
                string clave = string.Empty;
                if (Banco != null)
                {
                    clave = Banco.Clave.ToString();
                }

                return clave;
            }
        }
        #endregion
    }
}
