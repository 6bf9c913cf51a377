/*
 * Edits the deposit slips of a cash register cut in a grid inside a window. The constructor
 * snapshots the cut, marks its slips confirmed, then asks the sales service about each slip in
 * turn for generated payment receipt complements before binding the list to the grid. Grid events
 * block edits and deletions of slips with a complement, and of automatic slips when permission is
 * missing. They also reload the series and bank account combos and look up invoice data when a
 * folio is typed. Accept copies the grid rows onto the snapshot, and closing raises CerroVentana
 * with the accept flag and that snapshot.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class CorteCajaDepositos
    {
        /// <summary>
        /// Casts the grid's selected row; the handlers below assume a row is selected when they use
        /// it.
        /// </summary>
        public FichaDepositoCajaGeneral DepositoActual => (FichaDepositoCajaGeneral)gridDetalle.ItemSeleccionado;

        /// <summary>
        /// Raised from Closed with an object[] as sender: [0] is the accept flag and [1] is the
        /// snapshot cut; the EventArgs carries nothing.
        /// </summary>
        public event EventHandler CerroVentana;

        /// <summary>
        /// Snapshot built by a JSON round trip; it receives the grid rows on accept and is what
        /// listeners get back.
        /// </summary>
        private CorteCajaGeneral _corteOriginal;
        /// <summary>
        /// Set only by the accept button, so listeners can tell accept from a plain close.
        /// </summary>
        private bool _esAceptar;
        /// <summary>
        /// Lets the user edit and delete slips marked Automatico.
        /// </summary>
        private bool _tienePermisoEliminar;
        /// <summary>
        /// When true, every row must be confirmed before leaving it or accepting.
        /// </summary>
        private bool _confirmar;
        /// <summary>
        /// Set once a comprobante type returned exactly one series; RecargarSeries then selects the
        /// first item without querying again.
        /// </summary>
        private bool _esUntipoYSerie;
        /// <summary>
        /// Keeps the single-series list found by RecargarSeries.
        /// </summary>
        private ListaConsultaGenerica _listaSeries;

        public CorteCajaDepositos(CorteCajaGeneral corte, bool tienePermisoEliminar = false, bool confirmar = false)
        {
            InitializeComponent();

            _confirmar = confirmar;
            _tienePermisoEliminar = tienePermisoEliminar;

            gridDetalle.TipoEntidadCaptura = typeof(FichaDepositoCajaGeneral);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaFichaDepositoCajaGeneral);

            gridDetalle.FinEdicionCelda += gridDetalle_FinEdicionCelda;
            gridDetalle.InicioEdicion += gridDetalle_InicioEdicion;
            gridDetalle.FinEdicionRenglon += (s, a) =>
            {
                // In confirm mode an unconfirmed row cannot be left: CancelarEdicion holds the row
                // in edit until the alert closes, then focus moves to the check box in column 9.
                if (_confirmar && !DepositoActual.Confirmado)
                {
                    gridDetalle.CancelarEdicion = true;
                    CajaAlerta.Mostrar("Debe de confirmar el depósito.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.No, (o, oo) =>
                    {
                        gridDetalle.CancelarEdicion = false;
                        ((CajaCheck)gridDetalle.ObtenerControlColumna(9)).Foco();
                    });
                }
                else
                    ColocarTotales();
            };
            gridDetalle.HipervinculoColumnaClic += gridDetalle_HipervinculoColumnaClic;
            gridDetalle.ElementoSeleccionadoCombo += gridDetalle_ElementoSeleccionadoCombo;
            gridDetalle.AntesEliminarRegistro += gridDetalle_AntesEliminarRegistro;
            gridDetalle.DespuesEliminarRegistro += (s,a) => ColocarTotales();

            // Taken before the list below is defaulted or its slips marked confirmed; the grid
            // then works on corte's own list, and the snapshot gets the rows only on accept.
            _corteOriginal = (CorteCajaGeneral)JsonManager.ConvertJsonToObject(typeof(CorteCajaGeneral), JsonManager.ConvertObjectToJSON(corte));

            // A null list becomes empty so the loop and VerificaComplemento can run.
            corte.FichasDeposito = corte.FichasDeposito == null ? new ListaFichaDepositoCajaGeneral() : corte.FichasDeposito;

            Loaded += CorteCajaDepositos_Loaded;
            // On a plain close the snapshot still holds the state from construction, with
            // _esAceptar false.
            Closed += (s, a) => CerroVentana(new object[] { _esAceptar, _corteOriginal }, new EventArgs());
            btnAceptar.Boton_Click += btnAceptar_Boton_Click;
            btnImprimirDepositos.Boton_Click += (s,a) => ImprimirCorteCajaDepositos();

            // Busy stays on until VerificaComplemento binds the list.
            busy.IsBusy = true;
            // Existing slips arrive confirmed, so confirm mode only holds back new rows or ones
            // the user unchecks.
            foreach (var deposito in corte.FichasDeposito)
                deposito.Confirmado = true;

            VerificaComplemento(corte.FichasDeposito, 0);
        }

        /// <summary>
        /// A complement blocks deletion for everyone, and an automatic slip blocks it unless the
        /// permission flag is set; PuedeEliminarRenglon is reset to true when the alert closes so
        /// later deletions still work.
        /// </summary>
        private void gridDetalle_AntesEliminarRegistro(object sender, EventArgs e)
        {
            var depositoSelec = (FichaDepositoCajaGeneral)gridDetalle.ItemSeleccionado;
            if (depositoSelec.TieneComplemento)
            {
                gridDetalle.PuedeEliminarRenglon = false;
                CajaAlerta.Mostrar("No puede modificar el registro, ya se generó el complemento de recepción de pagos.", 
                    enumTipoAlerta.Error, enumTipoSecuenciaBotones.No, (o, oo) => gridDetalle.PuedeEliminarRenglon = true);
                // Returns so only one alert is shown.
                return;
            }
            if (depositoSelec.Automatico && !_tienePermisoEliminar)
            {
                gridDetalle.PuedeEliminarRenglon = false;
                CajaAlerta.Mostrar("No puede eliminar el registo, consulte con el Administrador.",
                    enumTipoAlerta.Error, enumTipoSecuenciaBotones.No, (o, oo) => gridDetalle.PuedeEliminarRenglon = true);
            }
        }

        private void gridDetalle_HipervinculoColumnaClic(object sender, EventArgs e)
        {
            new PopupCuentasBancarias(_corteOriginal.Empresa.Id).Show();
        }

        /// <summary>
        /// Routes a combo selection by entity name: Banco reloads the bank accounts and
        /// TipoComprobanteVenta reloads the series.
        /// </summary>
        private void gridDetalle_ElementoSeleccionadoCombo(object sender, EventArgs e)
        {
            if (((ComboText)sender).NombreEntidad == "Banco")
                RecargarCuentasBancarias(((ComboText)sender).SelectedId);
            if (((ComboText)sender).NombreEntidad == "TipoComprobanteVenta")
                RecargarSeries(sender);
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            if (_confirmar)
            {
                ListaFichaDepositoCajaGeneral depositos = gridDetalle.ObtenerListaDatos();
                // Rows that already have a complement are exempt; e.g. one unconfirmed row with a
                // complement plus one confirmed row passes.
                if (depositos.Where(P => !P.Confirmado && !P.TieneComplemento).Count() > 0)
                {
                    CajaAlerta.Mostrar("Debe de confirmar todos los depósitos.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.No, (s, a) => { });
                    return;
                }
            }
            // Rows go onto the snapshot, not onto the cut passed to the constructor.
            _corteOriginal.FichasDeposito = gridDetalle.ObtenerListaDatos();
            _esAceptar = true;
            Close();
        }

        void gridDetalle_InicioEdicion(object sender, EventArgs e)
        {
            // A new row still has the default date, so column 7 shows the cut's date.
            if (DepositoActual.Fecha <= DateTime.MinValue)
                ((Etiqueta)gridDetalle.ObtenerControlColumna(7)).Text = _corteOriginal.Fecha.ToString("dd/MM/yyyy");

            var dep = (FichaDepositoCajaGeneral)gridDetalle.ItemSeleccionado;
            if (dep.TieneComplemento)
            {
                gridDetalle.TerminarEdicion(false);
                CajaAlerta.Mostrar("No puede modificar el registro, ya se generó el complemento de recepción de pagos.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.No);
                return;
            }
            if (dep.Automatico && !_tienePermisoEliminar)
            {
                gridDetalle.TerminarEdicion(false);
                CajaAlerta.Mostrar("No puede modificar el registro, consulte con el Administrador.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.No);
                return;
            }

            // Without a type no series filter can be built, so focus goes to column 0.
            if (dep.TipoComprobante == null)
            {
                ((ComboText)gridDetalle.ObtenerControlColumna(0)).Foco();
                return;
            }

            var cboSerie = ((ComboText)gridDetalle.ObtenerControlColumna(1));
            var filtro = "entidad.TipoComprobante.Id = " + dep.TipoComprobante.Id;
            // After the series reload, the row's series is reselected and focus jumps to the folio
            // in column 2; otherwise the series combo takes focus.
            cboSerie.Recargar(filtro, (ss, aa) =>
            {
                if (dep.Serie != null)
                {
                    ((ComboText)gridDetalle.ObtenerControlColumna(1)).SelectedId = dep.Serie.Id;
                    ((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Foco();
                }
                else
                    ((ComboText)gridDetalle.ObtenerControlColumna(1)).Foco();
            });
        }

        void gridDetalle_FinEdicionCelda(object sender, EventArgs e)
        {
            // The sender is an object[] holding the control and the column index.
            int indCol = int.Parse(((Object[])sender)[1].ToString());
            // Leaving the folio column: empty text raises an alert, otherwise the invoice is
            // looked up; the folio goes through Int64.Parse, so it must be numeric.
            if (indCol == 2)
            {
                var ctrl = (CajaTexto)((Object[])sender)[0];
                if (string.IsNullOrEmpty(((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Text))
                    CajaAlerta.Mostrar("Debe de indicar un Folio.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.No, (s, a) => ((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Foco());
                else
                    BuscarDatosFactura(_corteOriginal.Empresa.Id, _corteOriginal.Sucursal.Id, ((ComboText)gridDetalle.ObtenerControlColumna(0)).SelectedId,
                        ((ComboText)gridDetalle.ObtenerControlColumna(1)).Text, Int64.Parse(((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Text));
            }
            else if (indCol == 9)
            {
                // Leaving column 9 writes the combo values back to the current slip; a selected id
                // below 1 leaves Banco or CuentaBancaria null.
                DepositoActual.Banco = ((ComboText)gridDetalle.ObtenerControlColumna(0)).SelectedId < 1 ? null : 
                    new Banco { Id = ((ComboText)gridDetalle.ObtenerControlColumna(0)).SelectedId, Nombre = ((ComboText)gridDetalle.ObtenerControlColumna(0)).SelectedItem.Nombre };
                DepositoActual.CuentaBancaria = ((ComboText)gridDetalle.ObtenerControlColumna(1)).SelectedId < 1 ? null : 
                    new CuentaBancaria { Id = ((ComboText)gridDetalle.ObtenerControlColumna(1)).SelectedId, Nombre = ((ComboText)gridDetalle.ObtenerControlColumna(1)).SelectedItem.Nombre };
                // Replaces any date set earlier by BuscarDatosFactura with the cut's date.
                DepositoActual.Fecha = _corteOriginal.Fecha;

                // Clave comes from the combo's text through Int32.Parse, so that text must be
                // numeric.
                DepositoActual.FormaPago = new MetodoPagoIngreso
                {
                    Id = ((ComboText)gridDetalle.ObtenerControlColumna(3)).SelectedId,
                    Clave = Int32.Parse(((ComboText)gridDetalle.ObtenerControlColumna(3)).Text)
                };
                DepositoActual.TipoComprobante = new TipoComprobanteVentaDTO
                {
                    Id = ((ComboText)gridDetalle.ObtenerControlColumna(0)).SelectedId,
                    Clave = Int32.Parse(((ComboText)gridDetalle.ObtenerControlColumna(0)).Text)
                };
                DepositoActual.Serie = new SerieFolioDocumentoDTO
                {
                    Id = ((ComboText)gridDetalle.ObtenerControlColumna(1)).SelectedId,
                    Serie = ((ComboText)gridDetalle.ObtenerControlColumna(1)).Text
                };
            }
        }

        /// <summary>
        /// The complement check is asynchronous, so VerificaComplemento repeats this selection and
        /// total after it binds the list.
        /// </summary>
        void CorteCajaDepositos_Loaded(object sender, RoutedEventArgs e)
        {
            gridDetalle.SeleccionarRenglon(1);
            ColocarTotales();
        }

        /// <summary>
        /// Checks one slip per request and recurses from the callback, so requests run in sequence;
        /// with 3 slips it asks for positions 0, 1 and 2 and binds after the third answer. An empty
        /// list is bound at once. Each slip needs a non-null Serie.
        /// </summary>
        private void VerificaComplemento(ListaFichaDepositoCajaGeneral lista, int pos)
        {
            if (lista.Count > 0)
            {
                var idEmp = _corteOriginal.Empresa.Id;
                var serie = lista[pos].Serie.Serie;
                var folio = lista[pos].Folio;
                ServiciosVenta.ObtenerNumeroRecibos(idEmp, serie, folio, (ss, aa) => {
                    // A receipt count above zero marks the slip as having a complement.
                    lista[pos].TieneComplemento = (int)ss > 0;
                    pos++;
                    if (pos < lista.Count)
                    {
                        VerificaComplemento(lista, pos);
                        return;
                    }
                    busy.IsBusy = false;
                    gridDetalle.FuenteDatos = lista;
                    gridDetalle.SeleccionarRenglon(1);
                    ColocarTotales();
                });
                // Returns so binding waits for the last callback.
                return;
            }
            busy.IsBusy = false;
            gridDetalle.FuenteDatos = lista;
            gridDetalle.SeleccionarRenglon(1);
            ColocarTotales();
        }

        /// <summary>
        /// On success the server message is split on '|': field 6 is compared with the cashier id,
        /// a non-empty field 4 marks the invoice as cancelled, and otherwise field 3 becomes the
        /// slip's date.
        /// </summary>
        private void BuscarDatosFactura(int idEmp, int idSuc, int idTipoComp, string serie, long folio)
        {
            new AjaxRequest
            {
                Uri = "Ventas/BuscarDatosFacturaPendienteCobro",
                Params = new Dictionary<string, object> { { "idEmp", idEmp }, { "idSuc", idSuc }, { "idTipoComp", idTipoComp }, { "serie", serie }, { "folio", folio } },
                AjaxResponse = (s, a) =>
                {
                    var resultado = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    if (resultado.success)
                    {
                        string[] r = resultado.message.Split('|');
                        // This warning does not stop the cancellation check below, so both alerts
                        // can appear.
                        if (_corteOriginal.Cajero.Id != Int32.Parse(r[6]))
                            CajaAlerta.Mostrar("ADVERTENCIA: La Factura se dio de alta para otro Trabajador, verifique.", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.No, (sss, aaa) => ((CajaTexto)gridDetalle.ObtenerControlColumna(5)).Foco());
                        if (!string.IsNullOrEmpty(r[4]))
                            CajaAlerta.Mostrar("La Factura se encuentra cancelada.", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.No, (sss, aaa) => ((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Foco());
                        else DepositoActual.Fecha = Convert.ToDateTime(r[3]);
                    }
                    else
                        CajaAlerta.Mostrar(resultado.message, enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.No, (sss, aaa) => ((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Foco());
                }
            }.Request();
        }

        private void RecargarSeries(object sender)
        {
            var cboSerie = ((ComboText)gridDetalle.ObtenerControlColumna(1));
            // Once a single series was found, the first item of the current list is selected with
            // no query, whatever type was chosen.
            if (_esUntipoYSerie)
            {
                cboSerie.SelectedId = ((ListaConsultaGenerica)cboSerie.ItemsSource)[0].Id;
                return;
            }

            var filtro = String.Format("entidad.Empresa.Id = {0} and entidad.Sucursal.Id = {1} and entidad.TipoComprobante.Id = {2}", 
                _corteOriginal.Empresa.Id, 
                _corteOriginal.Sucursal.Id,
                ((ComboText)sender).SelectedId);

            cboSerie.Recargar(filtro, (s,a) =>
            {
                // Exactly one series selects it, makes column 2 the first editor and moves focus
                // to the folio; any other count opens the dropdown.
                if (cboSerie.ItemsSource.Count == 1)
                {
                    cboSerie.SelectedId = ((ListaConsultaGenerica)cboSerie.ItemsSource)[0].Id;
                    _esUntipoYSerie = true;
                    gridDetalle.IndiceColumnaPrimerEditor = 2;
                    ((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Foco();
                    _listaSeries = (ListaConsultaGenerica)cboSerie.ItemsSource;
                }
                else
                {
                    cboSerie.Foco(0);
                    cboSerie.MostrarLista();
                }
            });
        }

        private void RecargarCuentasBancarias(int idBanco)
        {
            // An id of zero or less leaves the accounts combo unchanged; the filter keeps only the
            // company's accounts for that bank with Dadobaja = 0, and the slip's account is
            // reselected after the reload.
            if (idBanco > 0)
            {
                var cboCuentasBancarias = ((ComboText)gridDetalle.ObtenerControlColumna(5));
                cboCuentasBancarias.Recargar("entidad.Banco.Id=" + idBanco + " and entidad.Empresa.Id = " + _corteOriginal.Empresa.Id + " and entidad.Dadobaja = 0 ", (s, a) =>
                {
                    if (DepositoActual.CuentaBancaria != null)
                        cboCuentasBancarias.SelectedId = DepositoActual.CuentaBancaria.Id;
                });
            }
        }

        public void ColocarTotales()
        {
            // Runs after a one-shot 500 ms timer and reads the grid's current rows; e.g. amounts
            // 1234.5 and 100 show "Total Importe: 1,334.50" where the culture groups with commas.
            VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(500, (s, a) =>
            {
                ListaFichaDepositoCajaGeneral lista = gridDetalle.ObtenerListaDatos();
                if (lista != null)
                    lblTotalImporte.Text = "Total Importe: " + lista.Sum(P => P.Importe).ToString("#,##0.00");
            });
        }

        private void ImprimirCorteCajaDepositos()
        {
            // Id 0 means the cut has not been saved yet, so there is nothing to print.
            if (_corteOriginal.Id == 0)
            {
                CajaAlerta.Mostrar("Primero debe grabar el Corte de Caja.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.No, null);
                return;
            }

            new AjaxRequest
            {
                Uri = "ventas/GuardarParametrosCorteCajaDepositos",
                Params = new Dictionary<string, object> { { "idCorte", _corteOriginal.Id } },
                AjaxResponse = (s, a) =>
                {
                    // Opens the report viewer only after the server answers the request that
                    // stores the cut id.
                    VelleLio.Silverlight.Base.Tools.AbrirVisualizadorReporte(true);
                }
            }.Request();
        }
    }
}
