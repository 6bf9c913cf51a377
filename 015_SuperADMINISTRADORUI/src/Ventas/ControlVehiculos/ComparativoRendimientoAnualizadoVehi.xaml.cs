/*
 * Builds the form for an annualized vehicle performance comparison report. On first load it sets
 * up the host page, fills the two sort combos, restores the last-used form values from isolated
 * storage and wires search filtering on the company, branch and vehicle boxes. The form binds to
 * an rptComparativoMensual held in LayoutRoot_Fuente.DataContext. The host page's print button
 * runs a print: it checks the year, turns the filter boxes into a where clause and posts it with
 * the other options to Vehiculos/VehiculoAnualizado. When the response arrives it opens the report
 * viewer and saves the current form object as JSON for the next load.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Visor;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight;
using VelleLio.Silverlight.Controls;
using System.Windows.Controls.Navigation;
using VelleLio.SuperCALCULADORA;
using SuperADMINISTRADOR.UI.Core;
using System.Linq;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Ventas.ControlVehiculos
{
    public partial class ComparativoRendimientoAnualizadoVehi : VelleLio.Silverlight.Controls.PaginaBase
    {
        /// <summary>
        /// Isolated-storage file holding the form's last values as JSON; CargarUltimosTecleados
        /// reads it and the print response delegate writes it.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "ComparativoRendimientoAnualizadoVehi.txt";
        /// <summary>
        /// True from the moment a print request is sent until its response delegate runs; the print
        /// button handler returns early while it is set, so a second click cannot start another
        /// request.
        /// </summary>
        private bool _imprimiendo = false;

        /// <summary>
        /// Host page returned by ObtenerPadre, looked up again on every access; it supplies the
        /// button bar, title, record counter, help page and print event changed in the Loaded
        /// setup.
        /// </summary>
        private VelleLio.Silverlight.Controls.PaginaBase PaginaBase
        {
            get { return (VelleLio.Silverlight.Controls.PaginaBase)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this); }
        }

        public ComparativoRendimientoAnualizadoVehi()
        {
            InitializeComponent();
            Loaded += ComparativoMensual_Loaded;
        }

        private bool _loaded = false;
        /// <summary>
        /// Loaded can fire more than once for the same control, so _loaded lets the setup run only
        /// once; without it the print, combo and key-down handlers would be subscribed again and
        /// fire several times per event.
        /// </summary>
        void ComparativoMensual_Loaded(object sender, RoutedEventArgs e)
        {
            if (_loaded == true) { return; }
            _loaded = true;

            ctrlPredefinidoImp.NombrePantalla = "ComparativoRendimientoAnualizadoVehi";
            ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
            ctrlPredefinidoImp.TipoUI = typeof(SuperADMINISTRADOR.UI.Core.rptComparativoMensual);
            ctrlPredefinidoImp.ControlSiguiente = txtAnio1;

            PaginaBase.ObtenerBarraBotones().Visibility = System.Windows.Visibility.Collapsed;
            PaginaBase.Titulo = "Comparativo Rendimiento Anualizado Vehículos";
            PaginaBase.CajaTotalRegistros.Visibility = System.Windows.Visibility.Collapsed;
            cboOrdenadoDespues.ElementoSeleccionado += cboOrdenadoDespues_ElementoSeleccionado;

            // CargarUltimosTecleados calls CargarCombos again. This does no harm because
            // CargarCombos gives each combo a new list before adding items, so nothing is
            // duplicated.
            CargarCombos();
            CargarUltimosTecleados();

            txtNombreReporte.Foco(100);
            PaginaBase.btnImprimir_onClick += PaginaBase_btnImprimir_onClick;
            
            PaginaBase.AyudaPagina = "Ayuda02-09-12Ventas-ComparativoRendimientosVehiculos.htm";
            // One search service instance is captured by all three key-down handlers; each passes
            // the key, the catalog entity type to search and its own box.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            txtFiltroEmpresa.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true);
            };

            txtFiltroSucursal.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true);
            };

            txtFiltroVehiculo.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Vehiculo), txtFiltroVehiculo, true);
            };
        }

        private void chkSoloCantidadAdetalleporProducto_Click(object sender, EventArgs e)
        {           
            
        }

        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            if (_imprimiendo) {  return; }
            ImprimirReporte();
        }

        /// <summary>
        /// Puts a default report title in txtNombreReporte for the chosen second-level sort id; an
        /// id with no case, such as 6, leaves the title as it is. Choosing 4 also sets the first
        /// sort combo to id 2, listed as "Ninguno".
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
                    cboOrdenadoPrimeroPor.SelectedId = 2;
                    break;
                case 5:
                    txtNombreReporte.Text = "COMPRAS POR CUENTA DE COMPRAS ANUALIZADO";
                    break;
                case 7:
                    txtNombreReporte.Text = "COMPRAS POR PROVEEDOR ANUALIZADO";
                    break;
            }
        }

        /// <summary>
        /// A default report object is bound first (buyer-order title, both sort ids 1, current
        /// year), so the form has a context even when the file is empty or the JSON does not
        /// convert. A non-null deserialized object then replaces it.
        /// </summary>
        private void CargarUltimosTecleados()
        {
            string clienteJSON = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            rptComparativoMensual ctlComparativo = new rptComparativoMensual { NombreReporte = "COMPRAS POR COMPRADOR ANUALIZADO", 
                Ordenado1 = 1, Ordenado2 = 1, Anio1 = DateTime.Today.Year };
            LayoutRoot_Fuente.DataContext = ctlComparativo;
            if (clienteJSON.Trim() != "" )
            {
                ctlComparativo = (rptComparativoMensual)JsonManager.ConvertJsonToObject(typeof(rptComparativoMensual), clienteJSON);
                if (ctlComparativo != null)
                {
                    LayoutRoot_Fuente.DataContext = ctlComparativo;                    
                }
            }
            CargarCombos();
        }

        /// <summary>
        /// Each combo gets a fresh ListaConsultaGenerica, so AgregarItemCombo appends to an empty
        /// list and repeated calls rebuild the lists rather than grow them. The first sort offers
        /// ids 1 and 2; the second offers only id 1.
        /// </summary>
        private void CargarCombos()
        {
            cboOrdenadoPrimeroPor.ItemsSource = new ListaConsultaGenerica();
            AgregarItemCombo(cboOrdenadoPrimeroPor, 1, "Empresa - Sucursal");
            AgregarItemCombo(cboOrdenadoPrimeroPor, 2, "Ninguno");

            cboOrdenadoDespues.ItemsSource = new ListaConsultaGenerica();
            AgregarItemCombo(cboOrdenadoDespues, 1, "Vehículo");            
        }

        private void ImprimirReporte()
        {
            // A year is required. An empty box or "0" shows an alert that returns focus to the
            // year box, and the method stops before any request, with _imprimiendo still false.
            if (string.IsNullOrEmpty(txtAnio1.Text) || txtAnio1.Text == "0")
            {
                CajaAlerta.Mostrar("Debe de indicar el año", enumTipoAlerta.Info, enumTipoSecuenciaBotones.AceptarCancelar, new EventHandler(delegate(object s, EventArgs a)
                {
                    txtAnio1.Foco(5);
                }));
                return;
            }

            ServiciosImpresionGenerica _servImpresion = new ServiciosImpresionGenerica();
            // An empty month box is filled with all twelve months, so the request covers the whole
            // year and the user sees that list in the box.
            if (string.IsNullOrEmpty(txtMes1.Text))
            {
                txtMes1.Text = "1,2,3,4,5,6,7,8,9,10,11,12";
            }

            // Only these four boxes feed the where clause; the years, title, sort ids and
            // branch-break checkbox are sent below as separate parameters.
            IList<object> campos = new List<object>();
            campos.Add(txtFiltroEmpresa);
            campos.Add(txtFiltroSucursal);
            campos.Add(txtFiltroVehiculo);
            campos.Add(txtMes1);
            
            _imprimiendo = true;
            string where = "";
            string whereSoloUnCampo = "";

            _servImpresion.ObtenerFiltros(out where, out whereSoloUnCampo, "", "", "", campos);
            // Each lowercase "from" in the clause is replaced by a space before it is sent as the
            // where parameter; string.Replace is case-sensitive, so other casings stay.
            if (!string.IsNullOrEmpty(where))
            {
                where = where.Replace("from", " ");
            }

            // The busy indicator stays on until the response delegate clears it together with
            // _imprimiendo.
            busy.IsBusy = true;
            new AjaxRequest
            {
                Uri = "Vehiculos/VehiculoAnualizado",
                Params = new Dictionary<string, object>
                {
                    { "where", where }, { "titulo", txtNombreReporte.Text },
                    { "ordenado", cboOrdenadoPrimeroPor.SelectedId }, { "ordenadoDespues", cboOrdenadoDespues.SelectedId },
                    { "anio", txtAnio1.Text }, { "anio2", txtAnio2.Text },
                    { "saltoSucursal", chkSucursal.IsChecked }
                },
                AjaxResponse = delegate(object s, System.Net.UploadStringCompletedEventArgs a)
                {
                    // Form values are saved only here, after a response, so values typed before a
                    // print that gets no response are not restored on the next load.
                    _imprimiendo = false;
                    busy.IsBusy = false;
                    Tools.AbrirVisualizadorReporte(true);
                    rptComparativoMensual ctlComparativo = (rptComparativoMensual)LayoutRoot_Fuente.DataContext;
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(ctlComparativo), _nombreArchivoUltimosTecleados);
                }
            }.Request();
        }

        /// <summary>
        /// Appends an item whose Clave, Nombre and ClaveNombre all carry the display text, creating
        /// the list first if the combo has none.
        /// </summary>
        private void AgregarItemCombo(VelleLio.Silverlight.Controls.ComboText cbo, Int32 id, string nombre)
        {
            if (cbo.ItemsSource == null)
            {
                cbo.ItemsSource = new ListaConsultaGenerica();
            }

            ((ListaConsultaGenerica)cbo.ItemsSource).Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica
            {
                Id = (int)id,
                Clave = nombre,
                Nombre = nombre,
                ClaveNombre = nombre
            });
        }
    }
}
