/*
 * Lets a user pick a company, branch and client, loads that client's pending receivable documents
 * into a paged grid, and moves the checked rows to the account chosen in cboCuentaDestino. The
 * constructor wires control events, the first Loaded pass does one-time setup, and the host form's
 * completion selects the connection's company and reloads its branches. Choosing a branch or
 * client starts a chain of asynchronous AjaxRequest calls: client lookup, then general balance,
 * then pending documents. Each result is applied only inside its response delegate. The busy
 * indicator is raised at the start of that chain and lowered where it ends or fails. _cliente, the
 * grid's list and the catalog-sharing ids are shared across these steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Base.Security;
using System.Windows.Browser;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Servicios;


namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class CambioCuentaCXC : PaginaBase
    {
        /// <summary>
        /// Client whose documents are shown, set by the F2 search or by BuscarCliente and null when
        /// the filter is empty or the key is not found; AplicarCambioCuenta, ObtenerSaldoCliente
        /// and ObtenerComprobantesPendientes read its Id, so they must only run once a client is
        /// loaded.
        /// </summary>
        private Cliente _cliente;
        /// <summary>
        /// Company and branch ids returned by VerificarComparteCatalogos for the selected branch;
        /// when both are zero BuscarVendedor filters vendors by the combos, otherwise by these ids.
        /// </summary>
        private int _idEmpresaObtieneCatalogo = 0;
        private int _idSucursalObtieneCatalogo = 0;

        /// <summary>
        /// Guards the one-time setup in CambioCuentaCXC_Loaded, since Loaded can fire again when
        /// the page re-enters the visual tree.
        /// </summary>
        private bool _cargo = false;
        /// <summary>
        /// Page of pending documents last received from the server, also assigned as the grid's
        /// data source.
        /// </summary>
        private ListaFacturaPorPagar _listaFacturas;

        /// <summary>
        /// Stays true until the first branch reload finishes; that first reload selects the
        /// connection's branch instead of auto-selecting or clearing the combo.
        /// </summary>
        private bool cargandoPantalla = true;

        /// <summary>
        /// Nearest PaginaBase ancestor, looked up on every access through
        /// AdministradorPersistencia.ObtenerPadre, so it is only usable once the control is in the
        /// tree; supplies help page, request manager, button bar and record counter.
        /// </summary>
        private PaginaBase Pbase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); }
        }

        /// <summary>
        /// Nearest Principal ancestor, looked up on every access; supplies connection data, user
        /// permissions and AbrirPantalla for the hyperlink labels.
        /// </summary>
        private Principal Principal
        {
            get { return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this, ""); }
        }

        /// <summary>
        /// Host page's button bar; it is hidden on first load, and saving goes through btnGuardar
        /// instead.
        /// </summary>
        public BarraBotones Barra
        {
            get { return Pbase.ObtenerBarraBotones(); }
        }


        public CambioCuentaCXC()
        {
            InitializeComponent();
            Loaded += CambioCuentaCXC_Loaded;
            // The grid builds rows as FacturaPorPagar inside a ListaFacturaPorPagar, and the key,
            // edit and save handlers cast its data to that list type, so these two settings must
            // match those casts.
            gridComprobantes.TipoEntidadCaptura = typeof(FacturaPorPagar);
            gridComprobantes.TipoEntidadCapturaLista = typeof(ListaFacturaPorPagar);
            gridComprobantes.AntesDibujarCelda += new EventHandler(gridComprobantes_AntesDibujarCelda);

            //Cancelar Evento
            btnGuardar.MouseLeftButtonDown += (s, a) => a.Handled = true;
            // The save runs on button release, after the press was marked handled above.
            btnGuardar.MouseLeftButtonUp += (s, a) => AplicarCambioCuenta();

            cboEmpresas.Hipervinculo_onClick += (s, a) => Principal.AbrirPantalla("Empresas");
            cboSucursales.Hipervinculo_onClick += (s, a) => Principal.AbrirPantalla("Sucursales");

            // A branch choice reloads the client for the new branch and refreshes the
            // catalog-sharing ids that BuscarVendedor filters by; both requests are in flight at
            // once.
            cboSucursales.ElementoSeleccionado += (s, a) =>
            {
                BuscarCliente();
                VerificarComparteCatalogos();
            };

            cboCuenta.Hipervinculo_onClick += (s, a) => Principal.AbrirPantalla("Cuentas de Cuentas por Cobrar");

            // Toggling consolidated re-runs the lookup so the balance and document requests are
            // reissued with branch id 0 instead of the selected branch.
            chkConsolidado.Click += delegate
            {
                BuscarCliente();
            };

            // chkTodos also changes the balance request: when checked, ObtenerSaldoCliente sends
            // company and branch 0.
            chkTodos.Click += delegate
            {
                SeleccionarDetalle(chkTodos.IsChecked);
            };

            gridComprobantes.GridKeydown += new EventHandler(gridComprobantes_GridKeydown);

            txtFiltroCliente.Hipervinculo_onClick += (s, a) => Principal.AbrirPantalla("Clientes/Deudores");
            lblVendedor.Hipervinculo_onClick += BuscarVendedor;

            //KeyDown busqueda de Cliente
            txtFiltroCliente.CajaTexto_KeyDown += (s, a) =>
            {
                // F2 opens the generic client search with an empty filter; only the conElementos
                // callback, which receives the chosen Cliente as sender, loads data, and the other
                // callback passed is empty.
                if (a.Key == Key.F2)
                {
                    var filtro = "";
                    EventHandler unSoloClie = delegate { };
                    EventHandler conElementos = (ss, aa) =>
                    {
                        // Resetting the check-all box and assigning the client starts the balance
                        // and document loads.
                        _cliente = (SuperADMINISTRADOR.UI.Core.Cliente)ss;
                        LimpiarDatosAbono(true);
                        AsignarDatosCliente();
                    };

                    ServiciosCliente.BusquedaGenericaSQL(conElementos, filtro, unSoloClie);
                }
            };

            // Changing page reloads documents for the current client using the paginator's Inicio
            // and page size.
            paginadorFacturas.BusquedaClic += new EventHandler(paginadorFacturas_BusquedaClic);
        }

        #region EVENTOS

        void paginadorFacturas_BusquedaClic(object sender, EventArgs e)
        {
            ObtenerComprobantesPendientes();
        }

        /// <summary>
        /// Runs on every Loaded, but only the first pass registers the handlers below and hides the
        /// bar, so they are never attached twice.
        /// </summary>
        void CambioCuentaCXC_Loaded(object sender, RoutedEventArgs e)
        {
            #region Carga 1a vez
            if (!_cargo)
            {
                Pbase.AyudaPagina = "Ayuda03-28CuentasPorCobrar-CambioCuenta.htm";
                // FormComplete drives the initial company and branch selection in
                // RequestManager_FormComplete.
                Pbase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                gridComprobantes.CeldaCheckClic += new EventHandler(gridComprobantes_CeldaCheckClic);

                Barra.Visibility = Visibility.Collapsed;
                // A company change reloads branches; with cargandoPantalla already false this
                // auto-selects a lone branch or clears the combo.
                cboEmpresas.ElementoSeleccionado += (s, a) => RecargarSucursal();
                // Moving forward out of the client filter runs the lookup by the typed key.
                txtFiltroCliente.OnControlAdelante += (s, a) => BuscarCliente();
                _cargo = true;

                Pbase.CajaTotalRegistros.Text = "";
            }
            #endregion
        }

        /// <summary>
        /// The grid passes an object array as sender: index 3 is the cell's TextBlock and index 4
        /// its row item; rows with PendienteAplicar are drawn red, the rest black.
        /// </summary>
        void gridComprobantes_AntesDibujarCelda(object sender, EventArgs e)
        {
            object[] datos = (object[])sender;

            TextBlock textoControl = (TextBlock)datos[3];
            FacturaPorPagar item = (FacturaPorPagar)datos[4];

            textoControl.Foreground = new SolidColorBrush((item.PendienteAplicar ? Colors.Red : Colors.Black));
        }

        /// <summary>
        /// Opens the credit note correction popup for the connection's company and branch, not for
        /// the combos' current selection.
        /// </summary>
        private void lblModificarNotaCredito_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PopupCorreccionNotaCredito popupModificarNC = new PopupCorreccionNotaCredito(Principal._datosConexion.idEmpresa, Principal._datosConexion.idSucursal);
            popupModificarNC.Show();
        }

        /// <summary>
        /// sender is the pressed Key. Space toggles the check box named chk_{row}_0 of the selected
        /// row and copies its state to the row item; IndiceSeleccionado is one-based here, so row 3
        /// maps to list index 2.
        /// </summary>
        void gridComprobantes_GridKeydown(object sender, EventArgs e)
        {
            if (((Key)sender).Equals(Key.Space))
            {
                CajaCheck chk = (CajaCheck)this.gridComprobantes.FindName(string.Format("chk_{0}_0", gridComprobantes.IndiceSeleccionado.ToString()));
                if (chk != null)
                {
                    chk.IsChecked = !chk.IsChecked;
                    ((ListaFacturaPorPagar)gridComprobantes.FuenteDatos)[gridComprobantes.IndiceSeleccionado - 1].Seleccionado = chk.IsChecked;
                }
            }
        }

        /// <summary>
        /// sender is an object array whose first element is the clicked row number.
        /// </summary>
        void gridComprobantes_CeldaCheckClic(object sender, EventArgs e)
        {
            int renglon = (int)((object[])sender)[0];
        }

        /// <summary>
        /// Selects the connection's company and reloads its branches; cargandoPantalla is still
        /// true, so that reload selects the connection's branch.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // inicializar la sucursal
            cboEmpresas.SelectedId = Principal._datosConexion.idEmpresa;
            RecargarSucursal(true);
        }

        #endregion

        #region EVENTOS AUXILIARES

        /// <summary>
        /// Fetches one payment movement by id and hands the deserialized MovimientoPago to cb as
        /// sender.
        /// </summary>
        private void ObtenerDetalle(long idPago, EventHandler cb)
        {
            new AjaxRequest()
            {
                Uri = "CuentasPorCobrar/BuscarMovimientoPagoPorId",
                Params = new Dictionary<string, object>() { { "id", idPago } },
                AjaxResponse = delegate (object s, UploadStringCompletedEventArgs a)
                {
                    MovimientoPago resultado = (MovimientoPago)JsonManager.ConvertJsonToObject(typeof(MovimientoPago), a.Result);
                    cb(resultado, new EventArgs());
                }
            }.Request();
        }

        #endregion

        #region EVENTOS BARRA HERRAMIENTAS

        /// <summary>
        /// Nothing is sent unless a destination account is chosen. Builds one MovimientoPago from
        /// the combos and _cliente with a detail for each checked row, posts it with the
        /// destination id, then reloads pending documents and shows the success notice.
        /// </summary>
        private void AplicarCambioCuenta()
        {
            if (cboCuentaDestino.SelectedId != 0)
            {
                // ObtenerListaDatos returns the grid rows with the Seleccionado flags set by
                // clicks, Space and cell edits.
                ListaFacturaPorPagar lista = gridComprobantes.ObtenerListaDatos();
                MovimientoPago mp = new MovimientoPago();
                mp.Empresa = new EmpresaDTO() { Id = cboEmpresas.SelectedId };
                mp.Sucursal = new SucursalDTO() { Id = cboSucursales.SelectedId };
                mp.Cuenta = new CuentaDeCuentaPorCobrar() { Id = cboCuenta.SelectedId };

                // Only Id, Nombre and Clave of the client go to the server.
                mp.Cliente = new Cliente() { Id = _cliente.Id, Nombre = _cliente.Nombre, Clave = _cliente.Clave };

                mp.Detalle = new ListaMovimientoPagoDetalle();

                foreach (var item in lista)
                {
                    // Each checked row keeps its figures; Saldo is the balance after the captured
                    // Abono, e.g. Saldo 1,000 with Abono 250 sends Saldo 750 and SaldoAntesAbono
                    // 1,000, and a vendor with Id 0 is sent as null.
                    if (item.Seleccionado)
                    {
                        mp.Detalle.Add(new MovimientoPagoDetalle()
                        {
                            Empresa = new EmpresaDTO() { Id = item.Empresa.Id },
                            Sucursal = new SucursalDTO() { Id = item.Sucursal.Id },
                            Abono = item.Abono,
                            Saldo = item.Saldo - item.Abono,
                            SaldoAntesAbono = item.Saldo,
                            Importe = item.Importe,
                            Cuenta = item.Cuenta,
                            FechaEmision = item.FechaEmision,
                            FechaVence = item.FechaVence,
                            DiferenciaAjusteFaltante = item.DiferenciaAjusteFaltante,
                            Folio = item.Folio,
                            Serie = item.Serie,
                            Vendedor = (item.Vendedor.Id == 0 ? null : item.Vendedor),
                            IdVenta = item.IdVenta,
                            Moneda = item.Moneda
                        });
                    }
                }

                // Procesar datos
                new AjaxRequest()
                {
                    // The movement travels as base64-encoded JSON in strJson next to the
                    // destination account id.
                    Uri = "CuentasPorCobrar/AplicarCambioCuenta",
                    Params = new Dictionary<string, object>() {
                        { "idcuentaDestino", cboCuentaDestino.SelectedId },
                        { "strJson", EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(mp)) }
                    },
                    AjaxResponse = delegate (object s, UploadStringCompletedEventArgs a)
                    {
                        ObtenerComprobantesPendientes();
                        CajaAlerta.Mostrar("Se cambiaron Correctamente de cuenta los comprobantes seleccionados.", enumTipoAlerta.Informacion);
                    }
                }.Request();
            }
            else
            {
                // Closing the alert puts focus on the destination combo.
                CajaAlerta.Mostrar("Debe seleccionar una cuenta Destino.", enumTipoAlerta.Informacion, callback: (aa, ss) => { cboCuentaDestino.Foco(1); });
            }
        }

        /// <summary>
        /// Requires the CXC print permission. Selects the row, asks the server for the document's
        /// scheme, then requests the print file for that scheme; the busy indicator clears in the
        /// last callback.
        /// </summary>
        private void ImprimirComprobante(int renglon)
        {
            if (!Principal.PermisosUsuario.PermiteImprimirComprobantesCXC)
            {
                CajaAlerta.Mostrar("No tiene permiso para la impresión de Comprobantes, consulte al administradror del sistema.", enumTipoAlerta.Informacion);
            }
            else
            {
                this.gridComprobantes.SeleccionarRenglon(renglon, false);

                FacturaPorPagar item = (FacturaPorPagar)this.gridComprobantes.ItemSeleccionado;
                if (item != null)
                {
                    busy_captura_pagos.IsBusy = true;
                    ObtenerEsquemaComprobante(item.IdVenta, delegate (object x, EventArgs y)
                    {
                        ObtenerArchivoImpresion(int.Parse(x.ToString()), item.IdVenta, delegate (object s, EventArgs a)
                        {
                            busy_captura_pagos.IsBusy = false;
                        }
                        );
                    }
                    );
                }

            }
        }


        /// <summary>
        /// The server answers with the scheme as a plain integer string; int.Parse throws if it is
        /// not numeric, and the value reaches callback boxed as sender.
        /// </summary>
        private void ObtenerEsquemaComprobante(long idVenta, EventHandler callback)
        {
            new AjaxRequest()
            {
                Uri = "Ventas/ObtenerEsquemaComprobante",
                Params = new Dictionary<string, object>() { { "idComprobante", idVenta } },
                AjaxResponse = delegate (object s, UploadStringCompletedEventArgs a)
                {
                    // ImprimirComprobante turns the sender back into an int through ToString and
                    // int.Parse.
                    int id = int.Parse((string)a.Result);

                    callback(id, new EventArgs());
                }
            }.Request();
        }


        /// <summary>
        /// Schemes 10 and 50 call ImprimirVentaSL directly; schemes 60 and 70 first save CFD
        /// parameters and then call the fiscal print with the id that step returns.
        /// </summary>
        private void ObtenerArchivoImpresion(int esquema, long idVenta, EventHandler callback)
        {
            switch (esquema)
            {
                case 10:
                case 50:
                    {
                        new AjaxRequest()
                        {
                            Uri = "Ventas/ImprimirVentaSL",
                            Params = new Dictionary<string, object>() { { "idVenta", idVenta }, { "tipo", 0 } },
                            AjaxResponse = delegate (object s, UploadStringCompletedEventArgs a)
                            {
                                ServerResult resultado = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                                if (resultado.success == true)
                                {
                                    // The message is a path appended to the server URI with .pdf
                                    // added; the window opens at the screen's available size
                                    // through JavaScript evaluated in the host page.
                                    string unC = Tools.ServerUri() + resultado.message;
                                    decimal h = decimal.Parse(HtmlPage.Window.Eval("screen.availWidth").ToString());
                                    decimal v = decimal.Parse(HtmlPage.Window.Eval("screen.availHeight").ToString());

                                    string url = @"window.open(""" + unC + @".pdf"",""ImpresionComprobante"",""left=0,top=0,resizable=1,scrollbars=1,height=" + v + @",width=" + h + @",toolbar=0,status=no,fullscreen=0,location=0"")";
                                    HtmlPage.Window.Eval(url);
                                }
                                else
                                {
                                    CajaAlerta.Mostrar(resultado.message, enumTipoAlerta.Alerta);
                                }

                                callback(this, new EventArgs());

                            }
                        }.Request();
                    }
                    break;
                case 60:
                case 70:
                    {
                        new AjaxRequest()
                        {
                            Uri = "Ventas/GuardarParametrosCFDSL",
                            Params = new Dictionary<string, object>() { { "id", idVenta }, { "tipoBusqueda", "Emitido" } },
                            AjaxResponse = delegate (object s, UploadStringCompletedEventArgs a)
                            {
                                ServerResult resultado = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                                if (resultado.success == true)
                                {
                                    // On success the message holds the id that the fiscal print
                                    // request sends as ids.
                                    long id = long.Parse(resultado.message);

                                    new AjaxRequest()
                                    {
                                        Uri = "Fiscal/ImprimirComprobantesSL",
                                        Params = new Dictionary<string, object>() { { "ids", id }, { "tipoBusqueda", "Emitido" }, { "pantalla", "Inventario" }, { "empresa", idVenta }, { "sucursal", idVenta } },
                                        AjaxResponse = delegate (object ss, UploadStringCompletedEventArgs aa)
                                        {
                                            ServerResult res = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aa.Result);

                                            if (res.success == true)
                                            {
                                                // Only the part of the message before the first '|'
                                                // is used as the path, and no extension is added
                                                // here.
                                                string unC = Tools.ServerUri() + res.message.Split('|')[0];
                                                decimal h = decimal.Parse(HtmlPage.Window.Eval("screen.availWidth").ToString());
                                                decimal v = decimal.Parse(HtmlPage.Window.Eval("screen.availHeight").ToString());

                                                string url = @"window.open(""" + unC + @""",""ImpresionComprobante"",""left=0,top=0,resizable=1,scrollbars=1,height=" + v + @",width=" + h + @",toolbar=0,status=no,fullscreen=0,location=0"")";
                                                HtmlPage.Window.Eval(url);
                                            }
                                            else
                                            {
                                                CajaAlerta.Mostrar(res.message, enumTipoAlerta.Alerta);
                                            }

                                            callback(this, new EventArgs());
                                        }
                                    }.Request();

                                }
                                else
                                {
                                    // When the first request fails, callback is not reached, so
                                    // the busy indicator is cleared here.
                                    busy_captura_pagos.IsBusy = false;
                                    CajaAlerta.Mostrar(resultado.message, enumTipoAlerta.Alerta);
                                }
                            }
                        }.Request();
                    }
                    break;

            }

        }

        private void SeleccionarDetalle(bool seleccionar)
        {
            ListaFacturaPorPagar lista = gridComprobantes.ObtenerListaDatos();
            gridComprobantes.FuenteDatos = lista;
        }

        #endregion

        #region FORMATEO DETALLE

        private void AsignarChequeraMetodoDetalle(int numRenglon, bool esNulo = false)
        {
        }

        #endregion

        /// <summary>
        /// numRenglon is a zero-based index into the grid's data list.
        /// </summary>
        void AsignarObservacionesDetalle(int numRenglon, string observaciones)
        {
            ((ListaFacturaPorPagar)this.gridComprobantes.FuenteDatos)[numRenglon].Observacion = observaciones;
        }

        /// <summary>
        /// Column 11 holds the amount to credit and column 10 the balance, with commas stripped
        /// from the balance only. A balance of "1,200.00" with 1500 captured raises the alert and
        /// keeps editing open until it closes, then refocuses the amount; 800 marks the row as
        /// selected.
        /// </summary>
        private void gridComprobantes_FinEdicionCelda(object sender, EventArgs e)
        {
            decimal total = decimal.Parse(gridComprobantes.ObtenerControlColumna(11).Text); //Abonar
            decimal saldo = decimal.Parse(gridComprobantes.ObtenerControlColumna(10).Text.Replace(",", "")); //Saldo

            if (total > saldo)
            {
                CajaAlerta.Mostrar("El importe capturado es mayor al saldo, verifique.", enumTipoAlerta.Error, callback: (_, __) =>
                {
                    gridComprobantes.ObtenerControlColumna(11).Foco(1);
                    gridComprobantes.CancelarEdicion = false;
                });
                gridComprobantes.CancelarEdicion = true;
            }
            else
            {
                ((ListaFacturaPorPagar)this.gridComprobantes.FuenteDatos)[gridComprobantes.IndiceSeleccionado - 1].Seleccionado = true;
            }
        }

        #region EVENTOS VIRTUALES

        /// <summary>
        /// Reloads branches of the selected company. On the first load it picks the connection's
        /// branch; later it picks the only branch when exactly one exists, else clears and focuses
        /// the combo. A selected branch refreshes catalog sharing, and cboCuenta takes its first
        /// item.
        /// </summary>
        private void RecargarSucursal(bool fomrcomp = false)
        {
            cboSucursales.Recargar(string.Format("entidad.Empresa.Id={0}", cboEmpresas.SelectedId), delegate
            {
                if (!cargandoPantalla)
                {
                    if (((ListaConsultaGenerica)cboSucursales.ItemsSource).Count == 1)
                    {
                        cboSucursales.SelectedId = ((ListaConsultaGenerica)cboSucursales.ItemsSource)[0].Id;
                        VerificarComparteCatalogos();
                    }
                    else
                    {
                        cboSucursales.SelectedId = 0;
                        cboSucursales.Text = "";
                        cboSucursales.Foco(1);
                    }
                }
                else {
                    cboSucursales.SelectedId = Principal.DatosConexion.idSucursal;
                    VerificarComparteCatalogos();
                }
                // Cleared after the first reload so later company changes take the auto-select
                // path.
                cargandoPantalla = false;

                // An empty account list leaves the account selection unchanged.
                var cta = ((ListaConsultaGenerica)cboCuenta.ItemsSource).FirstOrDefault();
                if (cta != null)
                {
                    cboCuenta.SelectedId = cta.Id;
                }
            });
        }

        /// <summary>
        /// Runs only for a positive branch id. The response has the form company|branch, and both
        /// parts are parsed into the ids BuscarVendedor uses; fewer than two parts would throw.
        /// </summary>
        private void VerificarComparteCatalogos()
        {
            if (cboSucursales.SelectedId > 0)
            {
                new AjaxRequest()
                {
                    Uri = "Configuracion/VerificarComparteCatalogos",
                    Params = new Dictionary<string, object>() { { "idSucursal", cboSucursales.SelectedId } },
                    AjaxResponse = delegate (object s, UploadStringCompletedEventArgs a)
                    {
                        string[] datos = a.Result.Split('|');
                        _idEmpresaObtieneCatalogo = int.Parse(datos[0]);
                        _idSucursalObtieneCatalogo = int.Parse(datos[1]);
                    }
                }.Request();
            }
        }


        #endregion

        #region BUSQUEDA DE DATOS


        /// <summary>
        /// An empty filter clears the client and empties the grid without any request. Otherwise
        /// the key is looked up within the selected company and branch, and an empty response means
        /// not found.
        /// </summary>
        private void BuscarCliente()
        {
            if (string.IsNullOrEmpty(txtFiltroCliente.Text))
            {
                _cliente = null;
                AsignarDatosCliente();
                return;
            }

            busy_captura_pagos.IsBusy = true;

            new AjaxRequest()
            {
                Uri = "CuentasPorCobrar/ObtenerClienteCapturaPagos",
                Params = new Dictionary<string, object>() { { "claveCliente", txtFiltroCliente.Text }, { "empresa", cboEmpresas.SelectedId }, { "sucursal", cboSucursales.SelectedId } },
                AjaxResponse = delegate (object s, UploadStringCompletedEventArgs a)
                {
                    // On success the busy indicator stays on until the balance and document chain
                    // ends.
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        _cliente = (Cliente)JsonManager.ConvertJsonToObject(typeof(Cliente), a.Result);
                        LimpiarDatosAbono(true);
                        AsignarDatosCliente();
                    }
                    else
                    {
                        lblNombreCliente.Text = string.Empty;
                        _cliente = null;
                        // The busy indicator and label are reset only when the alert is closed.
                        CajaAlerta.Mostrar("No existe el Cliente indicado.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Ok, callback: (ss, aa) =>
                        {
                            busy_captura_pagos.IsBusy = false;
                            lblEtiqueta.Visibility = Visibility.Visible;
                            AsignarDatosCliente();
                            txtFiltroCliente.Foco(1);
                        });
                    }
                }
            }.Request();
        }

        /// <summary>
        /// Resets the check-all box before a new client's documents load.
        /// </summary>
        public void LimpiarDatosAbono(bool cambiarFecha = true)
        {
            chkTodos.IsChecked = false;
        }

        /// <summary>
        /// With a client, shows name and key and starts the balance then documents chain; without
        /// one, clears the name and empties the grid.
        /// </summary>
        private void AsignarDatosCliente()
        {
            if (_cliente != null)
            {
                lblNombreCliente.Text = _cliente.Nombre;
                txtFiltroCliente.Text = _cliente.Clave.ToString();
                ObtenerSaldoCliente();
            }
            else
            {
                // resetear tabla y combos
                chkTodos.IsChecked = false;
                lblNombreCliente.Text = string.Empty;
                gridComprobantes.FuenteDatos = new ListaFacturaPorPagar();
            }
        }

        /// <summary>
        /// chkTodos sends company and branch 0; chkConsolidado alone sends branch 0. Success goes
        /// on to the document load, failure clears the busy indicator.
        /// </summary>
        private void ObtenerSaldoCliente()
        {
            new AjaxRequest()
            {
                Uri = "CuentasPorCobrar/ObtenerSaldoGeneralCliente",
                Params = new Dictionary<string, object>() { { "idEmp", chkTodos.IsChecked == true ? 0 : cboEmpresas.SelectedId }, { "idSuc", chkTodos.IsChecked == true ? 0 : (chkConsolidado.IsChecked == true ? 0 : cboSucursales.SelectedId) }, { "idCta", cboCuenta.SelectedId }, { "idCliente", _cliente.Id } },
                AjaxResponse = delegate (object s, UploadStringCompletedEventArgs a)
                {
                    ServerResult resultado = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    if (resultado.success == true)
                    {
                        decimal saldoTotal = decimal.Parse(resultado.message);

                        ObtenerComprobantesPendientes();
                    }
                    else
                    {
                        busy_captura_pagos.IsBusy = false;
                    }
                }
            }.Request();
        }

        /// <summary>
        /// Requests one page: start is the paginator's Inicio and limit is Inicio plus page size,
        /// e.g. Inicio 40 with 20 per page sends start 40 and limit 60; consolidated sends branch
        /// 0.
        /// </summary>
        private void ObtenerComprobantesPendientes(EventHandler callback = null)
        {
            int idCuenta = cboCuenta.SelectedId;
            busy_captura_pagos.IsBusy = true;

            new AjaxRequest()
            {
                Uri = "CuentasPorCobrar/ObtenerComprobantesPendientes",
                Params = new Dictionary<string, object>() { { "idEmp", cboEmpresas.SelectedId }, { "idSuc", chkConsolidado.IsChecked == true ? 0 : cboSucursales.SelectedId }, { "idCta", idCuenta }, { "idCte", _cliente.Id }, { "start", paginadorFacturas.Inicio }, { "limit", paginadorFacturas.NumeroRegistrosPorPagina + paginadorFacturas.Inicio }, { "esTotales", false } },
                AjaxResponse = delegate (object s, UploadStringCompletedEventArgs a)
                {
                    // On the successful chain the busy indicator is cleared here.
                    _listaFacturas = (ListaFacturaPorPagar)JsonManager.ConvertJsonToObject(typeof(ListaFacturaPorPagar), a.Result);
                    gridComprobantes.FuenteDatos = _listaFacturas;
                    busy_captura_pagos.IsBusy = false;
                }
            }.Request();
        }


        #endregion

        #region EVENTOS AL CLIC ETIQUETAS BUSQUEDAS

        /// <summary>
        /// With both sharing ids at zero the vendor filter uses the selected combos; otherwise it
        /// uses the company and branch from which catalogs are shared, e.g. ids 3 and 7 give
        /// obj.Empresa.Id=3 and obj.Sucursal.Id=7.
        /// </summary>
        void BuscarVendedor(object s, EventArgs a)
        {
            string filtro = "";
            if (_idEmpresaObtieneCatalogo == 0 && _idSucursalObtieneCatalogo== 0)
            {
                filtro = string.Format("obj.EsVendedor = 1 and obj.Empresa.Id={0} and obj.Sucursal.Id={1}", cboEmpresas.SelectedId, cboSucursales.SelectedId);
            }
            else
            {
                filtro = string.Format("obj.EsVendedor = 1 and obj.Empresa.Id={0} and obj.Sucursal.Id={1}", _idEmpresaObtieneCatalogo, _idSucursalObtieneCatalogo);
            }

            var ms = new ServiciosBusquedaGenerica();
            // A chosen vendor only resets the check-all box; the selection is not kept.
            ms.FiltrarBusqueda(Key.F2, typeof(Usuario), null, false, (ss, aa) =>
            {
                if (ss != null)
                {
                    LimpiarDatosAbono(true);
                }
            }, parametrosLimpieza: "Clave", filtro: filtro, strNombresCampos: "");
        }

        /// <summary>
        /// Same reaction as the BuscarVendedor callback: a non-null selection resets the check-all
        /// box.
        /// </summary>
        void VendedorSeleccionado(object ss, EventArgs aa)
        {
            if (ss != null)
            {
                LimpiarDatosAbono(true);
            }
        }

        #endregion

    }
}
