/*
 * Builds and sends the parameters for the period income report in receivables, or the expense
 * report in payables when the constructor gets tipo 2. The constructor picks labels, filter
 * property paths and the storage file name for that variant, and it wires a key-down lookup on
 * each filter box. The Loaded handler runs setup only once, in this order: hook the parent page's
 * print button, fill the combos and defaults, set the title, then restore the last-used values
 * from isolated storage into LayoutRoot_Fuente.DataContext. Printing posts a fixed-position string
 * array to a controller action. When the reply arrives, it opens the report viewer and saves the
 * current DataContext as JSON, so the next load restores it.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Servicios.CatalogosServiceReference;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Servicios.EventHandlers;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using SLFilePicker;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class IngresosdelPerdiodoCxC : PaginaBase
    {
        /// <summary>
        /// Replaced in Loaded by the parent page's toolbar when a parent is found, so until then it
        /// is only an empty bar.
        /// </summary>
        BarraBotones _br = new BarraBotones();
        /// <summary>
        /// Isolated-storage file that holds the last-used form values as JSON; the constructor
        /// swaps it for tipo 2 so the two variants keep separate files.
        /// </summary>
        string _nombreArchivoUltimosTecleados = "IngresosdelPeriodoCxC_rptIngresosCxC.txt";
        /// <summary>
        /// Set once Loaded setup has run; together with unsubscribing the handler, it keeps setup
        /// from running again if the page is loaded again.
        /// </summary>
        bool _cargoForma;
        /// <summary>
        /// 2 selects the payables variant; every other value uses the receivables behaviour.
        /// </summary>
        int Tipo;

        /// <summary>
        /// Obtiene la Pagina padre
        /// </summary>
        private PaginaBase PaginaBase
        {
            // Looked up anew through ObtenerPadre on each access and may be null. Inside this
            // class the name PaginaBase means this property, so PaginaBase.Titulo sets the parent
            // page's title.
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); }
        }

        public IngresosdelPerdiodoCxC(int tipo)
        {

            // Must run before the tipo branch below, which changes properties of controls created
            // here.
            this.InitializeComponent();
            this.Tipo = tipo;
            // Tipo 2 repoints the filter boxes from customer fields to supplier (docucompra) and
            // payables-movement (movcxp) property paths, and relabels them to match.
            if (tipo == 2)
            {
                this.txtFiltroVendedorCliente.Etiqueta = "Comprador del Proveedor";
                this._nombreArchivoUltimosTecleados = "EgresosdelPeriodoCxP_rptEgresosCxP.txt";
                this.txtFiltroCliente.Etiqueta = "Proveedor";
                this.txtFiltroCliente.PropiedadFiltroReporte = "docucompra.Proveedor.Clave";
                this.txtFiltroEmpresa.PropiedadFiltroReporte = "movcxp.Empresa.Clave";
                this.txtFiltroSucursal.PropiedadFiltroReporte = "movcxp.Sucursal.Clave";
                this.txtFiltroVendedorCliente.PropiedadFiltroReporte = "docucompra.Proveedor.VendedorAsignado.Clave";

            }                
            Loaded += new RoutedEventHandler(IngresosdelPerdiodoCxC_Loaded);
            // A single lookup service is shared by all the key-down handlers below through their
            // closures.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            txtFiltroEmpresa.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true);
            };
            txtFiltroSucursal.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true);
            };
            txtFiltroCliente.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                // Tipo is read at each keystroke, so the lookup searches suppliers for tipo 2 and
                // customers otherwise.
                sbg.FiltrarBusqueda(a.Key, this.Tipo == 2 ? typeof(Proveedor) : typeof(Cliente), txtFiltroCliente, true);
            };
            txtFiltroVendedorCliente.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                if (this.Tipo == 2)
                    sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroVendedorCliente,true);
                else
                    sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroVendedorCliente,true);
            };
            txtLinea.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                // The line box passes two extra arguments, null and "LineaImpresion"; the sub-line
                // box uses the same Linea type without them.
                sbg.FiltrarBusqueda(a.Key, typeof(Linea), txtLinea, true, null, "LineaImpresion");
            };
            txtSubLinea.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Linea), txtSubLinea, true);
            };
        }

        void IngresosdelPerdiodoCxC_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargoForma)
            {
                // With no parent page, the toolbar, title and print hook are skipped, so the print
                // handler is never attached.
                if (PaginaBase != null)
                {             
                    _br = PaginaBase.ObtenerBarraBotones();
                    PaginaBase.btnImprimir_onClick += new EventHandler(br_btnImprimir_onClick);
                    PaginaBase.EsCatalogo = false;
                    if (this.Tipo == 2)
                    {
                        PaginaBase.Titulo = "Egresos del período";
                        this.txtNombreReporte.TextoAyuda = "Título del reporte (100 caracteres). Ejemplo: EGRESOS NETOS DEL PERÍODO Y ACUMULADO DEL MES POR LÍNEA";
                        PaginaBase.AyudaPagina = "Ayuda06-12CuentasPorPagar-Egresos-del-Periodo.htm";
                    }
                    else
                    {
                        PaginaBase.Titulo = "Ingresos del período";
                        PaginaBase.AyudaPagina = "Ayuda03-17CuentasPorCobrar-Ingresos-del-Periodo.htm";
                    }
                }
                // Subscribed before the defaults are set, so choosing another accumulation period
                // rewrites the report title.
                cboAcumulado.ElementoSeleccionado += new EventHandler(cboAcumulado_ElementoSeleccionado);
                CargarDatosIniciales();
                // CargarDatosIniciales has just selected Id 1 (Semanal), so this replaces its "DEL
                // MES" title with the weekly one before stored values are applied.
                SetNombreReporte();
                // Runs last so that saved values, or rebuilt defaults, become the DataContext
                // after the combos already exist.
                CargarUltimoTeclado();
                cfFechaDesde.Foco(400);
                _cargoForma = true;
                // Gives the predefined-print control a screen name, the source layout root and the
                // report model type that matches Tipo.
                ctrlPredefinidoImp.NombrePantalla = this.Tipo == 2 ? "IngresosPeriodoCXC" : "IngresosPeriodoCXP";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;                
                ctrlPredefinidoImp.TipoUI = this.Tipo == 2 ? typeof(rptIngresosCxP) : typeof(rptIngresosCxC);
 
                // Unsubscribes so that later Loaded events do nothing.
                this.Loaded -= new RoutedEventHandler(IngresosdelPerdiodoCxC_Loaded);
            }
        }

        /// <summary>
        /// Each selection change overwrites whatever title the user typed with the standard title
        /// for that period.
        /// </summary>
        void cboAcumulado_ElementoSeleccionado(object sender, EventArgs e)
        {
            SetNombreReporte();
        }

        void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            string clavesFiltros = string.Empty;
            string nombresFiltros = string.Empty;
            // Only these four boxes go through ObtenerFiltros; the line and sub-line texts are
            // passed raw at the end of the parameter array.
            IList<object> listaCajasTexto =  new List<object>();
            listaCajasTexto.Add(txtFiltroEmpresa);
            listaCajasTexto.Add(txtFiltroSucursal);
            listaCajasTexto.Add(txtFiltroCliente);
            listaCajasTexto.Add(txtFiltroVendedorCliente);            
            ServiciosImpresionGenerica siv = new ServiciosImpresionGenerica();
            // ObtenerFiltros fills clavesFiltros and nombresFiltros through out parameters; the
            // first string is the movement-check name for payables or receivables.
            if (this.Tipo == 2)
                siv.ObtenerFiltros(out clavesFiltros, out nombresFiltros, "VerificaMovtosCxP", "", "", listaCajasTexto, true);
            else
                siv.ObtenerFiltros(out clavesFiltros, out nombresFiltros, "VerificaMovtosCxC", "", "", listaCajasTexto, true);            
            string nombreReporte = txtNombreReporte.Text.ToUpper();

            // Both combos need a selected item here, since SelectedItem is cast to
            // ConsultaGenerica and its Id is read directly.
            string periodoAcumulado = ((ConsultaGenerica)cboAcumulado.SelectedItem).Id.ToString();
            string contenido = ((ConsultaGenerica)cboContenido.SelectedItem).Id.ToString();
            string rangoFechas = siv.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha);
            // Positions are fixed: 0–1 date texts, 2 accumulation id, 3 upper-cased title, 4
            // content id, 5 filter keys, 9 date range, 11 "false", 12 line, 13 sub-line; slots 6–8
            // and 10 are empty strings.
            string[] parametrosSL = new string[] { cfFechaDesde.Text, cfFechaHasta.Text, periodoAcumulado, nombreReporte, contenido,
                                                    clavesFiltros, "", "", "", rangoFechas, "", "false", txtLinea.Text, txtSubLinea.Text};
            // The busy indicator stays on until the response handler clears it.
            busy_Ingresos_Periodo_CxC.IsBusy = true;
            VelleLio.Silverlight.Base.AjaxRequest ajax = new VelleLio.Silverlight.Base.AjaxRequest();
            if (this.Tipo == 2)
                ajax.Uri = "CuentasPorPagar/GuardarParametrosEgresosSL";
            else
                ajax.Uri = "CuentasPorCobrar/GuardarParametrosIngresosSL";

            ajax.Params = new Dictionary<string, object> { { "parametrosSL", parametrosSL } };
            // The handler does not inspect the reply: it clears the busy flag, opens the viewer
            // and saves the form values.
            ajax.AjaxResponse += delegate(object s, System.Net.UploadStringCompletedEventArgs a)
            {
                busy_Ingresos_Periodo_CxC.IsBusy = false;
                Tools.AbrirVisualizadorReporte(true);
                if (this.Tipo == 2)
                {
                    // The cast matches the model type that CargarUltimoTeclado assigned for the
                    // same Tipo.
                    rptIngresosCxP _datosForma = ((rptIngresosCxP)LayoutRoot_Fuente.DataContext);
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(_datosForma), _nombreArchivoUltimosTecleados);
                }
                else
                {
                    rptIngresosCxC _datosForma = ((rptIngresosCxC)LayoutRoot_Fuente.DataContext);
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(_datosForma), _nombreArchivoUltimosTecleados);
                }
            };
            // Sent only after the response handler is attached.
            ajax.Request();
        }

        private void CargarDatosIniciales()
        {            
            // The combos are filled first so that the SelectedId assignments below have items to
            // select.
            cargarCombos();
            cfFechaDesde.Fecha = DateTime.Now;
            cfFechaHasta.Fecha = DateTime.Now;
            if (this.Tipo == 2)
            {
                txtNombreReporte.Text = "EGRESOS NETOS DEL PERÍODO Y ACUMULADO DEL MES POR LÍNEA";
            }
            else
            {
                txtNombreReporte.Text = "INGRESOS NETOS DEL PERÍODO Y ACUMULADO DEL MES POR LÍNEA";
            }
            // Id 1 is "Semanal" in cboAcumulado and Id 2 is "A Detalle" in cboContenido, as built
            // in cargarCombos.
            cboAcumulado.SelectedId = 1;
            cboContenido.SelectedId = 2;
        }

        private void cargarCombos()
        {
            ListaConsultaGenerica _listaUltimoTecleado = new ListaConsultaGenerica();
            _listaUltimoTecleado.Add(new ConsultaGenerica
            {
                Id = 1,
                Clave = "A Totales",
                Nombre = "A Totales",
                ClaveNombre = "A Totales"
            });
            _listaUltimoTecleado.Add(new ConsultaGenerica
            {
                Id = 2,
                Clave = "A Detalle",
                Nombre = "A Detalle",
                ClaveNombre = "A Detalle"
            });
            cboContenido.ItemsSource = _listaUltimoTecleado;
            _listaUltimoTecleado = new ListaConsultaGenerica();
            _listaUltimoTecleado.Add(new ConsultaGenerica
            {
                Id = 1,
                Clave = "Semanal",
                Nombre = "Semanal",
                ClaveNombre = "Semanal"
            });
            _listaUltimoTecleado.Add(new ConsultaGenerica
            {
                Id = 2,
                Clave = "Mensual",
                Nombre = "Mensual",
                ClaveNombre = "Mensual"
            });
            _listaUltimoTecleado.Add(new ConsultaGenerica
            {
                Id = 3,
                Clave = "Anual",
                Nombre = "Anual",
                ClaveNombre = "Anual"
            });
            cboAcumulado.ItemsSource = _listaUltimoTecleado; 
        }

        private void CargarUltimoTeclado()
        {
            // Empty text counts as having no saved values.
            String _texto = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            if (this.Tipo == 2)
            {
                rptIngresosCxP _datosForma = new rptIngresosCxP();
                if (_texto != "")
                {
                    // The file is read again and deserialized into the model type for this Tipo.
                    _datosForma = (rptIngresosCxP)JsonManager.ConvertJsonToObject(typeof(rptIngresosCxP), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
                }
                else
                {
                    _datosForma.FechaInicial = DateTime.Now;
                    _datosForma.FechaFinal = DateTime.Now;
                    // These defaults mirror the combo defaults: TipoAcumulado 1 is weekly and
                    // Contenido 2 is detail.
                    _datosForma.TipoAcumulado = 1;
                    _datosForma.NombreReporte = "EGRESOS NETOS DEL PERÍODO Y ACUMULADO DEL MES POR LÍNEA";
                    _datosForma.Contenido = 2;
                    _datosForma.SaltoEmpresa = false;
                    _datosForma.SaltoSucursal = false;
                    // Resets the controls as well as the model, so the on-screen defaults and the
                    // new DataContext agree.
                    CargarDatosIniciales();
                }
                // Becomes the object that the print response serializes back to the same file.
                LayoutRoot_Fuente.DataContext = _datosForma;

            }
            else
            {
                rptIngresosCxC _datosForma = new rptIngresosCxC();
                if (_texto != "")
                {
                    _datosForma = (rptIngresosCxC)JsonManager.ConvertJsonToObject(typeof(rptIngresosCxC), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
                }
                else
                {
                    _datosForma.FechaInicial = DateTime.Now;
                    _datosForma.FechaFinal = DateTime.Now;
                    _datosForma.TipoAcumulado = 1;
                    _datosForma.NombreReporte = "INGRESOS NETOS DEL PERIODO Y ACUMULADO DEL MES POR LÍNEA";
                    _datosForma.Contenido = 2;
                    _datosForma.SaltoEmpresa = false;
                    _datosForma.SaltoSucursal = false;
                    CargarDatosIniciales();
                }
                LayoutRoot_Fuente.DataContext = _datosForma;
            }
        }

        private void SetNombreReporte()
        {
            // Id 0 (nothing selected) leaves the current title unchanged. Ids 1, 2 and 3 choose
            // week, month or year. For example, tipo 2 with Id 3 gives "EGRESOS NETOS DEL PERIODO
            // Y ACUMULADO DEL AÑO POR LÍNEA".
            if(cboAcumulado.SelectedId != 0)
            {
                if(cboAcumulado.SelectedId == 1)
                {
                    txtNombreReporte.Text = "INGRESOS NETOS DEL PERIODO Y ACUMULADO DE LA SEMANA POR LÍNEA";
                    // For payables, the income title set just above is replaced by the expense
                    // wording.
                    if (this.Tipo == 2)
                        txtNombreReporte.Text = "EGRESOS NETOS DEL PERIODO Y ACUMULADO DE LA SEMANA POR LÍNEA";
                }
                if(cboAcumulado.SelectedId == 2)
                {
                    txtNombreReporte.Text = "INGRESOS NETOS DEL PERIODO Y ACUMULADO DEL MES POR LÍNEA";
                    if (this.Tipo == 2)
                        txtNombreReporte.Text = "EGRESOS NETOS DEL PERIODO Y ACUMULADO DEL MES POR LÍNEA";
                }
                if(cboAcumulado.SelectedId == 3)
                {
                    txtNombreReporte.Text = "INGRESOS NETOS DEL PERIODO Y ACUMULADO DEL AÑO POR LÍNEA";
                    if (this.Tipo == 2)
                        txtNombreReporte.Text = "EGRESOS NETOS DEL PERIODO Y ACUMULADO DEL AÑO POR LÍNEA";
                }
            }
        }
    }

}
