/*
 * Edits one CapturasSAT record and its six lists of supporting records: national vouchers,
 * cheques, transfers, other national vouchers, foreign vouchers and other payment methods. Each
 * hyperlink opens a child popup on one list and, when that popup is accepted, writes the returned
 * list back onto _capturaSAT with its count and refreshes the totals. Accepting this popup either
 * saves through ServiciosCapturaPoliza.GuardarActualizarCapturaSAT and raises Click_Aceptar with
 * the saved object, or, in cheque mode, raises it with the in-memory object without saving.
 * SumarTotalCapturado runs on Loaded and after every child accept, so the six per-kind totals and
 * the grand total labels follow the shared _capturaSAT.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core.DAL;
using System.Linq;
using System.Collections.Generic;
using VelleLio.Silverlight.Controls;
using C1.Silverlight.Data;
namespace SuperADMINISTRADOR.UI.Contabilidad
{
    public partial class PopupCapturaSAT : Popup
    {
        /// <summary>
        /// When true, accepting skips the server save and hands back the in-memory _capturaSAT
        /// unchanged.
        /// </summary>
        private bool _esCapturaCheque;
        /// <summary>
        /// Set to the current time when the caller passes no date. It is forwarded to the national
        /// voucher, cheque, transfer and other payment method popups.
        /// </summary>
        private DateTime _fechaPoliza;
        private string _rfc;
        /// <summary>
        /// Shared object that every child popup's accept handler mutates in place; the accept
        /// button passes it on.
        /// </summary>
        private CapturasSAT _capturaSAT;
        /// <summary>
        /// Passed to the save call and to every child popup.
        /// </summary>
        private long _idCapturaPolizaDetalle;
        private CuentaContable _cuenta;
        /// <summary>
        /// Forwarded to all six child popups.
        /// </summary>
        private decimal _importe;
        private Principal _principal;
        /// <summary>
        /// The sender is the CapturasSAT that was captured. It is raised just before this popup
        /// closes.
        /// </summary>
        public event EventHandler Click_Aceptar;

        public PopupCapturaSAT(CapturasSAT CapturaSAT, long idCapturaPolizaDetalle, Principal principal, DateTime? fechaPoliza = null, string rfc ="", bool esCapturaCheque = false, CuentaContable cuenta = null, decimal importe = 0)
        {
            InitializeComponent();

            this.Loaded += PopupCapturaSAT_Loaded;

            // Defaulting here lets fechaPoliza.Value below be read without a null check.
            if (fechaPoliza == null) { fechaPoliza = DateTime.Now; }
            _capturaSAT = CapturaSAT;
            _principal = principal;
            _fechaPoliza = fechaPoliza.Value;
            _rfc = rfc;
            _esCapturaCheque = esCapturaCheque;
            _idCapturaPolizaDetalle = idCapturaPolizaDetalle;
            _cuenta = cuenta;
            _importe = importe;

            // In save mode the popup closes only inside the save callback, so it stays open until
            // that callback runs.
            btnAceptar.Boton_Click += (s, a) => 
            {
                if (!_esCapturaCheque)
                {
                    ServiciosCapturaPoliza.GuardarActualizarCapturaSAT(_capturaSAT, _idCapturaPolizaDetalle, (ss, aa) =>
                    {
                        // The callback's sender is the object produced by the save, which
                        // listeners receive instead of _capturaSAT.
                        var _CapturaSAT = (CapturasSAT)ss;

                        if (Click_Aceptar != null)
                        {
                            Click_Aceptar(_CapturaSAT, new EventArgs());
                        }

                        this.Close();
                    });
                }
                else
                {
                    // Cheque mode does no persistence here; the caller receives the same instance
                    // this popup was built with.
                    if (Click_Aceptar != null)
                    {
                        Click_Aceptar(_capturaSAT, new EventArgs());
                    }

                    this.Close();
                }
            };

            btnCancelar.Boton_Click += (s, a) => 
            {
                this.Close();
            };

            // All six links follow one pattern. Create the list if it is null so the child popup
            // and SumarTotalCapturado get a non-null list, open the child on it, and then replace
            // the list on accept.
            lblCapturaComprobantesNacionales.Hipervinculo_onClick += (s, a) =>
            {
                if (_capturaSAT.ComprobantesNacionales == null)
                {
                    _capturaSAT.ComprobantesNacionales = new ListaCapturaPolizaDetalleComprobanteNacional();
                }

                var popup = new PopupCapturaComprobantesNacionales(_capturaSAT.ComprobantesNacionales, _capturaSAT.Id, _idCapturaPolizaDetalle, _fechaPoliza, _rfc, _importe, _principal);

                popup.Aceptar_Click += (ss, aa) =>
                {
                    // The child's sender replaces the stored list, and the matching Numero… field
                    // is kept equal to its Count so the two cannot drift apart.
                    _capturaSAT.ComprobantesNacionales = (ListaCapturaPolizaDetalleComprobanteNacional)ss;
                    _capturaSAT.NumeroComprobantesNacionales = _capturaSAT.ComprobantesNacionales.Count;

                    SumarTotalCapturado();
                };

                popup.Show();
            };

            lblCapturaCheques.Hipervinculo_onClick += (s, a) =>
            {
                if (_capturaSAT.Cheques == null)
                {
                    _capturaSAT.Cheques = new ListaCapturaPolizaDetalleCheque();
                }

                // Cheques and transfers also receive the account, taken from the constructor
                // parameter that _cuenta was assigned from.
                var popup = new PopupCapturaCheques(_capturaSAT.Cheques, _capturaSAT.Id, _idCapturaPolizaDetalle, _fechaPoliza, cuenta, _importe);

                popup.Aceptar_Click += (ss, aa) =>
                {
                    _capturaSAT.Cheques = (ListaCapturaPolizaDetalleCheque)ss;
                    _capturaSAT.NumeroCheques = _capturaSAT.Cheques.Count;

                    SumarTotalCapturado();
                };

                popup.Show();

            };

            lblCapturaTransferencias.Hipervinculo_onClick += (s, a) =>
            {
                if (_capturaSAT.Transferencias == null)
                {
                    _capturaSAT.Transferencias = new ListaCapturaPolizaDetalleTransferencia();
                }

                var popup = new PopupCapturaTransferencias(_capturaSAT.Transferencias, _capturaSAT.Id, _idCapturaPolizaDetalle, _fechaPoliza, cuenta, _importe);

                popup.Aceptar_Click += (ss, aa) =>
                {
                    _capturaSAT.Transferencias = (ListaCapturaPolizaDetalleTransferencia)ss;
                    _capturaSAT.NumeroTransferencias = _capturaSAT.Transferencias.Count;

                    SumarTotalCapturado();
                };

                popup.Show();
            };

            lblCapturaOtrosComprobantesNacionales.Hipervinculo_onClick += (s, a) =>
            {
                if (_capturaSAT.ComprobantesNacionalesOtros == null)
                {
                    _capturaSAT.ComprobantesNacionalesOtros = new ListaCapturaPolizaDetalleComprobanteNacionalOtro();
                }

                // The other national voucher and foreign voucher popups receive no date or RFC,
                // only the ids and the amount.
                var popup = new PopupCapturaOtrosComprobantesNacionales(_capturaSAT.ComprobantesNacionalesOtros, _capturaSAT.Id, _idCapturaPolizaDetalle, _importe);

                popup.Aceptar_Click += (ss, aa) =>
                {
                    _capturaSAT.ComprobantesNacionalesOtros = (ListaCapturaPolizaDetalleComprobanteNacionalOtro)ss;
                    _capturaSAT.NumeroComprobantesNacionalesOtros = _capturaSAT.ComprobantesNacionalesOtros.Count;

                    SumarTotalCapturado();
                };

                popup.Show();
            };

            lblCapturaComprobantesExtranjeros.Hipervinculo_onClick += (s, a) =>
            {
                if (_capturaSAT.ComprobantesExtranjeros == null)
                {
                    _capturaSAT.ComprobantesExtranjeros = new ListaCapturaPolizaDetalleComprobanteExtranjero();
                }

                var popup = new PopupCapturaComprobantesExtranjeros(_capturaSAT.ComprobantesExtranjeros, _capturaSAT.Id, _idCapturaPolizaDetalle, _importe);

                popup.Aceptar_Click += (ss, aa) =>
                {
                    _capturaSAT.ComprobantesExtranjeros = (ListaCapturaPolizaDetalleComprobanteExtranjero)ss;
                    _capturaSAT.NumeroComprobantesExtranjeros = _capturaSAT.ComprobantesExtranjeros.Count;

                    SumarTotalCapturado();
                };

                popup.Show();
            };

            lblCapturaOtrosMetodosPago.Hipervinculo_onClick += (s, a) =>
            {
                if (_capturaSAT.ComprobantesOtrosMetodosPago == null)
                {
                    _capturaSAT.ComprobantesOtrosMetodosPago = new ListaCapturaPolizaDetalleOtroMetodoPago();
                }

                // The other payment method popup receives the date but no account or RFC.
                var popup = new PopupCapturaOtrosMetodosPago(_capturaSAT.ComprobantesOtrosMetodosPago, _capturaSAT.Id, _idCapturaPolizaDetalle, _fechaPoliza, _importe);

                popup.Aceptar_Click += (ss, aa) =>
                {
                    _capturaSAT.ComprobantesOtrosMetodosPago = (ListaCapturaPolizaDetalleOtroMetodoPago)ss;
                    _capturaSAT.NumeroComprobantesOtrosMetodosPago = _capturaSAT.ComprobantesOtrosMetodosPago.Count;

                    SumarTotalCapturado();
                };

                popup.Show();
            };
        }

        #region Metodos

        /// <summary>
        /// Totals are filled once the visual tree is loaded, so the labels show the lists the
        /// caller passed in.
        /// </summary>
        private void PopupCapturaSAT_Loaded(object sender, RoutedEventArgs e)
        {
            // Totales
            SumarTotalCapturado();

            // Inicializacion
            PopupBase.RequestManager.FormComplete += (s, a) =>
            {
            };
        }

    //Remueve filas vacías en el grid de cheques
        private ListaCapturaPolizaDetalleCheque fixClassGridCheques(ListaCapturaPolizaDetalleCheque _list)
        {

            // A null input is replaced by an empty list, so the result is never null. Otherwise
            // the same instance is modified in place and returned.
            if (_list == null) { _list = new ListaCapturaPolizaDetalleCheque(); }

            // Rows are collected first and removed afterwards, because removing from the list
            // inside its own foreach would break the enumeration.
            ListaCapturaPolizaDetalleCheque _listRemove = new ListaCapturaPolizaDetalleCheque();
            foreach(var i in _list)
            {
                // A row is dropped only when all three checks hold. For example, Numero 0, Monto 0
                // and Beneficiario "" is kept, because the empty string is not null.
                if (i.Numero == 0 && i.Monto == 0 && i.Beneficiario == null)
                { _listRemove.Add(i); }
            }
            foreach (var n in _listRemove)
            {
                _list.Remove(n);
            }
            return _list;
        }

        //Remueve filas vacías en el grid de transferencias
        private ListaCapturaPolizaDetalleTransferencia fixClassGridTransferencias(ListaCapturaPolizaDetalleTransferencia _list)
        {

            // As with cheques, null becomes an empty list and a non-null list is trimmed in place.
            if (_list == null) { _list = new ListaCapturaPolizaDetalleTransferencia(); }

            ListaCapturaPolizaDetalleTransferencia _listRemove = new ListaCapturaPolizaDetalleTransferencia();
            foreach (var i in _list)
            {
                // A transfer counts as empty only when both banks and the beneficiary are null and
                // the amount is zero. Any one filled field keeps the row.
                if (i.BancoDestino == null && i.BancoOrigen == null && i.Beneficiario ==null && i.Monto == 0)
                { _listRemove.Add(i); }
            }
            foreach (var n in _listRemove)
            {
                _list.Remove(n);
            }
            return _list;
        }


        /// <summary>
        /// Reads Count and Sum straight from all six lists on _capturaSAT, so it expects every one
        /// of them to be non-null when it runs.
        /// </summary>
        private void SumarTotalCapturado()
        {
            // Contados
            decimal countComprobanteNacional = _capturaSAT.ComprobantesNacionales.Count;
            // Counts are held as decimal so they can be formatted and added the same way as the
            // amounts.
            decimal countCheque = _capturaSAT.Cheques.Count;
            decimal countTransferencia = _capturaSAT.Transferencias.Count;
            decimal countComprobanteNacionalOtro = _capturaSAT.ComprobantesNacionalesOtros.Count;
            decimal countComprobanteExtranjero = _capturaSAT.ComprobantesExtranjeros.Count;
            decimal countOtroMetodoPago = _capturaSAT.ComprobantesOtrosMetodosPago.Count;

            // Sumados
            decimal sumComprobanteNacional = _capturaSAT.ComprobantesNacionales.Sum(f => f.MontoTotal);
            decimal sumCheque = _capturaSAT.Cheques.Sum(f => f.Monto);
            decimal sumTransferencia = _capturaSAT.Transferencias.Sum(f => f.Monto);
            decimal sumComprobanteNacionalOtro = _capturaSAT.ComprobantesNacionalesOtros.Sum(f => f.Monto);
            decimal sumComprobanteExtranjero = _capturaSAT.ComprobantesExtranjeros.Sum(f => f.Monto);
            decimal sumOtroMetodoPago = _capturaSAT.ComprobantesOtrosMetodosPago.Sum(f => f.Monto);

            // Dar valores
            lblTotalRegistrosComprobantesNacionales.Text = countComprobanteNacional.ToString("#,###,##0");
            // Two fixed decimals are shown. For example, 1234.5 becomes "1,234.50".
            lblTotalMontoComprobantesNacionales.Text = sumComprobanteNacional.ToString("#,###,##0.00");

            lblTotalRegistrosCheques.Text = countCheque.ToString("#,###,##0");
            lblTotalMontoCheques.Text = sumCheque.ToString("#,###,##0.00");

            lblTotalRegistrosTransferencias.Text = countTransferencia.ToString("#,###,##0");
            lblTotalMontoTransferencias.Text = sumTransferencia.ToString("#,###,##0.00");

            lblTotalRegistrosComprobantesNacionalesOtros.Text = countComprobanteNacionalOtro.ToString("#,###,##0");
            lblTotalMontoComprobantesNacionalesOtros.Text = sumComprobanteNacionalOtro.ToString("#,###,##0.00");

            lblTotalRegistrosComprobantesExtranjeros.Text = countComprobanteExtranjero.ToString("#,###,##0");
            lblTotalMontoComprobantesExtranjeros.Text = sumComprobanteExtranjero.ToString("#,###,##0.00");

            lblTotalRegistrosOtrosMetodosPago.Text = countOtroMetodoPago.ToString("#,###,##0");
            lblTotalMontoOtrosMetodosPago.Text = sumOtroMetodoPago.ToString("#,###,##0.00");


            // Totales
            decimal count = countComprobanteNacional + countCheque + countTransferencia + countComprobanteNacionalOtro + countComprobanteExtranjero + countOtroMetodoPago;
            decimal sum = sumComprobanteNacional + sumCheque + sumTransferencia + sumComprobanteNacionalOtro + sumComprobanteExtranjero + sumOtroMetodoPago;


            lblTotalRegistros.Text = count.ToString("#,###,##0");
            lblTotalMonto.Text = sum.ToString("#,###,##0.00");
        }

        #endregion
    }
}
