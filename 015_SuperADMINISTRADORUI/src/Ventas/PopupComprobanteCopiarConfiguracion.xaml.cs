/*
 * Popup that has the user pick a value in cboEmpresa and then in cboSucursal, and hands both ids
 * to the CerroPantalla subscribers before closing. Choosing an empresa reloads cboSucursal
 * filtered by that id. Handlers are attached on Loaded, and FormComplete from the popup's request
 * manager moves focus to cboEmpresa.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Services;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupComprobanteCopiarConfiguracion : VelleLio.Silverlight.Controls.Popup
    {
        public PopupComprobanteCopiarConfiguracion()
        {
            InitializeComponent();

            this.Loaded += PopupComprobanteCopiarConfiguracion_Loaded;
        }

        public event EventHandler CerroPantalla;

        void PopupComprobanteCopiarConfiguracion_Loaded(object sender, RoutedEventArgs e)
        {
            this.PopupBase.RequestManager.FormComplete += RequestManager_FormComplete;
            cboEmpresa.ElementoSeleccionado += cboEmpresa_ElementoSeleccionado;
            btnAceptar.Boton_Click += btnAceptar_Boton_Click;
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // The check passes when either id is non-zero. Only when both are 0 does it show the
            // error and move focus back to cboEmpresa.
            if (cboEmpresa.SelectedId == 0 && cboSucursal.SelectedId == 0)
            {
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe de indicar una Empresa/Sucursal", VelleLio.Silverlight.Controls.enumTipoAlerta.Error, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, delegate(object s, EventArgs a) { cboEmpresa.Foco(1); });
                return;
            }

            // Subscribers get an object[] as sender, with the empresa id at index 0 and the
            // sucursal id at index 1.
            CerroPantalla(new object[] { cboEmpresa.SelectedId, cboSucursal.SelectedId }, new EventArgs());
            this.Close();
        }

        void cboEmpresa_ElementoSeleccionado(object sender, EventArgs e)
        {
            // The filter text is built from the selected id, so id 5 gives "entidad.Empresa.Id =
            // 5". Focus moves to cboSucursal once the reload finishes.
            cboSucursal.Recargar(String.Format("entidad.Empresa.Id = {0}", cboEmpresa.SelectedId), delegate(object s, EventArgs a) { cboSucursal.Foco(1); });
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            cboEmpresa.Foco(1);
        }
    }
}
