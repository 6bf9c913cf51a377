/*
 * Shows a popup that collects filters for a quotation follow-up report and asks the server to
 * generate it. On load it sets up the button bar, fills the ordering and status combos with fixed
 * lists, sets both dates to today and wires generic search into the company, branch, seller,
 * customer and prospect boxes. Printing turns the lookup filters into a condition string, adds a
 * required emission-date range and an optional won/lost status, then posts it with a title and
 * ordering choice. The report viewer opens when the response arrives, and a flag stops a second
 * print from starting while one is pending.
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
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;
namespace SuperADMINISTRADOR.UI.CRM
{
    public partial class PopupSeguimientosCotizaciones : Popup
    {
        /// <summary>
        /// Set when a print starts and cleared when the server responds or the date check fails;
        /// while it is set, further print clicks return at once.
        /// </summary>
        private bool _imprimiendo = false;

        public PopupSeguimientosCotizaciones()
        {
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(PopupSeguimientosCotizaciones_Loaded);
        }
        private void PopupSeguimientosCotizaciones_Loaded(object sender, RoutedEventArgs e)
        {
            bb.MostrarBoton(enumTipoBoton.Editar, false);
            bb.MostrarBoton(enumTipoBoton.Imprimir, true);
            bb.MostrarBoton(enumTipoBoton.Salir, true);

            CargarCombos();

            // With both dates preset, a print that leaves the dates untouched covers only today.
            txtFechaInicio.Fecha = txtFechaFin.Fecha = DateTime.Today;

            bb.btnImprimir_onClick += new EventHandler(bb_btnImprimir_onClick);
            bb.btnSalir_onClick += (s, a) => this.Close();
            txtFechaInicio.FechaSeleccionada += new EventHandler(txtFechaInicio_FechaSeleccionada);


            // One search helper is shared by all five lookup boxes, and each key press is passed
            // on with the entity type that box searches.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            txtEmpresa.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtEmpresa, true);
            txtSucursal.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtSucursal, true);
            txtVendedor.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtVendedor, true);
            txtCliente.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtCliente, true);
            txtProspecto.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Prospecto), txtProspecto, true);

            this.txtNombreReporte.Foco(100);
        }

        /// <summary>
        /// Keeps the end date tied to the start date: a chosen start enables and focuses the end
        /// date, and a cleared start disables and empties it so no half range remains.
        /// </summary>
        private void txtFechaInicio_FechaSeleccionada(object sender, EventArgs e)
        {
            if (txtFechaInicio.Fecha != null)
            {
                this.txtFechaInicio.CancelarNavegacion = true;
                txtFechaFin.IsEnabled = true;
                txtFechaFin.Foco(70);
            }
            else
            {
                txtFechaFin.IsEnabled = false;
                txtFechaFin.Text = "";
                txtFechaFin.Fecha = null;
            }
        }

        private void bb_btnImprimir_onClick(object sender, EventArgs e)
        {
            if (_imprimiendo)
                return;
            _imprimiendo = true;

            string where, claves;
            IList<Object> controles = new List<Object>();
            controles.Add(txtEmpresa);
            controles.Add(txtSucursal);
            controles.Add(txtVendedor);
            controles.Add(txtCliente);
            controles.Add(txtProspecto);

            ServiciosImpresionGenerica filtros = new ServiciosImpresionGenerica();
            // Gets conditions from the five lookup controls against SeguimientoCotizacion; the key
            // conditions are appended to where and then discarded.
            filtros.ObtenerFiltros(out where, out claves,
                "SeguimientoCotizacion", "1", "",
                controles, false, "", "", false, 0, "", false, false, false);

            where += claves;
            claves = "";

            #region Llenado del where
            

            string nombreReporte = txtNombreReporte.Text;
            // An unselected status (0) falls back to 4, 'Todas', which adds no status condition
            // below.
            if (cboEstado.SelectedId==0)
                cboEstado.SelectedId=4;

            // States 1 to 3 replace the typed report name with a fixed title, while state 4 keeps
            // the text from txtNombreReporte.
            switch (cboEstado.SelectedId)
            {
                case 1:
                    nombreReporte = "COTIZACIONES EN PROCESO";
                    break;
                case 2:
                    nombreReporte = "COTIZACIONES GANADAS";
                    break;
                case 3:
                    nombreReporte = "COTIZACIONES PERDIDAS";
                    break;
            }   

            where = where.Replace("from SeguimientoCotizacion  where  ", "").Replace("from SeguimientoCotizacion ", "").Replace(" where ","");


            // By this point the from/where prefix has been stripped, so where holds only bare
            // conditions. Both date texts must be filled, and each day is compared as an
            // eight-digit yyyyMMdd string against the emission date converted with style 112.
            if (!string.IsNullOrEmpty(this.txtFechaInicio.Text) && !string.IsNullOrEmpty(this.txtFechaFin.Text))
            {
                string cadFechas = filtros.ObtenerRangoFechas(this.txtFechaInicio.Fecha, this.txtFechaFin.Fecha, 0, false);
                // The range text is appended to the title, so state 2 gives 'COTIZACIONES GANADAS
                // ' followed by that text.
                nombreReporte = nombreReporte + " " + cadFechas;
                if (string.IsNullOrEmpty(where))
                    where = " (convert(varchar, v.fechaemision ,112) between '" + txtFechaInicio.Fecha.Value.ToString("yyyyMMdd") + "' and '" + txtFechaFin.Fecha.Value.ToString("yyyyMMdd") + "') ";
                else
                    where += " and (convert(varchar, v.fechaemision ,112) between '" + txtFechaInicio.Fecha.Value.ToString("yyyyMMdd") + "' and '" + txtFechaFin.Fecha.Value.ToString("yyyyMMdd") + "') ";

            }
            else
            {
                CajaAlerta.Mostrar("Debe de indicar un rango de fechas.", enumTipoAlerta.Informacion,
                    enumTipoSecuenciaBotones.Aceptar,
                    (ss, aa) =>
                    {
                        txtFechaInicio.Foco(100);
                    });

                // No request is sent on this path, so the flag is cleared here so that later print
                // clicks still work.
                _imprimiendo = false;
                return;
            }
            // Every path that reaches this line has set a date condition, so the leading 'and'
            // always follows something. State 1, 2 or 3 becomes v.ganadaPerdida = 1, 2 or 3.
            if (cboEstado.SelectedId != 4)
            {
                where += " and (v.ganadaPerdida = " + cboEstado.SelectedId + ") ";
            }
            #endregion

            // An unselected ordering defaults to 1, the Empresa - Sucursal - Vendedor - Cliente
            // grouping, before its id is sent as ordenado.
            if(cboOrdenado.SelectedId==0)
                cboOrdenado.SelectedId=1;

            busy.IsBusy = true;
            new AjaxRequest()
            {
                Uri = "Crm/ImpresionCotizacionesGanadasPerdias",
                Params = 
                {
                     {"where", where}, 
                     {"titulo", nombreReporte},
                     {"ordenado", this.cboOrdenado.SelectedId}
                },
                AjaxResponse = (s, a) =>
                {
                    // The busy indicator and print flag are reset only here, so both stay set
                    // until the server answers, and then the viewer opens.
                    busy.IsBusy = false;
                    _imprimiendo = false;
                    Tools.AbrirVisualizadorReporte(true);
                }
            }.Request();
        }

        /// <summary>
        /// Fills both combos with fixed lists whose ids drive the print logic: ordering takes 1 or
        /// 2, and status takes 1 to 4, where 4 means all.
        /// </summary>
        private void CargarCombos()
        {
            ListaConsultaGenerica lstNivel = new ListaConsultaGenerica();

            lstNivel.Add(new ConsultaGenerica() { Id = 1, Clave = "Empresa - Sucursal - Vendedor - Cliente", Nombre = "Empresa - Sucursal - Vendedor - Cliente", ClaveNombre = "Empresa - Sucursal - Vendedor - Cliente" });
            lstNivel.Add(new ConsultaGenerica() { Id = 2, Clave = "Empresa - Sucursal - Cliente", Nombre = "Empresa - Sucursal - Cliente", ClaveNombre = "Empresa - Sucursal - Cliente" });

            cboOrdenado.ItemsSource = lstNivel;
            cboOrdenado.SelectedId = 1;

            ListaConsultaGenerica lstEstado = new ListaConsultaGenerica();

            lstEstado.Add(new ConsultaGenerica() { Id = 1, Clave = "En Proceso", Nombre = "En Proceso", ClaveNombre = "En Proceso" });
            lstEstado.Add(new ConsultaGenerica() { Id = 2, Clave = "Ganada", Nombre = "Ganada", ClaveNombre = "Ganada" });
            lstEstado.Add(new ConsultaGenerica() { Id = 3, Clave = "Perdida", Nombre = "Perdida", ClaveNombre = "Perdida" });
            lstEstado.Add(new ConsultaGenerica() { Id = 4, Clave = "Todas", Nombre = "Todas", ClaveNombre = "Todas" });

            cboEstado.ItemsSource = lstEstado;
            cboEstado.SelectedId = 4;
        }
    }
}
