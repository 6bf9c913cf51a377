/*
 * Sets up a page hosting a SQL query analyzer. When it loads, it looks for the enclosing
 * PaginaBase and, if one is found, sets its title and help page, collapses its button bar and
 * hides printing and record display, then activates ctrlAnalizador.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.Utilerias
{
    public partial class AnalizadorConsulta : PaginaBase
    {
        public AnalizadorConsulta()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(AnalizadorConsulta_Loaded);
        }

        void AnalizadorConsulta_Loaded(object sender, RoutedEventArgs e)
        {
            // The lookup can yield null, in which case host setup is skipped but the analyzer is
            // still activated.
            if (PaginaBase != null)
            {
                this.PaginaBase.Titulo = "Analizador de Consultas de SQL";
                this.PaginaBase.AyudaPagina = "Ayuda10-01Utilerias-Analizador-Consultas-SQL.htm";
                this.PaginaBase.ObtenerBarraBotones().Visibility = System.Windows.Visibility.Collapsed;
                this.PaginaBase.MostrarBotonImprimir = false;
                this.PaginaBase.MostrarRegistros = false;
            }

            ctrlAnalizador.Activar();
        }

        PaginaBase PaginaBase
        {
            get
            {
                // Resolved anew on each access through AdministradorPersistencia.ObtenerPadre.
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this);
            }
        }

        Principal PaginaPrincipal
        {
            get
            {
                return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this);
            }
        }
    }
}
