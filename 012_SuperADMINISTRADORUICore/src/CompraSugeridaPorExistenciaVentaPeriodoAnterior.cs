/*
 * Holds one row for a suggested purchase. Company, branch, inventory account, article and supplier
 * appear as DTO objects, and most of them also appear as separate scalar ids, keys or names.
 * Alongside these sit past-period sales statistics, the article's minimum, maximum and reorder
 * point, current stock and the quantities to buy. Nothing is calculated here; every value is
 * assigned from outside. Most setters raise the inherited RaisePropertyChange with the property
 * name, and the get-only Render properties format stored numbers or return stored text for
 * display.
 */
using System;
using System.Windows;

namespace SuperADMINISTRADOR.UI.Core {
    /// <summary>
    /// Setters notify unconditionally, using string literals that must match the property names.
    /// The exceptions are CantidadAComprarNeta and VentaPromedioNuevoPeriodoProyectada, whose
    /// setters raise nothing.
    /// </summary>
    public class CompraSugeridaPorExistenciaVentaPeriodoAnterior : PropertyChange {

        private long _id;
        public long Id {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        /// <summary>
        /// IdEmpresa and IdSucursal are separate from the Empresa and Sucursal DTOs. Setting one
        /// does not update the other, so the caller must fill both.
        /// </summary>
        private int _idEmpresa;
        public int IdEmpresa {
            get { return _idEmpresa; }
            set { _idEmpresa = value; RaisePropertyChange("IdEmpresa"); }
        }

        private int _idSucursal;
        public int IdSucursal {
            get { return _idSucursal; }
            set { _idSucursal = value; RaisePropertyChange("IdSucursal"); }
        }

        private EmpresaDTO _empresa;
        public EmpresaDTO Empresa {
            get { return _empresa; }
            set { _empresa = value; RaisePropertyChange("Empresa"); }
        }

        private SucursalDTO _sucursal;
        public SucursalDTO Sucursal {
            get { return _sucursal; }
            set { _sucursal = value; RaisePropertyChange("Sucursal"); }
        }


        private CuentaInventarioDTO _cuentaInventario;
        public CuentaInventarioDTO CuentaInventario {
            get { return _cuentaInventario; }
            set { _cuentaInventario = value; RaisePropertyChange("CuentaInventario"); }
        }


        private int _categoriaClave;
        public int CategoriaClave {
            get { return _categoriaClave; }
            set { _categoriaClave = value; RaisePropertyChange("CategoriaClave"); }
        }

        private string _categoriaNombre;
        public string CategoriaNombre {
            get { return _categoriaNombre; }
            set { _categoriaNombre = value; RaisePropertyChange("CategoriaNombre"); }
        }

        /// <summary>
        /// ProveedorClave and ProveedorNombre are independent of the Proveedor DTO, and
        /// CategoriaClave and CategoriaNombre have no object counterpart. None of these values is
        /// read from any DTO here.
        /// </summary>
        private int _ProveedorClave;
        public int ProveedorClave {
            get { return _ProveedorClave; }
            set { _ProveedorClave = value; RaisePropertyChange("ProveedorClave"); }
        }

        private string _ProveedorNombre;
        public string ProveedorNombre {
            get { return _ProveedorNombre; }
            set { _ProveedorNombre = value; RaisePropertyChange("ProveedorNombre"); }
        }

        private string _lineaImpresion;
        public string LineaImpresion {
            get { return _lineaImpresion; }
            set { _lineaImpresion = value; RaisePropertyChange("LineaImpresion"); }
        }

        private string _lineaImpresionNombre;
        public string LineaImpresionNombre {
            get { return _lineaImpresionNombre; }
            set { _lineaImpresionNombre = value; RaisePropertyChange("LineaImpresionNombre"); }
        }

        /// <summary>
        /// Articulo is kept apart from IdArticulo, ArticuloClave and ArticuloNombre. The Render
        /// properties for the article read only those scalar fields, never this DTO.
        /// </summary>
        private ArticuloDTO _articulo;
        public ArticuloDTO Articulo {
            get { return _articulo; }
            set { _articulo = value; RaisePropertyChange("Articulo"); }
        }

        private ProveedorDTO _proveedor;
        public ProveedorDTO Proveedor {
            get { return _proveedor; }
            set { _proveedor = value; RaisePropertyChange("Proveedor"); }
        }

        /// <summary>
        /// IdArticulo is an int while Id is a long, so the two cannot be assigned to each other
        /// without a conversion.
        /// </summary>
        private int _idArticulo;
        public int IdArticulo {
            get { return _idArticulo; }
            set { _idArticulo = value; RaisePropertyChange("IdArticulo"); }
        }

        private string _articuloClave;
        public string ArticuloClave {
            get { return _articuloClave; }
            set { _articuloClave = value; RaisePropertyChange("ArticuloClave"); }
        }

        private string _articuloNombre;
        public string ArticuloNombre {
            get { return _articuloNombre; }
            set { _articuloNombre = value; RaisePropertyChange("ArticuloNombre"); }
        }

        private string _unidadMedida1;
        public string UnidadMedida1 {
            get { return _unidadMedida1; }
            set { _unidadMedida1 = value; RaisePropertyChange("UnidadMedida1"); }
        }

        /// <summary>
        /// TipoCalculo, Periodo and DiasPeriodo are plain ints with no range check. A zero or
        /// negative value is stored as given.
        /// </summary>
        private int _tipoCalculo;
        public int TipoCalculo {
            get { return _tipoCalculo; }
            set { _tipoCalculo = value; RaisePropertyChange("TipoCalculo"); }
        }

        private int _Periodo;
        public int Periodo {
            get { return _Periodo; }
            set { _Periodo = value; RaisePropertyChange("Periodo"); }
        }

        private int _diasPeriodo;
        public int DiasPeriodo {
            get { return _diasPeriodo; }
            set { _diasPeriodo = value; RaisePropertyChange("DiasPeriodo"); }
        }

        /// <summary>
        /// FechadeCalculo holds DateTime.MinValue until it is assigned.
        /// </summary>
        private DateTime _fechadeCalculo;
        public DateTime FechadeCalculo {
            get { return _fechadeCalculo; }
            set { _fechadeCalculo = value; RaisePropertyChange("FechadeCalculo"); }
        }

        private decimal _ventaTotalCantidadPeriodo;
        public decimal VentaTotalCantidadPeriodo {
            get { return _ventaTotalCantidadPeriodo; }
            set { _ventaTotalCantidadPeriodo = value; RaisePropertyChange("VentaTotalCantidadPeriodo"); }
        }

        private decimal _ventaTotalCostoPeriodo;
        public decimal VentaTotalCostoPeriodo {
            get { return _ventaTotalCostoPeriodo; }
            set { _ventaTotalCostoPeriodo = value; RaisePropertyChange("VentaTotalCostoPeriodo"); }
        }

        private decimal _ventaPromedioPeriodos;
        public decimal VentaPromedioPeriodos {
            get { return _ventaPromedioPeriodos; }
            set { _ventaPromedioPeriodos = value; RaisePropertyChange("VentaPromedioPeriodos"); }
        }

        private decimal _ventaMaximaPeriodo;
        public decimal VentaMaximaPeriodo {
            get { return _ventaMaximaPeriodo; }
            set { _ventaMaximaPeriodo = value; RaisePropertyChange("VentaMaximaPeriodo"); }
        }

        private decimal _ventaMinimaPeriodo;
        public decimal VentaMinimaPeriodo {
            get { return _ventaMinimaPeriodo; }
            set { _ventaMinimaPeriodo = value; RaisePropertyChange("VentaMinimaPeriodo"); }
        }

        /// <summary>
        /// The field name differs from the property name VentaDesvEstandarPeriodo. The notification
        /// string uses the property name, which is the name listeners receive.
        /// </summary>
        private decimal _ventaDesviacionEstandarPeriodo;
        public decimal VentaDesvEstandarPeriodo {
            get { return _ventaDesviacionEstandarPeriodo; }
            set { _ventaDesviacionEstandarPeriodo = value; RaisePropertyChange("VentaDesvEstandarPeriodo"); }
        }

        /// <summary>
        /// MinimodeArticulo, PuntodeReOrdenArticulo and MaximodeArticulo are stored as given.
        /// Nothing here checks their order relative to each other or to Existencia.
        /// </summary>
        private decimal _minimodeArticulo;
        public decimal MinimodeArticulo {
            get { return _minimodeArticulo; }
            set { _minimodeArticulo = value; RaisePropertyChange("MinimodeArticulo"); }
        }

        private decimal _maximodeArticulo;
        public decimal MaximodeArticulo {
            get { return _maximodeArticulo; }
            set { _maximodeArticulo = value; RaisePropertyChange("MaximodeArticulo"); }
        }

        private decimal _puntodeReOrdenArticulo;
        public decimal PuntodeReOrdenArticulo {
            get { return _puntodeReOrdenArticulo; }
            set { _puntodeReOrdenArticulo = value; RaisePropertyChange("PuntodeReOrdenArticulo"); }
        }

        private decimal _existencia;
        public decimal Existencia {
            get { return _existencia; }
            set { _existencia = value; RaisePropertyChange("Existencia"); }
        }

        /// <summary>
        /// CantidadAComprar, ExistenciaResguardo and CantidadAComprarNeta are independent. Changing
        /// one of them does not recompute the others.
        /// </summary>
        private decimal cantidadAComprar;
        public decimal CantidadAComprar {
            get { return cantidadAComprar; }
            set { cantidadAComprar = value; RaisePropertyChange("CantidadAComprar"); }
        }

        private decimal _existenciaResguardo;
        public decimal ExistenciaResguardo {
            get { return _existenciaResguardo; }
            set { _existenciaResguardo = value; RaisePropertyChange("ExistenciaResguardo"); }
        }



        /// <summary>
        /// This setter stores the value without calling RaisePropertyChange. A binding on
        /// CantidadAComprarNeta therefore keeps showing whatever it read before a later assignment.
        /// </summary>
        private decimal cantidadAComprarNeta;
        public decimal CantidadAComprarNeta {
            get { return cantidadAComprarNeta; }
            set { cantidadAComprarNeta = value;  }
        }

        /// <summary>
        /// Like CantidadAComprarNeta, this setter raises no notification, so a later assignment is
        /// not reported to listeners.
        /// </summary>
        private decimal _ventaPromedioNuevoPeriodoProyectada;
        public decimal VentaPromedioNuevoPeriodoProyectada {
            get { return _ventaPromedioNuevoPeriodoProyectada; }
            set { _ventaPromedioNuevoPeriodoProyectada = value; }
        }
        #region "Rendering de datos"

        /// <summary>
        /// The Render properties have no setter and read the backing fields on every call. The
        /// format rounds to two decimals with grouping: 1234567.891 gives "1,234,567.89", 0.5 gives
        /// "0.50" and 0 gives "0.00". Separators follow the current culture. No setter raises a
        /// Render name.
        /// </summary>
        public string MinimodeArticuloRender {
            get { return _minimodeArticulo.ToString("#,###,##0.00"); }
        }
        public string MaximodeArticuloRender {
            get { return _maximodeArticulo.ToString("#,###,##0.00"); }
        }
        public string PuntodeReOrdenArticuloRender {
            get { return _puntodeReOrdenArticulo.ToString("#,###,##0.00"); }
        }
        public string ExistenciaRender {
            get { return _existencia.ToString("#,###,##0.00"); }
        }
        public string CantidadAComprarRender {
            get { return cantidadAComprar.ToString("#,###,##0.00"); }
        }
        public string ExistenciaResguardoRender {
            get { return _existenciaResguardo.ToString("#,###,##0.00"); }
        }
        public string CantidadAComprarNetaRender {
            get { return cantidadAComprarNeta.ToString("#,###,##0.00"); }
        }
        /// <summary>
        /// Formats the value of VentaPromedioPeriodos, which is stored in the plural-named field.
        /// </summary>
        public string VentaPromedioPeriodoRender {
            get { return _ventaPromedioPeriodos.ToString("#,###,##0.00"); }
        }
        public string VentaPromedioNuevoPeriodoProyectadaRender {
            get { return _ventaPromedioNuevoPeriodoProyectada.ToString("#,###,##0.00"); }
        }

        /// <summary>
        /// Seleccionado notifies on every assignment, so a checkbox bound to it sees every change.
        /// </summary>
        private bool _seleccionado;
        public bool Seleccionado {
            get { return _seleccionado; }
            set { _seleccionado = value; RaisePropertyChange("Seleccionado"); }
        }

        //Datos Del Articulo
        public string ArticuloClaveRender {
            // Returns the stored article key unchanged, so it is null until ArticuloClave is
            // assigned. ArticuloNombreRender below works the same way.
            get { return _articuloClave; }
        }
        public string ArticuloNombreRender {
            get { return _articuloNombre; }
        }
        #endregion
    }
}
