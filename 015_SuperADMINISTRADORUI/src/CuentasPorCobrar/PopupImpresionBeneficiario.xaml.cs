/*
 * Shows print options for the beneficiary catalog report (report name, content, sort order and a
 * key filter) and remembers what the user last entered. On load it fills both combos with fixed
 * options. It then binds a CatalagoSeleccion to LayoutRoot_Fuente, either read back as JSON from
 * an isolated storage file or built with defaults. Printing turns the combo texts and filter box
 * into filter and sort strings through ServiciosImpresionGenerica and records the catalog print
 * parameters. It then writes the bound CatalagoSeleccion back to the same file, so the next
 * opening restores it. Closing hands focus back to the page that opened the popup, if one was
 * given.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    /// <summary>
    /// Muestra la forma de impresión de los beneficiarios.
    /// </summary>
    public partial class PopupImpresionBeneficiario : Popup
    {
        /// <summary>
        /// Page that gets focus back when the popup closes; stays null when the constructor
        /// receives no page.
        /// </summary>
        private VelleLio.Silverlight.Controls.PaginaBase _paginaBase;
        /// <summary>
        /// Isolated storage file shared by Imprimir, which writes the last entered values, and
        /// CargarUltimoTeclado, which reads them back.
        /// </summary>
        private readonly string _nombreArchivoUltimosTecleados = "CuentaPorPagar_rptBeneficiario.txt";

        /// <summary>
        /// Inicializa una nueva instancia de la clase <see cref="PopupImpresionBeneficiario"/>.
        /// </summary>
        /// <param name="p">Home básico.</param>
        /// <param name="paginaBase">PaginaBase desde la cual se hace la invocación a este Popup.</param>
        public PopupImpresionBeneficiario(Principal p = null, PaginaBase paginaBase = null)
            : base((UserControlContainer)Application.Current.RootVisual)
        {
            {

                InitializeComponent();

                _paginaBase = paginaBase;

                Loaded += PopupImpresionCuentaCXC_Loaded;

                bbBeneficiario.btnImprimir_onClick += bbCuentaCXC_btnImprimir_onClick;
                bbBeneficiario.btnSalir_onClick += bbCuentaCXC_btnSalir_onClick;

                var sbg = new ServiciosBusquedaGenerica();

                // Every key press in the filter box is handed to the generic search for the
                // Beneficiario type, looked up by its "Clave" property.
                txtFiltroBeneficiario.CajaTexto_KeyDown += (s, a) =>
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(Beneficiario), txtFiltroBeneficiario, true, null,
                                        "Clave");
                };

            }

            Closed += PopupImpresionCuentaCXC_Closed;
        }

        #region " Métodos privados "

        private void PopupImpresionCuentaCXC_Closed(object sender, System.EventArgs e)
        {
            // Without a calling page there is nothing to refocus, so closing does nothing more.
            if (_paginaBase != null)
            {
                _paginaBase.Focus();
            }
        }

        private void bbCuentaCXC_btnSalir_onClick(object sender, System.EventArgs e)
        {
            Close();
        }

        private void bbCuentaCXC_btnImprimir_onClick(object sender, System.EventArgs e)
        {
            Imprimir();
        }

        private void Imprimir()
        {
            string filtro;
            string ordenamiento;
            // Only the beneficiary filter box is passed as a filter control, so it is the one
            // input ObtenerFiltros reads besides the two combo texts.
            IList<object> controles = new List<object>();
            controles.Add(txtFiltroBeneficiario);

            var ladmImpresionGenerica = new ServiciosImpresionGenerica();

            // Fills filtro and ordenamiento from the chosen content and sort texts (for example
            // "Completo" and "Numérico") plus the filter control; both are then passed on
            // unchanged.
            ladmImpresionGenerica.ObtenerFiltros(out filtro, out ordenamiento, "Beneficiario", cboContenido.Text, cboOrdenPor.Text,
                                     controles, false, "ent");

            ladmImpresionGenerica.GrabarParametrosCatalago(filtro, ordenamiento, txtNombreReporte.Text,
                                                              cboContenido.Text,
                                                              "Beneficiario", "Beneficiario",
                                                              "Beneficiario", 1, 3, "", 0, 0, 0,null);

            //Solicitar guardar valores.
            var valoresTeclado = (CatalagoSeleccion)LayoutRoot_Fuente.DataContext;
            // Saved only after the print parameters are recorded, and taken from the DataContext
            // that CargarUltimoTeclado bound, so the next load restores these same values.
            IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(valoresTeclado), _nombreArchivoUltimosTecleados);
        }

         
        void PopupImpresionCuentaCXC_Loaded(object sender, RoutedEventArgs e)
        {
            //ocultando botones no deseados
            bbBeneficiario.MostrarBoton(enumTipoBoton.Pdf, false);
            bbBeneficiario.MostrarBoton(enumTipoBoton.Excel, true);
            bbBeneficiario.MostrarBoton(enumTipoBoton.Txt, true); 

            txtNombreReporte.Foco(1000);
            // The combos get their items and default Id 1 before CargarUltimoTeclado replaces the
            // DataContext with the saved or default selection.
            cargarCombos();
            CargarUltimoTeclado();
        }

        void cargarCombos()
        {
            // Ids 1 and 2 are the values stored in CatalagoSeleccion.Contenido; the default of 1
            // in CargarUltimoTeclado corresponds to "Completo".
            ListaConsultaGenerica lisContenido = new ListaConsultaGenerica();
            lisContenido.Add(new ConsultaGenerica { Id = 1, Clave = "Completo", Nombre = "Completo", ClaveNombre = "Completo" });
            lisContenido.Add(new ConsultaGenerica { Id = 2, Clave = "Clave y Nombre", Nombre = "Clave y Nombre", ClaveNombre = "Clave y Nombre" });

            cboContenido.ItemsSource = lisContenido;
            cboContenido.SelectedId = 1;

            ListaConsultaGenerica lisOrdenarCodigo = new ListaConsultaGenerica();
            // Id 1 here ("Numérico") matches the OrdenadoPor default of 1 used when no saved file
            // content exists.
            lisOrdenarCodigo.Add(new ConsultaGenerica { Id = 1, Clave = "Numérico", Nombre = "Numérico", ClaveNombre = "Numérico" });
            lisOrdenarCodigo.Add(new ConsultaGenerica { Id = 2, Clave = "Alfabético", Nombre = "Alfabético", ClaveNombre = "Alfabético" });

            cboOrdenPor.ItemsSource = lisOrdenarCodigo;
            cboOrdenPor.SelectedId = 1;
        }

        void CargarUltimoTeclado()
        {
            var lstring = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            var lCatalagoSeleccion = new CatalagoSeleccion();
            // An empty string from LeerArchivo means nothing was saved yet. In that case the
            // selection falls back to Contenido 1, OrdenadoPor 1 and report name "BENEFICIARIO";
            // otherwise the JSON text is deserialized into CatalagoSeleccion.
            if (lstring != "")
            {
                lCatalagoSeleccion =
                (CatalagoSeleccion)
                JsonManager.ConvertJsonToObject(typeof(CatalagoSeleccion),
                                                IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
            }
            else
            {
                lCatalagoSeleccion.Contenido = 1;
                lCatalagoSeleccion.OrdenadoPor = 1;
                lCatalagoSeleccion.NombreReporte = "BENEFICIARIO";
            }
            LayoutRoot_Fuente.DataContext = lCatalagoSeleccion;
        }

        #endregion


    }
}
