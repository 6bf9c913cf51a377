/*
 * Builds the monthly purchases comparison screen. On first load it hides the host page's button
 * bar, fills the two ordering combos, restores the last used parameters from isolated storage and
 * gives each filter box a search handler. Printing checks the year and fills in all twelve months
 * when none are given. It then turns the filter boxes into a where clause and posts it, with the
 * ordering ids and option flags, to Compras/GuardarParametrosComprasAnualesVendedor. When that
 * request answers, the report viewer opens and the rptComparativoMensual bound to
 * LayoutRoot_Fuente is saved back to storage, so the next load starts from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using System.Net.Browser;
using SuperADMINISTRADOR.UI.Controls.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ProvExpTur.Mensajeria;
using SuperADMINISTRADOR.UI.Catalagos;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class ComparativoMensual : VelleLio.Silverlight.Controls.PaginaBase
    {
        #region Propiedades
        /// <summary>
        /// Resolves the enclosing PaginaBase through AdministradorPersistencia.ObtenerPadre on
        /// every read and casts the result, so it is only used once the control sits inside such a
        /// page, as in the Loaded handler.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }
        #endregion
        /// <summary>
        /// Isolated storage file holding the last printed parameters as JSON; read by
        /// CargarUltimosTecleados and written by the print response handler.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "ComparativoMensualCompras.txt";
        /// <summary>
        /// True from the moment a print request is sent until its response arrives;
        /// PaginaBase_btnImprimir_onClick ignores clicks while it is set.
        /// </summary>
        bool _imprimiendo;

        /// <summary>
        /// Silverlight can raise Loaded more than once for the same control, for example when it is
        /// re-added to the visual tree; this flag keeps the handlers below from being subscribed a
        /// second time.
        /// </summary>
        bool _loaded;
        public ComparativoMensual()
        {
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(ComparativoMensual_Loaded);
        }
        void ComparativoMensual_Loaded(object sender, RoutedEventArgs e)
        {
            if (_loaded) return;
            _loaded = true;

            // Gives the predefined-print control the screen name, the bound layout root and the
            // report type so it works on the same rptComparativoMensual data, and names the box
            // that receives focus after it.
            ctrlPredefinidoImp.NombrePantalla = "ComparativoMensual";
            ctrlPredefinidoImp.LayoutRoot_Fuente = this.LayoutRoot_Fuente;
            ctrlPredefinidoImp.TipoUI = typeof(SuperADMINISTRADOR.UI.Core.rptComparativoMensual);
            ctrlPredefinidoImp.ControlSiguiente = this.txtMes1;

            PaginaBase.ObtenerBarraBotones().Visibility = Visibility.Collapsed; // para ocultar los botones comenzar
            PaginaBase.Titulo = "Compras Mensuales";
            PaginaBase.CajaTotalRegistros.Visibility = Visibility.Collapsed;
            cboOrdenadoDespues.ElementoSeleccionado += new EventHandler(cboOrdenadoDespues_ElementoSeleccionado);
            // CargarUltimosTecleados fills the combos again; each call assigns fresh lists before
            // adding, so items are not duplicated.
            CargarCombos();

            CargarUltimosTecleados();

            txtNombreReporte.Foco(100);

            PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);

            // One search service instance is shared by every filter box handler below; each
            // handler passes the key pressed, the entity type to search and its own box, with the
            // remaining arguments fixed.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            txtFiltroEmpresa.CajaTexto_KeyDown += new System.EventHandler<KeyEventArgs>(delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Empresa), txtFiltroEmpresa, true, null, "Clave", 0, "", false, "", "", null, "");
            });
            txtFiltroSucursal.CajaTexto_KeyDown += new System.EventHandler<KeyEventArgs>(delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Sucursal), txtFiltroSucursal, true, null, "Clave", 0, "", false, "", "", null, "");
            });
            txtFiltroTipoComprobante.CajaTexto_KeyDown += new System.EventHandler<KeyEventArgs>(delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.TipoComprobanteCompra), txtFiltroTipoComprobante, true, null, "Clave", 0, "", false, "", "");
            });
            txtFiltroCuenta.CajaTexto_KeyDown += new System.EventHandler<KeyEventArgs>(delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.CuentaCompra), txtFiltroCuenta, true, null, "Clave", 0, "", false, "", "");
            });
            txtFiltroProveedor.CajaTexto_KeyDown += new System.EventHandler<KeyEventArgs>(delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Proveedor), txtFiltroProveedor, true, null, "Clave", 0, "", false, "", "");
            });
            // The exclusion box searches providers like txtFiltroProveedor, but it is not among
            // the controls turned into the where clause; ImprimirReporte sends its text on its own
            // as the excluir parameter.
            txtFiltroExcluir.CajaTexto_KeyDown += new System.EventHandler<KeyEventArgs>(delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Proveedor), txtFiltroExcluir, true, null, "Clave", 0, "", false, "", "");
            });
            txtFiltroArticulo.CajaTexto_KeyDown += new System.EventHandler<KeyEventArgs>(delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.ArticuloServicio), txtFiltroArticulo, true, null, "Clave", 0, "", false, "", "");
            });
            txtFiltroComprador.CajaTexto_KeyDown += new System.EventHandler<KeyEventArgs>(delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Usuario), txtFiltroComprador, true, null, "Clave", 0, "", false, "", "");
            });
            txtFiltroCategoria.CajaTexto_KeyDown += new System.EventHandler<KeyEventArgs>(delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.CategoriaArticulo), txtFiltroCategoria, true, null, "Clave", 0, "", false, "", "");
            });
            chkSoloCantidadAdetalleporProducto.Click += new EventHandler(chkSoloCantidadAdetalleporProducto_Click);
            PaginaBase.AyudaPagina = "Ayuda05-18-1Compras-ComprasMensuales.htm";
        }
        void chkSoloCantidadAdetalleporProducto_Click(object sender, EventArgs e)
        {
            ActivaDesactivaLineas();
        }
        /// <summary>
        /// Switches between the two report modes. Checked selects ordering 9 (Comprador -
        /// Proveedor- Producto), shows the lines filter and sets its title; unchecked returns to
        /// ordering 1 (Comprador) and hides the lines filter. The title is overwritten in both
        /// cases, so a name typed before toggling is replaced.
        /// </summary>
        private void ActivaDesactivaLineas()
        {
            if (chkSoloCantidadAdetalleporProducto.IsChecked)
            {
                cboOrdenadoDespues.SelectedId = 9;
                txtFiltroLineas.Visibility = Visibility.Visible;
                txtNombreReporte.Text = "COMPRAS POR COMPRADOR-PROVEEDOR-ARTICULO ACUMULADO POR MES";
            }
            else
            {
                cboOrdenadoDespues.SelectedId = 1;
                txtFiltroLineas.Visibility = Visibility.Collapsed;
                txtNombreReporte.Text = "COMPRAS POR COMPRADOR ANUALIZADO";
            }
        }
        #region Eventos para el usuario
        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            if (_imprimiendo)
                return;
            ImprimirReporte();
        }
        /// <summary>
        /// Sets the report title to match the chosen ordering. Options 6 and 8 to 11 leave the
        /// current title as it is; option 4 also sets the first ordering to 2, which is Ninguno.
        /// </summary>
        void cboOrdenadoDespues_ElementoSeleccionado(object sender, EventArgs e)
        {
            switch (cboOrdenadoDespues.SelectedId)
            {
                case 1:
                    txtNombreReporte.Text = "COMPRAS POR COMPRADOR ANUALIZADO";
                    break;
                case 2:
                    txtNombreReporte.Text = "COMPRAS POR COMPRADOR - CATEGORÍA ANUALIZADO";
                    break;
                case 3:
                    txtNombreReporte.Text = "COMPRAS POR CATEGORÍA ANUALIZADO";
                    break;
                case 4:
                    txtNombreReporte.Text = "COMPRAS POR SUCURSAL ANUALIZADO";
                    cboOrdenadoPrimeroPor.SelectedId = 2; // ninguno
                    break;
                case 5:
                    txtNombreReporte.Text = "COMPRAS POR CUENTA DE COMPRAS ANUALIZADO";
                    break;
                case 6:
                    break;
                case 7:
                    txtNombreReporte.Text = "COMPRAS POR PROVEEDOR ANUALIZADO";
                    break;
                default:
                    return;
            }
        }
        #endregion
        #region Metodos
        /// <summary>
        /// Carga la informacion de la pantalla al iniciar
        /// </summary>
        private void CargarUltimosTecleados()
        {
            // Default parameters are bound first so the form has values even when nothing was
            // saved or the saved JSON does not convert to a report.
            string v = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            SuperADMINISTRADOR.UI.Core.rptComparativoMensual reporte = new SuperADMINISTRADOR.UI.Core.rptComparativoMensual();
            reporte.NombreReporte = "COMPRAS POR COMPRADOR ANUALIZADO";

            reporte.Ordenado1 = 1; // no cambio el combo
            reporte.Ordenado2 = 1; // no cambio el combo
            reporte.Anio1 = DateTime.Today.Year;
            LayoutRoot_Fuente.DataContext = reporte;

            // When the saved text converts to a report, it replaces the default as DataContext and
            // the check box is restored from it, because ActivaDesactivaLineas below reads the
            // check box to choose the mode.
            if (v.Trim() != "")
            {
                reporte =(SuperADMINISTRADOR.UI.Core.rptComparativoMensual) JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.rptComparativoMensual), v);
                if (reporte != null)
                {
                    LayoutRoot_Fuente.DataContext = reporte;
                    chkSoloCantidadAdetalleporProducto.IsChecked = reporte.SoloCantidadADetalleProducto;
                }
            }
            CargarCombos();
            ActivaDesactivaLineas();
        }
        /// <summary>
        /// Rebuilds both ordering combos. The numeric ids are what the title switch,
        /// ActivaDesactivaLineas and the print request rely on, so they must stay in step with
        /// those places.
        /// </summary>
        private void CargarCombos()
        {
            cboOrdenadoPrimeroPor.ItemsSource = new ListaConsultaGenerica();
            AgregarItemCombo(cboOrdenadoPrimeroPor, 1, "Empresa - Sucursal");
            AgregarItemCombo(cboOrdenadoPrimeroPor, 2, "Ninguno");
            cboOrdenadoDespues.ItemsSource = new ListaConsultaGenerica();
            AgregarItemCombo(cboOrdenadoDespues, 1, "Comprador");
            AgregarItemCombo(cboOrdenadoDespues, 2, "Comprador - Categoría");
            AgregarItemCombo(cboOrdenadoDespues, 3, "Categoría");
            AgregarItemCombo(cboOrdenadoDespues, 4, "Sucursal");
            AgregarItemCombo(cboOrdenadoDespues, 5, "Cuenta de Compra");
            AgregarItemCombo(cboOrdenadoDespues, 6, "Cuenta de Compra - Orden");
            AgregarItemCombo(cboOrdenadoDespues, 7, "Proveedor");
            AgregarItemCombo(cboOrdenadoDespues, 8, "Comprador - Sucursal - Cuenta de Compra");
            AgregarItemCombo(cboOrdenadoDespues, 9, "Comprador - Proveedor- Producto");
            AgregarItemCombo(cboOrdenadoDespues, 10, "Línea - Producto");
            AgregarItemCombo(cboOrdenadoDespues, 11, "Comprador - Proveedor - Línea - Producto");
           
        }
        private void ImprimirReporte()
        {
            // An empty year or a literal 0 stops printing and returns focus to the year box once
            // the alert is accepted.
            if (string.IsNullOrEmpty(txtAnio1.Text) || txtAnio1.Text == "0")
            {
                CajaAlerta.Mostrar("Debe de indicar el año", enumTipoAlerta.Ok, enumTipoSecuenciaBotones.Aceptar, delegate { txtAnio1.Foco(5); });
                return;
            }
            ServiciosImpresionGenerica sig = new ServiciosImpresionGenerica();
            // No months typed means the whole year: the box is filled with 1 through 12 before it
            // is read as a filter.
            if (string.IsNullOrEmpty(txtMes1.Text))
                txtMes1.Text = "1,2,3,4,5,6,7,8,9,10,11,12";
            // These controls are what ObtenerFiltros turns into the where clause; adding or
            // removing one here changes which filters reach the server.
            List<object> campos = new List<object>();
            campos.Add(txtFiltroEmpresa);
            campos.Add(txtFiltroSucursal);
            campos.Add(txtFiltroTipoComprobante);
            campos.Add(txtFiltroCuenta);
            campos.Add(txtFiltroProveedor);
            campos.Add(txtFiltroArticulo);
            campos.Add(txtFiltroComprador);
            campos.Add(txtFiltroCategoria);
            campos.Add(txtMes1);
            campos.Add(txtAnio1);

            // Set before the request is built; only the response handler clears it.
            _imprimiendo = true;
            string where = "";
            string ordenado = "";
            sig.ObtenerFiltros(out where, out ordenado, "", "", "", campos, false, "", "", false, 0, "", false, false, false);
            // Every occurrence of the lowercase text from in the clause is replaced by a space
            // before it is sent.
            if (!string.IsNullOrEmpty(where))
                where = where.Replace("from", " ");
            string CadenaLineas = "";
            // Builds the lines string from the first five characters of the lines box joined by
            // tildes; for example ABCDE becomes A~B~C~D~E.
            if (chkSoloCantidadAdetalleporProducto.IsChecked)
                CadenaLineas = txtFiltroLineas.Text[0] + "~" + txtFiltroLineas.Text[1] + "~" + txtFiltroLineas.Text[2]
                    + "~" + txtFiltroLineas.Text[3] + "~" + txtFiltroLineas.Text[4];

            busy.IsBusy = true;
            // Sends the where clause, title, both ordering ids, year, the three option flags, the
            // lines string and the exclusion text, then starts the request with Request(null).
            new AjaxRequest
            {
                Uri = "Compras/GuardarParametrosComprasAnualesVendedor",
                Params = new Dictionary<string, object>
			                {
			                    {"where", where},
			                    {"titulo", txtNombreReporte.Text},
                                {"ordenado",cboOrdenadoPrimeroPor.SelectedId},
                                {"ordenadoDespues",cboOrdenadoDespues.SelectedId},
			                    {"anio",txtAnio1.Text},
                                {"saltoSucursal",chkSucursal.IsChecked},
                                {"miles",chkMiles.IsChecked},
                                {"aDetalleProductoCantidad",chkSoloCantidadAdetalleporProducto.IsChecked},
                                {"lineas",CadenaLineas},
                                {"excluir", txtFiltroExcluir.Text}
			                },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    // Clears the busy state, opens the report viewer and saves the current bound
                    // parameters as JSON, which CargarUltimosTecleados restores on the next visit.
                    _imprimiendo = false;
                    busy.IsBusy = false;
                    Tools.AbrirVisualizadorReporte(true);
                    SuperADMINISTRADOR.UI.Core.rptComparativoMensual v = (SuperADMINISTRADOR.UI.Core.rptComparativoMensual)LayoutRoot_Fuente.DataContext;
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(v), _nombreArchivoUltimosTecleados);
                }
            }.Request(null);
        }
        /// <summary>
        /// agrega un item a los combos
        /// </summary>
        private void AgregarItemCombo(ComboText cbo, int id, string nombre)
        {
            // Creates the list when the combo has none; each item uses the given text for Clave,
            // Nombre and ClaveNombre alike, with the id kept separately.
            if (cbo.ItemsSource == null)
                cbo.ItemsSource = new ListaConsultaGenerica();
            ((ListaConsultaGenerica)cbo.ItemsSource).Add(new ConsultaGenerica() { Id = id, Clave = nombre, Nombre = nombre, ClaveNombre = nombre });
        }
        #endregion
    }
}
