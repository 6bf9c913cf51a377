/*
 * Popup for returning material from a delivered sale: the user picks a voucher type and series,
 * enters a folio, sees that sale's delivered items in an editable grid, then sends the return to
 * the server. On load, the voucher and series combos fill in nested callbacks. Leaving the folio
 * box runs BuscarFactura, then BuscarComprobantePorFolio, then ObtenerCargaEntrega, which stores
 * CargaActual and binds its Detalle to the grid. Cell edits are checked against
 * CargaActual.Detalle, and the Regresar button serializes CargaActual and posts it, guarded by
 * _regresando. After a successful return, the popup prints, closes and raises RegresoMaterial.
 */
using System;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Collections.Generic;

using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;

using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Ventas.EntregasFlotilla
{
    public partial class CargaEntregaRegresarArticulos : Popup
    {
        /// <summary>
        /// Raised with a null sender only after a successful return has been acknowledged and
        /// printed, right after the popup closes.
        /// </summary>
        public event EventHandler RegresoMaterial;

        /// <summary>
        /// Set before the return request is sent and cleared only when the server answers, so
        /// another click on Regresar while waiting sends nothing.
        /// </summary>
        private bool _regresando;

        /// <summary>
        /// Null until a folio lookup returns a delivery load. Its Detalle list is both the grid
        /// source and the reference for the quantity check in gridDetalle_FinEdicionCelda, so the
        /// two must stay aligned row by row.
        /// </summary>
        private CargaEntrega _cargaActual;
        public CargaEntrega CargaActual
        {
            set { _cargaActual = value; }
            get { return _cargaActual; }
        }

        /// <summary>
        /// Supplies company, branch, the default Serie, the optional SerieRegresa and the
        /// MotivoObligatorio flag used throughout the form.
        /// </summary>
        private ConfiguracionCargaEntrega _configuracion;
        public ConfiguracionCargaEntrega Configuracion
        {
            set { _configuracion = value; }
            get { return _configuracion; }
        }

        /// <summary>
        /// Only wires handlers and grid settings here; the combos are filled later in the Loaded
        /// handler.
        /// </summary>
        public CargaEntregaRegresarArticulos(ConfiguracionCargaEntrega configuracion)
        {
            InitializeComponent();

            _configuracion = configuracion;

            this.Loaded += new RoutedEventHandler(CargaEntregaRegresarArticulos_Loaded);

            // Picking a voucher type reloads the series for that company, branch and type (which
            // also clears the folio), then moves focus to the series combo.
            cboComprobante.ElementoSeleccionado += delegate(object s, EventArgs a)
            {
                RecargarSerie(_configuracion.IdEmpresa, _configuracion.IdSucursal, cboComprobante.SelectedId, delegate(object ss, EventArgs aa)
                {
                    cboSerie.Foco(1);
                });
            };

            // Opens the generic catalog bound to cboMotivo so motives can be maintained from here;
            // the link is active only when the server configuration turns EsHipervinculo on.
            cboMotivo.Hipervinculo_onClick += delegate(object s, EventArgs a)
            {
                ctrlCatalogoGenerico ventanaMotivo = new ctrlCatalogoGenerico(cboMotivo);

                ventanaMotivo.Icono = new Image { Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/iconPaqueteria.png", UriKind.Relative)) };

                ventanaMotivo.Titulo = "Motivo regreso (Altas, Bajas, Cambios, Consulta y/o Impresión)";

                ventanaMotivo.CampoOrdenar = "Clave";
                ventanaMotivo.Width = 660;
                ventanaMotivo.EtiquetaClave = "Motivo";
                ventanaMotivo.EtiquetaTotales = "Motivos";
                ventanaMotivo.TituloReporte = "Motivo";
                ventanaMotivo.TipoEntidad = typeof(MotivoRegresoMaterial);
                ventanaMotivo.TipoEntidadLista = typeof(ListaMotivoRegresoMaterial);

                // Clave is a unique number of at most 2 digits; Nombre is required, unique and up
                // to 50 characters.
                ventanaMotivo.Columnas = new ListaColumnaGrid { 
                    new ColumnaGrid() { Encabezado = "Clave", TextoAyuda = "Motivo (1-99).", EsObligatorio = false, TipoDato = enumTipoDato.Numero, TipoEditor = enumTipoEditor.Caja, Longitud = 2, Unico = true, PropiedadMapeo = "Clave" }, 
                    new ColumnaGrid() { Encabezado = "Nombre", TextoAyuda = "Nombre del Motivo (50 caracteres). Ejemplos: Material Dañado.", TextoObligatorio = "Debe de indicar el nombre.", EsObligatorio = true, TipoDato = enumTipoDato.Texto, TipoEditor = enumTipoEditor.Caja, Longitud = 50, Width = 320, Unico = true, PropiedadMapeo = "Nombre" }};
                ventanaMotivo.Show();
            };

            // Both leaving the box and forward navigation start the folio lookup.
            txtFolio.LostFocus += delegate(object s, RoutedEventArgs a)
            {
                BuscarFactura();
            };

            txtFolio.ControlSiguiente = gridDetalle;
            txtFolio.OnControlAdelante += delegate(object s, EventArgs a)
            {
                BuscarFactura();
            };

            // The grid captures CargaEntregaDetalle rows and starts with an empty list until a
            // folio is found.
            gridDetalle.TipoEntidadCaptura = typeof(CargaEntregaDetalle);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaCargaEntregaDetalle);
            gridDetalle.FinEdicionRenglon += new EventHandler(gridDetalle_FinEdicionRenglon);
            gridDetalle.InicioEdicion += new EventHandler(gridDetalle_InicioEdicion);
            gridDetalle.DespuesEliminarRegistro += new EventHandler(gridDetalle_DespuesEliminarRegistro);
            gridDetalle.FinEdicionCelda += new EventHandler(gridDetalle_FinEdicionCelda);
            gridDetalle.ImagenCeldaClic += new EventHandler(gridDetalle_ImagenCeldaClic);
            gridDetalle.AntesDibujarCelda += new EventHandler(gridDetalle_AntesDibujarCelda);
            // Forward navigation out of the grid lands on the Regresar button.
            gridDetalle.ControlSiguiente = btnRegresar;
            gridDetalle.FuenteDatos = new ListaCargaEntregaDetalle();

            cboSerie.ElementoSeleccionado += delegate(object s, EventArgs a)
            {
                txtFolio.Foco(0);
            };

            btnCancelar.Boton_Click += delegate(object s, EventArgs a)
            {
                this.Close();
            };

            btnRegresar.Boton_Click += delegate(object s, EventArgs a)
            {
                GenerarRegresoMaterial();
            };
        }



        /// <summary>
        /// Non-numeric, zero or negative input just clears the box without a server call, e.g.
        /// "abc" makes TryParse leave folio at 0 and the text is emptied. The series is taken from
        /// the combo text, not from configuration.
        /// </summary>
        private void BuscarFactura()
        {
            long folio = 0;
            long.TryParse(txtFolio.Text, out folio);

            if (folio > 0)
            {
                int idEmp = _configuracion.IdEmpresa;
                int idSuc = _configuracion.IdSucursal;
                int idCom = cboComprobante.SelectedId;
                string serie = cboSerie.Text;
                long fol = folio;
                
                // The callback sender is the deserialized Venta, or null when the server sent no
                // sale.
                BuscarComprobantePorFolio(idEmp, idSuc, idCom, serie, fol, delegate(object ss, EventArgs aa)
                {
                    Venta venta;

                    if (ss != null)
                    {
                        venta = (Venta)ss;

                        lblCliente.Text = venta.Cliente.Nombre;

                        ObtenerCargaEntrega(venta.Id);
                    }
                    else
                    {
                        // Not found: client label and grid are reset so an earlier sale's items
                        // cannot be returned under a new folio, then the folio box is cleared for
                        // a new try.
                        lblCliente.Text = "";

                        gridDetalle.FuenteDatos = new ListaCargaEntregaDetalle();

                        CajaAlerta.Mostrar("No se encontró el comprobante.", enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.AceptarNuevo, delegate(object sss, EventArgs aaa)
                        {
                            txtFolio.Text = "";
                            txtFolio.Foco(0);
                        });
                    }
                });
            }
            else
            {
                txtFolio.Text = "";
            }
        }

        /// <summary>
        /// Shows the busy indicator until both combos are filled. ObtenerConfiguracion runs in
        /// parallel and only affects the motive hyperlink.
        /// </summary>
        private void CargaEntregaRegresarArticulos_Loaded(object sender, RoutedEventArgs e)
        {
            busy.IsBusy = true;

            bool habilitado = false;
            string condicionSerie = "";

            ObtenerConfiguracion();

            // With a SerieRegresa, the voucher list holds its type plus any type whose Tipo.Clave
            // is 21, and the combos stay editable; otherwise only the default series' type is
            // listed and the combos are locked.
            if (_configuracion.SerieRegresa != null)
            {
                condicionSerie = "entidad.Id=" + _configuracion.SerieRegresa.TipoComprobante.Id;
                condicionSerie += " or (entidad.Tipo.Clave = 21) ";
                habilitado = true;
            }
            else
            {
                condicionSerie = "entidad.Id=" + _configuracion.Serie.TipoComprobante.Id;
            }

            // Series are loaded only inside the voucher callback, and selections are set only
            // after both lists are filled, so SelectedId can find its items.
            cboComprobante.Recargar(condicionSerie, delegate(object s, EventArgs a)
            {
                string c = "";

                if (_configuracion.SerieRegresa != null)
                {
                    c = "entidad.Id=" + _configuracion.SerieRegresa.Id;
                }
                else
                {
                    c = "entidad.Id=" + _configuracion.Serie.Id;
                }

                cboSerie.Recargar(c, delegate(object ss, EventArgs aa)
                {
                    busy.IsBusy = false;

                    // Preselects SerieRegresa when present, else the default Serie, keeping the
                    // series and voucher type consistent with each other.
                    cboSerie.SelectedId = _configuracion.SerieRegresa == null ? _configuracion.Serie.Id : _configuracion.SerieRegresa.Id;
                    cboComprobante.SelectedId = _configuracion.SerieRegresa == null ? _configuracion.Serie.TipoComprobante.Id : _configuracion.SerieRegresa.TipoComprobante.Id;

                    cboComprobante.IsEnabled = cboSerie.IsEnabled = habilitado;

                    txtFolio.Foco(10);
                }, null, "0");
            }, null, "Tipo.Clave");
        }
        


        /// <summary>
        /// sender carries the finished row number; when it equals the row count (e.g. row 3 of 3)
        /// focus jumps to observations after a 100 ms one-shot timer.
        /// </summary>
        private void gridDetalle_FinEdicionRenglon(object sender, EventArgs e)
        {
            int renglon = Convert.ToInt32(sender);
            int fila = ((ListaCargaEntregaDetalle)gridDetalle.ObtenerListaDatos()).Count;

            if (renglon == fila)
            {
                Tools.TimerUnaSolaVez(100, delegate(object ss, EventArgs aa)
                {
                    txtObservaciones.Focus();
                });
            }
        }


        /// <summary>
        /// sender is an object array whose first element is the editing text box. Non-numeric text
        /// parses as 0 and is accepted.
        /// </summary>
        private void gridDetalle_FinEdicionCelda(object sender, EventArgs e)
        {
            CajaTexto _txt = (CajaTexto)((object[])sender)[0];
            decimal cantidad = 0;
            decimal.TryParse(_txt.Text, out cantidad);

            // IndiceSeleccionado is 1-based here, hence the minus one to index
            // CargaActual.Detalle.
            decimal cantidadOriginal = CargaActual.Detalle[gridDetalle.IndiceSeleccionado - 1].CantidadOriginal;

            // Example: original 5, typed 7, so the edit is cancelled and the alert reads "no puede
            // ser mayor a 5". After the alert, focus returns to the box and CancelarEdicion is
            // reset so later edits work.
            if (cantidad > cantidadOriginal)
            {
                gridDetalle.CancelarEdicion = true;

                string msg = string.Format("La Cantidad a capturar no puede ser mayor a {0}", cantidadOriginal.ToString("#,##0.####"));

                CajaAlerta.Mostrar(msg, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AceptarNuevo, delegate(object s, EventArgs a)
                {
                    _txt.Focus();

                    gridDetalle.CancelarEdicion = false;
                });
            }
        }

        private void gridDetalle_InicioEdicion(object sender, EventArgs e)
        {           
        }

        private void gridDetalle_DespuesEliminarRegistro(object sender, EventArgs e)
        {
            // Keeps CargaActual.Detalle identical to the grid after a deletion, so the index
            // lookup in the cell check still points at the right row.
            CargaActual.Detalle = (ListaCargaEntregaDetalle)gridDetalle.FuenteDatos;
        }

        private void gridDetalle_ImagenCeldaClic(object sender, EventArgs e)
        {
        }

        private void gridDetalle_AntesDibujarCelda(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The response body is read with bool.Parse, so it must be the text True or False in any
        /// letter case.
        /// </summary>
        private void ObtenerConfiguracion()
        {
            AjaxRequest sentencia = new AjaxRequest();

            sentencia.Uri = "Vehiculos/ObtenerConfiguracionRegreso";
            sentencia.AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
            {
                cboMotivo.EsHipervinculo = bool.Parse(a.Result);
            };

            sentencia.Request();
        }

        /// <summary>
        /// Builds a filter on company, branch and voucher type. The folio box is cleared
        /// immediately, before the reload finishes; the callback gets a null sender.
        /// </summary>
        private void RecargarSerie(int idEmpresa, int idSucursal, int idTipoComprobante, EventHandler callback = null)
        {
            string condicion = string.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1} and entidad.TipoComprobante.Id={2}", idEmpresa, idSucursal, idTipoComprobante);

            cboSerie.Recargar(condicion, delegate(object s, EventArgs a)
            {
                if (callback != null)
                {
                    callback(null, new EventArgs());
                }
            }, null, "0");

            txtFolio.Text = "";
        }

        /// <summary>
        /// Asks the server for the last folio of the configured default Serie, not the combo
        /// selection. The success message's first pipe field is that folio; e.g. "120|..." puts 121
        /// in the box and passes 121 to the callback.
        /// </summary>
        private void BuscarFolioPorSerie(EventHandler callback = null)
        {
            AjaxRequest sentencia = new AjaxRequest();

            sentencia.Uri = "Ventas/BuscarSerieSL";

            sentencia.Params = new Dictionary<string, object>();
            sentencia.Params.Add("empresa", _configuracion.IdEmpresa);
            sentencia.Params.Add("sucursal", _configuracion.IdSucursal);
            sentencia.Params.Add("documento", _configuracion.Serie.TipoComprobante.Id.ToString());
            sentencia.Params.Add("serie", _configuracion.Serie.Serie);
            sentencia.Params.Add("nolock", true);

            sentencia.AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
            {
                ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                if (result.success)
                {
                    string[] datos = result.message.ToString().Split('|');

                    long folio = long.Parse(datos[0]) + 1;

                    txtFolio.Text = folio.ToString();

                    if (callback != null)
                    {
                        callback(long.Parse(datos[0]) + 1, new EventArgs());
                    }
                }
            };

            sentencia.Request();
        }

        /// <summary>
        /// Turns on the busy indicator; the response handler turns it off whatever the result.
        /// </summary>
        private void BuscarComprobantePorFolio(int idEmp, int idSuc, int idCom, string serie, long folio, EventHandler callback = null)
        {
            busy.IsBusy = true;

            AjaxRequest sentencia = new AjaxRequest();

            sentencia.Uri = "Ventas/BuscarVentaPorParametros";

            sentencia.Params = new Dictionary<string, object>();
            sentencia.Params.Add("empresa", idEmp);
            sentencia.Params.Add("sucursal", idSuc);
            sentencia.Params.Add("comprobante", idCom);
            sentencia.Params.Add("serie", serie);
            sentencia.Params.Add("folio", folio);

            sentencia.AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
            {
                // The raw response text is treated as the message; a first pipe field of "ERROR"
                // shows an alert and returns without calling back, leaving the screen as it was.
                ServerResult result = new ServerResult{ message = a.Result };

                busy.IsBusy = false;

                if (!string.IsNullOrEmpty(result.message))
                {
                            
                    if (result.message.Split('|')[0] == "ERROR")
                    {
                        CajaAlerta.Mostrar("Ocurrio un error al buscar el Comprobante.", enumTipoAlerta.Error);
                                
                        return;
                    }
                }

                // Any other response is deserialized as a Venta and handed to the callback.
                Venta venta = (Venta)JsonManager.ConvertJsonToObject(typeof(Venta), result.message);

                if (callback != null)
                {
                    callback(venta, new EventArgs());
                }
            };

            sentencia.Request();
        }

        /// <summary>
        /// Replaces CargaActual with the delivered load of the sale; when it has no detail rows the
        /// grid keeps its previous data and only an alert is shown.
        /// </summary>
        private void ObtenerCargaEntrega(long idVenta)
        {
            AjaxRequest sentencia = new AjaxRequest();

            sentencia.Uri = "Ventas/ObtenerCargaEntregaSurtida";

            sentencia.Params = new Dictionary<string, object>();
            sentencia.Params.Add("idVenta", idVenta);

            sentencia.AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
            {
                CargaActual = (CargaEntrega)JsonManager.ConvertJsonToObject(typeof(CargaEntrega), a.Result);

                if (CargaActual.Detalle.Count > 0)
                {
                    gridDetalle.FuenteDatos = CargaActual.Detalle;
                }
                else
                {
                    CajaAlerta.Mostrar("No hay Artículos para regresar de esa FACTURA.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AceptarNuevo, delegate(object ss, EventArgs aa)
                    {
                    });
                }
            };

            sentencia.Request();
        }

        /// <summary>
        /// A motive is required only when MotivoObligatorio is set; observations are always
        /// required. SelectedId 0 means no motive chosen.
        /// </summary>
        private void GenerarRegresoMaterial()
        {
            if (cboMotivo.SelectedId == 0 && _configuracion.MotivoObligatorio)
            {
                CajaAlerta.Mostrar("Debe seleccionar un motivo", enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.AceptarNuevo, delegate(object s, EventArgs a)
                {
                    cboMotivo.Foco(1);
                });

                return;
            }

            if(string.IsNullOrEmpty(txtObservaciones.Text))
            {
                CajaAlerta.Mostrar("Debe indicar observaciones", enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.AceptarNuevo, delegate(object s, EventArgs a)
                {
                    txtObservaciones.Foco(0);
                });

                return;
            }

            // CargaActual.Motivo is assigned only for a chosen motive; otherwise whatever the
            // server sent is kept.
            if (cboMotivo.SelectedId != 0)
            {
                CargaActual.Motivo = new MotivoRegresoMaterial { Id = cboMotivo.SelectedId };
            }

            CargaActual.Observaciones = txtObservaciones.Text;
            // Takes the grid's current rows, including edited quantities, as the detail to return.
            CargaActual.Detalle = (ListaCargaEntregaDetalle)gridDetalle.ObtenerListaDatos();

            // The JSON is built before the form is cleared below, so clearing the controls does
            // not change what gets sent.
            string json = JsonManager.ConvertObjectToJSON(CargaActual);

            int tipoDeComprobante;

            try
            {
                // Reads the selected voucher item's Extra through dynamic; any failure, such as no
                // selection or non-numeric text, falls back to 0.
                tipoDeComprobante = int.Parse(((dynamic)cboComprobante.SelectedItem).Extra);
            }
            catch
            {
                tipoDeComprobante = 0;
            }

            busy.IsBusy = true;

            if (!_regresando)
            {
                _regresando = true;

                cboMotivo.SelectedId = 0;
                txtObservaciones.Text = "";

                // The form is emptied as soon as the request starts; on failure the user must
                // search the folio again.
                gridDetalle.FuenteDatos = new ListaCargaEntregaDetalle();
                txtFolio.Text = "";

                AjaxRequest ajax = new AjaxRequest();

                ajax.Uri = "Ventas/GenerarRegresoMaterial";

                // The serialized load travels Base64-encoded together with the voucher type
                // number.
                ajax.Params = new Dictionary<string, object> { { "strCargaEntrega", Security.Base64Encode(json) }, { "tipoDeComprobante", tipoDeComprobante } };

                ajax.AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    _regresando = false;

                    busy.IsBusy = false;

                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                    if (result.success)
                    {
                        // A successful message has the new return sale id in its first pipe field
                        // and the text shown to the user in the second.
                        long _idVentaRegresoMaterial = Convert.ToInt64(result.message.Split('|')[0]);
                        string _cufe = result.message.Split('|')[1];

                        CajaAlerta.Mostrar(_cufe, enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.AceptarNuevo, delegate(object ss, EventArgs aa)
                        {
                            // Printing starts only after the user acknowledges the message;
                            // closing and raising RegresoMaterial wait for printing to call back.
                            ServiciosVenta.ImprimirCFDIEmitido(_idVentaRegresoMaterial, delegate(object sss, EventArgs aaa)
                            {
                                this.Close();

                                if (RegresoMaterial != null)
                                {
                                    RegresoMaterial(null, new EventArgs());
                                }
                            });
                        });
                    }
                    else
                    {
                        // On failure the server message is shown as is; _regresando is already
                        // cleared so another attempt can be sent.
                        CajaAlerta.Mostrar(result.message, enumTipoAlerta.Error, enumTipoSecuenciaBotones.AceptarNuevo, delegate(object ss, EventArgs aa)
                        {
                        });
                    }
                };

                ajax.Request();
            }
        }

        private void btnRegresar_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }
}
