/*
 * A popup collects filters for the project budget assignment report and passes them to the generic
 * print service. The constructor wires five filter boxes to one search helper. The print button
 * and leaving the usuario elabora box both lead into MetodoImprimir. The first Loaded event fills
 * the combos, loads the report object from a JSON file in isolated storage, and shows only the
 * search and print buttons. MetodoImprimir hides hyphens in the proyecto filter while the where
 * clause is built, then puts them back before saving the print parameters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;

using SuperADMINISTRADOR.UI.Servicios;

using SuperADMINISTRADOR.UI.ViewModels;


namespace SuperADMINISTRADOR.UI.Proyectos
{
    public partial class popupImpresionAsignacionPresupuesto : Popup
    {
        #region Variables
        /// <summary>
        /// Re-entry guard for MetodoImprimir: it is set on entry and cleared at the end, so a
        /// nested call during a run does nothing.
        /// </summary>
        private bool _imprimiendo;
        /// <summary>
        /// Keeps the Loaded setup to a single run. Without it, a repeated Loaded event would
        /// overwrite the DataContext with the stored values again.
        /// </summary>
        private bool _cargado;

        /// <summary>
        /// Isolated storage file read by CargarUltimosTecleados to restore the last entered report
        /// values.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "administracion_proyectos_asignacion_presupuesto.txt";
        #endregion Variables

        #region Metodos
        public popupImpresionAsignacionPresupuesto()
        {
            InitializeComponent();

            _imprimiendo = false;

            // One helper instance is captured by all five key handlers below.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();


            _cargado = false;

            this.Loaded += new RoutedEventHandler(popupImpresionAsignacionPresupuesto_Loaded);

            bbAsignacionPresupuesto.btnImprimir_onClick += new EventHandler(bbAsignacionPresupuesto_btnImprimir_onClick);
            bbAsignacionPresupuesto.btnSalir_onClick += (s, a) => { this.Close(); };

            //CONFIGURAR_FILTROS--------------------------
            //-DATOS GENERALES--
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true, null, "Clave", 0, "", false, "", "", null, ""); };
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true, null, "Clave", 0, "", false, "", "", null, ""); };
            txtFiltroCliente.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtFiltroCliente, true, null, "Clave", 0, "", false, "", "", null, ""); };
            txtFiltroProyecto.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Proyecto), txtFiltroProyecto, true, null, "Clave", 0, "", false, "", "", null, ""); };
            txtFiltroUsuarioElabora.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroUsuarioElabora, true, null, "Clave", 0, "", false, "", "", null, ""); };
            //--CONFIGURAR_FILTROS--------------------------
            txtFiltroUsuarioElabora.AntesEnviarSiguiente += (s, a) => { MetodoImprimir(); };
            // Usuario elabora is the last filter. Moving past it prints through
            // AntesEnviarSiguiente and then passes focus to the button bar.
            txtFiltroUsuarioElabora.ControlSiguiente = bbAsignacionPresupuesto;

        }

        void popupImpresionAsignacionPresupuesto_Loaded(object sender, RoutedEventArgs e)
        {
            // Guards against running setup again when Loaded is raised more than once.
            if (!_cargado)
            {
                CargarCombos();
                CargarUltimosTecleados();

                bbAsignacionPresupuesto.OcultarTodosLosBotones();
                bbAsignacionPresupuesto.MostrarBoton(enumTipoBoton.Buscar, true);
                bbAsignacionPresupuesto.MostrarBoton(enumTipoBoton.Imprimir, true);

                Tools.TimerUnaSolaVez(500, (s, a) =>
                {
                    txtNombreReporte.Foco(200);
                });

                _cargado = true;
            }

        }

        void bbAsignacionPresupuesto_btnImprimir_onClick(object sender, EventArgs e)
        {
            MetodoImprimir();
        }






        #region Funciones_Privadas

        #region Obtenimiento/Asignación_valores
        /// <summary>
        /// Contenido offers only "Completo" and is disabled, so its Text is always that single
        /// entry.
        /// </summary>
        private void CargarCombos()
        {
            //contenido
            ListaConsultaGenerica tiposContenidos = new ListaConsultaGenerica();
            tiposContenidos.Add(new ConsultaGenerica() { Id = 1, Clave = "Completo", Nombre = "Completo", ClaveNombre = "Completo" });
            cboContenido.ItemsSource = tiposContenidos;


            cboContenido.Habilitar = false;
            cboContenido.IsEnabled = false;

            //tipo ordenado
            ListaConsultaGenerica tiposOrdenado = new ListaConsultaGenerica();
            tiposOrdenado.Add(new ConsultaGenerica() { Id = 1, Clave = "Numérico", Nombre = "Numérico", ClaveNombre = "Numérico" });
            tiposOrdenado.Add(new ConsultaGenerica() { Id = 2, Clave = "Alfabético", Nombre = "Alfabético", ClaveNombre = "Alfabético" });
            // Unlike cboContenido, the ordering combo stays enabled, so the user can choose
            // Numérico or Alfabético.
            cboOrdenPor.ItemsSource = tiposOrdenado;
        }

        private void CargarUltimosTecleados()
        {
            string contenidoObjetoJson = IsolatedStorage.LeerArchivo(this._nombreArchivoUltimosTecleados);
            // The defaults are bound before the file is parsed, so a blank file or a null
            // conversion still leaves a usable DataContext with Contenido = 1 and Ordenado = 1.
            rptAsignacionPresupuestoProyectoUI objeto = new rptAsignacionPresupuestoProyectoUI() { NombreReporte = "ADMINISTRACIÓN DE PROYECTOS - ASIGNACIÓN DE PRESUPUESTO", Contenido = 1, Ordenado = 1 };
            this.LayoutRoot_Fuente.DataContext = objeto;
            if (contenidoObjetoJson.Trim() != "")
            {
                objeto = (rptAsignacionPresupuestoProyectoUI)JsonManager.ConvertJsonToObject(typeof(rptAsignacionPresupuestoProyectoUI), contenidoObjetoJson);
                if (objeto != null)
                {
                    this.LayoutRoot_Fuente.DataContext = objeto;
                }
            }
        }


        private void MetodoImprimir()
        {
            // Nothing is built unless no print is already running and ValidarControles accepts the
            // controls inside busy_asignacion_presupuesto.
            if (!_imprimiendo && Tools.ValidarControles(busy_asignacion_presupuesto))
            {


                _imprimiendo = true;


                string strWhere = string.Empty;
                string strWhereDesc = string.Empty;
                string parametros = string.Empty;
                string tiposMovimientos = string.Empty;



                //---------------
                //SI HAY '-' EN EL CAMPO, LO CAMBIA POR '¬¬'
                if (!string.IsNullOrEmpty(this.txtFiltroProyecto.Text))
                {
                    // Hyphens are hidden from ObtenerFiltros by changing them in the text box
                    // itself. For example, "P-01" is "P¬¬01" while the clause is built.
                    this.txtFiltroProyecto.Text = this.txtFiltroProyecto.Text.Replace("-", "¬¬");
                }
                //---------------

                IList<object> camposFiltro = new List<object>();
                camposFiltro.Add(txtFiltroEmpresa);
                camposFiltro.Add(txtFiltroSucursal);
                camposFiltro.Add(txtFiltroCliente);
                camposFiltro.Add(txtFiltroProyecto);
                camposFiltro.Add(txtFiltroUsuarioElabora);


                ServiciosImpresionGenerica neg = new ServiciosImpresionGenerica();
                // Builds the where clause and its description from the five boxes, with "ent" as
                // the alias for AsignacionPresupuestoProyectoDetalle.
                neg.ObtenerFiltros(out strWhere, out strWhereDesc,
                                    typeof(AsignacionPresupuestoProyectoDetalle).Name,
                                    cboContenido.Text, cboOrdenPor.Text,
                                    camposFiltro, false, "ent",
                                    "", false, 0, "",
                                    false, false, false);

                rptAsignacionPresupuestoProyectoUI reporte = (rptAsignacionPresupuestoProyectoUI)LayoutRoot_Fuente.DataContext;
                // StrWhere is assigned before the next line restores hyphens, so the report object
                // keeps the "¬¬" form while GrabarParametrosCatalago gets the "-" form.
                reporte.StrWhere = strWhere;

                // Turns every "¬¬" in the clause back into "-", so "P¬¬01" reads "P-01" again.
                strWhere = strWhere.Replace("¬¬", "-");

                //---------------
                //SI HAY '¬¬' EN EL CAMPO, LO REGRESA A '-'
                if (!string.IsNullOrEmpty(this.txtFiltroProyecto.Text))
                {
                    // Restores the proyecto box to the text the user typed.
                    this.txtFiltroProyecto.Text = this.txtFiltroProyecto.Text.Replace("¬¬", "-");
                }
                //---------------

                neg.GrabarParametrosCatalago(
                    strWhere,
                    strWhereDesc,
                    txtNombreReporte.Text,
                    cboContenido.Text,
                    typeof(AsignacionPresupuestoProyecto).Name,
                    "Presupuesto",
                    "Presupuestos",
                    1,
                    3,
                    "",
                    0,
                    0,
                    0,
                    null);

                // Cleared only after the parameters are saved, so the next print request is
                // accepted.
                _imprimiendo = false;

            }

        }

        #endregion Obtenimiento/Asignación_valores



        #endregion Funciones_Privadas



        #endregion Eventos
    }
}
