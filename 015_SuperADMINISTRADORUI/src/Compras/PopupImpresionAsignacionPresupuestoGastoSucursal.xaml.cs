/*
 * Popup that collects a year, a month and a content choice and hands them to the generic printing
 * service to produce the report on budget assignments to branches. The constructor wires the
 * toolbar's print and exit buttons, the month box's key search and a refocus of the calling page
 * on close. On load, the toolbar, report name, content combo and bound defaults are set up.
 * Printing builds filter strings from the year and month controls, then passes them with the
 * report name and content text to GrabarParametrosCatalago.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class PopupImpresionAsignacionPresupuestoGastoSucursal : Popup
    {
        /// <summary>
        /// May be null; the Closed handler refocuses it only when set.
        /// </summary>
        PaginaBase _paginaBase;
        String _nombreArchivoUltimosTecleados = "Ventas_rptAsignacionPresupuestoSucursal.txt";

        public PopupImpresionAsignacionPresupuestoGastoSucursal(SuperADMINISTRADOR.UI.Home.Principal p = null, PaginaBase paginaBase = null)
        {
            InitializeComponent();
            _paginaBase = paginaBase;
            this.Loaded += new RoutedEventHandler(PopupImpresionAsignacionPresupuestoSucursal_Loaded);
            bbAsignacionPresupuestoSucursal.btnImprimir_onClick += (s, a) => { Imprimir(); };
            bbAsignacionPresupuestoSucursal.btnSalir_onClick += (s, a) => { this.Close(); };

            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            // Each key press in the month box runs the generic search over the Mes type, using
            // "Clave" as the lookup field.
            txtMes.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Mes), txtMes, true, null, "Clave", 0, "", false, "", "", null, ""); };

            this.Closed += (s, a) => { if (_paginaBase != null) _paginaBase.Focus(); };
        }

        private void PopupImpresionAsignacionPresupuestoSucursal_Loaded(object sender, RoutedEventArgs e)
        {
            // Only Imprimir and Salir stay visible; Nuevo is hidden.
            bbAsignacionPresupuestoSucursal.MostrarBoton(enumTipoBoton.Nuevo, false);
            bbAsignacionPresupuestoSucursal.MostrarBoton(enumTipoBoton.Imprimir, true);
            bbAsignacionPresupuestoSucursal.MostrarBoton(enumTipoBoton.Salir, true);

            txtNombreReporte.Text = "Asignación de Presupuesto a Sucursales";
            txtNombreReporte.Foco(1000);
            // The combo is filled before SelectedId is set below, so Id 1 matches its single item.
            cargarCombos();
            CargarUltimoTeclado();
            cboContenido.SelectedId = 1;
            // Content is locked to the "Completo" item.
            cboContenido.Habilitar = false;
        }

        void Imprimir()
        {
            // ObtenerFiltros fills both strings from txtAnio and txtMes, in the order they are
            // added to controles.
            String filtros = "", filtrosReportes = "";
            IList<object> controles = new List<object>();
            controles.Add(txtAnio);
            controles.Add(txtMes);
            ServiciosImpresionGenerica sig = new ServiciosImpresionGenerica();
            sig.ObtenerFiltros(out filtros, out filtrosReportes, "AsignacionPresupuestoSucursal", cboContenido.Text, "Numérico", controles, false,
                                "ent", "", false, 0, "", false, false, false);
            sig.GrabarParametrosCatalago(filtros, filtrosReportes, this.txtNombreReporte.Text, cboContenido.Text, "AsignacionPresupuestoSucursal", "Asignación de Presupuesto Sucursal",
                                        "Asignación de Presupuesto Sucursales", 1, 3, "", 0, 0, 0, null);
        }

        void CargarUltimoTeclado()
        {
            IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            // Bindings under LayoutRoot_Fuente get fixed defaults: content 1, format 1 and the
            // report title.
            var valores = new { Contenido = 1, Formato = 1, NombreReporte = "Asignación de Presupuesto a Sucursales" };
            LayoutRoot_Fuente.DataContext = valores;
        }

        private void cargarCombos()
        {
            // Holds a single "Completo" entry with Id 1.
            ListaConsultaGenerica l = new ListaConsultaGenerica();
            l.Add(new ConsultaGenerica { Id = 1, Clave = "Completo", Nombre = "Completo", ClaveNombre = "Completo" });
            cboContenido.ItemsSource = l;
            cboContenido.SelectedId = 1;
        }
    }
}
