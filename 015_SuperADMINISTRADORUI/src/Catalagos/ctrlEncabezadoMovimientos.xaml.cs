/*
 * Header control whose two hyperlinks ask the enclosing Principal page to open another screen,
 * "Empresas" for the company label and "Sucursales" for the other link.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

using SuperADMINISTRADOR.UI;
using System.Windows.Controls.Primitives;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class ctrlEncabezadoMovimientos : VelleLio.Silverlight.Controls.ControlBase
    {
        /// <summary>
        /// Looked up again on every access by searching from this control for an ancestor of type
        /// Principal; nothing is cached.
        /// </summary>
        private SuperADMINISTRADOR.UI.Home.Principal PaginaPrincipal
        {
            get
            {
                return (SuperADMINISTRADOR.UI.Home.Principal)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this, "");
            }
        }

        public ctrlEncabezadoMovimientos()
        {
            InitializeComponent();
        }

        private void lblEmpresa_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PaginaPrincipal.AbrirPantalla("Empresas");
        }

        private void etiqueta1_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PaginaPrincipal.AbrirPantalla("Sucursales");
        }

     
    }
}
