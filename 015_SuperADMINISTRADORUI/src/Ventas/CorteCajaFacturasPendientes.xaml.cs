/*
 * A popup where a cashier captures the pending invoices to settle within a cash close. It edits a
 * copy of the close that is rebuilt from its JSON form. Grid events drive the work. Starting an
 * edit auto-selects the voucher type when only one exists. Choosing a type reloads its series.
 * Leaving the folio cell asks the server for the invoice and checks it against the close. Leaving
 * the amount cell computes the balance. Accept rejects repeated folios and closes, and closing
 * raises CerroVentana with the accept flag and the copy.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls;
using System.Linq;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class CorteCajaFacturasPendientes : Popup
    {
        /// <summary>
        /// Copy of the close, rebuilt by serializing the caller's object to JSON and back; Accept
        /// stores the grid rows here, and it is what CerroVentana hands back.
        /// </summary>
        CorteCajaGeneral _corteOriginal = null;
        /// <summary>
        /// While true, the single-type check at the start of an edit waits 1000 ms before running.
        /// </summary>
        Boolean _esPrimeraEdicion = true;
        /// <summary>
        /// Set once a series query returns exactly one series; after that RecargarSeries skips the
        /// server and picks the first item already in the series combo.
        /// </summary>
        Boolean _esUntipoYSerie = false;

        /// <summary>
        /// Becomes true only after Accept passes the duplicate check, so the listener can tell an
        /// accept from a plain close.
        /// </summary>
        Boolean _esAceptar = false;
        /// <summary>
        /// When false, BuscarDatosFactura rejects invoices whose payment flag (field 8) is not "1".
        /// </summary>
        Boolean _aceptaCreditos = false;
        ListaConsultaGenerica _listaSeries = null;

        #region Manejo del evento de cerrar la ventana anterior
        /// <summary>
        /// Raised on close with an object[] of {accepted flag, close copy} as the sender instead of
        /// the popup.
        /// </summary>
        public event EventHandler CerroVentana;

        /// <summary>
        /// The grid's selected row; the edit handlers write lookup results, balance, type and
        /// series into it.
        /// </summary>
        public ComprobantePendienteLiquidar ComprobanteActual
        {
            get
            {
                return (ComprobantePendienteLiquidar)gridDetalle.ItemSeleccionado;
            }
        }
        #endregion Manejo del evento de cerrar la ventana anterior

        #region Constructor y eventos principales
        public CorteCajaFacturasPendientes(CorteCajaGeneral corteCaja, Boolean aceptaTickets = false, Boolean validaFacturasPendientes = false, Boolean aceptaCreditos = false)
        {
            InitializeComponent();

            _corteOriginal = (CorteCajaGeneral)JsonManager.ConvertJsonToObject(typeof(CorteCajaGeneral), JsonManager.ConvertObjectToJSON(corteCaja));
            // With tickets allowed, the voucher-type column only lists types whose key is 30 or 1.
            if (aceptaTickets) { gridDetalle.Columnas[0].Filtro = "entidad.Tipo.Clave in(30,1)"; }

            _aceptaCreditos = aceptaCreditos;
            gridDetalle.TipoEntidadCaptura = typeof(ComprobantePendienteLiquidar);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaComprobantePendienteLiquidar);
            gridDetalle.FinEdicionRenglon += new EventHandler(gridDetalle_FinEdicionRenglon);
            gridDetalle.ElementoSeleccionadoCombo += new EventHandler(gridDetalle_ElementoSeleccionadoCombo);
            gridDetalle.InicioEdicion += new EventHandler(gridDetalle_InicioEdicion);
            gridDetalle.FinEdicionCelda += new EventHandler(gridDetalle_FinEdicionCelda);
            gridDetalle.DespuesEliminarRegistro += (s, a) => ColocarTotales();

            // The caller's list is made non-null here because it, not the copy, becomes the grid's
            // data source.
            corteCaja.FacturasPorLiquidar = corteCaja.FacturasPorLiquidar == null ? new ListaComprobantePendienteLiquidar() : corteCaja.FacturasPorLiquidar;

            // Runs once after 800 ms to bind the rows, select row 1 and show the total.
            Tools.TimerUnaSolaVez(800, (s, a) =>
            {
                gridDetalle.FuenteDatos = corteCaja.FacturasPorLiquidar;
                gridDetalle.SeleccionarRenglon(1);
                ColocarTotales();
            });

            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            btnImprimirPendientes.Boton_Click += (s, a) => ImprimirCorteCajaFacturasPendientes();
            Closed += new EventHandler(CorteCajaFacturasPendientes_Closed);
        }

        void CorteCajaFacturasPendientes_Closed(object sender, EventArgs e)
        {
            // The sender is an object[] carrying the accept flag and the edited copy.
            CerroVentana(new object[] { _esAceptar, _corteOriginal }, new EventArgs());
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // Pulls the rows out of the grid, so deleted or edited rows are reflected before
            // validation.
            _corteOriginal.FacturasPorLiquidar = gridDetalle.ObtenerListaDatos();
            foreach (ComprobantePendienteLiquidar pendiente in _corteOriginal.FacturasPorLiquidar)
            {
                if(pendiente.Folio > 0){
                    // Matches on folio alone, so the same folio under two different series also
                    // counts as repeated; for example, two rows with folio 120 give a count of 2
                    // and keep the popup open.
                    if (_corteOriginal.FacturasPorLiquidar.Where(P => P.Folio == pendiente.Folio).Count() > 1)
                    {
                        string mensaje = "La factura " + pendiente.Serie.Serie + pendiente.Folio + " esta mas de una vez capturada, verifique.";
                        CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.BotonAceptar);
                        return;
                    }
                }
            }
            _esAceptar = true;
            this.Close();
        }

        void gridDetalle_FinEdicionRenglon(object sender, EventArgs e)
        {
            // IdFactura stays 0 until a folio lookup succeeds, so a row without a found invoice
            // cannot be committed; the callback re-enables editing and focuses the folio cell.
            if (ComprobanteActual.IdFactura == 0)
            {
                gridDetalle.CancelarEdicion = true;
                CajaAlerta.Mostrar("Debe de indicar una factura.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.BotonAceptar, (ss, aa) =>
                {
                    gridDetalle.CancelarEdicion = false;
                    ((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Foco(50);
                });
            }
            else
            {
                ColocarTotales();
            }
        }

        void gridDetalle_FinEdicionCelda(object sender, EventArgs e)
        {
            // The sender is an object[] of {control, column number}.
            Int32 numColumna = Int32.Parse(((object[])sender)[1].ToString());
            UIElement control = (UIElement)((object[])sender)[0];
            switch (numColumna)
            {
                case 2:
                    CajaTexto txtValor = (CajaTexto)((object[])sender)[0];
                    // An empty folio stops here, before long.Parse on the lookup line.
                    if (String.IsNullOrEmpty(((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Text))
                    {
                        CajaAlerta.Mostrar("Debe de indicar un Folio.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.BotonAceptar, (s, a) => ((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Foco());
                        return;
                    }
                    // Sends the close's company and branch with the type id, series text and folio
                    // from columns 0–2.
                    BuscarDatosFactura(_corteOriginal.Empresa.Id, _corteOriginal.Sucursal.Id, ((ComboText)gridDetalle.ObtenerControlColumna(0)).SelectedId, ((ComboText)gridDetalle.ObtenerControlColumna(1)).Text, long.Parse(((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Text));
                    break;
                case 7:
                    String valImporte = (gridDetalle.ObtenerControlColumna(7).Text);
                    // Balance is the invoice amount minus the amount typed, with empty meaning 0;
                    // an amount of 1000.00 and an entry of 250 give a Saldo of 750.00.
                    ComprobanteActual.Saldo = (ComprobanteActual.Importe - decimal.Parse(String.IsNullOrEmpty(valImporte) ? "0" : valImporte));
                    // The type's Clave is parsed from the combo text, so that text must be an
                    // integer.
                    ComprobanteActual.TipoComprobante = new TipoComprobanteVentaDTO { Id = ((ComboText)gridDetalle.ObtenerControlColumna(0)).SelectedId, Clave = int.Parse(((ComboText)gridDetalle.ObtenerControlColumna(0)).Text) };
                    ComprobanteActual.Serie = new SerieFolioDocumentoDTO { Id = ((ComboText)gridDetalle.ObtenerControlColumna(1)).SelectedId, Serie = ((ComboText)gridDetalle.ObtenerControlColumna(1)).Text };
                    break;
            }
        }

        void gridDetalle_InicioEdicion(object sender, EventArgs e)
        {
            ComboText cboTipoComp = (ComboText)gridDetalle.ObtenerControlColumna(0);

            // On the first edit, the 1000 ms delay leaves time for the type combo to be filled
            // before its count is read.
            if (_esPrimeraEdicion)
            {
                Tools.TimerUnaSolaVez(1000, (s, a) => { ValidarRecargarSerie(cboTipoComp); });
            }
            else
            {
                ValidarRecargarSerie(cboTipoComp);
            }
        }

        void ValidarRecargarSerie(ComboText cboTipoComp)
        {
            // With exactly one voucher type, it is selected automatically and its series are
            // loaded.
            if (((ListaConsultaGenerica)cboTipoComp.ItemsSource).Count == 1)
            {
                cboTipoComp.SelectedId = ((ListaConsultaGenerica)cboTipoComp.ItemsSource)[0].Id;
                RecargarSeries(cboTipoComp);
            }
        }

        void gridDetalle_ElementoSeleccionadoCombo(object sender, EventArgs e)
        {
            // Only the voucher-type combo triggers a series reload; other grid combos are ignored.
            if (((ComboText)sender).NombreEntidad == "TipoComprobanteVenta") { RecargarSeries(sender); }
        }
        #endregion Constructor y eventos principales

        void ColocarTotales()
        {
            // Waits 500 ms, then sums Importe over the grid rows; a sum of 12345.5 shows as
            // "12,345.50".
            Tools.TimerUnaSolaVez(500, (s, a) =>
            {
                ListaComprobantePendienteLiquidar facturasPendientes = gridDetalle.ObtenerListaDatos();
                lblTotalImporte.Text = "Total Importe: " + facturasPendientes.Sum(P => P.Importe).ToString("#,##0.00");
            });
        }

        void RecargarSeries(object sender)
        {
            ComboText cboSerie = (ComboText)gridDetalle.ObtenerControlColumna(1);
            // The shortcut reuses the series list already in the combo without re-querying by the
            // new type.
            if (_esUntipoYSerie)
            {
                cboSerie.SelectedId = ((ListaConsultaGenerica)cboSerie.ItemsSource)[0].Id;
            }
            else
            {
                // Filters series by the close's company and branch and the chosen type id; the
                // callback runs after the combo has reloaded.
                cboSerie.Recargar(string.Format("entidad.Empresa.Id = {0} and entidad.Sucursal.Id = {1} and entidad.TipoComprobante.Id = {2}", _corteOriginal.Empresa.Id, _corteOriginal.Sucursal.Id, ((ComboText)sender).SelectedId), (s, a) =>
                {
                    // A single series is selected and remembered, and focus returns to the type
                    // column; otherwise the list is opened for the user to pick.
                    if (((ListaConsultaGenerica)cboSerie.ItemsSource).Count == 1)
                    {
                        cboSerie.SelectedId = ((ListaConsultaGenerica)cboSerie.ItemsSource)[0].Id;
                        _esUntipoYSerie = true;
                        gridDetalle.ObtenerControlColumna(0).Foco();
                        _listaSeries = (ListaConsultaGenerica)cboSerie.ItemsSource;
                    }
                    else
                    {
                        cboSerie.Foco();
                        cboSerie.MostrarLista();
                    }
                });
            }
        }

        void BuscarDatosFactura(int idEmp, int idSuc, int idTipoComp, string serie, long folio)
        {

            // On success the server message is '|'-separated: field 0 is the client id, 1 the
            // client key, 2 the name, 3 the invoice date, 4 an optional date used for
            // cancellation, 5 the amount, 6 the cashier id, 8 the payment flag and 9 the invoice
            // id.
            AjaxRequest consulta = new AjaxRequest
            {
                Uri = "Ventas/BuscarDatosFacturaPendienteCobro",
                Params = new Dictionary<string, object>{ 
                    { "idEmp", idEmp }, 
                    { "idSuc", idSuc }, 
                    { "idTipoComp", idTipoComp }, 
                    { "serie", serie }, 
                    { "folio", folio }},
                AjaxResponse = (s, a) =>
                {
                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    if (result.success)
                    {
                        String[] valores = result.message.Split('|');
                        // Checks run in order: cashier, cancellation, payment type, then invoice
                        // date. The first one that fails alerts and leaves IdFactura untouched, so
                        // the row cannot be committed.
                        if (_corteOriginal.Cajero.Id != Int32.Parse(valores[6]))
                        {
                            CajaAlerta.Mostrar("La Factura se dio de alta para otro Trabajador, verifique.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.BotonAceptar, (ss, aa) =>
                            {
                                ((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Text = "";
                                ((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Foco(10);
                            });
                            return;
                        }

                        else if (!String.IsNullOrEmpty(valores[4]) && DateTime.Parse(valores[4]) <= _corteOriginal.Fecha)
                        {
                            CajaAlerta.Mostrar("La Factura se encuentra cancelada.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.BotonAceptar, (ss, aa) =>
                            {
                                ((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Foco(10);
                            });
                            return;
                        }
                        else if (valores[8] != "1" && !_aceptaCreditos)
                        {
                            CajaAlerta.Mostrar("La Factura no es de Contado, verifique.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.BotonAceptar, (ss, aa) =>
                            {
                                ((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Text = "";
                                ((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Foco(10);
                            });
                            return;
                        }
                        else if (Convert.ToDateTime(valores[3]) > _corteOriginal.Fecha)
                        {
                            CajaAlerta.Mostrar("La fecha de la factura es mayor a la del corte, verifique.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.BotonAceptar, (ss, aa) =>
                            {
                                ((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Text = "";
                                ((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Foco(10);
                            });
                            return;
                        }
                        else
                        {
                            // Once every check passes, the invoice id and date go into the row,
                            // and columns 3–6 show the client key, name, date and amount.
                            ComprobanteActual.IdFactura = Int64.Parse(valores[9]);
                            ComprobanteActual.Fecha = Convert.ToDateTime(valores[3]);
                            gridDetalle.ObtenerControlColumna(3).Text = valores[1];
                            gridDetalle.ObtenerControlColumna(4).Text = valores[2];
                            gridDetalle.ObtenerControlColumna(5).Text = valores[3];
                            gridDetalle.ObtenerControlColumna(6).Text = valores[5]; 
                            // The client is built from fields 0–2, and Importe from field 5 feeds
                            // the balance and the total.
                            ComprobanteActual.Cliente = new ClienteDTO { Id = Int32.Parse(valores[0]), Clave = Int32.Parse(valores[1]), Nombre = valores[2] };
                            ComprobanteActual.Importe = decimal.Parse(valores[5]);
                        }
                    }
                    else
                    {
                        // A failed lookup clears columns 3–6 and shows the server's own message.
                        LimpiarDetalle();
                        CajaAlerta.Mostrar(result.message, enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.BotonAceptar, (ss, aa) =>
                        {
                            ((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Foco();
                        });
                    }
                }
            };
            consulta.Request();
        }

        void LimpiarDetalle()
        {
            gridDetalle.ObtenerControlColumna(3).Text = "";
            gridDetalle.ObtenerControlColumna(4).Text = "";
            gridDetalle.ObtenerControlColumna(5).Text = "";
            gridDetalle.ObtenerControlColumna(6).Text = "";
        }


        void ImprimirCorteCajaFacturasPendientes()
        {
            // An Id of 0 means the close has not been saved yet, so there is nothing to print.
            if (_corteOriginal.Id == 0)
            {
                CajaAlerta.Mostrar("Primero debe grabar el Corte de Caja.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.BotonAceptar);
            }
            else
            {
                busy_pendientes.IsBusy = true;
                // Sends only the close id; when the response arrives the busy indicator is cleared
                // and the report viewer is opened.
                AjaxRequest consulta = new AjaxRequest
                {
                    Uri = "ventas/GuardarParametrosCorteCajaFacturasPendientes",
                    Params = new Dictionary<string, object>{
                    { "idCorte", _corteOriginal.Id 
                    } },
                    AjaxResponse = (s, a) =>
                {
                    busy_pendientes.IsBusy = false;
                    Tools.AbrirVisualizadorReporte(true);
                }
                };
                consulta.Request();
            }
        }
    }
}
