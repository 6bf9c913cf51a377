/*
 * A popup collects filters for the project expense capture report and passes them to the generic
 * print service. The constructor wires the four filter boxes to one search helper. The print
 * button and leaving the last filter box both lead into MetodoImprimir. On the first Loaded event
 * it fills fixed combo lists and loads a report object from a JSON file in isolated storage as the
 * DataContext. MetodoImprimir builds a where clause from the filters, rewrites its ordering,
 * stores it on that report object and hands it to GrabarParametrosCatalago.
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
    public partial class PopupImpresionCapturaGastos : Popup
    {
        #region Variables
        /// <summary>
        /// Re-entry guard for MetodoImprimir: it is set on entry and cleared at the end, so a
        /// nested call during a run does nothing.
        /// </summary>
        private bool _imprimiendo;
        /// <summary>
        /// Stays false until the first Loaded run, so a repeated Loaded event cannot rebuild the
        /// combos or replace the restored DataContext.
        /// </summary>
        private bool _cargado;

        /// <summary>
        /// Isolated storage file read by CargarUltimosTecleados; each print popup uses its own
        /// name.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "administracion_proyectos_captura_gastos.txt";
        #endregion Variables

        #region Metodos
        public PopupImpresionCapturaGastos()
        {
            InitializeComponent();

            _imprimiendo = false;

            _cargado = false;

            // One instance is captured by all four key handlers below, so every filter box shares
            // the same search helper.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();


            this.Loaded += new RoutedEventHandler(PopupImpresionCapturaGastos_Loaded);

            bbCapturaGastos.btnImprimir_onClick += new EventHandler(bbCapturaGastos_btnImprimir_onClick);
            bbCapturaGastos.btnSalir_onClick += (s, a) => { this.Close(); };

            //CONFIGURAR_FILTROS--------------------------
            //-DATOS GENERALES--
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true, null, "Clave", 0, "", false, "", "", null, ""); };
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true, null, "Clave", 0, "", false, "", "", null, ""); };
            txtFiltroCliente.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtFiltroCliente, true, null, "Clave", 0, "", false, "", "", null, ""); };
            txtFiltroProyecto.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Proyecto), txtFiltroProyecto, true, null, "Clave", 0, "", false, "", "", null, ""); };
            //--CONFIGURAR_FILTROS--------------------------
            txtFiltroProyecto.AntesEnviarSiguiente += (s, a) => { MetodoImprimir(); };
            // The proyecto box is the last filter. Moving past it raises AntesEnviarSiguiente,
            // which prints, and then passes focus to the button bar.
            txtFiltroProyecto.ControlSiguiente = bbCapturaGastos;

        }

        void PopupImpresionCapturaGastos_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can be raised more than once, so setup runs only while _cargado is still
            // false.
            if (!_cargado)
            {
                CargarCombos();
                CargarUltimosTecleados();

                //Opciones de impresion/pdf
                bbCapturaGastos.OcultarTodosLosBotones();
                bbCapturaGastos.MostrarBoton(enumTipoBoton.Buscar, true);
                bbCapturaGastos.MostrarBoton(enumTipoBoton.Imprimir, true);


                // Focus on the report name is requested through a timer rather than directly
                // inside Loaded.
                Tools.TimerUnaSolaVez(500, (s, a) =>
                {
                    txtNombreReporte.Foco(200);
                });

                _cargado = true;
            }

        }

        void bbCapturaGastos_btnImprimir_onClick(object sender, EventArgs e)
        {
            MetodoImprimir();
        }






        #region Funciones_Privadas

        private void CargarCombos()
        {

            //contenido
            ListaConsultaGenerica tiposContenidos = new ListaConsultaGenerica();
            tiposContenidos.Add(new ConsultaGenerica() { Id = 1, Clave = "Completo", Nombre = "Completo", ClaveNombre = "Completo" });
            tiposContenidos.Add(new ConsultaGenerica() { Id = 2, Clave = "Clave y Nombre", Nombre = "Clave y Nombre", ClaveNombre = "Clave y Nombre" });
            cboContenido.ItemsSource = tiposContenidos;

            // Both combos are disabled, so the user cannot change their values. Their Text still
            // feeds ObtenerFiltros and GrabarParametrosCatalago.
            cboContenido.Habilitar = false;
            cboContenido.IsEnabled = false;

            //tipo ordenado
            ListaConsultaGenerica tiposOrdenado = new ListaConsultaGenerica();
            tiposOrdenado.Add(new ConsultaGenerica() { Id = 1, Clave = "Numérico", Nombre = "Numérico", ClaveNombre = "Numérico" });
            tiposOrdenado.Add(new ConsultaGenerica() { Id = 2, Clave = "Alfabético", Nombre = "Alfabético", ClaveNombre = "Alfabético" });
            cboOrdenPor.ItemsSource = tiposOrdenado;

            cboOrdenPor.Habilitar = false;
            cboOrdenPor.IsEnabled = false;
        }

        #region Obtenimiento/Asignación_valores
        private void CargarUltimosTecleados()
        {
            string contenidoObjetoJson = IsolatedStorage.LeerArchivo(this._nombreArchivoUltimosTecleados);
            // The default report object is bound first, so the form has a DataContext even when
            // the file is blank or the JSON converts to null. Contenido = 1 and Ordenado = 1 match
            // the first entry in each combo.
            rptCapturaGastosUI objeto = new rptCapturaGastosUI() { NombreReporte = "ADMINISTRACIÓN DE PROYECTOS - CAPTURA DE GASTOS", Contenido = 1, Ordenado = 1 };
            this.LayoutRoot_Fuente.DataContext = objeto;
            if (contenidoObjetoJson.Trim() != "")
            {
                objeto = (rptCapturaGastosUI)JsonManager.ConvertJsonToObject(typeof(rptCapturaGastosUI), contenidoObjetoJson);
                if (objeto != null)
                {
                    this.LayoutRoot_Fuente.DataContext = objeto;
                }
            }
        }

        private void MetodoImprimir()
        {

            // Runs only when not already printing and when ValidarControles accepts the controls
            // inside busy_captura_gastos. Otherwise nothing is built or sent.
            if (!_imprimiendo && Tools.ValidarControles(busy_captura_gastos))
            {
                _imprimiendo = true;


                string strWhere = string.Empty;
                string strWhereDesc = string.Empty;
                string parametros = string.Empty;
                string tiposMovimientos = string.Empty;


                // The order of the boxes here is the order in which ObtenerFiltros receives them,
                // with "pgd" as the alias for ProyectoGastoDetalle.
                IList<object> camposFiltro = new List<object>();
                camposFiltro.Add(txtFiltroEmpresa);
                camposFiltro.Add(txtFiltroSucursal);
                camposFiltro.Add(txtFiltroCliente);
                camposFiltro.Add(txtFiltroProyecto);

                ServiciosImpresionGenerica neg = new ServiciosImpresionGenerica();
                neg.ObtenerFiltros(
                    out strWhere,
                    out strWhereDesc,
                    typeof(ProyectoGastoDetalle).Name,
                    cboContenido.Text,
                    cboOrdenPor.Text,
                    camposFiltro,
                    false,
                    "pgd",
                    "",
                    false,
                    0,
                    "",
                    false,
                    false,
                    false);

                //------------------
                ProyectoGasto proyecto = new ProyectoGasto();
                ProyectoGastoDetalle objetoDetalle = new ProyectoGastoDetalle();
                //------------------

                strWhere = strWhere.Replace("order by Clave asc", "order by pgd.ProyectoGasto.Proyecto.Empresa.Clave asc, pgd.ProyectoGasto.Proyecto.Sucursal.Clave asc, pgd.ProyectoGasto.Proyecto.Clave asc, pgd.ProyectoGasto.Fase.Id asc ");

                //---declaraciones_reporte
                rptCapturaGastosUI reporte = (rptCapturaGastosUI)LayoutRoot_Fuente.DataContext;
                // By this point strWhere has the rewritten ordering. If it contained "order by
                // Clave asc", rows now sort by empresa clave, sucursal clave, proyecto clave and
                // then fase id. If that text is absent, Replace leaves it unchanged. The report
                // object in the DataContext keeps this clause.
                reporte.StrWhere = strWhere;
                //---declaraciones_reporte

                neg.GrabarParametrosCatalago(
                    strWhere,
                    strWhereDesc,
                    txtNombreReporte.Text,
                    cboContenido.Text,
                    typeof(ProyectoGastoDetalle).Name,
                    "Costo",
                    "Costos",
                    1,
                    3,
                    "",
                    0,
                    0,
                    0,
                    null);




                // The flag is cleared only after GrabarParametrosCatalago returns, so the next
                // print request is accepted.
                _imprimiendo = false;

            }
        }

        #endregion Obtenimiento/Asignación_valores

        #endregion Funciones_Privadas



        #endregion Eventos

    }
}
