/*
 * Shows a fiscal receipt landing page with two hyperlinks and some focus-styled buttons. Each
 * hyperlink asks the hosting main page to open another screen by its title. When the page loads,
 * it sets the enclosing PaginaBase's title and help page and hides that page's button bar, print
 * button and record counter. Both parent pages are looked up through
 * AdministradorPersistencia.ObtenerPadre every time the matching property is read.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Fiscal
{
    public partial class RecepcionCF : PaginaBase
    {
        #region Constructor
        public RecepcionCF()
        {
            InitializeComponent();

            // Page header settings wait for Loaded, where RecepcionCF_Loaded looks up the
            // enclosing PaginaBase.
            Loaded += new RoutedEventHandler(RecepcionCF_Loaded);

            // PaginaPrincipal is resolved when the link is clicked, not here, so only a Principal
            // ancestor that exists at click time is used.
            lnkAbrirImprimirEnviarDescargar.Hipervinculo_onClick += (s, a) => {
                PaginaPrincipal.AbrirPantalla("Administración de CFDI");
            };
            lnkAbrirValidacionCFD.Hipervinculo_onClick += (s, a) => {
                PaginaPrincipal.AbrirPantalla("Validación de CFD/CFDI");
            };
            
        }
        #endregion

        #region Eventos
        private void RecepcionCF_Loaded(object sender, RoutedEventArgs e)
        {
            // Setup is skipped when no PaginaBase ancestor is found. Each PaginaBase read below
            // repeats the ancestor lookup.
            if (PaginaBase != null)
            {
                PaginaBase.Titulo = "Recepción de Comprobantes Fiscales Digitales / Comprobantes Fiscales Digitales por Internet.";
                PaginaBase.AyudaPagina = "Ayuda09-05Fiscal-Recepcion-CFD-CFDI.htm";
                PaginaBase.ObtenerBarraBotones().Visibility = System.Windows.Visibility.Collapsed;
                PaginaBase.MostrarBotonImprimir = false;
                PaginaBase.MostrarRegistros = false;
            }
        }

        #region Botones
        private void btn_LostFocus(object sender, RoutedEventArgs e)
        {
            cambiarFondo((Boton)sender, false);
        }

        private void btn_GotFocus(object sender, RoutedEventArgs e)
        {
            cambiarFondo((Boton)sender, true);
        }
        #endregion
        #endregion

        #region Propiedades
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)(AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""));
            }
        }

        private Principal PaginaPrincipal
        {
            get
            {
                return (Principal)(AdministradorPersistencia.ObtenerPadre(typeof(Principal), this, ""));
            }
        }
        #endregion

        #region metodos
        /// <summary>
        /// The button's Content must be a StackPanel, because any other content makes the cast
        /// throw. Both brush keys, lgbBase_over for focused and lgbBase for unfocused, must be
        /// defined in this page's Resources.
        /// </summary>
        private void cambiarFondo(Boton btn, bool seleccionado)
        {
            StackPanel lay = (StackPanel)btn.Content;
            string recurso = seleccionado ? "lgbBase_over" : "lgbBase";

            LinearGradientBrush resource = (LinearGradientBrush)this.Resources[recurso];
            lay.Background = resource;
        }
        #endregion
    }
}
