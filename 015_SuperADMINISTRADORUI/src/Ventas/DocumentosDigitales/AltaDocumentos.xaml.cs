/*
 * Lets the user attach uploaded files to an existing sale (tipo 1) or purchase (any other tipo),
 * and list, open or delete the files already attached. When the host form finishes loading, the
 * company is taken from the connection data, then branches are reloaded, then voucher types, and
 * then series are reloaded, each step filtered by the ids chosen in the step before. Leaving the
 * folio box looks up the voucher, shows its totals and loads its document header and files into
 * the grid. Guardar checks the input and starts the upload, and the upload-finished event sends
 * the save request. _venta, _compra and _documento hold the current voucher and its document
 * header; LimpiarDatos clears them.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Catalogos;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Ventas.HistorialComprobantes;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Ventas.DocumentosDigitales
{
    public partial class AltaDocumentos : PaginaBase
    {
        #region "Atributos y propiedades"
        /// <summary>
        /// Voucher found by BuscarComprobante. A lookup only sets one of _venta and _compra and
        /// nulls the other first, and LimpiarDatos clears both.
        /// </summary>
        private Venta _venta;
        private Compra _compra;
        /// <summary>
        /// Document header for the current voucher, filled by ObtenerDocumentos. Its Id is sent
        /// with each save so new files join the same header; a new empty instance stands in when
        /// the server returns nothing.
        /// </summary>
        private DocumentoVentaCompra _documento;
        /// <summary>
        /// Set on the first Loaded so the handler subscriptions run once even if Loaded fires
        /// again.
        /// </summary>
        private bool _cargo;
        /// <summary>
        /// 1 selects the sales branches; any other value takes the purchase branches, though
        /// Guardar only checks for a purchase when this is 2.
        /// </summary>
        private int _tipo;

        /// <summary>
        /// Nearest PaginaBase ancestor, looked up again on every access; the null checks before
        /// some uses show it may be absent.
        /// </summary>
        private PaginaBase Pbase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this);
            }
        }

        /// <summary>
        /// Host shell, used to open other screens and to read the company and branch ids of the
        /// connection.
        /// </summary>
        private Home.Principal Principal
        {
            get
            {
                return (Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this);
            }
        }

        public BarraBotones Barra
        {
            get
            {
                return Pbase.ObtenerBarraBotones();
            }
        }

        #endregion

        #region "Constructores"

        /// <summary>
        /// Sets up the controls from tipo: sales voucher types are filtered to type key 30,
        /// purchases to key 30 or 10. Choosing a voucher type reloads series, and choosing a
        /// company reloads branches.
        /// </summary>
        public AltaDocumentos(int tipo)
        {

            InitializeComponent();

            if (Pbase != null)
            {
                Pbase.AyudaPagina = _tipo == 1 ? "Ayuda02-08Ventas-AltaDocumentosExternosVtas.htm" : "Ayuda05-05Compras-AltaDocumentosExternosCompras.htm";
            }
            tabVentas.Header = tipo == 1 ? "Ventas" : "Compras";
            cboComprobante.FiltroHQL = tipo == 1 ? "entidad.Tipo.Clave = 30" : "entidad.Tipo.Clave = 30 or entidad.Tipo.Clave = 10";
            cboComprobante.NombreEntidad = tipo == 1 ? "TipoComprobanteVenta" : "TipoComprobanteCompra";
            cboComprobante.ElementoSeleccionado += ((s, a) => { BuscarSeries(); });
            cboEmpresa.ElementoSeleccionado += ((s, a) => { RecargarSucursal(); });
            lblCliente.Text = tipo == 1 ? "Cliente" : "Proveedor";
            cboSerie.NombreEntidad = tipo == 1 ? "SerieFolioDocumento" : "SerieFolioComprobanteCompra";
            _tipo = tipo;
           
            // The rest of the wiring waits for Loaded, where the parent page and its request
            // manager can be reached.
            Loaded += new RoutedEventHandler(AltaDocumentos_Loaded);
        }

        /// <summary>
        /// Runs its setup on the first Loaded only. It hides the print button and the button bar,
        /// sets the title, and subscribes to FormComplete, which starts the combo cascade.
        /// </summary>
        void AltaDocumentos_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargo)
            {
                _cargo = true;
                gridDetalle.ImagenCeldaClic += new EventHandler(gridDetalle_ImagenCeldaClic);
                fileUpload.TerminoSubirArchivos += new EventHandler(fileUpload_TerminoSubirArchivos);
                btnAceptar.Boton_Click += new EventHandler((s, a) => { Guardar();});
                Pbase.MostrarBotonImprimir = false;
                Pbase.ObtenerBarraBotones().Visibility = System.Windows.Visibility.Collapsed;
                Pbase.Titulo = "Adjuntar documentos a una " + (_tipo == 1 ? "VENTA" : "COMPRA");
                Pbase.CajaTotalRegistros.Text = "";
                Pbase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);

                linkEmpresa.Hipervinculo_onClick += new EventHandler((s, a) =>
                    {
                        Principal.AbrirPantalla("Empresas");
                    });
                // The lookup runs whenever the folio box loses focus; BuscarComprobante returns at
                // once on empty text.
                txtFolio.LostFocus += new RoutedEventHandler((s, a) => { BuscarComprobante(); });
                linkSucursal.Hipervinculo_onClick += new EventHandler((s, a) =>
                {
                    Principal.AbrirPantalla("Sucursales");
                });
                linkComprobante.Hipervinculo_onClick += new EventHandler((s, a) =>
                {
                    Principal.AbrirPantalla(_tipo == 1 ? "Tipos de Comprobantes de VENTAS" : "Tipos de Comprobantes de COMPRAS");
                });

                if (Pbase != null)
                {
                    Pbase.AyudaPagina = _tipo == 1 ? "Ayuda02-08Ventas-AltaDocumentosExternosVtas.htm" : "Ayuda05-05Compras-AltaDocumentosExternosCompras.htm";
                }
            }
        }
      
        #endregion

        #region "Eventos"

        /// <summary>
        /// sender is an object array holding a 1-based row and a column index; for {3, 4}, fila is
        /// 2 and row 3 is selected again with fila + 1. Column 4 opens the file, and any other
        /// column asks before deleting the detail.
        /// </summary>
        private void gridDetalle_ImagenCeldaClic(object sender, EventArgs e)
        {
            int fila = (int)((object[])sender)[0] - 1;
            int columna = (int)((object[])sender)[1];
            gridDetalle.SeleccionarRenglon(fila + 1, false, false, false, false, true, false);
            var renglonActual = (DocumentoVentaCompraDetalle)gridDetalle.ItemSeleccionado;

            if (columna == 4)
            {
                // URL is the server root, then RutaDocumento with backslashes turned to forward
                // slashes, then the file name, so "docs\a\" plus "x.pdf" gives ".../docs/a/x.pdf".
                var url = VelleLio.Silverlight.Base.Tools.ServerUri() + renglonActual.RutaDocumento.Replace("\\", "/") + renglonActual.DocumentoNombre;
                HtmlPage.Window.Invoke("open", url);
            }
            else
            {
                CajaAlerta.Mostrar("Esta seguro de eliminar el documento?", enumTipoAlerta.error, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.CaracterNumeroSiNo, new EventHandler((s, a) =>
                {
                    // Only the first button (yes) deletes; any other answer closes the alert with
                    // no change.
                    if (((enumTipoBotonAlerta)s).Equals(enumTipoBotonAlerta.Boton1))
                        EliminarDocumentoDetalle(renglonActual.Id);
                }));
            }
        }

        /// <summary>
        /// Raised when the upload control finishes. It sends the voucher id chosen by _tipo, the
        /// comment and _documento.Id so the server records the files. On success the form is
        /// cleared and the folio box gets focus for the next voucher.
        /// </summary>
        private void fileUpload_TerminoSubirArchivos(object sender, EventArgs e)
        {
            new AjaxRequest
            {
                Uri = "Ventas/GuardarActualizarDocumentoVentaCompra",
                Params = new Dictionary<string, object>
                {
                    {"idComprobante",_tipo == 1 ? _venta.Id : _compra.Id},
                    {"tipo",_tipo},
                    {"comentario", txtComentario.Text},
                    {"idDocumento", _documento.Id}
                },
                AjaxResponse = (s, a) =>
                {
                    busy_alta_documentos.IsBusy = false;
                    var resultado = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    if (resultado.success)
                    {
                        LimpiarDatos();
                        txtFolio.Foco(0);
                    }
                    else
                    {
                        CajaAlerta.Mostrar(resultado.message);
                    }
                }
            }.Request();
        }

        /// <summary>
        /// Runs once the host form completes. The company comes from the connection, and voucher
        /// types are reloaded only after branches finish, because the series filter later needs
        /// company, branch and type ids together. With exactly one voucher type it is selected and
        /// series load at once; otherwise focus goes to the combo.
        /// </summary>
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            cboEmpresa.SelectedId = Principal._datosConexion.idEmpresa;
            RecargarSucursal(new EventHandler((x, y) =>
            {
                cboComprobante.Recargar(_tipo == 1 ? "entidad.Tipo.Clave = 30" : "entidad.Tipo.Clave = 30 or entidad.Tipo.Clave = 10", new EventHandler((s, a) =>
                        {
                            if (cboComprobante.NumeroRegistros == 1)
                            {
                                cboComprobante.SelectedId = (int)cboComprobante.ObtenerPrimerId();
                                BuscarSeries();
                            }
                            else
                            {
                                cboComprobante.Foco(1);
                            }
                        }), null, "0");
            }));
        }
        #endregion

        #region "Métodos"

        /// <summary>
        /// Deletes one attached file by detail id. On success it reloads the documents of the
        /// current voucher so the grid and the count show the deletion; on failure the server
        /// message is shown.
        /// </summary>
        private void EliminarDocumentoDetalle(int idEliminar)
        {
            busy_alta_documentos.IsBusy = true;
            new AjaxRequest
            {
                Uri = "Ventas/EliminarDocumentoVentaCompra",
                Params = new Dictionary<string, object>
                {
                    {"idDetalle",idEliminar}
                },
                AjaxResponse = (s, a) =>
                {
                    busy_alta_documentos.IsBusy = false;
                    var resultado = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    if (resultado.success)
                    {
                        // Sales use _venta and purchases _compra, matching the branch
                        // BuscarComprobante filled.
                        long idObtenerDocumentos = _tipo == 1 ? _venta.Id : _compra.Id;
                        ObtenerDocumentos(idObtenerDocumentos, new EventHandler((ss, aa) => { busy_alta_documentos.IsBusy = false; }));
                    }
                    else
                    {
                        CajaAlerta.Mostrar(resultado.message);
                    }
                }
            }.Request();
        }


        /// <summary>
        /// Requires a found voucher and a selected file. It only starts the upload; the save
        /// request is sent from fileUpload_TerminoSubirArchivos once the upload completes.
        /// </summary>
        private void Guardar()
        {
            if (_venta == null && _tipo == 1)
            {
                CajaAlerta.Mostrar("Debe de indicar una Factura.");
                return;
            }

            if (_compra == null && _tipo == 2)
            {
                CajaAlerta.Mostrar("Debe de indicar una Compra.");
                return;
            }

            if (!fileUpload.TieneArchivoSeleccionado)
            {
                CajaAlerta.Mostrar("Debe de seleccionar un documento a relacionar.");
                return;
            }

            busy_alta_documentos.IsBusy = true;
            fileUpload.SubirArchivos();
        }

        /// <summary>
        /// Looks up the voucher by company, branch, voucher type, series text and folio. The folio
        /// is read with long.Parse, so the text must be a whole number.
        /// </summary>
        private void BuscarComprobante()
        {
            if (string.IsNullOrEmpty(txtFolio.Text))
                return;

            busy_alta_documentos.IsBusy = true;

            if (_tipo == 1)
            {
                _compra = null;
                ServiciosVenta.BuscarVenta(cboEmpresa.SelectedId, cboSucursal.SelectedId, cboComprobante.SelectedId, cboSerie.Text, long.Parse(txtFolio.Text), new EventHandler((s, a) =>
                   {
                       // A null result means no voucher matched. The form is cleared and the folio
                       // box is focused after the alert closes.
                       if (s == null)
                       {
                           busy_alta_documentos.IsBusy = false;
                           CajaAlerta.Mostrar("No se encontró el Comprobante.", enumTipoAlerta.notificacion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.CaracterNumeroAceptarOSalir, new EventHandler((x, y) =>
                                   {
                                       txtFolio.Foco(0);
                                   }));
                           LimpiarDatos();
                           return;
                       }
                       _venta = (Venta)s;
                       // Only a voucher that is not cancelled enables the documents tab. Totals
                       // use a thousands separator, so 1234.5 shows as "1,234.50". The busy flag
                       // is cleared when the document list arrives.
                       if (_venta.FechaCancelacion == null)
                       {
                           tabdocumentos.IsEnabled = true;
                           txtFecha.Fecha = _venta.FechaEmision.Value;
                           lblNombreCLiente.Text = string.Format("[{0}] - {1}", _venta.Cliente.Clave, _venta.Cliente.Nombre);
                           lblSubtotal.Text = _venta.TotalSubtotal.ToString("#,##0.00");
                           lbliva.Text = _venta.TotalIvaTrasladado.ToString("#,##0.00");
                           lblTotal.Text = _venta.Total.ToString("#,##0.00");
                           ObtenerDocumentos(_venta.Id, new EventHandler((ss, aa) => { busy_alta_documentos.IsBusy = false; }));
                       }
                       else
                       {
                           // A cancelled voucher gets an alert, and the form is cleared only after
                           // the user closes it.
                           busy_alta_documentos.IsBusy = false;
                           CajaAlerta.Mostrar("El Comprobante se encuentra cancelado.", enumTipoAlerta.notificacion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.CaracterNumeroAceptarOSalir, new EventHandler((x, y) =>
                               {
                                   LimpiarDatos();
                                   txtFolio.Foco(1);
                               }));
                       }
                   }));
            }
            else
            {
                // Same steps as the sales branch, but with the purchase service and the supplier
                // data.
                _venta = null;
                ServiciosCompra.BuscarCompra(cboEmpresa.SelectedId, cboSucursal.SelectedId, cboComprobante.SelectedId, cboSerie.Text, long.Parse(txtFolio.Text), new EventHandler((s, a) =>
                {
                    if (s == null)
                    {
                        busy_alta_documentos.IsBusy = false;
                        CajaAlerta.Mostrar("No se encontró el Comprobante.", enumTipoAlerta.notificacion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.CaracterNumeroAceptarOSalir, new EventHandler((x, y) =>
                                {
                                    txtFolio.Foco(0);
                                }));
                        LimpiarDatos();
                        return;
                    }

                    _compra = (Compra)s;
                    if (_compra.FechaCancelacion == null)
                    {
                        tabdocumentos.IsEnabled = true;
                        txtFecha.Fecha = _compra.FechaEmision.Value;
                        lblNombreCLiente.Text = string.Format("[{0}] - {1}", _compra.Proveedor.Clave, _compra.Proveedor.Nombre);
                        lblSubtotal.Text = _compra.TotalSubtotal.ToString("#,##0.00");
                        lbliva.Text = _compra.TotalIvaTrasladado.ToString("#,##0.00");
                        lblTotal.Text = _compra.Total.ToString("#,##0.00");
                        ObtenerDocumentos(_compra.Id, new EventHandler((ss, aa) => { busy_alta_documentos.IsBusy = false; }));
                    }
                    else
                    {
                        busy_alta_documentos.IsBusy = false;
                        CajaAlerta.Mostrar("El Comprobante se encuentra cancelado.", enumTipoAlerta.notificacion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.CaracterNumeroAceptarOSalir, new EventHandler((x, y) =>
                            {
                                LimpiarDatos();
                                txtFolio.Foco(1);
                            }));
                    }
                }));
            }
        }

        /// <summary>
        /// Resets the labels, the voucher and header state, and disables the documents tab, so no
        /// upload can start until a new lookup succeeds.
        /// </summary>
        private void LimpiarDatos()
        {
            lblNombreCLiente.Text = "";
            lblSubtotal.Text = "";
            lbliva.Text = "";
            lblTotal.Text = "";
            txtFolio.Text = "";
            txtFecha.Text = "";
            _compra = null;
            _venta = null;
            _documento = null;
            tabdocumentos.IsEnabled = false;
            txtComentario.Text = "";

        }

        /// <summary>
        /// Disables the documents tab while series reload, filtered by the selected company, branch
        /// and voucher type ids. The series text is cleared; a single series is selected and focus
        /// moves to the folio box, otherwise the series combo gets focus.
        /// </summary>
        private void BuscarSeries()
        {
            tabdocumentos.IsEnabled = false;
            busy_alta_documentos.IsBusy = true;
            cboSerie.Recargar(string.Format("entidad.Empresa.Id = {0} and entidad.Sucursal.Id = {1} and entidad.TipoComprobante.Id = {2}", cboEmpresa.SelectedId, cboSucursal.SelectedId, cboComprobante.SelectedId), new EventHandler((s, a) =>
            {
                busy_alta_documentos.IsBusy = false;
                cboSerie.Text = "";
                if (cboSerie.NumeroRegistros == 1)
                {
                    cboSerie.SelectedId = (int)cboSerie.ObtenerPrimerId();
                    txtFolio.Foco(50);
                }
                else
                {
                    cboSerie.Foco(150);
                }
            }), null, "0");
        }

        /// <summary>
        /// Reloads the branches of the selected company, then selects the connection's branch and
        /// calls cb if given. A company change calls it with no callback; FormComplete passes the
        /// next step of the cascade.
        /// </summary>
        private void RecargarSucursal(EventHandler cb = null)
        {
            tabdocumentos.IsEnabled = false;
            cboSucursal.Recargar(string.Format("entidad.Empresa.Id ={0}", cboEmpresa.SelectedId), new EventHandler((sss, aaa) =>
            {
                cboSucursal.SelectedId = Principal._datosConexion.idSucursal;
                if (cb != null)
                    cb(null, new EventArgs());
            }), null, "0");
        }

        /// <summary>
        /// Loads the document header and file list for a voucher. An empty response means none
        /// exist yet: a new header, an empty grid and "Documentos: 0". Otherwise the header is read
        /// from the JSON and its details are bound, with 1200 files showing as "Documentos: 1,200".
        /// The callback runs after either branch.
        /// </summary>
        private void ObtenerDocumentos(long idComprobante, EventHandler callback)
        {
            new AjaxRequest
            {
                Uri = "Ventas/ObtenerDocumentosPorIdComprobante",
                Params = new Dictionary<string, object>
                {
                    {"idComprobante",idComprobante},
                    {"tipo",_tipo}
                },
                AjaxResponse = (s, a) =>
                {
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
                        lblDocumentos.Text = "Documentos: " + _documento.Detalle.Count.ToString("#,##0");
                    }
                    callback(null, new EventArgs());
                }
            }.Request();
        }

        #endregion
    }
}
