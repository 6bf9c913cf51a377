/*
 * Remembers the date range last used for the post-production control report and hands it back to
 * the caller when the popup closes. On Loaded, CargarUltimoTeclado reads a JSON file from isolated
 * storage, or builds defaults for the current month, and fills the two date fields. The print/save
 * button writes the chosen dates back to that file, sets _fueImprimirGrabar and closes. The Closed
 * handler raises CerroVentana only after that button, passing the settings object as sender, so
 * Cancel ends the popup without notifying the caller.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Produccion;
using VelleLio.Silverlight.Controls.Core;

namespace SuperADMINISTRADOR.UI.Produccion
{
    public partial class PopupConfigurarControldePostProduccion : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// Isolated-storage file name that is both read on load and overwritten on print/save, so
        /// the two must stay the same.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "rptCCPP.txt";
        /// <summary>
        /// Set only by the print/save button; Closed checks it to tell a confirmed close from
        /// Cancel or any other close.
        /// </summary>
        private bool _fueImprimirGrabar = false;
        /// <summary>
        /// Holds a rptControlConfiguracionPostProduccion instance; it is replaced on load, on
        /// print/save and in each branch of CargarUltimoTeclado.
        /// </summary>
        private dynamic ultimosTecleados;
        public PopupConfigurarControldePostProduccion()
        {            
            InitializeComponent();
            Loaded += new RoutedEventHandler(PopupConfigurarControldePostProduccion_Loaded);
            Closed += new EventHandler(PopupConfigurarControldePostProduccion_Closed);

            btnImprimirGuardar.MouseLeftButtonDown += new MouseButtonEventHandler(btnImprimirGuardar_MouseLeftButtonDown);
            btnCancelar.MouseLeftButtonDown += new MouseButtonEventHandler(btnCancelar_MouseLeftButtonDown);
        }

        void btnCancelar_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.Close();
        }

        void btnImprimirGuardar_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A new instance is saved, so only the two dates are taken from the form and every
            // other property keeps whatever a fresh instance holds.
            ultimosTecleados = new rptControlConfiguracionPostProduccion();
            ultimosTecleados.FechaInicio = cfFechaDesde.Fecha.Value;
            ultimosTecleados.FechaFin = cfFechaHasta.Fecha.Value;
            // The saved file is what CargarUltimoTeclado restores the next time the popup loads.
            IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(ultimosTecleados), _nombreArchivoUltimosTecleados);
            _fueImprimirGrabar = true;
            Close();
        }

        public event EventHandler CerroVentana;

        private void PopupConfigurarControldePostProduccion_Closed(object sender, EventArgs e)
        {
            // Handlers receive the settings object as the sender argument, not the popup.
            if (CerroVentana != null && _fueImprimirGrabar)
            {
                if (ultimosTecleados != null)
                    CerroVentana(ultimosTecleados, new EventArgs());
                else
                    CerroVentana(null, new EventArgs());
            }
        }

        private void PopupConfigurarControldePostProduccion_Loaded(object sender, RoutedEventArgs e)
        {
            ultimosTecleados = new rptControlConfiguracionPostProduccion();
            // The list is built before the saved settings are loaded.
            cargarCombos();
            CargarUltimoTeclado();
        }

        private void cargarCombos()
        {
            ListaConsultaGenerica tgCategorias = new ListaConsultaGenerica ();
            // Id 6 is the same value that CargarUltimoTeclado uses as the default Contenido.
            tgCategorias.Add(new ConsultaGenerica { Id = 6, Clave = "A Detalle", Nombre = "A Detalle", ClaveNombre = "A Detalle" });
            tgCategorias.Add(new ConsultaGenerica { Id = 7, Clave = "A Totales", Nombre = "A Totales", ClaveNombre = "A Totales" });
            tgCategorias.Add(new ConsultaGenerica { Id = 8, Clave = "Ambos", Nombre = "Ambos", ClaveNombre = "Ambos" });
        }

        private void CargarUltimoTeclado()
        {
            // An empty string is taken to mean nothing has been saved yet, and the default branch
            // runs.
            string jsonDecoded = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            ultimosTecleados = new rptControlConfiguracionPostProduccion();
            if (jsonDecoded != "")
            {
                try
                {
                    // Any exception from deserializing is caught below, so a damaged file falls
                    // back to defaults instead of stopping the load.
                    ultimosTecleados = JsonManager.ConvertJsonToObject(typeof(rptControlConfiguracionPostProduccion), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
                }
                catch
                {
                    ultimosTecleados = new rptControlConfiguracionPostProduccion();
                    ultimosTecleados.FechaInicio = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                    // The range covers the whole current month: day 1 through the day count from
                    // Tools.DiasXMes, e.g. day 1 to day 30 in a 30-day month.
                    ultimosTecleados.FechaFin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, Tools.DiasXMes(DateTime.Now.Year, DateTime.Now.Month));
                    ultimosTecleados.Contenido = 6;
                    ultimosTecleados.OrdenadoPor = 1;
                    ultimosTecleados.Orden = 1;
                    ultimosTecleados.NombreReporte = "INFORME DE RECEPCION DE MATERIAS PRIMAS";
                    ultimosTecleados.SaltoEmpresa = false;
                    ultimosTecleados.SaltoSucursal = false;
                    // Unlike the empty-file branch, this fallback also sets Categorias to "1".
                    ultimosTecleados.Categorias = "1";
                }
            }
            else
            {
                ultimosTecleados.FechaInicio = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                ultimosTecleados.FechaFin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, Tools.DiasXMes(DateTime.Now.Year, DateTime.Now.Month));
                ultimosTecleados.Contenido = 6;
                ultimosTecleados.OrdenadoPor = 1;
                ultimosTecleados.Orden = 1;
                ultimosTecleados.NombreReporte = "INFORME DE RECEPCION DE MATERIAS PRIMAS";
                ultimosTecleados.SaltoEmpresa = false;
                ultimosTecleados.SaltoSucursal = false;
            }

            // Only non-null dates are pushed to the controls, so a missing value leaves the
            // control's current date in place.
            if (ultimosTecleados.FechaInicio != null)
            {
                cfFechaDesde.Fecha = ultimosTecleados.FechaInicio;
            }

            if (ultimosTecleados.FechaFin != null)
            {
                cfFechaHasta.Fecha = ultimosTecleados.FechaFin;
            }
        }
    }
}
