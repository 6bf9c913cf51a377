/*
 * Lets a user capture and save commission percentages per product line for each salesperson, with
 * bulk assignment and Excel import and export. Event wiring happens once on Loaded. When the
 * host's request manager reports FormComplete, the salesperson list is fetched, the first
 * salesperson is selected and their per-line percentages are loaded into gridReglas. Choosing a
 * row in gridDetalle or an entry in cboClave reloads gridReglas for that salesperson. Edits to
 * column 2 of gridReglas update the row's percentage and switch the button bar into save mode, and
 * saving posts the whole list as JSON and then reloads it from the server. The handlers share the
 * busy_comisiones indicator, the selected cboClave id and the _usuarioActual and
 * _valorCeldaAnterior fields.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using System.Windows.Media.Imaging;
using VelleLio.Silverlight.Controls.Report;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Ventas.Comisiones;
using System.Windows.Browser;

namespace SuperADMINISTRADOR.UI.Ventas.OtrasComisiones
{
    public partial class CapturaComisionesPorLineaVendedor : PaginaBase
    {
        /// <summary>
        /// Loaded can fire more than once for the same control. This flag makes the handlers in
        /// CapturaComisionesPorLineaVendedor_Loaded attach only the first time, so later Loaded
        /// events do not add duplicate handlers that would send each request twice.
        /// </summary>
        private bool _cargo;

        /// <summary>
        /// Looked up fresh on every read by walking up from this control with
        /// AdministradorPersistencia.ObtenerPadre. Nothing is cached.
        /// </summary>
        private SuperADMINISTRADOR.UI.Home.Principal PaginaPrincipal
        {
            get
            {
                return (SuperADMINISTRADOR.UI.Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this, "");
            }
        }

        /// <summary>
        /// Resolves the hosting VelleLio PaginaBase in the same way as PaginaPrincipal. It supplies
        /// the button bar, the request manager, the print button and the help page setting. Loaded
        /// only wires its handlers once this lookup returns non-null.
        /// </summary>
        private VelleLio.Silverlight.Controls.PaginaBase PaginaBase
        {
            get
            {
                return (VelleLio.Silverlight.Controls.PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this, "");
            }
        }

        /// <summary>
        /// Holds the text of gridReglas column 2 as it was when editing started.
        /// gridReglas_FinEdicionCelda compares the new text against it to decide whether the page
        /// becomes modified.
        /// </summary>
        private string _valorCeldaAnterior = "";

        #region << Constructor >>

        /// <summary>
        /// Sets up the persistence controller first and tells each grid which entity and list types
        /// to create for new rows. The remaining event wiring happens in Loaded, where the host
        /// PaginaBase is looked up.
        /// </summary>
        public CapturaComisionesPorLineaVendedor(Home.Principal principal)
        {
            InitializeComponent();
            InicializarAP();
            gridDetalle.TipoEntidadCaptura = typeof(UsuarioDTO);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaUsuarioDTO);
            gridReglas.TipoEntidadCaptura = typeof(PorcentajesComisionPorLineaVendedor);
            gridReglas.TipoEntidadCapturaLista = typeof(ListaPorcentajesComisionPorLineaVendedor);
            Loaded += new RoutedEventHandler(CapturaComisionesPorLineaVendedor_Loaded);
        }


        /// <summary>
        /// Opens the copy popup for the Comision currently bound to LayoutRoot_Fuente. When the
        /// popup closes with a non-null sender, that sender is taken as the id of an entity to
        /// load. The busy indicator stays on until ctrlAP's search callback clears it.
        /// </summary>
        void lblCopiar_Hipervinculo_onClick(object sender, EventArgs e)
        {
            var popup = new PopupCopiarComision((Comision)LayoutRoot_Fuente.DataContext);
            popup.CerroVentana += (s, a) =>
            {
                if (s != null)
                {
                    busy_comisiones.IsBusy = true;
                    ctrlAP.BuscarEntidadPorId((int)s, callback: (ss, aa) => busy_comisiones.IsBusy = false);
                }
            };
            popup.Show();
        }



        #endregion


        #region << Metodos de eventos >>

        /// <summary>
        /// Wiring runs only once a host PaginaBase is found and only on the first successful pass.
        /// FormComplete from the host's request manager starts the data loading, through
        /// ObtenerListadeVendedores.
        /// </summary>
        private void CapturaComisionesPorLineaVendedor_Loaded(object sender, RoutedEventArgs e)
        {
            if (PaginaBase != null && !_cargo)
            {
                gridDetalle.FinEdicionCelda += new EventHandler(gridDetalle_FinEdicionCelda);
                gridDetalle.InicioEdicion += new EventHandler(gridDetalle_InicioEdicion);
                gridDetalle.RenglonClic += new EventHandler(gridDetalle_RenglonClic);
                gridReglas.InicioEdicion += new EventHandler(gridReglas_InicioEdicion);
                gridReglas.FinEdicionCelda += new EventHandler(gridReglas_FinEdicionCelda);
                this.PaginaBase.ObtenerBarraBotones().AntesNuevoConDatos += new EventHandler(CapturaComisionesPorLineaVendedor_AntesNuevoConDatos);
                txtInformacionGenerica.AntesAbrirCaptura += new EventHandler(txtInformacionGenerica_AntesAbrirCaptura);
                txtInformacionGenerica.Aceptar_Click += new EventHandler(txtInformacionGenerica_Aceptar_Click);
                this.PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                this.PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
                this.PaginaBase.AyudaPagina = "Ayuda02-06-1Ventas-ConfigurarAsignar-ComisionesPorVtaDevengada.htm";
                _cargo = true;
                #region ImportarPorcentajes de Comision

                // For each button below, one mouse button event is marked Handled and the other
                // runs the action, so the click does not bubble to parent elements. Export, import
                // and configure act on press. imgBuscarArchivo acts on release.
                fileUploaderExel.TerminoSubirArchivos += new EventHandler(fileUploaderExel_TerminoSubirArchivos);
                imgBuscarArchivo.MouseLeftButtonDown += (s, a) =>
                {
                    a.Handled = true;
                };
                imgBuscarArchivo.MouseLeftButtonUp += new MouseButtonEventHandler(imgBuscarArchivo_MouseLeftButtonUp);
                btnExportarXls.MouseLeftButtonUp += (s, a) =>
                {
                    a.Handled = true;
                };
                btnExportarXls.MouseLeftButtonDown += new MouseButtonEventHandler(btnExportarXls_MouseLeftButtonDown);

                btnImportarXls.MouseLeftButtonUp += (s, a) =>
                {
                    a.Handled = true;
                };
                btnImportarXls.MouseLeftButtonDown += new MouseButtonEventHandler(btnImportarXls_MouseLeftButtonDown);
                btnConfigurarComisiones.MouseLeftButtonUp += (s, a) =>
                {
                    a.Handled = true;
                };
                btnConfigurarComisiones.MouseLeftButtonDown += new MouseButtonEventHandler(btnConfigurarComisiones_MouseLeftButtonDown);
                #endregion
            }
        }

        /// <summary>
        /// Opens a generic catalog editor for ComisionesRangosDiasConfiguracion, sorted by Clave. A
        /// new instance is built on every press. Each ColumnaGrid maps one editable column to a
        /// property through PropiedadMapeo. Clave is unique and at most 2 characters long, and the
        /// three numeric columns are decimals.
        /// </summary>
        private void btnConfigurarComisiones_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ctrlCatalogoGenerico catDias = new ctrlCatalogoGenerico(null)
            {
                Icono = new Image { Source = new BitmapImage(new Uri("../Content/imagenes/bricks.png", UriKind.RelativeOrAbsolute)) },
                Titulo = "Porcentajes a Pagar por Dia de Vencimiento (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                CampoOrdenar = "Clave",
                EtiquetaClave = "Porcentaje",
                EtiquetaTotales = "Porcentajes",
                Width = 570,
                TituloReporte = "Porcentajes a Pagar por Dia de Vencimiento",
                TipoEntidadLista = typeof(ListaComisionesRangosDiasConfiguracion),
                TipoEntidad = typeof(ComisionesRangosDiasConfiguracion),
                Columnas = new ListaColumnaGrid
                    {
                        new ColumnaGrid {  Unico = true, TipoEditor = enumTipoEditor.CajaTextoGeneral, Encabezado = "Clave",EsObligatorio=false, Longitud = 2,                         TipoDato  = enumTipoDato.Texto,PropiedadMapeo="Clave" },
                        new ColumnaGrid {  Encabezado = "Dias Vencido", AlineacionEncabezado=System.Windows.TextAlignment.Right, Alineacion = System.Windows.TextAlignment.Right,     TextoAyuda = "Dias trasncurridos despues de la fecha de vencimiento, determinante para establecer el porcentaje aplicable a la comision calculada ",                  TipoEditor = enumTipoEditor.CajaTextoGeneral, EsObligatorio=false, Longitud = 10,                        TipoDato = enumTipoDato.Decimal, Width = 100,PropiedadMapeo="DiasVencido" },
                        new ColumnaGrid {  Encabezado = "Porcentaje a Pagar", AlineacionEncabezado=System.Windows.TextAlignment.Right, Alineacion = System.Windows.TextAlignment.Right,  TextoAyuda = "Es el Porcentaje Aplicable a la comision a pagar  segun los dias de vencido, por ejemplo : ( 100%. Si el pago total de la factura fue hecho antes de la fecha de vencimiento más 7 días)",     TipoEditor = enumTipoEditor.CajaTextoGeneral, EsObligatorio=false, Longitud = 10,                        TipoDato = enumTipoDato.Decimal, Width = 100,PropiedadMapeo="PorcentajeAPagar" },
                        new ColumnaGrid {  Encabezado = "% Mínima de Utilidad", AlineacionEncabezado=System.Windows.TextAlignment.Right, Alineacion = System.Windows.TextAlignment.Right,  TextoAyuda = "Es el Porcentaje minimo autorizado para pagar comisiones, por debajo de este porcentaje, la comision es cero ( 0.00)",   TipoEditor = enumTipoEditor.CajaTextoGeneral, EsObligatorio=false, Longitud = 10,                  TipoDato = enumTipoDato.Decimal, Width = 130,PropiedadMapeo="PorcentajeMinimoUtilidad" },
                        new ColumnaGrid {  Encabezado = "Observaciones", TipoEditor = enumTipoEditor.CajaTextoGeneral, EsObligatorio=false, Longitud = 20,                          TipoDato = enumTipoDato.Texto, Width = 240,PropiedadMapeo="Observaciones" }
                    },
            };
            catDias.Show();
        }

        /// <summary>
        /// Asks for confirmation before opening the file picker, because the import writes straight
        /// to the database. Any exception from opening the dialog is shown in an error alert. The
        /// import itself continues in fileUploaderExel_TerminoSubirArchivos once the upload
        /// finishes.
        /// </summary>
        private void btnImportarXls_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            CajaAlerta.Mostrar("el siguiente proceso realiza una Importación desde un Archivo de Excel y aplica los cambios directamente a la base de datos, " +
               "\n\n ¿ Desea Continuar ?", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.SiYNo, new EventHandler(delegate(object s, EventArgs a)
               {
                   // The alert passes the chosen button's caption as the sender. Upper-casing
                   // makes the comparison with "SI" case-insensitive.
                   if (s.ToString().ToUpper() == "SI")
                   {
                       try
                       {
                           fileUploaderExel.AbrirDialogoArchivo();
                       }
                       catch (Exception err)
                       {
                           CajaAlerta.Mostrar(err.Message, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, null);
                       }
                   }
                   else
                   {
                       CajaAlerta.Mostrar("No se realizó ninguna importación", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, null);
                   }

               }));
        }

        /// <summary>
        /// Both branches call the same export action. Without idVendedor the server exports every
        /// salesperson. With it, only the salesperson chosen in cboClave is exported.
        /// </summary>
        private void btnExportarXls_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (chkExportarTodosLosVendedores.IsChecked == true)
            {
                new AjaxRequest
                {
                    Uri = "Ventas/GenerarExportacionGlobalPorcentajePorLineaVendedor",
                    AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        busy_comisiones.IsBusy = false;
                        if (a.Result != null)
                        {
                            busy_comisiones.IsBusy = false;
                            // The server returns only a file name. It is joined as ServerUri() +
                            // "ArchivosExcelComisionVentas/" + name and opened in a new browser
                            // window through the JavaScript window.open function.
                            string foo3 = Tools.ServerUri() + "ArchivosExcelComisionVentas/" + a.Result;
                            HtmlPage.Window.Invoke("open", foo3, "left=0,top=0,resizable=1,scrollbars=1,toolbar=0,status=no,fullscreen=0,location=0");
                        }
                        else
                        {
                            CajaAlerta.Mostrar("Ocurrio un error al generar el archivo de exportacion de la lista de Vendedores: ", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, null);
                        }

                    })
                }.Request();
            }
            else
            {
                // A null result is reported as an export error for the selected salesperson.
                new AjaxRequest
                       {
                           Uri = "Ventas/GenerarExportacionGlobalPorcentajePorLineaVendedor",
                           Params = new Dictionary<string, object> { { "idVendedor", cboClave.SelectedId } },
                           AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                           {
                               busy_comisiones.IsBusy = false;
                               if (a.Result != null)
                               {
                                   busy_comisiones.IsBusy = false;
                                   string foo3 = Tools.ServerUri() + "ArchivosExcelComisionVentas/" + a.Result;
                                   HtmlPage.Window.Invoke("open", foo3, "left=0,top=0,resizable=1,scrollbars=1,toolbar=0,status=no,fullscreen=0,location=0");
                               }
                               else
                               {
                                   CajaAlerta.Mostrar("Ocurrio un error al generar el archivo de exportacion del Vendedor seleccionado: ", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, null);
                               }
                           })
                       }.Request();
            }
        }

        /// <summary>
        /// Applies one percentage to several rows of gridReglas at once. The percentage comes from
        /// txtAsignarATodos and becomes 0 when that field is empty. With txtLineaAsignar empty,
        /// every row receives the percentage. Otherwise only rows whose LineaImpresion starts with
        /// that text receive it, using a case-sensitive ordinal comparison, so a prefix "01"
        /// matches "0105" but not "1001". Rows with a null LineaImpresion are skipped.
        /// </summary>
        private void imgBuscarArchivo_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            decimal factor = 0;
            String lineaLocal = "";

            if (!String.IsNullOrEmpty(txtAsignarATodos.Valor))
            {
                // decimal.Parse follows the current culture, so the decimal separator the user
                // types must match it.
                factor = decimal.Parse(txtAsignarATodos.Valor.Trim());
            }
            if (!String.IsNullOrEmpty(txtLineaAsignar.Valor))
            {
                lineaLocal = txtLineaAsignar.Valor.Trim();
            }
            ListaPorcentajesComisionPorLineaVendedor listaLocal = (ListaPorcentajesComisionPorLineaVendedor)gridReglas.ObtenerListaDatos();

            foreach (PorcentajesComisionPorLineaVendedor p in listaLocal)
            {
                if (String.IsNullOrEmpty(lineaLocal))
                {
                    p.Porcentaje = factor;
                }
                else
                {

                    if (p.LineaImpresion != null && p.LineaImpresion.StartsWith(lineaLocal, StringComparison.Ordinal))
                        p.Porcentaje = factor;
                }
            }

            // Rebinding the modified list refreshes the grid. Row numbers passed to
            // SeleccionarRenglon are 1-based, so 1 selects the first row.
            gridReglas.FuenteDatos = listaLocal;
            gridReglas.SeleccionarRenglon(1, true, true, false, false, true, false);

            // The change is pushed to every salesperson only when the check box is ticked and both
            // the line and the percentage are filled in. After a "SI" answer, the current
            // salesperson's list is saved first and then the server applies the trimmed line and
            // percentage strings to everyone. If the answer is no, the input fields keep their
            // values.
            if (chkAplicarATodoslosVendedores.IsChecked == true && !(String.IsNullOrEmpty(txtAsignarATodos.Valor)) && !(String.IsNullOrEmpty(txtLineaAsignar.Valor)))
            {
                string msgComision = "Esta Acción aplica el porcentaje de comision de la Linea/SubLinea indicada y a todos los vendedores registrados en comisiones, Ya aplicado el cambio no es posible deshacer,  Desea Continuar";
                CajaAlerta.Mostrar(msgComision, enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.SiYNo, new EventHandler(delegate(object ss, EventArgs aa)
                    {
                        if (ss.ToString().ToUpper() == "SI")
                        {
                            Grabar(listaLocal);
                            AplicarCambioGlobalVendedorPorcentajeLinea(txtLineaAsignar.Valor.Trim(), txtAsignarATodos.Valor.Trim());
                            txtAsignarATodos.Text = "";
                            txtLineaAsignar.Text = "";
                            chkAplicarATodoslosVendedores.IsChecked = false;
                        }
                    }));
            }
            else
            {
                // Without a global apply, the inputs are cleared right away. The edited rows stay
                // in the grid until they are saved.
                txtAsignarATodos.Text = "";
                txtLineaAsignar.Text = "";
                chkAplicarATodoslosVendedores.IsChecked = false;
            }

        }
        /// <summary>
        /// Id of the salesperson whose percentages were last loaded through a row click. It starts
        /// at 0, and ObtenerListadeVendedores does not update it.
        /// </summary>
        int _usuarioActual;
        /// <summary>
        /// When the user clicks a different salesperson while the button bar is in save mode, the
        /// user is asked whether to save. The alert does not block, so the new salesperson is
        /// loaded immediately. The list captured before the reload is what the save callback sends.
        /// Because Grabar then reloads for cboClave.SelectedId, which by that point is the new
        /// salesperson, the grid ends up showing the new salesperson.
        /// </summary>
        private void gridDetalle_RenglonClic(object sender, EventArgs e)
        {
            ListaPorcentajesComisionPorLineaVendedor listaLocal = (ListaPorcentajesComisionPorLineaVendedor)gridReglas.ObtenerListaDatos();
            UsuarioDTO itemSeleccionadoLocal = ObtenerItemSeleccionado();
            BarraBotones barraLocal = PaginaBase.ObtenerBarraBotones();
            if (itemSeleccionadoLocal != null)
            {
                //Revisar si hay  cambios que guardar
                if (itemSeleccionadoLocal.Id != _usuarioActual && barraLocal.EsGuardar)
                {
                    CajaAlerta.Mostrar("Desea Guardar los cambios antes de cambiar de Vendedor",
                    enumTipoAlerta.Pregunta,
                    enumTipoSecuenciaBotones.AceptarCancelar,
                    delegate(object sender2, EventArgs e2)
                    {
                        if (sender2.ToString() == "Aceptar")
                        {
                            Grabar(listaLocal);
                        }
                    });

                }
                cboClave.SelectedId = itemSeleccionadoLocal.Id;
                CargarComisionesYVendedor(itemSeleccionadoLocal.Id);
                _usuarioActual = itemSeleccionadoLocal.Id;
            }
        }

        /// <summary>
        /// The cast relies on gridDetalle holding UsuarioDTO rows, as set in the constructor.
        /// </summary>
        private UsuarioDTO ObtenerItemSeleccionado()
        {
            return (UsuarioDTO)gridDetalle.ItemSeleccionado;
        }

        /// <summary>
        /// The cast relies on gridReglas holding PorcentajesComisionPorLineaVendedor rows.
        /// </summary>
        private PorcentajesComisionPorLineaVendedor ObtenerItemSeleccionadoReglas()
        {
            return (PorcentajesComisionPorLineaVendedor)gridReglas.ItemSeleccionado;
        }

        private void CapturaComisionesPorLineaVendedor_AntesNuevoConDatos(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the commission print popup with no preset arguments.
        /// </summary>
        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            PopupImpresionComisionVenTrab popup_Imprimir = new PopupImpresionComisionVenTrab(null,null);
            popup_Imprimir.Show();
        }

        /// <summary>
        /// Only column 2, the percentage column, is tracked. Its editor is expected to be a
        /// CajaTexto.
        /// </summary>
        private void gridReglas_InicioEdicion(object sender, EventArgs e)
        {
            CajaTexto valor = (CajaTexto)gridReglas.ObtenerControlColumna(2);
            _valorCeldaAnterior = valor.Text;
        }

        /// <summary>
        /// The grid passes an object[] as sender: item 0 is the editor element and item 1 is the
        /// column index. Only column 2 is handled. An empty entry sets the percentage to 0 and
        /// writes "0" back into the box. Any other text is parsed as a decimal. The bar is marked
        /// modified only when the trimmed text differs from the captured value. For example, "0"
        /// cleared to empty becomes "0" again and leaves the bar unchanged, while "5" changed to
        /// "7.5" marks it modified.
        /// </summary>
        private void gridReglas_FinEdicionCelda(object sender, EventArgs e)
        {

            int indice = (int)((object[])sender)[1];
            UIElement cajaTexto;
            CajaTexto txtRango;
            switch (indice)
            {
                case 2:
                    PorcentajesComisionPorLineaVendedor itemSelec = (PorcentajesComisionPorLineaVendedor)ObtenerItemSeleccionadoReglas();
                    cajaTexto = (UIElement)((object[])sender)[0];
                    // The type check skips editors that are not CajaTexto, leaving the item
                    // untouched.
                    if (cajaTexto.GetType().Equals(typeof(CajaTexto)))
                    {
                        txtRango = (CajaTexto)cajaTexto;

                        if (String.IsNullOrEmpty(txtRango.Text))
                        {
                            itemSelec.Porcentaje = 0;
                            txtRango.Text = "0";
                        }
                        else
                        {
                            itemSelec.Porcentaje = decimal.Parse(txtRango.Text);
                        }
                        if (_valorCeldaAnterior.Trim() != txtRango.Text.Trim())
                        {
                            PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                        }

                    }
                    break;
            }
        }

        private void gridDetalle_InicioEdicion(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Unpacks the column index from the object[] sender, in the same layout as
        /// gridReglas_FinEdicionCelda.
        /// </summary>
        void gridDetalle_FinEdicionCelda(object sender, EventArgs e)
        {
            int columna = (int)((Object[])sender)[1];
        }

        /// <summary>
        /// The generic information control passes the captured InformacionGenerica as sender. It is
        /// stored on the Comision currently held by ctrlAP.
        /// </summary>
        private void txtInformacionGenerica_Aceptar_Click(object sender, EventArgs e)
        {
            ((Comision)ctrlAP.Entidad).InformacionGenerica = (InformacionGenerica)sender;
        }

        private void txtInformacionGenerica_AntesAbrirCaptura(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Entry point for loading data. When the host's form requests complete, the salesperson
        /// list is fetched, which in turn loads the first salesperson's percentages.
        /// </summary>
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            ObtenerListadeVendedores();
        }

        /// <summary>
        /// Freshly loaded search results start with nothing to save, so the edit state of the
        /// button bar is turned off.
        /// </summary>
        private void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
        }

        /// <summary>
        /// Before ctrlAP saves its entity, the percentage rows currently in gridReglas are posted
        /// through Grabar.
        /// </summary>
        private void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e)
        {
            Grabar();
        }
        #endregion

        #region << Metodos de funcionalidad >>

       
        
        private void cboEmpresa_Cambio(EventHandler callback = null)
        {
        }

        private void cboSucursal_Cambio(EventHandler callback = null)
        {
        }

        /// <summary>
        /// Configures the persistence controller to share busy_comisiones, work with Comision
        /// entities, take the key from cboClave through the Clave property, and focus and check
        /// duplicates on txtNombre. Generic search results open the shared search dialog under
        /// "Ventas - Comisiones".
        /// </summary>
        private void InicializarAP()
        {
            ctrlAP.Busy = busy_comisiones;
            ctrlAP.TipoEntidad = typeof(Comision);
            ctrlAP.TipoEntidadLista = typeof(ListaComision);
            ctrlAP.ControlFoco = "txtNombre";
            ctrlAP.ControlClave = "cboClave";
            ctrlAP.PropiedadClave = "Clave";

            ctrlAP.ResultadoObtenerBusquedaGenerica += delegate(object s, EventArgs a)
                {
                    SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Ventas - Comisiones", "");
                };
            ctrlAP.ResultadoBusqueda += new EventHandler(ctrlAP_ResultadoBusqueda);
            ctrlAP.AntesGrabarEntidad += new EventHandler(ctrlAP_AntesGrabarEntidad);
            ctrlAP.ControlValidarDuplicado = "txtNombre";
        }

        /// <summary>
        /// Binds a Comision to the page, creating an empty one when none is given. cboClave "0" is
        /// replaced with "1" as the default scheme. The grids receive the entity's Detalle and
        /// Reglas collections. The entity is set on ctrlAP before it becomes the DataContext, so
        /// bindings read the new entity.
        /// </summary>
        private void AsignarNuevaComision(Comision c = null)
        {
            if (c == null)
            {
                c = new Comision();
            }
            
            //Esquema Default
            if (cboClave.Text.Equals("0"))
            {
                cboClave.Text = "1";
            }
            gridDetalle.FuenteDatos = c.Detalle;
            gridReglas.FuenteDatos = c.Reglas;


            ctrlAP.Entidad = c;
            LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
        }

        /// <summary>
        /// The only check is that gridReglas has at least one row. If it is empty, a warning is
        /// shown and, once it is dismissed, row 1 of gridReglas is selected for input.
        /// </summary>
        private bool DatosValidos()
        {
            if (gridReglas.ObtenerListaDatos().Count == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar al menos un Porcentaje comisión.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, new EventHandler(delegate(object s, EventArgs a)
                {
                    gridReglas.SeleccionarRenglon(1, false, false, false, false, true, false);
                }));

                return false;
            }


            return true;
        }

        /// <summary>
        /// Saves percentage rows for a salesperson. It uses the given list if there is one,
        /// otherwise the rows in gridReglas. Nothing is sent unless DatosValidos passes. The list
        /// is serialized to JSON under jsonListaPorcentajes. On success the button bar leaves edit
        /// mode and the rows for cboClave.SelectedId are reloaded, so the grid shows what the
        /// server stored. On failure the server's message is shown.
        /// </summary>
        private void Grabar(ListaPorcentajesComisionPorLineaVendedor lista = null)
        {
            if (DatosValidos())
            {
                busy_comisiones.IsBusy = true;
                ListaPorcentajesComisionPorLineaVendedor listaPorcentaje = new ListaPorcentajesComisionPorLineaVendedor();
                if (lista == null)
                {
                    listaPorcentaje = (ListaPorcentajesComisionPorLineaVendedor)gridReglas.ObtenerListaDatos();
                }
                else
                {
                    listaPorcentaje = lista;
                }


                AjaxRequest ajax = new AjaxRequest();

                ajax.Uri = "Ventas/GuardarActualizarPorcentajePorLinea";
                ajax.Params = new Dictionary<string, object> { { "jsonListaPorcentajes", JsonManager.ConvertObjectToJSON(listaPorcentaje) } };
                ajax.AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                {
                    // The busy indicator set before the request is cleared here, whatever the
                    // outcome.
                    busy_comisiones.IsBusy = false;
                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    if (result.success == true)
                    {
                        //Deshabilita botones de Edicion
                        PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                        this.CargarComisionesYVendedor(cboClave.SelectedId);
                    }
                    else
                    {
                        CajaAlerta.Mostrar("Ocurrio un error al grabar la Porcentajes por Linea: " + result.message, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, null);
                    }
                });
                ajax.Request();
            }


        }

        /// <summary>
        /// Shows an invalid day-range error and returns focus to the offending text box once the
        /// alert is dismissed.
        /// </summary>
        private void EnviarMensajeRangoInvalido(CajaTexto txtRango)
        {
            CajaAlerta.Mostrar("Debe indicar un rango de días válido", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, new EventHandler(delegate(object s, EventArgs a)
            {
                txtRango.Foco();
            }));
        }
        #endregion

        private void gridDetalle_Loaded(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Fetches the per-line percentages for one salesperson id and replaces gridReglas' source
        /// when the response deserializes. A null result shows an error alert instead. The busy
        /// flag is cleared here because callers such as Grabar set it before triggering this
        /// reload.
        /// </summary>
        public void CargarComisionesYVendedor(int idVendedor)
        {
            new AjaxRequest
            {
                Uri = "Ventas/ObtenerComisionPorLineaVendedor",
                Params = new Dictionary<string, object> { { "idVendedor",idVendedor } },
                AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                {
                    busy_comisiones.IsBusy = false;
                    ListaPorcentajesComisionPorLineaVendedor listaResp = (ListaPorcentajesComisionPorLineaVendedor)JsonManager.ConvertJsonToObject(typeof(ListaPorcentajesComisionPorLineaVendedor), a.Result);
                    if(listaResp!=null)
                    {
                        gridReglas.FuenteDatos = listaResp;
                    }
                    else
                    {
                        CajaAlerta.Mostrar("Ocurrio un error al cargar la lista de Vendedores: ", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, null);
                    }
                })
            }.Request();
        }

        /// <summary>
        /// Fetches all salespeople into gridDetalle. When the list is not empty, the first
        /// salesperson becomes the default: their percentages are requested, cboClave is set to
        /// them and row 1 is selected. An empty list leaves gridReglas as it was.
        /// </summary>
        public void ObtenerListadeVendedores()
        {
            new AjaxRequest
            {
                Uri = "Ventas/ObtenerListadeVendedores",
                AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                {
                    busy_comisiones.IsBusy = false;
                    ListaUsuarioDTO listaResp = (ListaUsuarioDTO)JsonManager.ConvertJsonToObject(typeof(ListaUsuarioDTO), a.Result);
                    if (listaResp != null)
                    {
                        gridDetalle.FuenteDatos = listaResp;
                        if (listaResp.Count > 0)
                        {
                            UsuarioDTO defaultVendedor = listaResp[0];
                            CargarComisionesYVendedor(defaultVendedor.Id);
                            cboClave.SelectedId = defaultVendedor.Id;
                            gridDetalle.SeleccionarRenglon(1, true, true);
                        }
                    }
                    else
                    {
                        CajaAlerta.Mostrar("Ocurrio un error al cargar la lista de Vendedores: ", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, null);
                    }
                })
            }.Request();
        }

        /// <summary>
        /// A SelectedId of 0 means nothing is chosen. Otherwise the matching salesperson is found
        /// and its 0-based list position is turned into the grid's 1-based row. For example, the
        /// third salesperson has IndexOf 2 and is shown as row 3. The loop stops at the first
        /// match. If no salesperson matches, nothing changes.
        /// </summary>
        private void cboClave_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (cboClave.SelectedId != 0)
            {
                Int32 indice = 0;
                Int32 idlocal = 0;

                ListaUsuarioDTO listaLocal = (ListaUsuarioDTO)gridDetalle.ObtenerListaDatos();
                foreach (UsuarioDTO x in listaLocal)
                {
                    if (x.Id == cboClave.SelectedId)
                    {
                        indice = listaLocal.IndexOf(x);
                        idlocal = x.Id;
                        if (indice >= 0)
                        {
                            indice = indice + 1;
                        }
                        this.CargarComisionesYVendedor(idlocal);
                        gridDetalle.SeleccionarRenglon(indice, true, true, false, false, true, false);
                        break;
                    }
                }

            }
        }

        /// <summary>
        /// Asks the server to apply one percentage to a line prefix for every salesperson. The
        /// parameter names must match the server action as spelled here. A non-null string reply
        /// counts as success and nothing else happens. gridReglas is not reloaded here.
        /// </summary>
        public void AplicarCambioGlobalVendedorPorcentajeLinea(String linea,String porcentaje)
        {
            new AjaxRequest
            {
                Uri = "Ventas/AplicarCambioComisionPorLineaVendedor",
                Params = new Dictionary<string, object> { { "lineaImpresaion", linea },{ "porcentaje", porcentaje } },
                AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                {
                    busy_comisiones.IsBusy = false;
                    String listaResp = (String)JsonManager.ConvertJsonToObject(typeof(String), a.Result);
                    if (listaResp != null)
                    {
                        return;
                    }
                    else
                    {
                        CajaAlerta.Mostrar("Ocurrio un error al aplicar cambios globales a la lista de Vendedores: ", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, null);
                    }
                })
            }.Request();
        }

        /// <summary>
        /// Runs after the Excel file is uploaded. It asks the user to confirm the file name, then
        /// has the server import that file by name. On success with an empty message, a notice is
        /// shown and, after it is dismissed, the salesperson in cboClave is reselected and their
        /// percentages are reloaded. Success with a non-empty message shows nothing. A failure
        /// shows the server message and then focuses the import button. Answering no only clears
        /// the busy indicator.
        /// </summary>
        void fileUploaderExel_TerminoSubirArchivos(object sender, EventArgs e)
        {


            busy_comisiones.IsBusy = true;
            string foo2 = fileUploaderExel.ObtenerNombreArchivo();
            CajaAlerta.Mostrar("El Archivo seleccionado para Importar Porcentajes de Comisión por Vendedor/Linea es: [ " + foo2 + " ]   \n\n  ¿ Es correcto ?",
              enumTipoAlerta.Pregunta,
              enumTipoSecuenciaBotones.SiYNo,
              delegate(object sese, EventArgs arar)
              {
                  if (sese.ToString().ToUpper() == "SI")
                  {
                      new AjaxRequest
                      {
                          Uri = "Ventas/ImportarPorcentajeComisionesPorLineaVendedor",
                          Params = new Dictionary<string, object> { { "nombreArchivo", foo2 } },
                          AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                          {
                              busy_comisiones.IsBusy = false;
                              SuperADMINISTRADOR.UI.Core.ServerResult result = (SuperADMINISTRADOR.UI.Core.ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                              if (result.success)
                              {
                                  if (String.IsNullOrEmpty(result.message))
                                  {
                                      string foo = "La Lista de Porcentajes de Comisión por Vendedor contenida en el archivo se Actualizo correctamente.";
                                      CajaAlerta.Mostrar(foo, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, new EventHandler(delegate(object ss, EventArgs aa)
                                      {
                                          if (cboClave.SelectedId != 0)
                                          {
                                              Int32 indice = 0;
                                              Int32 idlocal = 0;

                                              ListaUsuarioDTO listaLocal = (ListaUsuarioDTO)gridDetalle.ObtenerListaDatos();
                                              // This loop does not break, so every entry whose Id
                                              // equals SelectedId triggers its own reload and row
                                              // selection.
                                              foreach (UsuarioDTO x in listaLocal)
                                              {
                                                  if (x.Id == cboClave.SelectedId)
                                                  {
                                                      indice = listaLocal.IndexOf(x);
                                                      idlocal = x.Id;
                                                      if (indice >= 0)
                                                      {
                                                          indice = indice + 1;
                                                      }
                                                      this.CargarComisionesYVendedor(idlocal);
                                                      gridDetalle.SeleccionarRenglon(indice, true, true, false, false, true, false);
                                                  }
                                              }

                                          }
                                      }));
                                  }
                              }
                              else
                              {  
                                        CajaAlerta.Mostrar(result.message, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, new EventHandler(
                                            delegate(object ss, EventArgs aa)
                                            {
                                                btnImportarXls.Focus();
                                            }));
                              }
                          })
                      }.Request();
                  }
                  else
                  {
                      busy_comisiones.IsBusy = false;
                  }

              });
        }
    }

}
