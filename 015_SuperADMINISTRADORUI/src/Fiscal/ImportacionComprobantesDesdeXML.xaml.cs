/*
 * Runs a popup wizard that imports XML vouchers packed in a ZIP file into a chosen company and
 * branch: first as a preview, then as a final save. CambiarPagina moves the tab control between
 * pages 0 and 5 and checks the company, branch and file choices. When page 3 or page 5 is entered
 * going forward, it starts the file upload. The upload-finished event calls MigrarCatalogos, which
 * opens a socket for live progress messages and posts the request to the server. The _guardar flag
 * picks which progress bar and label are updated, and whether the reply becomes a summary or the
 * closing screen.
 */
namespace SuperADMINISTRADOR.UI.Fiscal
{
    using VelleLio.Base.Security;
    using VelleLio.Silverlight.Base;
    using VelleLio.Silverlight.Controls;
    using SuperADMINISTRADOR.UI.Core;
    using SuperADMINISTRADOR.UI.Home;
    using SuperADMINISTRADOR.UI.Sockets;
    using System;
    using System.Collections.Generic;
    using System.Net;
    using System.Windows;
    using System.Windows.Controls;

    public partial class ImportacionComprobantesDesdeXML : Popup
    {
        private Principal _principal;
        /// <summary>
        /// Copied from tabControl.SelectedIndex after every page change; the checks and upload
        /// triggers in CambiarPagina read it.
        /// </summary>
        private int _paginaActual;
        /// <summary>
        /// False during the preview pass and set to true only when page 5 is entered going forward;
        /// nothing here resets it, so every later upload and reply is handled as the final save.
        /// </summary>
        private bool _guardar;
        private SocketImportacionCatalogoXML _socket;
        /// <summary>
        /// Filled only by a successful preview reply; the detail links read their lists from it.
        /// </summary>
        private ResultadoImportacion _resultadoImportacion;
        /// <summary>
        /// Holds the preview's error text for the errors link; it is overwritten only when a new
        /// reply carries error text.
        /// </summary>
        private string _errores = "";

        public ImportacionComprobantesDesdeXML(Principal principal)
        {
            InitializeComponent();
            _principal = principal;
            Loaded += new RoutedEventHandler(ImportacionComprobantesDesdeXML_Loaded);
        }

        private void ImportacionComprobantesDesdeXML_Loaded(object sender, RoutedEventArgs e)
        {
            lblVerClientes.Hipervinculo_onClick += delegate
            {
                (new PopupDetalleClientes(_resultadoImportacion.Clientes)).Show();
            };
            lblVerConceptos.Hipervinculo_onClick += delegate
            {
                (new PopupDetalleArtículos(_resultadoImportacion.Conceptos)).Show();
            };
            // Invoices and credit notes open the same voucher list, passing 1 or 2 as the second
            // argument respectively.
            lblVerFacturas.Hipervinculo_onClick += delegate
            {
                (new PopupDetalleComprobantes(_resultadoImportacion.Comprobantes, 1)).Show();
            };
            lblVerNotasDeCredito.Hipervinculo_onClick += delegate
            {
                (new PopupDetalleComprobantes(_resultadoImportacion.Comprobantes, 2)).Show();
            };
            lblErrores.Hipervinculo_onClick += delegate
            {
                CajaAlerta.Mostrar(_errores, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Uno, null,
                    "", "_Aceptar", "_Si", "_No", "_Cancelar", 270, null);
            };
            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            btnFinalizar.Boton_Click += delegate { this.Close(); };
            btnSiguiente.Boton_Click += delegate { CambiarPagina(EnumPagina.Siguiente); };
            btnAnterior.Boton_Click += delegate { CambiarPagina(EnumPagina.Anterior); };
            cboEmpresa.ElementoSeleccionado += delegate
            {
                RecargarSucursal();
            };
            cboSucursal.ElementoSeleccionado += delegate
            {
                this.chkGenerarCXC.Foco(1);
            };
            cboSucursal.ControlSiguiente = chkGenerarCXC;
            chkGenerarCXC.ControlAnterior = cboSucursal;
            chkGenerarCXC.ControlSiguiente = btnSiguiente;
            lblPredefinidoArticulo.Hipervinculo_onClick += delegate
            {
                (new Inventario.PopupPredefinidoArticulo()).Show();
            };
            lblPredefinidoCliente.Hipervinculo_onClick += delegate
            {
                (new CuentasPorCobrar.PopupPredefinidoCliente()).Show();
            };
            // The sender carries upload progress as a fraction that is scaled to a whole
            // percentage, e.g. 0.437 becomes 44; _guardar decides whether the preview bar or the
            // final bar moves.
            fileUpload.ProgresoSubir += delegate(object s, EventArgs a)
            {
                if (!_guardar)
                    progress.ValorProgreso = Math.Round(((double)s * 100), 0);
                else
                    progressFinal.ValorProgreso = Math.Round(((double)s * 100), 0);
            };
            fileUpload.TerminoSeleccionarArchivo += delegate
            {
                btnSiguiente.Foco(1);
            };
            // Uploading is the first half of each pass: once the files are up, both bars are
            // reset, the active one is hidden and server processing starts.
            fileUpload.TerminoSubirArchivos += delegate
            {
                progress.ValorProgreso = 0;
                progressFinal.ValorProgreso = 0;
                if (!_guardar)
                    progress.Visibility = Visibility.Collapsed;
                else
                    progressFinal.Visibility = Visibility.Collapsed;

                MigrarCatalogos();
            };
            btnSiguiente.Foco(1000);
        }

