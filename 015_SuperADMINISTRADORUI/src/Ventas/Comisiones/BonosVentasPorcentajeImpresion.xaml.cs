/*
 * Captures filters and parameters for the "bonos por porcentaje de ventas" report and hands them
 * to the generic printing service. The constructor wires the button bar and attaches a lookup
 * handler to the company, branch, year and month filter boxes. The first Loaded event sets up the
 * buttons, the report title, the content combo and the data context. Printing collects the four
 * filter boxes and turns them into a filter expression and label through
 * ServiciosImpresionGenerica. It then records those with the title and content choice. Closing the
 * popup gives focus back to _paginaBase when one is set.
 */
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Net.Browser;
using System.Windows.Controls.Primitives;
using System.Windows.Resources;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using System.ServiceModel;
using SuperADMINISTRADOR.UI.ReporteServices;
using SuperADMINISTRADOR.UI.ViewModels;


namespace SuperADMINISTRADOR.UI.Ventas.Comisiones
{
    public partial class BonosVentasPorcentajeImpresion : Popup
    {
        /// <summary>
        /// Page that gets focus back when the popup closes; stays null unless assigned.
        /// </summary>
        PaginaBase _paginaBase;
        bool _loaded;
       
        /// <summary>
        /// Name of the file read from isolated storage when the popup loads.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "Ventas_comisiones_bonos_ventas_porcentaje.txt";

        #region Constructor

        public BonosVentasPorcentajeImpresion(Principal p = null, PaginaBase paginaBase = null)
        {
            InitializeComponent();

            _loaded = false;
            this.Loaded += new RoutedEventHandler(BonosVentasPorcentajeImpresion_Loaded);
            bbBonosVentasPorcentaje.btnImprimir_onClick += (s, a) => { Imprimir(); };
            bbBonosVentasPorcentaje.btnSalir_onClick += (s, a) => { this.Close(); };

            AsignarF2(txtFiltroEmpresa, typeof(Empresa));
            AsignarF2(txtFiltroSucursal, typeof(Sucursal));
            AsignarF2(txtFiltroAnio, typeof(BonoAnualPorcentaje));
            AsignarF2(txtFiltroMes, typeof(BonoMensualPorcentaje));

            this.Closed += (s, a) =>
            {
                if (_paginaBase != null)
                    _paginaBase.Focus();
            };
        }

        #endregion
        #region EventosPagina

        void BonosVentasPorcentajeImpresion_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again if the popup is re-added to the visual tree; the flag keeps
            // this setup from resetting what the user typed.
            if (_loaded == false)
            {
                // Only Imprimir and Salir stay visible on the button bar.
                bbBonosVentasPorcentaje.MostrarBoton(enumTipoBoton.Cancelar, false);
                bbBonosVentasPorcentaje.MostrarBoton(enumTipoBoton.Imprimir, true);
                bbBonosVentasPorcentaje.MostrarBoton(enumTipoBoton.Salir, true);

                txtNombreReporte.Text = "BONOS POR PORCENTAJE DE VENTAS";
                txtNombreReporte.Foco(1000);

                // The combo must be filled before SelectedId = 1 below can match its "Completo"
                // entry.
                cargarCombos();
                CargarUltimoTeclado();

                cboContenido.SelectedId = 1;
                // With a single option and the combo disabled, the content passed when printing
                // stays "Completo".
                cboContenido.Habilitar = false;

                _loaded = true;
            }
        }

        /// <summary>
        /// Each box gets its own ServiciosBusquedaGenerica captured by the handler. Every key
        /// pressed in the box is passed to FiltrarBusqueda together with the box and the entity
        /// type given here.
        /// </summary>
        private void AsignarF2(CajaTexto txt, Type tipoEntidad)
        {
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            txt.CajaTexto_KeyDown += (s, a) =>
                                        {
                                            sbg.FiltrarBusqueda(a.Key, tipoEntidad, txt, true);
                                        };
        }

        #endregion

        #region Metodos

        void Imprimir()
        {
            // The boxes go to ObtenerFiltros in the order company, branch, year, month.
            IList<object> controles = new List<object>();
            controles.Add(txtFiltroEmpresa);
            controles.Add(txtFiltroSucursal);
            controles.Add(txtFiltroAnio);
            controles.Add(txtFiltroMes);

            BonoMensualPorcentaje catalogo = new BonoMensualPorcentaje();

            string filtroEntidad;
            string filtroEtiquetaEntidad;
            ServiciosImpresionGenerica sig = new ServiciosImpresionGenerica();

            // Fills filtroEntidad and filtroEtiquetaEntidad from the boxes' contents for the
            // BonoMensualPorcentaje entity and the chosen content.
            sig.ObtenerFiltros(out filtroEntidad, out filtroEtiquetaEntidad, "BonoMensualPorcentaje", cboContenido.Text, "Numérico", controles, false);
            // Stores the computed filter and its label together with the title as typed in
            // txtNombreReporte and the combo's content text.
            sig.GrabarParametrosCatalago(filtroEntidad, filtroEtiquetaEntidad, txtNombreReporte.Text, cboContenido.Text, "BonoMensualPorcentaje", "BONO POR PORCENTAJE DE VENTAS", "BONOS POR PORCENTAJE DE VENTAS", 1, 3, "", 0, 0, 0, null);
        }

        private void CargarUltimoTeclado()
        {
            VelleLio.Silverlight.Base.IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);

            // Sets 1, 1 and the report title as the values bound to LayoutRoot_Fuente.
            wv<Int32, Int32, String> ultimoTecleado = new wv<Int32, Int32, String>(1, 1, "BONOS POR PORCENTAJE DE VENTAS");

            LayoutRoot_Fuente.DataContext = ultimoTecleado;
        }

        void cargarCombos()
        {
            // The only option offered is "Completo" with Id 1.
            VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica listaContenido = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
            listaContenido.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica { Id = 1, Clave = "Completo", Nombre = "Completo", ClaveNombre = "Completo" });
            cboContenido.ItemsSource = listaContenido; cboContenido.SelectedId = 1;
        }

        #endregion
    }
}
