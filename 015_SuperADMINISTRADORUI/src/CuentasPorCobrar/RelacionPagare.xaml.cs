/*
 * Builds the parameter screen for the promissory-note relation report in accounts receivable. On
 * its first Loaded event it finds the hosting PaginaBase and hooks the print button, title and
 * help page. It then fills the combos and defaults and restores the user's last parameters from an
 * isolated-storage JSON file, which become the DataContext of LayoutRoot_Fuente. Printing collects
 * the filter controls and builds a filter description and a date-range text. It posts a string
 * array to the server and opens the report viewer when the response arrives.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Base.Servicios;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Servicios;
using Lite.Library.Core;
using VelleLio.Silverlight.Controls.Controles;
using Lite.Library;
using Supercalculadora.Traducciones;
using SuperADMINISTRADOR.UI.ViewModels;
using System.Net;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class RelacionPagare : PaginaBase
    {
        /// <summary>
        /// Set at the end of the first Loaded run; together with removing the Loaded handler, it
        /// keeps the setup from running twice.
        /// </summary>
        bool _cargoForma = false;

        public RelacionPagare()
        {
            InitializeComponent();

            this.Loaded += VerificadorMovimientosCuentasXCobrar_Loaded;

            // Each filter box sends the pressed key to a new ServiciosBusquedaGenerica, along with
            // the entity type that box searches: Beneficiario, Deudor or Aval.
            txtFiltroBeneficiario.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, e) =>
            {
                new ServiciosBusquedaGenerica().FiltrarBusqueda(e.Key, typeof(Beneficiario), txtFiltroBeneficiario, true);
            });

            txtFiltroDeudor.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, e) =>
            {
                new ServiciosBusquedaGenerica().FiltrarBusqueda(e.Key, typeof(Deudor), txtFiltroDeudor, true);
            });

            txtFiltroAval.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, e) =>
            {
                new ServiciosBusquedaGenerica().FiltrarBusqueda(e.Key, typeof(Aval), txtFiltroAval, true);
            });
        }

        /// <summary>
        /// Carga los combos y los valores iniciales de la pantalla
        /// </summary>
        private void CargarDatosIniciales()
        {
            cargarCombos();
            // Both report dates start at today; these are only starting values, set before the
            // saved parameters are loaded.
            cfFechaDesde.Fecha = DateTime.Now;
            cfFechaHasta.Fecha = DateTime.Now;
            txtNombreReporte.Text = "VERIFICADOR DE MOVIMIENTOS DE CUENTAS POR COBRAR";
            // Id 1 is the only entry in the ordering combo, so this selects the one available
            // ordering.
            cboOrdenadoPrimeroPor.SelectedId = 1;
        }

        private void cargarCombos()
        {
            ListaConsultaGenerica lista = new ListaConsultaGenerica()
            {
               new ConsultaGenerica(){Id=1,Clave="Beneficiario - Folio - Serie",Nombre="Beneficiario - Folio - Serie",ClaveNombre="Beneficiario - Folio - Serie"}
            };
            cboOrdenadoPrimeroPor.ItemsSource = lista;

            // Status choices with Ids 1 to 3; a second list replaces the variable after the first
            // has been assigned as the ordering combo's source.
            lista = new ListaConsultaGenerica()
            {
                new ConsultaGenerica(){Id=1,Clave="Nada",Nombre="Nada",ClaveNombre="Nada"},
                new ConsultaGenerica(){Id=2,Clave="Cancelado",Nombre="Cancelado",ClaveNombre="Cancelado"},
                new ConsultaGenerica(){Id=3,Clave="Pagado",Nombre="Pagado",ClaveNombre="Pagado"},
            };
            cboEstatus.ItemsSource = lista;
        }

        /// <summary>
        /// The file in isolated storage that holds the last entered parameters as JSON, read by
        /// CargarUltimoTeclado.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "RelacionesPagaresCxC_rptRelacionesPagares.txt";

        /// <summary>
        /// Este evento consulta los datos de un archivo de texto plano que guarda la informacion anterior del usuario
        /// </summary>
        private void CargarUltimoTeclado()
        {
            string parametros = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            rptRelacionPagareUI datos = new rptRelacionPagareUI();
            // Empty file content means nothing was saved, so defaults for the current month are
            // used; for example, on 15 March FechaInicio is 1 March and FechaFin takes its day
            // number from Tools.DiasXMes for that year and month.
            if (parametros != "")
            {
                // Deserializes the stored text into rptRelacionPagareUI, reading the file again
                // instead of reusing parametros.
                datos = (rptRelacionPagareUI)JsonManager.ConvertJsonToObject(typeof(rptRelacionPagareUI), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
            }
            else
            {
                datos.FechaInicio = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                datos.FechaFin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, Tools.DiasXMes(DateTime.Now.Year, DateTime.Now.Month));
                datos.Ordenado = 1;
                datos.NombreReporte = "RELACIONES PAGARÉS";
                // In the no-saved-data case, the combos and control defaults are set again after
                // the default object is built.
                CargarDatosIniciales();
            }

            // The restored or default object becomes the data context of LayoutRoot_Fuente, which
            // is later handed to ctrlPredefinidoImp as well.
            LayoutRoot_Fuente.DataContext = datos;
        }

        /// <summary>
        /// Este evento carga los datos de un archivo de texto plano que guarda la informacion anterior del usuario
        /// </summary>
        void VerificadorMovimientosCuentasXCobrar_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargoForma)
            {

                // The PaginaBase property is looked up on each access and may be null. In that
                // case the toolbar, print handler, title and help are skipped, but the rest of the
                // setup still runs.
                if (this.PaginaBase != null)
                {
                    // Replaces the BarraBotones instance created by the field initializer with the
                    // host's own toolbar.
                    _br = PaginaBase.ObtenerBarraBotones();
                    PaginaBase.btnImprimir_onClick += new EventHandler(br_btnImprimir_onClick);
                    PaginaBase.EsCatalogo = false;
                    PaginaBase.Titulo = "RELACIONES PAGARÉS";
                }
                if (this.PaginaBase != null)
                {
                    PaginaBase.AyudaPagina = "Ayuda03-09CuentasPorCobrar-Relacion-de-Pagare.htm";
                }

                CargarDatosIniciales();
                // Defaults are applied first and saved values second, so saved values take the
                // final place as the data context.
                CargarUltimoTeclado();
                txtNombreReporte.Foco(400);
                _cargoForma = true;
                ctrlPredefinidoImp.NombrePantalla = "RelacionPagares";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                ctrlPredefinidoImp.TipoUI = typeof(SuperADMINISTRADOR.UI.Core.rptRelacionPagareUI);

                // Unsubscribing here means later Loaded events do not reach this handler at all.
                Loaded -= VerificadorMovimientosCuentasXCobrar_Loaded;
            }
        }

        private PaginaBase PaginaBase
        {
            get
            {
                // Nothing is cached: every get asks AdministradorPersistencia.ObtenerPadre for the
                // enclosing PaginaBase again.
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
            }
        }

        BarraBotones _br = new BarraBotones();

        /// <summary>
        /// Imprime el reporte: guarda los parametros en el servidor y abre el visualizador de reportes
        /// </summary>
        void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            string chekboxProveedor = string.Empty;
            string chekboxFechas = string.Empty;

            // The filter controls that ObtenerFiltros reads to build the text describing the
            // active filters.
            IList<object> lista = new List<object>();

            lista.Add(txtFiltroBeneficiario);
            lista.Add(txtFiltroFolio);
            lista.Add(txtFiltroIniciaSerie);
            lista.Add(txtFiltroFinSerie);
            lista.Add(ctrlFecha1);
            lista.Add(ctrlFecha2);
            lista.Add(txtFiltroImporte);
            lista.Add(cfFechaVence1);
            lista.Add(cfFechaVence2);
            lista.Add(cboEstatus);
            lista.Add(ctrlFechaEstatus1);
            lista.Add(ctrlFechaEstatus2);
            lista.Add(txtFiltroIntereses);
            lista.Add(txtFiltroComentario);
            lista.Add(txtFiltroDeudor);
            lista.Add(txtFiltroAval);

            //se busca la descripcion de los filtros
            ServiciosImpresionGenerica serviciosImprimir = new ServiciosImpresionGenerica();
            // Only chekboxProveedor from the out parameters is placed into the array sent to the
            // server.
            serviciosImprimir.ObtenerFiltros(out chekboxProveedor,
                out chekboxFechas,
                "VerificaMovtosCxC", "", "",
                lista, true, "", "", false, 0, "",
                false, false, false);

            //Se obtiene el nombre del reporte
            string nombreReporte = txtNombreReporte.Text.ToUpper();
            //Se obtiene el Rango de las Fechas
            string rangoFechas = serviciosImprimir.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha, 0, false);

            // A 13-position array sent as parametrosSL. Position 0 is the uppercased report name,
            // 1 and 2 the date texts, 4 the selected ordering Id, 9 the filter description and 10
            // the date-range text. Position 12 is the string "false", and the rest are empty
            // strings.
            string[] parametrosArmado = new string[]{  nombreReporte, 
                cfFechaDesde.Text, 
                cfFechaHasta.Text,
                "",
                cboOrdenadoPrimeroPor.SelectedId.ToString(), 
                "",
                "","", "",
                chekboxProveedor, rangoFechas,
                "", "false"};

            // The busy indicator stays on until the response handler below turns it off.
            busy_Verificador_Movtos_CxC.IsBusy = true;

            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "CuentasPorCobrar/GuardarParametrosReportePagareSL";
            ajax.Params = new Dictionary<string, object>()
            {
                { "parametrosSL",  parametrosArmado }
            };
            // The handler does not inspect the response argument; it clears the busy indicator and
            // opens the report viewer whenever the upload completes.
            ajax.AjaxResponse += new System.Net.UploadStringCompletedEventHandler((s, a) =>
            {
                busy_Verificador_Movtos_CxC.IsBusy = false;
                Tools.AbrirVisualizadorReporte(true);
            });
            ajax.Request();


        }

        void PaginaBase_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }
}
