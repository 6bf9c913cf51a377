/*
 * Looks up a sale by receipt type, series and folio, and keeps it only if it is a credit sale that
 * belongs to the cashier id given to the constructor. Choosing a receipt type reloads the series
 * combo, filtered by company, branch and that type. When the popup's request manager reports the
 * form complete, the busy indicator is cleared and focus moves to the receipt combo. Aceptar
 * closes the popup and raises CerroVentana with the found sale as sender, while Cancelar raises it
 * with null.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupCorteCajaCompOtrosDias : VelleLio.Silverlight.Controls.Popup
    {
        int _idEmpresa = 0;
        int _idSucursal = 0;
        int _idCajero = 0;
        /// <summary>
        /// Holds the last sale that passed every check in the search. Each rejected or empty search
        /// sets it back to null, so Aceptar cannot hand back an earlier sale.
        /// </summary>
        Venta _venta;

        public PopupCorteCajaCompOtrosDias(int idEmpresa, int idSucursal, int idCajero)
        {
            InitializeComponent();

            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            _idCajero = idCajero;

            // Picking a receipt type reloads the series that belong to it, then moves focus to the
            // series combo once the reload has finished.
            cboComprobante.ElementoSeleccionado += new System.EventHandler((s, a) =>
            {
                RecargarSeries((ss, aa) =>
                {
                    cboSerie.Foco(0);
                });
            });

            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            btnBuscar.Boton_Click += new EventHandler(btnBuscar_Boton_Click);
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);

            this.Loaded += new RoutedEventHandler(PopupCorteCajaCompOtrosDias_Loaded);
        }

        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            busy.IsBusy = false;

            this.cboComprobante.Foco(50);
        }

        private void PopupCorteCajaCompOtrosDias_Loaded(object sender, RoutedEventArgs e)
        {
            // From here on, each time the base request manager signals FormComplete, the busy
            // indicator is turned off and the receipt combo gets focus.
            this.PopupBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
        }

        public event EventHandler CerroVentana;

        /// <summary>
        /// Checks receipt type, then series, then folio, in that order. The first missing value
        /// shows a warning, focuses that field and stops before any search is made.
        /// </summary>
        void btnBuscar_Boton_Click(object sender, EventArgs e)
        {
            if (cboComprobante.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar el Tipo de Comprobante.",
                    enumTipoAlerta.Precaucion,
                    enumTipoSecuenciaBotones.Aceptar,
                    callback: (s, a) =>
                    {
                        this.cboComprobante.Foco(50);
                    }
                );
                return;
            }

            if (this.cboSerie.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar la Serie.",
                    enumTipoAlerta.Precaucion,
                    enumTipoSecuenciaBotones.Aceptar,
                    callback: (s, a) =>
                    {
                        this.cboSerie.Foco(50);
                    }
                );
                return;
            }

            if (string.IsNullOrEmpty(this.txtFolio.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar el Folio.",
                    enumTipoAlerta.Precaucion,
                    enumTipoSecuenciaBotones.Aceptar,
                    callback: (s, a) =>
                    {
                        this.txtFolio.Foco(50);
                    }
                );
                return;
            }

            busy.IsBusy = true;

            // The series is sent as the combo's displayed text, not its id. The folio text is
            // converted with long.Parse, so it must be a whole number.
            ServiciosVenta.BuscarVenta(_idEmpresa, _idSucursal, cboComprobante.SelectedId, cboSerie.Text, long.Parse(txtFolio.Text), (ss, aa) => {
                busy.IsBusy = false;

                // A null result means no sale matched. It clears the labels and the kept sale.
                if (ss != null)
                {
                    _venta = (Venta)ss;

                    // Non-credit sales are shown nothing: the labels and the kept sale are cleared
                    // before the warning appears.
                    if (_venta.CuentaVenta.PagoA != SuperADONIS.Servicio.Ventas.TipoPagoA.Credito)
                    {
                        lblCliente.Text = "";
                        lblTotal.Text = "";
                        this._venta = null;
                        CajaAlerta.Mostrar("El comprobante indicado no es de Crédito.",
                            enumTipoAlerta.Precaucion,
                            enumTipoSecuenciaBotones.Aceptar,
                            callback: (sss, aa2) =>
                            {
                                this.txtFolio.Foco(50);
                            }
                        );
                        return;
                    }

                    // A credit sale is still rejected when its worker id differs from _idCajero.
                    if (_venta.Trabajador.Id != _idCajero)
                    {
                        lblCliente.Text = "";
                        lblTotal.Text = "";
                        this._venta = null;
                        CajaAlerta.Mostrar("El comprobante indicado no pertenece al Cajero(a) seleccionado.",
                            enumTipoAlerta.Precaucion,
                            enumTipoSecuenciaBotones.Aceptar,
                            callback: (sss, aa2) =>
                            {
                                this.txtFolio.Foco(50);
                            }
                        );
                        return;
                    }

                    lblCliente.Text = _venta.Cliente.Nombre;
                    // Formatted with grouping and two decimals. For example, 1234.5 becomes
                    // "1,234.50", with separators that follow the current culture.
                    lblTotal.Text = _venta.Total.ToString("#,##0.00");
                }
                else
                {
                    this._venta = null;
                    lblCliente.Text = "";
                    lblTotal.Text = "";
                    CajaAlerta.Mostrar("No se encontró el Comprobante indicado, verifique.",
                        enumTipoAlerta.Precaucion,
                        enumTipoSecuenciaBotones.Aceptar,
                        callback: (sss, aa2) =>
                        {
                            this.txtFolio.Foco(50);
                        }
                    );
                }
            
            });
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // Accepting needs a sale kept by a successful search.
            if (this._venta == null)
            {
                CajaAlerta.Mostrar("Debe de indicar un Comprobante");
                return;
            }
            
            this.Close();
            // The popup closes first, and then the kept sale is passed to subscribers as the
            // event's sender.
            CerroVentana(_venta, new EventArgs());
        }

        void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            this.Close();
            // A null sender tells subscribers that no sale was chosen.
            CerroVentana(null, new EventArgs());
        }

        private void RecargarSeries(EventHandler callback = null)
        {
            this.cboComprobante.CancelarNavegacion = true;
            // The filter embeds the ids. For example, company 1, branch 2 and type 3 give
            // "entidad.Empresa.Id=1 and entidad.Sucursal.Id=2 and entidad.TipoComprobante.Id=3".
            // The callback runs after the reload completes.
            this.cboSerie.Recargar(string.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1} and entidad.TipoComprobante.Id={2}", _idEmpresa, _idSucursal, cboComprobante.SelectedId), (sende, args) =>
            {
                callback(null, new EventArgs());
            }, null, "0");
        }
    }
}
