/*
 * Captures one supplier accounts-payable portfolio movement for a journal entry: a supplier, a
 * document number, a due date, a concept and either a charge or a credit amount. On confirmation
 * the values are written into the CarteraContabilidadCXP passed in, which is handed back through
 * Aceptar_Click. Supplier lookup runs as asynchronous AjaxRequest calls chained by EventHandler
 * callbacks. BuscarProveedor, or the F2 generic search after VerificarComparteCatalogos, feeds
 * AsignarProveedor, which fills _entidad.Proveedor; BuscarCarteraContabilidadCXPSaldos then loads
 * that supplier's open balances into gridSaldos, and clicking a row copies its document and
 * balance into the form. After loading, CambioCargoAbono keeps only one of the charge and credit
 * boxes enabled, and Validaciones checks the fields in a fixed order before anything is written.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using VelleLio.Silverlight.Base;

using VelleLio.Silverlight.Controls;

using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Contabilidad.CapturaPoliza
{
    public partial class ctrlCapturaPolizaCarteraCXP
    {
        #region [ Inicializar ]

        /// <summary>
        /// The capture being edited. It is filled in place by btnProceder_Boton_Click and
        /// AsignarProveedor and is the sender of Aceptar_Click; the Loaded handler only fills the
        /// form when it is not null.
        /// </summary>
        private CarteraContabilidadCXP _entidad = null;

        /// <summary>
        /// Raised after validation succeeds, with the filled _entidad as sender, just before the
        /// dialog closes.
        /// </summary>
        public event EventHandler Aceptar_Click;
        /// <summary>
        /// Raised with the loaded Proveedor as sender when that supplier is flagged as generating
        /// no accounts-payable movements; on that path the dialog closes only when a handler is
        /// subscribed.
        /// </summary>
        public event EventHandler NoGeneraCartera;

        /// <summary>
        /// Own company and branch: sent with the supplier and balance requests and stamped onto
        /// _entidad as Id-only DTOs on accept.
        /// </summary>
        private int _IdEmpresa;
        private int _IdSucursal;

        /// <summary>
        /// Company and branch whose catalogs the generic supplier search uses. A value of 0 means
        /// not yet resolved; VerificarComparteCatalogos fills both from the server, and a positive
        /// value replaces the own Id in the search filter.
        /// </summary>
        private int _idEmpresaCatalogo = 0;
        private int _idSucursalCatalogo = 0;

        /// <summary>
        /// Only used to ask the server for the last supplier posted to this account.
        /// </summary>
        private int _idCuentaContable;

        /// <summary>
        /// False from construction until a validated Proceder. Cancelar closes without touching it,
        /// so after Close the caller can tell acceptance from cancellation.
        /// </summary>
        public bool Acepto { get; set; }

        /// <summary>
        /// Resolved on every access by asking AdministradorPersistencia.ObtenerPadre for the
        /// nearest PaginaBase ancestor of this control.
        /// </summary>
        PaginaBase PaginaBase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); } }

        private Home.Principal _principal;
        /// <summary>
        /// Supplies PermisosUsuario for the rule in Validaciones that a charge must match an open
        /// document unless PuedePagarCXPSinFacturas is granted.
        /// </summary>
        public Home.Principal Principal
        {
            get { return _principal; }
            set { _principal = value; }
        }

        private CarteraContabilidadCXPTipo _tipo;

        /// <summary>
        /// Stores the arguments and wires all handlers; nothing is fetched here, because the form
        /// is filled by the Loaded handler.
        /// </summary>
        public ctrlCapturaPolizaCarteraCXP(int idEmpresa,
            int idSucursal,
            CarteraContabilidadCXP entidad,
            int idCuentaContable,
            Home.Principal principal,
            CarteraContabilidadCXPTipo tipo)
        {
            InitializeComponent();

            _entidad = entidad;
            _IdEmpresa = idEmpresa;
            _IdSucursal = idSucursal;
            _idCuentaContable = idCuentaContable;
            _principal = principal;
            _tipo = tipo;

            Loaded += ctrlCapturaPolizaCarteraCXP_Loaded;
            btnProceder.Boton_Click += btnProceder_Boton_Click;
            btnCancelar.Boton_Click += new EventHandler((s, a) => Close());
            txtProveedor.CajaTexto_KeyDown += txtProveedor_CajaTexto_KeyDown;
            txtProveedor.LostFocus += txtProveedor_LostFocus;

            if (entidad == null)
                entidad = new CarteraContabilidadCXP();
                
            // The grid is given both the row type and the list type and starts with an empty list,
            // so it has a typed source before any supplier is known.
            gridSaldos.TipoEntidadCaptura = typeof(CarteraContabilidadCXPSaldo);
            gridSaldos.TipoEntidadCapturaLista = typeof(ListaCarteraContabilidadCXPSaldo);
            gridSaldos.FuenteDatos = new ListaCarteraContabilidadCXPSaldo();
            gridSaldos.RenglonClic += new EventHandler(gridSaldos_RenglonClic);

            txtCargo.CajaTexto_KeyUp += txtCargo_CajaTexto_KeyUp;
            txtAbono.CajaTexto_KeyUp += txtAbono_CajaTexto_KeyUp;

            Acepto = false;

            // A null tipo leaves the default title.
            if (tipo != null)
                this.Titulo = "Cartera de Proveedores: " + tipo.Nombre;

            // Toggling all branches reruns the balance query, which sends branch 0 while the box
            // is checked; the empty callback means nothing further happens after the reload.
            chkTodasSucursales.Click += new EventHandler((s, a) => BuscarCarteraContabilidadCXPSaldos(new EventHandler((ss, aa) => { })));
        }
        #endregion

        /// <summary>
        /// Fills the form from _entidad once it is shown. With a supplier already set, it reloads
        /// balances and then focuses the document box; otherwise it asks for the last supplier
        /// used. The field copying below runs immediately, while those requests are still pending.
        /// </summary>
        void ctrlCapturaPolizaCarteraCXP_Loaded(object sender, RoutedEventArgs e)
        {
            TieneBotonSalir = false;

            if (_entidad != null)
            {
                if (_entidad.Proveedor != null)
                {
                    txtProveedor.Text = _entidad.Proveedor.Clave.ToString();
                    lblNombreProveedor.Text = _entidad.Proveedor.Nombre;

                    BuscarCarteraContabilidadCXPSaldos(new EventHandler((s, a) => txtFactura.Foco(100)));
                }
                else
                    BuscarUltimoProveedor();

                txtFactura.Text = _entidad.Factura;
                ctrlFechaFactura.Fecha = _entidad.FechaVencimiento;
                txtConcepto.Text = _entidad.Concepto;
                // The amounts are placed crosswise, and the swap below moves each into its
                // matching box: with ImporteCargo 250, txtAbono first shows 250, then
                // CambioCargoAbono(txtAbono, txtCargo) moves 250 into txtCargo and disables
                // txtAbono.
                txtAbono.Text = _entidad.ImporteCargo.ToString();
                txtCargo.Text = _entidad.ImporteAbono.ToString();

                // With ImporteCargo 0, the credit amount is moved from txtCargo into txtAbono
                // instead, and txtCargo is disabled.
                if (_entidad.ImporteCargo != 0)
                    CambioCargoAbono(txtAbono, txtCargo);
                else
                    CambioCargoAbono(txtCargo, txtAbono);

                txtPorcentajeProntoPago.Text = _entidad.PorcentajeProntoPago.ToString();
            }
        }

        /// <summary>
        /// Copies the form into _entidad only after Validaciones passes, then marks acceptance,
        /// raises Aceptar_Click and closes.
        /// </summary>
        private void btnProceder_Boton_Click(object sender, EventArgs e)
        {
            if (Validaciones())
            {
                decimal porcentajeProntoPago = 0;
                decimal importeCargo = 0;
                decimal importeAbono = 0;

                // A percentage that does not parse is written back into the box as "0" and saved
                // as 0.
                if (!Decimal.TryParse(txtPorcentajeProntoPago.Text, out porcentajeProntoPago))
                {
                    txtPorcentajeProntoPago.Text = "0";
                    porcentajeProntoPago = 0;
                }

                // TryParse sets its out value to 0 on failure, so unparsable text is saved as 0;
                // Validaciones has already ensured that at least one of the two amounts is
                // nonzero.
                Decimal.TryParse(txtCargo.Text, out importeCargo);
                Decimal.TryParse(txtAbono.Text, out importeAbono);

                _entidad.Factura = txtFactura.Text;
                _entidad.FechaVencimiento = ctrlFechaFactura.Fecha;
                _entidad.Concepto = txtConcepto.Text;
                // Company and branch are stored as new DTOs that carry only the Id.
                _entidad.Empresa = new EmpresaDTO { Id = _IdEmpresa };
                _entidad.Sucursal = new SucursalDTO { Id = _IdSucursal };
                _entidad.Automatica = true;
                _entidad.PorcentajeProntoPago = porcentajeProntoPago;
                _entidad.ImporteCargo = importeCargo;
                _entidad.ImporteAbono = importeAbono;
                
                // Set before raising the event, so handlers already see it as true.
                Acepto = true;

                if (Aceptar_Click != null)
                    Aceptar_Click(_entidad, new EventArgs());

                Close();
            }
        }

        /// <summary>
        /// Checks, in order, the supplier, the document, the date, the concept and the amount, then
        /// the open-document rule. It stops at the first failure and returns false after an
        /// informational alert whose dismissal focuses the offending field.
        /// </summary>
        private bool Validaciones()
        {
            decimal importeCargo = 0, importeAbono = 0;

            if (_entidad.Proveedor == null)
            {
                CajaAlerta.Mostrar("Debe Indicar un Proveedor",
                                   enumTipoAlerta.Informacion,
                                   enumTipoSecuenciaBotones.UnBoton,
                                   new EventHandler((s, a) => txtProveedor.Foco(100)));
                return false;
            }

            if (string.IsNullOrEmpty(txtFactura.Text))
            {
                CajaAlerta.Mostrar("Debe Indicar un Comprobante",
                                   enumTipoAlerta.Informacion,
                                   enumTipoSecuenciaBotones.UnBoton,
                                   new EventHandler((s, a) => txtFactura.Foco(100)));
                return false;
            }

            if (ctrlFechaFactura.Fecha == null)
            {
                CajaAlerta.Mostrar("Debe Indicar una Fecha",
                                   enumTipoAlerta.Informacion,
                                   enumTipoSecuenciaBotones.UnBoton,
                                   new EventHandler((s, a) => ctrlFechaFactura.Foco(100)));
                return false;
            }

            if (string.IsNullOrEmpty(txtConcepto.Text))
            {
                CajaAlerta.Mostrar("Debe Indicar un Concepto",
                                   enumTipoAlerta.Informacion,
                                   enumTipoSecuenciaBotones.UnBoton,
                                   new EventHandler((s, a) => txtConcepto.Foco(100)));
                return false;
            }

            // Unparsable text counts as 0 here, the same as in btnProceder_Boton_Click.
            Decimal.TryParse(txtCargo.Text, out importeCargo);
            Decimal.TryParse(txtAbono.Text, out importeAbono);

            // Rejected when both amounts are zero or unparsable; focus then goes to whichever
            // amount box is currently enabled.
            if (importeCargo == 0 && importeAbono == 0)
            {
                CajaAlerta.Mostrar("Debe indicar un importe",
                                   enumTipoAlerta.Informacion,
                                   enumTipoSecuenciaBotones.UnBoton,
                                   new EventHandler((s, a) => 
                                       {
                                           if (txtCargo.IsEnabled)
                                               txtCargo.Foco(100);
                                           else
                                               txtAbono.Foco(100); 
                                       }));
                return false;
            }

            // Without the PuedePagarCXPSinFacturas permission, a nonzero charge must name a
            // document present in the grid's open balances. The comparison is exact string
            // equality, so "A-10" does not match "a-10". Credits skip this check.
            if (importeCargo != 0 && Principal.PermisosUsuario.PuedePagarCXPSinFacturas == false)
            {
                ListaCarteraContabilidadCXPSaldo saldos = (ListaCarteraContabilidadCXPSaldo)gridSaldos.ObtenerListaDatos();

                var facturaBuscada = txtFactura.Text;
                var existe = false;

                foreach (var item in saldos)
                    if (item.Factura == facturaBuscada)
                    {
                        existe = true;
                        break;
                    }

                if (existe == false)
                {
                    CajaAlerta.Mostrar("La Factura que Indicó, no existe en las facturas con adeudo. Favor de Revisar que este correctamente la Factura que desea Pagar o disminuir el Saldo.",
                               enumTipoAlerta.Informacion,
                               enumTipoSecuenciaBotones.UnBoton,
                               new EventHandler((s, a) => 
                               { 
                                   if (txtCargo.IsEnabled)
                                       txtCargo.Foco(100);
                                   else
                                       txtAbono.Foco(100);
                               }));
                    return false;                    
                }
            }

            return true;
        }

        /// <summary>
        /// F2 in the supplier box opens the generic search.
        /// </summary>
        private void txtProveedor_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key.Equals(Key.F2))
                BusquedaGenerica();
        }

        /// <summary>
        /// Resolves the shared catalogs first, then opens the Proveedor search with a filter built
        /// from them: own company 2 and branch 5 with a catalog result of 1 and 0 gives
        /// "obj.Empresa.Id = 1 and obj.Sucursal.Id = 5". The current box value is passed to the
        /// search. A selection runs AsignarProveedor, then the balance query, then focuses the
        /// document box; a null sender does nothing.
        /// </summary>
        private void BusquedaGenerica()
        {
            VerificarComparteCatalogos (new EventHandler((s, a) =>
                {
                    int idEmpresa = _idEmpresaCatalogo > 0 ? _idEmpresaCatalogo : _IdEmpresa;
                    int idSucursal = _idSucursalCatalogo > 0 ? _idSucursalCatalogo : _IdSucursal;

                    var filtro = "obj.Empresa.Id = " + idEmpresa + " and obj.Sucursal.Id = " + idSucursal;

                    var busqueda = new ServiciosBusquedaGenerica();
                    var valor = txtProveedor.Valor;
                    busqueda.FiltrarBusqueda(Key.F2, typeof(Proveedor), txtProveedor, false, new EventHandler((ss, aa) =>
                    {
                        if (ss != null)
                        {
                            var entidad = (Proveedor)ss;
                            txtProveedor.Text = entidad.Clave.ToString();

                            AsignarProveedor(entidad, new EventHandler((sss, aaa) => BuscarCarteraContabilidadCXPSaldos(new EventHandler((bs, ba) => txtFactura.Foco(10)))));
                        }
                    }), "Clave", 0, filtro, false, "", "", null, valor);
                }));
        }

        /// <summary>
        /// Only a non-empty key that differs from ValorAnterior triggers a lookup, so leaving an
        /// unchanged box sends no request.
        /// </summary>
        private void txtProveedor_LostFocus(object sender, RoutedEventArgs e)
        {
            if (txtProveedor.Text != txtProveedor.ValorAnterior.ToString() && !string.IsNullOrEmpty(txtProveedor.Text))
            {
                var callback = new EventHandler((s, a) => txtFactura.Foco(100));
                BuscarProveedor(callback: callback);
            }
        }

        /// <summary>
        /// Caches the shared-catalog company and branch. While both are 0 it asks the server, which
        /// answers with two integers separated by '|'; for example "3|7" stores company 3 and
        /// branch 7. Otherwise it calls back at once. A "0|0" answer leaves the cache unset, so the
        /// next call asks again. The callback receives a null sender.
        /// </summary>
        private void VerificarComparteCatalogos (EventHandler callback = null)
        {
            if (_idEmpresaCatalogo == 0 && _idSucursalCatalogo == 0)
            {
                var request = new AjaxRequest()
                {
                    Uri = "Configuracion/VerificarComparteCatalogos",
                    Params = new System.Collections.Generic.Dictionary<string, object> 
                            {
                                {"idSucursal", _IdSucursal},
                            },

                    AjaxResponse = new System.Net.UploadStringCompletedEventHandler((s, a) =>
                    {
                        var str = a.Result.Split('|');
                        _idEmpresaCatalogo = int.Parse(str[0]);
                        _idSucursalCatalogo = int.Parse(str[1]);

                        if (callback != null)
                            callback(null, new EventArgs());    
                    })
                };
                request.Request();
            }
            else
            {
                if (callback != null)
                    callback(null, new EventArgs());    
            }
        }
        
        /// <summary>
        /// Looks up a supplier by numeric key in the own company and branch, taking the key from
        /// the argument or, when that is empty, from the box. A key that does not parse to a
        /// positive integer, such as "abc" or "0", falls back to the generic search. The callback
        /// is reached only if AsignarProveedor calls its own, meaning the supplier is active and
        /// generates portfolio.
        /// </summary>
        private void BuscarProveedor(string claveProveedor = "", EventHandler callback = null)
        {
            var clave = string.IsNullOrEmpty(claveProveedor) ? txtProveedor.Text : claveProveedor;
            int claveProveedorInt = 0;
            int.TryParse(clave, out claveProveedorInt);

            if (claveProveedorInt > 0)
            {
                var request = new AjaxRequest()
                {
                    Uri = "CuentasPorPagar/ObtenerProveedorPorClaveEmpresaSucursalSL",
                    Params = new System.Collections.Generic.Dictionary<string, object>
                            {
                                {"claveProveedor", string.IsNullOrEmpty(claveProveedor) ? txtProveedor.Text : claveProveedor},
                                {"empresa", _IdEmpresa},
                                {"sucursal", _IdSucursal},
                            },

                    AjaxResponse = new System.Net.UploadStringCompletedEventHandler((s, a) =>
                    {
                        if (!string.IsNullOrEmpty(a.Result))
                        {
                            var p = ((Proveedor)JsonManager.ConvertJsonToObject(typeof(Proveedor), a.Result));
                            AsignarProveedor(p, new EventHandler((ss, aa) =>
                                {
                                    BuscarCarteraContabilidadCXPSaldos(new EventHandler((sss, aaa) =>
                                        {
                                            if (callback != null)
                                                callback(null, new EventArgs());
                                        }));
                                }));
                        }
                        else
                        {
                            // An empty response means no such supplier. On dismissal the box and
                            // ValorAnterior are cleared, so the next LostFocus treats any new key
                            // as a change.
                            lblNombreProveedor.Text = string.Empty;

                            CajaAlerta.Mostrar("No existe el Proveedor indicado.",
                                   enumTipoAlerta.Ninguno,
                                   enumTipoSecuenciaBotones.UnBoton,
                                   new EventHandler((ss, aa) =>
                                       {
                                           txtProveedor.ValorAnterior = string.Empty;
                                           txtProveedor.Text = string.Empty;
                                           txtProveedor.Foco(0);
                                       }));
                        }
                    })
                };

                request.Request();
            }
            else
                BusquedaGenerica();
        }

        /// <summary>
        /// Applies a loaded supplier. Suppliers flagged NoGeneraMovimientoCXP get an alert instead,
        /// and deregistered ones (Baja set) get an alert and a cleared box. Only an active supplier
        /// fills the box and label and runs the callback, with the Rfc as sender.
        /// </summary>
        private void AsignarProveedor(Proveedor p, EventHandler callback = null)
        {
            if (!p.NoGeneraMovimientoCXP)
            {
                // The DTO is stored before the deregistration check and before the name
                // replacement below. It therefore keeps the encoded name and stays on _entidad
                // even when the deregistered alert is shown.
                _entidad.Proveedor = new ProveedorDTO { Id = p.Id, Clave = p.Clave, Nombre = p.Nombre, Rfc = p.Rfc };

                // Placeholder tokens in the name are turned back into '&' and '+' for display.
                p.Nombre = p.Nombre.Replace("_ampersam_", "&").Replace("ESTEESUNMAS", "+");

                if (!p.InformacionGenerica.Baja.HasValue)
                {
                    txtProveedor.Text = p.Clave.ToString();
                    // The label reads "[RFC] Name" when Rfc is set, otherwise just the name.
                    lblNombreProveedor.Text = string.Format("{0}{1}", p.Rfc != null ? string.Format("[{0}] ", p.Rfc) : "", p.Nombre);

                    if (callback != null)
                        callback(p.Rfc, new EventArgs());
                }
                else
                {
                    lblNombreProveedor.Text = string.Empty;

                    CajaAlerta.Mostrar("El Proveedor indicado esta dado de Baja.",
                           enumTipoAlerta.Ninguno,
                           enumTipoSecuenciaBotones.UnBoton,
                           new EventHandler((ss, aa) =>
                               {
                                   txtProveedor.ValorAnterior = string.Empty;
                                   txtProveedor.Text = string.Empty;
                                   txtProveedor.Foco(0);
                               }));
                }
            }
            else
            {
                // On dismissal, the dialog raises NoGeneraCartera and closes only when the event
                // has subscribers; without one it stays open.
                CajaAlerta.Mostrar("Este Proveedor No Genera Cartera.",
                    enumTipoAlerta.Informacion,
                    enumTipoSecuenciaBotones.UnBoton,
                    new EventHandler((sss, aaa) =>
                    {
                        if (NoGeneraCartera != null)
                        {
                            NoGeneraCartera(p, new EventArgs());
                            Close();
                        }
                    }));
            }
        }

        /// <summary>
        /// Proposes the supplier last posted to _idCuentaContable. The busy indicator is set right
        /// after the request is sent and is cleared first in the response. An empty result or a
        /// non-positive Id leaves the supplier box focused for manual entry.
        /// </summary>
        private void BuscarUltimoProveedor()
        {
            var request = new AjaxRequest()
            {
                Uri = "Contabilidad/ObtenerUltimoProveedorCXP",
                Params = new System.Collections.Generic.Dictionary<string, object>
                            {
                                {"idEmpresa", _IdEmpresa},
                                {"idCuentaContable", _idCuentaContable},
                            },

                AjaxResponse = new System.Net.UploadStringCompletedEventHandler((s, a) =>
                {
                    busy_cartera_cxp.IsBusy = false;
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        var p = ((Proveedor)JsonManager.ConvertJsonToObject(typeof(Proveedor), a.Result));
                        if (p.Id > 0)
                            AsignarProveedor(p, new EventHandler((ss, aa) =>
                                {
                                    BuscarCarteraContabilidadCXPSaldos(
                                        new EventHandler((bs, ba) => txtFactura.Foco(100)));
                                }));
                        else
                            txtProveedor.Foco(100);
                    }
                    else
                        txtProveedor.Foco(100);
                })
            };
            request.Request();
            busy_cartera_cxp.IsBusy = true;
        }

        /// <summary>
        /// Reloads open balances for the current supplier and portfolio type. A missing supplier,
        /// supplier Id 0 or type Id 0 calls back immediately without a request, so callback must be
        /// non-null on every path. Right after the request is issued, the grid is cleared and the
        /// busy indicator shown; the response refills it.
        /// </summary>
        private void BuscarCarteraContabilidadCXPSaldos(EventHandler callback)
        {
            if (_entidad.Proveedor == null)
            {
                callback(null, new EventArgs());
                return;
            }

            if (_entidad.Proveedor.Id == 0)
            {
                callback(null, new EventArgs());
                return;
            }

            if (_entidad.CarteraContabilidadCXPTipo.Id == 0)
            {
                callback(null, new EventArgs());
                return;
            }

            ServiciosCapturaPoliza.BuscarCarteraContabilidadCXPSaldos(_IdEmpresa,
                                                                      chkTodasSucursales.IsChecked == true ? 0 : _IdSucursal,
                                                                      _entidad.Proveedor.Id,
                                                                      _entidad.CarteraContabilidadCXPTipo.Id,
                                                                      new EventHandler((s, a) =>
                                                                          {
                                                                              busy_cartera_cxp.IsBusy = false;
                                                                              ListaCarteraContabilidadCXPSaldo saldos = (ListaCarteraContabilidadCXPSaldo)s;

                                                                              CarteraContabilidadCXPSaldo saldo = null;
                                                                              // If the document box names a listed document, that
                                                                              // row's balance is shown net of the amounts
                                                                              // currently typed, as Saldo += cargo - abono. For
                                                                              // example, a balance of 500 with a credit of 500
                                                                              // becomes 0, and the row is removed.
                                                                              if (!string.IsNullOrEmpty(txtFactura.Text))
                                                                              {
                                                                                  foreach (var item in saldos)
                                                                                  {
                                                                                      if (item.Factura == txtFactura.Text)
                                                                                      {
                                                                                          saldo = item;
                                                                                          break;
                                                                                      }
                                                                                  }
                                                                              }

                                                                              if (saldo != null)
                                                                              {
                                                                                  decimal cargo = 0, abono = 0;

                                                                                  Decimal.TryParse(txtCargo.Text, out cargo);
                                                                                  Decimal.TryParse(txtAbono.Text, out abono);

                                                                                  saldo.Saldo += (cargo - abono);

                                                                                  if (saldo.Saldo == 0)
                                                                                      saldos.Remove(saldo);
                                                                              }
                                                                              // Grid and totals are updated before the callback,
                                                                              // so focus moves only after the final list is shown.
                                                                              AsignarGrid(saldos);

                                                                              callback(null, new EventArgs());
                                                                          }),
                                                                          1);

            AsignarGrid(new ListaCarteraContabilidadCXPSaldo());
            busy_cartera_cxp.IsBusy = true;
        }

        /// <summary>
        /// Sets the grid source and recomputes the totals from the given list: the count with group
        /// separators (1234 shows as 1,234 under comma grouping) and the sum of Saldo to two
        /// decimals. An empty list shows 0 and 0.00.
        /// </summary>
        private void AsignarGrid(ListaCarteraContabilidadCXPSaldo list)
        {
            gridSaldos.FuenteDatos = list;
            txtTotalComprobantes.Text = list.Count.ToString("#,##0");
            txtTotalSaldo.Text = list.Select(f => f.Saldo).Sum().ToString("#,##0.00");
        }

        /// <summary>
        /// Handles a row click after a 100 ms one-shot timer, reading ItemSeleccionado at that
        /// point. It copies the document, sets the entity's charge to the full balance and its
        /// credit to 0, and writes the balance into txtAbono before swapping it, so a balance of
        /// 800 ends as a charge of 800 with the credit box disabled.
        /// </summary>
        private void gridSaldos_RenglonClic(object sender, EventArgs e)
        {
            Tools.TimerUnaSolaVez(100, new EventHandler((ss, aa) =>
            {
                var entidad = (CarteraContabilidadCXPSaldo)gridSaldos.ItemSeleccionado;
                txtFactura.Text = entidad.Factura;
                _entidad.ImporteCargo = entidad.Saldo;
                _entidad.ImporteAbono = 0;
                txtAbono.Text = entidad.Saldo.ToString();
                txtCargo.Text = string.Empty;
                CambioCargoAbono(txtAbono, txtCargo);

                txtFactura.Foco(100);
            }));
        }

        /// <summary>
        /// Moves the amount from the origin box to the destination by copying Valor, ValorAnterior
        /// and Text, then clears and disables the origin and enables the destination. This keeps
        /// only one of charge and credit editable; focus moves only when enviarFoco is true.
        /// </summary>
        private void CambioCargoAbono(CajaTexto txtO, CajaTexto txtD, bool enviarFoco = false)
        {
            txtD.IsEnabled = true;
            txtD.Valor = txtO.Valor;
            txtD.ValorAnterior = txtO.ValorAnterior;
            txtD.Text = txtO.Text;
            txtO.Valor = "";
            txtO.ValorAnterior = "";
            txtO.Text = "";
            txtO.IsEnabled = false;

            if (enviarFoco)
                txtD.Foco(100);
        }

        /// <summary>
        /// C in the credit box moves its amount to the charge box and focuses it; the handler below
        /// does the reverse, so pressing C toggles between the two.
        /// </summary>
        private void txtAbono_CajaTexto_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.C)
                CambioCargoAbono(txtAbono, txtCargo, true);
        }

        private void txtCargo_CajaTexto_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.C)
                CambioCargoAbono(txtCargo, txtAbono, true);
        }
    }
}
