/*
 * Lets the user choose a company, branch, seller and date range, loads the invoices that qualify
 * for commission into a grid, and shows the sum of their amounts. From that grid the user can tick
 * rows, which recomputes the total of authorized rows, or send the whole list to the server for
 * authorization. Clicking an image cell either unmarks an invoice after confirmation or opens its
 * history report. All event wiring happens once, in the Loaded handler, and defaults are applied
 * when the base page's request manager reports FormComplete. Each server request turns the busy
 * indicator on and clears it in its response handler, and both authorizing and unmarking reload
 * the list afterwards.
 */
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace SuperADMINISTRADOR.UI.Ventas.OtrasComisiones
{
    public partial class ResumendeComisiones : PaginaBase
    {
        #region AtributosMiembros

        /// <summary>
        /// Looks up the nearest PaginaBase ancestor through AdministradorPersistencia.ObtenerPadre
        /// on every access, with no caching. The `as` cast yields null if the object found is not a
        /// PaginaBase.
        /// </summary>
        private PaginaBase Pbase
        {
            get
            {
                return AdministradorPersistencia.ObtenerPadre(typeof (PaginaBase), this, "") as PaginaBase;
            }
        }

        /// <summary>
        /// Uses a direct cast, so it throws InvalidCastException rather than returning null when
        /// the ancestor found is not a Principal. It is used to open other screens and to read the
        /// connection's default company and branch ids.
        /// </summary>
        private Principal Principal
        {
            get
            {
                return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this, "");
            }
        }

        /// <summary>
        /// Set on the first Loaded event so the handlers below are attached only once. Loaded can
        /// fire again if the page re-enters the visual tree, and without this guard every later
        /// click would run its handler several times.
        /// </summary>
        private bool _cargo;
        private int _idVendedor;
        /// <summary>
        /// True while a history report request is in flight, so repeated clicks on the history
        /// column send no duplicate requests. Only the response handler in VerHistorico clears it.
        /// </summary>
        private bool _imprimiendo = false;
        #endregion

        /// <summary>
        /// The principal argument is not stored; the Principal property resolves it from the visual
        /// tree instead. That lookup and Pbase only work after the page has been placed under its
        /// parents, which is why setup waits for Loaded.
        /// </summary>
        public ResumendeComisiones(Principal principal)
        {
            InitializeComponent();
            this.Loaded += ResumendeComisiones_Loaded;
        }

        void ResumendeComisiones_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargo)
            {
                _cargo = true;
                // Stays busy until RequestManager_FormComplete clears it.
                busy_asignacionPresupuesto.IsBusy = true;
                // The grid's item and list types set here are the ones the handlers below cast
                // ObtenerListaDatos to.
                gridComprobantes.TipoEntidadCaptura = typeof(FacturasAutorizadasParaComision);
                gridComprobantes.TipoEntidadCapturaLista = typeof(ListaFacturasAutorizadasParaComision);

                Pbase.AyudaPagina = "Ayuda02-11-1Ventas-AutorizacionFacturasComision.htm";
                // When the base page finishes its form requests, the default company, dates and
                // branch are filled in.
                Pbase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                cboEmpresas.ElementoSeleccionado += cboEmpresas_ElementoSeleccionado;
                btnAceptar.Boton_Click += (s, a) => ObtenerRelaciondeFacturasParaAutorizar();
                cboEmpresas.Hipervinculo_onClick += (s, a) => { Principal.AbrirPantalla("Empresas"); };
                cboSucursales.Hipervinculo_onClick += (s, a) => { Principal.AbrirPantalla("Sucursales"); };
                // Hides the base page's button bar and clears its record counter, since this
                // screen uses its own buttons.
                Pbase.ObtenerBarraBotones().Visibility = Visibility.Collapsed;
                Pbase.Titulo = "Generación de Comisiones y Resumen";
                Pbase.CajaTotalRegistros.Text = "";
                Pbase.btnImprimir_onClick += (s, a) => { new PopupImpresionAutorizacionNotaCredito(null, null).Show(); };
                btnAutorizar.Boton_Click += (s, a) => AutorizarFacturasenBaseaDescuento();
                btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);

                // Ticking a row's check cell recomputes the total shown in lblTotalComisiones.
                gridComprobantes.CeldaCheckClic += new EventHandler(gridComprobantes_CeldaCheckClic);
                gridComprobantes.HipervinculoCeldaClic += (s, a) => { var renglon = (int)((object[])s)[0]; var lista = (ListaFacturasAutorizadasParaComision)gridComprobantes.ObtenerListaDatos(); };
                gridComprobantes.ImagenCeldaClic += new EventHandler(gridComprobantes_ImagenCeldaClic);
            }
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            ObtenerRelaciondeFacturasParaAutorizar();
        }

        

        private void txtFiltroCliente_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            
        }

        /// <summary>
        /// Sums Importe only for rows whose Autorizado is true. For example, rows of 100.00
        /// (ticked), 50.50 (unticked) and 25.00 (ticked) give "125.00", and 1234.5 would show as
        /// "1,234.50". If the grid returns no list, the label keeps its last value.
        /// </summary>
        private void gridComprobantes_CeldaCheckClic(object sender, EventArgs e)
        {
            var lista = (IList<FacturasAutorizadasParaComision>)gridComprobantes.ObtenerListaDatos();
            if (lista != null)
            {
                lista = lista.Where(P => P.Autorizado == true).Cast<FacturasAutorizadasParaComision>().ToList();
                lblTotalComisiones.Text = lista.Sum(P => P.Importe).ToString("#,##0.00");
            }
        }

        /// <summary>
        /// The grid passes an object array of row and column as the sender. The row is one-based,
        /// so 1 is subtracted to index the list: row 3 becomes index 2. Column 5 unmarks the
        /// invoice and column 6 opens its history.
        /// </summary>
        private void gridComprobantes_ImagenCeldaClic(object sender, EventArgs e)
        {
            int renglon = ((int)(((object[])sender)[0])) - 1;
            int columna = (int)((object[])sender)[1];

            if (columna == 5)
            {
                //segun el renglon indicado elijo el comprobante que me hicieron clic en 
                string mensaje = "¿Esta seguro de Eliminar el registro? No se podrá recuperar.";
                enumTipoSecuenciaBotones secuencia = enumTipoSecuenciaBotones.NO_SI;
                // Only the SI answer runs the unmark; the captured zero-based renglon picks the
                // row.
                CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Aviso, secuencia, (s, a) => { if (s.Equals(enumTipoBotonAlerta.SI)) { DesmarcarFacturaParaNotaCredito(renglon); } });
            }
            else if (columna == 6)
            {
               var lista = (IList<FacturasAutorizadasParaComision>)gridComprobantes.ObtenerListaDatos();
               FacturasAutorizadasParaComision FacturasAutorizadasParaComision = lista[renglon];
               // Builds a filter that matches detail lines whose series contains this invoice's
               // Serie and whose number equals its Folio, or lines whose affected series and
               // number match those values. For Serie "A" and Folio 15, it finds lines of document
               // A 15 and lines that affect A 15. Folio is inserted as is inside the in(...) list.
               VerHistorico("(det.docuSerie like '%25" + FacturasAutorizadasParaComision.Serie + "%25' and (  det.docuNumero in (" + FacturasAutorizadasParaComision.Folio + ") )   or  det.docuAfectaSerie like '%25" + FacturasAutorizadasParaComision.Serie + "%25' and (  det.docuAfectaNumero in (" + FacturasAutorizadasParaComision.Folio + ") ) )");
            }
        }

        /// <summary>
        /// Sends seven string parameters: the second is today's date as year, month and day digits,
        /// and the third is the filter text. It saves them through
        /// CuentasPorCobrar/GuardarParametrosHistoricoComprobantes and opens the report viewer only
        /// after that save responds.
        /// </summary>
        private void VerHistorico(String hql)
        {
            string[] parametros = new string[] {
				"",
				DateTime.Today.ToString("yyyyMMdd"),hql,
				"",
				"false",
				"false",
				"false"
			};
            // While a previous request is pending, the click is ignored without any message.
            if (!_imprimiendo)
            {
                _imprimiendo = true;
                busy_asignacionPresupuesto.IsBusy = true;
                new AjaxRequest
                {
                    Uri = "CuentasPorCobrar/GuardarParametrosHistoricoComprobantes",
                    Params = new Dictionary<string, Object> { { "parametros", parametros } },
                    AjaxResponse = ((s, a) => 
                    {
                        busy_asignacionPresupuesto.IsBusy = false;
                        Tools.AbrirVisualizadorReporte(true);
                        _imprimiendo = false;
                    })
                }.Request();
            }
        }

        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            busy_asignacionPresupuesto.IsBusy = false;

            // The company comes from the connection data, and both date pickers start at today.
            cboEmpresas.SelectedId = Principal._datosConexion.idEmpresa;
            cfFechaDesde.Fecha = cfFechaHasta.Fecha = DateTime.Today;
            // If there is exactly one company, branches are reloaded for it, and the connection's
            // branch is selected inside the reload callback, because that item exists only once
            // the reload finishes. With more than one company, focus moves to the company box so
            // the user picks one.
            if (cboEmpresas.ItemsSource.Count == 1)
            {
                cboSucursales.Recargar("entidad.Empresa.Id = " + cboEmpresas.SelectedId, (s, a) => { cboSucursales.SelectedId = Principal._datosConexion.idSucursal; }, null, "0");
            }
            else
                {
                    cboEmpresas.Foco();
                }
        }
        
        /// <summary>
        /// Changing the company reloads the branch list, filtered by the new company id, and then
        /// focuses the branch box.
        /// </summary>
        private void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            cboSucursales.Recargar("entidad.Empresa.Id = " + cboEmpresas.SelectedId, (s, a) => { cboSucursales.Foco(200); }, null);
            
        } 

        /// <summary>
        /// Takes the zero-based row from the confirmation, sends that row's Id to
        /// Ventas/DesmarcarFacturaParaNotaCredito, and then reloads the list so the grid matches
        /// the server. The reload sets the busy indicator again right after it is cleared here.
        /// </summary>
        private void DesmarcarFacturaParaNotaCredito(int renglon)
        {
            busy_asignacionPresupuesto.IsBusy = true;
            var lista = (IList<FacturasAutorizadasParaComision>)gridComprobantes.ObtenerListaDatos();
            long idVenta = lista[renglon].Id;
            new AjaxRequest
            {
                Uri = "Ventas/DesmarcarFacturaParaNotaCredito",
                Params = new Dictionary<string, Object> { { "idVenta", idVenta } },
                AjaxResponse = ((s, a) =>
                {
                    busy_asignacionPresupuesto.IsBusy = false;
                    ObtenerRelaciondeFacturasParaAutorizar();
                })
            }.Request();
        }

        /// <summary>
        /// Checks company, branch, seller, start date and end date in that order, treating a
        /// selected id of 0 as no selection. The first one missing shows a message and focuses its
        /// field. The request goes out only when all five are present, with dates sent as yyyyMMdd.
        /// </summary>
        private void ObtenerRelaciondeFacturasParaAutorizar()
        {
            if (cboEmpresas.SelectedId == 0)
            {
                string mensaje = "Debe de indicar una Empresa.";
                enumTipoSecuenciaBotones secuencia = enumTipoSecuenciaBotones.ACEPTAR_SI_NO_CANCELAR;
                CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Información, secuencia, (s, a) => { cboEmpresas.Foco(); });
            }
            else if (cboSucursales.SelectedId == 0)
            {
                string mensaje = "Debe de indicar una Sucursal.";
                enumTipoSecuenciaBotones secuencia = enumTipoSecuenciaBotones.ACEPTAR_SI_NO_CANCELAR;
                CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Información, secuencia, (s, a) => { cboSucursales.Foco(); });
            }
            else if (cboVendedor.SelectedId == 0)
            {
                string mensaje = "Debe de indicar un Vendedor.";
                enumTipoSecuenciaBotones secuencia = enumTipoSecuenciaBotones.ACEPTAR_SI_NO_CANCELAR;
                CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Información, secuencia, (s, a) => { cboVendedor.Foco(); });
            }
            else if (string.IsNullOrEmpty(cfFechaDesde.Text))
            {
                string mensaje = "Debe de indicar la Fecha Inicio.";
                enumTipoSecuenciaBotones secuencia = enumTipoSecuenciaBotones.ACEPTAR_SI_NO_CANCELAR;
                CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Información, secuencia, (s, a) => { cfFechaDesde.Foco(); });
            }
            else if (string.IsNullOrEmpty(cfFechaHasta.Text))
            {
                string mensaje = "Debe de indicar la Fecha Fin.";
                enumTipoSecuenciaBotones secuencia = enumTipoSecuenciaBotones.ACEPTAR_SI_NO_CANCELAR;
                CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Información, secuencia, (s, a) => { cfFechaHasta.Foco(); });
            }
            else
            {
                busy_asignacionPresupuesto.IsBusy = true;
                new AjaxRequest
                {
                    Uri = "Ventas/ObtenerRelaciondeFacturasParaAutorizar",
                    Params = new Dictionary<string, Object> { 
                        { "idEmpresa", cboEmpresas.SelectedId },
                        { "idSucursal", cboSucursales.SelectedId },
                        { "fechaInicio", cfFechaDesde.Fecha.Value.ToString("yyyyMMdd") },
                        { "fechaFin", cfFechaHasta.Fecha.Value.ToString("yyyyMMdd") },
                        { "idVendedor", cboVendedor.SelectedId } },
                    AjaxResponse = ((s, a) =>
                    {
                        // The total is reset before parsing so an old value does not stay when the
                        // server returns nothing. An empty result gives the grid an empty list
                        // instead.
                        lblTotalComisiones.Text = "0.00";
                        busy_asignacionPresupuesto.IsBusy = false;
                        if (!string.IsNullOrEmpty(a.Result))
                        {
                            var lista = (ListaFacturasAutorizadasParaComision)JsonManager.ConvertJsonToObject(typeof(ListaFacturasAutorizadasParaComision), a.Result);
                            gridComprobantes.FuenteDatos = lista;
                            if (lista.Count > 0)
                            {
                                // Unlike the check handler, this sums every returned row whether
                                // or not it is authorized. For example, 1234567.8 shows as
                                // "1,234,567.80".
                                lblTotalComisiones.Text = lista.Sum(p => p.Importe).ToString("#,###,##0.00");
                            }
                            
                        }
                        else
                        {
                            gridComprobantes.FuenteDatos = new ListaFacturasAutorizadasParaComision();
                        }
                    })
                }.Request();
            }

        }

        /// <summary>
        /// Serializes the whole grid list to JSON, with each row's Autorizado flag, and posts it
        /// with the company and branch. After the response, the list is reloaded. An empty or
        /// missing list only shows a message and moves focus back to the grid.
        /// </summary>
        private void AutorizarFacturasenBaseaDescuento()
        {
                var lista = (IList<FacturasAutorizadasParaComision>)gridComprobantes.ObtenerListaDatos();
                if (lista != null)
                {
                    if (lista != null)
                    {
                        if (lista.Count > 0)
                        {
                            busy_asignacionPresupuesto.IsBusy = true;
                            string facturas = JsonManager.ConvertObjectToJSON(lista);
                            new AjaxRequest
                            {
                                Uri = "Ventas/AutorizarFacturasenBaseaDescuento",
                                Params = new Dictionary<string, Object> 
                                { {"idEmpresa",cboEmpresas.SelectedId},
                                  {"idSucursal",cboSucursales.SelectedId},
                                  {"facturas",facturas}
                                },
                                AjaxResponse = ((s, a) =>
                                {
                                    busy_asignacionPresupuesto.IsBusy = false;
                                    ObtenerRelaciondeFacturasParaAutorizar();
                                })
                            }.Request();
                        }
                        else
                        {
                            string mensaje = "Por lo menos debe de seleccionar una Factura para autorizar.";
                            enumTipoSecuenciaBotones secuencia = enumTipoSecuenciaBotones.ACEPTAR_SI_NO_CANCELAR;
                            CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Información, secuencia, (s, a) => { gridComprobantes.Foco(); });
                        }
                    }
                    else
                    {
                        string mensaje = "Por lo menos debe de seleccionar una Factura para autorizar.";
                        enumTipoSecuenciaBotones secuencia = enumTipoSecuenciaBotones.ACEPTAR_SI_NO_CANCELAR;
                        CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Información, secuencia, (s, a) => { gridComprobantes.Foco(); });
                    }
                }
                else
                {
                    string mensaje = "Por lo menos debe de seleccionar una Factura para autorizar.";
                    enumTipoSecuenciaBotones secuencia = enumTipoSecuenciaBotones.ACEPTAR_SI_NO_CANCELAR;
                    CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Información, secuencia, (s, a) => { gridComprobantes.Foco(); });
                }
        }

        
        /// <summary>
        /// Posts the client key with the selected company and branch to the server. The response
        /// handler only clears the busy indicator.
        /// </summary>
        private void BuscarCliente(string claveCliente = "", EventHandler callback = null)
        {
            busy_asignacionPresupuesto.IsBusy = true;
            new AjaxRequest
            {
                Uri = "CuentasPorCobrar/ObtenerClientePorClaveEmpresaSucursalVentas",
                Params = new Dictionary<string, Object> { { "claveCliente", claveCliente },
                                                          { "empresa", cboEmpresas.SelectedId },
                                                          { "sucursal", cboSucursales.SelectedId } },
                AjaxResponse = ((s, a) =>
                {
                    busy_asignacionPresupuesto.IsBusy = false;
                })
            }.Request();
        } 

        private void gridComprobantes_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }
}
