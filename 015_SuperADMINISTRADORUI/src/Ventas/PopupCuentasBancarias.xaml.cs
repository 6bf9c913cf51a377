/*
 * Edits bank accounts that belong to a company, inside a popup. The constructor sets up AdmPers to
 * load and save CuentaBancaria entities by "Clave", with cboCuenta as the key control and
 * cboEmpresas as a sub-key. When the popup's request completes, an entity is loaded and the edit
 * and save buttons are shown. Picking a company reloads the account combo for that company and
 * clears the form. Before a save, the chosen company is attached to the bound entity.
 */
#region --- USING -------------------------------------------

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using System.Windows.Browser;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Controles;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Catalogos;

#endregion

namespace SuperADMINISTRADOR.UI.Ventas {
    public partial class PopupCuentasBancarias : Popup {
        #region  *** VARIABLES Y PROPIEDADES ***

        #region Variables Privadas

        #endregion

        #region Propiedades Privadas

        #endregion

        #region Variables Públicas

        #endregion

        #region Propiedades Públicas

        #endregion

        #endregion

        #region  *** EVENTOS ***

        /// <summary>
        /// Raised by the exit button just before the popup closes, so a listener can react to the
        /// catalog closing.
        /// </summary>
        public event EventHandler CerroCatalogo;

        #endregion

        #region  *** CONSTRUCTORES Y DESTRUCTORES ***

        public PopupCuentasBancarias(int idEmpresa) {
            InitializeComponent();
            cboEmpresas.ElementoSeleccionado += new EventHandler(cboEmpresas_ElementoSeleccionado);
            AdmPers.Busy= this.busy_cuenta_bancaria;
            AdmPers.AntesGrabarEntidad += new EventHandler(AdmPers_AntesGrabarEntidad);
            AdmPers.TipoEntidad = typeof(CuentaBancaria);
            AdmPers.TipoEntidadLista = typeof(ListaCuentaBancaria);
            AdmPers.PropiedadClave = "Clave";
            AdmPers.ResultadoObtenerBusquedaGenerica += delegate (object s, EventArgs a) {
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Terminales Bancaria");
            };
            AdmPers.ResultadoBusqueda += delegate (object s, EventArgs a)
            {
                // The form binds to the entity AdmPers just found; the save and company handlers
                // later cast this DataContext back to CuentaBancaria.
                this.LayoutRoot_Fuente.DataContext = this.AdmPers.Entidad;
            }; 
            AdmPers.ControlClave = "cboCuenta";
            AdmPers.SubClaves = "cboEmpresas,false";
            AdmPers.ControlFoco = "txtNombre";

            // Gestionar eventos de botones
            barra.btnSalir_onClick += delegate {
                if (CerroCatalogo != null) {
                    CerroCatalogo( this, new EventArgs() );
                }
                Close();
            };
            
            // Gestionar eventos de OK del Popup
            PopupBase.RequestManager.FormComplete += delegate {
                // Loads by primary key once the popup is ready, then moves focus to the account
                // combo after a delay of 700.
                AdmPers.ObtenerEntidad(enumTipoBusquedaEntidad.ClavePrincipal, 0, "Clave", busy_cuenta_bancaria, delegate { cboCuenta.Foco(700); });
                this.barra.MostrarBoton( enumTipoBoton.Editar, true );
                this.barra.MostrarBoton( enumTipoBoton.Grabar, true );
                this.barra.btnImprimir_onClick += delegate {

                };
            };
        }

        #endregion

        #region  *** CARACTERISTICAS, PROCEDIMIENTOS Y FUNCIONES ***

        private void AdmPers_AntesGrabarEntidad(object sender, EventArgs e) {
            // A SelectedId of 0 is treated as no company chosen, so the handler shows an alert and
            // does not save.
            if (cboEmpresas.SelectedId == 0) {
                CajaAlerta.Mostrar( "Debe de indicar la empresa.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.SoloAceptar, delegate { this.cboEmpresas.Foco(10); }, "" );
            } else {
                ((CuentaBancaria)LayoutRoot_Fuente.DataContext).Empresa = new EmpresaDTO() { Id = this.cboEmpresas.SelectedId };
                // This handler calls the save only once the company has been set on the entity.
                AdmPers.EjecutarGrabar();
            }
        }

        void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e) {
            // The filter is built from the selected id; for id 3 it reads "entidad.Empresa.Id =
            // 3". After the reload, the callback sets Id to 0 and empties the fields so nothing
            // from the previous account remains.
            this.cboCuenta.Recargar("entidad.Empresa.Id = " + this.cboEmpresas.SelectedId, delegate
            {
                ((CuentaBancaria)LayoutRoot_Fuente.DataContext).Id = 0;
                txtNombre.Text = "";
                txtCuentaBanco.Text = "";
                txtAbrev.Text = "";
                cboBAnco.SelectedId = 0;
                txtCuentaContable.Text = "";
            }, null, "0");
        }

        #endregion

    }
}
