/*
 * Holds one DispersiondeVentasPorDestino row as a data contract, where each public property is a
 * bare get/set over a private field. It carries references to EmpresaDTO, SucursalDTO, ClienteDTO,
 * UsuarioDTO, ArticuloDTO, CategoriaArticulo, Linea and other records, alongside plain copies of
 * their keys, names, accounts and CentroCostos strings. It also holds decimal quantities, prices
 * and amounts, plus flags and an id for poliza state. Nothing computes, copies between or checks
 * fields, so pairs like Articulo and ClaveArticulo are only as consistent as the code that fills
 * them.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core {
    /// <summary>
    /// With no Name or Order set, members serialize alphabetically by property name (Actividad,
    /// Articulo, CantidadFacturacionRemision, Categoria, ...), so renaming a property moves it and
    /// changes its element name.
    /// </summary>
    [DataContractAttribute]
    public class DispersiondeVentasPorDestino {
        private int _id;
        private int _clave;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private ClienteDTO _cliente;
        private string _cuentaContableCliente;
        private string _centroCostosCliente;
        private UsuarioDTO _usuarioElaboro;
        private TipoDocumento _tipoDocumento;
        private string _serieDocumento;
        private long _folioDocumento;
        /// <summary>
        /// These DateTime fields are not nullable, so an unset date reads as DateTime.MinValue
        /// rather than null.
        /// </summary>
        private DateTime _fechaEmision;
        /// <summary>
        /// FechaEmisionDesde and FechaEmisionHasta are stored next to FechaEmision, and nothing
        /// here checks that FechaEmision falls between them or that Desde precedes Hasta.
        /// </summary>
        private DateTime _fechaEmisionDesde;
        private DateTime _fechaEmisionHasta;
        private ArticuloDTO _articulo;
        /// <summary>
        /// ClaveArticulo is a string while ClaveLinea is an int, and neither is refreshed when
        /// Articulo or Linea is replaced.
        /// </summary>
        private string _claveArticulo;
        private string _nombreArticulo;
        private string _cuentaContableVentas;
        private string _cuentaContableDescuentos;
        /// <summary>
        /// OrigenDestinoAlterno is a reference, while CuentaContableODA and CentroCostosODA are
        /// independent strings beside it.
        /// </summary>
        private OrigenDestino _origenDestinoAlterno;
        private string _cuentaContableODA;
        private string _centroCostosODA;
        private ActividadesPorMovimiento _actividad;
        private CategoriaArticulo _categoria;
        private string _cuentaContableCategoria;
        private string _centroCostosCategoria;
        private Linea _linea;
        private int _claveLinea;
        private string _nombreLinea;
        private string _centroCostosLinea;
        /// <summary>
        /// These decimals are stored as given, and ImporteOriginal is never derived here. For
        /// example, a quantity of 10 and a price of 2.50 do not set ImporteOriginal to 25.00.
        /// </summary>
        private decimal _cantidadFacturacionRemision;
        /// <summary>
        /// No range is enforced on ProporcionProduccionDestino, so values below 0 or above 1 are
        /// accepted.
        /// </summary>
        private decimal _proporcionProduccionDestino;
        private decimal _precioFacturaRemision;
        private decimal _importeOriginal;
        /// <summary>
        /// PolizaGenerada and Procesada are independent bools, both false by default, so either can
        /// be true without the other.
        /// </summary>
        private bool _polizaGenerada;
        private bool _procesada;
        /// <summary>
        /// IdPolizaGenerada defaults to 0 and is not cleared or checked when PolizaGenerada
        /// changes.
        /// </summary>
        private long _idPolizaGenerada;
        private Moneda _moneda;
        /// <summary>
        /// TipodeCambioDocumento defaults to 0 when unset, so a consumer that divides by it must
        /// handle zero.
        /// </summary>
        private decimal _tipodeCambioDocumento;

        [DataMemberAttribute]
        public int Id {
            get { return _id; }
            set { _id = value; }
        }

        [DataMemberAttribute]
        public int Clave {
            get { return _clave; }
            set { _clave = value; }
        }

        [DataMemberAttribute]
        public EmpresaDTO Empresa {
            get { return _empresa; }
            set { _empresa = value; }
        }

        [DataMemberAttribute]
        public SucursalDTO Sucursal {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        [DataMemberAttribute]
        public ClienteDTO Cliente {
            get { return _cliente; }
            set { _cliente = value; }
        }

        [DataMemberAttribute]
        public string CuentaContableCliente {
            get { return _cuentaContableCliente; }
            set { _cuentaContableCliente = value; }
        }

        [DataMemberAttribute]
        public string CentroCostosCliente {
            get { return _centroCostosCliente; }
            set { _centroCostosCliente = value; }
        }

        [DataMemberAttribute]
        public UsuarioDTO UsuarioElaboro {
            get { return _usuarioElaboro; }
            set { _usuarioElaboro = value; }
        }

        [DataMemberAttribute]
        public TipoDocumento TipoDocumento {
            get { return _tipoDocumento; }
            set { _tipoDocumento = value; }
        }

        [DataMemberAttribute]
        public string SerieDocumento {
            get { return _serieDocumento; }
            set { _serieDocumento = value; }
        }

        [DataMemberAttribute]
        public long FolioDocumento {
            get { return _folioDocumento; }
            set { _folioDocumento = value; }
        }

        [DataMemberAttribute]
        public DateTime FechaEmision {
            get { return _fechaEmision; }
            set { _fechaEmision = value; }
        }

        [DataMemberAttribute]
        public DateTime FechaEmisionDesde {
            get { return _fechaEmisionDesde; }
            set { _fechaEmisionDesde = value; }
        }

        [DataMemberAttribute]
        public DateTime FechaEmisionHasta {
            get { return _fechaEmisionHasta; }
            set { _fechaEmisionHasta = value; }
        }

        [DataMemberAttribute]
        public ArticuloDTO Articulo {
            get { return _articulo; }
            set { _articulo = value; }
        }

        [DataMemberAttribute]
        public string ClaveArticulo {
            get { return _claveArticulo; }
            set { _claveArticulo = value; }
        }

        [DataMemberAttribute]
        public string NombreArticulo {
            get { return _nombreArticulo; }
            set { _nombreArticulo = value; }
        }

        [DataMemberAttribute]
        public string CuentaContableVentas {
            get { return _cuentaContableVentas; }
            set { _cuentaContableVentas = value; }
        }        

        [DataMemberAttribute]
        public string CuentaContableDescuentos
        {
            get { return _cuentaContableDescuentos; }
            set { _cuentaContableDescuentos = value; }
        }

        [DataMemberAttribute]
        public OrigenDestino OrigenDestinoAlterno {
            get { return _origenDestinoAlterno; }
            set { _origenDestinoAlterno = value; }
        }

        [DataMemberAttribute]
        public string CuentaContableODA {
            get { return _cuentaContableODA; }
            set { _cuentaContableODA = value; }
        }

        [DataMemberAttribute]
        public string CentroCostosODA {
            get { return _centroCostosODA; }
            set { _centroCostosODA = value; }
        }

        [DataMemberAttribute]
        public ActividadesPorMovimiento Actividad {
            get { return _actividad; }
            set { _actividad = value; }
        }

        [DataMemberAttribute]
        public CategoriaArticulo Categoria {
            get { return _categoria; }
            set { _categoria = value; }
        }

        [DataMemberAttribute]
        public string CuentaContableCategoria {
            get { return _cuentaContableCategoria; }
            set { _cuentaContableCategoria = value; }
        }

        [DataMemberAttribute]
        public string CentroCostosCategoria {
            get { return _centroCostosCategoria; }
            set { _centroCostosCategoria = value; }
        }

        [DataMemberAttribute]
        public Linea Linea {
            get { return _linea; }
            set { _linea = value; }
        }

        [DataMemberAttribute]
        public int ClaveLinea {
            get { return _claveLinea; }
            set { _claveLinea = value; }
        }

        [DataMemberAttribute]
        public string NombreLinea {
            get { return _nombreLinea; }
            set { _nombreLinea = value; }
        }

        [DataMemberAttribute]
        public string CentroCostosLinea {
            get { return _centroCostosLinea; }
            set { _centroCostosLinea = value; }
        }

        [DataMemberAttribute]
        public decimal CantidadFacturacionRemision {
            get { return _cantidadFacturacionRemision; }
            set { _cantidadFacturacionRemision = value; }
        }

        [DataMemberAttribute]
        public decimal ProporcionProduccionDestino {
            get { return _proporcionProduccionDestino; }
            set { _proporcionProduccionDestino = value; }
        }

        [DataMemberAttribute]
        public decimal PrecioFacturaRemision {
            get { return _precioFacturaRemision; }
            set { _precioFacturaRemision = value; }
        }

        [DataMemberAttribute]
        public decimal ImporteOriginal {
            get { return _importeOriginal; }
            set { _importeOriginal = value; }
        }

        [DataMemberAttribute]
        public bool PolizaGenerada {
            get { return _polizaGenerada; }
            set { _polizaGenerada = value; }
        }

        [DataMemberAttribute]
        public bool Procesada {
            get { return _procesada; }
            set { _procesada = value; }
        }

        [DataMemberAttribute]
        public long IdPolizaGenerada {
            get { return _idPolizaGenerada; }
            set { _idPolizaGenerada = value; }
        }

        [DataMemberAttribute]
        public Moneda Moneda {
            get { return _moneda; }
            set { _moneda = value; }
        }

        /// <summary>
        /// Stored apart from Moneda, so changing the currency leaves this rate as it was.
        /// </summary>
        [DataMemberAttribute]
        public decimal TipodeCambioDocumento {
            get { return _tipodeCambioDocumento; }
            set { _tipodeCambioDocumento = value; }
        }
    }
}
