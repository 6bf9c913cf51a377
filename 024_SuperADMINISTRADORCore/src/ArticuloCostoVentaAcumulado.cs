/*
 * Carries one article row with inventory-movement keys: empresa, sucursal, concepto, inventory
 * account, categoria, vendedor and trabajador, date and document keys, the article with its units
 * and conversion settings, and quantity, sale, return, cost and profit amounts. Almost every
 * member is a plain get/set over a private field. The one piece of logic is EsConceptoEntrada,
 * which classifies the concepto by its numeric clave, so ConceptoEntradaSalidaClave must be set
 * before that flag is read. ArticuloCostoVentaAcumulado has no data-contract attributes, while the
 * small ArticuloCodigoExtra beside it is a data contract exposing a single code string.
 */
using System;

namespace SuperADMINISTRADOR.Core {
    /// <summary>
    /// Unlike the data-contract classes nearby, this type has no DataContract attribute; values are
    /// stored as assigned, quantity and money members are decimal, and keys mix int, long and
    /// string.
    /// </summary>
    public class ArticuloCostoVentaAcumulado {
        /// <summary>
        /// The empty constructor leaves every field at its type default: 0 for numbers, false for
        /// flags, null for strings and the Linea reference, and DateTime.MinValue for FechaMovto.
        /// </summary>
        public ArticuloCostoVentaAcumulado() {
        }

