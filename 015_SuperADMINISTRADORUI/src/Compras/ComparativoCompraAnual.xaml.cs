/*
 * Runs a Silverlight page that collects filters and two years for an annual purchases comparison
 * report, sends them to the server and opens the report viewer. On load it sets up the
 * print-preset control and the host page, fills the sort combo, and restores the last values typed
 * from isolated storage into LayoutRoot_Fuente's DataContext. It also wires a lookup search to
 * each filter box. The host page's print button leads to ImprimirReporte, which checks the years,
 * builds a filter string and a caption, and posts them with AjaxRequest. When the response arrives
 * it opens the viewer and saves the bound rptComparativoMensual as JSON for the next load.
 * _imprimiendo blocks a second print while a request is pending.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;

using System.Windows.Browser;
using System.ServiceModel;
using System.Windows.Controls.DataVisualization.Charting;


using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class ComparativoCompraAnual : PaginaBase
    {
        private bool _loaded = false;
        private bool _imprimiendo = false;
        private string _nombreArchivoUltimosTecleados = "ComparativoAnualCompras.txt";
        /// <summary>
        /// Looks up the enclosing PaginaBase through AdministradorPersistencia.ObtenerPadre on
        /// every access; the result is not cached.
        /// </summary>
        private PaginaBase PaginaBase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); } }

        public ComparativoCompraAnual()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(ComparativoVentaAnual_Loaded);
        }

        private void ComparativoVentaAnual_Loaded(object sender, RoutedEventArgs e)
        {
            // The flag makes the setup below run once per instance, so event handlers such as the
            // print click and the key-down searches are attached only once even if Loaded is
            // raised again.
            if (_loaded) return;
            _loaded = true;

            this.ctrlPredefinidoImp.NombrePantalla = "ComparativoComprasAnual";
            this.ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
            // The report type given here is the same rptComparativoMensual that
            // CargarUltimosTecleados binds and the Ajax response serializes.
            this.ctrlPredefinidoImp.TipoUI = typeof(SuperADMINISTRADOR.UI.Core.rptComparativoMensual);
            this.ctrlPredefinidoImp.ControlSiguiente = this.txtAnio1;

            this.PaginaBase.ObtenerBarraBotones().Visibility = Visibility.Collapsed;
            this.PaginaBase.Titulo = "Comparativo de COMPRAS anual";
            this.PaginaBase.CajaTotalRegistros.Visibility = Visibility.Collapsed;
            this.PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);

            // The combo is filled before the stored values are set as DataContext.
            this.CargarCombos();
            this.CargarUltimosTecleados();

            // One search service instance is shared by all the key-down lambdas below.
            var sbg = new ServiciosBusquedaGenerica();
            txtFiltroEmpresa.CajaTexto_KeyDown += (object s, KeyEventArgs a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Empresa), txtFiltroEmpresa, true, null, "Clave", 0);
            };

            txtFiltroSucursal.CajaTexto_KeyDown += (object s, KeyEventArgs a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Sucursal), txtFiltroSucursal, true, null, "Clave", 0);
            };

            // The exclusion box searches suppliers, like the supplier box further down. Its text
            // is sent on its own as the "excluir" parameter and is not part of the built filter.
            txtFiltroExcluir.CajaTexto_KeyDown += (object s, KeyEventArgs a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Proveedor), txtFiltroExcluir, true, null, "Clave", 0);
            };

            txtFiltroTipoComprobante.CajaTexto_KeyDown += (object s, KeyEventArgs a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.TipoComprobanteCompra), txtFiltroTipoComprobante, true, null, "Clave", 0);
            };

            txtFiltroCuenta.CajaTexto_KeyDown += (object s, KeyEventArgs a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.CuentaCompra), txtFiltroCuenta, true, null, "Clave", 0);
            };

            txtFiltroCliente.CajaTexto_KeyDown += (object s, KeyEventArgs a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Proveedor), txtFiltroCliente, true, null, "Clave", 0);
            };

            txtFiltroArticulo.CajaTexto_KeyDown += (object s, KeyEventArgs a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.ArticuloServicio), txtFiltroArticulo, true, null, "Clave", 0);
            };

            // The box is named for a seller but searches Usuario; the caption labels it
            // "Comprador".
            txtFiltroVendedor.CajaTexto_KeyDown += (object s, KeyEventArgs a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Usuario), txtFiltroVendedor, true, null, "Clave", 0);
            };

            txtFiltroCategoria.CajaTexto_KeyDown += (object s, KeyEventArgs a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.CategoriaArticulo), txtFiltroCategoria, true, null, "Clave", 0);
            };


            this.txtNombreReporte.Foco(100);

            PaginaBase.AyudaPagina = "Ayuda05-18-3Compras-ComprasAnual.htm";
        }

        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            // Ignores clicks while a previous request has not yet answered.
            if (_imprimiendo) return;
            this.ImprimirReporte();
        }

        #region Configurar Combos
        void CargarCombos()
        {
            // Ids 1 to 4 are the values sent as "ordenado"; CargarUltimosTecleados and
            // ImprimirReporte treat 0 as "none" and replace it with 1.
            this.cboOrdenadoPrimeroPor.ItemsSource = new ListaConsultaGenerica();
            AgregarItemCombo(this.cboOrdenadoPrimeroPor, 1, "A totales por MES");
            AgregarItemCombo(this.cboOrdenadoPrimeroPor, 2, "Mes - Categoría");
            AgregarItemCombo(this.cboOrdenadoPrimeroPor, 3, "Mes - Comprador");
            AgregarItemCombo(this.cboOrdenadoPrimeroPor, 4, "Mes - Sucursal");
        }

        void AgregarItemCombo(ComboText cbo, int id, string nombre)
        {
            // Creates the backing list on first use, so items can be added before any ItemsSource
            // is set.
            if (cbo.ItemsSource == null) cbo.ItemsSource = new ListaConsultaGenerica();
            ((ListaConsultaGenerica)cbo.ItemsSource).Add(new ConsultaGenerica() { Id = id, Clave = nombre, Nombre = nombre, ClaveNombre = nombre });
        }
        #endregion

        #region reporte
        void ImprimirReporte()
        {
            // With no sort chosen, the report defaults to totals by month (id 1).
            if (cboOrdenadoPrimeroPor.SelectedId == 0)
            {
                cboOrdenadoPrimeroPor.SelectedId = 1;
            }
            // Only an empty year or the literal "0" is rejected; the alert's callback puts the
            // focus back on the missing year.
            if (string.IsNullOrEmpty(this.txtAnio1.Text) || this.txtAnio1.Text == "0")
            {
                CajaAlerta.Mostrar("Debe de indicar el año", CajaAlerta.enumTipoAlerta.Informacion, CajaAlerta.enumTipoSecuenciaBotones.Uno, (s, a) =>
                {
                    txtAnio1.Foco(5);
                });
                return;
            }
            if (string.IsNullOrEmpty(this.txtAnio2.Text) || this.txtAnio2.Text == "0")
            {
                CajaAlerta.Mostrar("Debe de indicar el año", CajaAlerta.enumTipoAlerta.Informacion, CajaAlerta.enumTipoSecuenciaBotones.Uno, (s, a) =>
                {
                    txtAnio2.Foco(5);
                });
                return;
            }

            var _impresionGenerica = new ViewModels.ServiciosImpresionGenerica();

            // An empty month list means all twelve months. The value is written back into the box,
            // so it is visible and enters the filter through the list below.
            if (string.IsNullOrEmpty(this.txtMes1.Text))
            {
                this.txtMes1.Text = "1,2,3,4,5,6,7,8,9,10,11,12";
            }

            // Controls that ObtenerFiltros turns into the filter condition. The year boxes and the
            // exclusion box are left out because they travel as separate parameters.
            var individuales = new List<object>();
            individuales.Add(txtFiltroEmpresa);
            individuales.Add(txtFiltroSucursal);
            individuales.Add(txtFiltroTipoComprobante);
            individuales.Add(txtFiltroCuenta);
            individuales.Add(txtFiltroCliente);
            individuales.Add(txtFiltroArticulo);
            individuales.Add(txtFiltroVendedor);
            individuales.Add(txtMes1);
            individuales.Add(txtFiltroCategoria);

            // Set before the request and cleared only in AjaxResponse.
            this._imprimiendo = true;
            string datofiltro = "";
            string orders = "";
            _impresionGenerica.ObtenerFiltros(out datofiltro, out orders, 
                "", 
                "", "", individuales, false);

            if (!string.IsNullOrEmpty(datofiltro))
            {
                // Every lower-case "from" and "where" in the returned text becomes a space, so the
                // "where" parameter carries only the conditions.
                datofiltro = datofiltro.Replace("from", " ").Replace("where", " ");
            }

            // One line per non-empty filter. For example, company "1" and supplier "5" give "Emp:
            // 1\nProveedor: 5\n". It is sent as "filtros", while "titulo" carries the report name.
            string titulo = "";
            if (!string.IsNullOrEmpty(this.txtFiltroEmpresa.Text))
            {
                titulo += "Emp: " + txtFiltroEmpresa.Text + "\n";
            }
            if (!string.IsNullOrEmpty(this.txtFiltroSucursal.Text))
            {
                titulo += "Suc: " + txtFiltroSucursal.Text + "\n";
            }
            if (!string.IsNullOrEmpty(this.txtFiltroTipoComprobante.Text))
            {
                titulo += "Tipo de Comp: " + txtFiltroTipoComprobante.Text + "\n";
            }
            if (!string.IsNullOrEmpty(this.txtFiltroCuenta.Text))
            {
                titulo += "Cuenta de Compra: " + txtFiltroCuenta.Text + "\n";
            }
            if (!string.IsNullOrEmpty(this.txtFiltroCliente.Text))
            {
                titulo += "Proveedor: " + txtFiltroCliente.Text + "\n";
            }
            if (!string.IsNullOrEmpty(this.txtFiltroArticulo.Text))
            {
                titulo += "Artículo: " + txtFiltroArticulo.Text + "\n";
            }
            if (!string.IsNullOrEmpty(this.txtFiltroVendedor.Text))
            {
                titulo += "Comprador: " + txtFiltroVendedor.Text + "\n";
            }
            if (!string.IsNullOrEmpty(this.txtFiltroCategoria.Text))
            {
                titulo += "Categoría: " + txtFiltroCategoria.Text + "\n";
            }

            this.busy.IsBusy = true;
            // Posts the parameters to Compras/GuardarParametrosComprasAnualesAcumuladas;
            // "ordenado" is the combo's selected id.
            AjaxRequest r = new AjaxRequest()
            {
                Uri = "Compras/GuardarParametrosComprasAnualesAcumuladas",
                Params = new Dictionary<string, object>() 
                            {
                                { "where", datofiltro },
                                { "titulo", this.txtNombreReporte.Text },
                                { "anio1", this.txtAnio1.Text },
                                { "anio2", this.txtAnio2.Text },
                                { "ordenado", this.cboOrdenadoPrimeroPor.SelectedId },
                                { "filtros", titulo },
                                { "excluir", txtFiltroExcluir.Text }
                            },
                AjaxResponse = (s, a) =>
                {
                    // Clears the busy state and the re-entry flag before opening the viewer.
                    this._imprimiendo = false;
                    this.busy.IsBusy = false;
                    Tools.AbrirVisualizadorReporte(true);
                    var reporte = (rptComparativoMensual)this.LayoutRoot_Fuente.DataContext;
                    // Saves what is currently bound, overwriting the previous file, so the next
                    // visit restores these values. Nothing is saved unless a response arrives.
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(reporte), _nombreArchivoUltimosTecleados);
                }
            };
            // Sends the request; the rest of the work happens in AjaxResponse.
            r.Request(null, null);
        }
        #endregion

        private void CargarUltimosTecleados()
        {
            string contenido = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);

            // Default values. For a current year N, Anio1 is N-1 and Anio2 is N, and the sort is
            // 1.
            var item = new SuperADMINISTRADOR.UI.Core.rptComparativoMensual()
            {
                NombreReporte = "COMPARATIVO DE COMPRAS ANUAL (MILES)",
                Anio1 = DateTime.Today.Year-1,
                Anio2 = DateTime.Today.Year,
                Ordenado1 = 1
            };
            // The defaults are bound first, so the page keeps them when the file is blank or its
            // JSON converts to null.
            LayoutRoot_Fuente.DataContext = item;

            if (contenido.Trim() != "")
            {
                item = (SuperADMINISTRADOR.UI.Core.rptComparativoMensual)
                    VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(
                    typeof(SuperADMINISTRADOR.UI.Core.rptComparativoMensual), contenido);
                if (item != null)
                {
                    // A stored sort of 0 is moved to 1, matching the default in ImprimirReporte.
                    if (item.Ordenado1 == 0) item.Ordenado1 = 1;
                    LayoutRoot_Fuente.DataContext = item;
                }
            }
        }
    }
}
