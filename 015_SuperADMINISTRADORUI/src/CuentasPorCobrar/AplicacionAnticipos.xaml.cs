/*
 * Lets the user apply a customer's advance payment to the outstanding balance of an invoice,
 * working through server calls. When the page loads it hooks up its handlers and sets up the host
 * page. Once the host form completes, the company and branch from the connection data are
 * selected. Leaving the invoice folio fetches the invoice balance and the customer key. Leaving
 * the advance folio fetches that customer's advance balance and proposes an amount. The apply
 * button checks the amounts, posts the application and resets the form. The customer key in
 * _claveCliente gates the later steps, and amounts are kept as formatted label text that is parsed
 * again when needed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class AplicacionAnticipos : PaginaBase
    {
        /// <summary>
        /// Loaded can fire more than once for a Silverlight control, so this flag keeps the
        /// handlers below from being attached twice, which would send duplicate lookups and
        /// applications.
        /// </summary>
        bool _cargo;
        /// <summary>
        /// Customer key taken from the invoice lookup; zero means no valid invoice is loaded. It
        /// blocks the advance lookup and the apply step, and it is sent with the advance lookup.
        /// </summary>
        int _claveCliente;
        /// <summary>
        /// Looked up again through AdministradorPersistencia on every access rather than cached.
        /// </summary>
        PaginaBase Pbase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); } }
        Principal Principal { get { return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this); } }
        public AplicacionAnticipos()
        {
            InitializeComponent();
            // The busy overlay stays until one of the branch reload callbacks clears it.
            busy.IsBusy = true;

            this.Loaded += new RoutedEventHandler(AplicacionAnticipos_Loaded);
        }

        void AplicacionAnticipos_Loaded(object sender, RoutedEventArgs e)
        {
            if (_cargo) return;
            _cargo = true;

            //Asociar eventos
            btnAplicar.Boton_Click += (s, a) => { AplicarAnticipo(); };
            // OnControlAdelante moving forward out of the folio fields is what starts the two
            // server lookups.
            txtFolio.OnControlAdelante += (s, a) => { ObtenerDatosFactura(); };
            txtFolioAnticipo.OnControlAdelante += (s, a) => { ObtenerSaldoAnticipo(); };

            //Configuración pagina base
            Pbase.CajaTotalRegistros.Text = "";
            Pbase.MostrarBotonImprimir = false;
            Pbase.Titulo = "Aplicación de Anticipos a Facturas";
            Pbase.ObtenerBarraBotones().OcultarTodosLosBotones();
            Pbase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Configuracion, true);
            Pbase.AyudaPagina = "Ayuda06-16CuentasPorPagar-AplicacionAnticipoProveedores.htm";

            // A local captured by the closure; it stops a second configuration popup from opening
            // while one is shown, and the Closed handler clears it.
            bool _abriendo = false;
            Pbase.ObtenerBarraBotones().btnConfiguracion_onClick += delegate(object s, EventArgs a)
            {
                if (_abriendo) return;
                _abriendo = true;

                PopupConfiguracionAplicacionAnticipos _popup = new PopupConfiguracionAplicacionAnticipos();
                _popup.Closed += (ss, aa) => { _abriendo = false; };
                _popup.Show();
            };

            Pbase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
            // When the user picks a company, the branches are reloaded with that company as the
            // filter. With exactly one branch it is selected and focus jumps to the invoice
            // series; otherwise the user picks one.
            cboEmpresas.ElementoSeleccionado += (s, a) =>
            {
                //Enviar la empresa para la consulta de sucursales
                cboSucursales.Recargar("entidad.Empresa.Id = " + cboEmpresas.SelectedId, (sa, aa) =>
                {
                    //Quitar la ventana de espera
                    busy.IsBusy = false;

                    //Verificar si hay solo una sucursal
                    if (cboSucursales.NumeroRegistros == 1)
                    {
                        //Seleccionar automaticamente esa sucursal
                        cboSucursales.SelectedId = (int)cboSucursales.ObtenerPrimerId();
                        txtSerie.Foco();
                    }
                    else
                        //Enviar el foco
                        cboSucursales.Foco();
                });
            };
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // Defaults come from the connection data.
            cboEmpresas.SelectedId = Principal._datosConexion.idEmpresa;
            cboSucursales.Recargar("entidad.Empresa.Id = " + cboEmpresas.SelectedId, (s, a) =>
                {
                    // The branch can only be selected inside the callback, after the list has been
                    // reloaded for the chosen company.
                    cboSucursales.SelectedId = Principal._datosConexion.idSucursal;

                    //Quitar la ventana de espera
                    busy.IsBusy = false;

                    //Enviar el foco
                    txtSerie.Foco();
                });
        }

        void ObtenerDatosFactura()
        {
            //Folio
            if (string.IsNullOrEmpty(txtFolio.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar un Folio.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    txtFolio.Foco(2);
                });
                return;
            }
            // A folio such as "000" parses to zero and is rejected like an empty one; text that is
            // not numeric makes long.Parse throw.
            if (long.Parse(txtFolio.Text) == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar un Folio.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    txtFolio.Foco(2);
                });
                return;
            }

            busy.IsBusy = true;

            AjaxRequest _gra = new AjaxRequest()
            {
                Uri = "CuentasPorCobrar/ObtenerSaldoFactura",
                Params = new System.Collections.Generic.Dictionary<string, object>() {
                    {"empresa", cboEmpresas.SelectedId},
                    {"sucursal",cboSucursales.SelectedId},
                    {"serie",txtSerie.Text},
                    {"folio",txtFolio.Text}
                },
                AjaxResponse = (s, a) =>
                {
                    busy.IsBusy = false;

                    // On success, message is pipe-delimited: [0] pending balance, [1] invoice
                    // total, [2] customer key, [3] customer name.
                    ServerResult _result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                    if (_result.success)
                    {
                        // A customer key of "0" is taken to mean the invoice does not exist.
                        if (_result.message.Split('|')[2].ToString() == "0")
                        {
                            FacturaNoEncontrada("La factura indicada no existe, verifique.");
                            return;
                        }

                        decimal _importe = decimal.Parse(_result.message.Split('|')[0]);

                        // A found invoice with zero pending balance cannot receive an advance.
                        if (_importe == 0)
                        {
                            FacturaNoEncontrada("La Factura indicada no presenta saldo.");
                            return;
                        }

                        decimal _total = decimal.Parse(_result.message.Split('|')[1]);
                        _claveCliente = int.Parse(_result.message.Split('|')[2]);

                        lblNombreCLiente.Text = _result.message.Split('|')[3];
                        lblTotal.Text = (_total).ToString("#,##0.00");
                        // Amount paid is total minus balance: a total of 1,000.00 with a balance
                        // of 250.00 shows 750.00.
                        lblAbonado.Text = (_total - _importe).ToString("#,##0.00");
                        // Chained assignment, so both balance labels get the same text;
                        // lblSaldoFactura2 is the one read back later.
                        lblSaldoFactura2.Text =
                        lblSaldo.Text = _importe.ToString("#,##0.00");
                        // Clears advance data left from an earlier invoice so it cannot be applied
                        // to this one.
                        lblSaldoAnticipo.Text = "0.00";
                        txtSerieAnticipo.Text = "";
                        txtFolioAnticipo.Text = "";
                        txtAplicar.Text = "0.00";
                        txtSerieAnticipo.Foco();
                    }
                    else
                    {
                        FacturaNoEncontrada(_result.message);
                    }
                }
            };
            _gra.Request();
        }

        void ObtenerSaldoAnticipo()
        {
            //Verificar que tenga un cliente asignado
            if (_claveCliente == 0)
            {
                CajaAlerta.Mostrar("Primero debe de indicar una Factura para aplicar el Anticipo.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    txtFolio.Foco(2);
                });
                return;
            }
            //Folio
            if (string.IsNullOrEmpty(txtFolioAnticipo.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar un Folio.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    txtFolioAnticipo.Foco(2);
                });
                return;
            }
            // Same zero and parse rules as the invoice folio.
            if (long.Parse(txtFolioAnticipo.Text) == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar un Folio.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    txtFolioAnticipo.Foco(2);
                });
                return;
            }

            busy.IsBusy = true;

            AjaxRequest _gra = new AjaxRequest()
            {
                Uri = "CuentasPorCobrar/ObtenerSaldoAnticipo",
                Params = new System.Collections.Generic.Dictionary<string, object>() {
                    {"empresa", cboEmpresas.SelectedId},
                    {"sucursal",cboSucursales.SelectedId},
                    {"serie",txtSerieAnticipo.Text},
                    {"folio",txtFolioAnticipo.Text},
                    {"claveCliente",_claveCliente}
                },
                AjaxResponse = (s, a) =>
                {
                    busy.IsBusy = false;

                    ServerResult _result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                    if (_result.success)
                    {
                        // On success, message is the advance balance as a plain number.
                        decimal _importe = decimal.Parse(_result.message);
                        // Commas are stripped because the label was formatted with thousands
                        // separators.
                        decimal _impSiguiente = decimal.Parse(lblSaldoFactura2.Text.Replace(",", ""));

                        lblSaldoAnticipo.Text = _importe.ToString("#,##0.00");
                        // Proposes the smaller of the two balances: an advance of 500 against an
                        // invoice balance of 300 proposes 300.
                        if (_importe > _impSiguiente)
                            txtAplicar.Text = _impSiguiente.ToString();
                        else
                            txtAplicar.Text = _importe.ToString();
                        txtAplicar.Foco();
                    }
                    else
                    {
                        // A failed advance lookup clears the amounts but keeps the loaded invoice.
                        lblSaldoAnticipo.Text = "0.00";
                        txtAplicar.Text = "0.00";
                        CajaAlerta.Mostrar(_result.message, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (SS, AA) =>
                        {
                            txtFolioAnticipo.Foco();
                        });
                    }
                }
            };
            _gra.Request();

        }

        /// <summary>
        /// Clears all invoice and advance fields and _claveCliente. With a message it shows an
        /// error and focuses the invoice folio. With an empty message, as after a successful apply,
        /// it only moves focus to the invoice series.
        /// </summary>
        void FacturaNoEncontrada(string mensaje)
        {
            _claveCliente = 0;
            lblNombreCLiente.Text = "";
            lblTotal.Text = "0.00";
            lblAbonado.Text = "0.00";
            lblSaldo.Text = "0.00";
            lblSaldoFactura2.Text = "0.00";
            lblSaldoAnticipo.Text = "0.00";
            txtSerieAnticipo.Text = "";
            txtFolioAnticipo.Text = "";
            lblSaldoAnticipo.Text = "0.00";
            txtAplicar.Text = "0.00";

            if (!string.IsNullOrEmpty(mensaje))
                CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    txtFolio.Foco();
                });
            else
                txtSerie.Foco(0);

        }

        void AplicarAnticipo() {

            //Verificar
            decimal _aAplicar = decimal.Parse(string.IsNullOrEmpty(txtAplicar.Text) ? "0" : txtAplicar.Text);
            // Both balances are read back from their formatted labels, after the thousands
            // separators are removed.
            decimal _impAnticipo = decimal.Parse(lblSaldoAnticipo.Text.Replace(",", ""));
            decimal _impFactura = decimal.Parse(lblSaldoFactura2.Text.Replace(",", ""));

            // The checks run in order and stop at the first failure: invoice loaded, advance
            // balance present, then the amount must not exceed the advance balance or the invoice
            // balance.
            if (_claveCliente == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar la Factura a la que se aplicará el Anticipo.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    txtSerie.Foco();
                });
                return;
            }
            if (_impAnticipo == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar un Anticipo para aplicar a la Factura.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    txtSerieAnticipo.Foco();
                });
                return;
            }
            // With an advance balance of 500 and an invoice balance of 300, an amount of 400
            // passes this check but fails the next one.
            if (_aAplicar > _impAnticipo)
            {
                CajaAlerta.Mostrar("El importe a aplicar es mayor que el saldo del anticipo, verifique.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    txtAplicar.Foco();
                });
                return;
            }
            if (_aAplicar > _impFactura)
            {
                CajaAlerta.Mostrar("El importe a aplicar es mayor que el saldo de la Factura.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    txtAplicar.Foco();
                });
                return;
            }

            
            AjaxRequest _gra = new AjaxRequest()
            {
                Uri = "CuentasPorCobrar/AplicarAnticipoAutomatico",

                Params = new System.Collections.Generic.Dictionary<string, object>() {
                    {"idEmpresa", cboEmpresas.SelectedId},
                    {"idSucursal", cboSucursales.SelectedId},
                    {"serieFactura", txtSerie.Text.ToUpper()},
                    {"folioFactura", txtFolio.Text},
                    {"serieAnticipo", txtSerieAnticipo.Text.ToUpper()},
                    {"folioAnticipo", txtFolioAnticipo.Text},
                    {"importeAplicar", txtAplicar.Text}
                },
 
                AjaxResponse = (s, a) =>
                {
                    ServerResult _result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                    if (_result.success)
                    {
                        // The invoice folio is cleared first because FacturaNoEncontrada does not
                        // clear the invoice series or folio.
                        txtFolio.Text = "";
                        FacturaNoEncontrada("");                        
                    }
                    else
                    {
                        // The server's message is not shown; the user sees only this generic
                        // notice, and the form keeps its values.
                        CajaAlerta.Mostrar("No se aplicó el anticipo.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar);
                    }
                }
            };
            _gra.Request();

        }

    }
}
