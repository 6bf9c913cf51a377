/*
 * Lets the user pick a company, branch and date range, fetch the pending customer payments for
 * them from the server, and list them in a grid with a payment total and a separate
 * advance-payment total. It then asks the server to apply those payments with the same four
 * filters. The first Loaded event wires the handlers once and turns on the busy indicator. The
 * base page's FormComplete turns it off and fills in defaults from the connection data. Each
 * request turns on the busy indicator, and its response handler turns it off.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class AplicacionPagosPendientes : PaginaBase
    {
        #region Eventos

        /// <summary>
        /// Guards Loaded so the handlers are attached only once. Without it, a repeated Loaded
        /// would subscribe them again, and each click would send several requests.
        /// </summary>
        bool _cargo = false;
        /// <summary>
        /// Sum of ImportePago for every row that iop keeps out of the grid. It is reset at the
        /// start of each query response that has content.
        /// </summary>
        decimal _importeAnticipos = 0;

        public AplicacionPagosPendientes()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(AplicacionPagosPendientes_Loaded);
        }

        #endregion

        #region Propiedades Privadas

        /// <summary>
        /// Looked up on every access through AdministradorPersistencia.ObtenerPadre, starting from
        /// this page.
        /// </summary>
        PaginaBase Pbase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this);
            }
        }

        /// <summary>
        /// Supplies _datosConexion, whose idEmpresa and idSucursal are used as the default company
        /// and branch.
        /// </summary>
        Principal Principal
        {
            get
            {
                return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this);
            }
        }

        #endregion

        #region Métodos Privados

        private void AplicacionPagosPendientes_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargo)
            {
                _cargo = true;
                // Stays busy until RequestManager_FormComplete lowers the indicator.
                this.busy_asignacionPresupuesto.IsBusy = true;
                this.Pbase.AyudaPagina = "Ayuda03-07-01CuentasPorCobrar-AplicacionPagosPendientes.htm";
                this.Pbase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                this.cboEmpresas.ElementoSeleccionado += new EventHandler(cboEmpresas_ElementoSeleccionado);
                this.btnAceptar.Boton_Click += (s, a) => { ObtenerPagosPendientes(); };
                // The page uses its own Aceptar and Aplicar buttons, so the base page's button bar
                // and print option are hidden.
                this.Pbase.ObtenerBarraBotones().Visibility = System.Windows.Visibility.Collapsed;
                this.Pbase.Titulo = "Aplicación de pagos pendientes en cartera";
                this.Pbase.CajaTotalRegistros.Text = "";
                this.Pbase.OcultarImprimir();
                this.btnAplicar.Boton_Click += (s, a) => { AplicarPagosPendientesCartera(); };
            }
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            this.busy_asignacionPresupuesto.IsBusy = false;
            // Defaults to the connection's company, with both date fields set to today in one
            // chained assignment.
            this.cboEmpresas.SelectedId = Principal._datosConexion.idEmpresa;
            this.cfFechaDesde.Fecha = this.cfFechaHasta.Fecha = DateTime.Today;

            // With only one company, its branches load at once. Otherwise focus goes to the
            // company combo, and branches load when the user picks one through
            // cboEmpresas_ElementoSeleccionado.
            if (this.cboEmpresas.ItemsSource.Count == 1)
            {
                this.cboSucursales.Recargar("entidad.Empresa.Id = " + this.cboEmpresas.SelectedId, (s, a) =>
                {
                    // Set inside the reload callback so it runs after the branch list has been
                    // refilled for the chosen company.
                    this.cboSucursales.SelectedId = Principal._datosConexion.idSucursal;
                    this.cfFechaDesde.Foco();
                }, null, "0");
            }
            else
                this.cboEmpresas.Foco();
        }

        void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Each new company selection reloads the branch list filtered by that company's id,
            // then moves focus to the branch combo.
            this.cboSucursales.Recargar("entidad.Empresa.Id = " + this.cboEmpresas.SelectedId, (s, a) =>
            {
                this.cboSucursales.Foco(200);
            }, null, "0");
        }

        private void ObtenerPagosPendientes()
        {
            // Checks company, branch, start date and end date in that order. The first one that
            // fails shows an error whose callback focuses that field, and no request is sent.
            if(this.cboEmpresas.SelectedId == 0)
            {
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe de indicar una Empresa.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (s, a) => { this.cboEmpresas.Foco(); });
                return;
            }
            if (this.cboSucursales.SelectedId == 0)
            {
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe de indicar una Sucursal.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (s, a) => { this.cboSucursales.Foco(); });
                return;
            }
            if(String.IsNullOrEmpty(this.cfFechaDesde.Text))
            {
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe de indicar la Fecha Inicio.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (s, a) => { this.cfFechaDesde.Foco(); });
                return;
            }
            if(String.IsNullOrEmpty(this.cfFechaHasta.Text))
            {
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe de indicar la Fecha Fin.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (s, a) => { this.cfFechaHasta.Foco(); });
                return;
            }

            // Turned off again in iop once the response arrives.
            this.busy_asignacionPresupuesto.IsBusy = true;
           
            new AjaxRequest()
            {
                Uri = "CuentasPorCobrar/ObtenerPagosPendientesAplicarPantalla",
                Params = new Dictionary<string, object>
                {
                    { "idEmpresa" , this.cboEmpresas.SelectedId },
                    { "idSucursal", this.cboSucursales.SelectedId },
                    { "fechaInicio", this.cfFechaDesde.Fecha.Value.ToString("yyyyMMdd") },
                    { "fechaFin", this.cfFechaHasta.Fecha.Value.ToString("yyyyMMdd") }
                },
                AjaxResponse = iop
            }.Request();
        }

        private void AplicarPagosPendientesCartera()
        {
            // Same validation as ObtenerPagosPendientes, so both buttons refuse to run without all
            // four filters.
            if (this.cboEmpresas.SelectedId == 0)
            {
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe de indicar una Empresa.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (s, a) => { this.cboEmpresas.Foco(); });
                return;
            }
            if (this.cboSucursales.SelectedId == 0)
            {
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe de indicar una Sucursal.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (s, a) => { this.cboSucursales.Foco(); });
                return;
            }
            if (String.IsNullOrEmpty(this.cfFechaDesde.Text))
            {
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe de indicar la Fecha Inicio.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (s, a) => { this.cfFechaDesde.Foco(); });
                return;
            }
            if (String.IsNullOrEmpty(this.cfFechaHasta.Text))
            {
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe de indicar la Fecha Fin.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (s, a) => { this.cfFechaHasta.Foco(); });
                return;
            }

            this.busy_asignacionPresupuesto.IsBusy = true;

            new AjaxRequest()
            {
                Uri = "CuentasPorCobrar/AplicarPagosPendientesCartera",
                Params = new Dictionary<string, object>
                {
                    { "idEmpresa" , this.cboEmpresas.SelectedId },
                    { "idSucursal", this.cboSucursales.SelectedId },
                    { "fechaInicio", this.cfFechaDesde.Fecha.Value.ToString("yyyyMMdd") },
                    { "fechaFin", this.cfFechaHasta.Fecha.Value.ToString("yyyyMMdd") }
                },
                AjaxResponse = (s, a) =>
                {
                    // The response is read as a ServerResult. On success the totals and grid are
                    // cleared and focus returns to the start date for a new query. Otherwise the
                    // server's message is shown.
                    ServerResult SResult = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    
                    this.busy_asignacionPresupuesto.IsBusy = false;
                    if (SResult.success)
                    {
                        this.lblTotal.Text = "0.00";
                        this.txtTotalAnticipos.Text = "0.00";
                        this.gridComprobantes.FuenteDatos = new ListaPagoPendienteAplicar();
                        this.cfFechaDesde.Foco();
                    }
                    else
                        CajaAlerta.Mostrar(SResult.message);
                }
            }.Request();
        }

        /// <summary>
        /// Handles the query response. It fills the grid and both totals, or leaves an empty grid
        /// when the response body is empty.
        /// </summary>
        private void iop(object s, System.Net.UploadStringCompletedEventArgs a)
        {
            // Reset first, so an empty response leaves the payment total at zero.
            this.lblTotal.Text = "0.00";
            this.busy_asignacionPresupuesto.IsBusy = false;
            if (!String.IsNullOrEmpty(a.Result))
            {
                ListaPagoPendienteAplicar l = (ListaPagoPendienteAplicar)JsonManager.ConvertJsonToObject(typeof(ListaPagoPendienteAplicar), a.Result);
                ListaPagoPendienteAplicar l2 = new ListaPagoPendienteAplicar();
                decimal total = 0;
                _importeAnticipos = 0;
                foreach (PagoPendienteAplicar p in l)
                {
                    // Only non-advance rows count toward the total, using ImportePago when it is
                    // non-zero and Saldo otherwise. For example, ImportePago 0 with Saldo 150 adds
                    // 150, and ImportePago 80 with Saldo 150 adds 80.
                    total += p.AplicaParaPagoAnticipado == false ? (p.ImportePago == 0 ? p.Saldo : p.ImportePago) : 0;
                    // A row reaches the grid only if it is not an advance and has a positive
                    // ImportePago or Saldo. Every other row adds its ImportePago to
                    // _importeAnticipos: an advance row with ImportePago 200 adds 200. A
                    // non-advance row with ImportePago 0 and negative Saldo still changes total
                    // but stays out of the grid.
                    if (p.AplicaParaPagoAnticipado == false && (p.ImportePago > 0 || p.Saldo > 0))
                        l2.Add(p);
                    else
                        _importeAnticipos += p.ImportePago;
                }

                // Formatted with grouping and two decimals, so 1234.5 shows as 1,234.50 with the
                // current culture's separators.
                this.lblTotal.Text = total.ToString("#,##0.00");
                this.txtTotalAnticipos.Text = _importeAnticipos.ToString("#,##0.00");
                // The grid shows only the filtered list, while the advance rows are reflected only
                // in txtTotalAnticipos.
                this.gridComprobantes.FuenteDatos = l2;
            }
            else
                this.gridComprobantes.FuenteDatos = new ListaPagoPendienteAplicar();
        }

        #endregion
    }
}
