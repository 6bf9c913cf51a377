/*
 * Shows a print dialog for the project report. On first load it fills the Contenido and Ordenar
 * por combos, binds a report object restored from isolated storage (or a default one) to
 * LayoutRoot_Fuente, and leaves only the Imprimir and Salir buttons visible. Each filter box runs
 * a generic search for its own entity type on key down. Printing starts either from the Imprimir
 * button or when focus moves on from the last filter box. Both routes call MetodoImprimir, which
 * builds the where clause from the five filter boxes and hands the report parameters to the print
 * service.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;

using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;

using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Proyectos
{
    public partial class PopupImpresionProyectos : Popup
    {

        /// <summary>
        /// While this is true, a call to MetodoImprimir does nothing; it is set before the filters
        /// are built and cleared after the parameters are saved.
        /// </summary>
        private bool _imprimiendo;
        /// <summary>
        /// Isolated storage file that CargarUltimosTecleados reads the last entered report values
        /// from.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "administracion_proyectos_proyectos.txt";
        private bool _cargado;

        public PopupImpresionProyectos()
        {
            InitializeComponent();

            _imprimiendo = false;
            _cargado = false;

            // One search service instance is shared by all five key-down handlers below.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            Loaded += new RoutedEventHandler(PopupImpresionProyectos_Loaded);

            bbProyectos.btnImprimir_onClick += new EventHandler(bbProyectos_btnImprimir_onClick);
            bbProyectos.btnSalir_onClick += (s, a) => { Close(); };

            this.txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true);
            };

            this.txtFiltroSucursal.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true);
            };

            this.txtFiltroCliente.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtFiltroCliente, true);
            };

            this.txtFiltroProyecto.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Proyecto), txtFiltroProyecto, true);
            };

            this.txtFiltroUsuarioElabora.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroUsuarioElabora, true);
            };

            // Moving on from the last filter box prints the report, so the keyboard path ends in
            // the same MetodoImprimir as the Imprimir button; the button bar is the control that
            // receives focus next.
            this.txtFiltroUsuarioElabora.AntesEnviarSiguiente += (s, a) =>
                {
                    MetodoImprimir();
                };

            this.txtFiltroUsuarioElabora.ControlSiguiente = this.bbProyectos;
        }

        private void PopupImpresionProyectos_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire more than once, and the flag limits the combos, stored values,
            // button layout and focus timer to the first time.
            if (!_cargado)
            {
                CargarCombos();

                CargarUltimosTecleados();

                bbProyectos.OcultarTodosLosBotones();
                bbProyectos.MostrarBoton(enumTipoBoton.Imprimir, true);
                bbProyectos.MostrarBoton(enumTipoBoton.Salir, true);

                // Focus goes to the report name box from a one-shot timer of 500 rather than being
                // set inline.
                Tools.TimerUnaSolaVez(500, (s, a) => { this.txtNombreReporte.Foco(200); });

                _cargado = true;
            }
        }

        private void bbProyectos_btnImprimir_onClick(object sender, EventArgs e)
        {
            MetodoImprimir();
        }

        private void CargarCombos()
        {
            // Contenido
            ListaConsultaGenerica Lista = new ListaConsultaGenerica();

            // Id 1 of each list matches the value 1 that the default report gives Contenido and
            // Ordenado; Clave, Nombre and ClaveNombre all carry the same text.
            Lista = new ListaConsultaGenerica { new ConsultaGenerica { Id = 1, Clave = "Completo", Nombre = "Completo", ClaveNombre = "Completo" } };
            Lista.Add(new ConsultaGenerica { Id = 2, Clave = "Clave y Nombre", Nombre = "Clave y Nombre", ClaveNombre = "Clave y Nombre" });
            cboContenido.ItemsSource = Lista;

            // Ordenar por
            Lista = new ListaConsultaGenerica { new ConsultaGenerica { Id = 1, Clave = "Numérico", Nombre = "Numérico", ClaveNombre = "Numérico" } };
            Lista.Add(new ConsultaGenerica { Id = 2, Clave = "Alfabético", Nombre = "Alfabético", ClaveNombre = "Alfabético" });
            cboOrdenPor.ItemsSource = Lista;
        }

        private void CargarUltimosTecleados()
        {
            String UltimoTeclado = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);

            // The default is bound first, so if the stored text is blank or converts to null, the
            // form keeps this name with Contenido 1 and Ordenado 1.
            rptProyectosUI Reporte = new rptProyectosUI { NombreReporte = "ADMINISTRACIÓN DE PROYECTOS - PROYECTOS", Contenido = 1, Ordenado = 1 };
            LayoutRoot_Fuente.DataContext = Reporte;

            if (UltimoTeclado.Trim() != "")
            {
                Reporte = (rptProyectosUI)JsonManager.ConvertJsonToObject(typeof(rptProyectosUI), UltimoTeclado);

                if (Reporte != null)
                {
                    LayoutRoot_Fuente.DataContext = Reporte;
                }
            }
        }

        private void MetodoImprimir()
        {
            
            if (!_imprimiendo)
            {
                // Only when ValidarControles, given the busy indicator, returns true are any
                // filters built.
                if (Tools.ValidarControles(this.busy_proyectos))
                {
                    _imprimiendo = true;

                    string strWhere = string.Empty, strFiltros = string.Empty;

                    // Obtener filtros

                    IList<object> ListaControles = new List<object>();

                    ListaControles.Add(this.txtFiltroEmpresa);
                    ListaControles.Add(this.txtFiltroSucursal);
                    ListaControles.Add(this.txtFiltroCliente);

                    // Hyphens in the project filter are swapped for the marker "¬¬" before the
                    // filters are built, so ObtenerFiltros sees no '-' in this box; for example
                    // "A-10" is passed as "A¬¬10".
                    if (!String.IsNullOrEmpty(this.txtFiltroProyecto.Text))
                    {
                        this.txtFiltroProyecto.Text = this.txtFiltroProyecto.Text.Replace("-", "¬¬");
                    }

                    ListaControles.Add(this.txtFiltroProyecto);
                    ListaControles.Add(this.txtFiltroUsuarioElabora);

                    ServiciosImpresionGenerica smp = new ServiciosImpresionGenerica();

                    smp.ObtenerFiltros(out strWhere, out strFiltros, "Proyecto", cboContenido.Text, cboOrdenPor.Text, ListaControles, false, "ent", "", false, 0);

                    // The marker is turned back into '-' both in the where clause and in the box,
                    // so "A¬¬10" reaches strWhere and the screen as "A-10" again.
                    strWhere = strWhere.Replace("¬¬", "-");
                    this.txtFiltroProyecto.Text = this.txtFiltroProyecto.Text.Replace("¬¬", "-");

                    // The where clause is also stored on the bound report object, so it travels
                    // with the other bound values.
                    var reporte = (rptProyectosUI)LayoutRoot_Fuente.DataContext;
                    reporte.StrWhere = strWhere;

                    // Guardar parametros del reporte
                    smp.GrabarParametrosCatalago(strWhere, strFiltros, txtNombreReporte.Text, cboContenido.Text, "Proyecto", "Proyecto", "Proyectos", 1, 3);

                    _imprimiendo = false;
                }
            }
        }

    }
}