        private void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            // Only the left-hand button of the confirmation closes the wizard; any other answer
            // leaves it on the current page.
            CajaAlerta.Mostrar("¿Realmente desea salir del Asistente de Importación de Comprobantes?",
                enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.Dos,
                delegate(object s, EventArgs a)
                {
                    if (((enumTipoBotonAlerta)s).Equals(enumTipoBotonAlerta.Izquierda))
                    {
                        this.Close();
                    }
                },
                "", "_Aceptar", "_Si", "_No", "_Cancelar", 270, null
                );
        }

        /// <summary>
        /// Reloads the branches filtered by the selected company id, keeping the combo disabled
        /// until the reload callback runs.
        /// </summary>
        private void RecargarSucursal()
        {
            cboSucursal.IsEnabled = false;
            cboSucursal.Recargar("entidad.Empresa.Id = " + cboEmpresa.SelectedId, delegate(object _s, EventArgs _a)
            {
                cboSucursal.IsEnabled = true;

                // With exactly one branch it is picked automatically and focus jumps to the CXC
                // checkbox; otherwise focus stays on the branch combo for a manual choice.
                if (cboSucursal.NumeroRegistros == 1)
                {
                    cboSucursal.SeleccionarPrimerItem();
                    cboSucursal.SelectedId = cboSucursal.SelectedId;

                    chkGenerarCXC.Foco(1);
                }
                else
                {
                    cboSucursal.Foco(1000);
                }
            });
        }

