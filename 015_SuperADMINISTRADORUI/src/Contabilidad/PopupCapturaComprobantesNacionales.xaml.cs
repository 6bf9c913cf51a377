/*
 * Lets the user build a list of comprobante rows for one policy detail line and returns the
 * checked rows to the caller through Aceptar_Click. Rows come from the list passed in, from a
 * generic search filtered on the RFC, from uploaded files that the server previews, or from direct
 * editing in the grid. The constructor copies the incoming list and wires the buttons, and the
 * Loaded handler configures the grid once and binds that copy. Every path that changes rows or
 * their selection ends in SumarTotalCapturado, which recounts the checked rows and their amounts
 * from the grid's current data.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Catalagos.BusquedaGenerica;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Contabilidad
{
    public partial class PopupCapturaComprobantesNacionales : Popup
    {
        /// <summary>
        /// Loaded can fire more than once for a control, so this flag keeps the grid handlers from
        /// being subscribed again and the list from being rebound over the user's edits.
        /// </summary>
        private bool _loaded;
        private ListaCapturaPolizaDetalleComprobanteNacional _listaDetalle;
        private long _idCapturaSAT;
        private long _idCapturaPolizaDetalle;
        private DateTime _fechaPoliza;
        private string _rfc;
        private decimal _importe;
        private Principal _principal;
        public event EventHandler Aceptar_Click;
        public PopupCapturaComprobantesNacionales(ListaCapturaPolizaDetalleComprobanteNacional listaDetalle, long idCapturaSAT, long idCapturaPolizaDetalle, DateTime fechaPoliza, string rfc, decimal importe, Principal principal)
        {
            InitializeComponent();

            _loaded = false;

            // Serializing to JSON and back gives the popup its own copies of the rows, so edits
            // made here do not touch the caller's objects until Aceptar hands back a new list.
            _listaDetalle = (ListaCapturaPolizaDetalleComprobanteNacional)JsonManager.ConvertJsonToObject(typeof(ListaCapturaPolizaDetalleComprobanteNacional), JsonManager.ConvertObjectToJSON(listaDetalle));
            _fechaPoliza = fechaPoliza;
            _rfc = rfc;
            _idCapturaSAT = idCapturaSAT;
            _idCapturaPolizaDetalle = idCapturaPolizaDetalle;
            _importe = importe;
            _principal = principal;

            Loaded += PopupCapturaOtrosMetodosPago_Loaded;
            // Only rows with SeleccionadoGrid set are returned, and the list is passed as the
            // event sender rather than in the event args. With no subscriber the popup still
            // closes and returns nothing.
            btnAceptar.Boton_Click += (s, a) =>
            {
                ListaCapturaPolizaDetalleComprobanteNacional newList = new ListaCapturaPolizaDetalleComprobanteNacional();
                foreach (CapturaPolizaDetalleComprobanteNacional item in (ListaCapturaPolizaDetalleComprobanteNacional)gridCFDIs.FuenteDatos)
                    if (item.SeleccionadoGrid)
                        newList.Add(item);

                if (Aceptar_Click != null)
                    Aceptar_Click(newList, new EventArgs());

                Close();
            };
            lblTodos.Hipervinculo_onClick += (s, a) => { CheckAllNone(true); };
            lblNinguno.Hipervinculo_onClick += (s, a) => { CheckAllNone(false); };

            btnCancelar.Boton_Click += (s, a) => { Close(); };
            fileUploader.TerminoSubirArchivos += new EventHandler(fileUploader_TerminoSubirArchivos);
            gridCFDIs.RenglonClic += (s, a) => { SumarTotalCapturado(); };
            btnSeleccionar.Boton_Click += new EventHandler(btnSeleccionar_Boton_Click);
            // Sends the UUIDs of every grid row, checked or not, as one comma-joined string (UUIDs
            // A and B give "A,B"). The validation control opens with the ids of the matching
            // stored comprobantes, and opens not at all when none match.
            lblValidar.Hipervinculo_onClick += (s, a) => {
                ListaCapturaPolizaDetalleComprobanteNacional comprobantes = gridCFDIs.ObtenerListaDatos();
                if (comprobantes.Count > 0)
                {
                    string UUIDs = String.Join(",", comprobantes.Select(f => f.UUID).ToArray());
                    ServiciosComprobanteXML.ObtenerComprobantesUUIDs(UUIDs, (ss, aa) =>
                    {
                        ListaComprobante r = (ListaComprobante)ss;
                        string ids = String.Join(",", r.Select(f => f.Id).ToArray());
                        if (!String.IsNullOrEmpty(ids))
                        {
                            ctrlValidarCFDISat ctrl = new ctrlValidarCFDISat(ids, (Principal)_principal);
                            ctrl.Show();
                        }
                    });
                }
            };
        }

        private void PopupCapturaOtrosMetodosPago_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                gridCFDIs.InicioEdicion += new EventHandler(grid_InicioEdicion);
                gridCFDIs.DespuesEliminarRegistro += new EventHandler(grid_DespuesEliminarRegistro);
                gridCFDIs.FinEdicionCelda += new EventHandler(grid_FinEdicionCelda);
                gridCFDIs.TipoEntidadCaptura = typeof(CapturaPolizaDetalleComprobanteNacional);
                gridCFDIs.TipoEntidadCapturaLista = typeof(ListaCapturaPolizaDetalleComprobanteNacional);
                // A row finished in the grid is checked at once, stamped with this popup's SAT
                // capture id and policy detail id, and hooked so that later check changes update
                // the totals.
                gridCFDIs.FinEdicionRenglon += (s, a) => { 
                    ((CapturaPolizaDetalleComprobanteNacional)gridCFDIs.ItemSeleccionado).SeleccionadoGrid = true;
                    ((CapturaPolizaDetalleComprobanteNacional)gridCFDIs.ItemSeleccionado).CambioSeleccion += (ss, aa) => { SumarTotalCapturado(); };
                    ((CapturaPolizaDetalleComprobanteNacional)gridCFDIs.ItemSeleccionado).IdCapturaSAT = new CapturasSAT() { Id = _idCapturaSAT };
                    ((CapturaPolizaDetalleComprobanteNacional)gridCFDIs.ItemSeleccionado).IdCapturaPolizaDetalle = new CapturaPolizaDetalle() { Id = _idCapturaPolizaDetalle };
                    SumarTotalCapturado();
                };
                // The deserialized copies carry no event subscribers, so each row is hooked here
                // for check changes to refresh the totals.
                foreach (CapturaPolizaDetalleComprobanteNacional item in _listaDetalle)
                    item.CambioSeleccion += (s, a) => { SumarTotalCapturado(); };

                gridCFDIs.FuenteDatos = _listaDetalle;
                SumarTotalCapturado();
                _loaded = true;
            }
        }

        private void btnSeleccionar_Boton_Click(object sender, EventArgs e)
        {
            AdministradorPersistencia adm = new AdministradorPersistencia();
            adm.TipoEntidad = typeof(CFD);
            adm.TipoEntidadLista = typeof(ListaCFD);
            // Called by the generic search with its chosen results, each read as a dictionary
            // keyed by column name. The grid data is read first so that rows edited by hand are
            // kept, and any result whose UUID is already listed is skipped.
            EventHandler EliminarClick = (s, a) =>
            {
                List<object> _cFDIS = (List<object>)s;
                _listaDetalle = gridCFDIs.ObtenerListaDatos();
                foreach (object _item in _cFDIS)
                {
                    if (_listaDetalle.Where(f => f.UUID == ((IDictionary<string, object>)_item)["cfdUUID"].ToString()).ToList().Count == 0)
                    {
                        // Serie and folio are joined with null parts left out: serie "A" and folio
                        // "15" give "A15", and a null serie with folio "15" gives "15".
                        String _serieFolio = "";
                        if (((IDictionary<string, object>)_item)["cfdserie"] != null)
                        {
                            _serieFolio = ((IDictionary<string, object>)_item)["cfdserie"].ToString();
                        }
                        _serieFolio += ((IDictionary<string, object>)_item)["cfdfolio"] != null ? ((IDictionary<string, object>)_item)["cfdfolio"].ToString() : "";
                        // lista is the same list object as _listaDetalle, so the row is added
                        // straight to the list that is rebound below.
                        ListaCapturaPolizaDetalleComprobanteNacional lista = _listaDetalle;
                        CapturaPolizaDetalleComprobanteNacional registro = new CapturaPolizaDetalleComprobanteNacional()
                        {
                            idCFD = Convert.ToInt32(((IDictionary<string, object>)_item)["cfdid"]),
                            UUID = ((IDictionary<string, object>)_item)["cfdUUID"] != null ? ((IDictionary<string, object>)_item)["cfdUUID"].ToString() : "",
                            RFC = ((IDictionary<string, object>)_item)["cfdemisorRFC"].ToString(),
                            MontoTotal = Convert.ToDecimal(((IDictionary<string, object>)_item)["cfdtotalImporte"]),
                            SeleccionadoGrid = true,
                            SerieFolio = _serieFolio
                        };
                        lista.Add(registro);
                    }
                }
                // Every row is hooked again, new and existing alike, and then the list is rebound
                // so the grid shows the added rows.
                foreach (CapturaPolizaDetalleComprobanteNacional item in _listaDetalle)
                    item.CambioSeleccion += (ss, aa) => { SumarTotalCapturado(); };

                gridCFDIs.FuenteDatos = _listaDetalle;
                SumarTotalCapturado();
            };

            // Single quotes are doubled so the RFC can sit inside the SQL string literal, so O'X
            // becomes O''X. A null RFC becomes an empty string.
            string rfc = (_rfc ?? "").Replace("'", "''");
            // Matches comprobantes where the RFC is either the receiver or the issuer.
            string Filter = "(cfd.receptorRFC='" + rfc + "' or cfd.emisorRFC='" + rfc + "' )";
            ServiciosBusquedaGenericaSQL.MostrarBusquedaGenerica(adm, string.Empty, string.Empty, null, Filter, EliminarClick, String.Empty, new DateTime?(), new DateTime?());
        }

        /// <summary>
        /// Sets every row's check to the same value and then rebinds the data source, so the grid
        /// redraws the new check state before the totals are recomputed.
        /// </summary>
        private void CheckAllNone(bool all)
        {
            ListaCapturaPolizaDetalleComprobanteNacional comprobantes = gridCFDIs.ObtenerListaDatos();
            foreach (CapturaPolizaDetalleComprobanteNacional item in comprobantes)
            {
                item.SeleccionadoGrid = all;
                item.CambioSeleccion += (s, a) => { SumarTotalCapturado(); };
            }
            gridCFDIs.FuenteDatos = comprobantes;
            SumarTotalCapturado();
        }

        private void grid_FinEdicionCelda(object sender, EventArgs e)
        {
            // The sender is an object array whose element 1 is the index of the edited column.
            // Column 4 holds the currency combo and column 6 the payment method combo, and each is
            // copied into the row only when its selected id is above zero.
            int col = Convert.ToInt32(((object[])sender)[1]);

            if (col == 4 && ((ComboText)gridCFDIs.ObtenerControlColumna(col)).SelectedId > 0)
            {
                CapturaPolizaDetalleComprobanteNacional item = (CapturaPolizaDetalleComprobanteNacional)gridCFDIs.ItemSeleccionado;
                item.Moneda = new MonedaSAT() { Id = ((ComboText)gridCFDIs.ObtenerControlColumna(col)).SelectedId, Nombre = ((ComboText)gridCFDIs.ObtenerControlColumna(col)).SelectedItem.Nombre };
            }
            if (col == 6 && ((ComboText)gridCFDIs.ObtenerControlColumna(col)).SelectedId > 0)
            {
                CapturaPolizaDetalleComprobanteNacional item = (CapturaPolizaDetalleComprobanteNacional)gridCFDIs.ItemSeleccionado;
                item.MetodoPago = new MetodoPagoSAT() { Id = ((ComboText)gridCFDIs.ObtenerControlColumna(col)).SelectedId, Nombre = ((ComboText)gridCFDIs.ObtenerControlColumna(col)).SelectedItem.Nombre };
            }

            SumarTotalCapturado();
        }

        private void grid_DespuesEliminarRegistro(object sender, EventArgs e)
        {
            SumarTotalCapturado();
        }

        private void grid_InicioEdicion(object sender, EventArgs e)
        {
            CapturaPolizaDetalleComprobanteNacional item = (CapturaPolizaDetalleComprobanteNacional)gridCFDIs.ItemSeleccionado;
            // A row whose total formats as "0.00", whether zero or something that rounds to it
            // such as 0.004, gets the popup's importe prefilled in the column 3 editor. An importe
            // of 1250.5 shows as "1250.50".
            if (item.MontoTotal.ToString("0.00") == "0.00")
            {
                CajaTexto ctrl_Monto = (CajaTexto)gridCFDIs.ObtenerControlColumna(3);
                ctrl_Monto.Text = _importe.ToString("0.00");
            }
            SumarTotalCapturado();
            ((CajaTexto)gridCFDIs.ObtenerControlColumna(1)).Foco(0);
        }

        /// <summary>
        /// Counts and sums only the checked rows, reading the grid's current data and not
        /// _listaDetalle. For checked rows of 100, 250.5 and 1000, the labels show "3" and
        /// "1,350.50", with group and decimal separators taken from the current culture.
        /// </summary>
        private void SumarTotalCapturado()
        {
            ListaCapturaPolizaDetalleComprobanteNacional comprobantes = gridCFDIs.ObtenerListaDatos();
            decimal totalCapturado = 0;
            foreach (CapturaPolizaDetalleComprobanteNacional item in comprobantes)
                totalCapturado += item.SeleccionadoGrid ? item.MontoTotal : 0;
            lblTotalRegistros.Text = comprobantes.Where(f => f.SeleccionadoGrid).ToList().Count.ToString("#,###,##0");
            lblTotalMonto.Text = totalCapturado.ToString("#,###,##0.00");
        }

        /// <summary>
        /// Runs once the uploader reports that its files have finished uploading, and hands the
        /// server-side preview to ProcesarArchivos.
        /// </summary>
        private void fileUploader_TerminoSubirArchivos(object sender, EventArgs e)
        {
            ProcesarArchivos();
        }

        private void ProcesarArchivos()
        {
            // Asks the server for a preview of the uploaded files. The reply is a ServerResult in
            // JSON.
            AjaxRequest req = new AjaxRequest();
            req.Uri = "Fiscal/RecepcionCfdVistaPreviaSL";
            req.AjaxResponse += new UploadStringCompletedEventHandler((s, a) =>
            {
                // On success the message holds Base64-encoded JSON for a list of Comprobante. On
                // failure the message text is shown in an alert and the grid is left unchanged.
                ServerResult r = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                if (r.success)
                {
                    ListaComprobante cfdis = (ListaComprobante)JsonManager.ConvertJsonToObject(typeof(ListaComprobante), Security.Base64Decode(r.message));
                    _listaDetalle = gridCFDIs.ObtenerListaDatos();
                    // Adds only comprobantes whose UUID is not already listed and whose Version is
                    // above 2.9, so "3.3" is added and "2.2" is skipped. Rows added this way carry
                    // only the UUID, the issuer RFC, the total and a checked state.
                    foreach (Comprobante _comp in cfdis)
                        if (_listaDetalle.Where(f => f.UUID == _comp.UUID).ToList().Count == 0 && Convert.ToDecimal(_comp.Version) > Convert.ToDecimal("2.9"))
                            _listaDetalle.Add(new CapturaPolizaDetalleComprobanteNacional() { UUID = _comp.UUID, RFC = _comp.Emisor.Rfc, MontoTotal = _comp.Total, SeleccionadoGrid = true });

                    foreach (CapturaPolizaDetalleComprobanteNacional item in _listaDetalle)
                        item.CambioSeleccion += (ss, aa) => { SumarTotalCapturado(); };

                    gridCFDIs.FuenteDatos = _listaDetalle;
                    SumarTotalCapturado();
                }
                else
                    CajaAlerta.Mostrar(r.message);
            });
            // The response handler is attached above before the request is sent, so the reply is
            // always handled by it.
            req.Request();
        }
    }
}
