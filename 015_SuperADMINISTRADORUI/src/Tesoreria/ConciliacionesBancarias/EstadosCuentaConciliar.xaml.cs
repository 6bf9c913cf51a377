/*
 * Holds the state and named controls of a Silverlight page derived from PaginaBase. Boolean flags,
 * decimal totals and previous balances are kept separately for the Nosotros and Ellos sides. Each
 * of the Ellos, Nosotros and Anteriores sets has one current item and a list. Three private
 * properties return ancestors found through AdministradorPersistencia.ObtenerPadre on every
 * access, with no caching. Barra depends on the PaginaBase property, so it needs the page to sit
 * inside a matching ancestor.
 */
using VelleLio.Silverlight.Controls;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.Home;
using System.Windows.Controls;
using SuperADMINISTRADOR.UI.Catalagos;
using System.Windows;
using System.Windows.Media;

namespace SuperADMINISTRADOR.UI.Tesoreria.ConciliacionesBancarias
{
    public partial class EstadosCuentaConciliar : PaginaBase
    {
        /// <summary>
        /// State flags. _cargo starts true and the other three start false, so an unchanged page
        /// begins in the cargo state and not consolidated, not editing-finished and not saving.
        /// </summary>
        private bool _consolidado = false;
        private bool _cargo = true;
        private bool abrioAsci = false;
        bool terminoEdicion = false;

        /// <summary>
        /// Four running totals, a cargo and an abono for each of Nosotros and Ellos. Decimal keeps
        /// money amounts exact in base ten, so a sum such as 0.10 + 0.20 gives exactly 0.30 rather
        /// than a binary rounding of it.
        /// </summary>
        decimal _totalCargoNosotros;
        decimal _totalAbonoNosotros;
        decimal _totalCargoEllos;
        decimal _totalAbonoEllos;

        /// <summary>
        /// Starts null and stays null until something assigns it, so any reader must handle the
        /// null case.
        /// </summary>
        SuperADMINISTRADOR.UI.Core.IndicacionConciliacion indicacionesConsolidacion = null;
        /// <summary>
        /// Integer tab index that starts at 0.
        /// </summary>
        int tabSeleccionado = 0;
        decimal _saldoAnterior = 0m;        // Almacena el valor del Saldo Anterior
        /// <summary>
        /// Counterpart of _saldoAnterior for the Ellos side; both start at zero, so totals built on
        /// them before a load begin from 0.
        /// </summary>
        decimal _saldoAnteriorEllos = 0m;
        bool guardando = false;
        int idCuentaTeso = 0;
        /// <summary>
        /// Each set pairs a single ListaConciliacionBancaria with a List of the same type. These
        /// fields have no initializer, so they are null until assigned and must be set before use.
        /// </summary>
        SuperADMINISTRADOR.UI.Core.ListaConciliacionBancaria _lEllos;
        List<SuperADMINISTRADOR.UI.Core.ListaConciliacionBancaria> _listaEllos;
        SuperADMINISTRADOR.UI.Core.ListaConciliacionBancaria _lNosotros;
        List<SuperADMINISTRADOR.UI.Core.ListaConciliacionBancaria> _listaNosotros;
        SuperADMINISTRADOR.UI.Core.ListaConciliacionBancaria _lAnteriores;
        List<SuperADMINISTRADOR.UI.Core.ListaConciliacionBancaria> _listaAnteriores;

