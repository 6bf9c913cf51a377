/*
 * Collects the parameters for a bank statement verification report and hands them to the
 * conciliation service. When the control loads, it attaches to the host page's print button and
 * its form-complete event. On form complete, the form is filled in one of two ways: from the last
 * parameters saved in isolated storage, or from a pipe-separated string passed to the constructor.
 * Printing builds a query filter from the generic filters plus the statement-type and series
 * conditions, packs it with the other fields into a report object and saves it. When that save
 * finishes, the form's bound parameter object is written back to isolated storage for next time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Busquedas;

namespace SuperADMINISTRADOR.UI.Tesoreria.ConciliacionesBancarias
{
    public partial class VerificadorEstadoCuentaConciliacion : PaginaBase
    {
        /// <summary>
        /// Set when a print starts and cleared only in the save callback. While a request is in
        /// flight, further print clicks are ignored.
        /// </summary>
        private bool imprimiendo;
        /// <summary>
        /// Guards the Loaded handler so that repeated Loaded events don't attach the print and
        /// FormComplete handlers a second time.
        /// </summary>
        private bool _loaded;

        /// <summary>
        /// Resolved on every read through AdministradorPersistencia.ObtenerPadre with the
        /// PaginaBase type and this control, and it may be null. Inside this class the name refers
        /// to this host page, not to the base type.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
            }
        }

        /// <summary>
        /// Replaced by the host page's button bar in the Loaded handler.
        /// </summary>
        BarraBotones _br = new BarraBotones();
        /// <summary>
        /// Isolated storage file holding the last-used parameters as JSON. It is written after a
        /// successful save and read by CargarUltimoTeclado.
        /// </summary>
        private String _nombreArchivoUltimosTecleados = "Verificador_rptVerificadorEstadoCuentaConc.txt";
        /// <summary>
        /// Empty means a normal opening. Otherwise it is a pipe-separated string: field 0 is the
        /// statement type (0, 1 or 2), field 2 holds space-separated account levels, and fields 3
        /// and 4 are the start and end dates. Field 1 is not read in this class.
        /// </summary>
        String _parametrosExtras = "";
        public VerificadorEstadoCuentaConciliacion(String parametrosExtras)
        {
            InitializeComponent();
            _loaded = false;
            _parametrosExtras = parametrosExtras;
            this.Loaded += DiariodeTesoreria_Loaded;

            // One search service instance is shared by all the key handlers below. Each handler
            // passes the pressed key, the entity type, the target box and a number, which is the
            // level 1 to 5 for the treasury account boxes.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            this.txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Empresa), this.txtFiltroEmpresa, true, null, "Clave", 0);
            };
            this.txtFiltroSucursal.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), this.txtFiltroSucursal, true, null, "Clave", 0);
            };
            this.txtFiltroCuentaTesoreria1.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(CuentaTesoreriaNivel), this.txtFiltroCuentaTesoreria1, true, null, "LineaImpresion", 1);
            };
            this.txtFiltroCuentaTesoreria2.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(CuentaTesoreriaNivel), this.txtFiltroCuentaTesoreria2, true, null, "LineaImpresion", 2);
            };
            this.txtFiltroCuentaTesoreria3.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(CuentaTesoreriaNivel), this.txtFiltroCuentaTesoreria3, true, null, "LineaImpresion", 3);
            };
            this.txtFiltroCuentaTesoreria4.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(CuentaTesoreriaNivel), this.txtFiltroCuentaTesoreria4, true, null, "LineaImpresion", 4);
            };
            this.txtFiltroCuentaTesoreria5.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(CuentaTesoreriaNivel), this.txtFiltroCuentaTesoreria5, true, null, "LineaImpresion", 5);
            };

            // Choosing a level here enables that many account level boxes and clears and disables
            // the rest.
            this.cboCuentasTesoreria.ElementoSeleccionado += cboCuentasTesoreria_ElementoSeleccionado;
            this.cfFechaDesde.LostFocus += cfFechaDesde_LostFocus;
            this.cfFechaHasta.LostFocus += cfFechaHasta_LostFocus;
            // These three handlers make the check boxes behave like a radio group.
            this.chkAnteriores.Click += chkAnteriores_Click;
            this.chkNosotros.Click += chkNosotros_Click;
            this.chkEllos.Click += chkEllos_Click;
        }

        // Manejadores de Eventos
        private void DiariodeTesoreria_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                // If no host page is found, no handlers are attached, yet _loaded still becomes
                // true, so they are never attached on a later Loaded.
                if (PaginaBase != null)
                {
                    //Botones
                    _br = PaginaBase.ObtenerBarraBotones();
                    PaginaBase.btnImprimir_onClick += br_btnImprimir_onClick;
                    PaginaBase.EsCatalogo = false;
                    PaginaBase.Titulo = "Verificador de Estados de Cuenta";
                    PaginaBase.AyudaPagina = "Ayuda07-16-3Tesoreria-VerificadorEdoCta.htm";
                    // FormComplete is what triggers the initial filling of the form; see
                    // RequestManager_FormComplete.
                    PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                }
                _loaded = true;
            }
        }

        /// <summary>
        /// Checking this box clears the other two. Unchecking it re-checks it, so a click can never
        /// leave the clicked box off.
        /// </summary>
        private void chkEllos_Click(object sender, EventArgs e)
        {
            if (chkEllos.IsChecked == true)
            {
                chkNosotros.IsChecked = false;
                chkAnteriores.IsChecked = false;
            }
            else
            {
                chkEllos.IsChecked = true;
            }
        }
        private void chkNosotros_Click(object sender, EventArgs e)
        {
            if (chkNosotros.IsChecked == true)
            {
                chkAnteriores.IsChecked = false;
                chkEllos.IsChecked = false;
            }
            else
            {
                chkNosotros.IsChecked = true;
            }
        }
        private void chkAnteriores_Click(object sender, EventArgs e)
        {
            if (chkAnteriores.IsChecked == true)
            {
                chkNosotros.IsChecked = false;
                chkEllos.IsChecked = false;
            }
            else
            {
                chkAnteriores.IsChecked = true;
            }
        }

        /// <summary>
        /// The selected Id is the level number from the server list, so selecting level 3 enables
        /// boxes 1 to 3.
        /// </summary>
        void cboCuentasTesoreria_ElementoSeleccionado(object sender, EventArgs e)
        {
            HabilitaDesHabilitaCapturaLineas(this.cboCuentasTesoreria.SelectedId);
        }
        private void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            // When no content is chosen, the report defaults to Id 1, "A detalle".
            if (cboContenido.SelectedItem == null || cboContenido.Text == "")
            {
                cboContenido.SelectedId = 1;
            }
            // A series is required because its id is always appended to the filter below. Without
            // one the user is alerted, focus goes back to the series combo and nothing is printed.
            if (cboSerie.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe Indicar una Serie", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (rs, ra) => { cboSerie.Foco(0); });
                return;
            }
            if (!imprimiendo)
            {
                imprimiendo = true;
                String filtro = String.Empty;
                String observaciones = String.Empty;
                // These controls are passed to ObtenerFiltros as exclusions when the generic
                // filter text is built.
                IList<Object> excepciones = new List<Object>();
                excepciones.Add(txtFiltroEmpresa);
                excepciones.Add(txtFiltroSucursal);
                excepciones.Add(cboEstado);
                ServiciosImpresionGenerica sig = new ServiciosImpresionGenerica();
                sig.ObtenerFiltros(out filtro, out observaciones, "rptDiarioTesoreria", "", "", excepciones, true, "", "");
                // Anteriores adds no type condition, Nosotros adds c.tipo = 1 and Ellos adds
                // c.tipo = 2. Each condition is joined with " where " when the filter is empty and
                // " and " otherwise. For example, an empty filter with Nosotros becomes " where
                // c.tipo = 1 ".
                if (chkAnteriores.IsChecked)
                {
                    filtro += " ";
                }
                else if (chkNosotros.IsChecked)
                {
                    filtro += (filtro == "" || String.IsNullOrEmpty(filtro) ? " where " : " and ") + " c.tipo = 1 ";
                }
                else if (chkEllos.IsChecked)
                {
                    filtro += (filtro == "" || String.IsNullOrEmpty(filtro) ? " where " : " and ") + " c.tipo = 2 ";
                }
                // Turns the quoted state labels coming from cboEstado into the numeric codes 0 and
                // 1 used in the filter.
                filtro = filtro.Replace("'No Conciliados'", "0");
                filtro = filtro.Replace("'Conciliados'", "1");
                // The series condition is always added, choosing "and" or "where" by a
                // case-insensitive search for "where". Continuing the example with series 4, the
                // filter becomes " where  c.tipo = 1  and  se.id = 4".
                filtro += (filtro.ToLower().Contains("where") ? " and " : " where ") + " se.id = " + this.cboSerie.SelectedId.ToString();

                string titulo = txtNombreReporte.Text.ToUpper();
                // cboOrdenadoPrimeroPor must have a selected item here, or reading Id on the null
                // cast throws. Both ways of filling the form select one.
                int contenido = ((ConsultaGenerica)cboContenido.SelectedItem).Id;
                string ordenadoprimeropor = ((ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id.ToString();
                string saltoemprsa = chkEmpresa.IsChecked.ToString();
                string saltosucursal = chkSucursal.IsChecked.ToString();
                string rango = sig.ObtenerRangoFechas(this.cfFechaDesde.Fecha, this.cfFechaHasta.Fecha, 0, false);
                // Fecha.Value requires both dates to be set. The LostFocus handlers fill in
                // today's date when a date box is left empty.
                string fechaDe = this.cfFechaDesde.Fecha.Value.ToString("yyyy/MM/dd");
                string fechaA = this.cfFechaHasta.Fecha.Value.ToString("yyyy/MM/dd");

                string cuenta1 = this.txtFiltroCuentaTesoreria1.Text;
                string cuenta2 = this.txtFiltroCuentaTesoreria2.Text;
                string cuenta3 = this.txtFiltroCuentaTesoreria3.Text;
                string cuenta4 = this.txtFiltroCuentaTesoreria4.Text;
                string cuenta5 = this.txtFiltroCuentaTesoreria5.Text;

                bool anteriores = chkAnteriores.IsChecked;
                bool nosotros = chkNosotros.IsChecked;
                bool ellos = chkEllos.IsChecked;

                // Report type codes differ from the filter codes: Anteriores, or no box checked,
                // gives 1, Nosotros gives 2 and Ellos gives 3. So Ellos sends Tipo 3 alongside
                // c.tipo = 2.
                int tipo = 1;
                if (chkNosotros.IsChecked) tipo = 2;
                else if (chkEllos.IsChecked) tipo = 3;
                //crear el reporte para mostrar
                rptVerificadorEstadoCuentaConciliacionUI rB = new rptVerificadorEstadoCuentaConciliacionUI()
                {
                    Titulo = titulo,
                    FechaInicio = this.cfFechaDesde.Fecha.Value,
                    FechaFin = this.cfFechaHasta.Fecha.Value,
                    Contenido = this.cboContenido.SelectedId,
                    OrdenadoPrimeroPor = this.cboOrdenadoPrimeroPor.SelectedId,
                    SaltoEmpresa = this.chkEmpresa.IsChecked,
                    SaltoSucursal = this.chkSucursal.IsChecked,
                    HQL = filtro,
                    RangoFecha = rango,
                    CuentaNivel1 = this.txtFiltroCuentaTesoreria1.Text,
                    CuentaNivel2 = this.txtFiltroCuentaTesoreria2.Text,
                    CuentaNivel3 = this.txtFiltroCuentaTesoreria3.Text,
                    CuentaNivel4 = this.txtFiltroCuentaTesoreria4.Text,
                    CuentaNivel5 = this.txtFiltroCuentaTesoreria5.Text,
                    Tipo = tipo
                };

                //Convertir objeto a JSON y codificar el JSON en Base64
                string B64 = JsonManager.ConvertObjectToJSON(rB);
                B64 = Security.Base64Encode(B64);

                //guardar parametros de este filtro para poderlo abrir
                ServiciosConciliaciones.GuardarParamVerifConciliacionBancaria(rB, (ss, aa) =>
                {
                    // Runs when the save completes. It clears the busy indicator and the print
                    // guard, then stores the form's bound parameter object as JSON so
                    // CargarUltimoTeclado can restore it on the next opening.
                    busy_diario_de_tesoreria.IsBusy = false;
                    imprimiendo = false;
                    // The cast requires the DataContext to be an rptVerificadorEstadoCuentaConc,
                    // which both paths in RequestManager_FormComplete set.
                    var actual = (rptVerificadorEstadoCuentaConc)LayoutRoot_Fuente.DataContext;
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(actual), this._nombreArchivoUltimosTecleados);
                });
                // Busy is shown after the save call is issued and hidden only by its callback.
                busy_diario_de_tesoreria.IsBusy = true;
            }
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // A normal opening loads defaults and combos, then overlays the last saved parameters.
            // An opening with extra parameters starts from an empty parameter object and is filled
            // from the string below.
            if (String.IsNullOrEmpty(_parametrosExtras))
            {
                CargarDatosIniciales();
                CargarUltimoTeclado();
            }
            else
            {
                LayoutRoot_Fuente.DataContext = new rptVerificadorEstadoCuentaConc();
            }
            if (cboContenido.Text == "")
            {
                cboContenido.SelectedId = 1;
            }
            txtNombreReporte.Foco(400);
            // Gives the predefined-print control the screen name, the root whose DataContext it
            // works with and the type of that parameter object.
            ctrlPredefinidoImp.NombrePantalla = "VerificadorEstadoCuentaConc";
            ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
            ctrlPredefinidoImp.TipoUI = typeof(rptVerificadorEstadoCuentaConc);
            if (!String.IsNullOrEmpty(_parametrosExtras))
            {
                cargarCombos();
                // For example, "1|…|10 20|d1|d2" checks Nosotros, titles the report "ESTADO DE
                // CUENTA NOSOTROS" and fills level boxes 1 and 2 with "10" and "20". A type other
                // than 0, 1 or 2 leaves the check boxes and title unchanged.
                string tipoxestadodecuenta = _parametrosExtras.Split('|')[0];
                switch (tipoxestadodecuenta)
                {
                    case "0":
                        chkAnteriores.IsChecked = true;
                        chkNosotros.IsChecked = false;
                        chkEllos.IsChecked = false;
                        txtNombreReporte.Text = "NO CORRESPONDIDOS ANTERIORES";
                        break;
                    case "1":
                        chkAnteriores.IsChecked = false;
                        chkNosotros.IsChecked = true;
                        chkEllos.IsChecked = false;
                        txtNombreReporte.Text = "ESTADO DE CUENTA NOSOTROS";
                        break;
                    case "2":
                        chkAnteriores.IsChecked = false;
                        chkNosotros.IsChecked = false;
                        chkEllos.IsChecked = true;
                        txtNombreReporte.Text = "ESTADO DE CUENTA ELLOS";
                        break;
                }
                cboOrdenadoPrimeroPor.SeleccionarPrimerItem();
                // DateTime.Parse throws when fields 3 or 4 are missing or unparsable, so the
                // string needs at least five fields.
                cfFechaDesde.Fecha = DateTime.Parse(_parametrosExtras.Split('|')[3]);
                cfFechaHasta.Fecha = DateTime.Parse(_parametrosExtras.Split('|')[4]);
                if (_parametrosExtras.Split('|').Count() > 1)
                {
                    // The levels are split on single spaces. An empty field gives one empty
                    // element, so only box 1 is enabled and it is left blank, and more than five
                    // elements match no case.
                    string cadenaNiveles = _parametrosExtras.Split('|')[2];
                    string[] niveles = cadenaNiveles.Split(' ');
                    // Boxes beyond the count are not touched here, and the combo response handler
                    // skips its disable-all step when extra parameters are present.
                    switch (niveles.Count())
                    {
                        case 1:
                            this.txtFiltroCuentaTesoreria1.IsEnabled = true;
                            this.txtFiltroCuentaTesoreria1.Text = niveles[0];
                            break;
                        case 2:
                            this.txtFiltroCuentaTesoreria1.IsEnabled = true;
                            this.txtFiltroCuentaTesoreria2.IsEnabled = true;
                            this.txtFiltroCuentaTesoreria1.Text = niveles[0];
                            this.txtFiltroCuentaTesoreria2.Text = niveles[1];
                            break;
                        case 3:
                            this.txtFiltroCuentaTesoreria1.IsEnabled = true;
                            this.txtFiltroCuentaTesoreria2.IsEnabled = true;
                            this.txtFiltroCuentaTesoreria3.IsEnabled = true;
                            this.txtFiltroCuentaTesoreria1.Text = niveles[0];
                            this.txtFiltroCuentaTesoreria2.Text = niveles[1];
                            this.txtFiltroCuentaTesoreria3.Text = niveles[2];
                            break;
                        case 4:
                            this.txtFiltroCuentaTesoreria1.IsEnabled = true;
                            this.txtFiltroCuentaTesoreria2.IsEnabled = true;
                            this.txtFiltroCuentaTesoreria3.IsEnabled = true;
                            this.txtFiltroCuentaTesoreria4.IsEnabled = true;
                            this.txtFiltroCuentaTesoreria1.Text = niveles[0];
                            this.txtFiltroCuentaTesoreria2.Text = niveles[1];
                            this.txtFiltroCuentaTesoreria3.Text = niveles[2];
                            this.txtFiltroCuentaTesoreria4.Text = niveles[3];
                            break;
                        case 5:
                            this.txtFiltroCuentaTesoreria1.IsEnabled = true;
                            this.txtFiltroCuentaTesoreria2.IsEnabled = true;
                            this.txtFiltroCuentaTesoreria3.IsEnabled = true;
                            this.txtFiltroCuentaTesoreria4.IsEnabled = true;
                            this.txtFiltroCuentaTesoreria5.IsEnabled = true;
                            this.txtFiltroCuentaTesoreria1.Text = niveles[0];
                            this.txtFiltroCuentaTesoreria2.Text = niveles[1];
                            this.txtFiltroCuentaTesoreria3.Text = niveles[2];
                            this.txtFiltroCuentaTesoreria4.Text = niveles[3];
                            this.txtFiltroCuentaTesoreria5.Text = niveles[4];
                            break;
                    }
                }
            }
        }


        // Carga datos desde el servidor
        private void CargarDatosIniciales()
        {
            // Default state for a normal opening: Nosotros checked, both dates today, the default
            // title and the first ordering option.
            chkNosotros.IsChecked = true;
            cargarCombos();
            cfFechaDesde.Fecha = DateTime.Now;
            cfFechaHasta.Fecha = DateTime.Now;
            txtNombreReporte.Text = "VERIFICADOR DE ESTADOS DE CUENTA";
            cboOrdenadoPrimeroPor.SelectedId = 1;
        }

        /// <summary>
        /// Fills the fixed lists for ordering, content and state, and hooks the content selection
        /// events. It also asks "Ventas/CargarLineasSL" with tipo 7 for the account level names,
        /// which arrive asynchronously in the response handler.
        /// </summary>
        private void cargarCombos()
        {
            ListaConsultaGenerica listado = new ListaConsultaGenerica();
            listado = new ListaConsultaGenerica();
            listado.Add(new ConsultaGenerica { Id = 1, Clave = "Empresa - Sucursal", Nombre = "Empresa - Sucursal", ClaveNombre = "Empresa - Sucursal" });
            listado.Add(new ConsultaGenerica { Id = 2, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            cboOrdenadoPrimeroPor.ItemsSource = listado;
            listado = new ListaConsultaGenerica();
            listado.Add(new ConsultaGenerica { Id = 1, Clave = "A detalle", Nombre = "A detalle", ClaveNombre = "A detalle" });
            listado.Add(new ConsultaGenerica { Id = 2, Clave = "A totales", Nombre = "A totales", ClaveNombre = "A totales" });
            cboContenido.ItemsSource = listado;
            cboContenido.SeleccionarPrimerItem();
            cboContenido.ElementoSeleccionado += (s, a) =>
            {
                seleccionComboContenido();
            };
            this.cboContenido.CambioSelccion += (s, a) =>
            {
                seleccionComboContenido();
            };
            AjaxRequest peticion2 = new AjaxRequest();
            peticion2.Uri = "Ventas/CargarLineasSL";
            peticion2.Params = new Dictionary<string, object> { { "tipo", 7 } };
            peticion2.AjaxResponse += (s, a) =>
            {
                listado = new ListaConsultaGenerica();
                // Each level label becomes an item whose Id is the level number, with ClaveNombre
                // zero-padded to two digits, so level 3 named "X" shows as "03 X".
                EstructuraNivel estructura = (EstructuraNivel)JsonManager.ConvertJsonToObject(typeof(EstructuraNivel), a.Result);
                foreach (EtiquetaNivel etiqueta in estructura.NombresNiveles)
                {
                    listado.Add(new ConsultaGenerica
                    {
                        Id = etiqueta.Nivel,
                        Clave = etiqueta.Nivel.ToString(),
                        Nombre = etiqueta.NombreEtiqueta,
                        ClaveNombre = etiqueta.Nivel.ToString().PadLeft(2, '0') + " " + etiqueta.NombreEtiqueta
                    });
                }
                cboCuentasTesoreria.ItemsSource = listado;
                // Only on a normal opening: all five level boxes are cleared and disabled until a
                // level is chosen.
                if (String.IsNullOrEmpty(_parametrosExtras))
                {
                    HabilitaDesHabilitaCapturaLineas(0);
                }
            };
            peticion2.Request(null, null);
            listado = new ListaConsultaGenerica();
            listado.Add(new ConsultaGenerica { Id = 1, Clave = "Conciliados", Nombre = "Conciliados", ClaveNombre = "Conciliados" });
            listado.Add(new ConsultaGenerica { Id = 2, Clave = "No Conciliados", Nombre = "No Conciliados", ClaveNombre = "No Conciliados" });
            cboEstado.ItemsSource = listado;
        }

        /// <summary>
        /// Enables boxes 1 to n, then clears and disables boxes n+1 to 5, looking each one up by
        /// name. With n = 2, boxes 1 and 2 are enabled and 3 to 5 are emptied and disabled; n = 0
        /// disables them all.
        /// </summary>
        private void HabilitaDesHabilitaCapturaLineas(int lineasSubLineas)
        {
            for (int i = 1; i < (lineasSubLineas + 1); i++)
            {
                CajaTexto filtro = (CajaTexto)FindName("txtFiltroCuentaTesoreria" + i.ToString());
                filtro.IsEnabled = true;
            }
            for (int i = (lineasSubLineas + 1); i < 6; i++)
            {
                CajaTexto filtro = (CajaTexto)FindName("txtFiltroCuentaTesoreria" + i.ToString());
                filtro.Text = string.Empty;
                filtro.IsEnabled = false;
            }

        }

        private void seleccionComboContenido()
        {
        }
        private void CargarUltimoTeclado()
        {
            // An empty result is treated as having no saved parameters.
            string ultimotecleado = IsolatedStorage.LeerArchivo(this._nombreArchivoUltimosTecleados);
            rptVerificadorEstadoCuentaConc parametrosultimotecleado = new rptVerificadorEstadoCuentaConc();
            if (ultimotecleado != "")
            {
                // If the stored JSON can't be turned back into the parameter object, the same
                // defaults are used as for a missing file.
                try
                {
                    parametrosultimotecleado = (rptVerificadorEstadoCuentaConc)JsonManager.ConvertJsonToObject(typeof(rptVerificadorEstadoCuentaConc), IsolatedStorage.LeerArchivo(this._nombreArchivoUltimosTecleados));
                }
                catch
                {
                    // These defaults fill a fresh parameter object and CargarDatosIniciales resets
                    // the controls, so a corrupt file behaves like a first opening.
                    parametrosultimotecleado.FechaInicio = DateTime.Now;
                    parametrosultimotecleado.FechaFin = DateTime.Now;
                    parametrosultimotecleado.Orden = 1;
                    parametrosultimotecleado.OrdenadoPor = 1;
                    parametrosultimotecleado.NombreReporte = "VERIFICADOR DE ESTADOS DE CUENTA";
                    parametrosultimotecleado.SaltoEmpresa = false;
                    parametrosultimotecleado.SaltoSucursal = false;
                    this.CargarDatosIniciales();
                }
            }
            else
            {
                parametrosultimotecleado.FechaInicio = DateTime.Now;
                parametrosultimotecleado.FechaFin = DateTime.Now;
                parametrosultimotecleado.Orden = 1;
                parametrosultimotecleado.OrdenadoPor = 1;
                parametrosultimotecleado.NombreReporte = "VERIFICADOR DE ESTADOS DE CUENTA";
                parametrosultimotecleado.SaltoEmpresa = false;
                parametrosultimotecleado.SaltoSucursal = false;
                this.CargarDatosIniciales();
            }
            // The chosen object becomes the binding source for the form fields under
            // LayoutRoot_Fuente.
            LayoutRoot_Fuente.DataContext = parametrosultimotecleado;
        }

        /// <summary>
        /// Unchecking the company break also clears the branch break, because a branch break only
        /// makes sense within a company break.
        /// </summary>
        private void chkEmpresa_Click(object sender, EventArgs e)
        {
            if (((CajaCheck)sender).IsChecked == false)
            {
                chkSucursal.IsChecked = false;
            }
        }

        /// <summary>
        /// Checking the branch break forces the company break on, the counterpart of
        /// chkEmpresa_Click.
        /// </summary>
        private void chkSucursal_Click(object sender, EventArgs e)
        {
            if (((CajaCheck)sender).IsChecked == true)
            {
                chkEmpresa.IsChecked = true;
            }
        }

        /// <summary>
        /// A blank end date is reset to today's date so that the print handler can read
        /// Fecha.Value.
        /// </summary>
        private void cfFechaHasta_LostFocus(object sender, RoutedEventArgs e)
        {
            if (!this.cfFechaHasta.Fecha.HasValue)
            {
                this.cfFechaHasta.Fecha = DateTime.Now.Date;
            }
        }

        /// <summary>
        /// Same rule for the start date: left blank, it becomes today's date.
        /// </summary>
        private void cfFechaDesde_LostFocus(object sender, RoutedEventArgs e)
        {
            if (!this.cfFechaDesde.Fecha.HasValue)
            {
                this.cfFechaDesde.Fecha = DateTime.Now.Date;
            }
        }
    }
}
