/*
 * Shows, opens, deletes and uploads the digital documents linked to one sale, identified by the id
 * passed to the constructor. On first load it wires the grid, upload and button events and fetches
 * the document list, keeping the busy indicator on until the list arrives. Clicking a row image
 * either opens that document in a browser window or, after confirmation, asks the server to delete
 * it and then reloads the list. Accepting starts the upload, and when the upload control reports
 * completion the server is asked to save the sale's documents, closing the popup on success.
 */
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using System;
using System.Collections.Generic;
using System.Windows;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using System.Windows.Controls;
using System.Windows.Browser;

namespace SuperADMINISTRADOR.UI.Ventas.DocumentosDigitales
{
    public partial class PopupAgregarDocumentoDigital : Popup
    {
        #region PRIVADAS

        /// <summary>
        /// Set on the first Loaded so that handlers are attached and the list fetched only once if
        /// Loaded is raised again.
        /// </summary>
        private bool _cargo;
        /// <summary>
        /// Replaced by each ObtenerDocumentos response, or set to an empty instance when the
        /// response is empty.
        /// </summary>
        private DocumentoVentaCompra _documento;
        private Principal _principal;
        private long _idVenta;

        #endregion

        #region PUBLICAS

        public PopupAgregarDocumentoDigital(long idVenta, Principal principal)
        {
            InitializeComponent();
            _idVenta = idVenta;
            _principal = principal;
            this.Loaded += new RoutedEventHandler(PopupAgregarDocumentoDigital_Loaded);
        }

        #endregion

        #region LOAD CONFIGURACION DE FORMULARIO

