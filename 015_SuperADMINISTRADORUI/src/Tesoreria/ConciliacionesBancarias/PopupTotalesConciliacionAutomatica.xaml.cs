/*
 * Shows reconciliation totals for one company, branch, treasury account and series over a date
 * range, in two sides: one filled from a tipo 1 request, one from a tipo 2 request, plus
 * unreconciled amounts from a tipo 5 request. When the popup loads it hooks the close handlers and
 * sends the tipo 1 request to Tesoreria/ObtenerMovimientosDelPeriodoConciliados. The response
 * callback fills or zeroes labels, then sends the tipo 2 and tipo 5 requests to the same endpoint
 * with the same filters. Each of those callbacks writes only its own labels. Pressing Proceder
 * closes the popup, which raises CerroPopup.
 */
using VelleLio.Base.Binarios;
using VelleLio.Base.Grids;
using VelleLio.Base.Reportes;
using VelleLio.Base.Security;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;

namespace SuperADMINISTRADOR.UI.Tesoreria.ConciliacionesBancarias
{
    public partial class PopupTotalesConciliacionAutomatica : Popup
    {
        #region Eventos
        public event EventHandler CerroPopup;

        /// <summary>
        /// Finds the enclosing PaginaBase again on every read, by asking
        /// AdministradorPersistencia.ObtenerPadre for an ancestor of that type, starting from this
        /// popup.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }

        #endregion

        #region Propiedades
        ListaConciliacionBancaria lista = new ListaConciliacionBancaria();
        int _idEmpresa;
        int _idSucursal;
        int _idCuenta;
        int _idSerie;
        string _fInicio;
        string _fFin;
        /// <summary>
        /// posicion becomes the sender string of CerroPopup, but only when SelAceptar is true at
        /// close time.
        /// </summary>
        int posicion = 0;
        bool SelAceptar = false;
        #endregion
        #region Constructor

        /// <summary>
        /// The filter values are only stored here. No request is sent until the Loaded event fires.
        /// </summary>
        public PopupTotalesConciliacionAutomatica(int idEmp, int idSuc, int idcuenta, int idSerie, string fechaInicio, string fechaFin)
        {
            InitializeComponent();
            _idEmpresa = idEmp;
            _idSucursal = idSuc;
            _idCuenta = idcuenta;
            _idSerie = idSerie;
            _fInicio = fechaInicio;
            _fFin = fechaFin;
            Loaded += new RoutedEventHandler(PopupResumenConcepto_Loaded);
        }
        #endregion

        #region Inicializacion de pantalla
        /// <summary>
        /// Wires the Closed and Proceder handlers, starts the chain of server requests, and puts
        /// focus on Proceder so the user can close with the keyboard.
        /// </summary>
        private void PopupResumenConcepto_Loaded(object sender, RoutedEventArgs e)
        {
            Closed += new EventHandler(PopupImportacionRegistroASCII_Closed);
            btnProceder.Boton_Click += new EventHandler(btnProceder_Boton_Click);
            ObtenerMovimientosDelPeriodoConciliados();

            btnProceder.Foco();
        }