        private long _id;
        public long Id {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Empresa, sucursal, cuenta de inventario and categoria each appear as an Id plus a
        /// separate Clave and Nombre; the three are set independently and never cross-checked.
        /// </summary>
        private int _idEmpresa;
        public int IdEmpresa {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }
        private int _idEmpresaClave;
        public int IdEmpresaClave {
            get { return _idEmpresaClave; }
            set { _idEmpresaClave = value; }
        }
        private string _idEmpresaNombre;
        public string IdEmpresaNombre {
            get { return _idEmpresaNombre; }
            set { _idEmpresaNombre = value; }
        }
        private int _idSucursal;
        public int IdSucursal {
            get { return _idSucursal; }
            set { _idSucursal = value; }
        }
        private int _idSucursalClave;
        public int IdSucursalClave {
            get { return _idSucursalClave; }
            set { _idSucursalClave = value; }
        }
        private string _idSucursalNombre;
        public string IdSucursalNombre {
            get { return _idSucursalNombre; }
            set { _idSucursalNombre = value; }
        }
        /// <summary>
        /// The concepto is stored as Id, Clave and Nombre like the others, but only its Clave feeds
        /// logic in this class.
        /// </summary>
        private int _idConceptoEntradaSalida;
        public int IdConceptoEntradaSalida {
            get { return _idConceptoEntradaSalida; }
            set { _idConceptoEntradaSalida = value; }
        }
        private int _conceptoEntradaSalidaClave;
        public int ConceptoEntradaSalidaClave {
            get { return _conceptoEntradaSalidaClave; }
            set { _conceptoEntradaSalidaClave = value; }
        }
        private string _conceptoEntradaSalidaNombre;
        public string ConceptoEntradaSalidaNombre {
            get { return _conceptoEntradaSalidaNombre; }
            set { _conceptoEntradaSalidaNombre = value; }
        }
        /// <summary>
        /// Read-only and computed on every read from ConceptoEntradaSalidaClave: it returns false
        /// only for claves 101 through 200 and true for everything else, including the default 0
        /// and negatives. For example, clave 150 gives false, 100 gives true because the lower
        /// bound is exclusive, 200 gives false because the upper bound is inclusive, and 201 gives
        /// true.
        /// </summary>
        public bool EsConceptoEntrada {
            get {
                // The lower comparison is strict and the upper one is not, so the boundary values
                // 100 and 200 fall on different sides; changing either operator moves that clave
                // into the other class.
                if (this._conceptoEntradaSalidaClave > 100 && this._conceptoEntradaSalidaClave <= 200) {
                    return false;
                } else {
                    return true;
                }
            }
        }
        private int _idCuentaInventario;
        public int IdCuentaInventario {
            get { return _idCuentaInventario; }
            set { _idCuentaInventario = value; }
        }
        private int _idCuentaInventarioClave;
        public int IdCuentaInventarioClave {
            get { return _idCuentaInventarioClave; }
            set { _idCuentaInventarioClave = value; }
        }
        private string _idCuentaInventarioNombre;
        public string IdCuentaInventarioNombre {
            get { return _idCuentaInventarioNombre; }
            set { _idCuentaInventarioNombre = value; }
        }
        private int _idCategoria;
        public int IdCategoria {
            get { return _idCategoria; }
            set { _idCategoria = value; }
        }
        /// <summary>
        /// AgrupadorCategoria is an int kept apart from IdCategoria and IdCategoriaClave; nothing
        /// here derives one from the others.
        /// </summary>
        private int _agrupadorCategoria;
        public int AgrupadorCategoria {
            get { return _agrupadorCategoria; }
            set { _agrupadorCategoria = value; }
        }
        private int _idCategoriaClave;
        public int IdCategoriaClave {
            get { return _idCategoriaClave; }
            set { _idCategoriaClave = value; }
        }
        private string _idCategoriaNombre;
        public string IdCategoriaNombre {
            get { return _idCategoriaNombre; }
            set { _idCategoriaNombre = value; }
        }
        /// <summary>
        /// Vendedor and trabajador are carried only as Clave and Nombre, with no Id field, unlike
        /// empresa or sucursal.
        /// </summary>
        private int _idVendedorClave;
        public int IdVendedorClave {
            get { return _idVendedorClave; }
            set { _idVendedorClave = value; }
        }
        private string _idVendedorNombre;
        public string IdVendedorNombre {
            get { return _idVendedorNombre; }
            set { _idVendedorNombre = value; }
        }
        private int _idTrabajadorClave;
        public int IdTrabajadorClave {
            get { return _idTrabajadorClave; }
            set { _idTrabajadorClave = value; }
        }
        private string _idTrabajadorNombre;
        public string IdTrabajadorNombre {
            get { return _idTrabajadorNombre; }
            set { _idTrabajadorNombre = value; }
        }
        /// <summary>
        /// A non-nullable DateTime: an unset movement date reads as DateTime.MinValue rather than
        /// null.
        /// </summary>
        private DateTime _fechaMovto;
        public DateTime FechaMovto {
            get { return _fechaMovto; }
            set { _fechaMovto = value; }
        }
        /// <summary>
        /// Folio, Serie and Partida are stored separately; any composite document key is built by
        /// the caller.
        /// </summary>
        private long _folio;
        public long Folio {
            get { return _folio; }
            set { _folio = value; }
        }
        private string _serie;
        public string Serie {
            get { return _serie; }
            set { _serie = value; }
        }
        private long _partida;
        public long Partida {
            get { return _partida; }
            set { _partida = value; }
        }
        /// <summary>
        /// Holds a Linea object reference next to separate LineaClave and LineaNombre values;
        /// assigning one does not update the others.
        /// </summary>
        private Linea _linea;
        public Linea Linea {
            get { return _linea; }
            set { _linea = value; }
        }
        private int _lineaClave;
        public int LineaClave {
            get { return _lineaClave; }
            set { _lineaClave = value; }
        }
        private string _lineaNombre;
        public string LineaNombre {
            get { return _lineaNombre; }
            set { _lineaNombre = value; }
        }
        private int _nivelClave;
        public int NivelClave {
            get { return _nivelClave; }
            set { _nivelClave = value; }
        }
        private string _lineaImpresion;
        public string LineaImpresion {
            get { return _lineaImpresion; }
            set { _lineaImpresion = value; }
        }   
        private string _lineaImpresionNombre;
        public string LineaImpresionNombre {
            get { return _lineaImpresionNombre; }
            set { _lineaImpresionNombre = value; }
        }
        /// <summary>
        /// Articulo is an int while ArticuloClave is a string, so the article's number and its
        /// clave have different types and cannot be compared directly.
        /// </summary>
        private int _articulo;
        public int Articulo {
            get { return _articulo; }
            set { _articulo = value; }
        }
        private string _articuloClave;
        public string ArticuloClave {
            get { return _articuloClave; }
            set { _articuloClave = value; }
        }
        private string _articuloNombre;
        public string ArticuloNombre {
            get { return _articuloNombre; }
            set { _articuloNombre = value; }
        }
        /// <summary>
        /// Two units are kept, each as a Clave and Nombre string; the second pair goes with
        /// CantidadUnidadDos further down.
        /// </summary>
        private string _unidadClave;
        public string UnidadClave {
            get { return _unidadClave; }
            set { _unidadClave = value; }
        }
        private string _unidadNombre;
        public string UnidadNombre {
            get { return _unidadNombre; }
            set { _unidadNombre = value; }
        }
        private string _unidadClaveDos;
        public string UnidadClaveDos {
            get { return _unidadClaveDos; }
            set { _unidadClaveDos = value; }
        }
        private string _unidadNombreDos;
        public string UnidadNombreDos {
            get { return _unidadNombreDos; }
            set { _unidadNombreDos = value; }
        }
        private decimal _ValorConversion1; //Valor de conversion 1
        public decimal ValorConversion1 {
            get { return _ValorConversion1; }
            set { _ValorConversion1 = value; }
        }
        private bool _opciondeConversion1; //Opcion de conversion 1
        public bool OpciondeConversion1 {
            get { return _opciondeConversion1; }
            set { _opciondeConversion1 = value; }
        }
        private bool _opciondeConversion2; //Opcion de conversion 2
        public bool OpciondeConversion2 {
            get { return _opciondeConversion2; }
            set { _opciondeConversion2 = value; }
        }
        /// <summary>
        /// Stored apart from ValorConversion1 and the two option flags; this class does no unit
        /// conversion, so any quantity derived from them is written here by the caller.
        /// </summary>
        private decimal _CantidadValorConversion1;
        public decimal CantidadValorConversion1 {
            get { return _CantidadValorConversion1; }
            set { _CantidadValorConversion1 = value; }
        }
        private long _idMovimientoInventarioDetalle;
        public long IdMovimientoInventarioDetalle {
            get { return _idMovimientoInventarioDetalle; }
            set { _idMovimientoInventarioDetalle = value; }
        }
        /// <summary>
        /// Sale quantity and amount, with returns kept in CantidadDevolucion and ImporteDevolucion
        /// and net values in CantidadNeta and ImporteVentaNeta; none of these is computed from the
        /// others here.
        /// </summary>
        private decimal _cantidadVenta;
        public decimal CantidadVenta {
            get { return _cantidadVenta; }
            set { _cantidadVenta = value; }
        }
        private decimal _importeVenta;
        public decimal ImporteVenta {
            get { return _importeVenta; }
            set { _importeVenta = value; }
        }
        /// <summary>
        /// Cantidad is a separate field from CantidadVenta and CantidadNeta; which one a report
        /// uses is decided outside this class.
        /// </summary>
        private decimal _cantidad;
        public decimal Cantidad {
            get { return _cantidad; }
            set { _cantidad = value; }
        }
        /// <summary>
        /// Three unit costs live side by side (CostoUnitario, CostoPromedio and, further down,
        /// CostoUltimaCompra), each independent.
        /// </summary>
        private decimal _costoUnitario;
        public decimal CostoUnitario {
            get { return _costoUnitario; }
            set { _costoUnitario = value; }
        }
        private decimal _costoPromedio;
        public decimal CostoPromedio {
            get { return _costoPromedio; }
            set { _costoPromedio = value; }
        }
        private decimal _costoVenta;
        public decimal CostoVenta {
            get { return _costoVenta; }
            set { _costoVenta = value; }
        }
        /// <summary>
        /// UtilidadBruta and Porcentaje are stored results; changing sales or cost fields
        /// afterwards leaves them stale until the caller recomputes and sets them.
        /// </summary>
        private decimal _utilidadBruta;
        public decimal UtilidadBruta {
            get { return _utilidadBruta; }
            set { _utilidadBruta = value; }
        }
        private decimal _porcentaje;
        public decimal Porcentaje {
            get { return _porcentaje; }
            set { _porcentaje = value; }
        }
        private int _tipoNotadeCredito;
        public int TipoNotadeCredito {
            get { return _tipoNotadeCredito; }
            set { _tipoNotadeCredito = value; }
        }
        private decimal _cantidadUnidadDos;
        public decimal CantidadUnidadDos {
            get { return _cantidadUnidadDos; }
            set { _cantidadUnidadDos = value; }
        }
        private decimal _cantidadDevolucion;
        public decimal CantidadDevolucion {
            get { return _cantidadDevolucion; }
            set { _cantidadDevolucion = value; }
        }
        private decimal _importeDevolucion;
        public decimal ImporteDevolucion {
            get { return _importeDevolucion; }
            set { _importeDevolucion = value; }
        }
        /// <summary>
        /// CostoVentaUltimaCompra, CostoDevoluciones, CostoDiferencia and CostoUCUnitarioDiferencia
        /// are further stored cost figures with no relation enforced to CostoVenta or to each
        /// other.
        /// </summary>
        private decimal _CostoVentaUltimaCompra;
        public decimal CostoVentaUltimaCompra {
            get { return _CostoVentaUltimaCompra; }
            set { _CostoVentaUltimaCompra = value; }
        }
        private decimal _cantidadNeta;
        public decimal CantidadNeta {
            get { return _cantidadNeta; }
            set { _cantidadNeta = value; }
        }
        private decimal _importeVentaNeta;
        public decimal ImporteVentaNeta {
            get { return _importeVentaNeta; }
            set { _importeVentaNeta = value; }
        }
        private decimal _costoUltimaCompra;
        public decimal CostoUltimaCompra {
            get { return _costoUltimaCompra; }
            set { _costoUltimaCompra = value; }
        }
        private decimal _costoDevoluciones;
        public decimal CostoDevoluciones {
            get { return _costoDevoluciones; }
            set { _costoDevoluciones = value; }
        }
        private decimal _costoDiferencia;
        public decimal CostoDiferencia {
            get { return _costoDiferencia; }
            set { _costoDiferencia = value; }
        }
        private decimal _costoUCUnitarioDiferencia;
        public decimal CostoUCUnitarioDiferencia {
            get { return _costoUCUnitarioDiferencia; }
            set { _costoUCUnitarioDiferencia = value; }
        }
    }

    /// <summary>
    /// A data contract with only Codigo marked as DataMember, so the code string is the whole
    /// serialized payload.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class ArticuloCodigoExtra {

        private  string _codigo;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Codigo {
            get { return _codigo; }
            set { _codigo = value; }
        }

    }

}
