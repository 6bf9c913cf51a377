/*
 * Lets the user find an existing sales voucher by company, branch, voucher type, series and folio,
 * and move it to a different sales account on the server. On first load, selection handlers are
 * wired so each combo reloads the next one in a chain: company, then branch, then voucher type,
 * then series. Leaving the folio box runs the lookup, which stores the voucher in _venta and fills
 * the client and amount labels. Choosing an account can turn the due-date field on or off. Accept
 * validates the form against _venta, posts the change and clears the form on success, with
 * _grabando blocking a second save while one is pending.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Resources;
using System.Windows.Ink;
using System.Windows.Markup;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using Divelements.SandGrid;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Controls.EditorHTML;
using VelleLio.Silverlight.Controls.MonthPicker;
using VelleLio.SuperCALCULADORA;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class ComprobanteCambioCuentaVenta : PaginaBase
    {
        /// <summary>
        /// Walks up the visual tree to the enclosing PaginaBase on every access; nothing is cached,
        /// and the PaginaBase property further down does the same lookup.
        /// </summary>
        private PaginaBase Pbase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }

        /// <summary>
        /// The ancestor Principal, used to open other screens by title and to read the connection's
        /// company and branch ids.
        /// </summary>
        private Principal Principal
        {
            get { return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this); }
        }

        public BarraBotones Barra
        {
            get
            {
                return Pbase.ObtenerBarraBotones();
            }
        }

        /// <summary>
        /// Set after the first Loaded run so the handlers below are attached only once, even if
        /// Loaded fires again.
        /// </summary>
        bool _cargo = false;
        /// <summary>
        /// Voucher returned by the last successful lookup; null means none is loaded, which makes
        /// Guardar refuse to save and the account handler do nothing.
        /// </summary>
        Venta _venta;
        /// <summary>
        /// True while a save is in progress; every exit path of Guardar resets it, either in an
        /// alert's close callback or in the server response.
        /// </summary>
        bool _grabando;

        public ComprobanteCambioCuentaVenta()
        {
            InitializeComponent();
            
            Loaded += new RoutedEventHandler(ComprobanteCambioCuentaVenta_Loaded);
        }

        private void ComprobanteCambioCuentaVenta_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargo)
            {
                // FormComplete drives the initial fill of company, branch and voucher type, so the
                // combos are populated only after the base page finishes its own load.
                Pbase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);

                cboEmpresa.ElementoSeleccionado += (s, a) => { RecargarSucursal(); };
                cboComprobante.ElementoSeleccionado += new EventHandler(cboComprobante_ElementoSeleccionado);
                cboCuenta.ElementoSeleccionado += new EventHandler(cboCuenta_ElementoSeleccionado);
                cboSucursal.ElementoSeleccionado += new EventHandler(cboSucursal_ElementoSeleccionado);
                btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
                linkEmpresa.Hipervinculo_onClick += (s, a) => { Principal.AbrirPantalla("Empresas"); };
                // The lookup is triggered by focus leaving the folio box, not by a button.
                txtFolio.LostFocus += (s, a) => { BuscarComprobante(); };
                linkSucursal.Hipervinculo_onClick += (s, a) => { Principal.AbrirPantalla("Sucursales"); };
                PaginaBase.CajaTotalRegistros.Text = "";
                linkComprobante.Hipervinculo_onClick += (s, a) => { Principal.AbrirPantalla("Tipos de Comprobantes de VENTAS"); };

                Pbase.btnImprimir_onClick += (s, a) =>
                {
                    var d = new PopupImpresionCambioCuentaVenta();
                    d.Show();
                };
                _cargo = true;
                Barra.Visibility = Visibility.Visible;
                if (PaginaBase != null)
                {
                   PaginaBase.AyudaPagina = "Ayuda02-01Ventas-Cambio-CuentaVta-a-Comprobante.htm";

                }
            }
        }
        
        /// <summary>
        /// Picking a branch reloads voucher types filtered to type keys 30 and 1, while the initial
        /// load in RequestManager_FormComplete uses key 30 only.
        /// </summary>
        void cboSucursal_ElementoSeleccionado(object sender, EventArgs e)
        {
            cboComprobante.Recargar("entidad.Tipo.Clave in  ( 30,1 )", (s, a) => { cboComprobante.Foco(1); });
        }

        /// <summary>
        /// The account's Extra holds a numeric type. Type 2 enables the due date and sets it to
        /// today, but when the client's payment form type key is not 3 it warns and switches to the
        /// first account with type 1. Any other type clears and disables the due date. An empty
        /// Extra leaves the field as it was.
        /// </summary>
        void cboCuenta_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (_venta != null)
            {
                ConsultaGenerica cuenta = (ConsultaGenerica)cboCuenta.SelectedItem;
                if (!string.IsNullOrEmpty(cuenta.Extra))
                {
                    int tipo = int.Parse(cuenta.Extra);
                    if (tipo == 2)
                    {
                        txtFechaVencimiento.Fecha = DateTime.Today;
                        txtFechaVencimiento.IsEnabled = true;
                        if (_venta.Cliente.FormaPago.Tipo.Clave != 3)
                        {
                            CajaAlerta.Mostrar("No se puede seleccionar una Cuenta de Crédito para el Cliente.", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.Aceptar);
                            SeleccionarCuentaVentaNoCredito();
                        }
                    }
                    else
                    {
                        txtFechaVencimiento.Text = "";
                        txtFechaVencimiento.IsEnabled = false;
                    }
                }
            }
        }
        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            Guardar();
        }

        /// <summary>
        /// Series depend on company, branch and voucher type together; the busy indicator stays on
        /// until the reload callback clears the series text and turns it off.
        /// </summary>
        void cboComprobante_ElementoSeleccionado(object sender, EventArgs e)
        {
            busy_cambio_cuenta.IsBusy = true;
            cboSerie.Recargar(string.Format("entidad.Empresa.Id = {0} and entidad.Sucursal.Id = {1} and entidad.TipoComprobante.Id = {2}", cboEmpresa.SelectedId, cboSucursal.SelectedId, cboComprobante.SelectedId), (s, a) => { cboSerie.Text = ""; busy_cambio_cuenta.IsBusy = false; cboSerie.Foco(1); });
        }
        /// <summary>
        /// Preselects the connection's company, then reloads branches. Voucher types load only in
        /// the callback, after the connection's branch has been selected.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            cboEmpresa.SelectedId = Principal._datosConexion.idEmpresa;
            RecargarSucursal((x, y) => { cboComprobante.Recargar("entidad.Tipo.Clave = 30", (s, a) => { cboComprobante.Foco(1); }); });
        }

        /// <summary>
        /// Takes the first account whose Extra parses to 1; if none matches, the current selection
        /// is left unchanged.
        /// </summary>
        private void SeleccionarCuentaVentaNoCredito()
        {
            foreach (ConsultaGenerica val in cboCuenta.ItemsSource)
            {
                if (!string.IsNullOrEmpty(val.Extra) && int.Parse(val.Extra) == 1)
                {
                    cboCuenta.SelectedId = val.Id;
                    break;
                }
            }
        }

        /// <summary>
        /// Checks run in order and each one ends the save: a voucher must be loaded, an account
        /// must be chosen and differ from the voucher's current one, and an enabled due date must
        /// have a value.
        /// </summary>
        private void Guardar()
        {
            if (!_grabando)
            {
                _grabando = true;
                if (_venta == null)
                {
                    CajaAlerta.Mostrar("Debe de indicar un Comprobante", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.Aceptar, (s, a) => { _grabando = false; txtFolio.Foco(10); });
                    return;
                }

                // SelectedId 0 means no account is selected.
                if (cboCuenta.SelectedId == 0)
                {
                    CajaAlerta.Mostrar("Debe de indicar una Cuenta de Venta diferente.",enumTipoAlerta.Aviso,enumTipoSecuenciaBotones.Aceptar,(s,a)=>{ _grabando= false; txtFolio.Foco(10); });
                    return;
                }
                if (_venta.CuentaVenta.Id == cboCuenta.SelectedId)
                {
                    CajaAlerta.Mostrar("Debe de indicar una Cuenta de Venta diferente.", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.Aceptar, (s, a) => { _grabando = false; txtFolio.Foco(); });
                    return;
                }
                if (txtFechaVencimiento.IsEnabled)
                {
                    if (txtFechaVencimiento.Fecha == null)
                    {
                        CajaAlerta.Mostrar("Debe de indicar la Fecha de Vencimiento de la Factura.", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.Aceptar, (s, a) => { _grabando = false; txtFechaVencimiento.Foco(10); });
                        return;
                    }
                }
                // The due date is sent as dd/MM/yyyy with slashes, while fechaEmision and
                // fechaCartera below use dashes (dd-MM-yyyy); when the field is disabled, today's
                // date is sent.
                string fechaVencimiento;

                if (!txtFechaVencimiento.IsEnabled)
                {
                    fechaVencimiento = DateTime.Today.ToString("dd/MM/yyyy"); ;
                }
                else
                {
                    fechaVencimiento = txtFechaVencimiento.Fecha.Value.ToString("dd/MM/yyyy");
                }
                
                busy_cambio_cuenta.IsBusy = true;
                AjaxRequest request = new AjaxRequest();
                request.Uri = "Ventas/GuardarCambioCuentaVenta";
                // The voucher totals and the client come from _venta, not from the labels.
                // fechaCartera comes from txtFecha, which the lookup sets to the emission date.
                request.Params = new Dictionary<string, object>()
                               {
                                    {"idEmp",cboEmpresa.SelectedId},
                                    {"idSuc",cboSucursal.SelectedId},
                                    {"idTipo",cboComprobante.SelectedId},
                                    {"serie",cboSerie.Text},
                                    {"folio",txtFolio.Text},
                                    {"idCtaAnt",_venta.CuentaVenta.Id},
                                    {"idCtaNueva",cboCuenta.SelectedId},
                                    {"comentario",txtComentarios.Text},
                                    {"subtotal",_venta.TotalSubtotal}, 
                                    {"iva",_venta.TotalIvaTrasladado},
                                    {"total",_venta.Total},
                                    {"fechaEmision",_venta.FechaEmision.Value.ToString("dd-MM-yyyy")},
                                    {"fechaCartera",txtFecha.Fecha.Value.ToString("dd-MM-yyyy")},
                                    {"idCliente",_venta.Cliente.Id},
                                    {"fechaVencimiento", fechaVencimiento}
                               };

                // The busy flag and _grabando are reset before the result is checked, so either
                // outcome allows another save. Failure shows the server's message and keeps the
                // entered data.
                request.AjaxResponse = (s, a) =>
                    {
                        busy_cambio_cuenta.IsBusy = false;
                        ServerResult resultado = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        _grabando = false;
                        if (resultado.success)
                        {
                            LimpiarDatos();
                            txtFolio.Foco(0);
                        }
                        else
                        {
                            CajaAlerta.Mostrar(resultado.message, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (x, y) =>
                            {
                                btnAceptar.Foco(0); 
                            });
                        }
                    };
                request.Request();
            }
        }
        /// <summary>
        /// Reloads branches for the selected company and reselects the connection's branch before
        /// invoking the optional callback, so callers can chain work that needs a branch already
        /// chosen.
        /// </summary>
        void RecargarSucursal(EventHandler cb=null)
        {
            cboSucursal.Recargar(string.Format("entidad.Empresa.Id ={0}", cboEmpresa.SelectedId), (sss, aaa) =>
            {
                cboSucursal.SelectedId = Principal._datosConexion.idSucursal;
                if (cb != null)
                    cb(null, new EventArgs());
            });
        }
        /// <summary>
        /// Does nothing when the folio is empty; otherwise parses it as a long and queries by the
        /// current company, branch, voucher type and series.
        /// </summary>
        void BuscarComprobante()
        {
            if (string.IsNullOrEmpty(txtFolio.Text))
            {
                return;
            }
            busy_cambio_cuenta.IsBusy = true;
            ServiciosVenta.BuscarVenta(cboEmpresa.SelectedId, cboSucursal.SelectedId, cboComprobante.SelectedId,  cboSerie.Text, long.Parse(txtFolio.Text), (s, a) =>
            {
                busy_cambio_cuenta.IsBusy = false;
                // A null result means no voucher was found; the form is cleared at once, while
                // focus returns to the folio only when the alert closes.
                if (s == null)
                {
                    CajaAlerta.Mostrar("No se encontró el Comprobante.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (i, e) =>
                    {
                        txtFolio.Foco(0);
                        
                    });
                    LimpiarDatos();
                    return;
                }

                _venta = (Venta)s;
                // Only a voucher without a cancellation date is shown for editing; a cancelled one
                // is reported and cleared after the alert closes.
                if (_venta.FechaCancelacion == null)
                {
                    txtFecha.Fecha = _venta.FechaEmision.Value;
                    lblNombreCLiente.Text = string.Format("[{0}] - {1}",_venta.Cliente.Clave, _venta.Cliente.Nombre);
                            lblDireccionCliente.Text = _venta.Cliente.Direccion.DireccionFormatoReporte;
                        lblSubtotal.Text = _venta.TotalSubtotal.ToString("#,##0.00");
                        lbliva.Text = _venta.TotalIvaTrasladado.ToString("#,##0.00");
                    lblTotal.Text = _venta.Total.ToString("#,##0.00");
                    // Preselects the voucher's current account so the user starts from it; Guardar
                    // rejects saving that same account.
                    cboCuenta.SelectedId = _venta.CuentaVenta.Id;
                    cboCuenta.Foco();
                }
                else
                {
                    CajaAlerta.Mostrar("El Comprobante se encuentra cancelado.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (x, y) =>
                    {
                        LimpiarDatos();
                        txtFolio.Foco(1);
                    });
                }
            });
        }

        /// <summary>
        /// Clears the labels, folio, comments and the loaded voucher; the combos, the date fields
        /// and the account selection keep their values.
        /// </summary>
        void LimpiarDatos()
        {
            lblNombreCLiente.Text = ""; lblDireccionCliente.Text = ""; lblSubtotal.Text = ""; lbliva.Text = ""; lblTotal.Text = "";
            txtFolio.Text = "";
            txtComentarios.Text = "";
            _venta = null;
        }
        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }

    }
}
