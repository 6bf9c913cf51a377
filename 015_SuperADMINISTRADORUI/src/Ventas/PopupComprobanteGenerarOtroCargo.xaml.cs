/*
 * Lets the user pick an extra charge or discount for a sale (Venta) or purchase (Compra) document
 * and hands the chosen charge to the caller. The constructor decides from the document's runtime
 * type which kind applies, and that choice drives the catalog entity, the server endpoint and the
 * charge class used everywhere else. On load the combo is filled with charges for the given
 * company and branch. Each selection fetches the charge to show either an amount box or a
 * percentage preview. Accept requires a selection, and only an accepted close fetches the charge
 * again and raises CerrarCargos with it.
 */
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupComprobanteGenerarOtroCargo : Popup
    {
        #region "Eventos"
        /// <summary>
        /// Raised only after an accepted close; the charge (OtroCargo or OtroCargoCompra) arrives
        /// as the sender, not inside the EventArgs, so subscribers must cast it.
        /// </summary>
        public event EventHandler CerrarCargos;

        /// <summary>
        /// Stays false unless Accept was pressed, so closing by Cancel or any other route raises no
        /// event.
        /// </summary>
        private bool _esAceptar;

        private int _idEmpresa;
        private int _idSucursal;

        private Venta _venta;
        private Compra _compra;
        #endregion

        #region "Constructor"
        public PopupComprobanteGenerarOtroCargo(int idEmpresa, int idSucursal, object comprobante)
        {
           InitializeComponent();

           _idEmpresa = idEmpresa;
           _idSucursal = idSucursal;

           // Only an exact Venta type takes this branch; every other object is cast to Compra.
           // Exactly one of _venta and _compra is set, and later code tests _venta != null to
           // choose between them.
           if (comprobante.GetType().Equals(typeof(Venta)))
           {
               _venta = (Venta)comprobante;
               cboOtrosCargos.NombreEntidad = "OtroCargo";
           }
           else
           {
               _compra = (Compra)comprobante;
               cboOtrosCargos.NombreEntidad = "OtroCargoCompra";
           }

           this.Loaded += new RoutedEventHandler(PopupComprobanteGenerarOtroCargo_Loaded);

           btnCancelar.Boton_Click += (s, a) =>
           {
               _esAceptar = false;
               Close();
           };

           btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
           this.Closed += new EventHandler(PopupComprobanteGenerarOtroCargo_Closed);
           cboOtrosCargos.ElementoSeleccionado += new EventHandler(cboOtrosCargos_ElementoSeleccionado);

           this.txtImporte.ControlSiguiente = btnAceptar;
        }
        #endregion

        #region "Eventos Catalogo"

        private void cboOtrosCargos_ElementoSeleccionado(object sender, EventArgs e)
        {
            // The fetched charge comes back typed as object, so its fields are read by reflection;
            // this works the same for both charge classes as long as they expose these property
            // names.
            ObtenerCargoPorId(cboOtrosCargos.SelectedId, (s, a) =>
            {
                bool porPorcentaje = (bool)s.GetType().GetProperty("PorPorcentaje").GetValue(s, null);
                bool base_importe = (bool)s.GetType().GetProperty("TomarTotal").GetValue(s, null);
                bool aplicaComoCargo = (bool)s.GetType().GetProperty("AplicaComoCargo").GetValue(s, null);
                decimal tasa = (decimal)s.GetType().GetProperty("Tasa").GetValue(s, null);

                if (porPorcentaje)
                {
                    txtImporte.Visibility = System.Windows.Visibility.Collapsed;
                    lblVistaPrevia.Visibility = System.Windows.Visibility.Visible;

                    // When the rate is 0 or below, the preview label is shown but its text keeps
                    // whatever the previous selection wrote.
                    if (tasa > 0)
                    {
                        decimal importeCargo = 0;
                        if (base_importe)
                        {
                            // TomarTotal chooses the document Total as the base, otherwise
                            // TotalSubtotal; for example, a rate of 16 on a Total of 1000 gives
                            // 1000 × 0.16 = 160.
                            importeCargo = _venta != null ? _venta.Total * (tasa / Convert.ToDecimal(100)) : _compra.Total * (tasa / Convert.ToDecimal(100));
                        }
                        else
                        {
                            importeCargo = _venta != null ? _venta.TotalSubtotal * (tasa / Convert.ToDecimal(100)) : _compra.TotalSubtotal * (tasa / Convert.ToDecimal(100));
                        }

                        // With the 16% example the label reads "Se agregara el 16.00% de Cargo =
                        // 160.00"; AplicaComoCargo only changes the wording to "Descuento", not
                        // the sign of the amount.
                        lblVistaPrevia.Text = string.Format("Se agregara el {0}% de " + (aplicaComoCargo ? "Cargo" : "Descuento") + " = {1}", tasa.ToString("#,##0.00"), importeCargo.ToString("#,##0.00"));
                    }
                }
                else
                {
                    txtImporte.Visibility = System.Windows.Visibility.Visible;
                    txtImporte.Foco(0);
                    lblVistaPrevia.Visibility = System.Windows.Visibility.Collapsed;
                }
            });
        }
        #endregion

        #region "Eventos Controles de Formulario"
        private void PopupComprobanteGenerarOtroCargo_Loaded(object sender, RoutedEventArgs e)
        {
           cboOtrosCargos.Recargar(string.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1}", _idEmpresa, _idSucursal), (s, a) =>
               {
                   cboOtrosCargos.Foco(0);
               }, null, cboOtrosCargos.PropiedadesExtras);
        }

        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // A SelectedId of 0 or below counts as no selection.
            if (cboOtrosCargos.SelectedId > 0)
            {
                _esAceptar = true;
                Close();
            }
            else
            {
                // After the alert is dismissed, focus returns to the combo so the user can choose
                // a charge.
                CajaAlerta.Mostrar("Debe de seleccionar un cargo.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Ninguno, new EventHandler((s,a) =>
                    {
                        cboOtrosCargos.Foco(0);
                    }), "", "_Aceptar", "_Si", "_No", "_Cancelar");
            }
        }

        private void PopupComprobanteGenerarOtroCargo_Closed(object sender, EventArgs e)
        {
            if (_esAceptar)
            { 
                int cargoId = cboOtrosCargos.SelectedId;

                // The charge is fetched again by id instead of reusing the one loaded on
                // selection, so the event carries a fresh object.
                ObtenerCargoPorId(cargoId, (s, a) =>
                {
                    bool porPorcentaje = (bool)s.GetType().GetProperty("PorPorcentaje").GetValue(s, null);
                    if (!porPorcentaje && !string.IsNullOrEmpty(txtImporte.Text))
                    {
                        // Fixed-amount charges take the typed amount; percentage charges, or an
                        // empty box, keep whatever ImporteCargo the server returned.
                        s.GetType().GetProperty("ImporteCargo").SetValue(s, Decimal.Parse(txtImporte.Text), null);
                    }

                    if (CerrarCargos != null)
                    {
                        CerrarCargos(s, new EventArgs());
                    }
                });
            }
        }
        #endregion

        #region "Metodos"
        /// <summary>
        /// Calls the callback with an OtroCargo for sales or an OtroCargoCompra for purchases. An
        /// id of 0 or below, or an empty server response, yields a new empty instance instead, so
        /// callers always receive an object to reflect on.
        /// </summary>
        private void ObtenerCargoPorId(int id, EventHandler callback)
        {
            if (id > 0)
            {
                AjaxRequest req = new AjaxRequest();
                req.Uri = _venta != null ? "Ventas/ObtenerOtroCargoPorId" : "Compras/ObtenerOtroCargoPorId";
                req.Params = new Dictionary<string, object>
                {
                    { "id", id }
                };
                req.AjaxResponse = (s, a) =>
                {
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        if (_venta != null)
                        {
                            callback((OtroCargo)JsonManager.ConvertJsonToObject(typeof(OtroCargo), a.Result), new EventArgs());
                        }
                        else
                        {
                            callback((OtroCargoCompra)JsonManager.ConvertJsonToObject(typeof(OtroCargoCompra), a.Result), new EventArgs());
                        }
                    }
                    else
                    {
                        if (_venta != null)
                        {
                            callback(new OtroCargo(), new EventArgs());
                        }
                        else
                        {
                            callback(new OtroCargoCompra(), new EventArgs());
                        }
                    }
                };
                // The request is asynchronous; the callback runs later, when the response arrives.
                req.Request();
            }
            else
            {
                if (_venta != null)
                {
                    callback(new OtroCargo(), new EventArgs());
                }
                else
                {
                    callback(new OtroCargoCompra(), new EventArgs());
                }
            }
        }
        #endregion
    }
}
