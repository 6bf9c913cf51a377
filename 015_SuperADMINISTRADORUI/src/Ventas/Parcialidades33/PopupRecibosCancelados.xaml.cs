/*
 * Shows a client's cancelled receipts in a selectable grid and passes the chosen ones back to
 * whoever opened the popup. On load it requests the list for the stored company, branch and client
 * ids. Hyperlink columns on each row either print the sale as a PDF or open its XML. Accept raises
 * CerroVentana with the selected Uuids joined by commas, and Cancel raises it with a null sender.
 * Every server call shows the busy indicator until its response arrives, and _imprimiendo keeps a
 * second print request from starting while one is pending.
 */
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using System;
using VelleLio.Silverlight.Controls;
using System.Collections.Generic;
using System.Windows.Browser;

namespace SuperADMINISTRADOR.UI.Ventas.Parcialidades33
{
    public partial class PopupRecibosCancelados : Popup
    {
        #region Eventos
        public event EventHandler CerroVentana;

        #endregion

        #region Atributos

        /// <summary>
        /// Only used as request parameters when the list is loaded.
        /// </summary>
        private int _idEmpresa, _idSucursal, _idCliente;

        /// <summary>
        /// Set when a print request starts and cleared in its response.
        /// </summary>
        private bool _imprimiendo;

        #endregion

        #region Constructor

        public PopupRecibosCancelados(int idEmpresa, int idSucursal, int idCliente)
        {
            InitializeComponent();

            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            _idCliente = idCliente;

            Loaded += PopupRecibosCancelados_Loaded;

            // Both the row type and the list type are set so that ObtenerListaDatos and
            // ItemSeleccionado can be cast to these classes below.
            gridComprobantes.TipoEntidadCaptura = typeof(VentaRepCanceldo);
            gridComprobantes.TipoEntidadCapturaLista = typeof(ListaVentaRepCanceldo);

            btnCancelar.Boton_Click += (s, a) =>
            {
                Close();
                CerroVentana(null, new EventArgs());
            };

            btnAceptar.Boton_Click += btnAceptar_Boton_Click;
            gridComprobantes.HipervinculoCeldaClic += gridComprobantes_HipervinculoCeldaClic;
        }

        void gridComprobantes_HipervinculoCeldaClic(object sender, EventArgs e)
        {
            // The sender is an object array holding the clicked row index and column index.
            int indice = (int)((object[])sender)[0];
            int indiceColumna = (int)((object[])sender)[1];

            // The clicked row is selected first so that ItemSeleccionado returns that row's item.
            gridComprobantes.SeleccionarRenglon(indice, false);

            VentaRepCanceldo item = (VentaRepCanceldo)gridComprobantes.ItemSeleccionado;

            // Column 1 prints the sale by IdVenta, column 2 opens the XML by IdCfd, and any other
            // column does nothing.
            switch (indiceColumna)
            {
                case 1:
                    funcionImprimir(item.IdVenta);
                    break;
                case 2:
                    funcionVerXml(item.IdCfd);
                    break;
                default:
                    break;
            }
        }

        #endregion

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // Builds a comma-separated list of the Uuids of checked rows, for example "A,B," for
            // two rows, and then trims it to "A,B".
            string listaUuid = "";
            ListaVentaRepCanceldo lista = (ListaVentaRepCanceldo)gridComprobantes.ObtenerListaDatos();

            foreach (VentaRepCanceldo item in lista)
            {
                if (item.SeleccionadoGrid)
                {
                    listaUuid += item.Uuid + ",";
                }
            }

            // An empty string means no row was checked, so the popup stays open and shows an
            // alert.
            if (!string.IsNullOrEmpty(listaUuid))
            {
                listaUuid = listaUuid.Substring(0, listaUuid.Length - 1);

                // Listeners get the joined Uuid string as the sender, which is how they tell an
                // accept from the null sender sent on cancel.
                CerroVentana(listaUuid, new EventArgs());
                Close();
            }
            else
            {
                CajaAlerta.Mostrar("Debe de seleccionar por lo menos un Recibo a sustituir.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.BotonAceptar, null);
            }
        }

