/*
 * Looks up the supplier, consignee, exchange rate, server date and email data for the purchase
 * voucher being edited, and applies the results to the shared ComprobanteActual object and to the
 * page's controls. Each lookup posts an AjaxRequest to a server endpoint, and its result is only
 * handled later in the AjaxResponse handler, so anything that needs the result is passed in as an
 * EventHandler callback whose sender carries the value. BuscarProveedor fills
 * ComprobanteActual.Proveedor, and ObtenerConsignados and ObtenerSaldosProveedor depend on it, so
 * those two only do their work after a supplier has been loaded. Page fields such as _descuento,
 * _bloquearTC and _usarCapturaRapida link these methods to the rest of the page.
 */
#define LOG
#define DEBUG
#define RELEASE
#define WINDOWS_SILVERLIGHT
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core.Compras;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;

using System.Xml.Serialization;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Ventas; 
using SuperADMINISTRADOR.UI.Core.Ventas;
using SuperADMINISTRADOR.UI.Bancos;


namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class EmitirComprobantesCompras : PaginaBase
    {
        #region Metodos
        /// <summary>
        /// Shows the supply status banner and locks or unlocks the detail grid according to the
        /// voucher type and purchase status. If Tipo is null, nothing changes at all, so the
        /// previous banner and grid state remain.
        /// </summary>
        private void ColocarEstatusOrdenCompra(Compra com)
        {
            if (com.TipoComprobanteCompra.Tipo != null)
            {
                // Only the type keys 1, 2, 5, 10, 12 and 15 get a status banner. For example,
                // Clave 5 with status "Parcial" shows "ESTADO: SURTIDO PARCIAL", disables the grid
                // and starts the animation.
                if (com.TipoComprobanteCompra.Tipo.Clave.Equals(1)
                    || com.TipoComprobanteCompra.Tipo.Clave.Equals(2)
                    || com.TipoComprobanteCompra.Tipo.Clave.Equals(5)
                    || com.TipoComprobanteCompra.Tipo.Clave.Equals(10)
                    || com.TipoComprobanteCompra.Tipo.Clave.Equals(12)
                    || com.TipoComprobanteCompra.Tipo.Clave.Equals(15))
                {
                    if (com.EstatusCompras != null)
                    {
                        // Only "Ninguno" keeps the grid editable, because rows may change only
                        // while nothing has been supplied. A status name not listed here leaves
                        // the text and the grid as they were, and the animation still starts.
                        switch (com.EstatusCompras.Nombre)
                        {
                            case "Ninguno":
                                txtEstatusOrdenCompra.Text = "ESTADO: SIN SURTIR";
                                gridDetalle.Habilitar = true;
                                break;
                            case "Parcial":
                                txtEstatusOrdenCompra.Text = "ESTADO: SURTIDO PARCIAL";
                                gridDetalle.Habilitar = false;
                                break;
                            case "Total":
                                txtEstatusOrdenCompra.Text = "ESTADO: SURTIDA";
                                gridDetalle.Habilitar = false;
                                break;
                        }
                    }
                    // The animation runs whenever the type qualifies, even when EstatusCompras is
                    // null and no text was set.
                    txtEstatusOrdenCompra.IniciarAnimacion();
                }
                else
                {
                    // Any other voucher type hides the banner effect and always re-enables the
                    // grid, undoing an earlier lock from a qualifying type.
                    txtEstatusOrdenCompra.FinalizarAnimacion();
                    gridDetalle.Habilitar = true;
                }
            }
        }
         
        /// <summary>
        /// Despite its name, this sends no request; it only puts default captions on the two extra
        /// label boxes when they are empty, and leaves captions the user has entered unchanged.
        /// </summary>
        private void BuscarDisponiblesProveedor()
        {
            if(string.IsNullOrEmpty(txtEtiquetaOtro1.Text))
            {
                txtEtiquetaOtro1.Text = "Otro 1";
            }
            
            if (string.IsNullOrEmpty(txtEtiquetaOtro2.Text))
            {
                txtEtiquetaOtro2.Text = "Otro 2";
            }
                
        }

        /// <summary>
        /// Método para buscar el expediente del proveedor
        /// </summary>
        /// <param name="claveProveedor">(Opcional)Parametro necesario si el proveedor NO se toma de la caja de texto</param>
        /// <param name="callback"></param>
        private void BuscarProveedor(string claveProveedor = "", EventHandler callback = null, bool CargarConfiguraciones = false)
        {
            // With no key argument and an empty supplier box, no request is sent and the callback
            // is never called. A non-empty claveProveedor takes precedence over the text box.
            if (!string.IsNullOrEmpty(claveProveedor) || !string.IsNullOrEmpty(txtProveedor.Text))
            {
                AjaxRequest uploader = new AjaxRequest();
                uploader.Uri = "CuentasPorPagar/ObtenerProveedorPorClaveEmpresaSucursalSL";
                uploader.Params = new Dictionary<string, object>
                {
                    {"claveProveedor", string.IsNullOrEmpty(claveProveedor) ? txtProveedor.Text : claveProveedor},
                    {"empresa", ComprobanteActual.Empresa.Id},
                    {"sucursal", ComprobanteActual.Sucursal.Id}
                };
                // An empty response means the key was not found. A non-empty one is parsed as a
                // Proveedor and then checked in a fixed order: not deactivated, has an address,
                // and the address has a country. The first failed check shows its own alert.
                uploader.AjaxResponse = (s, a) =>
                {
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        Proveedor proveedor = (Proveedor)JsonManager.ConvertJsonToObject(typeof(Proveedor), a.Result);
                        // The server sends the name with marker strings in place of '&' and '+';
                        // they are turned back into those characters here, before the name is
                        // shown or copied.
                        proveedor.Nombre = proveedor.Nombre.Replace("_ampersam_", "&").Replace("ESTEESUNMAS", "+");

                        _preguntarAplicaEstimulo = proveedor.PreguntaAplicaEstimulo; 

                        // The previous supplier DTO is replaced before validation, so a supplier
                        // that fails the checks below still wipes the earlier supplier's data. In
                        // the "not found" branch, by contrast, ComprobanteActual.Proveedor is left
                        // untouched.
                        ComprobanteActual.Proveedor = new ProveedorDTO();
                        if (!proveedor.InformacionGenerica.Baja.HasValue)
                        {
                            if (proveedor.Direccion != null)
                            {
                                if (proveedor.Direccion.Pais.HasValue)
                                {
                                    lblNombreProveedor.Text = proveedor.Nombre;

                                    ComprobanteActual.Proveedor.Id = proveedor.Id;
                                    ComprobanteActual.Proveedor.Clave = proveedor.Clave;
                                    ComprobanteActual.Proveedor.Nombre = proveedor.Nombre;
                                    ComprobanteActual.Proveedor.Rfc = proveedor.Rfc;
                                    ComprobanteActual.Proveedor.DiasPontoPago = proveedor.DiasPontoPago;
                                    ComprobanteActual.Proveedor.PorcDescPontoPago = proveedor.PorcDescPontoPago;
                                    ComprobanteActual.Proveedor.AplicaEstimuloFiscal = proveedor.AplicaEstimuloFiscal;
                                    ComprobanteActual.Proveedor.RegimenSAT = proveedor.RegimenSAT;
                                    ComprobanteActual.Proveedor.Impuesto = proveedor.Impuesto;
                                    // Prompt payment percentage and days are copied onto the
                                    // voucher itself as well as onto the supplier DTO.
                                    ComprobanteActual.PorcDescProntoPago = proveedor.PorcDescPontoPago;
                                    ComprobanteActual.NumDiasProntoPago = proveedor.DiasPontoPago;

                                    // A prompt payment concept is assigned only when the supplier
                                    // grants prompt payment days, a concept id is configured, and
                                    // the voucher has no concept yet, so a concept already chosen
                                    // is never overwritten.
                                    if (proveedor.DiasPontoPago > 0 && _diversoConceptoProntoPago > 0 && ComprobanteActual.Concepto == null)
                                    {
                                        ComprobanteActual.Concepto = new SuperADMINISTRADOR.UI.Core.ConceptoCargoAbonoCuentaPorPagar() { Id = _diversoConceptoProntoPago };
                                    }

                                    _descuento = proveedor.PorcDescuento.ToString();
                                    _descuentoAdicional = proveedor.PorcDescuentoAdicional;
                                    // The three bank accounts are joined with '-'. A null account
                                    // concatenates as empty text, so accounts "A", null and "C"
                                    // give "A--C".
                                    cuentasBancoProveedor = proveedor.Cuenta1 + "-" + proveedor.Cuenta2 + "-" + proveedor.Cuenta3; ;

                                    // The supplier's usual purchase currency is preselected only
                                    // for a new voucher (Id 0) whose currency combo is still
                                    // enabled, so saved vouchers keep their currency.
                                    if (ComprobanteActual.Id == 0 && cboMoneda.Habilitar && proveedor.MonedaNormalCompra != null)
                                    {
                                        cboMoneda.SelectedId = proveedor.MonedaNormalCompra.Id;
                                    }

                                    // A missing payment form or method is passed on as 0.
                                    int metodoPago = 0, formaPago = 0;
                                    if (proveedor.FormaPago != null)
                                    {
                                        formaPago = proveedor.FormaPago.Id;
                                    }
                                    if (proveedor.MetodoPago != null)
                                    {
                                        metodoPago = proveedor.MetodoPago.Id;
                                    }

                                    AsignarVariablesProveedor(proveedor.Id, proveedor.Rfc, formaPago, metodoPago, "");
                                    ComprobanteActual.Proveedor.Id = proveedor.Id;
                                    BuscarDisponiblesProveedor();

                                    // After a successful load, focus moves to fast capture, unless
                                    // capturing rows is not allowed; in that case the window for
                                    // copying vouchers opens.
                                    if (!_noPermitirCapturaRegistros)
                                    {
                                        EnviarFocoCapturaRapida();
                                    }
                                    else
                                    {
                                        AbrirVentanaCopiarComprobantes();
                                    }

                                    // The callback runs only on the full success path, with the
                                    // supplier's RFC as sender; failures never invoke it.
                                    if (callback != null)
                                    {
                                        callback(proveedor.Rfc, new EventArgs());
                                    }
                                }
                                else
                                {
                                    // Each failure branch clears the name label, and once the
                                    // alert is accepted it empties the box and its ValorAnterior
                                    // and puts focus back on it, so the same key can be entered
                                    // again and searched.
                                    lblNombreProveedor.Text = string.Empty;
                                    CajaAlerta.Mostrar("El pais es obligatorio en la direccion del proveedor.",
                                        enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                                        (ss, aa) =>
                                        {
                                            txtProveedor.ValorAnterior = string.Empty;
                                            txtProveedor.Text = string.Empty;
                                            txtProveedor.Foco(0);
                                        }, string.Empty);
                                }
                            }
                            else
                            {
                                lblNombreProveedor.Text = string.Empty;
                                CajaAlerta.Mostrar("El Proveedor indicado no tiene direccion registrada.",
                                    enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                                    (ss, aa) =>
                                    {
                                        txtProveedor.ValorAnterior = string.Empty;
                                        txtProveedor.Text = string.Empty;
                                        txtProveedor.Foco(0);
                                    }, string.Empty);
                            }
                        }
                        else
                        {
                            lblNombreProveedor.Text = string.Empty;
                            CajaAlerta.Mostrar("El Proveedor indicado esta dado de Baja.",
                                enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                                (ss, aa) =>
                                {
                                    txtProveedor.ValorAnterior = string.Empty;
                                    txtProveedor.Text = string.Empty;
                                    txtProveedor.Foco(0);
                                }, string.Empty);
                        }
                    }
                    else
                    {
                        lblNombreProveedor.Text = string.Empty;
                        CajaAlerta.Mostrar("No existe el Proveedor indicado.",
                           enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                           (ss, aa) =>
                           {
                               txtProveedor.ValorAnterior = string.Empty;
                               txtProveedor.Text = string.Empty;
                               txtProveedor.Foco(0);
                           }, string.Empty);
                    }
                
                };
                uploader.Request();
            }
        }

        /// <summary>
        /// Método para obtener el cosignado a
        /// </summary>
        /// <param name="claveConsignado">(Opcional)Parametro necesario si el consignado NO se toma de la caja de texto</param>
        private void ObtenerConsignados(int claveConsignado = 0)
        {
            // The consignee is looked up only when there is a voucher, a supplier with a non-zero
            // Id, and either a key argument or text in the box. In every other case except a null
            // voucher, the consignee and its label are cleared; with a null voucher nothing
            // happens.
            if (ComprobanteActual != null)
            {
                if (ComprobanteActual.Proveedor != null)
                {
                    if (ComprobanteActual.Proveedor.Id != 0)
                    {
                        if (txtConsignadoA.Text != "" || claveConsignado != 0)
                        {
                            AjaxRequest uploader = new AjaxRequest();
                            uploader.Uri = "Control/BusquedaConsignadosAPorTipoClaveSL";
                            // A non-zero claveConsignado takes precedence over the box; otherwise
                            // the box text goes through int.Parse, so it must hold an integer.
                            uploader.Params = new Dictionary<string, object>
							    {
								    {"idPersona", ComprobanteActual.Proveedor.Id},
								    {"tipo", 3},
                                    {"claveConsignadoA",claveConsignado == 0 ? int.Parse(txtConsignadoA.Text): claveConsignado}
							    };
                            uploader.AjaxResponse = (s, a) =>
                            {
                                // On success, the message field of the ServerResult holds the
                                // consignee as JSON. The box is rewritten with the returned Clave
                                // so it matches the stored object.
                                ServerResult resultado = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                                if (resultado.success)
                                {
                                    ConsignadoA ConsignadoA_Actual = (ConsignadoA)JsonManager.ConvertJsonToObject(typeof(ConsignadoA), resultado.message);
                                    txtConsignadoA.Text = ConsignadoA_Actual.Clave.ToString();
                                    lblNombreConsignado.Text = ConsignadoA_Actual.Nombre;
                                    ComprobanteActual.ConsignadoA = ConsignadoA_Actual;
                                }
                                else
                                {
                                    lblNombreConsignado.Text = string.Empty;
                                    CajaAlerta.Mostrar("No existe el Cosignado indicado.",
                                   enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                                   (ss, aa) =>
                                   {
                                       // On "not found", an existing consignee object is kept but
                                       // its Id is set to 0 instead of being removed.
                                       txtConsignadoA.ValorAnterior = string.Empty;
                                       txtConsignadoA.Text = string.Empty;
                                       if (ComprobanteActual.ConsignadoA != null)
                                           ComprobanteActual.ConsignadoA.Id = 0;
                                       txtConsignadoA.Foco(0);
                                   }, string.Empty);
                                }
                            };
                            uploader.Request();
                        }
                        else
                        {
                            ComprobanteActual.ConsignadoA = null;
                            lblNombreConsignado.Text = string.Empty;
                        }
                    }
                    else
                    {
                        ComprobanteActual.ConsignadoA = null;
                        lblNombreConsignado.Text = string.Empty;
                    }
                }
                else
                {
                    ComprobanteActual.ConsignadoA = null;
                    lblNombreConsignado.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Puts focus on the first field for fast capture when that mode is on: the supplier
        /// invoice box if it is shown, otherwise the detail grid. The grid gets focus on its first
        /// editor column if a row is already being edited, or starts editing otherwise. With fast
        /// capture off, focus goes to the consignee box.
        /// </summary>
        private void EnviarFocoCapturaRapida()
        {
            if (_usarCapturaRapida)
            {
                if (txtFacturaProveedor.Visibility == Visibility.Visible)
                {
                    txtFacturaProveedor.Foco(1);
                }
                else
                {
                    if (gridDetalle.EsEdicion)
                    {
                        gridDetalle.EnviarFocoPrimercolumnaEditor();
                    }
                    else
                    {
                        gridDetalle.IniciarEdicion(1);
                    }
                }
            }
            else
            {
                txtConsignadoA.Foco(0);
            }
        }
        #region correos 

        /// <summary>
        /// Fetches the supplier contacts' email accounts and passes the raw ServerResult message to
        /// the callback as sender. With no callback, the response is discarded.
        /// </summary>
        private void ObtenerCuentasCorreoProveedor(int idProveedor, EventHandler callback = null)
        {
            AjaxRequest uploader = new AjaxRequest();
            uploader.Uri = "CuentasPorPagar/ObtenerCuentasCorreoContactosProveedorSL";
            uploader.Params = new Dictionary<string, object>
            {
                {"idProveedor", idProveedor}
            };
            uploader.AjaxResponse = (s, a) =>
            {
                ServerResult resultado = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                if (callback != null)
                {
                    callback(resultado.message, new EventArgs());
                }
            };

            uploader.Request();
        }


        /// <summary>
        /// Requests the email body configured for the voucher's company, branch, voucher type and
        /// series, all read from ComprobanteActual, so these must be set before the call. The
        /// message string is handed to the callback as sender.
        /// </summary>
        private void ObtenerCuerpoCorreoSerie(EventHandler callback = null)
        {
            AjaxRequest uploader = new AjaxRequest();
            uploader.Uri = "CuentasPorPagar/ObtenerCuerpoCorreoSerie";
            uploader.Params = new Dictionary<string, object>
            {
                {"idEmpresa", ComprobanteActual.Empresa.Id},
                {"idSucursal", ComprobanteActual.Sucursal.Id},
                {"idTC", ComprobanteActual.TipoComprobanteCompra.Id},
                {"serie", ComprobanteActual.Serie}
            };
            uploader.AjaxResponse = (s, a) =>
            {
                ServerResult resultado = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                if (callback != null)
                {
                    callback(resultado.message, new EventArgs());
                }
            };

            uploader.Request();
        }

        /// <summary>
        /// Fetches the email accounts of the given branch; the result is passed on in the same way
        /// as the two requests above.
        /// </summary>
        private void ObtenerCuentasCorreoSucursal(int idSucursal, EventHandler callback = null)
        {
            AjaxRequest uploader = new AjaxRequest();
            uploader.Uri = "Configuracion/ObtenerCuentasCorreoSucursal";
            uploader.Params = new Dictionary<string, object>
            {
                {"idSucursal", idSucursal}
            };
            uploader.AjaxResponse = (s, a) =>
            {
                ServerResult resultado = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                if (callback != null)
                {
                    callback(resultado.message, new EventArgs());
                }
            };

            uploader.Request();
        }
        #endregion
        /// <summary>
        /// Metodo que obtiene la ventana de saldos del proveedor
        /// </summary>
        private void ObtenerSaldosProveedor()
        {
            // EsCombinacionValida gates the whole method. When it fails, no popup and no alert
            // come from here.
            if (EsCombinacionValida())
            {
                if (ComprobanteActual.Proveedor.Id > 0)
                {
                    // The credit popup is opened with the voucher's company, branch and supplier
                    // ids, and with fixed values for the remaining arguments.
                    PopupComprobanteCreditoCliente popup = new PopupComprobanteCreditoCliente(ComprobanteActual.Empresa.Id, ComprobanteActual.Sucursal.Id, ComprobanteActual.Proveedor.Id, true, 0, false, false, 0);
                    popup.Show();
                }
                else
                {
                    // A voucher without a loaded supplier (Id 0) shows an error, and focus returns
                    // to the supplier box once it is accepted.
                    CajaAlerta.Mostrar("Primero debe de indicar un Proveedor.",
                        enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar,
                        (s, a) =>
                        {
                            txtProveedor.Foco(0);
                        }, string.Empty);
                }
            }
        }

        /// <summary>
        /// Fills in the exchange rate for a date and currency. Nothing happens if the date is empty
        /// or claveMoneda is not positive. The type query sends the Id of the combo's selected
        /// item, while the rate lookup below uses claveMoneda.
        /// </summary>
        private void ObtenerTipoCambio(string fecha, int claveMoneda)
        {
            if (!string.IsNullOrEmpty(fecha) && claveMoneda > 0)
            {
                ConsultaGenerica moneda = (ConsultaGenerica)cboMoneda.SelectedItem;
                AjaxRequest uploader = new AjaxRequest();
                uploader.Uri = "Configuracion/ObtenerTipoMoneda";
                uploader.Params = new Dictionary<string, object>
                {
                    {"idMoneda", moneda.Id}
                };
                uploader.AjaxResponse = (ss, aa) =>
                {
                    // The endpoint returns the currency type as plain integer text. Only type 2
                    // leads to a rate lookup; any other type disables the rate box and sets it to
                    // "0.00".
                    int tipo = int.Parse(aa.Result.ToString());
                    if (tipo.Equals(2))
                    {
                        // CancelarNavegacion is set on the currency combo before the asynchronous
                        // rate lookup begins.
                        cboMoneda.CancelarNavegacion = true;
                        ServiciosTipoCambio.ObtenerTipoCambio(claveMoneda, fecha, (s, a) =>
                        {
                            if (s != null)
                            {
                                TipoCambio Cambio = (TipoCambio)s;
                                // The purchase rate is shown with six decimals, so 17.5 becomes
                                // "17.500000". A zero rate or no result opens the box for manual
                                // entry and focuses it.
                                txtTipoCambio.Text = Cambio.Compra.ToString("0.000000");

                                if (Cambio.Compra.Equals(0m))
                                {
                                    txtTipoCambio.IsEnabled = true;
                                    txtTipoCambio.Foco(0);
                                }
                            }
                            else
                            {
                                txtTipoCambio.Text = "0.00";
                                txtTipoCambio.IsEnabled = true;
                                txtTipoCambio.Foco(0);
                            }

                            // The lock is applied last, so it overrides the enabling above: with
                            // _bloquearTC set, the box and the rates link stay disabled even when
                            // no rate was found.
                            if (_bloquearTC)
                            {
                                txtTipoCambio.IsEnabled = !_bloquearTC;
                                linkTiposCambio.IsEnabled = !_bloquearTC;
                                linkTiposCambio.EsHipervinculo = !_bloquearTC;
                            }
                        });
                    }
                    else
                    {
                        txtTipoCambio.IsEnabled = false;
                        txtTipoCambio.Text = "0.00";
                    }
                };
                uploader.Request();
            }
        }

        /// <summary>
        /// Gets the current date and time from the server for the company and branch selected in
        /// the combos, rather than those on ComprobanteActual, and passes it to the callback as a
        /// DateTime sender.
        /// </summary>
        private void ObtenerFechaServidor(EventHandler callback)
        {
            AjaxRequest uploader = new AjaxRequest();
            uploader.Uri = "Control/ObtenerFechaSL";
            uploader.Params = new Dictionary<string, object>
            {
                {"tipo", 2},
                {"iEmpresa",cboEmpresa.SelectedId},
                {"iSucursal",cboSucursal.SelectedId}
            };
            uploader.AjaxResponse = (s, a) =>
            {
                ServerResult resultado = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);                
                // The message must have at least six dash-separated integer parts, in the order
                // year, month, day, hour, minute and second. Otherwise int.Parse or the DateTime
                // constructor throws inside the response handler, and the callback is not called.
                string[] parametros = resultado.message.Split('-');
                int anio = int.Parse(parametros[0]);
                int mes = int.Parse(parametros[1]);
                int dia = int.Parse(parametros[2]);
                int hora = int.Parse(parametros[3]);
                int minutos = int.Parse(parametros[4]);
                int segundos = int.Parse(parametros[5]);
                DateTime FechaActual = new DateTime(anio, mes, dia, hora, minutos, segundos);
                if (callback != null)
                    callback(FechaActual, new EventArgs());
            };
            uploader.Request();
        }
        #endregion
    }
}
