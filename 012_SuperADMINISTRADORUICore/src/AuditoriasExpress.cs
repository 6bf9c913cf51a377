/*
 * Defines bindable data holders for two inventory screens. The first is a physical-inventory
 * express audit header with its company, branch, inventory account, date, time, period and a list
 * of detail lines. The second is a per-article record of twelve period percentages with matching
 * display strings. Most setters store the value and then report the property name through
 * RaisePropertyChange, inherited from PropertyChange, so a bound view can refresh. The two Lista
 * classes are ObservableCollection subclasses with no members of their own. Apart from the Render
 * getters, which only format stored decimals, no property validates or computes anything.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    #region sección de Auditorias Express: Inventario Fisico
    #region class AuditoriasExpressInventarioFisico
    /// <summary>
    /// Audit header record. The empty constructor leaves every reference property null and every
    /// number zero, so callers must assign Empresa, Sucursal, CuentaInventario and the detail list
    /// before reading through them.
    /// </summary>
    public class AuditoriasExpressInventarioFisico : PropertyChange
    {
        /// <summary>
        /// Int64 key, unlike the Int32 keys kept in the Clave fields below.
        /// </summary>
        private Int64 _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private CuentaInventarioDTO _cuentaInventario;
        /// <summary>
        /// Date and time are kept in two separate DateTime fields, and nothing here combines them.
        /// </summary>
        private DateTime _fecha;
        private DateTime _hora;
        /// <summary>
        /// Year and month are stored apart from Fecha, so setting Fecha never updates them.
        /// </summary>
        private Int32 _anio;
        private Int32 _mes;
        /// <summary>
        /// Detail lines of the audit. This stays null until a caller assigns a list, since the
        /// constructor creates none.
        /// </summary>
        private ListaAuditoriasExpressInventarioFisicoDetalle _auditoriasExpressInventarioFisicoDetalle;
        private String _observaciones;
        /// <summary>
        /// These integer keys back the Clave properties, whose setters do not call
        /// RaisePropertyChange, so changing a Clave never notifies a bound view.
        /// </summary>
        private Int32 _empresaClave;
        private Int32 _sucursalClave;
        private Int32 _cuentaInventarioClave;

        public AuditoriasExpressInventarioFisico() { }

        public Int64 Id { get { return _id; } set { _id = value; RaisePropertyChange("Id"); } }
        public EmpresaDTO Empresa { get { return _empresa; } set { _empresa = value; RaisePropertyChange("Empresa"); } }
        public SucursalDTO Sucursal { get { return _sucursal; } set { _sucursal = value; RaisePropertyChange("Sucursal"); } }
        public CuentaInventarioDTO CuentaInventario { get { return _cuentaInventario; } set { _cuentaInventario = value; RaisePropertyChange("CuentaInventario"); } }
        public DateTime Fecha { get { return _fecha; } set { _fecha = value; RaisePropertyChange("Fecha"); } }
        public DateTime Hora { get { return _hora; } set { _hora = value; RaisePropertyChange("Hora"); } }
        public Int32 Anio { get { return _anio; } set { _anio = value; RaisePropertyChange("Anio"); } }
        public Int32 Mes { get { return _mes; } set { _mes = value; RaisePropertyChange("Mes"); } }
        /// <summary>
        /// Replacing the whole list raises a notification for this property, while adding or
        /// removing lines is reported by the ObservableCollection itself, not through this class.
        /// </summary>
        public ListaAuditoriasExpressInventarioFisicoDetalle AuditoriasExpressInventarioFisicoDetalle { get { return _auditoriasExpressInventarioFisicoDetalle; } set { _auditoriasExpressInventarioFisicoDetalle = value; RaisePropertyChange("AuditoriasExpressInventarioFisicoDetalle"); } }
        public String Observaciones { get { return _observaciones; } set { _observaciones = value; RaisePropertyChange("Observaciones"); } }

        /// <summary>
        /// Propiedad para el orden del guardado de registros, se precarga formulario, evitando delay de la consulta: Empresa
        /// </summary>
        public Int32 EmpresaClave { get { return _empresaClave; } set { _empresaClave = value; } }
        /// <summary>
        /// Propiedad para el orden del guardado de registros, se precarga formulario, evitando delay de la consulta: Sucursal
        /// </summary>
        public Int32 SucursalClave { get { return _sucursalClave; } set { _sucursalClave = value; } }
        /// <summary>
        /// Propiedad para el orden del guardado de registros, se precarga formulario, evitando delay de la consulta: CuentaInventario
        /// </summary>
        public Int32 CuentaInventarioClave { get { return _cuentaInventarioClave; } set { _cuentaInventarioClave = value; } }
    }
    #endregion
    #region class ListaAuditoriasExpressInventarioFisico
    /// <summary>
    /// Typed collection of audit headers. It adds no members and inherits its change notification
    /// from ObservableCollection.
    /// </summary>
    public class ListaAuditoriasExpressInventarioFisico : ObservableCollection<AuditoriasExpressInventarioFisico>
    {
    }
    #endregion
    #region class ArticulosPorcentajeVentaReOrdenPeriodo
    /// <summary>
    /// Per-article sale percentage for twelve periods, each kept in its own decimal field rather
    /// than an array, so code that walks the periods must name each property in turn.
    /// </summary>
    public class ArticulosPorcentajeVentaReOrdenPeriodo : PropertyChange
    {
        private Int64 _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        /// <summary>
        /// Holds a CuentaInventario instance, not the CuentaInventarioDTO type used by the audit
        /// header above.
        /// </summary>
        private CuentaInventario _cuentaInventario;
        private ArticuloDTO _articulo;
        private Int32 _clave;
        /// <summary>
        /// Twelve percentages, one per period number from 1 to 12. Nothing here checks their range
        /// or that they add up to any total.
        /// </summary>
        private Decimal _porcentajePeriodo1;
        private Decimal _porcentajePeriodo2;
        private Decimal _porcentajePeriodo3;
        private Decimal _porcentajePeriodo4;
        private Decimal _porcentajePeriodo5;
        private Decimal _porcentajePeriodo6;
        private Decimal _porcentajePeriodo7;
        private Decimal _porcentajePeriodo8;
        private Decimal _porcentajePeriodo9;
        private Decimal _porcentajePeriodo10;
        private Decimal _porcentajePeriodo11;
        private Decimal _porcentajePeriodo12;

        public ArticulosPorcentajeVentaReOrdenPeriodo() { }

        /// <summary>
        /// Id is the only property in this class whose setter reports no change.
        /// </summary>
        public Int64 Id { get { return _id; } set { _id = value; } }
        public EmpresaDTO Empresa { get { return _empresa; } set { _empresa = value; RaisePropertyChange("Empresa"); } }
        public SucursalDTO Sucursal { get { return _sucursal; } set { _sucursal = value; RaisePropertyChange("Sucursal"); } }
        public CuentaInventario CuentaInventario { get { return _cuentaInventario; } set { _cuentaInventario = value; RaisePropertyChange("CuentaInventario"); } }
        public ArticuloDTO Articulo { get { return _articulo; } set { _articulo = value; RaisePropertyChange("Articulo"); } }
        public Int32 Clave { get { return _clave; } set { _clave = value; RaisePropertyChange("Clave"); } }
        /// <summary>
        /// Setting a percentage raises a notification only for its own name and not for the
        /// matching Render property, so a view bound to the Render string sees new text only when
        /// it reads it again.
        /// </summary>
        public Decimal PorcentajePeriodo1 { get { return _porcentajePeriodo1; } set { _porcentajePeriodo1 = value; RaisePropertyChange("PorcentajePeriodo1"); } }
        public Decimal PorcentajePeriodo2 { get { return _porcentajePeriodo2; } set { _porcentajePeriodo2 = value; RaisePropertyChange("PorcentajePeriodo2"); } }
        public Decimal PorcentajePeriodo3 { get { return _porcentajePeriodo3; } set { _porcentajePeriodo3 = value; RaisePropertyChange("PorcentajePeriodo3"); } }
        public Decimal PorcentajePeriodo4 { get { return _porcentajePeriodo4; } set { _porcentajePeriodo4 = value; RaisePropertyChange("PorcentajePeriodo4"); } }
        public Decimal PorcentajePeriodo5 { get { return _porcentajePeriodo5; } set { _porcentajePeriodo5 = value; RaisePropertyChange("PorcentajePeriodo5"); } }
        public Decimal PorcentajePeriodo6 { get { return _porcentajePeriodo6; } set { _porcentajePeriodo6 = value; RaisePropertyChange("PorcentajePeriodo6"); } }
        public Decimal PorcentajePeriodo7 { get { return _porcentajePeriodo7; } set { _porcentajePeriodo7 = value; RaisePropertyChange("PorcentajePeriodo7"); } }
        public Decimal PorcentajePeriodo8 { get { return _porcentajePeriodo8; } set { _porcentajePeriodo8 = value; RaisePropertyChange("PorcentajePeriodo8"); } }
        public Decimal PorcentajePeriodo9 { get { return _porcentajePeriodo9; } set { _porcentajePeriodo9 = value; RaisePropertyChange("PorcentajePeriodo9"); } }
        public Decimal PorcentajePeriodo10 { get { return _porcentajePeriodo10; } set { _porcentajePeriodo10 = value; RaisePropertyChange("PorcentajePeriodo10"); } }
        public Decimal PorcentajePeriodo11 { get { return _porcentajePeriodo11; } set { _porcentajePeriodo11 = value; RaisePropertyChange("PorcentajePeriodo11"); } }
        public Decimal PorcentajePeriodo12 { get { return _porcentajePeriodo12; } set { _porcentajePeriodo12 = value; RaisePropertyChange("PorcentajePeriodo12"); } }

        /// <summary>
        /// Formats with at least one integer digit, exactly two decimals and no grouping. For
        /// example, 7.5 gives 7.50, 0.256 gives 0.26 and 1234.5 gives 1234.50, and the decimal
        /// separator follows the current culture.
        /// </summary>
        public string PorcentajePeriodo1Render    { get { return _porcentajePeriodo1.ToString("##0.00"); } }
        public string PorcentajePeriodo2Render    { get { return _porcentajePeriodo2.ToString("##0.00"); } }
        public string PorcentajePeriodo3Render    { get { return _porcentajePeriodo3.ToString("##0.00"); } }
        public string PorcentajePeriodo4Render    { get { return _porcentajePeriodo4.ToString("##0.00"); } }
        public string PorcentajePeriodo5Render    { get { return _porcentajePeriodo5.ToString("##0.00"); } }
        public string PorcentajePeriodo6Render    { get { return _porcentajePeriodo6.ToString("##0.00"); } }
        public string PorcentajePeriodo7Render    { get { return _porcentajePeriodo7.ToString("##0.00"); } }
        public string PorcentajePeriodo8Render    { get { return _porcentajePeriodo8.ToString("##0.00"); } }
        public string PorcentajePeriodo9Render    { get { return _porcentajePeriodo9.ToString("##0.00"); } }
        public string PorcentajePeriodo10Render   { get { return _porcentajePeriodo10.ToString("##0.00"); } }
        public string PorcentajePeriodo11Render   { get { return _porcentajePeriodo11.ToString("##0.00"); } }
        public string PorcentajePeriodo12Render   { get { return _porcentajePeriodo12.ToString("##0.00"); } }
        
    }
    #endregion
    #region class ListaArticulosPorcentajeVentaReOrdenPeriodo
    /// <summary>
    /// Typed observable collection of the per-article period records, with no members of its own.
    /// </summary>
    public class ListaArticulosPorcentajeVentaReOrdenPeriodo : ObservableCollection<ArticulosPorcentajeVentaReOrdenPeriodo>
    {
    }
    #endregion
    #endregion
}
