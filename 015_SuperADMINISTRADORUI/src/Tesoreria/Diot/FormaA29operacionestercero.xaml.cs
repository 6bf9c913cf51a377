/*
 * Lets the user pick a company and a date range, asks the server to generate the declaration
 * archive, and opens that archive for download. A one-time Loaded setup, guarded by cargandoForma,
 * configures the host page's buttons and title and subscribes the handlers. When the host's
 * request manager reports that the form is complete, the company and dates are filled from the
 * last-entered record. The generate button checks that a company is chosen, then posts the
 * request. On success it opens the zip and the report viewer.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

using System.Windows.Browser;
using System.Windows.Controls.Data;

using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Tesoreria.Diot
{
    public partial class FormaA29operacionestercero : PaginaBase
    {
        #region Contructores
        public FormaA29operacionestercero()
        {
            InitializeComponent();

            InicializarAP();
            this.Loaded += new RoutedEventHandler(ConceptosTesoreria_Loaded);

            lblArchivoTexto.Hipervinculo_onClick += new EventHandler(lblArchivoTexto_Hipervinculo_onClick);
        }

        void ConceptosTesoreria_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again when the page is re-attached. This flag is cleared at the end
            // of the block, so the buttons are hidden and the handlers subscribed only once.
            if (cargandoForma)
            {
                this.PaginaBase.ObtenerBarraBotones().OcultarTodosLosBotones();
                this.PaginaBase.Titulo = "Generación de la declaración";
                this.PaginaBase.OcultarImprimir();
                
                // This is only an initial default. RequestManager_FormComplete sets it again and
                // may replace it with the last-entered company.
                cboEmpresa.SelectedId = Principal.DatosConexion.idEmpresa;
                cboEmpresa.Hipervinculo_onClick += new EventHandler(cboEmpresa_Hipervinculo_onClick);

                // The handlers and help settings below are attached only when a PaginaBase
                // ancestor is found.
                if (this.PaginaBase != null)
                {
                    this.PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                    this.PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
                    this.btnGenerar.Boton_Click += new EventHandler(btnGenerar_Boton_Click);
                   
                    this.PaginaBase.AyudaPagina = "Ayuda07-15-4Tesoreria-FormaA29.htm";
                    this.PaginaBase.MostrarRegistros = false;
                }
                cargandoForma = false;
            }
        }

        void cboEmpresa_Hipervinculo_onClick(object sender, EventArgs e)
        {
            this.Principal.AbrirPantalla("Empresas");
        }

        

        #region (_///_)CargarForma_(_///_)

        
        #region CargarCombos    
        public void CargarCombos()
        {
        }
        #endregion

        /// <summary> Muestra el archivo de texto para poder descargar 
        /// </summary>
        void lblArchivoTexto_Hipervinculo_onClick(object sender, EventArgs e)
        {
            String url = Tools.ServerUri();
            // Opens the archive path under the server root in a named window so the browser
            // downloads it. The link is then hidden.
            HtmlPage.Window.Eval("window.open(\"" + url + "Diot/DEC_A29.zip\",\"ImpresionComprobante\",\"left=0,top=0,resizable=1,scrollbars=1,toolbar=0,status=no,fullscreen=0,location=0\")");
            lblArchivoTexto.Visibility = Visibility.Collapsed;

        }

        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
        }



        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // The connection's company comes first, so it remains selected when the last-entered
            // record has no usable company.
            cboEmpresa.SelectedId = Principal.DatosConexion.idEmpresa;
            rptContabilidadUltimaFechaUI ultimaFecha = ServiciosCapturaPoliza.ObtenerUltimaFechaTecleada(Principal);
            txtFechaInicio.Fecha = ultimaFecha.FechaInicio;
            txtFechaFin.Fecha = ultimaFecha.FechaFin;

            // Example: if Empresa is "12" and a list item has ClaveNumero 12 and Id 5, SelectedId
            // becomes 5. A non-numeric string or no matching item leaves the connection's company.
            // The loop does not break, so the last matching item wins.
            if (!string.IsNullOrEmpty(ultimaFecha.Empresa))
            {
                int idEmp = 0;
                if (int.TryParse(ultimaFecha.Empresa, out idEmp))
                {
                    foreach (ConsultaGenerica item in cboEmpresa.ListaItems)
                    {
                        if (item.ClaveNumero == idEmp)
                        {
                            cboEmpresa.SelectedId = item.Id;
                        }
                    }
                }
            }
            CargarCombos();
        }

        #endregion

        private void InicializarAP()
        {
        }

        private void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {

        }

        void btnGenerar_Boton_Click(object sender, EventArgs e)
        {
            // A SelectedId of 0 means no company is chosen. The alert's callback returns focus to
            // the company combo.
            if (cboEmpresa.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe seleccionar la Empresa para generar la DIOT.",
                            enumTipoAlerta.Informativo,
                            default(enumTipoSecuenciaBotones),
                            new EventHandler((ss, ee) =>
                            {
                                cboEmpresa.Foco(1);
                            }));
            }
            else
            {
                GenerarDiot();
            }
        }

        public void GenerarDiot()
        {
            // The busy indicator stays on until the response handler clears it, whether or not the
            // server reports success.
            busy_conceptos_tesoreria.IsBusy = true;
            AjaxRequest rqst = new AjaxRequest
            {
                Uri = "Tesoreria/GenerarFormaA29",
                Params = new Dictionary<string, object>()
				{
					{ "idEmpresa", cboEmpresa.SelectedId },
					{ "fechaInicio" , txtFechaInicio.Fecha.Value.ToString ( "yyyyMMdd" )  },
					{ "fechaFin" , txtFechaFin.Fecha.Value.ToString ( "yyyyMMdd" )  },
				},
                AjaxResponse = (s, a) =>
                {
                    busy_conceptos_tesoreria.IsBusy = false;
                    // Only the success flag of the parsed result is read. When it is false, the
                    // handler just clears the busy indicator.
                    var result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                    if (result.success)
                    {
                        String url = Tools.ServerUri();
                        // This is the same archive path that the lblArchivoTexto link opens.
                        HtmlPage.Window.Eval("window.open(\"" + url + "Diot/DEC_A29.zip\",\"ImpresionComprobante\",\"left=0,top=0,resizable=1,scrollbars=1,toolbar=0,status=no,fullscreen=0,location=0\")");
                        Tools.AbrirVisualizadorReporte(true);
                    }
                }
            };
            rqst.Request();
        }



        #endregion

        #region Propiedades
        /// <summary>
        /// Both properties walk up the parent chain on every access instead of caching the
        /// ancestor, so they return null until the page sits under that ancestor.
        /// </summary>
        PaginaBase PaginaBase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); } }
        Home.Principal Principal { get { return (Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this); } }


        /// <summary>
        /// Starts true and is set to false after the first Loaded setup.
        /// </summary>
        bool cargandoForma = true;
        #endregion

        private void cboClave_ElementoSeleccionado(object sender, EventArgs e)
        {

        }

        private void lblDiotSAT_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Opens an external guide document in its own named window, separate from the archive
            // download window.
            HtmlPage.Window.Eval("window.open(\"http://www.guias-contables.example/web/ARCHIVOS/SA2019/AYUDAS/GuiasProceso/SA_Tesoreria-DEMFormaA29.pdf\",\"GuiaDiot\",\"left=0,top=0,resizable=1,scrollbars=1,toolbar=0,status=no,fullscreen=0,location=0\")");           
        }
    }
}
