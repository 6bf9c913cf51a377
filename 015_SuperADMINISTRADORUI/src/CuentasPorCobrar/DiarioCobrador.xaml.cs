/*
 * Runs a Silverlight capture page for one collector's daily record. The record has a header
 * (company, branch, date and collector) and two grids of detail lines: one for invoices being
 * collected and one for other client entries. Records come in from ctrlAP search and undo results
 * or from BuscarDiarioCobrador, and their Detalle list is split by TipoDetalle into the two grids.
 * Before saving, ctrlAP_AntesGrabarEntidad merges both grids back into one tagged list. Server
 * calls go through AjaxRequest with busy_dc shown, while _subiendo and _imprimiendo block repeated
 * document-transfer and print clicks until the server answers.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using System.Windows.Browser;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;
using C1.Silverlight.Extended;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class DiarioCobrador : PaginaBase
    {
        /// <summary>
        /// Resolved on every access by walking up from this control through
        /// AdministradorPersistencia.ObtenerPadre; it supplies the button bar, the help page and
        /// the form request events.
        /// </summary>
        private PaginaBase PaginaBase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); } }

        /// <summary>
        /// Same upward lookup for the Principal host, which holds the connection data
        /// (_datosConexion) and opens other screens by title.
        /// </summary>
        private Principal PaginaPrincipal { get { return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this, ""); } }

        /// <summary>
        /// Set on the first Loaded so the handler wiring below runs once; Loaded can fire again
        /// when the page re-enters the tree, which would otherwise attach every handler a second
        /// time.
        /// </summary>
        private bool _cargo;
        /// <summary>
        /// True from a click on the upload or download image until the server answers; both share
        /// it, so only one document transfer runs at a time.
        /// </summary>
        private bool _subiendo;
        /// <summary>
        /// Keeps a second print request from starting while the first report is still being
        /// generated.
        /// </summary>
        private bool _imprimiendo;

        public DiarioCobrador()
        {
            InitializeComponent();
            
            // Setup waits for Loaded because the PaginaBase and Principal lookups walk up the
            // visual tree from this control.
            Loaded += new RoutedEventHandler(DiarioCobrador_Loaded);
        }

        private void DiarioCobrador_Loaded(object sender, RoutedEventArgs e)
        {
            if (_cargo) return;
            _cargo = true;

            //Inicializamos el ControlAdministradorPersistencia
            InicializarAP();

            //Establecemos las clases de tipo entidad de los Grids
            this.gridDetalle.TipoEntidadCaptura = typeof(DiarioCobradorDetalle);
            // Both grids use the same row and list types; which grid a line belongs to is recorded
            // only in TipoDetalle, and that value is set at save time.
            this.gridDetalle.TipoEntidadCapturaLista = typeof(ListaDiarioCobradorDetalle);

            this.gridOtros.TipoEntidadCaptura = typeof(DiarioCobradorDetalle);
            this.gridOtros.TipoEntidadCapturaLista = typeof(ListaDiarioCobradorDetalle);

            //Asignamos eventos
            gridOtros.InicioEdicion += new EventHandler(gridOtros_InicioEdicion);

            // Leaving the folio cell triggers the invoice lookup, choosing a document type reloads
            // the series combo, and finishing a row copies the series text onto it.
            gridDetalle.FinEdicionCelda += new EventHandler(gridDetalle_FinEdicionCelda);
            gridDetalle.ElementoSeleccionadoCombo += new EventHandler(gridDetalle_ElementoSeleccionadoCombo);
            gridDetalle.FinEdicionRenglon += new EventHandler(gridDetalle_FinEdicionRenglon);

            // Each hyperlink opens the matching catalog screen in the host by its title.
            cboEmpresas.Hipervinculo_onClick += (s, a) => { PaginaPrincipal.AbrirPantalla("Empresas"); };
            cboSucursales.Hipervinculo_onClick += (s, a) => { PaginaPrincipal.AbrirPantalla("Sucursales"); };
            cboCobrador.Hipervinculo_onClick += (s, a) => { PaginaPrincipal.AbrirPantalla("Usuarios, Vendedores y/o Trabajadores"); };

            //Cuando indica el documento esta como ocupado
            busy_dc.IsBusy = true;

            //Inicializamos los valores
            cboEmpresas.SelectedId = PaginaPrincipal._datosConexion.idEmpresa;

            //Eventos del control Administrador de Persistencia
            ctrlAP.AntesGrabarEntidad += new EventHandler(ctrlAP_AntesGrabarEntidad);


            //---------------------------------------------------------------------------
            //Eventos de la PaginaBase
            gridOtros.FinEdicionCelda += new EventHandler(gridOtros_FinEdicionCelda);
            // FormComplete creates the first empty record; busy_dc, switched on above, stays on
            // until the branch reload in RequestManager_FormComplete finishes.
            PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
            cboEmpresas.ElementoSeleccionado += new EventHandler(cboEmpresas_ElementoSeleccionado);

            //Cambiamos la vista de la pagina
            PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Imprimir, false);
            PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Modificar, false);
            PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Eliminar, false);

            // Moving forward out of the collector combo is what loads that day's record.
            cboCobrador.OnControlAdelante += new EventHandler(cboCobrador_OnControlAdelante);

            //---------------------------------------------------------------------------
            //Evento del boton
            PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);

            // Marking the press as handled stops the mouse-down from bubbling to parent elements,
            // so only the button-up handlers act on the click.
            imgSubir.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            imgSubir.MouseLeftButtonUp += new MouseButtonEventHandler(imgSubir_MouseLeftButtonUp);

            imgBajar.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            imgBajar.MouseLeftButtonUp += new MouseButtonEventHandler(imgBajar_MouseLeftButtonUp);

            // Upload happens in two steps: choosing a file starts the transfer, and the end of the
            // transfer registers the file with the server.
            fileUpload.TerminoSeleccionarArchivo += new EventHandler(fileUpload_TerminoSeleccionarArchivo);
            fileUpload.TerminoSubirArchivos += new EventHandler(fileUpload_TerminoSubirArchivos);
            PaginaBase.AyudaPagina = "Ayuda03-14CuentasPorCobrar-DiarioCobrador.htm";
        }

        private void cboCobrador_OnControlAdelante(object sender, EventArgs e)
        {
            // A collector id of 0 or less means nothing is selected, so no search is sent.
            if (cboCobrador.SelectedId > 0) BuscarDiarioCobrador();
        }

        private void gridOtros_InicioEdicion(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// sender arrives as an object array, with the edited control at index 0 and the column
        /// index at index 1.
        /// </summary>
        private void gridOtros_FinEdicionCelda(object sender, EventArgs e)
        {
            // Column 3 holds the client key box; it is kept here so the alert callback can clear
            // it and focus it again.
            CajaTexto clave = (CajaTexto)gridOtros.ObtenerControlColumna(3);

            int columna = int.Parse(((object[])sender)[1].ToString());

            //Cuando es la columna de la clave
            if (columna == 3)
            {
                // The busy indicator is switched off inside the lookup callback.
                busy_dc.IsBusy = true;

                // The key text goes through int.Parse, so an empty or non-numeric entry raises a
                // FormatException here.
                int clave2 = int.Parse(clave.Text);
                int empresa = cboEmpresas.SelectedId;
                int sucursalId = cboSucursales.SelectedId;
                bool habilitado = false;

                // The callback gets the found client as its first argument; an Id of 0 or less is
                // treated as not found.
                ServiciosCliente.BuscarClientePorClave(clave2, empresa, sucursalId, habilitado, (ss, aa) =>
                {
                    Cliente cliente = (Cliente)ss;
                    busy_dc.IsBusy = false;

                    // On a match, the row keeps a ClienteDTO with id, key and name, the name label
                    // in column 4 is filled, and focus moves to column 5 after 500 ms.
                    if (cliente.Id > 0)
                    {
                        ((DiarioCobradorDetalle)gridOtros.ItemSeleccionado).Cliente = new ClienteDTO { Id = cliente.Id, Clave = cliente.Clave, Nombre = cliente.Nombre };
                        ((Etiqueta)gridOtros.ObtenerControlColumna(4)).Text = cliente.Nombre;

                        ((CajaTexto)gridOtros.ObtenerControlColumna(5)).Foco(500);

                    }
                    else
                    {
                        ((Etiqueta)gridOtros.ObtenerControlColumna(4)).Text = "";

                        // Once the alert is closed, the key is cleared and gets focus again for a
                        // new entry.
                        CajaAlerta.Mostrar("El Cliente indicado no existe.", enumTipoAlerta.Advertencia,
                            callback: (s, a) => { clave.Text = ""; clave.Foco(500); });
                    }
                });

            }
        }

        #region Documentos Digitales

        /// <summary>
        /// Asks the server for the stored document path of the current diary and opens it in a
        /// browser window.
        /// </summary>
        private void imgBajar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Uses the same guard as upload, so a download cannot start while an upload is
            // pending, and the reverse.
            if (_subiendo) return;
            _subiendo = true;
            busy_dc.IsBusy = true;

            new AjaxRequest
            {
                Uri = "CuentasPorCobrar/ObtenerRutaDocumento",
                Params = new Dictionary<string, object> {
                    {"idDiario", ((Core.DiarioCobrador)LayoutRoot_Fuente.DataContext).Id}, 
                    {"idSucursal", cboSucursales.SelectedId}, 
                    {"idEmpresa", cboEmpresas.SelectedId}},
                AjaxResponse = (s, a) =>
                {
                    busy_dc.IsBusy = false;
                    _subiendo = false;
                    // An empty result means no document is linked to this diary, and only an alert
                    // is shown.
                    if (string.IsNullOrEmpty(a.Result))
                    {
                        CajaAlerta.Mostrar("No existe un documento relacionado.", enumTipoAlerta.Informacion);
                    }
                    else
                    {
                        string rutaServidoreWeb = Tools.ServerUri() + a.Result;
                        // The path returned by the server is added after Tools.ServerUri(), and
                        // window.open is called through HtmlPage, so the document opens outside
                        // the Silverlight page.
                        HtmlPage.Window.Invoke("open", rutaServidoreWeb);
                    }

                }
            }.Request();

        }

        /// <summary>
        /// Runs when the file transfer ends: the upload is attached to the diary identified by
        /// diary, branch and company ids, and then the uploader is reset and the guard released.
        /// </summary>
        private void fileUpload_TerminoSubirArchivos(object sender, EventArgs e)
        {
            new AjaxRequest
            {
                Uri = "CuentasPorCobrar/AgregarArchivoDiarioCobrador",
                Params = new Dictionary<string, object> { 
                    {"idDiario", ((Core.DiarioCobrador)LayoutRoot_Fuente.DataContext).Id}, 
                    {"idSucursal", cboSucursales.SelectedId}, 
                    {"idEmpresa", cboEmpresas.SelectedId}},
                AjaxResponse = (s, a) =>
                {
                    _subiendo = false;
                    busy_dc.IsBusy = false;
                    fileUpload.ResetearDatos();
                    CajaAlerta.Mostrar("El archivo se subio correctamente.", enumTipoAlerta.Informacion);
                }
            }.Request();

        }

        /// <summary>
        /// Runs after the file dialog closes. With no file chosen, the guard set in
        /// imgSubir_MouseLeftButtonUp is released here; otherwise it stays set until
        /// fileUpload_TerminoSubirArchivos gets the server's answer.
        /// </summary>
        private void fileUpload_TerminoSeleccionarArchivo(object sender, EventArgs e)
        {
            if (fileUpload.TieneArchivoSeleccionado)
            {
                fileUpload.SubirArchivos();
                busy_dc.IsBusy = true;
            }
            else
                _subiendo = false;
        }

        /// <summary>
        /// Opens the file dialog; the guard is released in fileUpload_TerminoSeleccionarArchivo
        /// when no file is chosen, or after the server registers the file.
        /// </summary>
        private void imgSubir_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (_subiendo) return;
            _subiendo = true;
            fileUpload.AbrirDialogoArchivo();
        }
        #endregion

        /// <summary>
        /// Prints a saved diary: a title is built from the page date, the server is asked to render
        /// the report, and then the report viewer opens.
        /// </summary>
        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            if (_imprimiendo) return;

            busy_dc.IsBusy = true;
            _imprimiendo = true;

            // An Id of 0 marks a diary that has not been saved; both the guard and the busy
            // indicator are reset before returning so the button works again.
            if (((Core.DiarioCobrador)LayoutRoot_Fuente.DataContext).Id == 0)
            {
                CajaAlerta.Mostrar("Primero debe de grabar el Diario.", enumTipoAlerta.Advertencia);
                _imprimiendo = false;
                busy_dc.IsBusy = false;
                return;
            }

            //Generamos el titulo
            var servicios = new ServiciosImpresionGenerica();
            // The one page date is passed as both the start and the end of the range used for the
            // title.
            string TituloFechas = servicios.ObtenerRangoFechas(txtFecha.Fecha, txtFecha.Fecha); ;

            new AjaxRequest
            {
                Uri = "CuentasPorCobrar/ImprimirDiarioCobrador",
                Params = new Dictionary<string, object> { { "id", ((Core.DiarioCobrador)LayoutRoot_Fuente.DataContext).Id}, { "titulo", TituloFechas } },
                AjaxResponse = (s, a) =>
                {
                    busy_dc.IsBusy = false;
                    _imprimiendo = false;
                    // The viewer opens only after the request completes.
                    Tools.AbrirVisualizadorReporte();
                }
            }.Request();
        }

        #region Eventos del Grid
        /// <summary>
        /// When the folio cell (column 2) is left with text, the invoice is looked up by company,
        /// branch, the id chosen in column 0 as document type, the series text in column 1 and the
        /// folio. The row is filled from the result.
        /// </summary>
        private void gridDetalle_FinEdicionCelda(object sender, EventArgs e)
        {
            ComboText cliente = (ComboText)gridDetalle.ObtenerControlColumna(0);
            ComboText serie = (ComboText)gridDetalle.ObtenerControlColumna(1);

            int columna = int.Parse(((object[])sender)[1].ToString());

            //Cuando es el campo serie
            if (columna == 2)
            {
                CajaTexto folio = (CajaTexto)((object[])sender)[0];

                if (!String.IsNullOrEmpty(folio.Text))
                {
                    // CancelarEdicion is set before the lookup and cleared only when the callback
                    // receives an invoice; on every rejection path the callback gets null and the
                    // flag stays set.
                    gridDetalle.CancelarEdicion = true;
                    int empresa = cboEmpresas.SelectedId;
                    int sucursal = cboSucursales.SelectedId;
                    int tipoDoc = cliente.SelectedId;
                    string serie2 = serie.Text;
                    // long.Parse raises an exception on non-numeric folio text; empty text was
                    // already skipped above.
                    long folio2 = long.Parse(folio.Text);

                    // ObtenerInformacionFactura calls back with null for a missing, cancelled,
                    // paid or duplicate invoice, so only an accepted one reaches the block below.
                    ObtenerInformacionFactura(empresa, sucursal, tipoDoc, serie2, folio2, (s, a) =>
                    {
                        if (s != null)
                        {
                            // Values are written both to the bound row and to display labels in
                            // columns 4 to 7; for example, a Total of 1234.5 shows as 1,234.50
                            // under the #,##0.00 format.
                            InformacionFactura factura = (InformacionFactura)s;
                            gridDetalle.CancelarEdicion = false;

                            ((DiarioCobradorDetalle)gridDetalle.ItemSeleccionado).Cliente = new ClienteDTO { Id = factura.IdCliente, Nombre = factura.Nombre };
                            ((DiarioCobradorDetalle)gridDetalle.ItemSeleccionado).Emision = factura.FechaEmision;
                            ((DiarioCobradorDetalle)gridDetalle.ItemSeleccionado).Importe = factura.Total;
                            ((DiarioCobradorDetalle)gridDetalle.ItemSeleccionado).Saldo = factura.Saldo;

                            ((Etiqueta)gridDetalle.ObtenerControlColumna(4)).Text = factura.FechaEmision.ToString("dd/MM/yyyy");
                            ((Etiqueta)gridDetalle.ObtenerControlColumna(5)).Text = factura.Nombre;
                            ((Etiqueta)gridDetalle.ObtenerControlColumna(6)).Text = factura.Total.ToString("#,##0.00");
                            ((Etiqueta)gridDetalle.ObtenerControlColumna(7)).Text = factura.Saldo.ToString("#,##0.00");

                            ((ComboText)gridDetalle.ObtenerControlColumna(3)).Foco(100);
                        }
                    });

                }
            }

        }

        /// <summary>
        /// The series combo in column 1 holds the text, but the row's Serie property is filled only
        /// here, when the row is finished.
        /// </summary>
        private void gridDetalle_FinEdicionRenglon(object sender, EventArgs e)
        {
            ComboText serie = (ComboText)gridDetalle.ObtenerControlColumna(1);
            ((DiarioCobradorDetalle)gridDetalle.ItemSeleccionado).Serie = serie.Text;

        }

        /// <summary>
        /// Runs before ctrlAP saves. It refuses to save without invoice lines, then merges both
        /// grids into one Detalle list tagged by TipoDetalle and starts the save.
        /// </summary>
        private void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e)
        {
            if (gridDetalle.ObtenerTotalRegistros() == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar las Facturas a relacionar", enumTipoAlerta.Advertencia);   
                // Returning here skips EjecutarGrabar, so nothing is saved until at least one
                // invoice line exists.
                return;
            }


            //Obtenemos los datos del grid y convertirlos en una lista
            ListaDiarioCobradorDetalle detalles = gridDetalle.ObtenerListaDatos();
            // The list read from gridDetalle also receives the other lines, so the saved list has
            // invoice lines first and then the others; for example, 3 invoices and 2 other lines
            // give 5 entries.
            ListaDiarioCobradorDetalle otrosDetalles = gridOtros.ObtenerListaDatos();

            foreach (DiarioCobradorDetalle detalle in detalles)
            {
                detalle.TipoDetalle = (int) enumTipoDiarioCobradorDetalle.AdeudosClientes;
            }

            foreach (DiarioCobradorDetalle detalle in otrosDetalles)
            {
                detalle.TipoDetalle = (int)enumTipoDiarioCobradorDetalle.Otros;

                detalles.Add(detalle);
            }

            ((Core.DiarioCobrador)LayoutRoot_Fuente.DataContext).Detalle = detalles;

            //Ejecutamos el grabar del ControlAP
            ctrlAP.EjecutarGrabar();
        }

        /// <summary>
        /// Cuando el control de la empresa cambien de seleccion, 
        /// debemos de buscar las sucursales
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Reloads branches filtered by the new company id; for example, company 4 gives the
            // filter entidad.Empresa.Id = 4. Focus then moves to the branch combo.
            cboSucursales.Recargar("entidad.Empresa.Id = " + cboEmpresas.SelectedId, (s, a) =>
            {
                cboSucursales.Foco();
            });
        }

        #endregion

        #region Eventos de la PaginaBase
        /// <summary>
        /// Branches of the connected company load first; the empty record, default company, branch
        /// and today's date are set only in the callback, so the branch id is assigned after the
        /// list that holds it is loaded.
        /// </summary>
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            cboSucursales.Recargar("entidad.Empresa.Id = " + PaginaPrincipal._datosConexion.idEmpresa, (ss, aa) =>
            {

                //Creamos un nuevo registro y lo asignamos al dataContext
                ((FrameworkElement)LayoutRoot_Fuente).DataContext = new Core.DiarioCobrador();
                // DataContext and ctrlAP.Entidad are set to the same object, so edits made through
                // the bindings are the ones ctrlAP saves.
                ctrlAP.Entidad = ((FrameworkElement)LayoutRoot_Fuente).DataContext;

                busy_dc.IsBusy = false;

                //Indicamos que el control se encuentra en nuevo registro
                ctrlAP.NuevoRegistro(true);

                cboEmpresas.SelectedId = PaginaPrincipal._datosConexion.idEmpresa;
                cboSucursales.SelectedId = PaginaPrincipal._datosConexion.idSucursal;
                txtFecha.Fecha = DateTime.Today;

                //Recibimos el total de registros
                ctrlAP.TotalRegistros();

                cboCobrador.Foco();
            });
        }

        /// <summary>
        /// Acts only on the document type combo: the chosen type is stored on the current row, and
        /// the series combo is reloaded for company, branch and type.
        /// </summary>
        private void gridDetalle_ElementoSeleccionadoCombo(object sender, EventArgs e)
        {
            ComboText cbo = (ComboText)sender;
            int ComboID = cbo.SelectedId;

            //Si el combo es el del Tipo de Comprobante
            if (cbo.NombreEntidad == "TipoComprobanteVenta")
            {
                // Ids of 0 or less and the id 99999 are skipped.
                if (ComboID > 0 && ComboID != 99999)
                {
                    ComboText cboSerie = (ComboText)gridDetalle.ObtenerControlColumna(1);
                    CajaTexto txtFolio = (CajaTexto)gridDetalle.ObtenerControlColumna(2);

                    // The selected item's Clave is text passed to int.Parse, so non-numeric text
                    // raises an exception here.
                    ConsultaGenerica valor = (ConsultaGenerica)cbo.SelectedItem;
                    ((DiarioCobradorDetalle)gridDetalle.ItemSeleccionado).TipoComprobante = new TipoComprobanteVentaDTO { Id = valor.Id, Clave = int.Parse(valor.Clave)};

                    // For company 1, branch 2 and type 3, the filter reads entidad.Empresa.Id = 1
                    // and entidad.Sucursal.Id = 2 and entidad.TipoComprobante.Id = 3.
                    cboSerie.Recargar(String.Format("entidad.Empresa.Id = {0} and entidad.Sucursal.Id = {1} and entidad.TipoComprobante.Id = {2}",
                        cboEmpresas.SelectedId, cboSucursales.SelectedId, cbo.SelectedId), (s, a) =>
                        {
                            //Si solo hay un registro, ese debe de ser el valor a seleccionar
                            if (cboSerie.NumeroRegistros == 1)
                            {
                                // A single series is picked automatically and focus jumps to the
                                // folio; with several series, or none, focus stays on the series
                                // combo.
                                cboSerie.SelectedId = (int)cboSerie.ObtenerPrimerId();
                                txtFolio.Foco(50);
                            }
                            else
                            {
                                cboSerie.Foco(100);
                            }
                        });
                }
            }
        }

        /// <summary>
        /// Runs after ctrlAP undoes changes. A record with Id 0 is reset to the connected company,
        /// a reloaded branch list, today's date and empty grids; a saved record only shows the
        /// digital-document panel.
        /// </summary>
        private void ctrlAP_ResultadoDeshacer(object sender, EventArgs e)
        {

            ((FrameworkElement)LayoutRoot_Fuente).DataContext = (Core.DiarioCobrador)ctrlAP.Entidad;

            // Id 0 means the restored record is not saved, so the panel for uploading and
            // downloading documents, which needs a diary id, is hidden.
            if (((Core.DiarioCobrador)ctrlAP.Entidad).Id == 0)
            {
                bdrDigital.Visibility = System.Windows.Visibility.Collapsed;

                cboEmpresas.SelectedId = PaginaPrincipal._datosConexion.idEmpresa;
                cboSucursales.Recargar("entidad.Empresa.Id = " + cboEmpresas.SelectedId, (ss, aa) =>
                {


                    if (String.IsNullOrEmpty(txtFecha.Text))
                        txtFecha.Fecha = System.DateTime.Today;

                    // A date that prints as 01/01/0001 is DateTime's default value, meaning no
                    // date was set.
                    if (((Core.DiarioCobrador)ctrlAP.Entidad).Fecha.ToString("dd/MM/yyyy") == "01/01/0001")
                        ((Core.DiarioCobrador)ctrlAP.Entidad).Fecha = System.DateTime.Today;

                    // When the company has exactly one branch, that branch is selected
                    // automatically.
                    if (cboSucursales.NumeroRegistros == 1)
                        cboSucursales.SelectedId = (int)cboSucursales.ObtenerPrimerId();

                    ((Core.DiarioCobrador)LayoutRoot_Fuente.DataContext).Empresa.Id = cboEmpresas.SelectedId;
                    ((Core.DiarioCobrador)LayoutRoot_Fuente.DataContext).Sucursal.Id = cboSucursales.SelectedId;
                    ((Core.DiarioCobrador)LayoutRoot_Fuente.DataContext).Fecha = txtFecha.Fecha.Value;

                    // The bound record is passed back to ctrlAP so both refer to the same object
                    // again.
                    ctrlAP.Entidad = (Core.DiarioCobrador)LayoutRoot_Fuente.DataContext;

                    // New lists clear both grids for the unsaved record.
                    gridDetalle.FuenteDatos = new ListaDiarioCobradorDetalle();
                    gridOtros.FuenteDatos = new ListaDiarioCobradorDetalle();
                });
            }
            else
            {
                bdrDigital.Visibility = System.Windows.Visibility.Visible;
            }

        }

        /// <summary>
        /// Runs after a ctrlAP search. The record count is refreshed and the found record is bound;
        /// an unsaved record is reset as in ctrlAP_ResultadoDeshacer, except that the branch id
        /// comes from the connection data rather than the combo, and a saved record has its Detalle
        /// split into the two grids.
        /// </summary>
        private void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            ctrlAP.TotalRegistros();

            ((FrameworkElement)LayoutRoot_Fuente).DataContext = (Core.DiarioCobrador)ctrlAP.Entidad;

            if (((Core.DiarioCobrador)ctrlAP.Entidad).Id == 0)
            {
                bdrDigital.Visibility = System.Windows.Visibility.Collapsed;

                cboEmpresas.SelectedId = PaginaPrincipal._datosConexion.idEmpresa;
                cboSucursales.Recargar("entidad.Empresa.Id = " + cboEmpresas.SelectedId, (ss, aa) =>
                {

                    txtFecha.Foco();

                    if (String.IsNullOrEmpty(txtFecha.Text))
                        txtFecha.Fecha = System.DateTime.Today;

                    if (((Core.DiarioCobrador)ctrlAP.Entidad).Fecha.ToString("dd/MM/yyyy") == "01/01/0001")
                        ((Core.DiarioCobrador)ctrlAP.Entidad).Fecha = System.DateTime.Today;

                    if (cboSucursales.NumeroRegistros == 1)
                        cboSucursales.SelectedId = (int)cboSucursales.ObtenerPrimerId();


                    ((Core.DiarioCobrador)LayoutRoot_Fuente.DataContext).Empresa.Id = cboEmpresas.SelectedId;
                    ((Core.DiarioCobrador)LayoutRoot_Fuente.DataContext).Sucursal.Id = PaginaPrincipal._datosConexion.idSucursal;
                    ((Core.DiarioCobrador)LayoutRoot_Fuente.DataContext).Fecha = txtFecha.Fecha.Value;

                    ctrlAP.Entidad = (Core.DiarioCobrador)LayoutRoot_Fuente.DataContext;

                    gridDetalle.FuenteDatos = new ListaDiarioCobradorDetalle();
                    gridOtros.FuenteDatos = new ListaDiarioCobradorDetalle();
                });
            }
            else
            {
                bdrDigital.Visibility = System.Windows.Visibility.Visible;

                ListaDiarioCobradorDetalle listaDetalle = new ListaDiarioCobradorDetalle();
                ListaDiarioCobradorDetalle listaDetalleOtros = new ListaDiarioCobradorDetalle();

                // Lines tagged AdeudosClientes go to the invoice grid and every other TipoDetalle
                // value goes to the other grid; for example, 3 invoice lines and 1 other line give
                // 3 rows and 1 row.
                foreach (DiarioCobradorDetalle detalle in ((Core.DiarioCobrador)ctrlAP.Entidad).Detalle)
                {
                    if (detalle.TipoDetalle == (int)enumTipoDiarioCobradorDetalle.AdeudosClientes)
                    {
                        listaDetalle.Add(detalle);
                    }
                    else
                    {
                        listaDetalleOtros.Add(detalle);    
                    }
                }

                gridDetalle.FuenteDatos = listaDetalle;
                gridOtros.FuenteDatos = listaDetalleOtros;
            }
        }

        #endregion

        #region "Metodos Privados"
        /// <summary>
        /// Sets up ctrlAP with the entity and list types, the busy indicator and the focus control,
        /// and lists the company and branch combos in SubClaves with their flags.
        /// </summary>
        private void InicializarAP()
        {
            //Inicializamos el Control de Administrador de Persistencia
            ctrlAP.Busy = busy_dc;
            ctrlAP.TipoEntidad = typeof(Core.DiarioCobrador);
            ctrlAP.TipoEntidadLista = typeof(ListaDiarioCobrador);
            ctrlAP.ControlFoco = "txtFecha";
            ctrlAP.ControlClave = "";
            ctrlAP.SubClaves =  "cboEmpresas,false|cboSucursales,true";
            ctrlAP.PropiedadClave = "Clave";
            // After ctrlAP gets the next key, focus moves to the collector combo after 100 ms.
            ctrlAP.ResultadoClaveSiguiente += (s, a) => { cboCobrador.Foco(100); };
            ctrlAP.ResultadoBusqueda += new EventHandler(ctrlAP_ResultadoBusqueda);
            ctrlAP.ResultadoDeshacer += new EventHandler(ctrlAP_ResultadoDeshacer);
            ctrlAP.ControlValidarDuplicado = "";
        }

        /// <summary>
        /// Looks up the diary for the chosen company, branch, date and collector. An empty reply
        /// creates a new unsaved record preset with those values; otherwise the returned JSON
        /// becomes the current record and its lines fill the grids.
        /// </summary>
        private void BuscarDiarioCobrador()
        {
            busy_dc.IsBusy = true;

            new AjaxRequest
            {
                // The date is sent as eight digits in yyyyMMdd form, year first;
                // txtFecha.Fecha.Value raises an exception if no date is entered.
                Uri = "CuentasPorCobrar/BuscarDiarioCobrador",
                Params = new Dictionary<string,object>{ {"idEmpresa",cboEmpresas.SelectedId }, {"idSucursal",cboSucursales.SelectedId},
                    {"fecha",txtFecha.Fecha.Value.ToString("yyyyMMdd")}, {"idCobrador", cboCobrador.SelectedId}},
                AjaxResponse = (s, a) =>
                {
                    busy_dc.IsBusy = false;

                    //Si no contiene resultados
                    if (string.IsNullOrEmpty(a.Result))
                    {
                        //Habilitamos el Boton de Nuevo
                        ctrlAP.MostrarNuevo();

                        ((FrameworkElement)LayoutRoot_Fuente).DataContext = new Core.DiarioCobrador {
                            Cobrador = new UsuarioDTO { Id = cboCobrador.SelectedId },
                            Fecha = txtFecha.Fecha.Value,
                            Empresa = new EmpresaDTO {Id = cboEmpresas.SelectedId},
                            Sucursal = new SucursalDTO { Id = cboSucursales.SelectedId}};


                        gridDetalle.FuenteDatos = new ListaDiarioCobradorDetalle();
                        gridOtros.FuenteDatos = new ListaDiarioCobradorDetalle();

                        //Asignamos la entidad al capturador
                        ctrlAP.Entidad = ((FrameworkElement)LayoutRoot_Fuente).DataContext;

                        //Seleccionamos la primera columna de captura del grid
                        gridDetalle.SeleccionarRenglon(1, false, false, false, false, true, false);

                        // The document panel stays hidden until the record has an id.
                        bdrDigital.Visibility = System.Windows.Visibility.Collapsed;
                    }
                    else
                    {
                        bdrDigital.Visibility = System.Windows.Visibility.Visible;

                        //Ocultamos el Boton de Nuevo
                        ctrlAP.OcultarNuevo();

                        //Cambiamos el Dto por defecto por el que encontramos en la busqueda
                        Core.DiarioCobrador diarioCobrador = (Core.DiarioCobrador)JsonManager.ConvertJsonToObject(
                            typeof(Core.DiarioCobrador), a.Result);
                        ctrlAP.IdAnterior = diarioCobrador.Id;
                        ((FrameworkElement)LayoutRoot_Fuente).DataContext = diarioCobrador;

                        ListaDiarioCobradorDetalle listaDetalle = new ListaDiarioCobradorDetalle();
                        ListaDiarioCobradorDetalle listaDetalleOtros = new ListaDiarioCobradorDetalle();

                        // Same split by TipoDetalle as in ctrlAP_ResultadoBusqueda.
                        foreach (DiarioCobradorDetalle detalle in diarioCobrador.Detalle)
                        {
                            if (detalle.TipoDetalle == (int)enumTipoDiarioCobradorDetalle.AdeudosClientes)
                            {
                                listaDetalle.Add(detalle);
                            }
                            else
                            {
                                listaDetalleOtros.Add(detalle);
                            }
                        }

                        gridDetalle.FuenteDatos = listaDetalle;
                        gridOtros.FuenteDatos = listaDetalleOtros;

                        //Asignamos la entidad al capturador
                        ctrlAP.Entidad = ((FrameworkElement)LayoutRoot_Fuente).DataContext;

                        //Seleccionamos la primera columna de captura del grid
                        gridDetalle.SeleccionarRenglon(1, false, false, false, false, true, false);
                    }

                }
            }.Request();
        }

        /// <summary>
        /// Nos indica si la factura encontrada ya ha sido capturada
        /// </summary>
        /// <param name="idDoct"></param>
        /// <param name="serie"></param>
        /// <param name="folio"></param>
        /// <returns></returns>
        private bool EstaRepedito(int idDoct, string serie, long folio)
        {
            // Scans only the invoice grid. A row matches when its type id, series and folio all
            // equal the given values, and rows without a TipoComprobante never match.
            var detalles = gridDetalle.ObtenerListaDatos();

            foreach (DiarioCobradorDetalle detalle in detalles)
            {
                if ((detalle.TipoComprobante != null) && (detalle.Serie == serie) &&
                    (detalle.TipoComprobante.Id == idDoct) && (detalle.Folio == folio))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Queries the sales service and calls back with the invoice only if it exists, is not
        /// cancelled, has a positive balance and is not already in the grid. Every other case shows
        /// an alert and, once it is closed, calls back with null and focuses the folio cell.
        /// </summary>
        private void ObtenerInformacionFactura(int idEmpresa, int idSucursal, int idDocto, string serie, long folio, EventHandler callback)
        {
            busy_dc.IsBusy = true;

            new AjaxRequest
            {
                Uri = "Ventas/ObtenerInformacionFactura",
                Params = new Dictionary<string, object> { {"idEmpresa", idEmpresa}, {"idSucursal", idSucursal},
                    {"idDocto", idDocto}, {"serie", serie}, {"folio", folio}},
                AjaxResponse = (s, a) =>
                {
                    busy_dc.IsBusy = false;

                    if (string.IsNullOrEmpty(a.Result))
                    {
                        CajaAlerta.Mostrar("No se encontró la Factura.", enumTipoAlerta.Advertencia,
                            callback: (ss, aa) => { callback(null, new EventArgs()); ((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Foco(100); });
                    }
                    else
                    {

                        InformacionFactura factura = (InformacionFactura)JsonManager.ConvertJsonToObject(
                            typeof(InformacionFactura), a.Result);

                        // A null FechaCancelacion means the invoice is not cancelled.
                        if (factura.FechaCancelacion == null)
                        {
                            // A balance of 0 or less counts as paid; for example, a Saldo of 0.00
                            // is rejected.
                            if (factura.Saldo > 0)
                            {
                                // The duplicate check runs last, against the lines already in
                                // gridDetalle.
                                if (!EstaRepedito(idDocto, serie, folio))
                                {
                                    callback(factura, new EventArgs());
                                }
                                else
                                {
                                    CajaAlerta.Mostrar("La factura ya ha sido capturada.", enumTipoAlerta.Advertencia,
                                        callback: (ss, aa) => { callback(null, new EventArgs()); ((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Foco(100); });                               
                                }
                            }
                            else
                            {
                                CajaAlerta.Mostrar("La factura ya ha sido pagada.", enumTipoAlerta.Advertencia,
                                    callback: (ss, aa) => { callback(null, new EventArgs()); ((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Foco(100); });
                            }

                        }
                        else
                        {
                            CajaAlerta.Mostrar("La factura se encuentra cancelada.", enumTipoAlerta.Advertencia,
                                callback: (ss, aa) => { callback(null, new EventArgs()); ((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Foco(100); });
                        }
                    }
                }
            }.Request();
        }
        #endregion

    }
}
