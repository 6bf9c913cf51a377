/*
 * Builds a treasury screen that searches transfers by date range and filters, lets the user tick
 * rows, and asks the server to produce a bank layout file for the ticked rows. The search turns
 * the filter controls and radio-like check groups into a SQL WHERE string inside a
 * BusquedaTransferencia object, which is sent as Base64 JSON; the reply replaces the shared _list
 * and the grid's data. Generating runs four validators in sequence through callbacks, and each one
 * calls the next only when its checks pass, so any alert or a "No" answer ends the chain silently.
 * Once the file is ready, it is opened in a browser window and the search is run again so the grid
 * shows the updated rows.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using System.Linq;
using SuperADMINISTRADOR.UI.Servicios;
using Lite.ExcelLibrary;
using System.Windows.Browser;




namespace SuperADMINISTRADOR.UI.Tesoreria.Transferencias
{
	public partial class GenerarArchivoLayout : PaginaBase
	{
		private string _nombreArchivoUltimosTecleados = "Tesoreria_busquedaTransferencias";
        /// <summary>
        /// Main shell, used to open the Proveedores/Acreedores and Folios screens that the
        /// validation alerts point the user to.
        /// </summary>
        private Home.Principal _principal;

        /// <summary>
        /// Guards the Loaded handler so that setup runs once, even if the page is loaded again.
        /// </summary>
        private bool _loaded;
        /// <summary>
        /// True while a search request is outstanding; BuscarTransferencias returns at once while
        /// it is set, so a filter click during a search changes the checks but sends no new
        /// request.
        /// </summary>
        private bool _buscando;


        public GenerarArchivoLayout(Home.Principal principal)
		{
			InitializeComponent();

            _loaded = false;
            _principal = principal;
            _buscando = false;
            _generadasNo = 0;
            _tipoPago = 0;


            // The setup that needs the parent PaginaBase runs on Loaded, since the constructor
            // runs before the page is in the visual tree.
            this.Loaded += new System.Windows.RoutedEventHandler(GenerarArchivoLayout_Loaded);

            gridTransferencias.TipoEntidadCaptura = typeof(BusquedaTransferenciaResultado);
            gridTransferencias.TipoEntidadCapturaLista = typeof(ListaBusquedaTransferenciaResultado);
            // _list starts empty so that Totales can run before any search has returned.
            _list = new ListaBusquedaTransferenciaResultado();
            gridTransferencias.FuenteDatos = _list;
            // Keeps the selected count and amount in step with each tick in the grid.
            gridTransferencias.CeldaCheckClic += (s, a) => { Totales(); };

            // The three "generadas" checks act as one radio group: 0 adds no filter, 1 keeps rows
            // with a layout date, and 2 keeps rows without one (see BuscarTransferencias).
            chkTodas.Click += (s, a) => { _generadasNo = 0; CambioCheck(chkTodas); };
            chkGeneradas.Click += (s, a) => { _generadasNo = 1; CambioCheck(chkGeneradas); };
            chkSinGenerar.Click += (s, a) => { _generadasNo = 2; CambioCheck(chkSinGenerar); };

            // Selects or clears every row in the grid; it does not run a new search.
            chkSTodas.Click += (s, a) => { CambioCheckTodasNinguna(chkSTodas); };
            chkSNinguna.Click += (s, a) => { CambioCheckTodasNinguna(chkSNinguna); };

            // The payment type code is sent to the server as bt.TipoPago; 0, 1 or 2 depending on
            // the check clicked.
            chkTPTodas.Click += (s, a) => { _tipoPago = 0; CambioCheckTipoPago(chkTPTodas); };
            chkTPTercero.Click += (s, a) => { _tipoPago = 1; CambioCheckTipoPago(chkTPTercero); };
            chkTPInterbancario.Click += (s, a) => { _tipoPago = 2; CambioCheckTipoPago(chkTPInterbancario); };


            btnBuscarTransferencias.Boton_Click += (s, a) => { BuscarTransferencias(); };

            lblProveedores.Hipervinculo_onClick += (s, a) => { _principal.AbrirPantalla("Proveedores/Acreedores", null, null, "", false, true, null, 0, 1, false, 0, null, null, null, false); };
            lblFolios.Hipervinculo_onClick += (s, a) => { _principal.AbrirPantalla("Folios para Transferencias", null, null, "", false, true, null, 0, 1, false, 0, null, null, null, false); };

            var sbg = new ServiciosBusquedaGenerica();
            // Each filter box gets lookup-as-you-type behaviour from ServiciosBusquedaGenerica for
            // its entity type, matched on "Clave".
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true, null, "Clave", 0, "", false, "", "", null, ""); };
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true, null, "Clave", 0, "", false, "", "", null, ""); };
            // The folio lookup is limited to ChequeraTesoreria with Tipo 2, the same value the
            // search later requires through c.tipoChequera=2.
            txtFiltroFolio.CajaTexto_KeyDown += (s, a) => { var filtro = "obj.Tipo=2";  sbg.FiltrarBusqueda(a.Key, typeof(ChequeraTesoreria), txtFiltroFolio, false, ((aa, ss) => { }), "Clave", 0, filtro, false, "", "", null, ""); };
            txtFiltroUsuarioElabora.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroUsuarioElabora, false, ((aa, ss) => { }), "Clave", 0, "", false, "", "", null, ""); };


            btnGenerarLayout.Boton_Click += (s, a) => { GenerarLayout(); };

            // Ticking "aplicación" enables the date and time boxes and fills them with today and
            // the current time; unticking clears both value and text so nothing stale is sent.
            chkAplicacion.Click += (s, a) =>
                {
                    txtFechaAplicacion.IsEnabled = chkAplicacion.IsChecked;
                    txtHoraAplicacion.IsEnabled = chkAplicacion.IsChecked;

                    if (chkAplicacion.IsChecked == true)
                    {
                        var hoy = DateTime.Now;
                        txtFechaAplicacion.Fecha = new DateTime(hoy.Year, hoy.Month, hoy.Day);
                        txtHoraAplicacion.Hora = DateTime.Now;
                    }
                    else
                    {
                        txtFechaAplicacion.Fecha = null;
                        txtFechaAplicacion.Text = "";
                        txtHoraAplicacion.Hora = null;
                        txtHoraAplicacion.Text = "";
                    }
                };

            // Accepting the mail popup marks each selected row for mail with the shared HTML
            // comment, then resumes the generation chain through the callback that ValidaCorreos
            // stored.
            btnPopupAceptar.Boton_Click += (s, a) =>
                {
                    var comentario = ehtmlComentario.ObtenerHTML();

                    // The list is read again from the grid so the flags land on the same objects
                    // that the final generation step later reads from _list.
                    _list = gridTransferencias.ObtenerListaDatos();

                    foreach (var trans in _list.Where(f => f.SeleccionadoGrid))
                    {
                        trans.EnviarCorreo = true;
                        trans.ComentarioGlobal = comentario;
                    }

                    popupCorreo.Visibility = Visibility.Collapsed;

                    if (_callbackCorreo != null)
                        _callbackCorreo(null, new EventArgs());
                };

            // Cancel only hides the popup; _callbackCorreo is not called, so the generation stops
            // here.
            btnPopupCancelar.Boton_Click += (s, a) => { popupCorreo.Visibility = Visibility.Collapsed; };
            // Handling the button-down stops it bubbling to the controls beneath; the popup closes
            // on button-up.
            imgPopupSalir.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            imgPopupSalir.MouseLeftButtonUp += (s, a) => { popupCorreo.Visibility = Visibility.Collapsed; };

            this.popupCorreo.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// First-time setup: hides the toolbar buttons, sets the help page, fills the layout combo,
        /// and binds a search object with today as both ends of the range and ArchivoLayout 1.
        /// </summary>
        private void GenerarArchivoLayout_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                // PaginaBase comes from a parent lookup and may be null; the toolbar and help
                // setup is skipped in that case.
                if (PaginaBase != null)
                {
                    PaginaBase.EsCatalogo = false;

                    this.ObtenerBarraBotones().OcultarTodosLosBotones();
                    PaginaBase.AyudaPagina = "Ayuda07-06-5Tesoreria-GenerarLayoutBanco.htm";
                }

                ServiciosCheque.LlenarArchivoLayout(cboArchivoLayout);
                var hoy = DateTime.Now;

                LayoutRoot_Fuente.DataContext = new BusquedaTransferencia
                {
                    FechaInicio = new DateTime(hoy.Year, hoy.Month, hoy.Day),
                    FechaFin = new DateTime(hoy.Year, hoy.Month, hoy.Day),
                    ArchivoLayout = 1,
                };

                // Shows zero totals for the list, which is still empty.
                Totales();

                txtFiltroEmpresa.Foco(100);



                this._loaded = true;
            }
        }


        /// <summary>
        /// Builds the WHERE string from the filter controls, adds the fixed conditions, and posts
        /// the search; the reply replaces _list and the grid data and recomputes the totals.
        /// </summary>
        private void BuscarTransferencias()
        {
            if (_buscando)
                return;

            // FechaInicio and FechaFin are read through .Value, so both dates must be set before a
            // search.
            var bt = ((BusquedaTransferencia) LayoutRoot_Fuente.DataContext);

            bt.FechaInicioString = bt.FechaInicio.Value.ToString("yyyyMMdd");
            bt.FechaFinString = bt.FechaFin.Value.ToString("yyyyMMdd");

            var whereStr = "";
            var havingStr = string.Empty;
            var ctrlsFiltro = new List<object>();
            ctrlsFiltro.Add(txtFiltroEmpresa);
            ctrlsFiltro.Add(txtFiltroSucursal);
            ctrlsFiltro.Add(txtFiltroFolio);
            ctrlsFiltro.Add(txtFiltroUsuarioElabora);
            ctrlsFiltro.Add(txtFiltroTransferencia);
            ctrlsFiltro.Add(cboArchivoLayout);

            var su = new ServiciosImpresionGenerica();
            // ObtenerFiltros returns a WHERE clause built from the six filter controls; havingStr
            // is filled but not used here.
            su.ObtenerFiltros(out whereStr, out havingStr, "Cheque", "", "", ctrlsFiltro, true, "", "", false, 0, "", false, false, false);

            // If the controls produced no WHERE, the text starts with " where "; otherwise the
            // fixed conditions are joined with " and ".
            whereStr = whereStr + (whereStr.ToLower().Contains("where") ? " and " : " where ") + "c.tipoChequera=2 and ch.archivoLayout>0 ";
            // SQL Server style 112 renders fechaEmision as yyyymmdd, so comparing it as a string
            // against the yyyyMMdd bounds is chronological and includes both end days.
            whereStr += string.Format("and CONVERT(varchar,c.fechaEmision,112) between '{0}' and '{1}' ", bt.FechaInicio.Value.ToString("yyyyMMdd"), bt.FechaFin.Value.ToString("yyyyMMdd"));

            if (_generadasNo > 0)
            {
                // _generadasNo 1 gives "is not null" (already in a layout) and 2 gives "is null";
                // 0 never reaches here, so both kinds are returned.
                whereStr += string.Format("and c.FechaArchivoLayout is {0}null", _generadasNo == 1?"not ":"");
            }


            bt.TipoPago = _tipoPago;
            bt.StrWhere = whereStr;

            new AjaxRequest
            {
                Uri = "Tesoreria/BuscarTransferencias",
                Params = new Dictionary<string, object>
                         {
                             {"objParametros",Security.Base64Encode(JsonManager.ConvertObjectToJSON(bt))},
                         },
                AjaxResponse = (s, a) =>
                                   {
                                       // The flag and busy indicator are cleared in the reply,
                                       // since Request returns before the server answers.
                                       _buscando = false;
                                       busy_genera_archivo_layout.IsBusy = false;

                                       _list = (ListaBusquedaTransferenciaResultado)JsonManager.ConvertJsonToObject(typeof(ListaBusquedaTransferenciaResultado), a.Result);
                                       gridTransferencias.FuenteDatos = _list;

                                       Totales();
                                   },
            }.Request(null, null);

            // Set after Request is sent; the reply handler runs later and clears it.
            _buscando = true;
            busy_genera_archivo_layout.IsBusy = true;
        }

        /// <summary>
        /// Checks that at least one row is ticked, then runs origin account, destination account,
        /// already-generated and mail validations in sequence, and only then posts the selected
        /// rows to be written to the layout file.
        /// </summary>
        private void GenerarLayout()
        {
            // Cleared so that a popup callback left over from an earlier run cannot resume the
            // chain.
            _callbackCorreo = null;
            _list = gridTransferencias.ObtenerListaDatos();

            if (_list.Where(f => f.SeleccionadoGrid).ToList().Count == 0)
            {
                CajaAlerta.Mostrar("Debe Indicar al menos una Transferencia para poder generar el Archivo de layout.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, null);
                return;
            }

            // Each validator calls its callback only on success; when a check fails it shows an
            // alert and returns, which ends the whole chain.
            ValiadaCuentaOrigien((s, a) =>
                                    ValiadaCuentaDestino((ss, aa) =>
                                        ValiadaGenerada((sss, aaa) => 
                                            ValidaCorreos((vcs, vca) =>
                                            {
                                                // Read from _list, which the validators and the mail
                                                // popup reloaded from the grid, so it carries the
                                                // EnviarCorreo and ComentarioGlobal set there.
                                                var list = _list.Where(f => f.SeleccionadoGrid).ToList();

                                                if (chkAplicacion.IsChecked == true)
                                                {
                                                    foreach (var li in list)
                                                    {
                                                        // Date as two digits each of day, month and year and
                                                        // time as 24-hour HHmm; for example 14:07 becomes
                                                        // "1407". The rows keep whatever they had when the
                                                        // box is unticked.
                                                        li.FechaAplicacion = txtFechaAplicacion.Fecha.Value.ToString("ddMMyy");
                                                        li.HoraAplicacion = txtHoraAplicacion.Hora.Value.ToString("HHmm");
                                                    }
                                                }

                                                var objParametros = Security.Base64Encode(JsonManager.ConvertObjectToJSON(list));

                                                new AjaxRequest
                                                {
                                                    Uri = "Tesoreria/GenerarArhivoLayoutBanco",
                                                    Params = new Dictionary<string, object>
                                                             {
                                                                 {"objParameters", objParametros},
                                                             },
                                                    AjaxResponse = (rs, ra) =>
                                                    {
                                                        busy_genera_archivo_layout.IsBusy = false;
                                                        var serverResult = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), ra.Result);

                                                        // On success the message holds a path relative to
                                                        // the server, which is opened in a new browser
                                                        // window; a failed result only clears the busy
                                                        // indicator.
                                                        if (serverResult.success)
                                                        {
                                                            HtmlPage.Window.Eval("window.open('" + Tools.ServerUri() + serverResult.message + "');");
                                                            Tools.AbrirVisualizadorReporte(true);

                                                            // The search runs again so generated rows show their
                                                            // new state under the current filters.
                                                            BuscarTransferencias();
                                                        }
                                                    },

                                                }.Request(null, null);

                                                busy_genera_archivo_layout.IsBusy = true;
                                            })
                                    ))
                                );



        }



        /// <summary>
        /// Requires every selected row to have a bank branch, a bank account and a non-zero client
        /// number from the Folios screen; the first row that fails shows an alert and stops the
        /// chain.
        /// </summary>
        private void ValiadaCuentaOrigien(EventHandler callback)
        {
            _list = gridTransferencias.ObtenerListaDatos();

            foreach (var trans in _list.Where(f => f.SeleccionadoGrid))
            {
                if (string.IsNullOrEmpty(trans.SucursalBanco) || string.IsNullOrEmpty(trans.CuentaBanco))
                {
                    CajaAlerta.Mostrar("No se ha definido una (Cuenta de banco / Sucursal) en la Pantalla de Folios Para Transferencia", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, null); 
                    return;
                }

                if (trans.NoCliente == 0)
                {
                    CajaAlerta.Mostrar("No se ha definido un (Número de Cliente) en la Pantalla de Folios Para Transferencia", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, null); 
                    return;
                }
            }

            callback(null, new EventArgs());
        }


        /// <summary>
        /// Checks the destination data of each selected row; which field is needed depends on the
        /// pair of Layout and BancoSAT, and then every row also needs a bank reference, an alias
        /// and a non-zero maximum amount.
        /// </summary>
        private void ValiadaCuentaDestino(EventHandler callback)
        {
            _list = gridTransferencias.ObtenerListaDatos();

            foreach (var trans in _list.Where(f => f.SeleccionadoGrid))
            {
                // Only this pair also needs an account type and a destination branch besides the
                // destination account.
                if (trans.Layout == 1 && trans.BancoSAT == 2)
                {
                    if (trans.TipoCuenta == 0)
                    {
                        CajaAlerta.Mostrar("No se ha Indicado un Tipo de Cuenta en la Pantalla de Proveedores / Acreedores - Datos Bancarios para el proveedor: " + trans.Beneficiario, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, null); 
                        return;
                    }

                    if (trans.SucursalBancoDestino == 0)
                    {
                        CajaAlerta.Mostrar("No se ha Indicado la Sucursal del Banco de la Cuenta en la Pantalla de Proveedores / Acreedores - Datos Bancarios para el proveedor: " + trans.Beneficiario, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, null); 
                        return;
                    }

                    if (string.IsNullOrEmpty(trans.CuentaDestino))
                    {
                        CajaAlerta.Mostrar("No se ha Indicado la Cuenta de Banco en la Pantalla de Proveedores / Acreedores - Datos Bancarios para el proveedor: " + trans.Beneficiario, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, null); 
                        return;
                    }
                }
                else if (trans.Layout == 2 && trans.BancoSAT == 12)
                {
                    if (string.IsNullOrEmpty(trans.CuentaDestino))
                    {
                        CajaAlerta.Mostrar("No se ha Indicado la Cuenta de Banco en la Pantalla de Proveedores / Acreedores - Datos Bancarios para el proveedor: " + trans.Beneficiario, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, null); 
                        return;
                    }
                }
                else if (trans.Layout == 4 && trans.BancoSAT == 21)
                {
                    if (string.IsNullOrEmpty(trans.CuentaDestino))
                    {
                        CajaAlerta.Mostrar("No se ha Indicado la Cuenta de Banco en la Pantalla de Proveedores / Acreedores - Datos Bancarios para el proveedor: " + trans.Beneficiario, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, null); 
                        return;
                    }
                }
                else if (trans.Layout == 3)
                {

                    if (trans.Layout == 3 && trans.BancoSAT == 14)
                    {
                        if (string.IsNullOrEmpty(trans.CuentaDestino))
                        {
                            CajaAlerta.Mostrar("No se ha Indicado la Cuenta de Banco en la Pantalla de Proveedores / Acreedores - Datos Bancarios para el proveedor: " + trans.Beneficiario, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, null); 
                            return;
                        }
                    }
                    else if (trans.Layout == 3 && trans.BancoSAT != 14 &&
                             string.IsNullOrEmpty(trans.Clabe))
                    {
                        CajaAlerta.Mostrar("No se ha definido una (CLABE) en la Pantalla de Proveedores / Acreedores - Datos Bancarios para el proveedor: " + trans.Beneficiario, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, null); 
                        return;
                    }

                }
                else if (trans.Layout == 5)
                {
                    if (trans.Layout == 5 && trans.BancoSAT == 72)
                    {
                        if (string.IsNullOrEmpty(trans.CuentaDestino))
                        {
                            CajaAlerta.Mostrar("No se ha Indicado la Cuenta de Banco en la Pantalla de Proveedores / Acreedores - Datos Bancarios para el proveedor: " + trans.Beneficiario, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, null); 
                            return;
                        }
                    }
                    else if (trans.Layout == 5 && trans.BancoSAT != 72 &&
                             string.IsNullOrEmpty(trans.Clabe))
                    {
                        CajaAlerta.Mostrar("No se ha definido una (CLABE) en la Pantalla de Proveedores / Acreedores - Datos Bancarios para el proveedor: " + trans.Beneficiario, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, null); 
                        return;
                    }

                }
                else if (string.IsNullOrEmpty(trans.Clabe))
                {
                    CajaAlerta.Mostrar("No se ha definido una (CLABE) en la Pantalla de Proveedores / Acreedores - Datos Bancarios para el proveedor: " + trans.Beneficiario, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, null); 
                    return;
                }

                // These last three checks run for every selected row, whichever branch above it
                // went through.
                if (string.IsNullOrEmpty(trans.ReferenciaBancaria))
                {
                    CajaAlerta.Mostrar("No se ha definido una (REFERENCIA BANCARIA) en la Pantalla de Proveedores / Acreedores - Datos Bancarios para el proveedor: " + trans.Beneficiario, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, null); 
                    return;
                }

                if (string.IsNullOrEmpty(trans.Alias))
                {
                    CajaAlerta.Mostrar("No se ha definido un (Alias) en la Pantalla de Proveedores / Acreedores - Datos Bancarios para el proveedor: " + trans.Beneficiario, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, null); 
                    return;
                }

                if (trans.MaximoImporte == 0)
                {
                    CajaAlerta.Mostrar("No se ha definido un (Importe Máximo) en la Pantalla de Proveedores / Acreedores - Datos Bancarios para el proveedor." + trans.Beneficiario, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, null); 
                    return;
                }
            }

            callback(null, new EventArgs());
        }

        /// <summary>
        /// A selected row with a non-null Fecha was already written to a layout; the user is asked
        /// to confirm it, and "No" ends the chain with no further message.
        /// </summary>
        private void ValiadaGenerada(EventHandler callback)
        {
            _list = gridTransferencias.ObtenerListaDatos();

            if (_list.Where(f => f.SeleccionadoGrid && f.Fecha != null).ToList().Count > 0)
            {
                CajaAlerta.Mostrar("Se han seleccionado Transferencias que ya se han generado en un archivo Layout, ¿Deseas Continuar y volver a incluir estas transferencias?",
                    enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.SiNo, (s, a) =>
                        {
                            // The alert callback passes the pressed button as its sender.
                            if ((enumTipoBotonAlerta)s == enumTipoBotonAlerta.Si)
                            {
                                callback(null, new EventArgs());
                            }
                        });
            }
            else
            {
                callback(null, new EventArgs());
            }
        }


        /// <summary>
        /// With mail turned on, each selected row needs an address, and then the popup is shown and
        /// the callback is stored for btnPopupAceptar; with mail off, the flags are cleared on
        /// every row (not only the selected ones) and the chain continues at once.
        /// </summary>
        private void ValidaCorreos(EventHandler callback)
        {
            _list = gridTransferencias.ObtenerListaDatos();

            if (chkEnviarCorreos.IsChecked == true)
            {
                _list = gridTransferencias.ObtenerListaDatos();

                foreach (var trans in _list.Where(f => f.SeleccionadoGrid))
                {
                    if (string.IsNullOrEmpty(trans.Correo))
                    {
                        CajaAlerta.Mostrar("No se ha definido una (Cuenta de Correo Electrónico) en la Pantalla de Proveedores / Acreedores - Datos Bancarios para el proveedor: " + trans.Beneficiario, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, null); 
                        return; 
                    }
                }

                // The chain waits here until the popup is accepted; cancel or close leaves it
                // unfinished.
                _callbackCorreo = callback;
                this.popupCorreo.Visibility = Visibility.Visible;
                ehtmlComentario.Text = "";
                ehtmlComentario.Focus();
            }
            else
            {
                foreach (var trans in _list)
                {
                    trans.EnviarCorreo = false;
                    trans.ComentarioGlobal = "";
                }

                callback(null, new EventArgs());
            }
        }







        /// <summary>
        /// Counts and sums Importe over all rows and over the selected rows; counts use "#,##0" and
        /// amounts "#,##0.00", so 12345.5 shows as 12,345.50 with the current culture's separators.
        /// </summary>
        private void Totales()
        {
            txtTotalTransferencias.Text = _list.Count.ToString("#,##0");
            txtTotalImporte.Text = _list.Select(f => f.Importe).Sum().ToString("#,##0.00");

            txtTotalTransferenciasSeleccionado.Text = _list.Where(f => f.SeleccionadoGrid).ToList().Count.ToString("#,##0");
            txtTotalImporteSeleccionado.Text = _list.Where(f => f.SeleccionadoGrid).Select(f => f.Importe).Sum().ToString("#,##0.00");
        }



        /// <summary>
        /// Makes the clicked check the only one ticked in its group by name, then searches again.
        /// </summary>
        private void CambioCheck(CajaCheck chk)
        {
            var checks = new List<CajaCheck>() {chkTodas, chkGeneradas, chkSinGenerar};

            foreach (var che in checks)
                che.IsChecked = (che.Name == chk.Name);

            BuscarTransferencias();
            // Runs on the list as it stands, since the search reply arrives later and calls
            // Totales itself.
            Totales();
        }

        private void CambioCheckTodasNinguna(CajaCheck chk)
        {
            var checks = new List<CajaCheck>() {chkSTodas, chkSNinguna};

            foreach (var che in checks)
                che.IsChecked = (che.Name == chk.Name);

            // Taken from the grid so that the change in selection applies to the rows shown,
            // including edits the grid holds.
            _list = gridTransferencias.ObtenerListaDatos();

            foreach (var lli in _list)
                lli.SeleccionadoGrid = (chk.Name == "chkSTodas");

            // Setting the source again makes the grid redraw the changed SeleccionadoGrid values.
            gridTransferencias.FuenteDatos = _list;

            Totales();
        }

        /// <summary>
        /// Same single-choice logic as CambioCheck; _tipoPago was already set by the click handler
        /// before this runs.
        /// </summary>
        private void CambioCheckTipoPago(CajaCheck chk)
        {
            var checks = new List<CajaCheck>() {chkTPTodas, chkTPTercero, chkTPInterbancario };

            foreach (var che in checks)
                che.IsChecked = (che.Name == chk.Name);

            BuscarTransferencias();
            Totales();
        }






        /// <summary>
        /// Status filter chosen in the "generadas" group: 0 all, 1 generated, 2 not generated.
        /// </summary>
        private int _generadasNo;
        private int _tipoPago;
        /// <summary>
        /// Current result rows; it is replaced by each search and reloaded from the grid before
        /// most reads, so it matches what the user sees.
        /// </summary>
        private ListaBusquedaTransferenciaResultado _list;

        /// <summary>
        /// Next step of the generation chain, kept while the mail popup is open and called by its
        /// accept button.
        /// </summary>
        private EventHandler _callbackCorreo;



        /// <summary>
        /// Finds the enclosing PaginaBase each time it is read; it can be null, which the Loaded
        /// handler checks for.
        /// </summary>
        PaginaBase PaginaBase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); } }
	}
}