        /// <summary>
        /// Runs once per finished upload, creating a new socket each time; its messages go to
        /// lblProceso during the preview and to lblProcesoFinal during the save.
        /// </summary>
        private void MigrarCatalogos()
        {
            _socket = new SocketImportacionCatalogoXML(Dispatcher);
            _socket.MensajeRecibido += new EventHandler(delegate(object o, EventArgs a)
            {
                if (!_guardar)
                    lblProceso.Text = o.ToString();
                else
                    lblProcesoFinal.Text = o.ToString();
            });
            _socket.ConectarSocket(null);

            AjaxRequest ajaxRequest = new AjaxRequest();
            ajaxRequest.Uri = "Fiscal/MigrarCatalogosDesdeXML";
            // The server receives the mode flag and the chosen company and branch ids.
            ajaxRequest.Params = new Dictionary<string, object> { 
                { "guardar", _guardar },
                { "idEmpresa",cboEmpresa.SelectedId }, 
                { "idSucursal",cboSucursal.SelectedId } 
            };

            ajaxRequest.AjaxResponse = delegate(object o, UploadStringCompletedEventArgs a)
            {
                ServerResult serverResult = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                if (serverResult.success)
                {
                    if (!_guardar)
                    {
                        // In preview mode the reply's message is Base64 text wrapping the JSON of
                        // the import result, so it is decoded before being deserialized.
                        ResultadoImportacion resultadoImportacion = (ResultadoImportacion)JsonManager.ConvertJsonToObject(typeof(ResultadoImportacion), EncryptionHelper.Base64Decode(serverResult.message));

                        btnFinalizar.IsEnabled = true;
                        // Moves from page 3 to page 4; CambiarPagina then re-enables Anterior and
                        // Siguiente, which were disabled during the upload.
                        CambiarPagina(EnumPagina.Siguiente);

                        // Counts are shown with group separators and two decimals using the
                        // current culture, e.g. 1234 shows as 1,234.00.
                        lblArchivos.Text = resultadoImportacion.NumeroArchivosProcesados.ToString("#,##0.00");
                        lblIngreso.Text = resultadoImportacion.NumeroComprobantesIngreso.ToString("#,##0.00");
                        lblEgreso.Text = resultadoImportacion.NumeroComprobantesEgreso.ToString("#,##0.00");
                        lblClientes.Text = resultadoImportacion.NumeroClientes.ToString("#,##0.00");
                        lblArticulos.Text = resultadoImportacion.NumeroArticulos.ToString("#,##0.00");

                        // The errors link stays hidden unless this reply carries error text.
                        this.lblErrores.Visibility = System.Windows.Visibility.Collapsed;
                        if (!string.IsNullOrEmpty(resultadoImportacion.Errores))
                        {
                            _errores = resultadoImportacion.Errores;
                            this.lblErrores.Visibility = System.Windows.Visibility.Visible;
                        }

                        _resultadoImportacion = resultadoImportacion;

                        this.btnSiguiente.Foco(1);
                    }
                    else
                    {
                        // A successful final save shows the end panel and leaves only Finalizar
                        // enabled, so the wizard can only be closed.
                        bdrFin.Visibility = Visibility.Visible;

                        btnCancelar.IsEnabled = btnAnterior.IsEnabled = btnSiguiente.IsEnabled = false;
                        btnFinalizar.IsEnabled = true;

                        this.btnFinalizar.Foco(1);
                    }
                }
                else
                {
                    // A failure in either pass shows the server's message and closes the popup
                    // once the alert is dismissed.
                    CajaAlerta.Mostrar(serverResult.message, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Uno, delegate(object s, EventArgs ea)
                    {
                        this.Close();
                    }, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270, null);
                }
            };
            ajaxRequest.Request(null, null);
        }