        /// <summary>
        /// References to the named controls and brushes of the page layout, one field per element,
        /// so the class can reach them by name.
        /// </summary>
        internal LinearGradientBrush lgbBase;
        internal LinearGradientBrush lgbBase_over;
        internal BusyIndicator busy_estado_cuenta;
        internal Grid LayoutRoot_Fuente;
        internal ComboText cboEmpresas;
        internal ComboText cboSucursales;
        internal CajaCheck chkSoloSucursal;
        internal ctrlNivel controlNivel;
        internal TabControl tcEstadoCuenta;
        internal TabItem tabAnteriores;
        internal SuperADMINISTRADOR.UI.Catalagos.ControlesTemp.ctrlGrid grdAnteriores;
        internal SuperADMINISTRADOR.UI.Catalagos.BusquedaGenerica.ctrlGridPaginador ctrlPaginadorAnteriores;
        internal TabItem tabNosotros;
        internal BusyIndicator busy_tab_auxiliares;
        internal SuperADMINISTRADOR.UI.Catalagos.ControlesTemp.ctrlGrid grdNosotros;
        internal SuperADMINISTRADOR.UI.Catalagos.BusquedaGenerica.ctrlGridPaginador ctrlPaginadorNosotros;
        internal TabItem tabEllos;
        internal SuperADMINISTRADOR.UI.Catalagos.ControlesTemp.ctrlGrid grdEllos;
        internal SuperADMINISTRADOR.UI.Catalagos.BusquedaGenerica.ctrlGridPaginador ctrlPaginadorEllos;
        internal Etiqueta lblNombreCuenta;
        internal Boton btnEnviar;
        internal Image imgEnviar;
        internal Boton btnEnviarTodos;
        internal Image imgEnviarTodos;
        internal CajaCheck chkConsolidado;
        internal Etiqueta txtEtiqueta;
        internal Etiqueta txtSerie;
        internal Etiqueta etiqueta7;
        internal Etiqueta etiqueta8;
        internal Etiqueta etqSaldoActual;
        internal Etiqueta etqPeriodo;
        internal Boton btnExportar;
        internal Image imgExportar;
        internal Boton btnRecuperar;
        internal Image imgRecuperar;
        internal Etiqueta etqSaldoAnterior;
        internal Etiqueta etqCargo;
        internal Etiqueta etqAbono;
        internal Etiqueta etqtipoMov;
        internal Etiqueta etqFaltaCaptura;
        internal Etiqueta LinkCuentaTesoreria;
        internal Etiqueta linkImportarISCII;
        internal Etiqueta LinkImportarMovimientos;
        internal Boton btnGuardar;
        internal Boton btnLocalizarNosotros;
        internal StackPanel btnAplicarAjustesSP;
        internal CajaTexto lblTotalSaldoAnterior;
        internal CajaTexto lblTotalCargos;
        internal CajaTexto lblTotalAbonos;
        internal CajaTexto lblTotalSaldoActual;
        internal CajaTexto lblTotalesCargosCaptura;
        internal CajaTexto lblTotalesAbonosCaptura;
        internal Etiqueta txtTotalCargos;
        internal Etiqueta txtSaldoAnterior;
        internal Etiqueta txtTotal;
        internal Etiqueta txtTotalAbonos;
        internal Etiqueta LinkImportarConta;
        internal Etiqueta lnkImprimirVerificador;
        internal CajaTexto lblTotalSaldoAnteriorEllos;
        internal CajaTexto lblTotalCargosEllos;
        internal CajaTexto lblTotalAbonosEllos;
        internal Etiqueta lblSerieActiva;
        internal Boton btnImportar;
        internal Image image1;
        internal Boton btnImportarCSV;
        internal Image image2;
        internal Boton btnImportarArcihvoBanco;
        internal Etiqueta etqEliminarMov;
        internal Etiqueta etqDesconciliar;
        internal StackPanel btnIndicacionesConciliaciones;
        internal Etiqueta lnkCerrar;
        internal StackPanel btnConciliacionAutomatica;
        internal StackPanel btnConciliacionManual;
        internal StackPanel btnResumen;

        /// <summary>
        /// Returns the nearest PaginaBase ancestor found by ObtenerPadre. The as cast yields null
        /// whenever the result is not a PaginaBase. This property's name matches the base type's
        /// name, so inside the class PaginaBase means this lookup and not the page itself.
        /// </summary>
        private VelleLio.Silverlight.Controls.PaginaBase PaginaBase {
            get {
                return AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this, "") as VelleLio.Silverlight.Controls.PaginaBase;
            }
        }

        /// <summary>
        /// Returns the Principal ancestor in the same way; the result is null whenever
        /// ObtenerPadre's result is not a Principal.
        /// </summary>
        private SuperADMINISTRADOR.UI.Home.Principal Principal {
            get {
                return AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this, "") as SuperADMINISTRADOR.UI.Home.Principal;
            }
        }

        /// <summary>
        /// Calls ObtenerBarraBotones on the looked-up ancestor. If the PaginaBase property returns
        /// null, this access throws NullReferenceException instead of returning null.
        /// </summary>
        private BarraBotones Barra {
            get {
                return PaginaBase.ObtenerBarraBotones();
            }
        }
    }

}
