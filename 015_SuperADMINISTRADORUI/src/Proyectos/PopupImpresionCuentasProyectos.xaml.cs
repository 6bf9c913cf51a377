/*
 * Runs a popup that collects the options for the project-accounts report and saves them as catalog
 * print parameters. The constructor wires the Print and Exit buttons, plus the search filters for
 * project and user. On its first load, the popup fills the content and order combos and restores
 * the last saved options from isolated storage. MetodoImprimir builds the WHERE and order clauses
 * from the filter boxes and combos, then hands them to the generic print service together with the
 * report name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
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

namespace SuperADMINISTRADOR.UI.Proyectos
{
    public partial class PopupImpresionCuentasProyectos : Popup
    {        
        /// <summary>
        /// The isolated-storage file from which the last saved report options are read as JSON.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "administracion_proyectos_cuentas_proyectos.txt";
        /// <summary>
        /// Blocks a second print while MetodoImprimir is running.
        /// </summary>
        private bool _imprimiendo;
        /// <summary>
        /// Makes the setup in the Loaded handler run only once, even if Loaded fires again.
        /// </summary>
        private bool _cargado;

        public PopupImpresionCuentasProyectos()
        {
            InitializeComponent();
            _imprimiendo = false;
            _cargado = false;
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            this.Loaded += new RoutedEventHandler(PopupImpresionCuentasProyectos_Loaded);
            bbCuentaProyectos.btnImprimir_onClick += (s, a) => MetodoImprimir();
            bbCuentaProyectos.btnSalir_onClick += (s, a) => this.Close();
            
            // Both filter boxes share one search-service instance, captured by the lambdas. Each
            // box searches its own entity type.
            txtFiltroProyecto.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(CuentaProyecto), txtFiltroProyecto);
            txtFiltroUsuarioElabora.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroUsuarioElabora);

            // Leaving the last filter triggers printing directly, before focus moves on to the
            // button bar.
            this.txtFiltroUsuarioElabora.AntesEnviarSiguiente += (s, a) => MetodoImprimir();
            this.txtFiltroUsuarioElabora.ControlSiguiente = this.bbCuentaProyectos;
        }

        void PopupImpresionCuentasProyectos_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargado)
            {
                CargarCombos();
                CargarUltimosTecleados();

                // Hiding every button first and then showing two leaves only Exit and Print
                // visible.
                bbCuentaProyectos.OcultarTodosLosBotones(); 
                bbCuentaProyectos.MostrarBoton(enumTipoBoton.Salir);
                bbCuentaProyectos.MostrarBoton(enumTipoBoton.Imprimir);
                // Focus is set after a one-shot 500 ms timer rather than immediately.
                Tools.TimerUnaSolaVez(500, (s, a) => txtNombreReporte.Foco());
                _cargado = true;
            }
        }
        
        /// <summary>
        /// Both combos use Id 1 and Id 2, which match the default Contenido and Ordenado values of
        /// 1 set when the saved options are loaded.
        /// </summary>
        private void CargarCombos()
        {
            ListaConsultaGenerica resp = new ListaConsultaGenerica();
            resp.Add(new ConsultaGenerica() { Id = 1, Clave = "Completo", Nombre = "Completo", ClaveNombre = "Completo" });
            resp.Add(new ConsultaGenerica() { Id = 2, Clave = "Clave y Nombre", Nombre = "Clave y Nombre", ClaveNombre = "Clave y Nombre" });
            cboContenido.ItemsSource = resp;

            resp = new ListaConsultaGenerica();
            resp.Add(new ConsultaGenerica() { Id = 1, Clave = "Numérico", Nombre = "Numérico", ClaveNombre = "Numérico" });
            resp.Add(new ConsultaGenerica() { Id = 2, Clave = "Alfabético", Nombre = "Alfabético", ClaveNombre = "Alfabético" });
            cboOrdenPor.ItemsSource = resp;            
        }

        private void CargarUltimosTecleados()
        {
            string res = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            // Defaults are bound first, so the form has values even when no saved file exists.
            rptCuentasProyectosUI imp = new rptCuentasProyectosUI() { NombreReporte = "ADMINISTRACIÓN DE PROYECTOS - CUENTAS DE PROYECTOS", Contenido = 1, Ordenado = 1 };
            LayoutRoot_Fuente.DataContext = imp;

            // A blank file keeps the defaults, and a deserialization result of null also leaves
            // them in place.
            if (res.Trim() != string.Empty)
            {
                imp = (rptCuentasProyectosUI)JsonManager.ConvertJsonToObject(typeof(rptCuentasProyectosUI), res);
                if (imp != null)
                {
                    LayoutRoot_Fuente.DataContext = imp;
                }
            }
        }

        private void MetodoImprimir()
        {
            // Nothing happens while printing is in progress or while validation of the controls
            // under busy_proyectos fails.
            if (!_imprimiendo && Tools.ValidarControles(busy_proyectos))
            {
                _imprimiendo = true;
                string strWHERE = string.Empty;
                string strOrdenado = string.Empty;
                IList<object> controles = new List<object>();
                controles.Add(txtFiltroProyecto);
                controles.Add(txtFiltroUsuarioElabora);

                ServiciosImpresionGenerica sig = new ServiciosImpresionGenerica();
                // Fills strWHERE and strOrdenado from the two filter boxes and the combo texts for
                // the CuentaProyecto entity.
                sig.ObtenerFiltros(out strWHERE, out strOrdenado, "CuentaProyecto", cboContenido.Text, cboOrdenPor.Text, controles, false, "ent");

                rptCuentasProyectosUI rptCP = (rptCuentasProyectosUI)LayoutRoot_Fuente.DataContext;
                // Writes the WHERE clause back into the bound report object, so it is kept with
                // the report options.
                rptCP.StrWhere = strWHERE;

                sig.GrabarParametrosCatalago(strWHERE, strOrdenado, this.txtNombreReporte.Text, this.cboContenido.Text, "CuentaProyecto", "Cuenta", "Cuentas de Proyecto");
                // The flag is cleared synchronously, so it only guards against re-entry during
                // this call.
                _imprimiendo = false;
            }
        }
    }
}
