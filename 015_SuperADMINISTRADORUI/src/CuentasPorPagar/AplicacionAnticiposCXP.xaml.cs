/*
 * A Silverlight page that applies a supplier's advance payment to one supplier invoice, chaining
 * asynchronous server calls to the CuentasPorPagar endpoints. After the form's data loads, the
 * company and branch are preselected, then the user enters a supplier key and an invoice folio.
 * ObtenerDatosFactura fetches the invoice balance and then the supplier's available advances into
 * the grid. Checking one advance proposes an amount, and AplicarAnticipo validates it before
 * posting. The fields _idProveedor and _claveProveedor carry the chosen supplier between these
 * steps, and FacturaNoEncontrada resets the shared labels whenever a step fails or completes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Divelements.SilverlightTools;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Controles;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Servicios;


namespace SuperADMINISTRADOR.UI.CuentasPorPagar
{
    public partial class AplicacionAnticiposCXP : PaginaBase
    {
        /// <summary>
        /// Set on the first Loaded event so that later Loaded events, which fire each time the page
        /// re-enters the visual tree, do not subscribe every handler a second time.
        /// </summary>
        bool _cargo;
        /// <summary>
        /// Supplier key and database id, filled by the search popup, the key lookup or the invoice
        /// response. AplicarAnticipo refuses to post while the key is 0, and ObtenerDatosFactura
        /// refuses to query while the id is 0.
        /// </summary>
        private int _claveProveedor;
        private int _idProveedor;

        /// <summary>
        /// The host page is looked up again through ObtenerPadre on every access rather than
        /// cached; the shell in Principal is found the same way.
        /// </summary>
        private PaginaBase Pbase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }

        private Principal Principal
        {
            get { return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this); }
        }

        public AplicacionAnticiposCXP()
        {
            InitializeComponent();
            // The busy indicator stays on until a branch list finishes loading, either in the
            // FormComplete callback or in the company-selection callback.
            busy.IsBusy = true;

            Loaded += AplicacionAnticiposCXP_Loaded;
        }

        private void AplicacionAnticiposCXP_Loaded(object sender, RoutedEventArgs e)
        {
            if (_cargo)
            {
                return;
            }
            _cargo = true;

            // Tells the grid which entity and list types its rows are, so the check-cell event and
            // ObtenerListaDatos yield AnticipoDisponibleProveedor items.
            gridDetalle.TipoEntidadCaptura = typeof(AnticipoDisponibleProveedor);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaAnticipoDisponibleProveedor);
            gridDetalle.CeldaCheckClic += gridDetalle_CeldaCheckClic;
       
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            // Key presses in the supplier box run the generic search; a chosen Proveedor fills the
            // supplier fields directly, without the ObtenerInfoProveedor round trip.
            txtProveedor.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Proveedor), txtProveedor, false, (ss, aa) =>
                {
                    if (ss != null)
                    {
                        _claveProveedor = ((Proveedor)ss).Clave;
                        _idProveedor = ((Proveedor)ss).Id;
                        lblNombreProveedor.Text = ((Proveedor) ss).Nombre;
                        // Records the accepted text as the box's previous value, using the
                        // control's ValorAnterior property.
                        txtProveedor.ValorAnterior = txtProveedor.Text;
                        txtFolio.Foco(100);
                    }
                });
            };


            btnAplicar.Boton_Click += (s, a) =>
            {
                AplicarAnticipo();
            };

            txtFolio.OnControlAdelante+= (s, a) =>
            {
                ObtenerDatosFactura();
            };


            txtProveedor.OnControlAdelante+=txtProveedor_OnControlAdelante;
            
            Pbase.CajaTotalRegistros.Text = "";
            Pbase.MostrarBotonImprimir = false;
            Pbase.Titulo = "Aplicación de Anticipos a Facturas";
            Pbase.AyudaPagina = "Ayuda06-16CuentasPorPagar-AplicacionAnticipoProveedores.htm";
            Pbase.ObtenerBarraBotones().OcultarTodosLosBotones();
            Pbase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.btnBusquedaGeneral, true);
            // Local flag captured by the closure below: while a configuration popup is open,
            // further clicks return early, and the popup's Closed handler clears the flag.
            bool _abriendo = false;
            Pbase.ObtenerBarraBotones().btnConfiguracion_onClick+=delegate(object s, EventArgs a)
            {
                if (_abriendo)
                {
                    return;
                }
                _abriendo = true;
                PopupConfiguracionAplicacionAnticipos ventana = new PopupConfiguracionAplicacionAnticipos();
                ventana.Closed += (ss, aa) =>
                {
                    _abriendo = false;
                };
                ventana.Show();
            };

            // Company and branch defaults are applied only once the host's request manager reports
            // the form complete, because they come from Principal's connection data.
            Pbase.RequestManager.FormComplete += RequestManager_FormComplete;

            cboEmpresas.ElementoSeleccionado += (s, a) =>
            {
                // Branches are reloaded with a filter on the selected company. When exactly one
                // branch comes back it is selected automatically and focus skips straight to the
                // folio.
                cboSucursales.Recargar("entidad.Empresa.Id = " + cboEmpresas.SelectedId, (sa, aa) =>
                {
                    busy.IsBusy = false;
                    if (cboSucursales.NumeroRegistros ==1)
                    {
                        cboSucursales.SelectedId = (int) cboSucursales.ObtenerPrimerId();
                        txtFolio.Foco(20);
                    }
                    else
                    {
                        cboSucursales.Foco(20);
                    }
                });
            };
        }

        /// <summary>
        /// Resolves a typed supplier key on the server for the current company and branch. A
        /// returned Proveedor with Id 0 or less counts as not found, and FacturaNoEncontrada then
        /// clears the supplier and returns focus to this box.
        /// </summary>
        private void txtProveedor_OnControlAdelante(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtProveedor.Text))
            {
                busy.IsBusy = true;
                new AjaxRequest
                {
                    Uri = "CuentasPorPagar/ObtenerInfoProveedor",
                    Params = new System.Collections.Generic.Dictionary<string, object> {
                            { "idEmpresa",  cboEmpresas.SelectedId },
                            { "idSucursal", cboSucursales.SelectedId },
                            { "clave", txtProveedor.Text }
                        },
                    AjaxResponse = (s, a) =>
                    {
                        busy.IsBusy = false;
                        Proveedor p =(Proveedor)JsonManager.ConvertJsonToObject(typeof(Proveedor), a.Result);
                        if (p.Id > 0)
                        {
                            _idProveedor = p.Id;
                            _claveProveedor = p.Clave;
                            lblNombreProveedor.Text = p.Nombre;
                            txtFolio.Foco(100);
                        }
                        else
                        {
                            FacturaNoEncontrada("Debe de indicar un Proveedor.", txtProveedor);
                        }

                    }
                }.Request();
            }
            else
            {
                FacturaNoEncontrada("Debe de indicar un Proveedor.", txtProveedor);
            }
        }

        /// <summary>
        /// The sender is an object array from the grid whose element 3 is the clicked row. Every
        /// row is re-marked so that only the row with the same Id stays selected, which makes the
        /// check cells act as a single choice.
        /// </summary>
        void gridDetalle_CeldaCheckClic(object sender, EventArgs e)
        {
            int celda = (int)((object[])sender)[1];
            AnticipoDisponibleProveedor id = (AnticipoDisponibleProveedor)((object[])sender)[3];
            ListaAnticipoDisponibleProveedor item = gridDetalle.ObtenerListaDatos();
            foreach (AnticipoDisponibleProveedor ant in item)
            {
                ant.Seleccionado = ant.Id == id.Id;
                if (ant.Seleccionado)
                {
                    lblSaldoAnticipo.Text = ant.AnticipoDisponible.ToString("#,##0.00");
                    // The amount to apply is the smaller of the advance and the invoice balance.
                    // For example, an advance of 2,000.00 against a balance shown as "1,500.00"
                    // parses to 1500.00 after removing commas, so txtAplicar gets 1500.00.
                    decimal saldoFactura = decimal.Parse(lblSaldoFactura2.Text.Replace(",", ""));
                    if (ant.AnticipoDisponible >= saldoFactura)
                    {
                        txtAplicar.Text = saldoFactura.ToString();
                    }
                    else
                    {
                        txtAplicar.Text = ant.AnticipoDisponible.ToString();
                    }
                }
            }

            // The list is reassigned to the grid so it redraws the changed Seleccionado flags.
            gridDetalle.FuenteDatos = item;
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            cboEmpresas.SelectedId = Principal._datosConexion.idEmpresa;
            // The branch is chosen inside the reload callback, so the selection is applied to the
            // list filtered for the connection's company.
            cboSucursales.Recargar("entidad.Empresa.Id = " + cboEmpresas.SelectedId, (s, a) =>
            {
                cboSucursales.SelectedId = Principal._datosConexion.idSucursal;
                busy.IsBusy = false;
                txtProveedor.Foco(20);
            });
        }

        /// <summary>
        /// Loads the advances for the current supplier and company only (no branch filter) and
        /// replaces the grid contents; ObtenerDatosFactura calls it after a balance has been
        /// accepted.
        /// </summary>
        private void ObtenerAnticiposDisponibles()
        {
            busy.IsBusy = true;
            new AjaxRequest
            {
                Uri = "CuentasPorPagar/ObtenerAnticiposDisponibles",
                Params = new System.Collections.Generic.Dictionary<string, object> { 
                    {"idProveedor",_idProveedor}, 
                    {"idEmpresa", cboEmpresas.SelectedId}
                },
                AjaxResponse = (s, a) =>
                {
                    busy.IsBusy = false;
                    gridDetalle.FuenteDatos = (ListaAnticipoDisponibleProveedor)JsonManager.ConvertJsonToObject(typeof(ListaAnticipoDisponibleProveedor), a.Result);
                }
            }.Request();
        }

        /// <summary>
        /// Validates folio and supplier, then asks the server for the invoice balance. On success
        /// the response message is a pipe-separated record: balance, total, supplier key, supplier
        /// name, supplier id.
        /// </summary>
        private void ObtenerDatosFactura()
        {
            if (string.IsNullOrEmpty(txtFolio.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar un Folio.",
                    enumTipoAlerta.informacion,
                    enumTipoSecuenciaBotones.Aceptar,
                    (s, a) =>
                    {
                        txtFolio.Foco(2);
                    });
                return;
            }
            // A folio that parses to 0 is rejected with the same message as an empty one.
            if (long.Parse(txtFolio.Text)==0)
            {
                CajaAlerta.Mostrar("Debe de indicar un Folio.",
                    enumTipoAlerta.informacion,
                    enumTipoSecuenciaBotones.Aceptar,
                    (s, a) =>
                    {
                        txtFolio.Foco(2);
                    });
                return;
            }
            if (_idProveedor==0)
            {
                CajaAlerta.Mostrar("Debe de indicar un Proveedor.",
                    enumTipoAlerta.informacion,
                    enumTipoSecuenciaBotones.Aceptar,
                    (s, a) =>
                    {
                        txtProveedor.Foco(2);
                    });
                return;
            }
            busy.IsBusy = true;
            new AjaxRequest
            {
                Uri = "CuentasPorPagar/ObtenerSaldoFactura",
                Params = new System.Collections.Generic.Dictionary<string, object> {
                            { "empresa",  cboEmpresas.SelectedId },
                            { "sucursal", cboSucursales.SelectedId },
                            { "idProveedor", _idProveedor },
                            { "folio", txtFolio.Text }
                        },
                AjaxResponse = (s, a) =>
                {
                    busy.IsBusy = false;
                    ServerResult res=(ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult),a.Result);
                    if (res.success)
                    {
                        // Field 2 is the supplier key that is parsed below; a key of "0" is
                        // treated as a missing invoice, and the supplier entered is kept because
                        // limpiaProveedor is false.
                        if (((object) res.message.Split('|')[2]).ToString() == "0")
                        {
                            bool ctrlFoco = false;
                            FacturaNoEncontrada("La factura indicada no existe, verifique.", limpiaProveedor: ctrlFoco);
                            return;
                        }
                        decimal saldo = decimal.Parse(res.message.Split('|')[0]);
                        if (saldo == 0)
                        {
                            bool ctrlFoco = false;
                            FacturaNoEncontrada("La Factura indicada no presenta saldo.", limpiaProveedor: ctrlFoco);
                            return;
                        }
                        // Worked example: a message "1500.00|4000.00|12|X|7" shows Total 4,000.00,
                        // Abonado 2,500.00 (total minus balance) and Saldo 1,500.00, and sets the
                        // supplier key to 12 and the id to 7, overwriting whatever supplier was
                        // typed.
                        decimal total = decimal.Parse(res.message.Split('|')[1]);
                        _claveProveedor = int.Parse(res.message.Split('|')[2]);
                        lblNombreProveedor.Text = res.message.Split('|')[3];
                        _idProveedor = int.Parse(res.message.Split('|')[4]);
                        lblTotal.Text = total.ToString("#,##0.00");
                        lblAbonado.Text = (total - saldo).ToString("#,##0.00");
                        lblSaldoFactura2.Text = lblSaldo.Text = saldo.ToString("#,##0.00");
                        // The advance balance and the amount to apply are cleared because no
                        // advance is selected in the new grid yet.
                        lblSaldoAnticipo.Text = "0.00";
                        txtAplicar.Text = "0.00";
                        ObtenerAnticiposDisponibles();
                    }
                    else
                    {
                        // A server failure clears the supplier as well and shows the server's own
                        // message.
                        bool ctrlFoco = true;
                        FacturaNoEncontrada(res.message, limpiaProveedor: ctrlFoco);
                    }
                }
            }.Request();
       }

        /// <summary>
        /// Shared reset used after every failed lookup and after a successful application. It
        /// zeroes all amount labels and empties the grid, and clears the supplier only when
        /// limpiaProveedor is true. Focus goes to ctrlFoco, or to the folio box when none is given.
        /// With a non-empty message focus moves after the alert is accepted; with an empty message
        /// it moves immediately.
        /// </summary>
        private void FacturaNoEncontrada(string mensaje, CajaTexto ctrlFoco = null, bool limpiaProveedor = true)
        {
            if (limpiaProveedor)
            {
                _claveProveedor = 0;
                _idProveedor = 0;
                lblNombreProveedor.Text = "";
                txtProveedor.Text = "";
            }
            lblTotal.Text = "0.00";
            lblAbonado.Text = "0.00";
            gridDetalle.FuenteDatos = new ListaAnticipoDisponibleProveedor();
            lblSaldo.Text = "0.00";
            lblSaldoFactura2.Text = "0.00";
            lblSaldoAnticipo.Text = "0.00";
            lblSaldoAnticipo.Text = "0.00";
            txtAplicar.Text = "0.00";
            if (!string.IsNullOrEmpty(mensaje))
            {
                CajaAlerta.Mostrar(mensaje,
                    enumTipoAlerta.informacion,
                    enumTipoSecuenciaBotones.Aceptar,
                    (s, e) =>
                    {
                        if (ctrlFoco==null)
                        {
                            txtFolio.Foco(20);
                        }
                        else
                        {
                            ctrlFoco.Foco(20);
                        }
                    });
            }
            else
            {
                if (ctrlFoco == null)
                {
                    txtFolio.Foco(0);
                }
                else
                {
                    ctrlFoco.Foco(0);
                }
            }
        }

        /// <summary>
        /// The checks run in order: an invoice must be loaded (supplier key not 0), then the amount
        /// may exceed neither the selected advance's balance nor the invoice balance. For example,
        /// applying 1,800.00 with an advance of 2,000.00 and an invoice balance of 1,500.00 passes
        /// the second check and stops at the third.
        /// </summary>
        private void AplicarAnticipo()
        {
            // An empty amount box counts as 0; the two labels hold "#,##0.00" text, so their
            // commas are stripped before parsing.
            decimal itemAplicar = (decimal.Parse(string.IsNullOrEmpty(txtAplicar.Text) ? "0" : txtAplicar.Text));
            decimal saldoAnticipo = decimal.Parse(lblSaldoAnticipo.Text.Replace(",", ""));
            decimal saldoFactura = decimal.Parse(lblSaldoFactura2.Text.Replace(",", ""));
            string serieAnticipo = "";
            string folioAnticipo = "";
            if (_claveProveedor == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar la Factura a la que se aplicará el Anticipo.",
                    enumTipoAlerta.advertencia,
                    enumTipoSecuenciaBotones.Aceptar,
                    (s, e) =>
                    {
                        txtFolio.Foco(20);
                    });
                return;
            }
            if (itemAplicar > saldoAnticipo)
            {
                CajaAlerta.Mostrar("El importe a aplicar es mayor que el saldo del anticipo, verifique.",
                    enumTipoAlerta.advertencia,
                    enumTipoSecuenciaBotones.Aceptar,
                    (s, e) =>
                    {
                        txtAplicar.Foco(20);
                    });
                return;
            }
            if (itemAplicar > saldoFactura)
            {
                CajaAlerta.Mostrar("El importe a aplicar es mayor que el saldo de la Factura.",
                    enumTipoAlerta.advertencia,
                    enumTipoSecuenciaBotones.Aceptar,
                    (s, e) =>
                    {
                        txtAplicar.Foco(20);
                    });
                return;
            }

            // Identifiers are sent as strings and the amount exactly as typed in txtAplicar.
            new AjaxRequest
            {
                Uri = "CuentasPorPagar/AplicarAnticipoFacturaProveedor",
                Params = new System.Collections.Generic.Dictionary<string, object> {
                    { "idEmpresa", cboEmpresas.SelectedId.ToString()},
                    { "idSucursal", cboSucursales.SelectedId.ToString()},
                    { "idProveedor", _idProveedor.ToString()},
                    { "folioFactura", txtFolio.Text},
                    { "serieAnticipo", serieAnticipo.ToString()},
                    { "folioAnticipo", folioAnticipo.ToString()},
                    { "importeAplicar", txtAplicar.Text}
                },
                AjaxResponse = (s, a) =>
                {
                    ServerResult res = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    // On success the folio is emptied and FacturaNoEncontrada clears the supplier,
                    // amounts and grid without an alert, leaving the page ready for the next
                    // invoice. On failure the loaded data stays on screen.
                    if (res.success)
                    {
                        txtFolio.Text = "";
                        bool ctrlFoco = true;
                        FacturaNoEncontrada("", limpiaProveedor: ctrlFoco);
                    }
                    else
                    {
                        CajaAlerta.Mostrar("No se aplicó el anticipo.",
                        enumTipoAlerta.advertencia,
                        enumTipoSecuenciaBotones.Aceptar);
                    }
                }
            }.Request();
         }
    }
}
