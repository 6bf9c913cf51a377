 /*
  * Models an accounts-payable movement for data-bound screens. MovimientoCXP is the editable
  * record with nested company, branch, policy-type and detail objects.
  * CapturaMovimientoCXPBusqueda is a flattened search-result row that adds formatted display text.
  * MovimientoCXPDTO carries numeric keys next to optional nested DTOs. Most setters store the
  * value and then pass the property name to the inherited RaisePropertyChange. The two
  * ObservableCollection subclasses add no members and serve as typed lists of movements and of
  * search rows.
  */
 #region

using System;
using System.Collections.ObjectModel;

#endregion

namespace SuperADMINISTRADOR.UI.Core {
    /// <summary>
    /// The editable movement; its constructors make sure Empresa, Sucursal, TipoPoliza and the
    /// detail list are never null after construction, so bindings can reach into them without null
    /// checks.
    /// </summary>
    public class MovimientoCXP : PropertyChange {
        private int _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private TipoPoliza _tipoPoliza;
        private int _clave;
        private DateTime _fecha;
        /// <summary>
        /// Nullable, so a movement can carry no cancellation date at all; null is its starting
        /// value.
        /// </summary>
        private DateTime? _fechaCancelacion;
        private int _anio;
        private int _mes;
        /// <summary>
        /// Hora is a full DateTime kept apart from Fecha; nothing in this class copies one into the
        /// other.
        /// </summary>
        private DateTime _hora;
        private int _consecutivo1;
        private int _consecutivo2;
        private string _concepto;
        private ListaMovimientoCXPDetalle _movimientosCXPDetalles;
        private InformacionGenerica _informacionGenerica;
        private string _comentarios;

