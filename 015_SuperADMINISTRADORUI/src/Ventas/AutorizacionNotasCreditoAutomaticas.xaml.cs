/*
 * Lists invoices that qualify for automatic credit notes, filtered by company, branch, date range
 * and an optional client, and lets the user authorize the checked rows. Loading the page wires
 * every handler once, and the persistence manager's FormComplete event then fills in default
 * company, branch and dates. The accept button queries the server and binds the result to the
 * grid. Checking rows updates the running total, and the authorize button posts the checked rows.
 * Removing a row or authorizing re-runs the same query, so the grid always shows the server's
 * current list. The fields _idCliente and _imprimiendo carry state between the client lookup, the
 * query and the history report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Servicios;
using Controles = VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class AutorizacionNotasCreditoAutomaticas : PaginaBase
    {
        /// <summary>
        /// Set on the first Loaded event so handlers are not attached twice when the page is loaded
        /// again, which would make each click fire duplicate requests.
        /// </summary>
        private bool _cargo;
        /// <summary>
        /// Id of the client chosen in the filter box, sent as idCliente with every query; it starts
        /// at 0 and is reset to 0 whenever the filter is cleared or is not a positive number.
        /// </summary>
        private int _idCliente;
        /// <summary>
        /// True while a history report request is pending; VerHistorico ignores further clicks
        /// until the response clears it.
        /// </summary>
        private bool _imprimiendo;

        public AutorizacionNotasCreditoAutomaticas()
        {
            this.InitializeComponent();
            this.Loaded += AutorizacionNotasCreditoAutomaticas_Loaded;
        }

        /// <summary>
        /// Not cached: each access repeats the parent lookup, so it is only usable once the page
        /// sits inside a PaginaBase.
        /// </summary>
        private PaginaBase Pbase
        {
            get
            {
                return AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this) as PaginaBase;
            }
        }

        /// <summary>
        /// Host window used to open other screens and to read the connection's default company and
        /// branch; it is looked up again on each access.
        /// </summary>
        private Home.Principal Principal
        {
            get
            {
                return AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this) as Home.Principal;
            }
        }

        private void AutorizacionNotasCreditoAutomaticas_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargo)
            {
                _cargo = true;
                // The busy indicator stays on until RequestManager_FormComplete turns it off, so
                // the user cannot act before defaults are set.
                busy_asignacionPresupuesto.IsBusy = true;
                // Both the row type and the list type are given to the grid, which is why
                // ObtenerListaDatos can later be cast to ListaVentaNotaCredito or
                // IList<VentaNotaCredito>.
                this.gridComprobantes.TipoEntidadCaptura = typeof(VentaNotaCredito);
                this.gridComprobantes.TipoEntidadCapturaLista = typeof(ListaVentaNotaCredito);

                Pbase.AyudaPagina = "Ayuda02-11-1Ventas-AutorizacionNC.htm";
                Pbase.RequestManager.FormComplete += RequestManager_FormComplete;

                this.cboEmpresas.ElementoSeleccionado += cboEmpresas_ElementoSeleccionado;
                this.btnAceptar.Boton_Click += (s, a) => { ObtenerFacturasParaNotasDeCredito(); };
                this.txtFiltroCliente.Hipervinculo_onClick += (s, a) => { Principal.AbrirPantalla("Clientes/Deudores"); };
                this.cboEmpresas.Hipervinculo_onClick += (s, a) => { Principal.AbrirPantalla("Empresas"); };
                this.cboSucursales.Hipervinculo_onClick += (s, a) => { Principal.AbrirPantalla("Sucursales"); };
                // The shared toolbar is hidden; only this page's own accept and authorize buttons
                // drive the workflow.
                this.Pbase.ObtenerBarraBotones().Visibility = Visibility.Collapsed;
                this.txtFiltroCliente.CajaTexto_KeyDown += txtFiltroCliente_CajaTexto_KeyDown;
                this.Pbase.Titulo = "Autorizaciones de Notas de Crédito Automáticas";
                this.Pbase.CajaTotalRegistros.Text = "";
                // The print button opens the authorization print popup with no preselected data.
                this.Pbase.btnImprimir_onClick += (s, a) => { new PopupImpresionAutorizacionNotaCredito(null, null).Show(); };
                this.btnAutorizar.Boton_Click += (s, a) => { AutorizarNotasCredito(); };
                this.gridComprobantes.CeldaCheckClic += gridComprobantes_CeldaCheckClic;
                // A hyperlink cell opens a popup with the detail lines of the clicked row.
                this.gridComprobantes.HipervinculoCeldaClic += (s, a) => 
                { 
                    // The grid passes an object array whose first element is a 1-based row number;
                    // subtracting 1 gives the list index, so row 1 maps to facturas[0].
                    var renglon = (int)((object[])s)[0] - 1;

                    var facturas = (ListaVentaNotaCredito)this.gridComprobantes.ObtenerListaDatos();

                    var detalles = facturas[renglon].Detalle;

                    new PopupDetalleAutorizacionNotasCreditoAutomaticas(detalles, "Detalle de la Nota de Crédito por Bonificación").Show();
                };
                this.gridComprobantes.ImagenCeldaClic += gridComprobantes_ImagenCeldaClic;
            }
        }

        /// <summary>
        /// Runs the generic client search filtering on every key, and on a forward-navigation key
        /// resolves the typed key into a client.
        /// </summary>
        void txtFiltroCliente_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            sbg.FiltrarBusqueda(e.Key, typeof(Cliente), txtFiltroCliente, true);

            if (Tools.teclaNavegacionSiguiente(e))
            {
                // The box's text arrives through sender.ToString(); an empty value clears the
                // client filter.
                if (!string.IsNullOrEmpty(sender.ToString()))
                {
                    // Navigation is held back while the server lookup is pending; BuscarCliente
                    // releases it in its response.
                    this.txtFiltroCliente.CancelarNavegacion = true;

                    // Only keys greater than zero trigger a lookup; zero or negative values clear
                    // the client name and reset _idCliente to 0 so the query runs without a
                    // client.
                    if (int.Parse(sender.ToString()) > 0)
                    {
                        // Validamos que sea un numero cliente
                        if (long.Parse(sender.ToString()) > 0)
                        {
                            string claveCliente = sender.ToString();
                            BuscarCliente(claveCliente, (s, a) =>
                            {
                                cfFechaDesde.Foco(0);
                            });
                        }
                        else
                        {
                            this.txtFiltroCliente.CancelarNavegacion = false;
                            this.lblNombreCliente.Text = string.Empty;
                            _idCliente = 0;
                        }
                    }
                    else
                    {
                        this.txtFiltroCliente.CancelarNavegacion = false;
                        this.lblNombreCliente.Text = string.Empty;
                        _idCliente = 0;
                    }
                }
                else
                {
                    this.txtFiltroCliente.CancelarNavegacion = false;
                    this.lblNombreCliente.Text = string.Empty;
                    _idCliente = 0;
                }
            }
        }

        /// <summary>
        /// Recomputes the footer total from the checked rows each time a check cell is clicked.
        /// </summary>
        void gridComprobantes_CeldaCheckClic(object sender, EventArgs e)
        {
            var Comprobantes = (IList<VentaNotaCredito>)this.gridComprobantes.ObtenerListaDatos();

            if (Comprobantes != null)
            {
                Comprobantes = (from VentaNotaCredito P in Comprobantes
                                where P.Seleccionado == true
                                select P).ToList();

                // Sums Total over the checked rows only; for example, checked totals of 1234.5 and
                // 100 display as "1,334.50", and with none checked the label shows "0.00".
                lblTotal.Text = Comprobantes.Sum(P => P.Total).ToString("#,##0.00");
            }
        }

        /// <summary>
        /// Row and column come from the sender array: element 0 is the 1-based row and element 1 is
        /// the column index.
        /// </summary>
        void gridComprobantes_ImagenCeldaClic(object sender, EventArgs e)
        {
            var renglon = (int)((object[])sender)[0] - 1;
            int Columna = (int)((object[])sender)[1];

            switch (Columna)
            {
                // Column 5 asks for confirmation and, on Aceptar, asks the server to unmark the
                // invoice; any other button leaves the list unchanged.
                case 5: // Delete
                    Controles.CajaAlerta.Mostrar("¿Esta seguro de Eliminar el registro? No se podrá recuperar.",
                        Controles.enumTipoAlerta.Pregunta,
                        Controles.enumTipoSecuenciaBotones.AceptarCancelar, (s, a) =>
                        {
                            if (((enumTipoBotonAlerta)s).Equals(enumTipoBotonAlerta.Aceptar))
                            {
                                // enviamos la actualizacion al servidor
                                DesmarcarFacturaParaNotaCredito(renglon);
                            }
                        }
                    );
                    break;
                // Column 6 opens the history report for the clicked row's document.
                case 6:
                    var Comprobantes = (IList<VentaNotaCredito>)this.gridComprobantes.ObtenerListaDatos();

                    var comprobanteActual = Comprobantes[renglon];

                    // Builds a filter matching the row's series and folio, either as the document
                    // itself or as the document it affects; for Serie "A" and Folio 15 it compares
                    // docuSerie/docuNumero and docuAfectaSerie/docuAfectaNumero against "A" and
                    // 15.
                    VerHistorico("(det.docuSerie like '%25" + comprobanteActual.Serie + "%25' and (  det.docuNumero in (" + comprobanteActual.Folio + ") )   or  det.docuAfectaSerie like '%25" + comprobanteActual.Serie + "%25' and (  det.docuAfectaNumero in (" + comprobanteActual.Folio + ") ) )");

                    break;
            }
        }

        /// <summary>
        /// Stores report parameters on the server and then opens the report viewer, which
        /// presumably reads those stored parameters.
        /// </summary>
        private void VerHistorico(string hql)
        {

            // Positional parameter array: empty movement, today's date as yyyyMMdd, the filter,
            // empty folio, and three "false" flags; the order must match what the server expects.
            string[] parametros = new string[] {
                "", //Movimiento
                DateTime.Today.ToString("yyyyMMdd"),
                hql, //HQL                 
                "", //Folio
                "false", //En Cuenta,
                "false", //Tipo,
                "false"  //Nota,
            };

            // A second click while a request is pending does nothing, so only one set of
            // parameters is stored and one viewer opens.
            if (!_imprimiendo)
            {
                _imprimiendo = true;
                busy_asignacionPresupuesto.IsBusy = true;

                new AjaxRequest()
                {
                    Uri = "CuentasPorCobrar/GuardarParametrosHistoricoComprobantes",
                    Params = new Dictionary<string, object>() {                        
                        {"parametros", parametros}
                    },
                    AjaxResponse = (s, a) =>
                    {
                        busy_asignacionPresupuesto.IsBusy = false;
                        // The viewer is opened only after the parameters are saved, so it does not
                        // start before they exist.
                        Tools.AbrirVisualizadorReporte(true);

                        _imprimiendo = false;
                    }
                }.Request();
            }
        }

        /// <summary>
        /// Runs once the page's form data is ready: it clears the busy state and applies the
        /// connection's company and today's date to both date fields.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            busy_asignacionPresupuesto.IsBusy = false;
            this.cboEmpresas.SelectedId = this.Principal._datosConexion.idEmpresa;
            this.cfFechaDesde.Fecha = this.cfFechaHasta.Fecha = DateTime.Today;

            // With more than one company, branches are reloaded for the preselected company and
            // the connection's branch is selected before focus moves to the client box; otherwise
            // focus goes to the company combo.
            if (this.cboEmpresas.ItemsSource.Count > 1)
            {
                this.cboSucursales.Recargar("entidad.Empresa.Id = " + this.cboEmpresas.SelectedId, (s, a) =>
                {
                    this.cboSucursales.SelectedId = Principal._datosConexion.idSucursal;
                    this.txtFiltroCliente.Foco(1);
                }, callbackAdicional: "0");
            }
            else
            {
                this.cboEmpresas.Foco(1);
            }
        }

        /// <summary>
        /// Changing company reloads the branch combo restricted to that company's id and then
        /// focuses it, so the branch always belongs to the selected company.
        /// </summary>
        void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            this.cboSucursales.Recargar("entidad.Empresa.Id = " + this.cboEmpresas.SelectedId,
                (s, a) => { this.cboSucursales.Foco(200); },
                callbackAdicional: "0");
        }

        /// <summary>
        /// Sends the row's invoice id to the server to unmark it, then re-runs the query so the
        /// removed row disappears from the grid.
        /// </summary>
        private void DesmarcarFacturaParaNotaCredito(int renglon)
        {
            busy_asignacionPresupuesto.IsBusy = true;
            var Comprobantes = (IList<VentaNotaCredito>)this.gridComprobantes.ObtenerListaDatos();

            long idVenta = Comprobantes[renglon].Id;

            new AjaxRequest()
            {
                Uri = "Ventas/DesmarcarFacturaParaNotaCredito",
                Params = new Dictionary<string, object>()
                {                    
                    {"idVenta", idVenta}
                },
                AjaxResponse = (s, a) =>
                {
                    busy_asignacionPresupuesto.IsBusy = false;
                    ObtenerFacturasParaNotasDeCredito();
                }
            }.Request();
        }

        /// <summary>
        /// Validates company, branch, start date and end date in that order; the first missing
        /// value shows a warning, focuses that control and sends no request.
        /// </summary>
        private void ObtenerFacturasParaNotasDeCredito()
        {
            if (this.cboEmpresas.SelectedId == 0)
            {
                Controles.CajaAlerta.Mostrar("Debe de indicar una Empresa.",
                        Controles.enumTipoAlerta.Advertencia,
                        Controles.enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                        {
                            this.cboEmpresas.Foco(1);
                        }
                    );
            }
            else if (this.cboSucursales.SelectedId == 0)
            {
                Controles.CajaAlerta.Mostrar("Debe de indicar una Sucursal.",
                        Controles.enumTipoAlerta.Advertencia,
                        Controles.enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                        {
                            this.cboSucursales.Foco(1);
                        }
                    );
            }
            else if (string.IsNullOrEmpty(this.cfFechaDesde.Text))
            {
                Controles.CajaAlerta.Mostrar("Debe de indicar la Fecha Inicio.",
                        Controles.enumTipoAlerta.Advertencia,
                        Controles.enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                        {
                            this.cfFechaDesde.Foco(1);
                        }
                    );
            }
            else if (string.IsNullOrEmpty(this.cfFechaHasta.Text))
            {
                Controles.CajaAlerta.Mostrar("Debe de indicar la Fecha Fin.",
                        Controles.enumTipoAlerta.Advertencia,
                        Controles.enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                        {
                            this.cfFechaHasta.Foco(1);
                        }
                    );
            }
            else
            {
                // All filters are sent as they stand, including the date text and _idCliente,
                // which may be 0.
                busy_asignacionPresupuesto.IsBusy = true;
                new AjaxRequest()
                {
                    Uri = "Ventas/ObtenerNotasCreditoAutomaticas",
                    Params = new Dictionary<string, object>()
                    {
                        {"idEmpresa", this.cboEmpresas.SelectedId},
                        {"idSucursal", this.cboSucursales.SelectedId},
                        {"fechaInicio", this.cfFechaDesde.Text},
                        {"fechaFin", this.cfFechaHasta.Text},
                        {"idCliente", this._idCliente}
                    },
                    AjaxResponse = (s, a) =>
                    {
                        // The total is reset because the grid is about to be replaced, so any sum
                        // from the previous list no longer matches the displayed rows.
                        lblTotal.Text = "0.00";

                        this.busy_asignacionPresupuesto.IsBusy = false;
                        // An empty response binds an empty list, so the grid is cleared instead of
                        // keeping the previous results.
                        if (!string.IsNullOrEmpty(a.Result))
                        {
                            var Factarura = (ListaVentaNotaCredito)JsonManager.ConvertJsonToObject(
                                typeof(ListaVentaNotaCredito), a.Result);

                            gridComprobantes.FuenteDatos = Factarura;

                        }
                        else
                        {
                            gridComprobantes.FuenteDatos = new ListaVentaNotaCredito();
                        }
                    }
                }.Request();
            }
        }

        /// <summary>
        /// Collects the checked rows, posts them as JSON together with company and branch, and
        /// reloads the list when the server replies.
        /// </summary>
        private void AutorizarNotasCredito()
        {
            var Comprobantes = (IList<VentaNotaCredito>)this.gridComprobantes.ObtenerListaDatos();

            if (Comprobantes != null)
            {
                // Only rows with Seleccionado set are sent; unchecked rows stay out of the
                // authorization.
                Comprobantes = (from VentaNotaCredito P in Comprobantes
                                where P.Seleccionado == true
                                select P).ToList();

                if (Comprobantes != null)
                {
                    // Every path that has nothing to send shows the same warning and returns focus
                    // to the grid.
                    if (Comprobantes.Count > 0)
                    {
                        busy_asignacionPresupuesto.IsBusy = true;
                        var jsonFacturas = JsonManager.ConvertObjectToJSON(Comprobantes);

                        new AjaxRequest()
                        {
                            Uri = "Ventas/AutorizarNotasDeCreditoFacturas",
                            Params = new Dictionary<string, object>()
                            {                    
                                {"idEmpresa", this.cboEmpresas.SelectedId},
                                {"idSucursal", this.cboSucursales.SelectedId},
                                {"facturas", jsonFacturas}
                            },
                            AjaxResponse = (s, a) =>
                            {
                                busy_asignacionPresupuesto.IsBusy = false;
                                // Reloading after authorization refreshes the grid with the
                                // server's current list and resets the total.
                                ObtenerFacturasParaNotasDeCredito();
                            }
                        }.Request();
                    }
                    else
                    {
                        Controles.CajaAlerta.Mostrar("Por lo menos debe de seleccionar una Factura para autorizar.",
                                Controles.enumTipoAlerta.Advertencia,
                                Controles.enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                                {
                                    this.gridComprobantes.Foco(1);
                                }
                            );
                    }
                }
                else
                {
                    Controles.CajaAlerta.Mostrar("Por lo menos debe de seleccionar una Factura para autorizar.",
                            Controles.enumTipoAlerta.Advertencia,
                            Controles.enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                            {
                                this.gridComprobantes.Foco(1);
                            }
                        );
                }
            }
            else
            {
                Controles.CajaAlerta.Mostrar("Por lo menos debe de seleccionar una Factura para autorizar.",
                        Controles.enumTipoAlerta.Advertencia,
                        Controles.enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                        {
                            this.gridComprobantes.Foco(1);
                        }
                    );
            }
        }

        /// <summary>
        /// Looks up a client by key within the selected company and branch; on success it stores
        /// the id and name, otherwise it clears the box and warns.
        /// </summary>
        private void BuscarCliente(string claveCliente = "", EventHandler callback = null)
        {
            busy_asignacionPresupuesto.IsBusy = true;
            // Buscamos el Cliente
            new AjaxRequest()
            {
                Uri = "CuentasPorCobrar/ObtenerClientePorClaveEmpresaSucursalVentas",
                Params = new Dictionary<string, object>()
                {
                    {"claveCliente", claveCliente}, 
                    {"empresa", this.cboEmpresas.SelectedId},
                    {"sucursal", this.cboSucursales.SelectedId}
                },
                AjaxResponse = (s, a) =>
                {
                    // Navigation is released first so the user can move on whether or not the
                    // client was found.
                    this.txtFiltroCliente.CancelarNavegacion = false;

                    busy_asignacionPresupuesto.IsBusy = false;
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        var Cliente = (Core.Cliente)JsonManager.ConvertJsonToObject(
                            typeof(Core.Cliente), a.Result);

                        _idCliente = Cliente.Id;
                        this.lblNombreCliente.Text = Cliente.Nombre;

                        // A found client moves focus to the start date, the next filter to fill.
                        this.cfFechaDesde.Foco(1);
                    }
                    else
                    {
                        this.lblNombreCliente.Text = string.Empty;

                        Controles.CajaAlerta.Mostrar("No existe el Cliente indicado.",
                            Controles.enumTipoAlerta.Informacion, 
                            Controles.enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                            {
                                // Clearing ValorAnterior as well as Text lets the same key be
                                // typed and searched again after the alert.
                                this.txtFiltroCliente.ValorAnterior = string.Empty;
                                this.txtFiltroCliente.Text = string.Empty;
                                this.txtFiltroCliente.Foco(1);
                            }
                        );
                    }
                }
            }.Request();
        }
    }
}
