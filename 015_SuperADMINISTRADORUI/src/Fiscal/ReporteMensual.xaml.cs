/*
 * Runs a monthly report page for fiscal receipts. On first load it fills the emission-scheme and
 * month combos, sets a default year and month, and selects the session's company, using one-shot
 * timers so each selection lands after its combo is filled. Printing can first upload an optional
 * text file through a WebClient write stream. It then makes three chained AJAX calls (generate
 * data, save parameters, export), each started only from the success callback of the one before.
 * The export result fills the totals grid and enables a download link. Changing the company,
 * scheme, month or year resets the attach section, the results and the download link.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;

using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using System.Windows.Browser;
using System.IO;

using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Fiscal
{
    public partial class ReporteMensual : PaginaBase
    {
        /// <summary>
        /// Server URL of the exported file, set after a successful export and opened by the
        /// download link. It starts as an empty string, not null.
        /// </summary>
        private string _rutaArchivo;
        /// <summary>
        /// Read stream of the file picked in the open-file dialog. It stays open until the upload
        /// callback copies it to the server and closes it.
        /// </summary>
        private Stream _archivoAdjuntar;
        private string _archivoAdjuntarNombre;
        /// <summary>
        /// Guards the Loaded handler so its setup runs only once, because Loaded can fire again
        /// when the page is re-added to the visual tree.
        /// </summary>
        private bool _cargo;
      
        public ReporteMensual()
        {
            InitializeComponent();
            // Collapses the file-path row before any handlers are attached, so the attach section
            // starts hidden.
            toogleAdjuntarArchivo(false);
            
            _rutaArchivo = "";
            _archivoAdjuntar = null;
            Loaded += new RoutedEventHandler(ReporteMensual_Loaded);
            
            chkAgregar.Click += new EventHandler(chkAgregar_Click);

            lblImprimir.Hipervinculo_onClick += new EventHandler(lblImprimir_Hipervinculo_onClick);
            lblLigaSAT.Hipervinculo_onClick += new EventHandler(lblLigaSAT_Hipervinculo_onClick);
            lblDescargar.Hipervinculo_onClick += new EventHandler(lblDescargar_Hipervinculo_onClick);

            btnAdjuntar.Boton_Click += new EventHandler(btnAdjuntar_Boton_Click);
            chkComplementaria.Click += new EventHandler(chkComplementaria_Click);
            // The three combos and the year box all share one reset handler, so any change to the
            // search parameters clears earlier results.
            cboEmpresa.ElementoSeleccionado += new EventHandler(ElementoSeleccionado);
            cboEmision.ElementoSeleccionado += new EventHandler(ElementoSeleccionado);
            cboMes.ElementoSeleccionado += new EventHandler(ElementoSeleccionado);
            txtAnio.CajaTexto_TextChanged += new EventHandler(txtAnio_CajaTexto_TextChanged);
        }

        /// <summary>
        /// Cuando haga click podemos ingresar el txcomplementaria
        /// Sino limpiar el campo de texto y desabilitarlo
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkComplementaria_Click(object sender, EventArgs e)
        {
            // Unchecking also clears the text, so ExportarResultado sees an empty box and sends
            // complementary number 0.
            if (chkComplementaria.IsChecked)
            {
                txtComplementaria.IsEnabled = true;
                txtComplementaria.Foco();
            }
            else
            {
                txtComplementaria.IsEnabled = false;
                txtComplementaria.Text = "";
            }
        }

        void ReporteMensual_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargo)
            {
                _cargo = true;
                // Row 7 holds the results grid; 18 is its collapsed height, and ExportarResultado
                // later widens it to 113 or 168.
                gridResultado.Visibility = System.Windows.Visibility.Collapsed; LayoutRoot.RowDefinitions[7].Height = new GridLength(18);

                if (PaginaBase != null)
                {
                    // Every completed form request reselects the session's company in the combo,
                    // on top of the 500 ms timer below.
                    PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                    PaginaBase.Titulo = "Listado y Generación de archivo.";
                    PaginaBase.AyudaPagina = "Ayuda09-07Fiscal-Reporte-Mensual-CFD-al-SAT.htm";
                    PaginaBase.ObtenerBarraBotones().Visibility = System.Windows.Visibility.Collapsed;
                    PaginaBase.MostrarBotonImprimir = false;
                    PaginaBase.MostrarRegistros = false;
                }

                CargarComboEsquema();                
                CargarComboMeses();

                int year = DateTime.Now.Year;
                txtAnio.Text = year.ToString();

                // In January the default period becomes December of the previous year. For
                // example, on a January date in 2011 the year becomes 2010, and the 250 ms timer
                // sets month 12. This replaces the month 0 (January minus one) that
                // CargarComboMeses tries to select at 50 ms, which is not one of the ids 1–12.
                if (DateTime.Now.Month == 1)
                {
                    year--; txtAnio.Text = year.ToString();
                    // Si es Enero al cargar marcar en el ultimo mes (Diciembre 12).
                    Tools.TimerUnaSolaVez(250, delegate(object s, EventArgs a) 
                        { cboMes.SelectedId = 12; }
                    );
                }

                // Dar tiempo a que carguen los combos, antes de seleccionar la empresa.
                Tools.TimerUnaSolaVez(500, delegate(object s, EventArgs a) 
                {
                    // Runs at 500 ms, after the 50, 200 and 250 ms combo timers, so the company is
                    // chosen once the other defaults are in place.
                    cboEmpresa.SelectedId = PaginaPrincipal.DatosConexion.idEmpresa;
                    cboEmpresa.Foco(150);
                });
            }
        }

        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            cboEmpresa.SelectedId = PaginaPrincipal.DatosConexion.idEmpresa;
        }
       
        #region Propiedades
        
        /// <summary>
        /// Looks up the enclosing PaginaBase through AdministradorPersistencia.ObtenerPadre each
        /// time it is read. It is not cached, so the null check in the Loaded handler matters.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }

        private Home.Principal PaginaPrincipal
        {
            get { return (Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this); }
        }
        #endregion

        #region Metodos de Inicio
     
        /// <summary>
        /// Metodo que carga el combo de Emision
        /// </summary>
        private void CargarComboEsquema()
        {
            // The ids 3 and 7 are what ImprimiReporte checks against zero and what is sent as the
            // "esquema" parameter. The second number is only the displayed key.
            ListaConsultaGenerica listaComboEsquemaEmision = new ListaConsultaGenerica();
            listaComboEsquemaEmision.Add(obtenerConsultaGenerica(3, 60, "Comprobante Fiscal Digital (CFD) 2010 por Medios Propios (Normal en 2010)"));
            listaComboEsquemaEmision.Add(obtenerConsultaGenerica(7, 90, "Comprobante Fiscal Impreso CFI 2010 (tradicional)"));
            cboEmision.ItemsSource = listaComboEsquemaEmision;
            // Selects scheme 3 after a 200 ms delay, giving the combo time to take its new
            // ItemsSource.
            Tools.TimerUnaSolaVez(200, delegate(object s, EventArgs a) { cboEmision.SelectedId = 3; });
        }

        /// <summary>
        /// Metodo que carga el combo de los meses
        /// </summary>
        private void CargarComboMeses()
        {
            // Each month's Id equals its number (1–12), and cboMes.SelectedId is used directly as
            // the month for DateTime and the server calls.
            ListaConsultaGenerica listaComboMeses = new ListaConsultaGenerica();
            listaComboMeses.Add(obtenerConsultaGenerica(1, 1, "Enero"));
            listaComboMeses.Add(obtenerConsultaGenerica(2, 2, "Febrero"));
            listaComboMeses.Add(obtenerConsultaGenerica(3, 3, "Marzo"));
            listaComboMeses.Add(obtenerConsultaGenerica(4, 4, "Abril"));
            listaComboMeses.Add(obtenerConsultaGenerica(5, 5, "Mayo"));
            listaComboMeses.Add(obtenerConsultaGenerica(6, 6, "Junio"));
            listaComboMeses.Add(obtenerConsultaGenerica(7, 7, "Julio"));
            listaComboMeses.Add(obtenerConsultaGenerica(8, 8, "Agosto"));
            listaComboMeses.Add(obtenerConsultaGenerica(9, 9, "Septiembre"));
            listaComboMeses.Add(obtenerConsultaGenerica(10, 10, "Octubre"));
            listaComboMeses.Add(obtenerConsultaGenerica(11, 11, "Noviembre"));
            listaComboMeses.Add(obtenerConsultaGenerica(12, 12, "Diciembre"));
            cboMes.ItemsSource = listaComboMeses;
            // Preselects the previous month. For example, in May (5) this selects 4 (April). In
            // January it yields 0, which the Loaded handler replaces with 12.
            Tools.TimerUnaSolaVez(50, delegate(object s, EventArgs a) { cboMes.SelectedId = DateTime.Now.Month - 1; });
        }

        /// <summary>
        /// Metodo que obtiene el objeto consulta generica
        /// </summary>
        /// <param name="id"></param>
        /// <param name="clave"></param>
        /// <param name="nombre"></param>
        /// <returns></returns>
        private ConsultaGenerica obtenerConsultaGenerica(int id, int clave, string nombre)
        {
            // ClaveNombre joins the key and the name. For example, (3, 60, "X") gives Clave "60",
            // ClaveNumero 60, ClaveNombre "60 X", Id 3.
            return new ConsultaGenerica()
            {
                Clave = clave.ToString(),
                ClaveNumero = clave,
                ClaveNombre = string.Format("{0} {1}", clave, nombre),
                Id = id,
                Nombre = nombre,
            };
        }

        private void chkAgregar_Click(object sender, EventArgs e)
        {
            toogleAdjuntarArchivo(chkAgregar.IsChecked);
        }

        /// <summary>
        /// Shows or hides grid row 6 (the file path) and grows or shrinks the parameters fieldset
        /// by the same 18 units. The height checks make repeated calls with the same value change
        /// nothing, so the fieldset never grows or shrinks twice.
        /// </summary>
        private void toogleAdjuntarArchivo(bool mostrar)
        {
            // Mostramos el campo de Ruta del Archivo
            if (mostrar == true)
            {
                if (LayoutRoot.RowDefinitions[6].Height.Value == 0)
                {
                    LayoutRoot.RowDefinitions[6].Height = new GridLength(18);
                    fieldSetParametros.Height += 18;
                }
            }
            else
            {
                // Escondemos el campo de ruta del archivo
                if (LayoutRoot.RowDefinitions[6].Height.Value != 0)
                {
                    LayoutRoot.RowDefinitions[6].Height = new GridLength(0);
                    fieldSetParametros.Height -= 18;
                }
            }

            // Whatever the direction, any earlier file choice is dropped, so after a toggle the
            // user must pick the file again.
            txtRutaArchivo.Text = "Seleccione el Archivo";
            _archivoAdjuntar = null;
            _archivoAdjuntarNombre = "";
        }
        #endregion

        /// <summary>
        /// Este método se ejecutara al dar click sobre la etiqueta, 
        /// el cual generará el archivo.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void lblImprimir_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // The busy indicator stays on through the upload and the three AJAX calls. It is
            // cleared only on a validation failure or when the export succeeds.
            busy_reporte_mensual.IsBusy = true;

            // Si se marco agregar archivo y el usuario selecciono uno,
            // primero se sube el archivo y despues se genera el reporte
            if (chkAgregar.IsChecked)
            {
                if (_archivoAdjuntar != null)
                {
                    // Se coloca el archivo que se va a procesar
                    WebClient client = new WebClient();

                    // Runs after the server accepts the write. The file bytes are copied and both
                    // streams are closed before report generation starts, so the report is
                    // requested only after the upload is written.
                    client.OpenWriteCompleted += delegate(object s, OpenWriteCompletedEventArgs a)
                    {
                        //Push data up
                        PushData(_archivoAdjuntar, a.Result);
                        a.Result.Close();
                        _archivoAdjuntar.Close();

                        ImprimiReporte();
                    };

                    //obtenemos la ruta del archivo que se subira
                    Uri uri = new Uri(Tools.ServerUri() + "Config/FileUploadMethod");
                    var ub = new UriBuilder(uri);
                    // The upload endpoint receives a fixed sessionId and the picked file's name as
                    // query values.
                    ub.Query = "sessionId=file_anexar&Filename=" + _archivoAdjuntarNombre;
                    client.OpenWriteAsync(ub.Uri);
                }
                else
                {
                    // No se selecciono archivo, se desmarca la opcion
                    chkAgregar.IsChecked = false;

                    // Toogle para no mostrar la seccion de agregar archivo.
                    toogleAdjuntarArchivo(false);

                    // Imprimimos el reporte sin archivo
                    ImprimiReporte();
                }
            }
            else
            {                 
                // Imprimimos el reporte sin archivo
                ImprimiReporte();
            }
        }

        /// <summary>
        /// Metodo que generar y subir los parametros en el archivo de reporte mensual
        /// </summary>
        private void ImprimiReporte()
        {
            // Each failed check overwrites mensaje and ctrlFoco, so only the last failure is
            // reported. For example, if both the company and the month are missing, the month's
            // required-field text is shown and the month combo gets the focus.
            bool todoOk = true;
            string mensaje = "";
            ControlBase ctrlFoco = null;

            #region Validamos los parametros 

            if (cboEmpresa.SelectedId == 0)
            { mensaje = cboEmpresa.TextoObligatorio; ctrlFoco = cboEmpresa; todoOk = false; }

            if (cboEmision.SelectedId == 0)
            { mensaje = cboEmision.TextoObligatorio; ctrlFoco = cboEmision; todoOk = false; }

            if (cboMes.SelectedId == 0)
            { mensaje = cboMes.TextoObligatorio; ctrlFoco = cboMes; todoOk = false; }

            int anio = 0;
            bool val = true;

            // The year must have at least four characters, parse as an int, and form a valid
            // first-of-month date within 100 years of now. For example, "0999" parses to 999,
            // which is earlier than the minimum date, so it fails. "20245" has five digits, and
            // DateTime rejects years above 9999, so the catch marks it invalid.
            if (txtAnio.Text == "" || txtAnio.Text.Length < 4)
            {
                val = false;
            }

            if (!int.TryParse(txtAnio.Text, out anio))
            {
                if (val) { val = false; }
            }
            
            if (val)
            {
                // Validamos que la fecha sea valida 
                try
                {
                    DateTime fecha = new DateTime(anio, cboMes.SelectedId, 1);
                    DateTime minFecha = DateTime.Now.AddYears(-100);
                    DateTime maxFecha = DateTime.Now.AddYears(100);
                    if (fecha < minFecha || fecha > maxFecha)
                    {
                        val = false;
                    }
                }
                catch
                {
                    val = false;
                }
            }

            if (!val)
            { mensaje = txtAnio.TextoObligatorio; ctrlFoco = txtAnio; todoOk = false; }


            if (!todoOk)
            {
                busy_reporte_mensual.IsBusy = false;
                // After the alert is closed, focus moves to the control that failed last, after a
                // 100 ms delay.
                CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AceptarCancelar,
                                new EventHandler(delegate(object s, EventArgs a)
                                {
                                    //Esperar un poco
                                    Tools.TimerUnaSolaVez(100, delegate(object ss, EventArgs aa)
                                    {
                                        ((Control)ctrlFoco).Focus();
                                    });                                    
                                }),
                                "", "_Aceptar", "_Si", "_No", "_Cancelar", 270
                            );
                return;
            }

            // Obtenemos el RFC de la empresa
            var extraParams = ((ConsultaGenerica)cboEmpresa.SelectedItem).Extra.Split('|');

            #endregion

            AjaxRequest valorCeros = new AjaxRequest();
            valorCeros.Uri = "Ventas/CFDGenerarDatosReporteSL";
            valorCeros.Params = new Dictionary<string, object>();
            valorCeros.Params.Add("rfcEmpresa", extraParams[0]);
            valorCeros.Params.Add("anio", anio);
            valorCeros.Params.Add("mes", cboMes.SelectedId);
            valorCeros.Params.Add("esquema", cboEmision.SelectedId);
            valorCeros.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
            {
                // On success, the parsed result is filled with the request parameters, because
                // ImprimirResultado and ExportarResultado read the year, month, RFC, scheme and
                // company from it rather than from the controls.
                if (a.Error == null)
                {
                    ResultadoEnviarReporteSAT resultadoReporteSAT = (ResultadoEnviarReporteSAT)JsonManager.ConvertJsonToObject(typeof(ResultadoEnviarReporteSAT), a.Result);
                    resultadoReporteSAT.RFC = extraParams[0];
                    resultadoReporteSAT.Anio = anio;
                    resultadoReporteSAT.Mes = cboMes.SelectedId;
                    resultadoReporteSAT.Esquema = cboEmision.SelectedId;
                    resultadoReporteSAT.IdEmpresa = cboEmpresa.SelectedId;
                    ImprimirResultado(resultadoReporteSAT);
                }
            };
            valorCeros.Request();
        }

        /// <summary>
        /// Second step of the chain. It saves the report parameters, including whether a file was
        /// attached and the totals returned by the generate step, then opens the report viewer and
        /// starts the export.
        /// </summary>
        private void ImprimirResultado(ResultadoEnviarReporteSAT resultadoReporteSAT)
        {
            AjaxRequest guardarDatosReporteSL = new AjaxRequest();
            guardarDatosReporteSL.Uri = "Ventas/GuardarParametrosReporteMensualCFD";
            guardarDatosReporteSL.Params = new Dictionary<string, object>();
            guardarDatosReporteSL.Params.Add("anio", resultadoReporteSAT.Anio);
            guardarDatosReporteSL.Params.Add("mes", resultadoReporteSAT.Mes);
            guardarDatosReporteSL.Params.Add("rfcEmpresa", resultadoReporteSAT.RFC);
            guardarDatosReporteSL.Params.Add("idEmpresa", resultadoReporteSAT.IdEmpresa);
            guardarDatosReporteSL.Params.Add("esquema", resultadoReporteSAT.Esquema);
            guardarDatosReporteSL.Params.Add("incluyoArchivo", chkAgregar.IsChecked);
            guardarDatosReporteSL.Params.Add("importeArchivoAntesIVA", resultadoReporteSAT.ImporteArchivoAntesIVA);
            guardarDatosReporteSL.Params.Add("totalGeneral", resultadoReporteSAT.TOTALGENERAL);
            guardarDatosReporteSL.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
            {
                if (a.Error == null)
                {
                    //Solo para mostrar que es visualizador de reportes.
                    Tools.AbrirVisualizadorReporte(true);
                    ExportarResultado(resultadoReporteSAT);
                }
            };
            guardarDatosReporteSL.Request();
        }

        private void ExportarResultado(ResultadoEnviarReporteSAT resultadoReporteSAT)
        {
            // An empty complementary box sends 0; otherwise the text is parsed as the
            // complementary number.
            int numero = 0;
            if (!string.IsNullOrEmpty(txtComplementaria.Text))
            {
                numero = int.Parse(txtComplementaria.Text);
            }

            AjaxRequest valorCeros = new AjaxRequest();
            valorCeros.Uri = "Ventas/ExportarReporteCFDSL";
            valorCeros.Params = new Dictionary<string, object>();
            valorCeros.Params.Add("anio", resultadoReporteSAT.Anio);
            valorCeros.Params.Add("mes", resultadoReporteSAT.Mes);
            valorCeros.Params.Add("rfcEmisor", resultadoReporteSAT.RFC);
            valorCeros.Params.Add("idEmpresa", resultadoReporteSAT.IdEmpresa);
            valorCeros.Params.Add("esquema", resultadoReporteSAT.Esquema);
            valorCeros.Params.Add("numeroComplementaria", numero);

            valorCeros.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
            {
                if (a.Error == null)
                {
                    ResultadoExportarReporteCFD resultadoExportar = (ResultadoExportarReporteCFD)JsonManager.ConvertJsonToObject(typeof(ResultadoExportarReporteCFD), a.Result);
                    resultadoReporteSAT.ResultadoExportar = resultadoExportar;

                    // The download URL is built from the server root, the returned database id,
                    // the company id and the first file name in ListaResultado. For example,
                    // database 5, company 2 and "r.zip" give root +
                    // "Archivos/5/2/ReporteMensual/r.zip".
                    _rutaArchivo = string.Format("{0}Archivos/{1}/{2}/ReporteMensual/{3}",
                        Tools.ServerUri(), resultadoExportar.IdBaseDatos, resultadoReporteSAT.IdEmpresa,
                        resultadoExportar.ListaResultado[0]);

                    // Al terminar de exportar el archivo, si es posible activamos la etiqueta de descargar
                    var esZip = _rutaArchivo.Substring(_rutaArchivo.Length - 4, 4).ToUpper();
                    // Only a name ending in ".zip" (any case, since the last four characters are
                    // upper-cased) enables the download link. Any other extension leaves it
                    // disabled.
                    if (esZip == ".ZIP")
                    {
                        lblDescargar.EsHipervinculo = true;
                        lblDescargar.Cursor = Cursors.Hand;
                    }

                    templateTotales(resultadoReporteSAT);
                    // The results row opens to 113 for the monthly totals only, or to 168 when a
                    // file was attached and the file and general totals are also shown.
                    gridResultado.Visibility = System.Windows.Visibility.Visible; LayoutRoot.RowDefinitions[7].Height = new GridLength(113);
                    if (chkAgregar.IsChecked)
                    {
                        templateTotalesArchivo(resultadoReporteSAT); 
                        templateTotalesGenerales(resultadoReporteSAT); 
                        LayoutRoot.RowDefinitions[7].Height = new GridLength(168);
                    }

                    // Desactivamos el adjuntar archivos
                    chkAgregar.IsChecked = false;
                    // The attach option is cleared after each successful export, so the next print
                    // starts without a file unless the user attaches one again.
                    toogleAdjuntarArchivo(false);

                    // Desactivamos el indicador de Busy.
                    busy_reporte_mensual.IsBusy = false;
                }
            };
            valorCeros.Request();
        }

        void lblDescargar_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Verificamos si si se pueda descargar el reporte
            if (_rutaArchivo != null && lblDescargar.EsHipervinculo)
            {
                // Opens the export URL in a new browser window through JavaScript. The label is a
                // hyperlink only after a successful ".zip" export and is turned off again by
                // RestablecerBusqueda.
                HtmlPage.Window.Eval("window.open('" + _rutaArchivo + "')");
            }            
        }

        void lblLigaSAT_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Opens a fixed external page in a new browser window.
            HtmlPage.Window.Eval("window.open('https://www.consulta.sat.gob.mx/SICOFI_WEB/moduloECFD_Plus/AppletFirma.asp')");
        }

        private void PushData(Stream input, Stream output)
        {
            // Copies in 4096-byte blocks until Read returns 0. A short read, such as 1000 bytes,
            // writes exactly those 1000 bytes.
            byte[] buffer = new byte[4096];
            int bytesRead;
            while ((bytesRead = input.Read(buffer, 0, buffer.Length)) != 0)
            {
                output.Write(buffer, 0, bytesRead);
            }
        }

        /// <summary>
        /// Metodo que selecciona el archivo y muestra el archivo
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdjuntar_Boton_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Multiselect = false;
            dialog.Filter = "Archivos de Texto TXT(*.txt)|*.txt";
            // The dialog's nullable result is cast to bool. Only a confirmed choice replaces the
            // stream and the name; a cancel leaves the earlier choice in place.
            var showdialog = (bool)dialog.ShowDialog();
            if (showdialog)
            {
                // The stream is opened here and kept in the field; it is closed in the upload
                // callback of lblImprimir_Hipervinculo_onClick.
                _archivoAdjuntar = dialog.File.OpenRead();
                _archivoAdjuntarNombre = dialog.File.Name;
                txtRutaArchivo.Text = dialog.File.Name;
            }
        }

        private void ElementoSeleccionado(object sender, EventArgs e)
        {
            RestablecerBusqueda();
        }

        private void txtAnio_CajaTexto_TextChanged(object sender, EventArgs e)
        {
            RestablecerBusqueda();
        }

        /// <summary>
        /// Metodo que reestablece la busqueda para cuando se cambia algun combo
        /// </summary>
        private void RestablecerBusqueda()
        {
            // Unchecks the attach option and hides its row, collapses the results grid to 18, and
            // disables the download link, so results from other parameters can't be downloaded.
            chkAgregar.IsChecked = false;
            toogleAdjuntarArchivo(false);

            gridResultado.Visibility = System.Windows.Visibility.Collapsed; LayoutRoot.RowDefinitions[7].Height = new GridLength(18);

            lblDescargar.EsHipervinculo = false;
            lblDescargar.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Metodo que reestablece el contenido de los resultados mensuales
        /// </summary>
        /// <param name="resultadoReporteSAT"></param>
        private void templateTotales(ResultadoEnviarReporteSAT resultadoReporteSAT)
        {
            // Counts use "#,##0" and amounts use "#,##0.00". For example, 1234 shows as "1,234"
            // and 1234.5 as "1,234.50", with separators that follow the current culture.
            txtTotalComprobantesVigentes.Text = resultadoReporteSAT.TotalComprobantesVigentes.ToString("#,##0");
            txtTotalMontoComprobantesVigentes.Text = resultadoReporteSAT.TotalMontoComprobantesVigentes.ToString("#,##0.00");
            txtTotalIvaComprobantesVigentes.Text = resultadoReporteSAT.TotalIvaComprobantesVigentes.ToString("#,##0.00");
            txtTotalComprobantesCancelados.Text = resultadoReporteSAT.TotalComprobantesCancelados.ToString("#,##0");
            txtTotalMontoComprobantesCancelados.Text = resultadoReporteSAT.TotalMontoComprobantesCancelados.ToString("#,##0.00");
            txtTotalIvaComprobantesCancelados.Text = resultadoReporteSAT.TotalIvaComprobantesCancelados.ToString("#,##0.00");
            txtTotalComprobantesDiferencia.Text = resultadoReporteSAT.TotalComprobantesDiferencia.ToString("#,##0");
            txtTotalMontoComprobantesDiferencia.Text = resultadoReporteSAT.TotalMontoComprobantesDiferencia.ToString("#,##0.00");
            txtTotalIvaComprobantesDiferencia.Text = resultadoReporteSAT.TotalIvaComprobantesDiferencia.ToString("#,##0.00");
            txtTotalMonto.Text = resultadoReporteSAT.TotalMonto.ToString("#,##0.00");
        }

        private void templateTotalesArchivo(ResultadoEnviarReporteSAT resultadoReporteSAT)
        {
            // Reads from ResultadoExportar, which ExportarResultado sets just before this is
            // called. It is shown only when a file was attached.
            txtTotalMontoAnterior.Text = resultadoReporteSAT.ResultadoExportar.TotalMontoAnterior.ToString("#,##0.00");
        }

        private void templateTotalesGenerales(ResultadoEnviarReporteSAT resultadoReporteSAT)
        {
            txtTotalesGenerales.Text = resultadoReporteSAT.TotalesGenerales.ToString("#,##0.00");
        }
    }
}
