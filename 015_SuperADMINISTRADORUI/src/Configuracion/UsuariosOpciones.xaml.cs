/*
 * Popup that keeps the company and branch numbers it was opened with and hands them to a transfer
 * popup opened from either of two hyperlinks. The two links differ only in the title and in
 * passing 1 or 2. Closing through the accept button also moves focus back to a control, found by
 * name, inside the tab control the caller supplied.
 */
using VelleLio.Silverlight.Controls;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;


namespace SuperADMINISTRADOR.UI.Configuracion
{
    public partial class UsuariosOpciones : Popup
    {
        int Empresa;        
        int Sucursal;
        /// <summary>
        /// An empty string means no control gets focus back when the popup closes.
        /// </summary>
        string ControlFocoSalir = "";
        TabControl TabControl = new TabControl();


        /// <summary>
        /// With this constructor Empresa and Sucursal stay 0 and ControlFocoSalir stays empty, so
        /// the accept button only closes the popup.
        /// </summary>
        public UsuariosOpciones()
          : base((UserControlContainer)Application.Current.RootVisual)
        {
            
            InitializeComponent();
        }
        public UsuariosOpciones(int emp,int suc,TabControl tabControl, string controlFocoSalir)
        : base((UserControlContainer)Application.Current.RootVisual)
        {
            Empresa = emp;
            Sucursal = suc;
            TabControl = tabControl;
            ControlFocoSalir = controlFocoSalir;
            
            InitializeComponent();
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        private void etiqueta2_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Each click builds and shows a new popup, so clicking the link twice opens two
            // independent instances.
            UsuariosTransferenciasMov popupTransferenciaMovimientos = new UsuariosTransferenciasMov(Empresa,Sucursal,"Transferencia de movimientos entre Usuarios",1);
            popupTransferenciaMovimientos.Show();
        }

        private void etiqueta1_Hipervinculo_onClick(object sender, EventArgs e)
        {
            UsuariosTransferenciasMov popupTransferenciaMovimientos = new UsuariosTransferenciasMov(Empresa, Sucursal,"Transferencia de autorizaciones entre Usuarios",2);
            popupTransferenciaMovimientos.Show();
        }

        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            this.Close();
            // The name is looked up in the caller's TabControl and the result is cast to
            // ComboText, so the named element must exist there and be of that type; Foco is called
            // with 100.
            if (ControlFocoSalir != "")
            {
                ((ComboText)TabControl.FindName(ControlFocoSalir)).Foco(100);
            }
        }

    }
}
