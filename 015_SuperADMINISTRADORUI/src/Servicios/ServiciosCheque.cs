/*
 * Wraps the treasury and accounts-payable server calls behind static methods and fills ComboText
 * controls with fixed or server-supplied choices. Each server method builds an AjaxRequest with a
 * relative URI and named parameters, sets a response handler, then calls Request; the result
 * reaches the caller as the sender argument of an EventHandler, with empty EventArgs. Callers must
 * therefore read and cast the sender, and receive nothing synchronously. AgregarItemCombo is the
 * shared step that every combo filler uses to append one entry to the combo's list.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using System.Windows.Browser;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Servicios
{
    public static class ServiciosCheque
    {

        /// <summary>
        /// Looks up a single check by company, branch, payment type, checkbook and folio. When the
        /// response carries an error, the callback is never invoked, so a caller waiting on it gets
        /// no signal.
        /// </summary>
        public static void BuscarChequePorEncabezado(int idEmpresa, int idSucursal, int idTipoPago, int idChequera, long folio, EventHandler _callback = null)
        {
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Tesoreria/BuscarChequePorEncabezado";
            ajax.Params = new Dictionary<string, object>();
            ajax.Params.Add("idEmpresa", idEmpresa);
            ajax.Params.Add("idSucursal", idSucursal);
            ajax.Params.Add("idTipoPago", idTipoPago);
            ajax.Params.Add("idChequera", idChequera);
            ajax.Params.Add("folio", folio);
            ajax.AjaxResponse =
            (s, a) =>
            {
                if (a.Error == null)
                {
                    Cheque result = (Cheque)JsonManager.ConvertJsonToObject(typeof(Cheque), a.Result);
                    if (_callback != null)
                        _callback(result, new EventArgs());
                }
            };            
            ajax.Request();
        }
        /// <summary>
        /// Requests the branches that have checkbooks, with no parameters, and passes the
        /// deserialized ListaSucursalDTO to the callback only on a response without error.
        /// </summary>
        public static void ObtenerSucursalesChequera(EventHandler _callback = null)
        {
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Tesoreria/ObtenerSucursalesChequera";
            ajax.AjaxResponse =
            (s, a) =>
            {
                if (a.Error == null)
                {
                    ListaSucursalDTO result = (ListaSucursalDTO)JsonManager.ConvertJsonToObject(typeof(ListaSucursalDTO), a.Result);
                    if (_callback != null)
                        _callback(result, new EventArgs());
                }
            };
            ajax.Request();
        }
        /// <summary>
        /// Sends the header change to the server. On success the callback does not receive data
        /// from the server: it gets a Cheque built locally from the request arguments, holding only
        /// ids and folio, while consecutivoMensual is sent but not set on the result.
        /// </summary>
        public static void CambiarChequeEncabezado(int idEmpresa, int idSucursal, int idTipoPago, int idChequera, long folio, long id, bool consecutivoMensual, EventHandler _callback = null)
        {
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Tesoreria/CambiarChequeEncabezado";
            ajax.Params = new Dictionary<string, object>();
            ajax.Params.Add("idEmpresa", idEmpresa);
            ajax.Params.Add("idSucursal", idSucursal);
            ajax.Params.Add("idTipoPago", idTipoPago);
            ajax.Params.Add("idChequera", idChequera);
            ajax.Params.Add("folio", folio);
            ajax.Params.Add("id", id);
            ajax.Params.Add("consecutivoMensual", consecutivoMensual);
            ajax.AjaxResponse =
            (s, a) =>
            {
                if (a.Error == null)
                {
                    Cheque result = new Cheque()
                    {
                        Empresa = new EmpresaDTO() { Id = idEmpresa },
                        Sucursal = new SucursalDTO() { Id = idSucursal },
                        TipoPago = new TipoPago() { Id = idTipoPago },
                        Chequera = new ChequeraTesoreria() { Id = idChequera },
                        Folio = folio,
                        Id = id
                    };
                    if (_callback != null)
                        _callback(result, new EventArgs());
                }
            };
            ajax.Request();
        }

        /// <summary>
        /// Appends six fixed layout choices whose ids match their keys, with 99 as the last one,
        /// then preselects id 1. Because AgregarItemCombo reuses an existing list, calling this
        /// twice on the same combo duplicates the entries.
        /// </summary>
        public static void LlenarArchivoLayout(ComboText cboArchivoLayout)
        {
            AgregarItemCombo(cboArchivoLayout, 1, "Banamex", "1");
            AgregarItemCombo(cboArchivoLayout, 2, "Bancomer", "2");
            AgregarItemCombo(cboArchivoLayout, 3, "Santander", "3");
            AgregarItemCombo(cboArchivoLayout, 4, "HSBC", "4");
            AgregarItemCombo(cboArchivoLayout, 5, "BANORTE", "5");
            AgregarItemCombo(cboArchivoLayout, 99, "Genérico", "99");
            cboArchivoLayout.SelectedId = 1;
        }

        /// <summary>
        /// The keys here are zero-padded three-digit strings, so id 5 carries key "005"; unlike the
        /// layout filler, no item is preselected.
        /// </summary>
        public static void LlenarMonedaLayout(ComboText cboMoneda)
        {
            AgregarItemCombo(cboMoneda, 1, "Pesos", "001");
            AgregarItemCombo(cboMoneda, 5, "Dolares", "005");
        }

        /// <summary>
        /// Two-digit keys, as in id 3 with key "03"; nothing is preselected.
        /// </summary>
        public static void LlenarTipoCuenta(ComboText cboTipoCuenta)
        {
            AgregarItemCombo(cboTipoCuenta, 1, "Cheques", "01");
            AgregarItemCombo(cboTipoCuenta, 2, "Tarjeta", "02");
            AgregarItemCombo(cboTipoCuenta, 3, "Cuenta Maestra", "03");
        }

        /// <summary>
        /// The callback is required here and is invoked only when the response has no error.
        /// </summary>
        public static void ObtenerDatosBancariosProveedor(int id, EventHandler callback)
        {
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Tesoreria/ObtenerDatosBancariosProveedor";
            ajax.Params = new Dictionary<string, object>();
            ajax.Params.Add("id", id);
            ajax.AjaxResponse =
            (s, a) =>
            {
                if (a.Error == null)
                {
                    ListaDatoBancario result = (ListaDatoBancario)JsonManager.ConvertJsonToObject(typeof(ListaDatoBancario), a.Result);
                    callback(result, new EventArgs());
                }
            };            
            ajax.Request();
        }

        /// <summary>
        /// Rebuilds a combo from a supplier's bank data, numbering entries from 1 in server order
        /// and using the display text as both name and key.
        /// </summary>
        public static void ObtenerDatosBancariosProveedorCombo(int id, ComboText cbo, EventHandler callback)
        {
            ObtenerDatosBancariosProveedor(id, 
            (s, a) => 
            {
                ListaDatoBancario lista = (ListaDatoBancario)s;
                int i = 1;
                // Clearing ItemsSource makes AgregarItemCombo create a fresh list, so earlier
                // entries are dropped rather than appended to.
                cbo.ItemsSource = null;
                cbo.Text = "";
                foreach (DatoBancario dato in lista)
                {
                    // Placeholder values are blanked, so a record with bank name X, branch 12,
                    // account 345 and CLABE "Sin CLABE" yields "X: 12/345 " with a trailing space.
                    string cuenta = dato.Cuenta == "Sin Cuenta" ? "" : string.Format("{0}/{1}", dato.Sucursal, dato.Cuenta);
                    string clabe = dato.CLABE == "Sin CLABE" ? "" : dato.CLABE;
                    string val = string.Format("{0}: {1} {2}", dato.BancoSATNombre, cuenta, clabe);
                    // Armando la lista de los combos dinamicos
                    AgregarItemCombo(cbo, i, val, val);
                    i++;
                }
                // The callback is optional here and receives the whole list after the combo has
                // been filled.
                if (callback != null)
                    callback(lista, new EventArgs());
            });
        }

        /// <summary>
        /// Lazily creates the combo's list on first use and appends to it afterwards. An empty key
        /// falls back to the name, so AgregarItemCombo(cbo, 7, "Otro") stores key "Otro".
        /// </summary>
        public static void AgregarItemCombo(ComboText cbo, int id, string nombre, string clave = "")
        {
            if (cbo.ItemsSource == null)
                cbo.ItemsSource = new ListaConsultaGenerica();
            if (clave == "")
                clave = nombre;
            ((ListaConsultaGenerica)cbo.ItemsSource).Add(new ConsultaGenerica()
            {
                Id = id,
                Clave = clave,
                ClaveNombre = nombre,
                Nombre = nombre,
            });
        }

        /// <summary>
        /// Asks the server to generate the print file for the selected checks or transfers.
        /// tipoChequera is not sent; it only picks the wording of the not-found message, 1 meaning
        /// checks. Every branch that runs ends by invoking the callback with a null sender,
        /// directly or after the alert is closed.
        /// </summary>
        public static void ImprimirCheques(int idEmpresa, int idSucursal, int idTipoPago, int idChequera, string hql, int tipoChequera, EventHandler callback)
        {
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Tesoreria/ImprimirCheques";
            ajax.Params = new Dictionary<string, object>();
            ajax.Params.Add("idEmpresa", idEmpresa);
            ajax.Params.Add("idSucursal", idSucursal);
            ajax.Params.Add("idTipoPago", idTipoPago);
            ajax.Params.Add("idChequera", idChequera);
            ajax.Params.Add("hql", hql);
            ajax.AjaxResponse +=
            (s, a) =>
            {
                ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                if (result.success)
                {
                    // The server message is split on '|' and its first segment is taken as the
                    // file path, so "out.pdf|extra" opens out.pdf; an empty first segment means
                    // nothing was found.
                    string fileName = result.message.Split('|')[0];
                    if (!string.IsNullOrEmpty(fileName))
                    {
                        string url = Tools.ServerUri() + fileName;
                        // Browser screen size is read through JavaScript so the print window opens
                        // at the full available width and height.
                        decimal width = decimal.Parse(HtmlPage.Window.Eval("screen.availWidth").ToString());
                        decimal height = decimal.Parse(HtmlPage.Window.Eval("screen.availHeight").ToString());
                        HtmlPage.Window.Eval("window.open(\"" + url + "\",\"ImpresionComprobante\",\"left=0,top=0,resizable=1,scrollbars=1,height=" + height.ToString() + ",width=" + width.ToString() + ",toolbar=0,status=no,fullscreen=0,location=0\")");
                        callback(null, new EventArgs());
                    }
                    else
                    {
                        string mensaje = "No se encontraron " + (tipoChequera == 1 ? "los Cheques indicados." : "las Transferencias indicadas.");
                        CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.AceptarNoSiCancelar,
                        (aa, ee) => { callback(null, new EventArgs()); }, "");
                    }
                }
                else
                {
                    // On a failed result the server message is shown as an error alert.
                    string mensaje = result.message;
                    CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Error, enumTipoSecuenciaBotones.AceptarNoSiCancelar,
                        (aa, ee) => { callback(null, new EventArgs()); }, "");
                }
            };
            ajax.Request();
        }

        /// <summary>
        /// Uses the combos cached on the main window when present and answers synchronously;
        /// otherwise it queries the server. The server path does not store its result back on
        /// principal.
        /// </summary>
        public static void ObtenerCombos(SuperADMINISTRADOR.UI.Home.Principal principal = null, EventHandler callback = null)
        {
            if (principal != null)
            {
                if (principal.CombosCheques != null)
                    callback(principal.CombosCheques, new EventArgs());
                else
                    ObtenerCombosConsulta(callback);
            }
            else
                ObtenerCombosConsulta(callback);
        }

        /// <summary>
        /// The callback is invoked with the deserialized CombosCheques without checking the
        /// response error.
        /// </summary>
        private static void ObtenerCombosConsulta(EventHandler callback = null)
        {
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Tesoreria/ObtenerCombosCheque";
            ajax.Params = new Dictionary<string, object>();
            ajax.AjaxResponse =
            (s, a) =>
            {
                CombosCheques result = (CombosCheques)JsonManager.ConvertJsonToObject(typeof(CombosCheques), a.Result);
                callback(result, new EventArgs());
            };
            ajax.Request();
        }

        /// <summary>
        /// Calls the accounts-payable endpoint, mapping arguments to the short keys it expects;
        /// idCta is always 0 and the other filters default to 0.
        /// </summary>
        public static void ObtenerComprobantesPendientes(int idProveedor, int idEmpresa = 0, int idSucursal = 0, int idTipoCheque = 0, EventHandler callback = null)
        {
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "CuentasPorPagar/ObtenerComprobantesPendientes";
            ajax.Params = new Dictionary<string, object>()
            { { "idEmp", idEmpresa },
              { "idSuc", idSucursal },
              { "idCta", 0 },
              { "idProveedor", idProveedor },
              { "idTipoCheque", idTipoCheque }
            };
            ajax.AjaxResponse =
            (s, a) =>
            {
                ListaChequeDetalle result = (ListaChequeDetalle)JsonManager.ConvertJsonToObject(typeof(ListaChequeDetalle), a.Result);
                if (callback != null)
                    callback(result, new EventArgs());
            };
            ajax.Request();
        }

    }
}
