/*
 * Carries the options chosen for a report of historical movements, costs and stock: a report name,
 * an optional date range, integer selectors for content and sort order, boolean flags, and a set
 * of string fields. Every setter stores the value and raises a change notification under the
 * property's name, which keeps a bound options form in step. The class does no validation and
 * computes nothing; it only holds and passes values along.
 * ListarptHistoricoMovimientosCostosExistencias is an observable collection of these objects.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptHistoricoMovimientosCostosExistencias : PropertyChange
    {
        #region Campos

        /// <summary>
        /// _lineasFiltro is a plain List, so adding or removing lines never raises a notification;
        /// only assigning a new list through LineasFiltro does.
        /// </summary>
        List<string> _lineasFiltro;
        string _nombreReporte;
        /// <summary>
        /// Both dates are nullable and start as null. Nothing checks that FechaInicio falls before
        /// FechaFin, so a reversed or half-open range is stored as given.
        /// </summary>
        DateTime? _fechaInicio, _fechaFin;
        /// <summary>
        /// The four integer selectors start at 0, and the codes they hold are neither defined nor
        /// range-checked in this class.
        /// </summary>
        int _contenido, _orden, _ordenadoPor1, _ordenadoPor2;
        /// <summary>
        /// All eight flags default to false until they are set.
        /// </summary>
        bool _senalarSalidasComoNegativos, _saltoEmpresa, _renerarKardexProveedor, _saltoSucursal, _saltoCuentaInventarios, _saltoLineaSubLinea, _incluirCancelados, _inlcuirInformaciondeVenta;
 
        /// <summary>
        /// These fields are all text and start as null, including _subtotal and _costoUnitario, so
        /// numeric-looking values are neither parsed nor checked here.
        /// </summary>
        string _empresa,_sucursal,_tipoComprobante,_serie,_folio,_estadoSAT,_cliente,_moneda,_vendedor,_trabajador,_articulo,_subtotal,_cuentaInventario,_costoUnitario,_origenDestino;

        #endregion Campos

        #region Propiedades

        /// <summary>
        /// Leaves every field at its default, so LineasFiltro is null until a list is assigned and
        /// must be checked before items are read or added.
        /// </summary>
        public rptHistoricoMovimientosCostosExistencias()
        { }

        /// <summary>
        /// Propiedad que obtiene una una lista de lineas de cadenas de texto con las opciones de los filtros
        /// </summary>
        public List<string> LineasFiltro
        {
            // Returns the same list instance that was assigned, so changes made through it are
            // shared with whoever supplied it and stay invisible to bindings.
            get { return _lineasFiltro; }
            set { _lineasFiltro = value; RaisePropertyChange("LineasFiltro"); }
        }

        public string NombreReporte
        {
            // NombreReporte starts as null; the class sets no default name.
            get { return _nombreReporte; }
            set { _nombreReporte = value; RaisePropertyChange("NombreReporte"); }
        }

        public DateTime? FechaInicio
        {
            get { return _fechaInicio; }
            set { _fechaInicio = value; RaisePropertyChange("FechaInicio"); }
        }

        public DateTime? FechaFin
        {
            get { return _fechaFin; }
            set { _fechaFin = value; RaisePropertyChange("FechaFin"); }
        }

        public int Contenido
        {
            get { return _contenido; }
            set { _contenido = value; RaisePropertyChange("Contenido"); }
        }

        public int Orden
        {
            get { return _orden; }
            set { _orden = value; RaisePropertyChange("Orden"); }
        }

        public int OrdenadoPor1
        {
            get { return _ordenadoPor1; }
            set { _ordenadoPor1 = value; RaisePropertyChange("OrdenadoPor1"); }
        }

        public int OrdenadoPor2
        {
            get { return _ordenadoPor2; }
            set { _ordenadoPor2 = value; RaisePropertyChange("OrdenadoPor2"); }
        }

        /// <summary>
        /// Each flag setter raises its notification even when the new value equals the old one,
        /// because there is no equality check.
        /// </summary>
        public bool SenalarSalidasComoNegativos
        {
            get { return _senalarSalidasComoNegativos; }
            set { _senalarSalidasComoNegativos = value; RaisePropertyChange("SenalarSalidasComoNegativos"); }
        }

        public bool SaltoEmpresa
        {
            get { return _saltoEmpresa; }
            set { _saltoEmpresa = value; RaisePropertyChange("SaltoEmpresa"); }
        }

        public bool RenerarKardexProveedor
        {
            get { return _renerarKardexProveedor; }
            set { _renerarKardexProveedor = value; RaisePropertyChange("RenerarKardexProveedor"); }
        }

        public bool SaltoSucursal
        {
            get { return _saltoSucursal; }
            set { _saltoSucursal = value; RaisePropertyChange("SaltoSucursal"); }
        }

        public bool SaltoCuentaInventarios
        {
            get { return _saltoCuentaInventarios; }
            set { _saltoCuentaInventarios = value; RaisePropertyChange("SaltoCuentaInventarios"); }
        }

        public bool SaltoLineaSubLinea
        {
            get { return _saltoLineaSubLinea; }
            set { _saltoLineaSubLinea = value; RaisePropertyChange("SaltoLineaSubLinea"); }
        }

        public bool IncluirCancelados
        {
            get { return _incluirCancelados; }
            set { _incluirCancelados = value; RaisePropertyChange("IncluirCancelados"); }
        }

        public bool InlcuirInformaciondeVenta
        {
            get { return _inlcuirInformaciondeVenta; }
            set { _inlcuirInformaciondeVenta = value; RaisePropertyChange("InlcuirInformaciondeVenta"); }
        }

        /// <summary>
        /// Like the other string properties below, this setter accepts null and empty text
        /// unchanged and raises its notification on every assignment.
        /// </summary>
        public string Empresa
        {
            get { return _empresa; }
            set { _empresa = value; RaisePropertyChange("Empresa"); }
        }

        public string Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; RaisePropertyChange("Sucursal"); }
        }

        public string TipoComprobante
        {
            get { return _tipoComprobante; }
            set { _tipoComprobante = value; RaisePropertyChange("TipoComprobante"); }
        }

        public string Serie
        {
            get { return _serie; }
            set { _serie = value; RaisePropertyChange("Serie"); }
        }

        public string Folio
        {
            get { return _folio; }
            set { _folio = value; RaisePropertyChange("Folio"); }
        }

        public string EstadoSAT
        {
            get { return _estadoSAT; }
            set { _estadoSAT = value; RaisePropertyChange("EstadoSAT"); }
        }

        public string Cliente
        {
            get { return _cliente; }
            set { _cliente = value; RaisePropertyChange("Cliente"); }
        }

        public string Moneda
        {
            get { return _moneda; }
            set { _moneda = value; RaisePropertyChange("Moneda"); }
        }

        public string Vendedor
        {
            get { return _vendedor; }
            set { _vendedor = value; RaisePropertyChange("Vendedor"); }
        }

        public string Trabajador
        {
            get { return _trabajador; }
            set { _trabajador = value; RaisePropertyChange("Trabajador"); }
        }

        public string Articulo
        {
            get { return _articulo; }
            set { _articulo = value; RaisePropertyChange("Articulo"); }
        }

        public string Subtotal
        {
            get { return _subtotal; }
            set { _subtotal = value; RaisePropertyChange("Subtotal"); }
        }

        public string CuentaInventario
        {
            get { return _cuentaInventario; }
            set { _cuentaInventario = value; RaisePropertyChange("CuentaInventario"); }
        }

        public string CostoUnitario
        {
            get { return _costoUnitario; }
            set { _costoUnitario = value; RaisePropertyChange("CostoUnitario"); }
        }

        public string OrigenDestino
        {
            get { return _origenDestino; }
            set { _origenDestino = value; RaisePropertyChange("OrigenDestino"); }
        }
        #endregion Propiedades
    }

    /// <summary>
    /// Holds report option objects. The collection raises its own notifications when items are
    /// added, removed or replaced, separately from each item's property notifications.
    /// </summary>
    public class ListarptHistoricoMovimientosCostosExistencias : ObservableCollection<rptHistoricoMovimientosCostosExistencias> { }
}
