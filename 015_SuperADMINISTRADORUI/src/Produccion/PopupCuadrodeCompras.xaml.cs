/*
 * A popup that collects the parameters for a purchases report (name, date range, content type,
 * category filter) and saves them as JSON in isolated storage. On load it fills the content combo
 * and restores the last saved parameters, or fills in current-month defaults. Clicking the
 * print/save button copies the controls into a new parameter object, saves it and closes the
 * popup. The close handler raises CerroVentana with that object as sender, but only after a save,
 * so cancelling raises nothing.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Browser;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Produccion
{
    public partial class PopupCuadrodeCompras : VelleLio.Silverlight.Controls.Popup
    {
        public event EventHandler CerroVentana;
        /// <summary>
        /// Set only by the print/save handler; it lets the Closed handler tell a save from a
        /// cancel.
        /// </summary>
        private bool _fueImprimirGrabar;

        /// <summary>
        /// Typed dynamic, so its properties are resolved at run time, and a misspelled property
        /// name fails only when that line runs.
        /// </summary>
        private dynamic ultimosTecleados;
        /// <summary>
        /// The same isolated-storage file name is used for saving here and for reading in
        /// CargarUltimoTeclado.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "PostProduccion_rptRecMatPrima.txt";


        public PopupCuadrodeCompras()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(PopupCuadrodeCompras_Loaded);
            this.Closed += new EventHandler(PopupCuadrodeCompras_Closed);
            this.btnImprimirGuardar.MouseLeftButtonDown += new MouseButtonEventHandler(btnImprimirGuardar_MouseLeftButtonDown);
            this.btnCancelar.MouseLeftButtonDown += new MouseButtonEventHandler(btnCancelar_MouseLeftButtonDown);
        }

        private void btnCancelar_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.Close();
        }

        private void btnImprimirGuardar_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // This is a fresh object, so properties not copied from the controls (OrdenadoPor,
            // Orden, SaltoEmpresa, SaltoSucursal) keep its defaults rather than the values
            // restored on load.
            ultimosTecleados = new Core.rptVerificadorComprobantesCompras();
            ultimosTecleados.NombreReporte = txtNombreReporte.Text;
            ultimosTecleados.FechaInicio = (DateTime)cfFechaDesde.Fecha;
            ultimosTecleados.FechaFin = (DateTime)cfFechaHasta.Fecha;
            ultimosTecleados.Contenido = (int)cboContenido.SelectedId;
            ultimosTecleados.Categorias = (string)txtFiltroCategoria.Valor;
            VelleLio.Silverlight.Base.IsolatedStorage.GrabarArchivo(
                        VelleLio.Silverlight.Base.JsonManager.ConvertObjectToJSON(ultimosTecleados),
                        _nombreArchivoUltimosTecleados);
            // Set before Close so the Closed handler, which Close triggers, sees it.
            _fueImprimirGrabar = true;
            this.Close();
        }


        void PopupCuadrodeCompras_Closed(object sender, EventArgs e)
        {
            // Both a subscriber and a prior save are required; closing through btnCancelar leaves
            // the flag false and raises nothing.
            if (this.CerroVentana != null && _fueImprimirGrabar)
            {
                if (ultimosTecleados != null)
                {
                    // The saved parameters travel as the event's sender, not in the EventArgs.
                    this.CerroVentana(ultimosTecleados, new EventArgs());
                }
                else
                {
                    this.CerroVentana(null, new EventArgs());
                }
            }
        }

        private void PopupCuadrodeCompras_Loaded(object sender, RoutedEventArgs e)
        {
            ultimosTecleados = new Core.rptVerificadorComprobantesCompras();
            // The combo items are filled first, so the restored Contenido id is set on a combo
            // that already holds the ids 6, 7 and 8.
            cargarCombos();
            CargarUltimoTeclado();
        }

        private void cargarCombos()
        {
            VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica Items = new ListaConsultaGenerica();
            // Ids 6, 7 and 8 are the values stored in Contenido; 6 is the default used in
            // CargarUltimoTeclado.
            Items.Add(new ConsultaGenerica() { Id = 6, Clave = "A Detalle", Nombre = "A Detalle", ClaveNombre = "A Detalle" });
            Items.Add(new ConsultaGenerica() { Id = 7, Clave = "A Totales", Nombre = "A Totales", ClaveNombre = "A Totales" });
            Items.Add(new ConsultaGenerica() { Id = 8, Clave = "Ambos", Nombre = "Ambos", ClaveNombre = "Ambos" });
            cboContenido.ItemsSource = Items;
        }

        private void CargarUltimoTeclado()
        {
            string datosJSON = VelleLio.Silverlight.Base.IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            ultimosTecleados = new Core.rptVerificadorComprobantesCompras();
            // An empty read takes the defaults branch; otherwise the text is parsed, and a parse
            // failure falls back to the same kind of defaults.
            if (datosJSON != "")
            {
                var tipoRep = typeof(SuperADMINISTRADOR.UI.Core.rptVerificadorComprobantesCompras);
                try { 
                    ultimosTecleados = VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(tipoRep, VelleLio.Silverlight.Base.IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
                }
                catch
                {
                    //si salta error cuando se parsea el string
                    ultimosTecleados = Activator.CreateInstance(tipoRep);

                    // The default range runs from day 1 of the current month to the day given by
                    // DiasXMes for that year and month.
                    ultimosTecleados.FechaInicio = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                    ultimosTecleados.FechaFin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, VelleLio.Silverlight.Base.Tools.DiasXMes(DateTime.Now.Year, DateTime.Now.Month));
                    ultimosTecleados.Contenido = 6;
                    ultimosTecleados.OrdenadoPor = 1;
                    ultimosTecleados.Orden = 1;
                    ultimosTecleados.NombreReporte = "INFORME DE RECEPCION DE MATERIAS PRIMAS";
                    ultimosTecleados.SaltoEmpresa = false;
                    ultimosTecleados.SaltoSucursal = false;
                    // Only this parse-failure path sets Categorias; the empty-read branch leaves
                    // it at the new object's default.
                    ultimosTecleados.Categorias = "1";
                }
                
            }
            else
            {
                ultimosTecleados.FechaInicio = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                ultimosTecleados.FechaFin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, VelleLio.Silverlight.Base.Tools.DiasXMes(DateTime.Now.Year, DateTime.Now.Month));
                ultimosTecleados.Contenido = 6;
                ultimosTecleados.OrdenadoPor = 1;
                ultimosTecleados.Orden = 1;
                ultimosTecleados.NombreReporte = "INFORME DE RECEPCION DE MATERIAS PRIMAS";
                ultimosTecleados.SaltoEmpresa = false;
                ultimosTecleados.SaltoSucursal = false;
            }
            if (ultimosTecleados.FechaOrdenCompra != null)
            {
                // A stored DateTime.MinValue is treated as no date and cleared to null.
                if (((DateTime?)ultimosTecleados.FechaOrdenCompra).Value == DateTime.MinValue)
                    ultimosTecleados.FechaOrdenCompra = null;
            }

            // Each control is set only when the matching property is non-null, so a missing value
            // keeps whatever the control already shows.
            if (ultimosTecleados.NombreReporte != null)
                txtNombreReporte.Text = ultimosTecleados.NombreReporte;

            if (ultimosTecleados.FechaInicio != null)
                cfFechaDesde.Fecha = ultimosTecleados.FechaInicio;

            if (ultimosTecleados.FechaFin != null)
                cfFechaHasta.Fecha = ultimosTecleados.FechaFin;

            if (ultimosTecleados.Contenido != null)
                cboContenido.SelectedId = ultimosTecleados.Contenido;

            if (ultimosTecleados.Categorias != null)
                txtFiltroCategoria.Text = ultimosTecleados.Categorias;
        }
    }
}