        /// <summary>
        /// Forward moves from page 1 or 2 are blocked with an alert until a company, branch or file
        /// is chosen. Otherwise the tab index moves one step, only while below 6 going forward or
        /// above 0 going back, and _paginaActual is read back from it.
        /// </summary>
        private void CambiarPagina(EnumPagina en, bool validarClaveAcceso = true, bool validarSerie = true)
        {
            if (_paginaActual == 1 && en.Equals(EnumPagina.Siguiente))
            {
                // A SelectedId of 0 means nothing has been picked yet.
                if (cboEmpresa.SelectedId == 0)
                {
                    CajaAlerta.Mostrar("Debe de indicar una Empresa.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Uno,
                        delegate { this.cboEmpresa.Foco(1); }, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270, null);
                    return;
                }
                else if (cboSucursal.SelectedId == 0)
                {
                    CajaAlerta.Mostrar("Debe de indicar una Sucursal.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Uno,
                        delegate { this.cboSucursal.Foco(1); }, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270, null);
                    return;
                }
            }

            if (_paginaActual == 2 && !fileUpload.TieneArchivoSeleccionado && en.Equals(EnumPagina.Siguiente))
            {
                CajaAlerta.Mostrar("Debe de seleccionar un archivo.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Uno,
                    delegate { this.fileUpload.Foco(1); }, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270, null);
                return;
            }

            if (en.Equals(EnumPagina.Siguiente))
            {
                if (_paginaActual < 6)
                {
                    this.tabControl.SelectedIndex += 1;
                }
            }
            else
            {
                if (_paginaActual > 0)
                {
                    this.tabControl.SelectedIndex -= 1;
                }
            }
            _paginaActual = this.tabControl.SelectedIndex;

            switch (_paginaActual)
            {
                case 0:
                    txtTituloW.Text = "Bienvenido al Asistente Para la Importación de Comprobantes";
                    break;
                case 1:
                    txtTituloW.Text = "Selección de Empresa y Sucursal para migración de datos";
                    cboEmpresa.Foco(400);
                    break;
                case 2:
                    txtTituloW.Text = "Selección de archivos .XML empaquetados en archivo con extensión .ZIP";
                    fileUpload.Foco(2);
                    break;
                case 3:
                    txtTituloW.Text = "Subir y procesar archivos";
                    break;
                case 4:
                    txtTituloW.Text = "Resumen previo de la Importación";
                    break;
                case 5:
                    txtTituloW.Text = "Migrando información de los XML a la Base de Datos";
                    break;
            }

            // The step counter uses the page index directly, so page 3 reads "Paso 3 de 5"; the
            // welcome page 0 hides it.
            txtPaso.Visibility = _paginaActual == 0 ? Visibility.Collapsed : Visibility.Visible;
            txtPaso.Text = string.Format("Paso {0} de 5", _paginaActual);

            // Finalizar is enabled only on page 5, Siguiente on every other page, and Anterior
            // everywhere except page 0.
            this.btnAnterior.IsEnabled = (_paginaActual > 0) ? true : false;
            this.btnFinalizar.IsEnabled = (_paginaActual == 5) ? true : false;
            this.btnSiguiente.IsEnabled = (_paginaActual == 5) ? false : true;

            if (_paginaActual == 1)
            {
                // With a single company available it is selected automatically and its branches
                // are loaded at once.
                if (cboEmpresa.NumeroRegistros == 1)
                {
                    cboEmpresa.SeleccionarPrimerItem();
                    RecargarSucursal();
                }
            }

            // Entering page 3 going forward starts the preview upload and disables every button
            // until the server replies.
            if (_paginaActual == 3 && en.Equals(EnumPagina.Siguiente))
            {
                lblProceso.Text = "Extrayendo archivos...";
                progress.Visibility = Visibility.Visible;
                fileUpload.SubirArchivos();
                this.progress.MensajeProgreso = "Subiendo archivos para resumen previo";

                btnCancelar.IsEnabled = btnAnterior.IsEnabled = btnSiguiente.IsEnabled = btnFinalizar.IsEnabled = false;
            }
            else if (_paginaActual == 3 && en.Equals(EnumPagina.Anterior))
            {
                // Going back from page 4 would land on page 3, which only runs the upload, so it
                // skips straight to the file selection on page 2.
                this.tabControl.SelectedIndex = _paginaActual = 2;
            }
            else if (_paginaActual == 4)
            {
                // Page 4 re-enables Cancelar, which the preview upload had disabled.
                btnCancelar.IsEnabled = true;
            }
            else if (_paginaActual == 5 && en.Equals(EnumPagina.Siguiente))
            {
                // Entering page 5 going forward switches to save mode and uploads the selection
                // again, this time reporting to the final bar and label.
                this._guardar = true;
                lblProcesoFinal.Text = "Extrayendo archivos...";
                progressFinal.ValorProgreso = 0;
                progressFinal.Visibility = Visibility.Visible;
                fileUpload.SubirArchivos();
                this.progressFinal.MensajeProgreso = "Subiendo archivos para migración de datos";

                btnCancelar.IsEnabled = btnAnterior.IsEnabled = btnSiguiente.IsEnabled = btnFinalizar.IsEnabled = false;
            }
        }
    }
}
