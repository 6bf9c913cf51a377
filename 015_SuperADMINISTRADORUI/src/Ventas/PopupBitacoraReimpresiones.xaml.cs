/*
 * Asks for a date range and optional company, branch and user filters, then asks the server to
 * build the reprint log report and opens the report viewer. The Loaded handler sets today's date
 * in both date fields and connects the three filter boxes to key-driven searches. The print click
 * checks that both dates are filled in and turns the filters into a condition fragment. It then
 * sends one request at a time, with the button disabled and a busy indicator shown until the
 * response arrives.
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
using VelleLio.Silverlight.Base.General;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Api;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Recursos;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.Ventas
{
	public partial class PopupBitacoraReimpresiones : Popup
	{
	    /// <summary>
	    /// True from the moment a print request is sent until its response arrives; it keeps a
	    /// second click from sending another request.
	    /// </summary>
	    bool _imprimiendo;
        
        public PopupBitacoraReimpresiones()
		{
			// Requerido para inicializar variables
			InitializeComponent();
            Loaded += PopupBitacoraReimpresiones_Loaded;
		}

	    void PopupBitacoraReimpresiones_Loaded(object sender, RoutedEventArgs e)
	    {
            // Both dates start at today, so an unchanged form asks for a single day.
            txtFechaInicio.Fecha = txtFechaFin.Fecha = DateTime.Today;

            // One search service serves all three filter boxes; each key press searches its own
            // entity type, using "Clave" as the field.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            
            txtFiltroEmpresa.CajaTexto_KeyDown +=
                (s, a) =>
                sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true, null, "Clave");

            txtFiltroSucursal.CajaTexto_KeyDown +=
                (s, a) =>
                sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true, null, "Clave");

            txtFiltroUsuario.CajaTexto_KeyDown +=
                (s, a) =>
                sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroUsuario, true, null, "Clave");
            
            btnImprimirRelaciones.Boton_Click += btnImprimirRelaciones_Boton_Click;
            
            // The help page is only set when the popup has a PopupBase.
            if(PopupBase != null)
            {
                PopupBase.AyudaPagina = "Ayuda02-27Ventas-BitacoraReimpresiones.htm";
            }

            txtFechaInicio.Foco(50);            
	    }

	    void btnImprimirRelaciones_Boton_Click(object sender, EventArgs e)
	    {
            // Validation checks the date fields' text; the later code reads Fecha.Value on the
            // assumption that a non-empty text means a date is set.
            if (string.IsNullOrEmpty(txtFechaInicio.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar la fecha inicial.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.BtnAceptar, (ss, aa) => txtFechaInicio.Foco(50));
                return;
            }

            if (string.IsNullOrEmpty(txtFechaFin.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar la fecha final.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.BtnAceptar, (ss, aa) => txtFechaFin.Foco(50));
	            return;
            }
            
            var filtros = new List<object> { txtFiltroEmpresa, txtFiltroSucursal, txtFiltroUsuario };

            var where = string.Empty;
            var filtrosStr = string.Empty;
            var servicios = new ServiciosImpresionGenerica();
            
            // ObtenerFiltros builds a where clause from the three filter controls. The next line
            // replaces every "where" with "and" and strips all parentheses, leaving a fragment the
            // server can append to its own condition.
            servicios.ObtenerFiltros(out where, out filtrosStr, "XXXX", "", "", filtros);
            
            where = where.Replace("where", "and").Replace("(", "").Replace(")", "");
            
            // This guard runs only after validation and filter building, so those steps repeat on
            // a second click but no second request is sent.
            if (_imprimiendo)
                return;

            _imprimiendo = true;
            btnImprimirRelaciones.IsEnabled = false;
            busy.IsBusy = true;

            var rangoFecha = servicios.ObtenerRangoFechas(txtFechaInicio.Fecha, txtFechaFin.Fecha);
            
            new AjaxRequest
            {
                // Both dates are sent as eight-digit year-month-day strings, alongside the range
                // text built by ObtenerRangoFechas and the filter fragment.
                Uri = "Ventas/ImprimirBitacoraReimpresiones",
                Params = new Dictionary<string, object> {
                    {"where", where},
                    {"fechaInicio", txtFechaInicio.Fecha.Value.ToString("yyyyMMdd")},
                    {"fechaFin", txtFechaFin.Fecha.Value.ToString("yyyyMMdd")},
                    {"rangoFecha", rangoFecha},
                },
                AjaxResponse = (s, a) =>
                {
                    // The response undoes all three steps taken before the request: the flag, the
                    // busy indicator and the disabled button.
                    _imprimiendo = false;
                    busy.IsBusy = false;
                    btnImprimirRelaciones.IsEnabled = true;
                    
                    // The report viewer opens once the request completes; nothing here inspects
                    // the response first.
                    Tools.AbrirVisualizadorReporte(true);
                }
            }.Request();
	    }
	}
}
