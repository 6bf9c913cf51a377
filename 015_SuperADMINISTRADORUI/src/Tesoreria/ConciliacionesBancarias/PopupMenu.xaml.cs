/*
 * Shows a popup of buttons that open the bank reconciliation screens and can hide one of them.
 * Each button asks the main window to open a screen by its title text and then closes the popup.
 * The constructor stores which entry to hide and wires every handler. The Loaded handler applies
 * the hiding once the popup's controls exist.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Tesoreria.ConciliacionesBancarias
{
    public partial class PopupMenu : VelleLio.Silverlight.Controls.Popup
    {
        Home.Principal _principal;
        /// <summary>
        /// 1=indicacionesConciliaciones
        /// 2=estadosCuentaConciliar
        /// 3=conciliacionAutomatica
        /// 4=conciliacionManual
        /// </summary>
        int _ocultar;


        /// <summary>
        /// Ocultar defaults to 1, so a caller that passes no value gets the menu without the
        /// indications entry.
        /// </summary>
        public PopupMenu(Home.Principal principal, int Ocultar = 1)
        {
            InitializeComponent();
            _principal = principal;
            _ocultar = Ocultar;
            this.Loaded += new RoutedEventHandler(PopupMenu_Loaded);
            // The press is only marked handled so it goes no further. The navigation itself runs
            // on the button-up that follows.
            btnIndicacionesConciliaciones.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            btnIndicacionesConciliaciones.MouseLeftButtonUp += (s, a) =>
            {
                // The popup is closed right after the main window is asked to open the screen, so
                // only one screen is opened per click.
                _principal.AbrirPantalla("Indicaciones de Conciliaciones");
                this.Close();
            };
            btnEstadosCuentaConciliar.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            btnEstadosCuentaConciliar.MouseLeftButtonUp += (s, a) =>
            {
                _principal.AbrirPantalla("Estados de Cuenta Para Conciliar");
                this.Close();
            };
            btnConciliacionAutomatica.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            btnConciliacionAutomatica.MouseLeftButtonUp += (s, a) =>
            {
                _principal.AbrirPantalla("Conciliación automática");
                this.Close();
            };
            btnConciliacionManual.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            btnConciliacionManual.MouseLeftButtonUp += (s, a) =>
            {
                _principal.AbrirPantalla("Conciliación Manual");
                this.Close();
            };
            // The summary button has no case in the Loaded switch, so it stays visible for every
            // value of _ocultar.
            btnResumen.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            btnResumen.MouseLeftButtonUp += (s, a) =>
            {
                _principal.AbrirPantalla("Resumen de conciliación");
                this.Close();
            };
            lnkCerrar.Hipervinculo_onClick += (s, a) => { this.Close(); };
        }

        void PopupMenu_Loaded(object sender, RoutedEventArgs e)
        {
            // Values outside 1 to 4 match no case: passing 0, for example, leaves all five buttons
            // visible.
            switch (_ocultar)
            {
                case 1:
                    btnIndicacionesConciliaciones.Visibility = Visibility.Collapsed;
                    break;
                case 2:
                    btnEstadosCuentaConciliar.Visibility = Visibility.Collapsed;
                    break;
                case 3:
                    btnConciliacionAutomatica.Visibility = Visibility.Collapsed;
                    break;
                case 4:
                    btnConciliacionManual.Visibility = Visibility.Collapsed;
                    break;
            }
        }
    }
}