        private void PopupAgregarDocumentoDigital_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargo)
            {
                _cargo = true;
                this.gridDetalle.ImagenCeldaClic += new EventHandler(gridDetalle_ImagenCeldaClic);
                this.fileUpload.TerminoSubirArchivos += new EventHandler(fileUpload_TerminoSubirArchivos);
                this.btnAceptar.Boton_Click += (s, a) => Guardar();
                this.btnCancelar.Boton_Click += (s, a) => this.Close();
                this.busy_alta_documentos.IsBusy = true;
                ObtenerDocumentos((ss, aa) =>
                {
                    this.busy_alta_documentos.IsBusy = false;
                });
            }
        }

        #endregion

        #region EVENTOS

        private void gridDetalle_ImagenCeldaClic(object sender, EventArgs e)
        {
            // The sender is an object array: index 0 holds the one-based row number and index 1
            // the image button clicked; row 3 gives id 2, and SeleccionarRenglon(3) selects that
            // row so ItemSeleccionado is the clicked document.
            int id = (int)((object[])sender)[0] - 1;
            int boton = (int)((object[])sender)[1];
            this.gridDetalle.SeleccionarRenglon(id + 1);
            DocumentoVentaCompraDetalle documento = ((DocumentoVentaCompraDetalle)this.gridDetalle.ItemSeleccionado);
            // Button 1 opens the document; any other value goes to deletion.
            if (boton == 1)
            {
                // The stored path may use backslashes, so they become forward slashes: a path like
                // Docs\a.pdf becomes the server URI followed by Docs/a.pdf.
                string URL = Tools.ServerUri() + documento.RutaDocumento.Replace(@"\", @"/");
                HtmlPage.Window.Invoke("open", URL);
            }
            else
            {
                CajaAlerta.Mostrar("Esta seguro de eliminar el documento?", enumTipoAlerta.Error, enumTipoSecuenciaBotones.CancelarSi, new EventHandler((s, a) =>
                    {
                        // The sender is the alert button pressed; only Si deletes, while No and
                        // Cancelar do nothing.
                        if (((enumTipoBotonAlerta)s).Equals(enumTipoBotonAlerta.Si))
                        {
                            EliminarDocumentoDetalle(documento.DocumentoNombre);
                        }
                    }), string.Empty, "_Aceptar", "_Si", "_No", "_Cancelar");
            }
        }

        private void EliminarDocumentoDetalle(string nombre)
        {
            this.busy_alta_documentos.IsBusy = true;
            AjaxRequest request = new AjaxRequest
            {
                Uri = @"Ventas/EliminarDocumentoDigitalVenta",
                Params = new Dictionary<string, object>
                {
                    {"idComprobante", this._idVenta}, {"nombreArchivo", nombre}
                },
                AjaxResponse = (s, a) =>
                {
                    // Busy is cleared before parsing, so a failed delete leaves the form usable
                    // with the alert shown.
                    this.busy_alta_documentos.IsBusy = false;
                    ServerResult resultado = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    if (resultado.success)
                    {
                        // ObtenerDocumentos never sets busy itself; this callback only clears it
                        // once the refreshed list is in the grid.
                        ObtenerDocumentos((ss, aa) =>
                        {
                            this.busy_alta_documentos.IsBusy = false;
                        });
                    }
                    else
                    {
                        CajaAlerta.Mostrar(resultado.message, enumTipoAlerta.Alerta);
                    }
                }
            };
            request.Request();
        }

        private void fileUpload_TerminoSubirArchivos(object sender, EventArgs e)
        {
            AjaxRequest request = new AjaxRequest
            {
                Uri = "Ventas/GuardarActualizarDocumentosDigitalesVentas",
                Params = new Dictionary<string, object> 
                {
                    {"idComprobante", _idVenta}
                },
                AjaxResponse = (s, a) =>
                {
                    // Clears the busy state that Guardar set before starting the upload.
                    this.busy_alta_documentos.IsBusy = false;
                    ServerResult resultado = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    if (resultado.success)
                    {
                        // The popup closes only when the server reports success; otherwise it
                        // stays open with the server's message.
                        this.Close();
                    }
                    else
                    {
                        CajaAlerta.Mostrar(resultado.message, enumTipoAlerta.Alerta);
                    }
                }
            };
            request.Request();
        }

        #endregion

        #region METODOS

        private void Guardar()
        {
            // Without a selected file the upload is not started and busy stays off.
            if (!this.fileUpload.TieneArchivoSeleccionado)
            {
                CajaAlerta.Mostrar("Debe de seleccionar un documento a relacionar.", enumTipoAlerta.Alerta);
                return;
            }
            busy_alta_documentos.IsBusy = true;
            // Completion is reported through TerminoSubirArchivos, which performs the server-side
            // save.
            this.fileUpload.SubirArchivos();
        }

        private void ObtenerDocumentos(EventHandler callback)
        {
            AjaxRequest request = new AjaxRequest
            {
                Uri = @"Ventas/ObtenerDocumentosPorIdComprobanteVenta",
                Params = new Dictionary<string, object> { { "idComprobante", this._idVenta } },
                AjaxResponse = (s, a) =>
                {
                    // An empty response is treated as no documents: an empty grid source and a
                    // count of zero.
                    if (string.IsNullOrEmpty(a.Result))
                    {
                        _documento = new DocumentoVentaCompra();
                        gridDetalle.FuenteDatos = new ListaDocumentoVentaCompraDetalle();
                        lblDocumentos.Text = "Documentos: 0";
                    }
                    else
                    {
                        _documento = (DocumentoVentaCompra)JsonManager.ConvertJsonToObject(typeof(DocumentoVentaCompra), a.Result);
                        gridDetalle.FuenteDatos = _documento.Detalle;
                        // The count uses group separators, so 1234 shows as 1,234 under an English
                        // culture.
                        lblDocumentos.Text = "Documentos: " + _documento.Detalle.Count.ToString("#,##0");
                    }

                    // The callback runs after the grid is filled in either branch, with a null
                    // sender.
                    callback.Invoke(null, new EventArgs());
                }
            };

            request.Request();
        }
        #endregion
    }
}
