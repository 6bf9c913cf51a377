/*
 * Drives a Silverlight page that generates a sales accounting voucher (póliza) on the server and
 * then offers the resulting zip file for download. On first load the page hooks into its hosting
 * page's print button, fills its combo boxes, requests the voucher types from the server, and
 * restores the last-used settings from isolated storage. Printing validates the form, turns the
 * filter controls into a filter expression, and posts a positional parameter array to the server.
 * When the server answers, the page builds the download file name into the shared `nombre` field.
 * It also saves the current settings back to isolated storage. An optional checkbox exposes a grid
 * editor for rules that replace one account code with another in the generated voucher.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Collections.Generic;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using System.Windows.Browser;
using System.Collections;
namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PolizadeVentas : VelleLio.Silverlight.Controls.PaginaBase
    {
        /// <summary>
        /// Isolated-storage file name that holds the JSON of the last `rptPolizadeVentas` used. It
        /// is written after each successful generation and read back once the voucher-type list
        /// arrives.
        /// </summary>
        private const string NOMBRE_ARCHIVO_ULTIMOS_TECLEADOS = "PolizadeVentas_rptPolizadeVentas.txt";

        #region DeclaraciónInicial
        /// <summary>
        /// Starts as a fresh bar, but the load handler replaces it with the hosting page's bar when
        /// a host is found.
        /// </summary>
        private BarraBotones _br = new BarraBotones();
        /// <summary>
        /// Looks up the nearest `PaginaBase` ancestor on every access rather than caching it, so it
        /// is null until the control sits inside such a page.
        /// </summary>
        private VelleLio.Silverlight.Controls.PaginaBase PaginaBase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); } }
        
        /// <summary>
        /// Download file name shared between the generation callback and the download link. It
        /// stays empty until the first successful server response, which keeps the link handler
        /// from opening anything before then.
        /// </summary>
        string nombre = "";

        private ServiciosImpresionGenerica SIG = new ServiciosImpresionGenerica();

        #endregion

        #region CargaInicial
        /// <summary>
        /// Only wires events here. The button-bar hookup and data loading wait for `Loaded`,
        /// because the parent page cannot be found before the control is in the visual tree.
        /// </summary>
        public PolizadeVentas()
        {
            InitializeComponent();
            lblArchivoTexto.Hipervinculo_onClick += new EventHandler(lblArchivoTexto_Hipervinculo_onClick);
            chkCodigoContable.Click += new EventHandler(chkCodigoContable_Click);
            lblCapturaCorrecciones.Hipervinculo_onClick += new EventHandler(lblCapturaCorrecciones_Hipervinculo_onClick);
            
            Loaded += new RoutedEventHandler(PolizadeVentas_Loaded);
        }

        /// <summary>
        /// Opens a modal generic catalog editor over `CorreccionPoliza` rows. Each row pairs an
        /// input account code, company and branch with an output code, company and branch that
        /// replaces them in the voucher.
        /// </summary>
        private void lblCapturaCorrecciones_Hipervinculo_onClick(object sender, EventArgs e)
        { 
            ctrlCatalogoGenerico campos = new ctrlCatalogoGenerico(null);
            campos.Icono = new Image { Source = new BitmapImage(new Uri("../Content/imagenes/menuusuario/mnuPóliza de Ventas.png", UriKind.RelativeOrAbsolute)) };
            campos.Titulo = "Corregir Códigos Contables Generados.";            
            campos.CampoOrdenar = "CodigoContableEntrada";
            campos.Width = 700;
            campos.EtiquetaClave = "Código Contable";
            campos.EtiquetaTotales = "Corregir Códigos Contables Generados";
            campos.TituloReporte = "Corregir Códigos Contables Generados";
            campos.TipoEntidad = typeof(CorreccionPoliza);
            campos.MostrarFiltroDatos = false;
            campos.ColocarOrdenadoNumerico = false;
            campos.TipoEntidadLista = typeof(ListaCorreccionPoliza); 
            // Columns map by `PropiedadMapeo` onto the entity's properties, and every column is
            // required. Per the help texts, 0 in an input company or branch matches all, and 0 in
            // an output one keeps the input value.
            campos.Columnas = new ListaColumnaGrid
             {                                             
                 new ColumnaGrid{Unico = false, Encabezado ="Código Contable (Entrada)", PropiedadMapeo = "CodigoContableEntrada", Longitud =50,  Width = 170, EsObligatorio=true, TextoObligatorio = "Debe de indicar el código contable.", Alineacion = TextAlignment.Left,TextoAyuda="Código Contable de entrada el cual buscará en la pólilza a reemplazar (50 caracteres). Ejemplo: 2474 00012",  TipoDato = enumTipoDato.Descripcion , TipoEditor = enumTipoEditor.Texto},
                 new ColumnaGrid{Unico = false, Encabezado ="Emp(Entrada)", PropiedadMapeo = "EmpresaEntrada", Longitud =3, EsObligatorio=true, TextoObligatorio = "Debe de indicar la Empresa. 0 = Todos.", Width = 80,  TipoDato = enumTipoDato.Entero , TipoEditor = enumTipoEditor.Texto, Alineacion = TextAlignment.Center,TextoAyuda="Clave de Empresa a buscar para reemplazar (3 númerico). Ejmplo: 3. (0=Todas)"},
                 new ColumnaGrid{Unico = false, Encabezado ="Suc(Entrada)", PropiedadMapeo = "SucursalEntrada", Longitud =3, EsObligatorio=true, TextoObligatorio = "Debe de indicar la Sucursal. 0 = Todos.", Alineacion = TextAlignment.Center, Width = 80,  TipoDato = enumTipoDato.Entero, TipoEditor = enumTipoEditor.Texto,TextoAyuda="Clave de Sucursal a buscar para reemplazar (3 númerico). Ejmplo: 3. (0=Todas)"},
                 new ColumnaGrid{Unico = false, Encabezado ="Código Contable (Salida)", PropiedadMapeo = "CodigoContableSalida", Longitud =50,  Width = 170, EsObligatorio=true, TextoObligatorio = "Debe de indicar el código contable.", Alineacion = TextAlignment.Left,TextoAyuda="Código Contable de Salida, el que reemplazará al de entrada (50 caracteres). Ejemplo: 2474 00010",  TipoDato = enumTipoDato.Descripcion , TipoEditor = enumTipoEditor.Texto},
                 new ColumnaGrid{Unico = false, Encabezado ="Emp(Salida)", PropiedadMapeo = "EmpresaSalida", Longitud =3, EsObligatorio=true, TextoObligatorio = "Debe de indicar la Empresa. 0 = Todos.", Width = 80,  TipoDato = enumTipoDato.Entero , TipoEditor = enumTipoEditor.Texto, Alineacion = TextAlignment.Center,TextoAyuda="Clave de Empresa para reemplazar (3 númerico). Ejmplo: 3. (0=Entrada)"},
                 new ColumnaGrid{Unico = false, Encabezado ="Suc(Salida)", PropiedadMapeo = "SucursalSalida", Longitud =3, EsObligatorio=true, TextoObligatorio = "Debe de indicar la Sucursal. 0 = Todos.", Alineacion = TextAlignment.Center, Width = 80,  TipoDato = enumTipoDato.Entero, TipoEditor = enumTipoEditor.Texto,TextoAyuda="Clave de Sucursal para reemplazar (3 númerico). Ejmplo: 3. (0=Entrada)"}, 
                  
             };                                                       
            campos.Show();
        }

        /// <summary>
        /// The correction-capture link is visible only while the account-code checkbox is checked.
        /// The same checkbox state is sent as the last voucher parameter.
        /// </summary>
        private void chkCodigoContable_Click(object sender, EventArgs e)
        {
            if (chkCodigoContable.IsChecked == true)
            {
                lblCapturaCorrecciones.Visibility = Visibility.Visible;
            }
            else
            {
                lblCapturaCorrecciones.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Opens the generated zip in a separate browser window named `ImpresionComprobante`. The
        /// zip lives under the server's `Poliza/` folder and is named after `nombre` with its
        /// accents removed.
        /// </summary>
        void lblArchivoTexto_Hipervinculo_onClick(object sender, EventArgs e)
        {
            string uri = Tools.ServerUri();
            // Nothing happens until a generation has succeeded and set `nombre`.
            if (nombre != "")
            {
                // Writes the accent-free name back into the field, so later clicks reuse the
                // already stripped name.
                nombre = SIG.quitarAcentos(nombre);
                HtmlPage.Window.Invoke("open", uri + "Poliza/" + nombre + ".zip", "ImpresionComprobante", "left=0,top=0,resizable=1,scrollbars=1,toolbar=0,status=no,fullscreen=0,location=0");
                // Hides the link after one download. It becomes visible again only after the next
                // successful generation.
                lblArchivoTexto.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Guards the one-time setup, because `Loaded` can fire again when the control is re-added
        /// to the tree.
        /// </summary>
        private bool _cargoForma = false;

        /// <summary>
        /// Runs once. It attaches the print handler to the host page and sets the title and help
        /// page. It then loads the defaults and the combos, focuses the report name after a 400
        /// delay, and finally detaches itself.
        /// </summary>
        void PolizadeVentas_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargoForma)
            {
                if (PaginaBase != null)
                {
                    _br = PaginaBase.ObtenerBarraBotones();
                    // Generation is triggered by the host page's print button, not by a button on
                    // this form. Without this subscription the page can never generate a voucher.
                    PaginaBase.btnImprimir_onClick += new EventHandler(br_btnImprimir_onClick);
                    PaginaBase.EsCatalogo = false;
                    PaginaBase.Titulo = "Generar póliza";
                }
                if (PaginaBase != null)
                {
                    PaginaBase.AyudaPagina = "Ayuda02-07Ventas-Generar-Poliza.htm";
                }

                CargarDatosIniciales();
                txtNombreReporte.Foco(400);

                _cargoForma = true;
                Loaded -= new RoutedEventHandler(PolizadeVentas_Loaded);
            }
        }

        /// <summary>
        /// Validates the required voucher fields and builds the filter and parameter array. It then
        /// posts them to the server and handles the reply asynchronously.
        /// </summary>
        void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            #region Validaciones

            if (cboTipoPoliza.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe indicar el tipo de Póliza.",
                                                    enumTipoAlerta.Alerta,
                                                    enumTipoSecuenciaBotones.Aceptar,
                                                    (ss, aa) => { cboTipoPoliza.Foco(70); }, "");
                return;
            }

            // An empty voucher number and the literal "0" are both rejected. Other input is passed
            // through as text.
            if (string.IsNullOrEmpty(txtNumeroPoliza.Valor) || txtNumeroPoliza.Valor == "0")
            {
                CajaAlerta.Mostrar("Debe indicar el Número de Póliza.",
                                                    enumTipoAlerta.Alerta,
                                                    enumTipoSecuenciaBotones.Aceptar,
                                                    (ss, aa) => { txtNumeroPoliza.Foco(70); }, "");
                return;
            }

            // The date must be present here, because the response callback dereferences
            // `cfFechaPoliza.Fecha.Value` to build the file name.
            if (cfFechaPoliza.Fecha == null)
            {
                CajaAlerta.Mostrar("Debe indicar la fecha.",
                                                 enumTipoAlerta.Alerta,
                                                 enumTipoSecuenciaBotones.Aceptar,
                                                 (ss, aa) => { cfFechaPoliza.Foco(70); }, "");
                return;
            }

            #endregion

            // `fPoli` receives the voucher filter expression from `ObtenerFiltros`. `fEsta` is
            // filled too but not used afterwards.
            string fPoli = "", fEsta = "";

            // Filter controls handed to `ObtenerFiltros`. The list includes the SAT-status combo,
            // whose text values are rewritten below.
            IList<Object> lista = new List<Object>()
               {
                   txtFiltroEmpresa,
                   txtFiltroSucursal,
                   txtFiltroTipoComprobante,
                   txtFiltroSerie,
                   txtFiltroFolio,
                   cboEstadoSAT,
                   txtFiltroCliente,
                   txtFiltroMoneda,
                   txtFiltroAsiento,
                   txtFiltroSubAsiento,
                   txtFiltroNivelUnoContable
               };

            // The "GenerarPoliza" key selects how the filters are combined. The remaining
            // arguments keep their literal values for this page.
            SIG.ObtenerFiltros(out fPoli, out fEsta, "GenerarPoliza", "", "", lista, true, "", "", false, 0, "", false, false, false);

            if (fPoli.IndexOf("Todos") != -1)
                fPoli = fPoli.Replace("( v.Estado = 'Todos')", "1 = 1");

            // Para compatibilidad con el SuperCALCULADORA los valores para Estado deben de ser True o False
            if (fPoli.IndexOf("'Vigentes'") != -1)
                fPoli = fPoli.Replace("'Vigentes'", "True");
            // Same rewrite as for 'Vigentes': 'Cancelados' becomes the boolean False.
            if (fPoli.IndexOf("'Cancelados'") != -1)
                fPoli = fPoli.Replace("'Cancelados'", "False");

            // Contenido and order are read from the selected items' Ids, so a combo with nothing
            // selected would throw on the cast.
            var titulo = txtNombreReporte.Text.ToUpper();
            var contenido = ((ConsultaGenerica)cboContenido.SelectedItem).Id.ToString();
            var orden = ((ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id.ToString();
            // The order Id becomes a property path. Id 1 gives company then branch joined by `*`,
            // Id 2 gives company only, and any other Id gives "ninguno".
            if (orden == "1") orden = "v.Empresa.Clave*v.Sucursal.Clave";
            else if (orden == "2") orden = "v.Empresa.Clave";
            else orden = "ninguno";
            string tipoPoliza = "";
            // Empty only when no type is selected. The validation above already returns in that
            // case.
            if (cboTipoPoliza.SelectedId != 0)
                tipoPoliza = ((ConsultaGenerica)cboTipoPoliza.SelectedItem).Id.ToString();

            // Format Id 1 or 2, matching the two entries loaded into `cboFormatoArchivo`. Id 2
            // also changes the download name prefix in the callback.
            var formatoArchivoPoliza = ((ConsultaGenerica)cboFormatoArchivo.SelectedItem).Id.ToString();
            var saltoEmpresa = chkEmpresa.IsChecked.ToString();
            var saltoSucursal = chkSucursal.IsChecked.ToString();

            #region Rango de fechas
            // Range text built from both date pickers. It is sent at index 17 alongside the raw
            // picker texts at indexes 1 and 2.
            var rangoFechas = SIG.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha);
            #endregion

            // The server reads this array by position. Its 21 slots include fixed empty strings at
            // 5, 8, 9, 16 and 18 and a literal "false" at 19. Inserting or removing an element
            // shifts every later value.
            string[] parametros = { titulo, cfFechaDesde.Text, cfFechaHasta.Text, contenido, orden, "", saltoEmpresa, saltoSucursal, "", "", tipoPoliza, 
                                    txtNumeroPoliza.Text, cfFechaPoliza.Text, txtConceptoGeneralPoliza.Text, formatoArchivoPoliza, fPoli, "", rangoFechas,
                                    "", "false",chkCodigoContable.IsChecked ? "true" : "false" };

            // The busy indicator blocks the form until the response handler clears it.
            this.busy_Ventas_Netas.IsBusy = true;
            
            AjaxRequest datosConsultar = new AjaxRequest();
            datosConsultar.Uri = "Ventas/GuardarParametrosGenerarPolizasSL";
            datosConsultar.Params = new Dictionary<string, object> { { "parametrosSL", parametros } };
            // Runs when the server answers. It shows the download link, builds `nombre`, clears
            // the busy state, opens the report viewer and persists the current settings.
            datosConsultar.AjaxResponse += (s, a) =>
            {
                lblArchivoTexto.Visibility = Visibility.Visible;
                // This assignment is always overwritten by one of the two branches below.
                nombre = txtNombreReporte.Text ?? "";
                
                // For format 2 the name is "2" + report name + space + year-month-day + space +
                // voucher-type key + number. Month and day are not zero-padded, so month three
                // gives "3", not "03". With key "D" and number 15 the name ends in "D15".
                if (cboFormatoArchivo.SelectedId == 2)
                {
                    nombre = "2" + txtNombreReporte.Text + " " + cfFechaPoliza.Fecha.Value.Year + "-" + cfFechaPoliza.Fecha.Value.Month + "-" + cfFechaPoliza.Fecha.Value.Day + " " + ((ConsultaGenerica)cboTipoPoliza.SelectedItem).Clave + txtNumeroPoliza.Text;
                }
                else
                {
                    // Same layout as the format-2 name without the leading "2". The name must
                    // match what the server wrote, or the download link opens a missing file.
                    nombre = txtNombreReporte.Text + " " + cfFechaPoliza.Fecha.Value.Year + "-" + cfFechaPoliza.Fecha.Value.Month + "-" + cfFechaPoliza.Fecha.Value.Day + " " + ((ConsultaGenerica)cboTipoPoliza.SelectedItem).Clave + "" + txtNumeroPoliza.Text;
                }
                this.busy_Ventas_Netas.IsBusy = false;
                Tools.AbrirVisualizadorReporte(true);
                // The form is bound to `LayoutRoot_Fuente.DataContext`, so the object saved here
                // carries the values just used. `CargarUltimoTeclado` restores them on the next
                // visit.
                var rpt = (rptPolizadeVentas)LayoutRoot_Fuente.DataContext;
                IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(rpt), NOMBRE_ARCHIVO_ULTIMOS_TECLEADOS);
            };
            datosConsultar.Request();



        }

        /// <summary>
        /// Sets hard-coded starting values, then loads the combos. The saved settings are applied
        /// later, after the voucher-type request returns, and replace the data context.
        /// </summary>
        void CargarDatosIniciales()
        {
            cargarCombos();
            cfFechaDesde.Fecha = DateTime.Now;
            cfFechaHasta.Fecha = DateTime.Now;
            txtNombreReporte.Text = "PÓLIZA DE VENTAS";
            cboContenido.SelectedId = 2;
            cboOrdenadoPrimeroPor.SelectedId = 1;
            cboFormatoArchivo.SelectedId = 1;
            cboTipoPoliza.SelectedId = 1;
            cboTipoMovto.SelectedId = 1;
            cboEstadoSAT.SelectedId = 3;
        }

        /// <summary>
        /// Fills the fixed combos locally and fetches voucher types from the server. Restoring the
        /// last settings is chained to that reply so the voucher-type combo already has items when
        /// the saved `TipoPoliza` is bound.
        /// </summary>
        void cargarCombos()
        {
            // Id 1 is detail and Id 2 is totals, sent as the `contenido` parameter.
            var listaContenido = new ListaConsultaGenerica
            {
                new ConsultaGenerica
                {
                    Id = 1,
                    Clave = "A detalle",
                    Nombre = "A detalle",
                    ClaveNombre = "A detalle"
                },
                new ConsultaGenerica
                {
                    Id = 2,
                    Clave = "A Totales",
                    Nombre = "A Totales",
                    ClaveNombre = "A Totales"
                }        
            };
            cboContenido.ItemsSource = listaContenido;

            // These Ids are translated into order paths in the print handler, so renumbering them
            // changes the sort sent to the server.
            var listaOrderar = new ListaConsultaGenerica
            {
                new ConsultaGenerica
                {
                    Id = 1,
                    Clave = "Empresa - Sucursal",
                    Nombre = "Empresa - Sucursal",
                    ClaveNombre = "Empresa - Sucursal"
                },
                new ConsultaGenerica
                {
                    Id = 2,
                    Clave = "Empresa(Todas las Sucursales)",
                    Nombre = "Empresa(Todas las Sucursales)",
                    ClaveNombre = "Empresa(Todas las Sucursales)"
                },
                new ConsultaGenerica
                {
                    Id = 3,
                    Clave = "Ninguno(Todas las Empresas)",
                    Nombre = "Ninguno(Todas las Empresas)",
                    ClaveNombre = "Ninguno(Todas las Empresas)"
                }
            };
            cboOrdenadoPrimeroPor.ItemsSource = listaOrderar;

            var listaTipoMovto = new ListaConsultaGenerica
            {
                new ConsultaGenerica
                {
                    Id = 1,
                    Clave = "Cargo",
                    Nombre = "Cargo",
                    ClaveNombre = "Cargo"
                },
                new ConsultaGenerica
                {
                    Id = 2,
                    Clave = "Abono",
                    Nombre = "Abono",
                    ClaveNombre = "Abono"
                }
            };
            cboTipoMovto.ItemsSource = listaTipoMovto;

            var listaFormatoArchivo = new ListaConsultaGenerica
            {
                new ConsultaGenerica
                {
                    Id = 1,
                    Clave = "Póliza SuperADMINISTRADOR",
                    Nombre = "Póliza SuperADMINISTRADOR",
                    ClaveNombre = "Póliza SuperADMINISTRADOR"
                },
                new ConsultaGenerica
                {
                    Id = 2,
                    Clave = "Póliza SuperCONTABILIDAD",
                    Nombre = "Póliza SuperCONTABILIDAD",
                    ClaveNombre = "Póliza SuperCONTABILIDAD"
                }        
            };
            cboFormatoArchivo.ItemsSource = listaFormatoArchivo;

            var listaVigencias = new ListaConsultaGenerica
            {
                new ConsultaGenerica
                {
                    Id = 1,
                    Clave = "Vigentes",
                    Nombre = "Vigentes",
                    ClaveNombre = "Vigentes"
                },
                new ConsultaGenerica
                {
                    Id = 2,
                    Clave = "Cancelados",
                    Nombre = "Cancelados",
                    ClaveNombre = "Cancelados"
                },
                new ConsultaGenerica
                {
                    Id = 3,
                    Clave = "Todos",
                    Nombre = "Todos",
                    ClaveNombre = "Todos"
                }        
            };
            cboEstadoSAT.ItemsSource = listaVigencias;

            AjaxRequest combos = new AjaxRequest();
            combos.Uri = "Contabilidad/TipoPolizaLetraSL";
            // The reused local variable now holds the server's voucher-type list. Its `Clave`
            // values supply the letter part of the download file name.
            combos.AjaxResponse += (s, a) =>
            {
                listaOrderar = new ListaConsultaGenerica();
                listaOrderar = (ListaConsultaGenerica)JsonManager.ConvertJsonToObject(typeof(ListaConsultaGenerica), a.Result);
                cboTipoPoliza.ItemsSource = listaOrderar;
                CargarUltimoTeclado();
            };
            combos.Request();
        }

        /// <summary>
        /// Builds the data context from the saved JSON when the file has text. Otherwise it uses
        /// defaults: today's dates, detail content, first order, type 1, number 0, format 1, and no
        /// page breaks by company or branch.
        /// </summary>
        private void CargarUltimoTeclado()
        {
            var textoTeclado = IsolatedStorage.LeerArchivo(NOMBRE_ARCHIVO_ULTIMOS_TECLEADOS);//Recuperar el JSON del isolatedStorage. El Json tiene todos los últimos valores ingresados.
            rptPolizadeVentas rpt = new rptPolizadeVentas();//Crea el Response para trabajar en él
            if (textoTeclado != "")//si hay texto en el Isolated-Storage se usa para asignar
            {
                rpt = (rptPolizadeVentas)JsonManager.ConvertJsonToObject(typeof(rptPolizadeVentas), IsolatedStorage.LeerArchivo(NOMBRE_ARCHIVO_ULTIMOS_TECLEADOS));
            }
            else //si no existe el archivo se crean unos valores por defecto
            {
                rpt.NombreReporte = "PÓLIZA DE VENTAS";
                rpt.FechaInicio = DateTime.Now;
                rpt.FechaFin = DateTime.Now;
                rpt.Contenido = 1;
                rpt.Orden = 1;
                rpt.TipoPoliza = 1;
                rpt.NumeroPoliza = 0;
                rpt.FechaPoliza = DateTime.Now;
                rpt.ConceptoGeneralPoliza = string.Empty;
                rpt.FormatoArchivoPoliza = 1;
                rpt.SaltoEmpresa = false;
                rpt.SaltoSucursal = false;

            }
            // Assigning a new DataContext rebinds the whole form, so saved values take effect only
            // from this point.
            LayoutRoot_Fuente.DataContext = rpt;
        }
        #endregion
    }
}
