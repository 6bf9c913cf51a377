/*
 * Closes the leftover balance of an invoice in accounts receivable. The combo boxes cascade:
 * company, then branch, then voucher type, then series, then folio. Each selection reloads the
 * next list and clears any invoice already loaded. Leaving the folio box asks the server for the
 * invoice balance and unpacks a pipe-separated reply into the labels and fields. Accepting sends
 * the absolute amount, with a charge or credit direction chosen by the sign of the balance. Setup
 * runs once on Loaded, and FormComplete presets company and branch from the connection data.
 */
using VelleLio.Silverlight.Controls;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class CerrarSaldos : PaginaBase
    {
        /// <summary>
        /// Guards the Loaded handler so that handlers are subscribed only once, even if Loaded
        /// fires again.
        /// </summary>
        bool _cargo;
        bool _grabando;
        int _idCuentaCXC;
        int _idCliente;
        /// <summary>
        /// This signed balance picks both the concept filter and the cargoAbono value sent to the
        /// server.
        /// </summary>
        decimal _saldo;

        /// <summary>
        /// Both properties look up the enclosing page through
        /// AdministradorPersistencia.ObtenerPadre on each access.
        /// </summary>
        VelleLio.Silverlight.Controls.PaginaBase Pbase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); } }
        SuperADMINISTRADOR.UI.Home.Principal Principal { get { return (SuperADMINISTRADOR.UI.Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this); } }

        public CerrarSaldos()
        {
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(CerrarSaldos_Loaded);
        }

        /// <summary>
        /// Reloads the branches filtered by the selected company, then selects the connection's
        /// branch and calls cb if one was given.
        /// </summary>
        private void RecargarSucursal(EventHandler cb = null)
        {
            cboSucursal.Recargar("entidad.Empresa.Id =" + cboEmpresa.SelectedId, (a, deal) =>
            {
                cboSucursal.SelectedId = Principal._datosConexion.idSucursal;
                if (cb != null)
                    cb(null, new EventArgs());
            });
        }

        /// <summary>
        /// Clearing _idCliente to 0 makes the accept button refuse to act until a new lookup
        /// succeeds.
        /// </summary>
        private void LimpiarDatos()
        {
            _idCuentaCXC = 0;
            _idCliente = 0;
            _saldo = 0;
            this.lblNombreCLiente.Text = txtFolio.Text = "";
            this.lblTotal.Text = "0.00";
            this.lblSaldo.Text = "0.00";
            // An empty concept list keeps a concept from an earlier invoice from staying
            // selectable.
            cboConceptoAbonoCuentaxCobrar.ItemsSource = new ListaConsultaGenerica();
        }

        private void BuscarComprobante()
        {
            // An empty folio or "0" only clears the form and sends no request.
            if(string.IsNullOrEmpty(txtFolio.Text) )
            {
                LimpiarDatos();
                return;
            }
            if(txtFolio.Text == "0")
            {
                LimpiarDatos();
                return;
            }
            busy_cambio_cuenta.IsBusy = true;
            new AjaxRequest
            {
                Uri = "CuentasPorCobrar/ObtenerSaldoPorFactura",
                Params = new Dictionary<string, object>()
                {
                    {"empresa", cboEmpresa.SelectedId },
                    {"sucursal",cboSucursal.SelectedId},
                    {"serie", cboSerie.Text},
                    {"folio",txtFolio.Text }
                },
                AjaxResponse = (s, a) =>
                {
                    busy_cambio_cuenta.IsBusy = false;
                    SuperADMINISTRADOR.UI.Core.ServerResult resultado = (SuperADMINISTRADOR.UI.Core.ServerResult)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ServerResult) , a.Result);

                    if (resultado.success)
                    {
                        // Reply fields: [0] balance, [1] total, [2] and [3] the client label, [4]
                        // client id, [5] account id. A value of "0" in [2] is treated as not
                        // found.
                        string[] result = resultado.message.Split('|');
                        if (result[2] != "0")
                        {
                            _saldo = decimal.Parse(result[0]);
                            // A zero balance leaves nothing to close, so the form is cleared after
                            // the notice.
                            if (_saldo != 0)
                            {
                                this.lblSaldo.Text = _saldo.ToString("#,##0.00");
                                this.lblTotal.Text = decimal.Parse(result[1]).ToString("#,##0.00");
                                this.lblNombreCLiente.Text = result[2] + " - " + result[3];
                                _idCliente = int.Parse(result[4]);
                                _idCuentaCXC = int.Parse(result[5]);
                                // A positive balance loads concepts with Clave >= 100, and a
                                // negative one loads Clave < 100. For example, a balance of 150.00
                                // gives the filter "entidad.Clave >= 100".
                                cboConceptoAbonoCuentaxCobrar.Recargar("entidad.Clave " + (_saldo > 0 ? ">= 100" : "< 100"), (ss, aa) =>
                                    {
                                        cboConceptoAbonoCuentaxCobrar.Foco(50);
                                    });
                            }
                            else
                            {
                                CajaAlerta.Mostrar("El comprobante no presenta saldo.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.NoSi, (ss, aa) =>
                                {
                                    LimpiarDatos();
                                    txtFolio.Foco(50);
                                });
                            }
                        }
                        else
                        {
                            CajaAlerta.Mostrar("No se encontró el comprobante.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.NoSi, (ss, aa) =>
                            {
                                LimpiarDatos();
                                txtFolio.Foco(50);
                            });
                        }
                    }
                    else
                    {
                        // When success is false, the server's message is shown as is, and the form
                        // is cleared.
                        CajaAlerta.Mostrar(resultado.message, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.NoSi, (ss, aa) =>
                        {
                            LimpiarDatos();
                            txtFolio.Foco(50);
                        });
                    }
                }
            }.Request();
        }

        private void CerrarSaldos_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargo)
            {
                _cargo = true;

                Pbase.OcultarImprimir();
                Pbase.Titulo = "Cerrar saldos de facturas";
                // FormComplete sets the initial company and branch once the page's requests are
                // done.
                Pbase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                this.cboEmpresa.ElementoSeleccionado += (s, a) => { RecargarSucursal(); };
                this.cboComprobante.ElementoSeleccionado += new EventHandler(cboComprobante_ElementoSeleccionado);
                this.cboSerie.ElementoSeleccionado += (s,a)=>{ LimpiarDatos();};
                this.cboSucursal.ElementoSeleccionado += new EventHandler(cboSucursal_ElementoSeleccionado);
                btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
                // The lookup runs each time the folio box loses focus, not on every keystroke.
                this.txtFolio.LostFocus += (s, a) => { BuscarComprobante(); };
                Pbase.CajaTotalRegistros.Text = "";
                Pbase.ObtenerBarraBotones().Visibility = System.Windows.Visibility.Collapsed;
                Pbase.AyudaPagina = "Ayuda03-29CuentasPorCobrar-EliminarSaldosSobrantes.htm";
            }
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // _idCliente is above 0 only after a lookup that found a nonzero balance.
            if (_idCliente > 0)
            {
                if (cboConceptoAbonoCuentaxCobrar.SelectedId == 0)
                {
                    CajaAlerta.Mostrar("Debe de indicar un concepto.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.NoSi, (ss,aa) =>
                        {
                            cboConceptoAbonoCuentaxCobrar.Foco(100);
                        });
                }
                else
                {
                    // The balance is shown formatted, so -1234.5 appears as "-1,234.50".
                    CajaAlerta.Mostrar("¿Esta seguro de eliminar el saldo por " + _saldo.ToString("#,##0.00") + " ?" , enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.SiNo,(s,a)=>
                        {
                            if (s.Equals(enumTipoBotonAlerta.Si))
                            {
                                busy_cambio_cuenta.IsBusy = true;
                                new AjaxRequest
                                {
                                    // importe is the absolute balance. cargoAbono is "A" for a
                                    // positive balance and "C" otherwise, so -80 sends importe 80
                                    // with "C".
                                    Uri = "CuentasPorCobrar/EliminarSaldoFactura",
                                    Params = new Dictionary<string, object>() 
                                    {
                                        {"idEmpresa", cboEmpresa.SelectedId },
                                        {"idSucursal",cboSucursal.SelectedId},
                                        {"idCuentaCXC",_idCuentaCXC},
                                        {"idCliente",_idCliente},
                                        {"idConceptoCXCCargo",cboConceptoAbonoCuentaxCobrar.SelectedId},
                                        {"serie", cboSerie.Text},
                                        {"folio" , txtFolio.Text },
                                        {"importe" , Math.Abs(_saldo) },
                                        {"cargoAbono" , _saldo > 0 ? "A" : "C" },
                                        {"tc" , cboComprobante.Text }
                                    },
                                    AjaxResponse = (ss,aa) =>
                                    {
                                        busy_cambio_cuenta.IsBusy = false;

                                        SuperADMINISTRADOR.UI.Core.ServerResult respuesta = (SuperADMINISTRADOR.UI.Core.ServerResult)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ServerResult) , aa.Result);
                                        if (respuesta.success)
                                        {
                                            // Success clears the form so the next folio can be
                                            // entered. Failure keeps the data for a retry.
                                            LimpiarDatos();
                                        }
                                        else
                                        {
                                            CajaAlerta.Mostrar("Ocurrio un error al aplicar el ajuste", enumTipoAlerta.Informacion);
                                        }
                                    }
                                }.Request();
                            }
                        });
                }
            }
            else
            {
                CajaAlerta.Mostrar("Debe de indicar un Comprobante.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.NoSi, (ss, aa) =>
                    {
                        LimpiarDatos();
                        txtFolio.Foco(50);
                    });
            }
        }

        private void cboSucursal_ElementoSeleccionado(object sender, EventArgs e)
        {
            LimpiarDatos();
            // A change of branch reloads the voucher types limited to Tipo.Clave 30, 1 or 50.
            cboComprobante.Recargar("entidad.Tipo.Clave in  ( 30,1,50 )", (s, a) => { cboComprobante.Foco(); });
        }

        void cboComprobante_ElementoSeleccionado(object sender, EventArgs e)
        {
            LimpiarDatos();
            // Series are filtered by company, branch and voucher type. The text is blanked after
            // the reload, so no series stays preselected.
            cboSerie.Recargar(string.Format("entidad.Empresa.Id = {0} and entidad.Sucursal.Id = {1} and entidad.TipoComprobante.Id = {2}", cboEmpresa.SelectedId, cboSucursal.SelectedId, cboComprobante.SelectedId), (s, a) => 
            { 
                cboSerie.Text = ""; 
                cboSerie.Foco(); 
            });
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // The company must be set before RecargarSucursal, because the branch filter reads
            // cboEmpresa.SelectedId. The voucher types load only after the branch is set.
            cboEmpresa.SelectedId = Principal._datosConexion.idEmpresa;
            RecargarSucursal((x, y) =>
            {
                cboComprobante.Recargar("entidad.Tipo.Clave in  ( 30,1,50 )", (s, a) => { cboComprobante.Foco(); });
            });
        }
    }
}
