/*
 * Edits a ConfiguracionVentasPorLinea object that is loaded from the server and bound as the
 * DataContext of LayoutRoot_Fuente. Five text boxes offer search lookups limited to Linea records
 * with NumeroNivel = 1. Loading happens in the Loaded handler, which also shows the busy indicator
 * and wires the buttons. Accepting serializes the whole DataContext to JSON, posts it, and closes
 * the popup when the response arrives.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Controles;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupConfiguracionVentasPorLinea : VelleLio.Silverlight.Controls.Popup
    {
        public PopupConfiguracionVentasPorLinea()
        {
            InitializeComponent();
            this.Loaded += new System.Windows.RoutedEventHandler(PopupConfiguracionVentasPorLinea_Loaded);

            // One search service instance is shared by all five boxes.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            // Each key press filters Linea, listing LineaImpresion as the related property, with
            // the raw restriction text " where obj.NumeroNivel = 1 " passed to the search.
            txt1.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Linea), txt1, true, propiedadesRelacionLista: "LineaImpresion", numeroPropiedadesRelacionLista: 1, restricciones: " where obj.NumeroNivel = 1 "); };
            txt2.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Linea), txt2, true, propiedadesRelacionLista: "LineaImpresion", numeroPropiedadesRelacionLista: 1, restricciones: " where obj.NumeroNivel = 1 "); };
            txt3.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Linea), txt3, true, propiedadesRelacionLista: "LineaImpresion", numeroPropiedadesRelacionLista: 1, restricciones: " where obj.NumeroNivel = 1 "); };
            txt4.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Linea), txt4, true, propiedadesRelacionLista: "LineaImpresion", numeroPropiedadesRelacionLista: 1, restricciones: " where obj.NumeroNivel = 1 "); };
            txt5.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Linea), txt5, true, propiedadesRelacionLista: "LineaImpresion", numeroPropiedadesRelacionLista: 1, restricciones: " where obj.NumeroNivel = 1 "); };
        }

        private void PopupConfiguracionVentasPorLinea_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            busy.IsBusy = true;
            // Button handlers are attached in Loaded rather than in the constructor.
            btnCancelar.Boton_Click +=(s,a) => { this.Close(); };
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            ObtenerConfiguracionVentasPorLinea();
        }

        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            busy.IsBusy = true;
            // Serializes the bound object, so whatever the bindings wrote into it from the boxes
            // is what gets saved.
            string _json = JsonManager.ConvertObjectToJSON(LayoutRoot_Fuente.DataContext);
            new AjaxRequest()
            {
                Uri = "Ventas/GuardarConfiguracionVentasPorLinea",
                Params = new Dictionary<string, object>() { { "json", _json } },
                AjaxResponse = (s, a) =>
                {
                    // Closes on any response; a.Error is not inspected.
                    this.Close();
                }
            }.Request();
        }

        private void ObtenerConfiguracionVentasPorLinea()
        {
            new AjaxRequest()
            {
                Uri = "Ventas/ObtenerConfiguracionVentasPorLinea",
                AjaxResponse = (s, a) =>
                {
                    busy.IsBusy = false;
                    // An empty or null result starts from a new, default
                    // ConfiguracionVentasPorLinea instead of failing to parse.
                    if (string.IsNullOrEmpty(a.Result))
                        LayoutRoot_Fuente.DataContext = new ConfiguracionVentasPorLinea();
                    else
                        LayoutRoot_Fuente.DataContext = (ConfiguracionVentasPorLinea)JsonManager.ConvertJsonToObject(typeof(ConfiguracionVentasPorLinea), a.Result);
                    // Focus moves to the first box only after the DataContext has been set.
                    txt1.Foco(100);
                }
            }.Request();
        }
    }
}
