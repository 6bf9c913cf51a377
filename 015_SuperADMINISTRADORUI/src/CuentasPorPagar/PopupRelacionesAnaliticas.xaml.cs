/*
 * Asks the server for the analytical accounts-payable relations report for the date in txtFecha,
 * filtered by the company filter control, and opens the report viewer when the server answers.
 * ServiciosImpresionGenerica.ObtenerFiltros builds the filter text, which is reworked into an
 * "and" condition and sent with the year, month and day. The imprimiendo flag and the disabled
 * button allow only one request at a time. On load the date defaults to today and the date box
 * gets focus.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.Generic;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Base;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.CuentasPorPagar
{
    public partial class PopupRelacionesAnaliticas : Popup
    {
        /// <summary>
        /// True from sending the request until its response arrives.
        /// </summary>
        private bool imprimiendo;

        #region Constructor
        public PopupRelacionesAnaliticas()
        {
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(PopupRelacionesAnaliticas_Loaded);

            btnImprimirRelaciones.Boton_Click += new EventHandler(btnImprimir_Boton_Click);
        }
        #endregion

        #region Metodos
        /// <summary>
        /// Evento click del botón imprimir relaciones
        /// </summary>
        private void btnImprimir_Boton_Click(object sender, EventArgs e)
        {
            // The company filter control is the only parameter passed to ObtenerFiltros.
            IList<object> parametros = new List<object>();
            parametros.Add(txtFiltroEmpresa);
            string situacion = string.Empty;
            string mostrar = string.Empty;

            ServiciosImpresionGenerica viewModel = new ServiciosImpresionGenerica();
            viewModel.ObtenerFiltros(out situacion, out mostrar, "VerificaMovtosCxP", "",
                                        "",
                                        parametros);

            #region("Reemplazar Where")
            // Turns "where" into "and" and strips every parenthesis, e.g. "where (x = 1)" becomes
            // "and x = 1". Replace is case-sensitive, so "WHERE" stays unchanged.
            situacion = situacion.Replace("where", "and").Replace("(", "").Replace(")", "");
            #endregion 

            // si ya se esta imprimiendo no apachurrar el boton 
            if (imprimiendo) return;

            // poner bandera 
            imprimiendo = true; btnImprimirRelaciones.IsEnabled = false;


            // txtFecha.Fecha.Value must hold a date, which the Loaded handler sets to today. The
            // response body isn't read; it only clears the flag and opens the viewer.
            new AjaxRequest
            {
                Uri = "CuentasPorPagar/RelacionesAnaliticasColumnas",
                Params = new Dictionary<string, object>()
                {
                    {"anio", txtFecha.Fecha.Value.Year },
                    {"mes", txtFecha.Fecha.Value.Month },
                    {"dia", txtFecha.Fecha.Value.Day },
                    {"where", situacion}
                },
                AjaxResponse = (s, a) =>
                {
                    // cambiar valor 
                    imprimiendo = false; btnImprimirRelaciones.IsEnabled = true;
                    // abrir reporte 
                    Tools.AbrirVisualizadorReporte(true);
                }
            }.Request(null, null);
        }

        void PopupRelacionesAnaliticas_Loaded(object sender, RoutedEventArgs e)
        {
            this.txtFecha.Fecha = DateTime.Today;
            this.txtFecha.Foco(50);
        }
        #endregion
    }
}