        private void ObtenerMovimientosDelPeriodoConciliados()
        {
            new AjaxRequest
            {
                Uri = "Tesoreria/ObtenerMovimientosDelPeriodoConciliados",
                Params = new Dictionary<string, dynamic>(){
								{ "idEmp", _idEmpresa },
								{ "idSuc", _idSucursal },
								{ "idCuenTeso", _idCuenta },
								{ "idSerie", _idSerie },
								{ "fechaInicio", _fInicio },
								{ "fechaFin", _fFin },
                                { "tipo", 1 }
							},
                AjaxResponse = (s, a) =>
                    {
                        // The response is a ServerResult envelope. On success its message holds
                        // the Base64-encoded JSON of the movement list.
                        var sr = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                        if (sr.success)
                        {
                            lista = (ListaConciliacionBancaria)JsonManager.ConvertJsonToObject(typeof(ListaConciliacionBancaria), EncryptionHelper.Base64Decode(sr.message));

                            // The opening balance comes from the first element only, while the
                            // charge and credit columns are summed over the whole list.
                            lblTotalSaldoAnterior.Text = lista[0].SaldoAnterior.ToString("#,##0.00");
                            lblTotalCargos.Text = lista.Sum(P => P.Cargo).ToString("#,##0.00");
                            lblTotalAbonos.Text = lista.Sum(P => P.Abono).ToString("#,##0.00");
                            // The current balance is computed from the label texts just written
                            // rather than from the raw decimals. For example, 1,000.00 previous,
                            // 250.00 charges and 100.00 credits gives 1,000 + 250 − 100 =
                            // 1,150.00.
                            lblTotalSaldoActual.Text = (decimal.Parse(lblTotalSaldoAnterior.Text) + decimal.Parse(lblTotalCargos.Text) - decimal.Parse(lblTotalAbonos.Text)).ToString("#,##0.00");
                        }
                        else
                        {
                            // A failed tipo 1 response resets both sides to zero, because the tipo
                            // 2 request that fills the second side is still sent below.
                            lblTotalSaldoAnterior.Text = "0.00";
                            lblTotalCargos.Text = "0.00";
                            lblTotalAbonos.Text = "0.00";
                            lblTotalSaldoActual.Text = "0.00";
                            lblTotalSaldoAnteriorEllos.Text = "0.00";
                            lblTotalCargosEllos.Text = "0.00";
                            lblTotalAbonosEllos.Text = "0.00";
                            lblTotalSaldoActualEllos.Text = "0.00";
                        }
                        // This request is nested in the first callback and is not inside the
                        // if/else, so it runs whether or not tipo 1 succeeded. Its labels keep
                        // their current text if it fails.
                        new AjaxRequest
                        {
                            Uri = "Tesoreria/ObtenerMovimientosDelPeriodoConciliados",
                            Params = new Dictionary<string, dynamic>(){
								{ "idEmp", _idEmpresa },
								{ "idSuc", _idSucursal },
								{ "idCuenTeso", _idCuenta },
								{ "idSerie", _idSerie },
								{ "fechaInicio", _fInicio },
								{ "fechaFin", _fFin },
                                { "tipo", 2 }
							},
                            AjaxResponse = (ss, aa) =>
                            {
                                var sr2 = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aa.Result);

                                if (sr2.success)
                                {
                                    var lista2 = (ListaConciliacionBancaria)JsonManager.ConvertJsonToObject(typeof(ListaConciliacionBancaria), EncryptionHelper.Base64Decode(sr2.message));

                                    lblTotalSaldoAnteriorEllos.Text = lista2[0].SaldoAnterior.ToString("#,##0.00");
                                    lblTotalCargosEllos.Text = lista2.Sum(P => P.Cargo).ToString("#,##0.00");
                                    lblTotalAbonosEllos.Text = lista2.Sum(P => P.Abono).ToString("#,##0.00");
                                    // Uses the same previous + charges − credits rule as the first
                                    // side, applied to the second side's labels.
                                    lblTotalSaldoActualEllos.Text = (decimal.Parse(lblTotalSaldoAnteriorEllos.Text) + decimal.Parse(lblTotalCargosEllos.Text) - decimal.Parse(lblTotalAbonosEllos.Text)).ToString("#,##0.00");

                                }
                            }
                        }.Request();
                        // The tipo 5 request is sent right after the tipo 2 request without
                        // waiting for it, so the two responses may arrive in either order. This
                        // does not matter because they write different labels.
                        new AjaxRequest
                        {
                            Uri = "Tesoreria/ObtenerMovimientosDelPeriodoConciliados",
                            Params = new Dictionary<string, dynamic>(){
								{ "idEmp", _idEmpresa },
								{ "idSuc", _idSucursal },
								{ "idCuenTeso", _idCuenta },
								{ "idSerie", _idSerie },
								{ "fechaInicio", _fInicio },
								{ "fechaFin", _fFin },
                                { "tipo", 5 }
							},
                            AjaxResponse = (sss, aaa) =>
                            {
                                var sr3 = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aaa.Result);

                                if (sr3.success)
                                {
                                    var lista3 = (ListaConciliacionBancaria)JsonManager.ConvertJsonToObject(typeof(ListaConciliacionBancaria), EncryptionHelper.Base64Decode(sr3.message));
                                    
                                    // An empty tipo 5 list leaves the four unreconciled labels
                                    // untouched.
                                    if (lista3.Count() > 0)
                                    {
                                        // Only rows with Conciliado false count. Tipo 1 rows feed
                                        // the Nos labels and Tipo 2 rows feed the Ellos labels.
                                        // Rows with any other Tipo are ignored.
                                        lblTotalCargosAntNos.Text = lista3.Where(P=>(P.Conciliado==false)).Where(P=>(P.Tipo==1)).Sum(P => P.Cargo).ToString("#,##0.00");
                                        lblTotalAbonosAntNos.Text = lista3.Where(P => (P.Conciliado == false)).Where(P => (P.Tipo == 1)).Sum(P => P.Abono).ToString("#,##0.00");
                                        lblTotalCargosAntEllos.Text = lista3.Where(P => (P.Conciliado == false)).Where(P => (P.Tipo == 2)).Sum(P => P.Cargo).ToString("#,##0.00");
                                        lblTotalAbonosAntEllos.Text = lista3.Where(P => (P.Conciliado == false)).Where(P => (P.Tipo == 2)).Sum(P => P.Abono).ToString("#,##0.00");
                                    }
                                }
                            }
                        }.Request();
                    }
            }.Request();
        }
        #endregion

        #region Eventos
        /// <summary>
        /// Proceder only closes the popup. Results reach the caller through the Closed handler.
        /// </summary>
        void btnProceder_Boton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void PopupImportacionRegistroASCII_Closed(object sender, EventArgs e)
        {
            // With SelAceptar set, posicion is sent as the sender string. Otherwise CerroPopup is
            // raised with an empty string as the sender, so subscribers can tell the two cases
            // apart by the sender's value.
            if (SelAceptar)
            {
                if (CerroPopup != null)
                { CerroPopup(posicion.ToString(), new EventArgs()); }
            }
            else
            {
                CerroPopup("", new EventArgs());
            }

        }
        #endregion
    }
}
