/*
 * A Silverlight page for reviewing one salesperson's invoices for commission. The user picks a
 * company, branch, salesperson and date range, loads the matching invoices from the server into a
 * grid, marks which ones are authorized, and posts the list back. The Loaded handler wires every
 * event once. The request manager's FormComplete event then fills in defaults. After that, each
 * server call (load, authorize, unmark, history) raises the shared busy indicator. The authorize
 * and unmark calls reload the grid when they finish, so the grid always reflects the server's
 * state after a change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.Ventas.OtrasComisiones
{
    public partial class AutorizaciondeFacturasComisionablesPorVendedor : PaginaBase
    {
        /// <summary>
        /// Guards the Loaded handler, because Loaded can fire again when the page is re-added to
        /// the visual tree and handlers would otherwise be attached twice.
        /// </summary>
        bool _cargo;
        int _idVendedor;

        public AutorizaciondeFacturasComisionablesPorVendedor(Principal principal)
        {
            InitializeComponent();
            Loaded += AutorizaciondeFacturasComisionablesPorVendedor_Loaded;
        }

        PaginaBase Pbase
        {
            // Resolved on every access through AdministradorPersistencia.ObtenerPadre with the
            // PaginaBase type; gives access to the page-level title, help file, toolbar and
            // request manager.
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }

        Principal Principal
        {
            get { return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this); }
        }

        void AutorizaciondeFacturasComisionablesPorVendedor_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargo)
            {
                _cargo = true;
                // The busy indicator stays up until RequestManager_FormComplete clears it, after
                // the page's form data has finished loading.
                busy_asignacionPresupuesto.IsBusy = true;
                // Tells the grid which row type and list type it holds, so ObtenerListaDatos can
                // be read as typed invoice lists elsewhere in this class.
                gridComprobantes.TipoEntidadCaptura = typeof(FacturasAutorizadasParaComision);
                gridComprobantes.TipoEntidadCapturaLista = typeof(ListaFacturasAutorizadasParaComision);
                Pbase.AyudaPagina = "Ayuda02-11-1Ventas-AutorizacionFacturasComision.htm";

                // FormComplete drives the initial default selection of company, branch and dates.
                Pbase.RequestManager.FormComplete += RequestManager_FormComplete;
                cboEmpresas.ElementoSeleccionado += cboEmpresas_ElementoSeleccionado;
                btnAceptar.Boton_Click += (s, a) => ObtenerRelaciondeFacturasParaAutorizar(); 
                cboEmpresas.Hipervinculo_onClick += (s, a) => Principal.AbrirPantalla("Empresas");
                cboSucursales.Hipervinculo_onClick += (s, a) => Principal.AbrirPantalla("Sucursales");

                ((UIElement)Pbase.ObtenerBarraBotones()).Visibility = Visibility.Visible;
                Pbase.Titulo = "Autorizaciones de Facturas para Comisión";
                Pbase.CajaTotalRegistros.Text = "";
                Pbase.btnImprimir_onClick += (s, a) =>
                    {
                        // Printing opens the popup with both arguments null.
                        PopupImpresionAutorizacionNotaCredito ifacturacion = new PopupImpresionAutorizacionNotaCredito(null, null);
                        ifacturacion.Show();
                    };
                // Authorizing posts the whole grid list and then reloads it.
                btnAutorizar.Boton_Click += (s, a) => AutorizarFacturasenBaseaDescuento();
                //Eventos
                btnAceptar.Boton_Click += btnAceptar_Boton_Click;
                gridComprobantes.CeldaCheckClic += gridComprobantes_CeldaCheckClic;
                gridComprobantes.HipervinculoCeldaClic += (s, a) =>
                {
                    int renglon = (int)((object[])s)[0];
                    ListaFacturasAutorizadasParaComision facs = gridComprobantes.ObtenerListaDatos();
                };
                gridComprobantes.ImagenCeldaClic += gridComprobantes_ImagenCeldaClic;
            }
        }
      
        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            ObtenerRelaciondeFacturasParaAutorizar();      
        }

        void txtFiltroCliente_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
           
        }

        void gridComprobantes_CeldaCheckClic(object sender, EventArgs e)
        {
            // Recomputes the footer total from only the rows whose Autorizado box is ticked. For
            // example, ticked rows of 1000 and 250.5 with an unticked row of 40 give "1,250.50".
            IList<FacturasAutorizadasParaComision> facturas = gridComprobantes.ObtenerListaDatos();
            if (facturas != null)
            {
                facturas = facturas.Where(P => P.Autorizado).Cast<FacturasAutorizadasParaComision>().ToList();
                lblTotal.Text = facturas.Sum(P => P.Importe).ToString("#,##0.00");
            }
        }

        private bool _imprimiendo;
        void gridComprobantes_ImagenCeldaClic(object sender, EventArgs e)
        {
            // The sender is an object array of {row, column}. The row arrives 1-based, so 1 is
            // subtracted to index the data list; row 1 maps to index 0.
            int renglon = (int)((object[])sender)[0] - 1;
            int columna = (int)((object[])sender)[1];
            // Column 5 is the delete image, which asks for confirmation and then unmarks the
            // invoice. Column 6 opens the history report for that invoice.
            if (columna == 5)
            {
                CajaAlerta.Mostrar("¿Esta seguro de Eliminar el registro? No se podrá recuperar.", enumTipoAlerta.DosBotones, enumTipoSecuenciaBotones.NoSi, (s, a) =>
                                {
                                    if (((enumTipoBotonAlerta)s).Equals(enumTipoBotonAlerta.Si))
                                    {
                                        DesmarcarFacturaParaNotaCredito(renglon);
                                    }
                                });
            }
            else if (columna == 6)
            {
                IList<FacturasAutorizadasParaComision> facturas = gridComprobantes.ObtenerListaDatos();
                var factura = facturas[renglon];
                // A null Serie becomes empty, and each single quote is doubled so the value stays
                // inside the quoted literal of the filter text.
                string serie = (factura.Serie ?? "").Replace("'", "''");
                // "%25" is the URL-encoded percent sign, so the server sees LIKE '%serie%'. The
                // filter matches details whose own serie/number, or whose affected serie/number,
                // match this invoice's Serie and Folio.
                VerHistorico("(det.docuSerie like '%25" + serie + "%25' and (  det.docuNumero in (" + factura.Folio + ") )  "
                           + " or "
                           + " det.docuAfectaSerie like '%25" + serie + "%25' and (  det.docuAfectaNumero in (" + factura.Folio + ") ) )");               
            }            
        }

        private void VerHistorico(string hql)
        {
            // Seven positional parameters: the current date as yyyyMMdd in the second slot, the
            // filter in the third, and fixed empty or "false" values elsewhere.
            string[] parametros = { "", DateTime.Today.ToString("yyyyMMdd"), hql, "", "false", "false", "false" };
            // _imprimiendo blocks a second history request while one is pending. It is reset only
            // in the response callback.
            if (!_imprimiendo)
            {
                _imprimiendo = true;
                busy_asignacionPresupuesto.IsBusy = true;
                new AjaxRequest()
                {
                    Uri = "CuentasPorCobrar/GuardarParametrosHistoricoComprobantes",
                    Params = new Dictionary<string, object>() { { "parametros", parametros } },
                    AjaxResponse = (s, a) =>
                    {
                        busy_asignacionPresupuesto.IsBusy = false;
                        // The report viewer opens only after the server has stored the parameters,
                        // because the report reads them from there.
                        Tools.AbrirVisualizadorReporte(true);
                        _imprimiendo = false;
                    }
                }.Request();
            }
        }

        #region MyRegion

        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            busy_asignacionPresupuesto.IsBusy = false;
            // Defaults come from the connection data: the session's company and today's date for
            // both ends of the range.
            cboEmpresas.SelectedId = Principal._datosConexion.idEmpresa;
            cfFechaDesde.Fecha = cfFechaHasta.Fecha = DateTime.Today;

            // With exactly one company available, its branches are loaded at once and the session
            // branch is preselected after the load completes. Otherwise the company combo gets
            // focus, and branches load later through cboEmpresas_ElementoSeleccionado.
            if (cboEmpresas.ItemsSource.Count == 1)
            {
                cboSucursales.Recargar("entidad.Empresa.Id = " + cboEmpresas.SelectedId, (s1, a1) =>
                {
                    cboSucursales.SelectedId = Principal._datosConexion.idSucursal;
                }, null, "0");
            }
            else 
            {
                cboEmpresas.Foco(1);
            }
        }

        private void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
             // Reloads the branch list filtered by the newly selected company id, then moves focus
             // to the branch combo.
             cboSucursales.Recargar("entidad.Empresa.Id = " + cboEmpresas.SelectedId, (s1, a1) => cboSucursales.Foco(200), null, "0");
        }

        #endregion

        /// <summary>
        /// Sends the Id of the row at the given 0-based index, then reloads the list so the removed
        /// invoice disappears from the grid.
        /// </summary>
        private void DesmarcarFacturaParaNotaCredito(int renglon)
        {
            busy_asignacionPresupuesto.IsBusy = true;
            IList<FacturasAutorizadasParaComision> facturas = gridComprobantes.ObtenerListaDatos();
            var idVenta = facturas[renglon].Id;
            new AjaxRequest()
            {
                Uri = "Ventas/DesmarcarFacturaParaNotaCredito",
                Params = new Dictionary<string, object>() { { "idVenta", idVenta } },
                AjaxResponse = (s, a) =>
                {
                    busy_asignacionPresupuesto.IsBusy = false;
                    ObtenerRelaciondeFacturasParaAutorizar();
                }
            }.Request();
        }

        /// <summary>
        /// Each validation shows an alert and focuses the offending control, then returns without
        /// calling the server. A SelectedId of 0 means nothing is selected. The checks run in the
        /// order company, branch, salesperson, start date, end date.
        /// </summary>
        private void ObtenerRelaciondeFacturasParaAutorizar()
        {
            if (cboEmpresas.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar una Empresa.", enumTipoAlerta.Informativa, enumTipoSecuenciaBotones.Ninguno, (s, a) => cboEmpresas.Foco(1));
                return;
            }

            if (cboSucursales.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar una Sucursal.", enumTipoAlerta.Informativa, enumTipoSecuenciaBotones.Ninguno, (s, a) => cboSucursales.Foco(1));
                return;
            }
                        
            if (cboVendedor.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar un Vendedor.", enumTipoAlerta.Informativa, enumTipoSecuenciaBotones.Ninguno, (s, a) => cboVendedor.Foco(1));
                return;
            }

            if (string.IsNullOrEmpty(cfFechaDesde.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar la Fecha Inicio.", enumTipoAlerta.Informativa, enumTipoSecuenciaBotones.Ninguno, (s, a) => cfFechaDesde.Foco(1));
                return;
            }

            if (string.IsNullOrEmpty(cfFechaHasta.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar la Fecha Fin.", enumTipoAlerta.Informativa, enumTipoSecuenciaBotones.Ninguno, (s, a) => cfFechaHasta.Foco(1));
                return;
            }


            busy_asignacionPresupuesto.IsBusy = true;          
            new AjaxRequest()
            {
                Uri = "Ventas/ObtenerRelaciondeFacturasParaAutorizar",
                Params = new Dictionary<string, object>() { { "idEmpresa", cboEmpresas.SelectedId },
                                                            { "idSucursal", cboSucursales.SelectedId },
                                                            {"fechaInicio", cfFechaDesde.Fecha.Value.ToString("yyyyMMdd") },
                                                            {"fechaFin", cfFechaHasta.Fecha.Value.ToString("yyyyMMdd") },
                                                            {"idVendedor", cboVendedor.SelectedId } }, //Id del Vendedor seleccionado
                
                AjaxResponse = (s, a) =>
                {
                    // The total is reset before the response is parsed, so a failed or empty load
                    // never leaves a stale figure.
                    lblTotal.Text = "0.00";
                    busy_asignacionPresupuesto.IsBusy = false;
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        // The total shown here sums every returned row, ticked or not. Ticking a
                        // row later recomputes it from ticked rows only.
                        ListaFacturasAutorizadasParaComision facturas = (ListaFacturasAutorizadasParaComision)JsonManager.ConvertJsonToObject(typeof(ListaFacturasAutorizadasParaComision), a.Result);
                        gridComprobantes.FuenteDatos = facturas;
                        if (facturas.Count > 0)
                        {
                            lblTotal.Text =  facturas.Sum(p => p.Importe).ToString("#,###,##0.00");
                        }
                    }
                    else
                    {
                        // An empty response clears the grid by binding an empty list rather than
                        // null.
                        gridComprobantes.FuenteDatos = new ListaFacturasAutorizadasParaComision();
                    }
                }
            }.Request();
        }

        private void AutorizarFacturasenBaseaDescuento()
        {                                   
            // The authorization request sends every row in the grid, ticked and unticked, with
            // each row's Autorizado flag. The server receives the full state rather than only the
            // selected rows.
            IList<FacturasAutorizadasParaComision> lst = gridComprobantes.ObtenerListaDatos();
            if (lst != null)
            {
                if (lst != null)
                {
                    if (lst.Count > 0)
                    {                      
                        // Busy is cleared in the response, which then triggers a reload that
                        // raises and clears busy again.
                        busy_asignacionPresupuesto.IsBusy = true;
                        string facturas = JsonManager.ConvertObjectToJSON(lst);
                        new AjaxRequest()
                        {
                            Uri = "Ventas/AutorizarFacturasenBaseaDescuento",
                            Params = new Dictionary<string, object>() {                                                               
                                                               { "idEmpresa", cboEmpresas.SelectedId },
                                                               { "idSucursal", cboSucursales.SelectedId },
                                                               { "facturas", facturas },
                                                               },
                            AjaxResponse = (s, a) =>
                            {
                                busy_asignacionPresupuesto.IsBusy = false;
                                ObtenerRelaciondeFacturasParaAutorizar();
                            }
                        }.Request();                        
                        return;
                    }
                    else
                    {
                        // An empty grid list shows this alert and sends nothing.
                        CajaAlerta.Mostrar("Por lo menos debe de seleccionar una Factura para autorizar.", enumTipoAlerta.Informativa, enumTipoSecuenciaBotones.Ninguno, (s, a) => gridComprobantes.Foco(1));
                        return;
                    }
                }
                else
                {
                    CajaAlerta.Mostrar("Por lo menos debe de seleccionar una Factura para autorizar.", enumTipoAlerta.Informativa, enumTipoSecuenciaBotones.Ninguno, (s, a) => gridComprobantes.Foco(1));
                    return;
                }

            }
            else
            {
                CajaAlerta.Mostrar("Por lo menos debe de seleccionar una Factura para autorizar.", enumTipoAlerta.Informativa, enumTipoSecuenciaBotones.Ninguno, (s, a) => gridComprobantes.Foco(1));
                return;
            }
        }

        /// <summary>
        /// Sends the client key together with the selected company and branch ids. The response
        /// only clears the busy indicator.
        /// </summary>
        private void BuscarCliente(string claveCliente = "", EventHandler callback = null)
        {
            busy_asignacionPresupuesto.IsBusy = true;
            new AjaxRequest()
            {
                Uri = "CuentasPorCobrar/ObtenerClientePorClaveEmpresaSucursalVentas",
                Params = new Dictionary<string, object>() { { "claveCliente", claveCliente }, { "empresa", cboEmpresas.SelectedId }, { "sucursal", cboSucursales.SelectedId } },
                AjaxResponse = (s, a) =>
                {
                    busy_asignacionPresupuesto.IsBusy = false;
                }
            }.Request();
        }


        private void chkSeleccionarTODAS_Click(object sender, EventArgs e)
        {            
            // The two "all" checkboxes are mutually exclusive: ticking one unticks the other
            // before the change is applied. Unticking either box does nothing.
            if (chkSeleccionarTODAS.IsChecked == true)
            {
                chkDesSeleccionarTODAS.IsChecked = false;
                SeleccionarDesSeleccionar();
            }                      
        }

        private void chkDesSeleccionarTODAS_Click(object sender, EventArgs e)
        {
            if (chkDesSeleccionarTODAS.IsChecked == true)
            {
                chkSeleccionarTODAS.IsChecked = false;
                SeleccionarDesSeleccionar();
            }  
        }

        /// <summary>
        /// Sets Autorizado on every row to true or false depending on which box is ticked. Both
        /// boxes are then cleared again, so they act like one-shot buttons.
        /// </summary>
        private void SeleccionarDesSeleccionar()
        {
            var bSelect = chkSeleccionarTODAS.IsChecked;
            var bDesSelect = chkDesSeleccionarTODAS.IsChecked;
            IList<FacturasAutorizadasParaComision> facts = gridComprobantes.ObtenerListaDatos();
            if (facts != null)
            {
                if (facts.Count > 0)
                {                    
                    foreach (FacturasAutorizadasParaComision f in facts)
                    {
                        if (bSelect == true)
                        {
                            f.Autorizado = true;
                        }
                        if (bDesSelect == true)
                        {
                            f.Autorizado = false;
                        }
                    }
                    chkSeleccionarTODAS.IsChecked = false;
                    chkDesSeleccionarTODAS.IsChecked = false;

                    // The data source is set to null, the grid is reinitialized, and the same list
                    // is rebound. This makes the grid redraw the modified row objects.
                    gridComprobantes.FuenteDatos = null;
                    gridComprobantes.IniciarGrid();
                    gridComprobantes.FuenteDatos = facts;
                }
            }
        }

    }

}
