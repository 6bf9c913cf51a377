/*
 * Builds the bank daily report page: it sets up search boxes for filter fields, fills the option
 * combos, restores the last entered values from isolated storage and, on print, posts the chosen
 * parameters to the server. When the page loads, it hooks into the parent page's toolbar, loads
 * default values, and then overwrites them with any saved state bound to LayoutRoot_Fuente's
 * DataContext. The treasury account level combo decides how many of the five cascading level
 * filter boxes are enabled. Each level box narrows its search to children of the keys typed in the
 * box above it. Printing is guarded by a flag and, once the server answers, opens the report
 * viewer and saves the current DataContext as JSON for the next visit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using System.Windows.Controls.DataVisualization;
using System.Windows.Controls.DataVisualization.Charting;
using System.Windows.Browser;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;



namespace SuperADMINISTRADOR.UI.Tesoreria
{
    public partial class InformeDiariodeBancos : PaginaBase
    {
        /// <summary>
        /// Toolbar used only as a placeholder until the load handler swaps in the parent page's own
        /// bar.
        /// </summary>
        BarraBotones _br = new BarraBotones();
        /// <summary>
        /// Isolated storage file that holds the last entered report options as JSON; it is written
        /// after each successful print and read on load.
        /// </summary>
        string _nombreArchivoUltimosTecleados = "Diarios_rptInformeDiarioBancos.txt";
        /// <summary>
        /// Set while a print request is in flight and cleared only in its response handler, so
        /// repeated print clicks before the server answers send nothing.
        /// </summary>
        private bool imprimiendo;
        /// <summary>
        /// Makes the load handler run its setup once, because Loaded can fire again each time the
        /// control re-enters the visual tree.
        /// </summary>
        private bool _loaded;

        public InformeDiariodeBancos()
        {
            #region Metodo contructor

            InitializeComponent();
            _loaded = false;
            this.Loaded += new RoutedEventHandler(DiariodeTesoreria_Loaded);

            #region Eventos

            #region Clicks
          

            // One search service instance is shared by every filter box handler below.
            var servicioBusquedaGenerica = new ServiciosBusquedaGenerica();

            // Each filter box forwards its key presses to the generic search, together with the
            // entity type whose records it looks up.
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) =>
            {
                servicioBusquedaGenerica.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Empresa), txtFiltroEmpresa);
            };

            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) =>
            {
                servicioBusquedaGenerica.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Sucursal), txtFiltroSucursal);
            };

            txtFiltroTipoPago.CajaTexto_KeyDown += (s, a) =>
            {
                servicioBusquedaGenerica.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.TipoPago), txtFiltroTipoPago);
            };

            txtFiltroChequera.CajaTexto_KeyDown += (s, a) =>
            {
                servicioBusquedaGenerica.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.ChequeraTesoreria), txtFiltroChequera, false, delegate(object a0, EventArgs s0)
                {
                    
                });
            };

            txtFiltroCliente.CajaTexto_KeyDown += (s, a) =>
            {
                servicioBusquedaGenerica.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Cliente), txtFiltroCliente);
            };

            txtFiltroConcepto.CajaTexto_KeyDown += (s, a) =>
            {
                servicioBusquedaGenerica.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.ConceptoIngresoEgresoTesoreria), txtFiltroConcepto);
            };

            txtFiltroProveedor.CajaTexto_KeyDown += (s, a) =>
            {
                servicioBusquedaGenerica.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Proveedor), txtFiltroProveedor);
            };

            txtFiltroCuentaTesoreria1.CajaTexto_KeyDown += (s, a) =>
            {
                // Level 1 of the treasury account hierarchy has no parent, so its search only
                // restricts NumeroNivel to 1.
                servicioBusquedaGenerica.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.CuentaTesoreriaNivel), txtFiltroCuentaTesoreria1,true,null,"LineaImpresion", 1," where obj.NumeroNivel = 1 ");
            };
            txtFiltroCuentaTesoreria2.CajaTexto_KeyDown += (s, a) =>
            {
                // Levels 2 to 4 cascade: when the box above holds keys, the search is limited to
                // accounts whose parent key is one of them. For example, level 1 text "01-03" adds
                // " and obj.Padre.Clave in(01,03) ".
                string filtro = " where obj.NumeroNivel = 2 ";

                // The parent text is reduced to key characters before its dashes become commas for
                // the IN list.
                if (!String.IsNullOrEmpty(txtFiltroCuentaTesoreria1.Text))
                    filtro += " and obj.Padre.Clave in(" + ClavesSeguras(txtFiltroCuentaTesoreria1.Text).Replace('-', ',') + ") ";

                servicioBusquedaGenerica.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.CuentaTesoreriaNivel), txtFiltroCuentaTesoreria2, true, null, "LineaImpresion", 2, filtro);
            };

            txtFiltroCuentaTesoreria3.CajaTexto_KeyDown += (s, a) =>
            {

                string filtro = " where obj.NumeroNivel = 3 ";

                if (!String.IsNullOrEmpty(txtFiltroCuentaTesoreria2.Text))
                    filtro += " and obj.Padre.Clave in(" + ClavesSeguras(txtFiltroCuentaTesoreria2.Text).Replace('-', ',') + ") ";

                servicioBusquedaGenerica.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.CuentaTesoreriaNivel), txtFiltroCuentaTesoreria3, true, null, "LineaImpresion", 3, filtro);
            };

            txtFiltroCuentaTesoreria4.CajaTexto_KeyDown += (s, a) =>
            {
                string filtro = " where obj.NumeroNivel = 4 ";

                if (!String.IsNullOrEmpty(txtFiltroCuentaTesoreria3.Text))
                    filtro += " and obj.Padre.Clave in(" + ClavesSeguras(txtFiltroCuentaTesoreria3.Text).Replace('-', ',') + ") ";

                servicioBusquedaGenerica.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.CuentaTesoreriaNivel), txtFiltroCuentaTesoreria4, true, null, "LineaImpresion", 4, filtro);
            };

            txtFiltroCuentaTesoreria5.CajaTexto_KeyDown += (s, a) =>
            {
                // Level 5 gets no parent clause and no NumeroNivel clause, unlike levels 2 to 4.
                servicioBusquedaGenerica.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.CuentaTesoreriaNivel), txtFiltroCuentaTesoreria5, true, null, "LineaImpresion", 5);
            };

            #endregion

            #region CambiosSeleccion
            cboCuentasTesoreria.ElementoSeleccionado += new EventHandler(cboCuentasTesoreria_ElementoSeleccionado);
            cfFechaDesde.LostFocus += new RoutedEventHandler(cfFechaDesde_LostFocus);
            cfFechaHasta.LostFocus += new RoutedEventHandler(cfFechaHasta_LostFocus);
            #endregion

            #region keyDownAutocomplete
            // The user who prepared the documents is searched like the other filters, with the
            // same shared service.
            txtFiltroUsuarioElabora.CajaTexto_KeyDown += (s, a) => { servicioBusquedaGenerica.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Usuario), txtFiltroUsuarioElabora); };
            #endregion

            #endregion
            #endregion
        }

        /// <summary>
        /// Copies only letters, digits, '-', ',' and spaces from the text and drops every other
        /// character; null gives an empty string. Its output is inserted straight into the level
        /// search IN clauses above.
        /// </summary>
        private static string ClavesSeguras(string texto)
        {
            var resultado = new StringBuilder();
            foreach (char caracter in texto ?? String.Empty)
            {
                if (Char.IsLetterOrDigit(caracter) || caracter == '-' || caracter == ',' || caracter == ' ')
                    resultado.Append(caracter);
            }
            return resultado.ToString();
        }

        void cboCuentasTesoreria_ElementoSeleccionado(object sender, EventArgs e)
        {
            // The selected level number becomes the count of level filter boxes to enable.
            HabilitaDesHabilitaCapturaLineas(cboCuentasTesoreria.SelectedId);
        }

        /// <summary>
        /// Walks up the visual tree to the enclosing PaginaBase on every access, so each use in the
        /// load handler repeats the lookup.
        /// </summary>
        private PaginaBase PaginaBase { get { return (VelleLio.Silverlight.Controls.PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this, ""); } }


        #region metodos
        void DiariodeTesoreria_Loaded(object sender, RoutedEventArgs e)
        {
            // Everything inside runs only on the first Loaded event.
            if (_loaded == false)
            {
                #region Obtener Barra de herramientas Pagina Base
                // The print handler and title are hooked only when a parent page is found; without
                // one, the page has no way to start printing.
                if (PaginaBase != null)
                {
                    _br = PaginaBase.ObtenerBarraBotones();
                    PaginaBase.btnImprimir_onClick += new EventHandler(br_btnImprimir_onClick);
                    PaginaBase.EsCatalogo = false;
                    PaginaBase.Titulo = "Informe Diario de Bancos";
                    PaginaBase.AyudaPagina = "Ayuda07-21Tesoreria-InformeDiarioBancos.htm";
                }                
                #endregion

                // Defaults must be set before the saved state is loaded, so that saved values
                // override them.
                CargarDatosIniciales();
                CargarUltimoTeclado();
                // Keeps a content type selected even if the restored state left the combo empty,
                // because printing reads cboContenido's SelectedItem Id.
                if (cboContenido.Text == "")
                    cboContenido.SelectedId = 1;

                txtNombreReporte.Foco(400);
                ctrlPredefinidoImp.NombrePantalla = "InformeDiarioBancos";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                // The predefined print control is linked to the same data source and screen name
                // that the saved state uses.
                ctrlPredefinidoImp.TipoUI = typeof(SuperADMINISTRADOR.UI.Core.rptDiariodeTesoreria);
                _loaded = true;
            }
        }

        void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            // Nothing is sent unless the busy container's controls pass validation.
            if (VelleLio.Silverlight.Base.Tools.ValidarControles(busy_diario_de_tesoreria))
            {
                // Falls back to the "A detalle" content option (Id 1) so that the cast on
                // SelectedItem below has an item.
                if ((this.cboContenido.SelectedItem == null) || (this.cboContenido.Text == ""))
                    cboContenido.SelectedId = 1;

                if (!imprimiendo)
                {
                    imprimiendo = true;
                    String filtros = String.Empty;
                    String condiciones = String.Empty;
                    // Only these seven boxes go through the generic filter builder; the five
                    // treasury level boxes are sent as separate parameters.
                    IList<object> lsFiltrosBusquedaGenerica = new List<object>();

                    lsFiltrosBusquedaGenerica.Add(txtFiltroEmpresa);
                    lsFiltrosBusquedaGenerica.Add(txtFiltroSucursal);
                    lsFiltrosBusquedaGenerica.Add(txtFiltroTipoPago);
                    lsFiltrosBusquedaGenerica.Add(txtFiltroChequera);
                    lsFiltrosBusquedaGenerica.Add(txtFiltroCliente);
                    lsFiltrosBusquedaGenerica.Add(txtFiltroProveedor);
                    lsFiltrosBusquedaGenerica.Add(txtFiltroConcepto);

                    var sim = new ServiciosImpresionGenerica();

                    sim.ObtenerFiltros(out filtros, out condiciones, "rptDiarioTesoreria", "", "", lsFiltrosBusquedaGenerica, true, "", "", false, 0, "", false, false, false);

                    filtros = filtros.Replace("'Cancelados'", "0");
                    filtros = filtros.Replace("'Vigentes'", "1");
                    filtros = filtros.Replace("and  ( c.Estado = 'Todos')", "");

                    string nombreReporte = txtNombreReporte.Text.ToUpper();
                    string tipoContenido = ((ConsultaGenerica)cboContenido.SelectedItem).Id.ToString();
                    string ordenadoPor = ((ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id.ToString();
                    string ordenadoPorSegundoCriterio = ((ConsultaGenerica)cboOrdenadoDespuesPor.SelectedItem).Id.ToString();
                    // Converts the second ordering Id to an int; values 1 and 2 keep the same text
                    // they already had.
                    if (!string.IsNullOrEmpty(ordenadoPorSegundoCriterio))
                    {
                        Int32 ordenaSegundoCriterio = Int32.Parse(ordenadoPorSegundoCriterio);
                        switch (ordenaSegundoCriterio)
                        {
                            case 1:
                                ordenadoPorSegundoCriterio = "1";
                                break;
                            case 2:
                                ordenadoPorSegundoCriterio = "2";
                                break;
                        }
                    }


                    // IsChecked is a nullable bool, so these strings are "True", "False", or empty
                    // when the box has no value.
                    String compaginarEmpresa = chkEmpresa.IsChecked.ToString();
                    String compaginarSucursal = chkSucursal.IsChecked.ToString();
                    string datosFecha = sim.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha);

                    // Positional array: the server reads each value by index, so the order of
                    // name, dates (yyyy/MM/dd), content, both orderings, page breaks, filters,
                    // date text, the five levels and national currency flag must not change.
                    // Fecha.Value needs both dates set, which the LostFocus handlers ensure when a
                    // date box is left empty.
                    string[] parametrosSL = new string[] { nombreReporte, cfFechaDesde.Fecha.Value.ToString("yyyy/MM/dd"), cfFechaHasta.Fecha.Value.ToString("yyyy/MM/dd"), tipoContenido, ordenadoPor, ordenadoPorSegundoCriterio, compaginarEmpresa, compaginarSucursal, filtros, datosFecha,
                    this.txtFiltroCuentaTesoreria1.Text, this.txtFiltroCuentaTesoreria2.Text,this.txtFiltroCuentaTesoreria3.Text,this.txtFiltroCuentaTesoreria4.Text,this.txtFiltroCuentaTesoreria5.Text,this.chkMonedaNacional.IsChecked.ToString()};
                    busy_diario_de_tesoreria.IsBusy = true;

                    var peticion = new AjaxRequest
                    {
                        Uri = "Tesoreria/GuardarParametrosInformeDiariodeBancos",
                        Params = new Dictionary<String, object> { { "parametrosSL", parametrosSL } }
                    };
                    // Runs when the server has stored the parameters: the page stops showing busy,
                    // opens the report viewer and saves the current options.
                    peticion.AjaxResponse += (s, a) =>
                    {
                        busy_diario_de_tesoreria.IsBusy = false;
                        VelleLio.Silverlight.Base.Tools.AbrirVisualizadorReporte(true);

                        var userState = (rptInformeDiariodeBancos)LayoutRoot_Fuente.DataContext;
                        // Saves the current bound options so that CargarUltimoTeclado can restore
                        // them next time.
                        IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(userState), _nombreArchivoUltimosTecleados);
                        CargarOrdenadoDespuesPor();

                        // Re-enables printing only after the response, so a request that never
                        // answers leaves printing blocked.
                        imprimiendo = false;
                    };
                    peticion.Request();
                }
            }
        }

        //metodo para cargar informacion en la pantalla inicialmente
        private void CargarDatosIniciales()
        {
            // Combos must be filled before their SelectedId values are set below.
            cargarCombos();
            // Both dates start at the current date and time.
            cfFechaDesde.Fecha = DateTime.Now;
            cfFechaHasta.Fecha = DateTime.Now;
            txtNombreReporte.Text = "INFORME DIARIO DE BANCOS";
            cboOrdenadoPrimeroPor.SelectedId = 1;
            cboOrdenadoDespuesPor.SelectedId = 1;
        }


        private void cargarCombos()
        {
            //cbo OrdenadoPorPrimerCriterio
            ListaConsultaGenerica lista = new ListaConsultaGenerica();
            // The first ordering offers company-branch grouping (Id 1) or none (Id 2).
            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica { Id = 1, Clave = "Empresa - Sucursal", Nombre = "Empresa - Sucursal", ClaveNombre = "Empresa - Sucursal" });
            lista.Add(new ConsultaGenerica { Id = 2, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });

            cboOrdenadoPrimeroPor.ItemsSource = lista;
  


            //cbo contenido
            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica { Id = 1, Clave = "A detalle", Nombre = "A detalle", ClaveNombre = "A detalle" });
            lista.Add(new ConsultaGenerica { Id = 2, Clave = "A totales", Nombre = "A totales", ClaveNombre = "A totales" });

            cboContenido.ItemsSource = lista;
            cboContenido.SeleccionarPrimerItem();

            // Either selection event on the content combo rebuilds the second ordering list.
            cboContenido.ElementoSeleccionado += (s, a) =>
            {
                seleccionComboContenido();
            };
            cboContenido.CambioSelccion += (s, a) =>
            {
                seleccionComboContenido();
            };

            CargarOrdenadoDespuesPor();
            // Loads the names of the treasury account levels (request type 7) asynchronously, so
            // the level combo stays empty until the reply arrives.
            var peticion = new AjaxRequest
            {
                Uri = "Ventas/CargarLineasSL",
                Params = new Dictionary<string, object> { { "tipo", 7 } }
            };
            peticion.AjaxResponse += (s, a) =>
            {
                // Reassigns the captured lista, so the reply uses a fresh list and does not add to
                // the content list.
                lista = new ListaConsultaGenerica();
                EstructuraNivel el = (EstructuraNivel)JsonManager.ConvertJsonToObject(typeof(EstructuraNivel), a.Result);

                foreach (EtiquetaNivel itemLinea in el.NombresNiveles)
                {
                    // ClavesNombre pads the level number to two digits, e.g. level 3 named X shows
                    // as "03 X".
                    lista.Add(new ConsultaGenerica { Id = itemLinea.Nivel, Clave = itemLinea.Nivel.ToString(), Nombre = itemLinea.NombreEtiqueta, ClaveNombre = itemLinea.Nivel.ToString().PadLeft(2,'0') + " " + itemLinea.NombreEtiqueta });
                }

                cboCuentasTesoreria.ItemsSource = lista;
                // Until a level is chosen, all five level boxes are cleared and disabled.
                HabilitaDesHabilitaCapturaLineas(0);
            };
            peticion.Request();
        }

        /// <summary>
        /// The argument n enables boxes 1 to n and clears and disables boxes n+1 to 5; for example,
        /// 3 enables levels 1 to 3 and empties levels 4 and 5, and 0 disables all five.
        /// </summary>
        private void HabilitaDesHabilitaCapturaLineas(int lineasSubLineas)
        {
            for (int i = 1; i < lineasSubLineas + 1; i++)
            {
                // Boxes are found by name, so the XAML names txtFiltroCuentaTesoreria1 to 5 must
                // exist.
                CajaTexto ct = (CajaTexto)this.FindName("txtFiltroCuentaTesoreria" + i.ToString());
                ct.IsEnabled = true;
            }

            for (int i = lineasSubLineas + 1; i < 6; i++)
            {
                CajaTexto ct = (CajaTexto)this.FindName("txtFiltroCuentaTesoreria" + i.ToString());
                // Disabled levels lose their text, so hidden levels never reach the print
                // parameters.
                ct.Text = String.Empty;
                ct.IsEnabled = false;
            }

        }


        private void seleccionComboContenido()
        {
            // The second ordering list is rebuilt whenever the content type changes.
            CargarOrdenadoDespuesPor();
        }

        private void CargarOrdenadoDespuesPor()
        {
            //cbo OrdenadoPorDespuesCriterio
            ListaConsultaGenerica lista = new ListaConsultaGenerica();
            // The second ordering offers treasury account (Id 1) or treasury account by day (Id
            // 2).
            lista.Add(new ConsultaGenerica { Id = 1, Clave = "Cuenta de tesorería", Nombre = "Cuenta de tesorería", ClaveNombre = "Cuenta de tesorería" });
            lista.Add(new ConsultaGenerica { Id = 2, Clave = "Cuenta de tesorería - Día", Nombre = "Cuenta de tesorería - Día", ClaveNombre = "Cuenta de tesorería - Día" });

            cboOrdenadoDespuesPor.ItemsSource = lista;
            try
            {
                // Reads OrdenadoPor from the bound object at run time through dynamic; if there is
                // no DataContext or the member cannot be read, the exception selects the first
                // item instead.
                cboOrdenadoDespuesPor.SelectedId = ((dynamic)this.LayoutRoot_Fuente.DataContext).OrdenadoPor;
            }
            catch
            {
                cboOrdenadoDespuesPor.SeleccionarPrimerItem();
            }
        }

        private void CargarUltimoTeclado()
        {
            // An empty result means no saved state, which leads to the defaults below.
            string str = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);

            var rpt = new rptInformeDiariodeBancos();


            if (str != "")
            {
                try
                {
                    // The file is read again here and deserialized into the report options; any
                    // failure falls back to the defaults.
                    rpt = (rptInformeDiariodeBancos)JsonManager.ConvertJsonToObject(typeof(rptInformeDiariodeBancos), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
                }
                catch
                {
                    rpt.FechaInicio = DateTime.Now;
                    rpt.FechaFin = DateTime.Now;
                    rpt.Orden = 1;
                    rpt.OrdenadoPor = 1;
                    rpt.NombreReporte = "INFORME DIARIO DE BANCOS";
                    rpt.SaltoEmpresa = false;
                    rpt.SaltoSucursal = false;
                    // Defaults are also applied to the controls directly, besides the object that
                    // gets bound.
                    CargarDatosIniciales();
                }
            }
            else
            {
                rpt.FechaInicio = DateTime.Now;
                rpt.FechaFin = DateTime.Now;
                rpt.Orden = 1;
                rpt.OrdenadoPor = 1;
                rpt.NombreReporte = "INFORME DIARIO DE BANCOS";
                rpt.SaltoEmpresa = false;
                rpt.SaltoSucursal = false;
                CargarDatosIniciales();
            }

            // Binding the restored or default options here is what fills the form with the last
            // used values.
            LayoutRoot_Fuente.DataContext = rpt;
            // Runs again now that DataContext exists, so the saved OrdenadoPor can be selected.
            CargarOrdenadoDespuesPor();
        }

        private void chkEmpresa_Click(object sender, EventArgs e)
        {
            // Clearing the company page break also clears the branch page break.
            if (((CajaCheck)sender).IsChecked == false)
                chkSucursal.IsChecked = false;
        }

        private void chkSucursal_Click(object sender, EventArgs e)
        {
            // Setting a branch page break forces a company page break, so a branch break is never
            // set without a company break.
            if (((CajaCheck)sender).IsChecked == true)
                chkEmpresa.IsChecked = true;
        }

        private void cfFechaHasta_LostFocus(object sender, RoutedEventArgs e)
        {
            // An empty end date is reset to today because printing formats Fecha.Value.
            if (cfFechaHasta.Fecha == null)
                cfFechaHasta.Fecha = DateTime.Now.Date;
        }

        private void cfFechaDesde_LostFocus(object sender, RoutedEventArgs e)
        {
            // An empty start date is reset to today for the same reason.
            if (cfFechaDesde.Fecha == null)
                cfFechaDesde.Fecha = DateTime.Now.Date;
        }
        #endregion
    }
}
