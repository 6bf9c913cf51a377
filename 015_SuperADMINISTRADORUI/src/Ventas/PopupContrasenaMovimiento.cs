/*
 * Loads the popup's markup from its relative component URI once, then binds its named layout,
 * button, user combo and password box to fields. The constructor in the other half of the class
 * calls InitializeComponent before it wires events to these fields.
 */
#pragma warning disable 1591

namespace SuperADMINISTRADOR.UI.Ventas {
    using System;
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Automation.Peers;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Ink;
    using System.Windows.Media.Animation;
    using System.Windows.Threading;
    
    
    public partial class PopupContrasenaMovimiento : VelleLio.Silverlight.Controls.Popup {
        
        internal System.Windows.Controls.Grid LayoutRoot;
        
        internal VelleLio.Silverlight.Controls.Boton btnAceptar;
        
        internal VelleLio.Silverlight.Controls.ComboText cboUsuario;
        
        internal VelleLio.Silverlight.Controls.CajaTextoContraseña txtContrasena;
        
        /// <summary>
        /// Set before LoadComponent, so any later InitializeComponent call returns at once and does
        /// not load the markup twice.
        /// </summary>
        private bool _contentLoaded;
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/SuperADMINISTRADOR.UI;component/Ventas/PopupContrasenaMovimiento.xaml", System.UriKind.Relative));
            this.LayoutRoot = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.btnAceptar = ((VelleLio.Silverlight.Controls.Boton)(this.FindName("btnAceptar")));
            this.cboUsuario = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboUsuario")));
            this.txtContrasena = ((VelleLio.Silverlight.Controls.CajaTextoContraseña)(this.FindName("txtContrasena")));
        }
    }
}
#pragma warning restore 1591
