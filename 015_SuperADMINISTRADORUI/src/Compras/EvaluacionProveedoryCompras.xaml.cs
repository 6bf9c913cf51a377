/*
 * Runs the screen for the supplier and purchase evaluation report. It collects dates, sort order,
 * voucher types and filters, sends them to the server and opens the report viewer. The constructor
 * wires the typed lookups and the date checks. The Loaded handler runs once per instance: it
 * attaches to the hosting page's print button, resets the controls to defaults and restores the
 * last-used values from isolated storage as the data context. When printing gets its reply, it
 * saves that data context back to the same file, so the next load starts from the values last
 * printed.
 */
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Catalagos;
using System.Net;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class EvaluacionProveedoryCompras : VelleLio.Silverlight.Controls.PaginaBase
    {
        #region Propiedades

        /// <summary>
        /// Starts as an empty bar and is replaced by the hosting page's bar on first load, if a
        /// host page is found.
        /// </summary>
        private BarraBotones _br = new BarraBotones();
        /// <summary>
        /// Isolated storage file shared by the save in the print reply and the restore in
        /// CargarUltimoTeclado; both must use the same name for restoring to work.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "Compras_rptEvaluacionProveedorCompras.txt";

        /// <summary>
        /// Looks up the nearest PaginaBase ancestor through AdministradorPersistencia; every read
        /// repeats that search rather than caching the result.
        /// </summary>
        VelleLio.Silverlight.Controls.PaginaBase PaginaBase
        {
            get
            {
                return (VelleLio.Silverlight.Controls.PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this, "");
            }
        }
        /// <summary>
        /// Set when a print request starts and cleared only in the reply's timer or the alert's
        /// callback, so clicks in between are ignored.
        /// </summary>
        bool _isPrinting;
        /// <summary>
        /// Guards the Loaded handler, since Loaded can fire again when the control re-enters the
        /// visual tree; without it the print handler would be attached twice.
        /// </summary>
        bool _loaded;
        #endregion

        #region Constructor
        public EvaluacionProveedoryCompras()
        {
            InitializeComponent();
            _loaded = false;
            this.Loaded += new RoutedEventHandler(VentasNetas_Loaded);
            // One search service instance is captured by all the key-down lambdas below, so every
            // filter box shares it.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            // Exclusion and client boxes both search the Proveedor catalog; the seller box
            // searches Usuario.
            txtFiltroExcluir.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Proveedor), txtFiltroExcluir, true);
            });

            txtFiltroEmpresa.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Empresa), txtFiltroEmpresa, true);
            });

            txtFiltroSucursal.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Sucursal), txtFiltroSucursal, true);
            });

            txtFiltroTipoComprobante1.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.TipoComprobanteCompra), txtFiltroTipoComprobante1, true);
            });

            txtFiltroTipoComprobante2.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.TipoComprobanteCompra), txtFiltroTipoComprobante2, true);
            });

            txtFiltroTipoComprobante3.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.TipoComprobanteCompra), txtFiltroTipoComprobante3, true);
            });

            txtFiltroCliente.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Proveedor), txtFiltroCliente, true);
            });

            txtFiltroVendedor.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Usuario), txtFiltroVendedor, true);
            });

            cboOrdenadoPrimeroPor.ElementoSeleccionado += new EventHandler(cboOrdenadoPrimeroPor_ElementoSeleccionado);
            // Both date pickers run the same range check, so the order is verified whichever end
            // the user changes.
            cfFechaDesde.FechaSeleccionada += new EventHandler((s, a) => { ValidaFecha(); });
            cfFechaHasta.FechaSeleccionada += new EventHandler((s, a) => { ValidaFecha(); });
        }
        #endregion

        #region Eventos
        /// <summary>
        /// Only id 1 restores the default report title; picking id 2 leaves whatever name the user
        /// typed.
        /// </summary>
        void cboOrdenadoPrimeroPor_ElementoSeleccionado(object sender, EventArgs e)
        {
            int seleccionado = cboOrdenadoPrimeroPor.SelectedId;
            switch (seleccionado)
            {
                case 1:
                    txtNombreReporte.Text = "EVALUACIÓN DE PROVEEDORES Y COMPRAS";
                    break;
            }
        }
        private void cfFechaHasta_LostFocus(object sender, RoutedEventArgs e)
        {
        }
        /// <summary>
        /// The order matters: the host page is configured first, then defaults are loaded, then
        /// stored values are placed in the data context, and only then is the print preset control
        /// pointed at LayoutRoot_Fuente.
        /// </summary>
        private void VentasNetas_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                if (PaginaBase != null)
                {
                    _br = PaginaBase.ObtenerBarraBotones();
                    PaginaBase.btnImprimir_onClick += new EventHandler(br_btnImprimir_onClick);
                    this.PaginaBase.EsCatalogo = false;
                    this.PaginaBase.Titulo = "Evaluación de Proveedores y Compras";
                    this.PaginaBase.AyudaPagina = "Ayuda05-17-1Compras-EvaluacionProveedores.htm";
                }
                CargarDatosIniciales();
                CargarUltimoTeclado();
                ctrlPredefinidoImp.NombrePantalla = "ComparativoCompra";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                ctrlPredefinidoImp.TipoUI = typeof(rptEvaluaciondeProveedoryCompras);

                txtNombreReporte.Foco(400);
                _loaded = true;
            }
        }
        #endregion

        #region Metodos


        /// <summary>
        /// Requires voucher types 1 and 2; type 3 may be empty. With both filled, it builds the
        /// filter text, posts the parameters and waits for the reply before allowing another print.
        /// </summary>
        private void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            if (_isPrinting == false)
            {
                _isPrinting = true;
                string filtrosTexto = string.Empty;
                string filtrosHTML = string.Empty;
                if (!String.IsNullOrEmpty(txtFiltroTipoComprobante1.Text) && !String.IsNullOrEmpty(txtFiltroTipoComprobante2.Text))
                {
                    IList<Object> cajasControlesFiltros = new List<Object>();
                    cajasControlesFiltros.Add(txtFiltroEmpresa);
                    cajasControlesFiltros.Add(txtFiltroSucursal);
                    cajasControlesFiltros.Add(txtFiltroCliente);
                    cajasControlesFiltros.Add(txtFiltroVendedor);
                    ServiciosImpresionGenerica servImpGenerica = new ServiciosImpresionGenerica();
                    // Only the company, branch, client and seller boxes feed the filter summary
                    // text; the voucher and exclusion boxes are sent as separate parameters.
                    servImpGenerica.ObtenerFiltros(out filtrosHTML, out filtrosTexto, "Compra Neta", "", "", cajasControlesFiltros);

                    string nombreReporte = txtNombreReporte.Text.ToUpper();
                    string odenadoPrimero = ((ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id.ToString();
                    string RangoFechas = servImpGenerica.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha);

                    // The array is sent as is under the key parametrosSL, so each value is known
                    // only by its position. Inserting or reordering entries shifts every later
                    // one. The fourth entry is always the literal "1".
                    string[] parametrosSL = new string[]{
                    nombreReporte,								
                    cfFechaDesde.Fecha.Value.ToString("dd/MM/yyyy"),								//Fecha Desde									
				    cfFechaHasta.Fecha.Value.ToString("dd/MM/yyyy"),								//Fecha Hasta
					"1", 
					odenadoPrimero,											//Ordenado primero por:
					filtrosTexto,
                    RangoFechas,
                    txtFiltroExcluir.Text, 
                    txtFiltroTipoComprobante1.Text,
                    txtFiltroTipoComprobante2.Text,
                    txtFiltroTipoComprobante3.Text,
					cboConSinDocumentosSubsecuentes.SelectedId.ToString()
					};
                    this.busy_Ventas_Netas.IsBusy = true;
                    var peticion = new VelleLio.Silverlight.Base.AjaxRequest
                    {
                        Uri = "Compras/GuardarParametrosEvaluaciondeProveedoresyCompras",
                        Params = new Dictionary<string, Object> { { "parametrosSL", parametrosSL } }
                    };
                    // Runs on any reply: it opens the viewer and saves the current data context as
                    // JSON. A timer then clears the busy flag 1300 ms later, so the overlay stays
                    // up briefly after the viewer opens.
                    peticion.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        VelleLio.Silverlight.Base.Tools.AbrirVisualizadorReporte(true);
                        rptEvaluaciondeProveedoryCompras ultimosTecleados = (rptEvaluaciondeProveedoryCompras)LayoutRoot_Fuente.DataContext;
                        VelleLio.Silverlight.Base.IsolatedStorage.GrabarArchivo(VelleLio.Silverlight.Base.JsonManager.ConvertObjectToJSON(ultimosTecleados), _nombreArchivoUltimosTecleados);
                        VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(1300, (sr, ars) =>
                        {
                            this.busy_Ventas_Netas.IsBusy = false;
                            _isPrinting = false;
                        });
                    };

                    peticion.Request(null, null);
                }
                else
                {
                    // This path never sends a request, so _isPrinting is cleared here in the alert
                    // callback; focus then returns to the first voucher box.
                    CajaAlerta.Mostrar("Es necesario indicar los Tipos de comprobante 1 y  2  ", enumTipoAlerta.Error, enumTipoSecuenciaBotones.SoloAceptar, new EventHandler((s, a) =>
                    {
                        _isPrinting = false;
                        txtFiltroTipoComprobante1.Foco(100);
                    }));
                }
            }
        }

        /// <summary>
        /// Also called from ObtenerNuevoUltimoTecleado, so a first run or an unreadable stored file
        /// resets the controls a second time. Both dates become today with no time part.
        /// </summary>
        private void CargarDatosIniciales()
        {
            cargarCombos();
            cfFechaDesde.Fecha = Tools.ConvertirFechaSinHora(DateTime.Now);
            cfFechaHasta.Fecha = Tools.ConvertirFechaSinHora(DateTime.Now);
            txtNombreReporte.Text = "EVALUACIÓN DE PROVEEDORES Y COMPRAS";
            cboOrdenadoPrimeroPor.SelectedId = 1;
            cboConSinDocumentosSubsecuentes.SelectedId = 1;
        }
        /// <summary>
        /// Does nothing while either date is empty. For example, from the 10th to the 5th triggers
        /// the alert, cancels the pending navigation on the end picker and sends focus back to the
        /// start date.
        /// </summary>
        private void ValidaFecha()
        {
            if (cfFechaDesde.Fecha != null && cfFechaHasta.Fecha != null)
            {
                if (cfFechaDesde.Fecha > cfFechaHasta.Fecha)
                {
                    cfFechaHasta.CancelarNavegacion = true;
                    CajaAlerta.Mostrar("Rango de Fechas Incorrecto, Fecha final menor que fecha inicial", enumTipoAlerta.Caja, enumTipoSecuenciaBotones.SoloAceptar, new EventHandler((ss, aa) => { cfFechaDesde.Foco(0); }));

                }
            }
        }
        /// <summary>
        /// Builds three fixed lists. The ids, not the texts, are what get read later: the first
        /// combo's id goes into the print parameters, and so does the documents combo's id.
        /// </summary>
        private void cargarCombos()
        {
            ListaConsultaGenerica lista = new ListaConsultaGenerica();
            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica { Id = 1, Clave = "Proveedor - Serie - Folio", Nombre = "Proveedor - Serie - Folio", ClaveNombre = "Proveedor - Serie - Folio" });
            lista.Add(new ConsultaGenerica { Id = 2, Clave = "Proveedor - Fecha", Nombre = "Proveedor - Fecha", ClaveNombre = "Proveedor - Fecha" });
            cboOrdenadoPrimeroPor.ItemsSource = lista;

            lista = new ListaConsultaGenerica();
            // Ids 5 and 6 are given no default selection here, unlike the other two combos.
            lista.Add(new ConsultaGenerica { Id = 5, Clave = "Empresa - Sucursal", Nombre = "Empresa - Sucursal", ClaveNombre = "Empresa - Sucursal" });
            lista.Add(new ConsultaGenerica { Id = 6, Clave = "Nimguno", Nombre = "Nimguno", ClaveNombre = "Nimguno" });
            cboOrdenadoDespuesPor.ItemsSource = lista;

            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica { Id = 1, Clave = "Todos", Nombre = "Todos", ClaveNombre = "Todos" });
            lista.Add(new ConsultaGenerica { Id = 2, Clave = "Si Tiene", Nombre = "Si Tiene", ClaveNombre = "Si Tiene" });
            lista.Add(new ConsultaGenerica { Id = 3, Clave = "No Tiene", Nombre = "No Tiene", ClaveNombre = "No Tiene" });
            

            cboConSinDocumentosSubsecuentes.ItemsSource = lista;
            // CargarDatosIniciales later sets SelectedId to 1, which matches this first item.
            cboConSinDocumentosSubsecuentes.SeleccionarPrimerItem();
        }
        /// <summary>
        /// Enables txtFiltroLinea1 through txtFiltroLineaN, then clears and disables the rest up to
        /// 5. For example, 2 enables boxes 1 and 2 and blanks and disables boxes 3, 4 and 5; 0
        /// disables all five.
        /// </summary>
        private void HabilitaDesHabilitaCapturaLineas(int lineasSubLineas)
        {
            for (int i = 1; i < lineasSubLineas + 1; i++)
            {
                CajaTexto ctl = (CajaTexto)this.FindName("txtFiltroLinea" + i);
                ctl.Habilitar = true;
            }
            for (int j = lineasSubLineas + 1; j < 6; j++)
            {
                CajaTexto ctl = (CajaTexto)this.FindName("txtFiltroLinea" + j);
                ctl.Text = string.Empty;
                ctl.Habilitar = false;
            }
        }

        /// <summary>
        /// An empty stored text means nothing was saved yet, so defaults are filled in. If the JSON
        /// cannot be converted, a fresh object with defaults is used instead. Either way the result
        /// becomes the data context of LayoutRoot_Fuente.
        /// </summary>
        private void CargarUltimoTeclado()
        {
            string json_ultimosTecleados = VelleLio.Silverlight.Base.IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            rptEvaluaciondeProveedoryCompras ultimosTecleados = new rptEvaluaciondeProveedoryCompras();
            if (json_ultimosTecleados != "")
            {
                try
                {
                    ultimosTecleados = (rptEvaluaciondeProveedoryCompras)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(rptEvaluaciondeProveedoryCompras), VelleLio.Silverlight.Base.IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
                }
                catch
                {
                    ultimosTecleados = new rptEvaluaciondeProveedoryCompras();
                    ObtenerNuevoUltimoTecleado(ultimosTecleados);

                }
            }
            else
            {
                ObtenerNuevoUltimoTecleado(ultimosTecleados);
            }
            LayoutRoot_Fuente.DataContext = ultimosTecleados;
        }

        /// <summary>
        /// Fills the given object in place with today's date for both period and accumulated
        /// ranges, option values of 1 and the default title, then resets the screen controls too.
        /// </summary>
        private void ObtenerNuevoUltimoTecleado(rptEvaluaciondeProveedoryCompras ultimosTecleados)
        {
            ultimosTecleados.PeriodoInicio = Tools.ConvertirFechaSinHora(DateTime.Now);
            ultimosTecleados.PeriodoFin = Tools.ConvertirFechaSinHora(DateTime.Now);
            ultimosTecleados.AcumuladoInicio = Tools.ConvertirFechaSinHora(DateTime.Now);
            ultimosTecleados.AcumuladoFin = Tools.ConvertirFechaSinHora(DateTime.Now);
            ultimosTecleados.CboAcumulado = 1;
            ultimosTecleados.Contenido = 1;
            ultimosTecleados.Ordenado1 = 1;
            ultimosTecleados.Ordenado2 = 1;
            ultimosTecleados.NombreReporte = "EVALUACIÓN DE PROVEEDORES Y COMPRAS";
            CargarDatosIniciales();
        }
        #endregion
    }
}
