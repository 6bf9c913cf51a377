/*
 * Shows the stock quantities tied to one voucher and lets the user export them. The constructor
 * stores the voucher id, type and company id, and wires an export label that sends the grid's
 * current rows to the server and opens the returned file in a new browser window. On load, the
 * busy indicator stays on until the popup's request manager reports that the form has finished
 * loading. After that, each valid account chosen in the combo triggers one request whose result
 * replaces the grid's data source.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class PopupExistenciasComprobante : VelleLio.Silverlight.Controls.Popup
    {
        string _tipo = "";
        long _idComprobante;
        int _idEmpresa;
        /// <summary>
        /// True while a stock request is in flight, so choosing an account again before the reply
        /// arrives sends no second request; only the response handler clears it.
        /// </summary>
        bool _buscando = false;
        public PopupExistenciasComprobante(long idComprobante, string tipo, int idEmpresa)
        {
            InitializeComponent();
            _idComprobante = idComprobante;
            _idEmpresa = idEmpresa;
            _tipo = tipo;

            this.Loaded += new RoutedEventHandler(PopupExistenciasComprobante_Loaded);
            // Marking the press handled stops it from bubbling to parent elements; the export
            // itself runs on button release.
            lblExportarExcel.MouseLeftButtonDown += new MouseButtonEventHandler((s, a) => { a.Handled = true; });
            lblExportarExcel.MouseLeftButtonUp += new MouseButtonEventHandler((s, a) =>
            {
                // Exports whatever rows the grid holds at click time, so it is empty if no account
                // has been loaded yet.
                string datos = VelleLio.Silverlight.Base.JsonManager.ConvertObjectToJSON(gridDetalle.ObtenerListaDatos());

                busy.IsBusy = true;
                new VelleLio.Silverlight.Base.AjaxRequest()
                {
                    Uri = "Compras/ExportarVentaExcel",
                    Params = new Dictionary<string, object>()
                    {
                        {"json", datos}
                    },
                    AjaxResponse = new System.Net.UploadStringCompletedEventHandler((ss, aa) =>
                    {
                        busy.IsBusy = false;
                        // The server replies with a file name, which is appended to the server
                        // root plus the ArchivosCompras folder to form the download URL.
                        string Reporte = VelleLio.Silverlight.Base.Tools.ServerUri() + @"ArchivosCompras/" + aa.Result;
                        // The target window is named "Existencias", so repeated exports reuse the
                        // same browser window instead of opening new ones.
                        System.Windows.Browser.HtmlPage.Window.Eval("window.open(\"" + Reporte + "\",\"" + "Existencias" + "\",\"left=0,top=0,resizable=1,scrollbars=1,toolbar=0,status=no,fullscreen=0,location=0\")");
                    })
                }.Request();
            });
        }
        void PopupExistenciasComprobante_Loaded(object sender, RoutedEventArgs e)
        {
            busy.IsBusy = true;
            cboCuenta.ElementoSeleccionado += new System.EventHandler(cboCuenta_ElementoSeleccionado);

            // The busy indicator set above is cleared only when this event fires, and the account
            // combo then receives focus.
            base.PopupBase.RequestManager.FormComplete +=new System.EventHandler(RequestManager_FormComplete);
        }

        void RequestManager_FormComplete(object sender, System.EventArgs e)
        {
            busy.IsBusy = false;
            cboCuenta.Foco(300);
        }

        void cboCuenta_ElementoSeleccionado(object sender, System.EventArgs e)
        {
            // Ids of zero or below are treated as no selection and send no request.
            if (cboCuenta.SelectedId > 0)
                ObtenerExistencias();
        }

        private void ObtenerExistencias()
        {
            if (_buscando) return;
            _buscando = true;

            busy.IsBusy = true;
            new VelleLio.Silverlight.Base.AjaxRequest()
            {
                Uri = "Compras/ObtenerExistenciasPorComprobante",
                Params = new Dictionary<string, object>()
                {
                    {"idComprobante", _idComprobante},
                    {"idCuenta", cboCuenta.SelectedId},
                    {"tipo", _tipo},
                    {"idEmpresa", _idEmpresa}
                },
                AjaxResponse = new System.Net.UploadStringCompletedEventHandler((s, a) =>
                {
                    busy.IsBusy = false;
                    _buscando = false;
                    // The row and list types are assigned before FuenteDatos, so the grid already
                    // knows the entity types when it receives the new list.
                    ListaExistenciaGlobal Lista = (ListaExistenciaGlobal)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(ListaExistenciaGlobal), a.Result);
                    gridDetalle.TipoEntidadCaptura = typeof(ExistenciaGlobal);
                    gridDetalle.TipoEntidadCapturaLista = typeof(ListaExistenciaGlobal);
                    gridDetalle.FuenteDatos = Lista;

                })
            }.Request();
        }
    }
}