        public int Id {
            get { return _id; }
            set {
                // The setter reports the change even when the new value equals the old one, as
                // every setter in this file that calls RaisePropertyChange does.
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public string Comentarios {
            get {
                return _comentarios;
            }
            set {
                _comentarios = value;
                RaisePropertyChange("Comentarios");
            }
        }

        public EmpresaDTO Empresa {
            get { return _empresa; }
            set { 
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
        }

        public SucursalDTO Sucursal {
            get { return _sucursal; }
            set { 
                _sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }

        /// <summary>
        /// Assigning a new list reports a change for this property; edits made inside the existing
        /// list do not pass through this setter.
        /// </summary>
        public ListaMovimientoCXPDetalle MovimientosCXPDetalles {
            get { return _movimientosCXPDetalles; }
            set { 
                _movimientosCXPDetalles = value;
                RaisePropertyChange("MovimientosCXPDetalles");
            }
        }

        public TipoPoliza TipoPoliza {
            get { return _tipoPoliza; }
            set { 
                _tipoPoliza = value;
                RaisePropertyChange("TipoPoliza");
            }
        }

        public int Clave {
            get { return _clave; }
            set { 
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }

        public int Anio {
            get { return _anio; }
            set { 
                _anio = value;
                RaisePropertyChange("Anio");
            }
        }

        public int Mes {
            get { return _mes; }
            set { 
                _mes = value;
                RaisePropertyChange("Mes");
            }
        }

        public DateTime Fecha {
            get { return _fecha; }
            set { 
                _fecha = value;
            RaisePropertyChange("Fecha");
            }
        }

        public DateTime? FechaCancelacion {
            get { return _fechaCancelacion; }
            set { 
                _fechaCancelacion = value;
                RaisePropertyChange("FechaCancelacion");
            }
        }

        public DateTime Hora {
            get { return _hora; }
            set { 
                _hora = value;
                RaisePropertyChange("Hora");
            }
        }

        public InformacionGenerica InformacionGenerica {
            get { return _informacionGenerica; }
            set { 
                _informacionGenerica = value;
                RaisePropertyChange("InformacionGenerica");
            }
        }

        public int Consecutivo1 {
            get { return _consecutivo1; }
            set { 
                _consecutivo1 = value;
                RaisePropertyChange("Consecutivo1");
            }
        }

        public int Consecutivo2 {
            get { return _consecutivo2; }
            set { 
                _consecutivo2 = value;
                RaisePropertyChange("Consecutivo2");
            }
        }

        public string Concepto {
            get { return _concepto; }
            set { 
                _concepto = value;
                RaisePropertyChange("Concepto");
            }
        }

        /// <summary>
        /// Every backing field starts at its default, so each null check here is true and a new
        /// movement always gets fresh EmpresaDTO, SucursalDTO, TipoPoliza and detail-list
        /// instances, each assignment also reporting a change.
        /// </summary>
        public MovimientoCXP() {
            if (Empresa == null) {
                Empresa = new EmpresaDTO();
            }

            if (Sucursal == null) {
                Sucursal = new SucursalDTO();
            }

            if (TipoPoliza == null) {
                TipoPoliza = new TipoPoliza();
            }

            if (MovimientosCXPDetalles == null) {
                MovimientosCXPDetalles = new ListaMovimientoCXPDetalle();
            }

            // Fecha starts as DateTime.MinValue, the default for DateTime, so a new movement takes
            // the current local date and time from DateTime.Now.
            if (Fecha == DateTime.MinValue) {
                Fecha = DateTime.Now;
            }
        }

        /// <summary>
        /// Gives the same nested defaults as the parameterless constructor except Fecha, which
        /// stays at DateTime.MinValue; Id is assigned first, so its change is reported before the
        /// nested objects exist.
        /// </summary>
        public MovimientoCXP(int id) {
            Id = id;

            if (Empresa == null) {
                Empresa = new EmpresaDTO();
            }

            if (Sucursal == null) {
                Sucursal = new SucursalDTO();
            }

            if (TipoPoliza == null) {
                TipoPoliza = new TipoPoliza();
            }

            if (MovimientosCXPDetalles == null) {
                MovimientosCXPDetalles = new ListaMovimientoCXPDetalle();
            }
        }
    }

    /// <summary>
    /// Typed observable list of movements with no added behavior.
    /// </summary>
    public class ListaMovimientoCXP : ObservableCollection<MovimientoCXP> {
        public ListaMovimientoCXP() {}
    }

    /// <summary>
    /// Flattened search row: company and branch are plain integer ids, and the Render properties
    /// turn Clave, Fecha and the totals into display text.
    /// </summary>
    public class CapturaMovimientoCXPBusqueda : PropertyChange
    {

        #region Declaracion de Variables

        public CapturaMovimientoCXPBusqueda(){
        }
        
        private int _id;
        private int _clave;
        private string _concepto;
        private DateTime _fecha;
        /// <summary>
        /// Decimal keeps the amounts exact; cargo and abono are separate totals and no balance
        /// between them is computed here.
        /// </summary>
        private decimal _totalImporteCargo;
        private decimal _totalImporteAbono;
        private int _idEmpresa;
        private int _idSucursal;
        private TipoPoliza _tipoPoliza;
        #endregion
        #region metodos

        public int Id {
            get { return _id; }
            set {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public int Clave {
            get { return _clave; }
            set {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }
        public string Concepto
        {
            get { return _concepto; }
            set
            {
                _concepto = value;
                RaisePropertyChange("Concepto");
            }
        }
        public DateTime Fecha
        {
            get { return _fecha; }
            set
            {
                _fecha = value;
                RaisePropertyChange("Fecha");
            }
        }

        public decimal TotalImporteCargo {
            get { return _totalImporteCargo; }
            set {
                _totalImporteCargo = value;
            }
        }

        public decimal TotalImporteAbono {
            get { return _totalImporteAbono; }
            set {
                _totalImporteAbono = value;
            }
        }

        public int IdEmpresa {
            get { return _idEmpresa; }
            set {
                _idEmpresa = value;
                RaisePropertyChange("IdEmpresa");
            }
        }

        public int IdSucursal {
            get { return _idSucursal; }
            set {
                _idSucursal = value;
                RaisePropertyChange("IdSucursal");
            }
        }
        public TipoPoliza TipoPoliza {
            get { return _tipoPoliza; }
            set {
                _tipoPoliza = value;
                RaisePropertyChange("TipoPoliza");
            }
        }

        #endregion
        #region Propiedades Render
        
        /// <summary>
        /// Joins the policy type's Clave text with this row's numeric Clave with no separator, e.g.
        /// type Clave "E" with Clave 42 gives "E42". A null TipoPoliza, or a null or empty type
        /// Clave, gives "" even when Clave is set.
        /// </summary>
        public string PolizaRender
        {
            get {
                var poliza = "";
                if(TipoPoliza != null && !string.IsNullOrEmpty(TipoPoliza.Clave)) {
                    poliza = string.Format("{0}{1}", TipoPoliza.Clave, Clave);
                }
                return poliza;
            }
            // The setter discards any assigned value, so the text is always rebuilt from
            // TipoPoliza and Clave on read.
            set {
                
            }
        }

        public string FechaRender {
            // The "/" in the pattern becomes the current culture's date separator, giving
            // two-digit day, two-digit month and four-digit year; DateTime.MinValue renders as day
            // 01, month 01, year 0001.
            get { return Fecha.ToString("dd/MM/yyyy"); }
            set {
                
            }
        }

        public string TotalImporteCargoRender {
            // Groups digits by thousands and rounds to exactly two decimals, with the current
            // culture supplying the group and decimal symbols: 1234.5 gives 1,234.50 under
            // comma/period symbols, and 0 gives 0.00.
            get { return TotalImporteCargo.ToString("#,##0.00"); }
            set {
                
            }
        }

        /// <summary>
        /// Same pattern for the abono total; as with the other Render properties, the setter
        /// ignores its value.
        /// </summary>
        public string TotalImporteAbonoRender {
            get { return TotalImporteAbono.ToString("#,##0.00"); }
            set {
                
            }
        }


        #endregion
    }
    public class ListaCapturaMovimientoCXPBusqueda : ObservableCollection<CapturaMovimientoCXPBusqueda>
    {
        public ListaCapturaMovimientoCXPBusqueda() { }
    }

    /// <summary>
    /// Transfer shape that keeps Empresa, Sucursal and TipoPoliza as integers beside the
    /// EmpresaDTO, SucursalDTO and TipoPolizaDTO objects; nothing in this class keeps the integer
    /// and object forms in agreement.
    /// </summary>
    public class MovimientoCXPDTO : PropertyChange
    {
        
        #region Declaracion de Variables
        
        private int _id;
        private int _empresa;
        private int _sucursal;
        private int _tipoPoliza;
        private int _mes;
        private int _anio;
        private EmpresaDTO _empresaDTO;
        private SucursalDTO _sucursalDTO;
        private DateTime _fecha;
        private DateTime?  _fechaCancelacion;
        private int _clave;
        private TipoPolizaDTO _tipoPolizaDTO;
        #endregion
        #region metodos

        public int Id {
            get { return _id; }
            set {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public int Clave {
            get { return _clave; }
            set {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }

        public int Empresa {
            get { return _empresa; }
            set {
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
        }

        public int Sucursal {
            get { return _sucursal; }
            set {
                _sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }

        public int TipoPoliza {
            get { return _tipoPoliza; }
            set {
                _tipoPoliza = value;
                RaisePropertyChange("TipoPoliza");
            }
        }

        public int Mes {
            get { return _mes; }
            set {
                _mes = value;
                RaisePropertyChange("Mes");
            }
        }

        public int Anio {
            get { return _anio; }
            set {
                _anio = value;
                RaisePropertyChange("Anio");
            }
        }

        public EmpresaDTO EmpresaDTO {
            get { return _empresaDTO; }
            set {
                _empresaDTO = value;
                RaisePropertyChange("EmpresaDTO");
            }
        }

        public SucursalDTO SucursalDTO {
            get { return _sucursalDTO; }
            set {
                _sucursalDTO = value;
                RaisePropertyChange("SucursalDTO");
            }
        }

        public DateTime Fecha {
            get { return _fecha; }
            set {
                _fecha = value;
                RaisePropertyChange("Fecha");
            }
        }

        public DateTime?  FechaCancelacion {
            get { return _fechaCancelacion; }
            set {
                _fechaCancelacion = value;
                RaisePropertyChange("FechaCancelacion");
            }
        }

        public TipoPolizaDTO TipoPolizaDTO {
            get { return _tipoPolizaDTO; }
            set {
                _tipoPolizaDTO = value;
                RaisePropertyChange("TipoPolizaCXPDTO");
            }
        }

        #endregion
        /// <summary>
        /// Unlike MovimientoCXP, this constructor creates no nested objects, so the three DTO
        /// properties start null and Fecha starts at DateTime.MinValue.
        /// </summary>
        public MovimientoCXPDTO()
        { 
        }
    }
}
