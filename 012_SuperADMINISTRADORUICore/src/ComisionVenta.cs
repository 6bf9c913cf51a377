/*
 * Holds the values of one commission row: Id, numeric Clave and Nombre for Usuario, Perfil,
 * TipoArticulo, Supervisor, Empresa, Sucursal and CuentaVenta, plus client, article, quantities,
 * prices, dates, percentages and amounts. All of these are filled in from outside. ComisionVenta
 * computes none of its stored values from the others. Each settable property stores its value and
 * calls the inherited RaisePropertyChange, and each Render property builds display text from the
 * stored values every time it is read. ListaComisionVenta holds rows in an ObservableCollection,
 * so a bound list sees rows being added or removed.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core {
    /// <summary>
    /// Each setter assigns the field first and then calls RaisePropertyChange with the property
    /// name written as a string literal. There is no check that the value changed, so assigning an
    /// equal value still notifies. When renaming a property, the literal must be renamed with it,
    /// or notifications keep going out under the old name.
    /// </summary>
    public class ComisionVenta : PropertyChange {

        /// <summary>
        /// IdVenta and ArticuloId are long, while the other ids in this class are int. Copying
        /// either one into an int needs an explicit cast, and in an unchecked context that cast
        /// silently truncates any value above Int32.MaxValue.
        /// </summary>
        private long _idVenta;
        public long IdVenta {
            get { return _idVenta; }
            set { _idVenta = value; RaisePropertyChange("IdVenta"); }
        }

        /// <summary>
        /// Usuario, Perfil, TipoArticulo, Supervisor, Empresa, Sucursal and CuentaVenta each come
        /// as an Id, a Clave and a Nombre that are set separately. Nothing in this class keeps the
        /// three of a group consistent with each other.
        /// </summary>
        private int _usuarioId;
        public int UsuarioId {
            get { return _usuarioId; }
            set { _usuarioId = value; RaisePropertyChange("UsuarioId"); }
        }

        private int _usuarioClave;
        public int UsuarioClave {
            get { return _usuarioClave; }
            set { _usuarioClave = value; RaisePropertyChange("UsuarioClave"); }
        }

        private string _usuarioNombre;
        public string UsuarioNombre {
            get { return _usuarioNombre; }
            set { _usuarioNombre = value; RaisePropertyChange("UsuarioNombre"); }
        }

        private int _perfilId;
        public int PerfilId {
            get { return _perfilId; }
            set { _perfilId = value; RaisePropertyChange("PerfilId"); }
        }

        private int _perfilClave;
        public int PerfilClave {
            get { return _perfilClave; }
            set { _perfilClave = value; RaisePropertyChange("PerfilClave"); }
        }

        private string _perfilNombre;
        public string PerfilNombre {
            get { return _perfilNombre; }
            set { _perfilNombre = value; RaisePropertyChange("PerfilNombre"); }
        }

        private int _tipoArticuloId;
        public int TipoArticuloId {
            get { return _tipoArticuloId; }
            set { _tipoArticuloId = value; RaisePropertyChange("TipoArticuloId"); }
        }

        private int _tipoArticuloClave;
        public int TipoArticuloClave {
            get { return _tipoArticuloClave; }
            set { _tipoArticuloClave = value; RaisePropertyChange("TipoArticuloClave"); }
        }

        private string _tipoArticuloNombre;
        public string TipoArticuloNombre {
            get { return _tipoArticuloNombre; }
            set { _tipoArticuloNombre = value; RaisePropertyChange("TipoArticuloNombre"); }
        }

        private int _supervisorId;
        public int SupervisorId {
            get { return _supervisorId; }
            set { _supervisorId = value; RaisePropertyChange("SupervisorId"); }
        }

        private int _supervisorClave;
        public int SupervisorClave {
            get { return _supervisorClave; }
            set { _supervisorClave = value; RaisePropertyChange("SupervisorClave"); }
        }

        private string _supervisorNombre;
        public string SupervisorNombre {
            get { return _supervisorNombre; }
            set { _supervisorNombre = value; RaisePropertyChange("SupervisorNombre"); }
        }

        /// <summary>
        /// SupervisorComision is a separate decimal from Comision. Neither is computed from the
        /// other or from the percentage properties here.
        /// </summary>
        private decimal _supervisorComision;
        public decimal SupervisorComision {
            get { return _supervisorComision; }
            set { _supervisorComision = value; RaisePropertyChange("SupervisorComision"); }
        }

        private int _empresaId;
        public int EmpresaId {
            get { return _empresaId; }
            set { _empresaId = value; RaisePropertyChange("EmpresaId"); }
        }

        private int _empresaClave;
        public int EmpresaClave {
            get { return _empresaClave; }
            set { _empresaClave = value; RaisePropertyChange("EmpresaClave"); }
        }

        private string _empresaNombre;
        public string EmpresaNombre {
            get { return _empresaNombre; }
            set { _empresaNombre = value; RaisePropertyChange("EmpresaNombre"); }
        }

        private int _sucursalId;
        public int SucursalId {
            get { return _sucursalId; }
            set { _sucursalId = value; RaisePropertyChange("SucursalId"); }
        }

        private int _sucursalClave;
        public int SucursalClave {
            get { return _sucursalClave; }
            set { _sucursalClave = value; RaisePropertyChange("SucursalClave"); }
        }

        private string _sucursalNombre;
        public string SucursalNombre {
            get { return _sucursalNombre; }
            set { _sucursalNombre = value; RaisePropertyChange("SucursalNombre"); }
        }

        private int _cuentaVentaId;
        public int CuentaVentaId {
            get { return _cuentaVentaId; }
            set { _cuentaVentaId = value; RaisePropertyChange("CuentaVentaId"); }
        }

        private int _cuentaVentaClave;
        public int CuentaVentaClave {
            get { return _cuentaVentaClave; }
            set { _cuentaVentaClave = value; RaisePropertyChange("CuentaVentaClave"); }
        }

        private string _cuentaVentaNombre;
        public string CuentaVentaNombre {
            get { return _cuentaVentaNombre; }
            set { _cuentaVentaNombre = value; RaisePropertyChange("CuentaVentaNombre"); }
        }

        /// <summary>
        /// Until it is assigned, FechaEmision holds DateTime.MinValue, and FechaRender then formats
        /// that minimum value rather than returning an empty text.
        /// </summary>
        private DateTime _fechaEmision;
        public DateTime FechaEmision {
            get { return _fechaEmision; }
            set { _fechaEmision = value; RaisePropertyChange("FechaEmision"); }
        }

        private string _serie;
        public string Serie {
            get { return _serie; }
            set { _serie = value; RaisePropertyChange("Serie"); }
        }

        private int _folio;
        public int Folio {
            get { return _folio; }
            set { _folio = value; RaisePropertyChange("Folio"); }
        }

        private int _clienteClave;
        public int ClienteClave {
            get { return _clienteClave; }
            set { _clienteClave = value; RaisePropertyChange("ClienteClave"); }
        }

        private string _clienteNombre;
        public string ClienteNombre {
            get { return _clienteNombre; }
            set { _clienteNombre = value; RaisePropertyChange("ClienteNombre"); }
        }

        private long _articuloId;
        public long ArticuloId {
            get { return _articuloId; }
            set { _articuloId = value; RaisePropertyChange("ArticuloId"); }
        }

        /// <summary>
        /// ArticuloClave is a string, while ClienteClave is an int. In the Render texts, a null
        /// ArticuloClave becomes an empty first part, but ClienteClave always prints a number (0
        /// when never set).
        /// </summary>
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

        /// <summary>
        /// Cantidad, PrecioBase, SubTotal and the amounts that follow are stored exactly as given.
        /// For example, setting Cantidad to 3 and PrecioBase to 10 does not change SubTotal, so
        /// whoever fills the row must keep them consistent.
        /// </summary>
        private decimal _cantidad;
        public decimal Cantidad {
            get { return _cantidad; }
            set { _cantidad = value; RaisePropertyChange("Cantidad"); }
        }

        private decimal _precioBase;
        public decimal PrecioBase {
            get { return _precioBase; }
            set { _precioBase = value; RaisePropertyChange("PrecioBase"); }
        }

        private decimal _subTotal;
        public decimal SubTotal {
            get { return _subTotal; }
            set { _subTotal = value; RaisePropertyChange("SubTotal"); }
        }

        private DateTime _fechaPago;
        public DateTime FechaPago {
            get { return _fechaPago; }
            set { _fechaPago = value; RaisePropertyChange("FechaPago"); }
        }

        /// <summary>
        /// Dias is a decimal, so it can hold fractions of a day. It is stored independently of
        /// FechaEmision and FechaPago and is not computed from them here.
        /// </summary>
        private decimal _dias;
        public decimal Dias {
            get { return _dias; }
            set { _dias = value; RaisePropertyChange("Dias"); }
        }

        /// <summary>
        /// PorcentajeBase, PorcentajeDias and PorcentajeAplicable are three independent values.
        /// PorcentajeAplicable is not derived from the other two in this class, and Comision is not
        /// derived from any of them.
        /// </summary>
        private decimal _porcentajeBase;
        public decimal PorcentajeBase {
            get { return _porcentajeBase; }
            set { _porcentajeBase = value; RaisePropertyChange("PorcentajeBase"); }
        }

        private decimal _porcentajeDias;
        public decimal PorcentajeDias {
            get { return _porcentajeDias; }
            set { _porcentajeDias = value; RaisePropertyChange("PorcentajeDias"); }
        }

        private decimal _porcentajeAplicable;
        public decimal PorcentajeAplicable {
            get { return _porcentajeAplicable; }
            set { _porcentajeAplicable = value; RaisePropertyChange("PorcentajeAplicable"); }
        }

        private decimal _comision;
        public decimal Comision {
            get { return _comision; }
            set { _comision = value; RaisePropertyChange("Comision"); }
        }

        private decimal _costo;
        public decimal Costo {
            get { return _costo; }
            set { _costo = value; RaisePropertyChange("Costo"); }
        }

        private string _tipoMoneda;
        public string TipoMoneda {
            get { return _tipoMoneda; }
            set { _tipoMoneda = value; RaisePropertyChange("TipoMoneda"); }
        }

        /// <summary>
        /// TipoCambio and TipoMoneda are stored only. Changing either one leaves ImportePagar and
        /// Comision as they were.
        /// </summary>
        private decimal _tipoCambio;
        public decimal TipoCambio {
            get { return _tipoCambio; }
            set { _tipoCambio = value; RaisePropertyChange("TipoCambio"); }
        }

        private decimal _importePagar;
        public decimal ImportePagar {
            get { return _importePagar; }
            set { _importePagar = value; RaisePropertyChange("ImportePagar"); }
        }

        /// <summary>
        /// IdComisionVentaGenerada is a plain int that defaults to 0 until assigned, and it
        /// notifies like the other properties.
        /// </summary>
        private int _idComisionVentaGenerada;
        public int IdComisionVentaGenerada {
            get { return _idComisionVentaGenerada; }
            set { _idComisionVentaGenerada = value; RaisePropertyChange("IdComisionVentaGenerada"); }
        }

        /// <summary>
        /// SeleccionadoGrid notifies on every assignment, including one that sets the same value
        /// again.
        /// </summary>
        private bool _seleccionadoGrid;
        public bool SeleccionadoGrid {
            get { return _seleccionadoGrid; }
            set { _seleccionadoGrid = value; RaisePropertyChange("SeleccionadoGrid"); }
        }

        /// <summary>
        /// Each Render property has an empty setter, so any assignment to it, such as one from a
        /// two-way binding, is discarded without error. None of the source setters raises the
        /// Render name; for example, setting FechaEmision notifies only "FechaEmision".
        /// </summary>
        public string FechaRender {
            get {
                // The custom format gives a two-digit day, a two-digit month and a four-digit
                // year. The "/" in it is replaced by the current culture's date separator, so the
                // output can contain "." or "-" instead.
                return FechaEmision.ToString("dd/MM/yyyy"); }
            set { }
        }

        public string ClienteRender {
            get {
               // With ClienteClave 15 and ClienteNombre "ABC", this gives "15 ABC". With a null
               // name it gives "15 " with a trailing space, because String.Format turns null
               // arguments into empty text.
               return String.Format("{0} {1}", ClienteClave, ClienteNombre);
            }
            set { }
        }

        public string ArticuloRender {
            get {
                return String.Format("{0} {1}", ArticuloClave, ArticuloNombre);
            }
            set { }
        }

        public string SerieFolioRender {
            get {
                // Serie and Folio are joined with no separator. Serie "A" with Folio 120 gives
                // "A120", and a null Serie gives "120". Serie "A1" with Folio 20 also produces
                // "A120".
                return String.Format("{0}{1}", Serie, Folio);
            }
            set { }
        }

        public string ComisionRender {
            get {
                // The format always shows two decimals and rounds the value: 1234.567 gives
                // "1,234.57", 0 gives "0.00" and -5 gives "-5.00". The group and decimal
                // separators come from the current culture.
                return Comision.ToString("#,##0.00");
            }
            set { }
        }

        public string ImportePagarRender {
            get {
                // Uses the same two-decimal, grouped format as ComisionRender, applied to
                // ImportePagar.
                return ImportePagar.ToString("#,##0.00");
            }
            set { }
        }
    }

    
    /// <summary>
    /// The collection raises CollectionChanged when rows are added, removed or cleared. A change to
    /// a row's own property reaches listeners only through that row's notification, not through the
    /// collection.
    /// </summary>
    public class ListaComisionVenta : ObservableCollection<ComisionVenta> {

        public ListaComisionVenta() {}
    }
}
