/*
 * Lets the user assemble a list of sales invoices for one client in a popup, starting from a given
 * company, branch, comprobante type, folio and client. Once loaded it fills the series combo
 * filtered by those ids. If exactly one series exists, it searches the starting folio at once.
 * After that, each search by series and folio adds a non-cancelled invoice of the same client to
 * the grid. Closing raises CerroVentana, with the grid's list as sender on accept and null on
 * cancel.
 */
using System;
using System.Windows;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using LibreriaControlesSilver = VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls.SeguridadPrincipal;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupFacturasContraRecibo : Popup
    {
        #region Delegados
        /// <summary>
        /// Raised after the popup closes; subscribers tell accept from cancel by whether the sender
        /// is the invoice list or null.
        /// </summary>
        public event EventHandler CerroVentana;
        #endregion

        /// <summary>
        /// Set once in the constructor; the first three filter the series query and the invoice
        /// search, and _idCliente is checked against every invoice added after the first.
        /// </summary>
        private int _idEmpresa, _idSucursal, _idTipoComp, _idCliente;
        private long _folio;

        public PopupFacturasContraRecibo(int idEmpresa, int idSucursal, int idTipoComp, string serie, long folio, int idCliente)
        {
            InitializeComponent();

            // Stays busy until the series combo finishes loading in the Loaded callback.
            busy.IsBusy = true;
            // The grid starts with an empty ListaFacturaContraRecibo, so ObtenerListaDatos can
            // later be cast to that type in BuscarFactura.
            gridDetalle.TipoEntidadCaptura = typeof(FacturaContraRecibo);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaFacturaContraRecibo);
            gridDetalle.FuenteDatos = new ListaFacturaContraRecibo();

            this.Loaded += PopupFacturasContraRecibo_Loaded;
            btnBuscar.Boton_Click += (s, a) =>
                {
                    // Manual searches pass false, so found invoices are appended and must match
                    // the client.
                    BuscarFactura(false);
                };
            btnCancelar.Boton_Click += (s, a) =>
                {
                    this.Close();
                    CerroVentana(null, new EventArgs());
                };
            btnAceptar.Boton_Click += (s, a) =>
                {
                    this.Close();
                    CerroVentana(gridDetalle.ObtenerListaDatos(), new EventArgs());
                };

            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            _idTipoComp = idTipoComp;
            _folio = folio;
            _idCliente = idCliente;
        }

        private void PopupFacturasContraRecibo_Loaded(object sender, RoutedEventArgs e)
        {
            txtFolio.Text = _folio.ToString();
            // Series are reloaded with a query built from the stored ids; the lambda runs once
            // loading completes.
            cboSerie.Recargar(string.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1} and entidad.TipoComprobante.Id={2}", _idEmpresa, _idSucursal, _idTipoComp),
            (s, a) =>
            {
                busy.IsBusy = false;
                var lista = ((ListaConsultaGenerica)(cboSerie.ItemsSource));
                if (lista.Count > 0)
                {
                    // With one series it is selected and the starting folio is searched as the
                    // first invoice; with several the combo gets focus for a choice; with none
                    // nothing else happens beyond clearing busy.
                    if (lista.Count == 1)
                    {
                        cboSerie.SelectedId = lista[0].Id;

                        BuscarFactura(true);
                    }
                    else
                        cboSerie.Foco(50);
                }
            });
        }

        private void BuscarFactura(bool esPrimera)
        {
            // Series is checked before folio, and each alert returns focus to the missing field.
            if (cboSerie.SelectedId == 0)
                CajaAlerta.Mostrar("Debe de indicar la Serie.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones._Aceptar, (x, y) => cboSerie.Foco(0));
            else
                if (string.IsNullOrEmpty(txtFolio.Text))
                    CajaAlerta.Mostrar("Debe de indicar el Folio.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones._Aceptar, (x, y) => txtFolio.Foco(0));
                else
                {
                    busy.IsBusy = true;
                    // The series is sent as the combo's displayed text and the folio as the parsed
                    // text box value.
                    ServiciosVenta.BuscarVenta(_idEmpresa, _idSucursal, _idTipoComp, cboSerie.Text, long.Parse(txtFolio.Text), (s, a) =>
                    {
                        busy.IsBusy = false;

                        // A null result means no sale matched the series and folio.
                        if (s == null)
                            CajaAlerta.Mostrar("No se encontró la Factura indicada.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones._Aceptar, (x, y) => txtFolio.Foco(0));
                        else
                        {
                            Venta v = (Venta)s;
                            // A sale with a cancellation date is rejected in both modes.
                            if (!v.FechaCancelacion.HasValue)
                            {
                                if (esPrimera)
                                {
                                    // The first search replaces the grid contents with just this
                                    // invoice and skips the client comparison.
                                    gridDetalle.FuenteDatos = new ListaFacturaContraRecibo {
                                        new FacturaContraRecibo {
                                            IdVenta = v.Id,
                                            Serie= v.Serie,
                                            Folio = v.Folio,
                                            Total = v.Total,
                                            Emision = v.FechaEmision.Value
                                        }
                                    };
                                    txtFolio.Text = "";
                                    txtFolio.Foco(50);
                                }
                                else
                                {
                                    // Only invoices of the popup's client are appended; the same
                                    // folio searched twice is added twice, as nothing checks for
                                    // duplicates.
                                    if (v.Cliente.Id == _idCliente)
                                    {
                                        var lista = ((ListaFacturaContraRecibo)gridDetalle.ObtenerListaDatos());
                                        lista.Add(new FacturaContraRecibo
                                        {
                                            IdVenta = v.Id,
                                            Serie = v.Serie,
                                            Folio = v.Folio,
                                            Total = v.Total,
                                            Emision = v.FechaEmision.Value
                                        });

                                        // The source is assigned again after Add so the grid
                                        // reflects the new row.
                                        gridDetalle.FuenteDatos = lista;

                                        txtFolio.Foco(50);
                                        txtFolio.Text = "";
                                    }
                                    else
                                        CajaAlerta.Mostrar("La factura no pertenece al mismo Cliente, verifique.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones._Aceptar,
                                            (x, y) => { txtFolio.Text = ""; txtFolio.Foco(50);});
                                }
                            }
                            else
                                CajaAlerta.Mostrar("La Factura se encuentra cancelada.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones._Aceptar, (x, y) => txtFolio.Foco(0));
                        }
                    });
                }
        }
    }
}
