/*
 * Holds one product-per-branch row of a supply assignment calculation: company, branch, inventory
 * account and article, plus stock, transit, demand, forecast and shortfall quantities, a sales
 * classification, coverage, factor and assignment figures. Every figure is set from outside; no
 * member derives one figure from another. The RENDERS region turns each number into display text
 * and shows an empty string instead of a zero.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class AsignacionSurtidoCalculoProductosSucursal : PropertyChange
    {
        /// <summary>
        /// The parameterless constructor leaves every field at its default, so all numeric renders
        /// start empty and FechaModificacionRender shows 01/01/0001.
        /// </summary>
        public AsignacionSurtidoCalculoProductosSucursal()
        { 
        }

        /// <summary>
        /// This constructor writes the fields directly, so Id and Clave are set without raising
        /// change notifications; the other fields keep their defaults.
        /// </summary>
        public AsignacionSurtidoCalculoProductosSucursal(int id,int clave)
        {
            _id = id;
            _clave = clave;
        }

        private int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        private int _clave;
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; RaisePropertyChange("Clave"); }
        }

        private EmpresaDTO _empresa;
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; RaisePropertyChange("Empresa"); }
        }

        private SucursalDTO _sucursal;
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; RaisePropertyChange("Sucursal"); }
        }

        private CuentaInventarioDTO _cuentaInventario;
        public CuentaInventarioDTO CuentaInventario
        {
            get { return _cuentaInventario; }
            set { _cuentaInventario = value; RaisePropertyChange("CuentaInventario"); }
        }

        private ArticuloServicio _articulo;
        public ArticuloServicio Articulo
        {
            get { return _articulo; }
            set { _articulo = value; RaisePropertyChange("Articulo"); }
        }

        private decimal _existencia;
        public decimal Existencia
        {
            get { return _existencia; }
            set { _existencia = value; RaisePropertyChange("Existencia"); }
        }

        private decimal _transito;
        public decimal Transito
        {
            get { return _transito; }
            set { _transito = value; RaisePropertyChange("Transito"); }
        }

        private decimal _PedidosDemanda;
        public decimal PedidosDemanda
        {
            get { return _PedidosDemanda; }
            set { _PedidosDemanda = value; RaisePropertyChange("PedidosDemanda"); }
        }

        private decimal _pronostico;
        public decimal Pronostico
        {
            get { return _pronostico; }
            set { _pronostico = value; RaisePropertyChange("Pronostico"); }
        }

        private decimal _faltante;
        public decimal Faltante
        {
            get { return _faltante; }
            set { _faltante = value; RaisePropertyChange("Faltante"); }
        }

        private ClasificacionVentaTipos _clasificacionProductos;
        public ClasificacionVentaTipos ClasificacionProductos
        {
            get { return _clasificacionProductos; }
            set { _clasificacionProductos = value; RaisePropertyChange("ClasificacionProductos"); }
        }

        private int _cobertura;
        public int Cobertura
        {
            get { return _cobertura; }
            set { _cobertura = value; RaisePropertyChange("Cobertura"); }
        }

        private decimal _factorDeAsignacion;
        public decimal FactorDeAsignacion
        {
            get { return _factorDeAsignacion; }
            set { _factorDeAsignacion = value; RaisePropertyChange("FactorDeAsignacion"); }
        }

        private decimal _asignacion;
        public decimal Asignacion
        {
            get { return _asignacion; }
            set { _asignacion = value; RaisePropertyChange("Asignacion"); }
        }

        /// <summary>
        /// Porcentaje and CalculoAsignacion have setters that raise no change notification, unlike
        /// the other settable properties here.
        /// </summary>
        private decimal _porcentaje;
        public decimal Porcentaje
        {
            get { return _porcentaje; }
            set { _porcentaje = value; }
        }

        private decimal _calculoAsignacion;
        public decimal CalculoAsignacion
        {
            get { return _calculoAsignacion; }
            set { _calculoAsignacion = value; }
        }

        private decimal _campoT;
        public decimal CampoT
        {
            get { return _campoT; }
            set { _campoT = value; RaisePropertyChange("CampoT"); }
        }

        private DateTime _fechaModificacion;
        public DateTime FechaModificacion
        {
            get { return _fechaModificacion; }
            set { _fechaModificacion = value; RaisePropertyChange("FechaModificacion"); }
        }



        #region RENDERS
        /// <summary>
        /// Each numeric render uses #,###,##0.00##, which gives thousands grouping and two to four
        /// decimals: 1234.5 gives 1,234.50 and 0.123456 gives 0.1235. Zero gives an empty string
        /// and negatives get a leading minus. No setter in the class notifies any render name, so
        /// render text changes only when a reader reads it again.
        /// </summary>
        public string ExistenciaRender
        {
            get
            {
                string result = "";
                if (_existencia != 0) { result = _existencia.ToString("#,###,##0.00##"); }
                return result;
            }
        }

        public string TransitoRender
        {
            get
            {
                string result = "";
                if (_transito != 0) { result = _transito.ToString("#,###,##0.00##"); }
                return result;
            }
        }

        public string PedidosDemandaRender
        {
            get
            {
                string result = "";
                if (_PedidosDemanda != 0) { result = _PedidosDemanda.ToString("#,###,##0.00##"); }
                return result;
            }
        }

        public string PronosticoRender
        {
            get
            {
                string result = "";
                if (_pronostico != 0) { result = _pronostico.ToString("#,###,##0.00##"); }
                return result;
            }
        }

        public string FaltanteRender
        {
            get
            {
                string result = "";
                if (_faltante != 0) { result = _faltante.ToString("#,###,##0.00##"); }
                return result;
            }
        }

        public string ClasificacionProductosRender
        {
            get
            {
                string result = "";
                // Returns the Clasificacion text of the classification object, or an empty string
                // when no classification is set.
                if (_clasificacionProductos != null) { result = _clasificacionProductos.Clasificacion; }
                return result;
            }
        }

        public string CoberturaRender
        {
            get
            {
                string result = "";
                // Cobertura is an int, so the decimals always show .00; for example 30 renders as
                // 30.00.
                if (_cobertura != 0) { result = _cobertura.ToString("#,###,##0.00##"); }
                return result;
            }
        }

        public string FactorDeAsignacionRender
        {
            get
            {
                string result = "";
                if (_factorDeAsignacion != 0) { result = _factorDeAsignacion.ToString("#,###,##0.00##"); }
                return result;
            }
        }

        public string AsignacionRender
        {
            get
            {
                string result = "";
                if (_asignacion != 0) { result = _asignacion.ToString("#,###,##0.00##"); }
                return result;
            }
        }

        public string PorcentajeRender
        {
            get
            {
                string result = "";
                if (_porcentaje != 0) { result = _porcentaje.ToString("#,###,##0.00##"); }
                return result;
            }
        }

        public string CalculoAsignacionRender
        {
            get
            {
                string result = "";
                if (_calculoAsignacion != 0) { result = _calculoAsignacion.ToString("#,###,##0.00##"); }
                return result;
            }
        }

        public string CampoTRender
        {
            get
            {
                string result = "";
                if (_campoT != 0) { result = _campoT.ToString("#,###,##0.00##"); }
                return result;
            }
        }

        public string FechaModificacionRender
        {
            get
            {
                string result = "";
                // Unlike the numeric renders, the date is always formatted, so an unset
                // FechaModificacion prints as 01/01/0001.
                result = _fechaModificacion.ToString("dd/MM/yyyy");
                return result;
            }
        }
        #endregion
    }

    /// <summary>
    /// Empty collection type that gives lists of these rows a named ObservableCollection for
    /// binding.
    /// </summary>
    public class ListaAsignacionSurtidoCalculoProductosSucursal : ObservableCollection<AsignacionSurtidoCalculoProductosSucursal>
    { 

    }
}
