/*
 * A Silverlight control where the user picks a vehicle and a driver for a purchase and then
 * accepts or cancels. Accepting calls Aceptar, which either saves the choice through the
 * "Compras/ActualizarVehiculoCompra" request or just raises aceptarVehiculoCab and hides the
 * control. Cancelling, or going back from the vehicle combo, raises cancelarVehiculoCab and
 * collapses the control. The caller must fill the public purchase-key fields before the user
 * accepts, because Aceptar sends them as they stand.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Base.Resources;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Compras {
  public partial class ctrlVehiculo : UserControl {
    #region "Eventos"
    public event EventHandler cancelarVehiculoCab;
    public event EventHandler aceptarVehiculoCab;
    #endregion

    #region "Atributos"
    /// <summary>
    /// While this stays 0, Aceptar makes no server call and only raises the accept event.
    /// </summary>
    public long idCompra = 0;
    public int idEmpresa = 0;
    public int idSucursal = 0;
    public int idTipoComprobante = 0;
    public string serie = "";
    public long folio = 0;
    /// <summary>
    /// Set only after a server response, so it holds the last vehicle saved, not the current combo
    /// value.
    /// </summary>
    public int idVehiculoSeleccionado = 0;
    public int idChoferSeleccionado = 0;
    #endregion

    #region "Constructores"
    public ctrlVehiculo() {
      InitializeComponent();
      this.cboVehiculoCab.OnControlAtras        += this.cboOrigenDestinoDetalle_OnControlAtras;
      this.btnAceptar.Boton_Click               += this.btnAceptar_Boton_Click;
      this.btnCancelar.Boton_Click              += this.btnCancelar_Boton_Click;
    }
    #endregion

    #region "Eventos"
    #region "Botones"
    /// <summary>
    /// The selected vehicle id travels as the event sender, inside an object array.
    /// </summary>
    private void btnAceptar_Boton_Click(object sender, EventArgs e) {
      this.Aceptar(new object[] { this.cboVehiculoCab.SelectedId });
    }
    private void btnCancelar_Boton_Click(object sender, EventArgs e) {
      this.CancelarConversion();
      this.Visibility = System.Windows.Visibility.Collapsed;
    }
    #endregion

    #region "Controles"
    private void cboOrigenDestinoDetalle_OnControlAtras(object sender, EventArgs e) {
      this.CancelarConversion();
      this.Visibility = System.Windows.Visibility.Collapsed;
    }
    private void cboOrigenDestinoDetalle_OnControlAdelante(object sender, EventArgs e) {
      this.Aceptar(new object[] { this.cboVehiculoCab.SelectedId });
    }
    #endregion
    #endregion

    #region "Metodos"
    private void Aceptar(object[] obj) {
      // Both values must be non-zero to save; for example, SelectedId 5 with idCompra 0 takes the
      // else branch.
      if (this.cboVehiculoCab.SelectedId != 0 && this.idCompra != 0) {
        AjaxRequest ajax = new AjaxRequest();
        ajax.Uri = "Compras/ActualizarVehiculoCompra";
        ajax.Params = new Dictionary<string, object>() {
          { "idEmpresa" , this.idEmpresa },
          { "idSucursal" , this.idSucursal } ,
          { "idTipoComprobante" , this.idTipoComprobante } ,
          { "serie" , this.serie } ,
          { "folio" , this.folio } ,
          { "idChofer" , this.cboChoferCab.SelectedId } ,
          { "idVehiculo" , this.cboVehiculoCab.SelectedId } ,
          { "idCompra" , this.idCompra } ,
        };
        // The selections are recorded and listeners notified only here, after the response
        // arrives, not when the request is sent.
        ajax.AjaxResponse = (s, a) => {
          ServerResult RES = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
          this.idVehiculoSeleccionado = this.cboVehiculoCab.SelectedId;
          this.idChoferSeleccionado = this.cboChoferCab.SelectedId;
          if (this.aceptarVehiculoCab != null) {
            this.aceptarVehiculoCab(obj, new EventArgs());
          }
          this.Visibility = System.Windows.Visibility.Collapsed;
        };
        ajax.Request(null, null);
      }
      else {
        if (this.aceptarVehiculoCab != null) {
          this.aceptarVehiculoCab(obj, new EventArgs());
        }
        this.Visibility = System.Windows.Visibility.Collapsed;
      }
    }
    /// <summary>
    /// The enviarFoco flag reaches handlers as the sender argument, so they must read it from
    /// there.
    /// </summary>
    public void CancelarConversion(Boolean enviarFoco = true) {
      if (this.cancelarVehiculoCab != null) {
        this.cancelarVehiculoCab(enviarFoco, new EventArgs());
      }
    }
    #endregion
  }
}
