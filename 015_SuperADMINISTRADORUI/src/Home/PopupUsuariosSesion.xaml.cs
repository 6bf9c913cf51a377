/*
 * Popup that hosts controlUsuariosSesion and hands it the BaseDatos passed to the constructor; its
 * Loaded handler does nothing.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;


using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;


using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.Home
{
    public partial class PopupUsuariosSesion : Popup
    {
        #region Constructor

        public PopupUsuariosSesion(SuperADMINISTRADOR.UI.Core.BaseDatos baseDatos)
        {

            InitializeComponent();


            Loaded += new RoutedEventHandler(PopupUsuariosSesion_Loaded);

            // This is assigned after InitializeComponent, because the named child control exists
            // only once the XAML has been loaded.
            controlUsuariosSesion.BaseDatos = baseDatos;
        }




        #endregion

        #region Eventos

     
        void PopupUsuariosSesion_Loaded(object sender, RoutedEventArgs e)
        {


        }

     
        #endregion

    }
}