        void PopupRecibosCancelados_Loaded(object sender, RoutedEventArgs e)
        {
            busy.IsBusy = true;

            new AjaxRequest()
            {
                Uri = "Ventas/ObtenerRecibosCanceladosPorCliente",
                Params = new Dictionary<string, object>()
                {
                    {"idEmpresa", _idEmpresa},
                    {"idSucursal", _idSucursal},
                    {"idCliente", _idCliente}
                },
                AjaxResponse = (s, a) =>
                    {
                        busy.IsBusy = false;

                        // The JSON result is deserialized into the list type registered on the
                        // grid, so the grid can bind it directly.
                        var lista = (ListaVentaRepCanceldo)JsonManager.ConvertJsonToObject(typeof(ListaVentaRepCanceldo), a.Result);

                        gridComprobantes.FuenteDatos = lista;
                    }
            }.Request();
        }

        private void funcionImprimir(long id)
        {
            ImprimirCFDCFDI(id);
        }

        private void funcionVerXml(long id)
        {
            busy.IsBusy = true;

            Dictionary<string, object> parametros = new Dictionary<string, object>();
            parametros.Add("id", id);
            parametros.Add("emitido", true);
            parametros.Add("esNomina", false);

            AjaxRequest peticion = new AjaxRequest()
            {
                Uri = "Fiscal/ConsultarXMLPorId",
                Params = parametros,
                AjaxResponse = (s, a) =>
                {
                    busy.IsBusy = false;

                    string urlArchivo = "";

                    // The result is a server-relative path, which is prefixed with the server URI
                    // before the browser opens it.
                    urlArchivo = Tools.ServerUri() + a.Result;

                    HtmlPage.Window.Eval("window.open('" + urlArchivo + "')");
                }
            };

            peticion.Request();
        }

        private void ImprimirCFDCFDI(long idVenta)
        {
            // Returns at once while a previous print request is still awaiting its response.
            if (_imprimiendo)
                return;

            bool popupBloqueados = false;
            busy.IsBusy = true;
            _imprimiendo = true;

            new AjaxRequest()
            {
                Uri = "Ventas/ImprimirVentaPDF",
                Params = new Dictionary<string, object>()
                {
                    {"idVenta", idVenta},
                    {"formato", ""},
                    {"jsonFacturasContraRecibo", ""}
                },
                AjaxResponse = (ss, aa) =>
                {
                    busy.IsBusy = false;

                    ServerResult sResult = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aa.Result);

                    _imprimiendo = false;
                    busy.IsBusy = false;

                    if (sResult.success)
                    {
                        // On success the message holds the file path before the first '|', and
                        // that path is appended to the server URI.
                        string archivo = Tools.ServerUri() + sResult.message.Split('|')[0];

                        // The available screen size sets the height and width of the browser
                        // window opened below.
                        decimal w = decimal.Parse(HtmlPage.Window.Eval(@"screen.availWidth").ToString());
                        decimal h = decimal.Parse(HtmlPage.Window.Eval(@"screen.availHeight").ToString());

                        // Reflection looks for an ImprimirInterno property on the running
                        // application type. If it exists and is true, the PDF is shown in
                        // ctrlPopupAyuda inside the root visual and the method returns. Otherwise
                        // the PDF opens in a browser window.
                        var imprimirInterno = Application.Current.GetType().GetProperty("ImprimirInterno");
                        if (imprimirInterno != null)
                        {
                            bool imprimir = (bool)imprimirInterno.GetValue(Application.Current, null);

                            if (imprimir)
                            {
                                string titulo = "Impresión Comprobante de VENTA";
                                bool ocultarCierre = false;

                                ctrlPopupAyuda.Mostrar(archivo, null, null, true, (UserControlContainer)Application.Current.RootVisual, null, titulo, ocultarCierre);
                                return;
                            }

                            // Using the current tick count as the window name gives each print its
                            // own window instead of reusing an earlier one.
                            if (!popupBloqueados)
                                HtmlPage.Window.Eval("window.open(\"" + archivo + "\",\"" + DateTime.Now.Ticks + "\",\"left=0,top=0,resizable=1,scrollbars=1,height=" + h + ",width=" + w + ",toolbar=0,status=no,fullscreen=0,location=0\")");
                        }
                        else
                        {
                            if (!popupBloqueados)
                                HtmlPage.Window.Eval("window.open(\"" + archivo + "\",\"" + DateTime.Now.Ticks + "\",\"left=0,top=0,resizable=1,scrollbars=1,height=" + h + ",width=" + w + ",toolbar=0,status=no,fullscreen=0,location=0\")");
                        }
                    }
                    else
                    {
                        CajaAlerta.Mostrar(sResult.message, enumTipoAlerta.Exito, enumTipoSecuenciaBotones.BotonAceptar, null);
                    }
                }
            }.Request();
        }
    }
}
