/*
 * Collects report filters for opportunity forecasts, sends them to the server, and then opens the
 * report viewer. The constructor wires the button, date, checkbox and lookup-box events and fills
 * the content combo. The print handler builds a query text from the lookup boxes, the probability
 * and progress thresholds and the closing-date range. Each trio of checkboxes works as one
 * exclusive choice of comparison operator. The end-date box is enabled when a start date is
 * picked, and it is disabled and cleared when the start date is removed.
 */
using System;
using System.Collections.Generic;using System.Linq;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using SuperADMINISTRADOR.UI.ViewModels;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.CRM
{
    public partial class PopupImpresionForecast : Popup
    {
        public PopupImpresionForecast()
        {

            //InitializeComponent
            InitializeComponent();

            // Button visibility and initial focus are applied in the Loaded handler, after the
            // visual tree exists.
            Loaded += new RoutedEventHandler(PopupImpresionForecast_Loaded);
            // The print handler does all the query building, while the exit handler only closes
            // the popup and sends nothing.
            bb.btnImprimir_onClick += new EventHandler(bb_btnImprimir_onClick);
            bb.btnSalir_onClick += new EventHandler(delegate(object s, EventArgs a) { this.Close(); });
            txtFechaCierre.FechaSeleccionada += new EventHandler(txtFechaCierre_FechaSeleccionada);


            // Each handler clears its two siblings and re-checks itself if the click had unchecked
            // it, so the trio behaves like radio buttons and clicking the box that is already
            // checked leaves it checked. Example: with chkIgual checked, a click on chkMenor
            // leaves only chkMenor checked.
            chkMenor.Click += new EventHandler(delegate(object s, EventArgs a)
            {
                chkIgual.IsChecked = chkMayor.IsChecked = false;
                if (!chkMenor.IsChecked) chkMenor.IsChecked = true;
            });
            chkIgual.Click += new EventHandler(delegate(object s, EventArgs a)
            {
                chkMenor.IsChecked = chkMayor.IsChecked = false;
                if (!chkIgual.IsChecked) chkIgual.IsChecked = true;
            });
            chkMayor.Click += new EventHandler(delegate(object s, EventArgs a)
            {
                chkMenor.IsChecked = chkIgual.IsChecked = false;
                if (!chkMayor.IsChecked) chkMayor.IsChecked = true;
            });

            // These three boxes give the same exclusive behaviour for the progress-percentage
            // comparison and are independent of the probability trio.
            chkMenorAvance.Click += new EventHandler(delegate(object s, EventArgs a)
            {
                chkIgualAvance.IsChecked = chkMayorAvance.IsChecked = false;
                if (!chkMenorAvance.IsChecked) chkMenorAvance.IsChecked = true;
            });
            chkIgualAvance.Click += new EventHandler(delegate(object s, EventArgs a)
            {
                chkMenorAvance.IsChecked = chkMayorAvance.IsChecked = false;
                if (!chkIgualAvance.IsChecked) chkIgualAvance.IsChecked = true;
            });
            chkMayorAvance.Click += new EventHandler(delegate(object s, EventArgs a)
            {
                chkMenorAvance.IsChecked = chkIgualAvance.IsChecked = false;
                if (!chkMayorAvance.IsChecked) chkMayorAvance.IsChecked = true;
            });

            // All five boxes share one lookup service instance, and each key press in a box runs a
            // search over that box's own entity type, keyed on Clave.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            txtEmpresa.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtEmpresa, true, null, "Clave", 0, "", false, "", "", null, "");
            });
            txtSucursal.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtSucursal, true, null, "Clave", 0, "", false, "", "", null, "");
            });
            txtEtapa.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(EtapaVenta), txtEtapa, true, null, "Clave", 0, "", false, "", "", null,"");
            });
            txtCliente.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtCliente, true, null, "Clave", 0, "", false, "", "", null,"");
            });
            txtAsignadoA.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtAsignadoA, true, null, "Clave", 0, "", false, "", "", null,"");
            });

            // The combo is filled here so that a default selection already exists before Loaded
            // runs or print is clicked.
            CargarCombos();
            
            
        }

        /// <summary>
        /// Picking a start date enables the end-date box and moves focus to it. Clearing the start
        /// date disables the end box and empties both its text and its date, so a stale end date is
        /// not sent as fechaFin.
        /// </summary>
        private void txtFechaCierre_FechaSeleccionada(object sender, EventArgs e)
        {
            if (txtFechaCierre.Fecha != null)
            {
                ((ControlBase)txtFechaCierre).CancelarNavegacion = true;
                txtFechaCierre2.IsEnabled = true;
                txtFechaCierre2.Foco();
            }
            else
            {
                txtFechaCierre2.IsEnabled = false;
                txtFechaCierre2.Text = "";
                txtFechaCierre2.Fecha = null;
            }
        }

        /// <summary>
        /// Builds the query text in a fixed order: the generic filters come first, the join prefix
        /// is then put in front, the probability and progress clauses follow, and cadenaParametros
        /// goes last. The result is sent to the server with the combo choice and the date range,
        /// and the viewer opens only in the response callback.
        /// </summary>
        void bb_btnImprimir_onClick(object sender, EventArgs e)
        {
            String cadenaParametros, where;

            IList<Object> filtros = new List<Object>();

            filtros.Add(txtEmpresa);
            filtros.Add(txtSucursal);
            filtros.Add(txtEtapa);
            filtros.Add(txtCliente);
            filtros.Add(txtAsignadoA);

            ServiciosImpresionGenerica sig = new ServiciosImpresionGenerica();

            // Fills where and cadenaParametros from the five lookup boxes using the alias o, which
            // is why the joins and the later clauses refer to o.
            sig.ObtenerFiltros(out where, out cadenaParametros, "Oportunidad", cboContenido.Text, "", filtros, true, "o", "", false, 0, "", false, false, false);

            where = " from Oportunidad o left join o.Consignado con left join o.Cliente cliente left join o.Agrupador agrupador " + where;

            decimal probabilidad;
            // An empty box, the literal text 0 or text that does not parse adds no probability
            // clause. Example: the text 75 with chkMayor checked appends and o.Probabilidad >=75.
            if (!string.IsNullOrEmpty(txtProbabilidad.Text) && txtProbabilidad.Text != "0" && decimal.TryParse(txtProbabilidad.Text, out probabilidad))
            {
                // If the generic filters produced no where clause, where 1=1 is added so that
                // every later condition can start with and.
                if (where.IndexOf("where") == -1)
                {
                    where += " where 1=1 ";
                }
                // If none of the three boxes is checked, only the where 1=1 part can be added and
                // the value is ignored. Invariant formatting keeps a decimal point in the query
                // whatever the user's culture, giving 12.5 rather than 12,5.
                if (chkMenor.IsChecked)
                {
                    where += " and o.Probabilidad <=" + probabilidad.ToString(CultureInfo.InvariantCulture);
                }
                else if (chkIgual.IsChecked)
                {
                    where += " and o.Probabilidad =" + probabilidad.ToString(CultureInfo.InvariantCulture);
                }
                else if (chkMayor.IsChecked)
                {
                    where += " and o.Probabilidad >=" + probabilidad.ToString(CultureInfo.InvariantCulture);
                }
            }

            decimal avance;
            // Follows the same rules as the probability block, applied to PorcentajeAvance with
            // the second checkbox trio. It adds where 1=1 itself when the probability block did
            // not.
            if (!string.IsNullOrEmpty(txtAvance.Text) && txtAvance.Text != "0" && decimal.TryParse(txtAvance.Text, out avance))
            {
                if (where.IndexOf("where") == -1)
                {
                    where += " where 1=1 ";
                }
                if (chkMenorAvance.IsChecked)
                {
                    where += " and o.PorcentajeAvance <=" + avance.ToString(CultureInfo.InvariantCulture);
                }
                else if (chkIgualAvance.IsChecked)
                {
                    where += " and o.PorcentajeAvance =" + avance.ToString(CultureInfo.InvariantCulture);
                }
                else if (chkMayorAvance.IsChecked)
                {
                    where += " and o.PorcentajeAvance >=" + avance.ToString(CultureInfo.InvariantCulture);
                }
            }
            where += cadenaParametros;

            // Dates are sent as yyyyMMdd, or as an empty string when unset. totales carries the
            // combo Id, which is 1 for Totales and 2 for the detailed layout.
            new AjaxRequest
            { 
                Uri = "Crm/GuardarParametrosForecast", 
                Params = new Dictionary<string, object>
                {
                    {"totales", cboContenido.SelectedId}, 
                    {"fechaInicio", txtFechaCierre.Fecha.HasValue?txtFechaCierre.Fecha.Value.ToString("yyyyMMdd"):""},
                    {"fechaFin", txtFechaCierre2.Fecha.HasValue?txtFechaCierre2.Fecha.Value.ToString("yyyyMMdd"):""},
                    {"where", where},
                },
            AjaxResponse = (s, a) => { Tools.AbrirVisualizadorReporte(true);}
            }.Request();
        }

        /// <summary>
        /// Hides every button and then shows just OK and Cancelar. The order matters, because
        /// hiding Todas after showing them would hide these two as well.
        /// </summary>
        void PopupImpresionForecast_Loaded(object sender, RoutedEventArgs e)
        {
            bb.MostrarBoton(enumTipoBoton.Todas, false);
            bb.MostrarBoton(enumTipoBoton.OK, true);
            bb.MostrarBoton(enumTipoBoton.Cancelar, true);
            txtNombreReporte.Foco(1000);
        }

        /// <summary>
        /// Offers two report layouts, and the Id of the chosen one is what the print handler sends
        /// as totales. Totales is selected by default.
        /// </summary>
        private void CargarCombos()
        {
            ListaConsultaGenerica cboConsulta = new ListaConsultaGenerica();
            cboConsulta.Add(new ConsultaGenerica
            {
                Id = 1,
                Clave = "Totales",
                Nombre = "Totales",
                ClaveNombre = "Totales"
            });
            cboConsulta.Add(new ConsultaGenerica
            {
                Id = 2,
                Clave = "A detalle con Actividades",
                Nombre = "A detalle con Actividades",
                ClaveNombre = "A detalle con Actividades"
            });

            cboContenido.ItemsSource = cboConsulta;
            cboContenido.SelectedId = 1;
        }
    }
}
