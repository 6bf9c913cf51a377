/*
 * Runs a search page for a historical report of accounts-receivable vouchers. On first load it
 * sets both dates to today, hides the host page's button bar, record-count box and print option,
 * and wires key-driven lookups on each filter box. It also restores the last values typed from
 * isolated storage. On print, btnImprimir_Boton_Click checks the end date and folio text, merges
 * the generic filters with a series and folio clause built by FiltroQuery from ObtenerFiltrosIN
 * and ObtenerFiltrosBetween, and posts seven string parameters to the server. The reply opens the
 * report viewer and saves the form's data context as JSON for CargarUltimosTecleados to reload
 * next time.
 */
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.CalendarioCustom;
using VelleLio.Silverlight.DataPager;
using Lite.Library;
using Lite.XSD;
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
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Catalogos;
using SLVisifire.Charts;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class HistorioComprobante : PaginaBase
    {
        /// <summary>
        /// Define si ya se presionó el botón de imprimir.
        /// Esto es para evitar que se envíen múltiples peticiones si se presiona varias veces el botón.
        /// </summary>
        private bool _imprimiendo=false;
        /// <summary>
        /// Set once the Loaded handler has run, so the setup and its event subscriptions happen
        /// only on the first load, even if Loaded fires again.
        /// </summary>
        private bool _loaded = false;

        public HistorioComprobante()
        {
            this.InitializeComponent();            
            this.Loaded += new RoutedEventHandler(HistorioComprobante_Loaded);
            this._loaded = false;
        }

        #region Eventos

        void HistorioComprobante_Loaded(object sender, RoutedEventArgs e)
        {
            if (!this._loaded)
            {
                // A single lookup service instance is captured by every filter lambda below.
                ServiciosBusquedaGenerica servicioBusqueda = new ServiciosBusquedaGenerica();

                this.txtFechaInicio.Fecha = DateTime.Today;
                this.txtFechaFin.Fecha = DateTime.Today;

                // PaginaBase here is the private property at the end of the class, which looks up
                // the enclosing page on each access, not the base class.
                this.PaginaBase.ObtenerBarraBotones().Visibility = System.Windows.Visibility.Collapsed;
                this.PaginaBase.CajaTotalRegistros.Visibility = System.Windows.Visibility.Collapsed;
                PaginaBase.OcultarImprimir();

                PaginaBase.Titulo = "Histórico de Comprobantes de Cuentas Por Cobrar";
                PaginaBase.AyudaPagina = "Ayuda03-14CuentasPorCobrar-HistoricoComprobantes.htm";

                // Each filter box forwards its key presses to FiltrarBusqueda with the entity type
                // to search and the property to match, Clave or Serie; the boolean and callback
                // arguments differ between the boxes.
                txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => servicioBusqueda.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true,null, "Clave");
                txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => servicioBusqueda.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true,null, "Clave");
                txtFiltroSerie.CajaTexto_KeyDown += (s, a) => servicioBusqueda.FiltrarBusqueda(a.Key, typeof(SerieFolioDocumento), txtFiltroSerie, false, (aa, ss) => { }, "Serie");
                txtFiltroGrupo.CajaTexto_KeyDown += (s, a) => servicioBusqueda.FiltrarBusqueda(a.Key, typeof(GrupoTipo), txtFiltroGrupo, false, (aa, ss) => { }, "Clave");
                // The series text is upper-cased when the box loses focus, before it is copied
                // into the like pattern at print time.
                txtFiltroSerie.LostFocus += (s, a) => txtFiltroSerie.Text=txtFiltroSerie.Text.ToUpper();                
                txtFiltroCliente.CajaTexto_KeyDown += (s, a) => servicioBusqueda.FiltrarBusqueda(a.Key, typeof(Cliente), txtFiltroCliente, true, null, "Clave");
                txtFiltroCuenta.CajaTexto_KeyDown += (s, a) => servicioBusqueda.FiltrarBusqueda(a.Key, typeof(CuentaDeCuentaPorCobrar), txtFiltroCuenta, true, null, "Clave");
                // The salesperson lookup is limited to users with EsVendedor set and, through the
                // branch box, to the branch typed there.
                txtFiltroVendedor.CajaTexto_KeyDown += (s, a) =>
                {
                    string complementoWhereOrderByViejo = string.Empty;
                    string complementoWhereOrderByNuevo = string.Empty;
                    IList<object> camposAValidar = new List<object>();

                    // PropiedadFiltroReporte is set for this call only to a pipe-separated pair of
                    // paths so that ObtenerFiltros builds the branch condition from them; it is
                    // reset at the end of the handler.
                    txtFiltroSucursal.PropiedadFiltroReporte = "sucursal.clave|SucursalPertenece.Clave";
                    camposAValidar.Add(txtFiltroSucursal);

                    ServiciosImpresionGenerica servicioImpresionGenerica = new ServiciosImpresionGenerica();
                    servicioImpresionGenerica.ObtenerFiltros(out complementoWhereOrderByViejo, out complementoWhereOrderByNuevo, "rptDiarioCompras", "", "", camposAValidar);
                    // The returned clause starts with where; turning it into and lets it follow
                    // the fixed EsVendedor condition passed below.
                    complementoWhereOrderByViejo = complementoWhereOrderByViejo.Replace("where", "and");

                    //Como el filtro es de un reporte es necesario sustituir los campos por los usados en la consulta
                    complementoWhereOrderByViejo = complementoWhereOrderByViejo.Replace("sucursal.clave", "obj.Sucursal.Clave");
                    complementoWhereOrderByViejo = complementoWhereOrderByViejo.Replace("SucursalPertenece.Clave", "obj.SucursalPertenece.Clave");

                    servicioBusqueda.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroVendedor, true, null, "Clave", 0, " where obj.EsVendedor = 1 " + complementoWhereOrderByViejo);
                    // Restored so the print handler's ObtenerFiltros call sees the branch box's
                    // usual filter property.
                    txtFiltroSucursal.PropiedadFiltroReporte = "suc.clave";
                };
                
                this.btnImprimirReporte.Boton_Click += new EventHandler(btnImprimir_Boton_Click);
                this.txtFechaInicio.Foco(500);
                this._loaded = true;

                CargarUltimosTecleados();
            }
        }
        #endregion

        #region Eventos Controles
        /// <summary>
        /// Isolated storage file holding the last typed filter values as JSON, written after each
        /// print and read on first load.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "histCompCxc.txt";

        void btnImprimir_Boton_Click(object sender, EventArgs e)
        {
            string complementoWhereOrderByViejo = string.Empty;
            string complementoWhereOrderByNuevo = string.Empty;
            IList<object> camposAValidar = new List<object>();

            // Series and folio are left out of this list; they become a separate clause below.
            camposAValidar.Add(txtFiltroEmpresa);
            camposAValidar.Add(txtFiltroSucursal);
            camposAValidar.Add(txtFiltroGrupo);            
            camposAValidar.Add(txtFiltroVendedor);
            camposAValidar.Add(txtFiltroCliente);
            camposAValidar.Add(txtFiltroCuenta);
            
            // Only the end date is required; a missing start date is sent as an empty string.
            if (!this.txtFechaFin.Fecha.HasValue)
            {
                CajaAlerta.Mostrar("Debe indicar la fecha fin.", enumTipoAlerta.Advertencia, callback: (s, a) => txtFechaFin.Foco(1));
                return;
            }

            // Folio accepts lists and ranges such as 5, 10-20, 30: only digits, commas, hyphens
            // and whitespace pass; anything else stops the print.
            if (!string.IsNullOrEmpty(txtFiltroFolio.Text) && txtFiltroFolio.Text.Any(ch => !char.IsDigit(ch) && ch != ',' && ch != '-' && !char.IsWhiteSpace(ch)))
            {
                CajaAlerta.Mostrar("El folio sólo admite números, comas y guiones.", enumTipoAlerta.Advertencia);
                return;
            }

            ServiciosImpresionGenerica servicioImpresionGenerica = new ServiciosImpresionGenerica();
            servicioImpresionGenerica.ObtenerFiltros(out complementoWhereOrderByViejo, out complementoWhereOrderByNuevo, "HM", "", "", camposAValidar);
            // Removing where leaves a bare condition, so the series and folio clause can be joined
            // with and.
            complementoWhereOrderByViejo = complementoWhereOrderByViejo.Replace("where", "");

            //Filtro para la serie y folio
            string filtroSerieDoc = "";
            string filtroSerieAfecta = "";
            if (!string.IsNullOrEmpty(txtFiltroSerie.Text))
            {
                // Single quotes are doubled so the series text stays inside the SQL string
                // literal.
                string serie = txtFiltroSerie.Text.Replace("'", "''");
                filtroSerieDoc = "det.docuSerie like '%25"+serie+"%25' ";
                filtroSerieAfecta = "det.docuAfectaSerie like '%25" + serie + "%25' ";
            }

            if (!string.IsNullOrEmpty(txtFiltroFolio.Text))
            {
                // When both series and folio are given, they are joined with and inside each of
                // the two conditions.
                filtroSerieDoc += !string.IsNullOrEmpty(txtFiltroSerie.Text) ? "and " : "";
                filtroSerieAfecta += !string.IsNullOrEmpty(txtFiltroSerie.Text) ? "and " : "";

                filtroSerieDoc += FiltroQuery("det.docuNumero", this.txtFiltroFolio.Text);
                filtroSerieAfecta += FiltroQuery("det.docuAfectaNumero", this.txtFiltroFolio.Text);
            }

            // A row matches when either the document's own series and folio or those of the
            // document it affects match. For series A and folio 5 this is (docuSerie like A and
            // docuNumero in (5) or docuAfectaSerie like A and docuAfectaNumero in (5)); and binds
            // tighter than or, so each pair is grouped.
            if (!string.IsNullOrEmpty(filtroSerieDoc) || !string.IsNullOrEmpty(filtroSerieAfecta))
            {
                complementoWhereOrderByViejo += !string.IsNullOrEmpty(complementoWhereOrderByViejo) ? " and " : "";
                complementoWhereOrderByViejo += string.Format("({0} {1} {2})", filtroSerieDoc, !string.IsNullOrEmpty(filtroSerieDoc) ? " or " : "", filtroSerieAfecta);
            }

            //Rango de fechas para mostrar en el reporte
            string rango = servicioImpresionGenerica.ObtenerRangoFechas(txtFechaInicio.Fecha, txtFechaFin.Fecha);
            
            //Parámetros para mandar al servidor
            string[] parametros = 
            { 
                this.txtFechaInicio.Fecha == null ? "" : this.txtFechaInicio.Fecha.Value.ToString("yyyyMMdd"),
                this.txtFechaFin.Fecha.Value.ToString("yyyyMMdd"),
                complementoWhereOrderByViejo,
                rango,
                this.chkMostrarSoloPagos.IsChecked.ToString().ToLower(),
                this.chkNegativos.IsChecked.ToString().ToLower(),
                this.chkAgrupar.IsChecked.ToString().ToLower()
            };

            // A click while a request is pending is ignored; the flag is cleared only in the
            // response callback.
            if (!this._imprimiendo)
            {
                this._imprimiendo = true;

                //Aquí se prepara la información que se mandarán a imprimir.
                this.busy.IsBusy = true;
                // Sends the parameters in this order: start and end date as yyyyMMdd, the where
                // clause, the display range from ObtenerRangoFechas, then the three check boxes as
                // lower-case strings such as true or false.
                new AjaxRequest
                {
                    Uri = "CuentasPorCobrar/GuardarParametrosHistoricoComprobantes",
                    Params = new Dictionary<string, object> 
                    {                    
                        {"parametros",parametros}                        
                    },
                    AjaxResponse = (s, a) =>
                    {
                        this.busy.IsBusy = false;
                        // The report viewer is opened only after the server has stored the
                        // parameters.
                        Base.Tools.AbrirVisualizadorReporte(true);

                        //Mientras se busca una solución definitiva, guardamos los últimos parámetros tecleados
                        rptHistoricoComprobante rpt=(rptHistoricoComprobante)this.LayoutRoot_Fuente.DataContext;
                        IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(rpt), this._nombreArchivoUltimosTecleados);

                        this._imprimiendo = false;
                    }
                }.Request();
            }
        }

        /// <summary>
        /// A fresh rptHistoricoComprobante is bound first, so the form has an object even when the
        /// stored file is blank or does not deserialize; a non-null stored object then replaces it.
        /// </summary>
        private void CargarUltimosTecleados()
        {
            //Mientras se busca una solución definitiva, consultamos los últimos parámetros tecleados
            string info = IsolatedStorage.LeerArchivo(this._nombreArchivoUltimosTecleados);
            rptHistoricoComprobante rpt = new rptHistoricoComprobante();
            this.LayoutRoot_Fuente.DataContext = rpt;

            if (info.Trim() != "")
            {
                rpt = (rptHistoricoComprobante)JsonManager.ConvertJsonToObject(typeof(rptHistoricoComprobante), info);
                if (rpt != null)
                {
                    this.LayoutRoot_Fuente.DataContext = rpt;
                }
            }            
        }

        /// <summary>
        /// Builds a parenthesized condition for one column from the folio text: an in list for
        /// single numbers and one between per range, joined with or. Example: 1,3,5-8 on
        /// det.docuNumero gives ( det.docuNumero in (1,3) or det.docuNumero between 5 and 8 ).
        /// </summary>
        private string FiltroQuery(string propiedad, string filtro)
        {
            StringBuilder expresion = new StringBuilder();
            if (!string.IsNullOrEmpty(propiedad) || !string.IsNullOrEmpty(propiedad))
            {
                string filtroIN = this.ObtenerFiltrosIN(filtro);
                List<string> filtroBetween = this.ObtenerFiltrosBetween(filtro);
                // agregoComa becomes true once any condition has been written, so or goes only
                // between conditions.
                bool agregoComa = false;

                expresion.Append("( ");

                if (!string.IsNullOrEmpty(filtroIN))
                {
                    expresion.Append(string.Format(" {0} in ({1}) ", propiedad, filtroIN));
                    agregoComa = true;
                }

                foreach (string filtroBetw in filtroBetween)
                {
                    if (agregoComa)
                    {
                        expresion.Append(" or ");
                    }

                    expresion.Append(string.Format(" {0} between {1} ", propiedad, filtroBetw));
                    agregoComa = true;
                }

                expresion.Append(") ");
            }

            return expresion.ToString();
        }

        /// <summary>
        /// Se encarga de obtener los filtros IN
        /// </summary>
        /// <param name="filtro">Filtro tecleado en el control</param>
        /// <returns></returns>
        private string ObtenerFiltrosIN(string filtro)
        {
            StringBuilder filtros = new StringBuilder();
            // With no hyphen the whole text is used as the in list, so 1, 2 stays 1, 2 with its
            // spacing.
            if (!filtro.Contains('-'))
            {
                filtros.Append(filtro);
            }
            else
            {
                string[] filtrosArreglo = filtro.Split(',');

                foreach (string filtroReportado in filtrosArreglo)
                {
                    if (!filtroReportado.Contains('-'))
                    {
                        filtros.Append(filtroReportado + ",");
                    }
                }

                // Drops the trailing comma left by the loop, so 1,3,5-8 gives 1,3; when only
                // ranges were typed the result is empty and FiltroQuery writes no in list.
                if (filtros.Length > 1)
                {
                    filtros.Remove(filtros.Length - 1, 1);
                }
            }

            return filtros.ToString();
        }

        /// <summary>
        /// Se encarga de obtener los filtros Between
        /// </summary>
        /// <param name="filtro">Filtro tecleado en el control</param>
        /// <returns></returns>
        private List<string> ObtenerFiltrosBetween(string filtro)
        {
            List<string> filtrosReportados = new List<string>();

            // Each comma-separated piece with a hyphen becomes a between operand built from the
            // first two parts of its split, so 5-8 gives 5 and 8.
            if (filtro.Contains('-'))
            {
                string[] filtrosArreglo = filtro.Split(',');

                foreach (string filtroReportado in filtrosArreglo)
                {
                    if (filtroReportado.Contains('-'))
                    {
                        string[] rango = filtroReportado.Split('-');
                        filtrosReportados.Add(string.Format("{0} and {1}", rango[0], rango[1]));
                    }
                }
            }

            return filtrosReportados;
        }
        #endregion
               
        #region Propiedades
        private Home.Principal PaginaPrincipal
        {
            get
            {
                // Resolved anew on every access through AdministradorPersistencia and cast to the
                // main page type.
                return (Home.Principal)(AdministradorPersistencia.ObtenerPaginaPrincipal(this));
            }
        }

        private PaginaBase PaginaBase
        {
            get
            {
                // Looked up each time by type among this control's parents; inside the class this
                // property's name takes precedence, so PaginaBase.Titulo and similar calls act on
                // the enclosing page.
                return (PaginaBase)(AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this));
            }
        }
        #endregion
    }
}
