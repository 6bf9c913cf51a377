/*
 * Asks which company and branch to request material from, then creates a request on the server
 * from a suggested purchase. With _tipo 1 it sends the serialized purchase to build a purchase
 * request. Any other value sends the serialized sale and inventory account to build an order
 * request, then offers to print it. Choosing a company reloads the branch combo, and accepting
 * needs both combos filled. CerroVentana reports the outcome: 0 on cancel or a plain close, or the
 * new sale's id after the print attempt.
 */
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Base;
using VelleLio.Base.Security;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class PopupEmpresaSucursalCompraSugerida : VelleLio.Silverlight.Controls.Popup
    {
        
        /// <summary>
        /// The sender is either the int 0 or, after a print attempt, the id string taken from the
        /// server reply. A handler must cope with both types.
        /// </summary>
        public event EventHandler CerroVentana;
        private int _idEmpresa;
        private int _idSucursal;
        /// <summary>
        /// 1 selects the purchase-request path in btnAceptar_Boton_Click. Every other value selects
        /// the order-request path.
        /// </summary>
        private int _tipo = 1;
        /// <summary>
        /// The constructor replaces both instances with its arguments. Those default to null, so
        /// the field used by the chosen path may be null when serialized.
        /// </summary>
        private Compra _compra = new Compra();
        private Venta _venta = new Venta();
        private string _cuentaInventario = "";

        public PopupEmpresaSucursalCompraSugerida(int tipo, int idEmpresa, int idSucursal, Compra compra = null, Venta venta = null, string cuentainventario="")
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(PopupCalcularMargenUtilidad_Loaded);
            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            _tipo = tipo;
            _cuentaInventario = cuentainventario;
            _compra = compra;
            _venta = venta;
            
            // Cancel raises CerroVentana with 0 before closing, unlike a failed server request,
            // which leaves the popup open.
            btnCancelar.Boton_Click += (s, a) => { if (CerroVentana != null) CerroVentana(0, new EventArgs()); this.Close(); };
            cboEmpresas.ElementoSeleccionado += new EventHandler(cboEmpresas_ElementoSeleccionado);
            this.btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            
        }

        void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Id 0 means no company chosen, so the branch list is not reloaded.
            if (cboEmpresas.SelectedId != 0)
            {
                // The filter takes the chosen company's branches but leaves out the caller's own
                // branch id. The callback then adds Matriz (Id 1) if it is absent. For example,
                // with _idSucursal 1 the filter drops Id 1, and the callback adds Matriz back.
                cboSucursal.Recargar("Empresa.Id = " + cboEmpresas.SelectedId.ToString() + " and Id != " + _idSucursal, (sse, aar) => {
                    var items = cboSucursal.ListaItems;
                    if (items.Where(p => p.Id == 1).Count() == 0)
                        items.Add(new ConsultaGenerica() { Id = 1, Clave = "1", Nombre = "Matriz", ClaveNombre = "1 Matriz" });
                    cboSucursal.ItemsSource = items;
                });
                
            }
        }

        void PopupCalcularMargenUtilidad_Loaded(object sender, RoutedEventArgs e)
        {
            this.cboEmpresas.Foco(0);
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {            
            // Both ids must be non-zero. Otherwise the alert below is shown and nothing is sent.
            if (cboEmpresas.SelectedId != 0 && cboSucursal.SelectedId != 0)
            {
                if (_tipo == 1)
                {
                    AjaxRequest ajax;
                    // The purchase is turned into JSON and then Base64-encoded before it is sent.
                    // The requesting company and branch come from the constructor, and the
                    // supplying ones come from the combos.
                    ajax = new AjaxRequest() { Uri = "Compras/GenerarSolicituddeCompraDesdeCompraSugerida", Params = new Dictionary<string, object>() { { "idEmpresa", _idEmpresa }, { "idSucursal", _idSucursal }, { "idEmpresaSolicitarA", cboEmpresas.SelectedId }, { "idSucursalSolicitarA", cboSucursal.SelectedId }, { "compra", EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(_compra)) } } };
                    ajax.AjaxResponse += (s, a) =>
                    {
                        // The server signals failure with the literal text "Error". Any other
                        // reply is appended to the success message.
                        if (a.Result != "Error")
                        {
                            CajaAlerta.Mostrar("Se generó correctamente el " + a.Result, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (u, y) => {
                                // CerroVentana is raised with 0 only after the user dismisses the
                                // success alert, and the popup closes afterwards.
                                if (CerroVentana != null) CerroVentana(0, new EventArgs());
                                this.Close();
                            });
                        }
                        else
                        {
                            CajaAlerta.Mostrar("No se pudo generar la Solicitud de Compra", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (u, y) => { var idempresa = cboEmpresas.SelectedId; });
                        }
                    };

                    ajax.Request(null, RequestManager);
                }
                else
                {
                    AjaxRequest ajax;
                    // Same request shape as the purchase path, but it sends the sale and also the
                    // inventory account.
                    ajax = new AjaxRequest() { Uri = "Ventas/GenerarSolicitudPedidoDesdeCompraSugerida", Params = new Dictionary<string, object>() { { "idEmpresa", _idEmpresa }, { "idSucursal", _idSucursal }, { "idEmpresaSolicitarA", cboEmpresas.SelectedId }, { "idSucursalSolicitarA", cboSucursal.SelectedId }, { "venta", EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(_venta)) }, { "cuentaInventario", _cuentaInventario } } };
                    ajax.AjaxResponse += (s, a) =>
                    {
                        if (a.Result != "Error")
                        {
                            // A success reply is read as message and id separated by '|'. For
                            // example, "Pedido 12|345" gives mensaje "Pedido 12" and id "345".
                            string mensaje = a.Result.Split('|')[0];
                            string id = a.Result.Split('|')[1];

                            // Whether popups are blocked is read once, before the alert. That
                            // value later decides whether a browser window may be opened.
                            var popUpBloqueado = Tools.PopupBloqueados();
                            CajaAlerta.Mostrar("Se generó correctamente el " + mensaje, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.ConfirmCancelar, (u, y) =>
                            {
                                // The Cancelar result of this alert starts printing. Any other
                                // choice closes the popup and reports 0.
                                if (((enumTipoBotonAlerta)u).Equals(enumTipoBotonAlerta.Cancelar))
                                {
                                    // The id text is parsed as decimal for the print request, and
                                    // tipo is fixed at 0.
                                    var ajax2 = new AjaxRequest() { Uri = "Ventas/ImprimirVentaSL", Params = new Dictionary<string, object>() { { "idVenta", decimal.Parse(id) }, { "tipo", 0 } } };
                                    ajax2.AjaxResponse += (ss, aa) =>
                                    {
                                        var rs = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aa.Result);
                                        if (rs.success)
                                        {
                                            // The server message is a path relative to the server
                                            // root; ".pdf" is appended when it is shown.
                                            var urlImpresion = Tools.ServerUri() + rs.message;
                                            // The available screen size is read through JavaScript
                                            // so the print window can fill the screen.
                                            decimal anchoventana = Decimal.Parse(System.Windows.Browser.HtmlPage.Window.Eval("screen.availWidth").ToString());
                                            decimal altoventana = Decimal.Parse(System.Windows.Browser.HtmlPage.Window.Eval("screen.availHeight").ToString());
                                            // The app-level property ImprimiKrInterno is read by
                                            // reflection. If it exists and is true, the PDF is
                                            // shown inside the app. If it is false or absent, a
                                            // browser window is opened, but only when popups are
                                            // not blocked.
                                            var impriKrInterno = Application.Current.GetType().GetProperty("ImprimiKrInterno");
                                            if (impriKrInterno != null)
                                            {
                                                if (((bool)impriKrInterno.GetValue(Application.Current, null)))
                                                {
                                                    ctrlPopupAyuda.Mostrar(urlImpresion + ".pdf", null, null, true, (VelleLio.Silverlight.Controls.UserControlContainer)Application.Current.RootVisual, null, "Impresión Comprobante de VENTA");
                                                }
                                                else if (!popUpBloqueado)
                                                {
                                                    System.Windows.Browser.HtmlPage.Window.Eval("window.open(\"" + urlImpresion + ".pdf\",\"ImpresionComprobante\",\"left=0,top=0,resizable=1,scrollbars=1,height=" + altoventana + ",width=" + anchoventana + ",toolbar=0,status=no,fullscreen=0,location=0\")");
                                                }
                                            }
                                            else if (!popUpBloqueado)
                                            {
                                                System.Windows.Browser.HtmlPage.Window.Eval("window.open(\"" + urlImpresion + ".pdf\",\"ImpresionComprobante\",\"left=0,top=0,resizable=1,scrollbars=1,height=" + altoventana + ",width=" + anchoventana + ",toolbar=0,status=no,fullscreen=0,location=0\")");
                                            }
                                        }
                                        else
                                        {
                                            // A failed print request shows the server's message as
                                            // an error.
                                            CajaAlerta.Mostrar(rs.message, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar);
                                        }
                                        // This runs after both success and failure of printing, so
                                        // the caller always gets the sale id here rather than 0.
                                        if (CerroVentana != null) CerroVentana(id, new EventArgs());
                                        this.Close();
                                    };

                                    ajax2.Request(null, RequestManager);
                                }
                                else
                                {
                                    if (CerroVentana != null) CerroVentana(0, new EventArgs());
                                    this.Close();
                                }
                            }, "", "_Aceptar", "_Si", "_No", "Imprimir");
                        }
                        else
                        {
                            // The popup stays open after this failure so the user can try again or
                            // cancel.
                            CajaAlerta.Mostrar("No se pudo generar la Solicitud de pedido", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (u, y) => { var idempresa = cboEmpresas.SelectedId; });
                        }
                    };

                    ajax.Request(null, RequestManager);
                }
            }
            else
            {
                CajaAlerta.Mostrar("No se ha seleccionado la Empresa y Sucursal a la que se le esta solicitando el Material.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (u, y) => { });
            }
        }
        
    }
}
