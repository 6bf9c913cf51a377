/*
 * Popup window for reviewing and capturing the cheques of a cash cut, one grid row per cheque paid
 * against a sales invoice. The constructor keeps a JSON-copied snapshot of the cut. It then checks
 * each cheque one at a time for an existing payment-receipt complement before the rows are shown
 * in the grid. Grid events block edits or deletes on locked rows, reload invoice series when the
 * document type changes, look up an invoice by folio to fill date, name and amount, and refresh
 * the total. Accept writes the grid list into the snapshot and rejects repeated invoice/cheque
 * pairs. Closing raises CerroVentana with an object array whose first item is the accept flag and
 * whose second is the snapshot.
 */
using SuperADMINISTRADOR.UI.Resources;
using SuperADMINISTRADOR.UI.Ventas;
using SuperADMINISTRADOR.UI.Core;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Collections.Generic;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using System.Windows.Browser;
using SuperADMINISTRADOR.UI.Servicios;
using System.Linq;
using SuperADMINISTRADOR.UI.Compras;
using Divelements.SilverlightTools;
using C1.Silverlight.Layout;
using SuperADMINISTRADOR.UI.Clientes;
using SuperADMINISTRADOR.UI.Servicios.Tarjeta;
using SuperADMINISTRADOR.UI.Servicios.MercadoPago;
using C1.Silverlight;
using C1.Silverlight.DataGridExcelExporter;
using SuperADMINISTRADOR.UI.BaseEntidades;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class CorteCajaCheques : Popup
    {
        /// <summary>
        /// Row currently selected in the grid, cast to a cheque; the edit and lookup handlers write
        /// into this object.
        /// </summary>
        public ChequeCajaGeneral ChequeActual
        {
            get { return ((ChequeCajaGeneral)gridDetalle.ItemSeleccionado); }
        }

        /// <summary>
        /// Raised from Closed with sender set to { accepted flag, edited snapshot of the cut }, so
        /// the caller can tell accept from a plain close.
        /// </summary>
        public event EventHandler CerroVentana;

        /// <summary>
        /// Copy of the cut made in the constructor; Accept stores the grid rows here and it is
        /// handed back through CerroVentana.
        /// </summary>
        CorteCajaGeneral _corteOriginal = null;
        /// <summary>
        /// Set once a series reload for a document type returns exactly one series; later reloads
        /// then just select the first series without querying again.
        /// </summary>
        bool _esUntipoYSerie = false;
        /// <summary>
        /// While true, the initial series check on edit start is deferred by a one-second timer
        /// instead of running at once.
        /// </summary>
        bool _esPrimeraEdicion = true;
        /// <summary>
        /// Becomes true only when Accept passes validation, just before the window closes.
        /// </summary>
        bool _esAceptar = false;
        /// <summary>
        /// When true, rows flagged Automatico can still be edited and deleted.
        /// </summary>
        bool _permiteEliminar = false;
        /// <summary>
        /// When true, a row cannot be finished until its Confirmado flag is set.
        /// </summary>
        bool _confirmar = false;
        /// <summary>
        /// When false, invoice lookups reject any invoice whose payment-type field is not "1".
        /// </summary>
        bool _aceptaCreditos = true;

        public CorteCajaCheques(CorteCajaGeneral corte, bool permiteEliminar = false, bool confirmar = false, bool aceptaCreditos = true)
        {
            InitializeComponent();
            _confirmar = confirmar;
            _permiteEliminar = permiteEliminar;
            // Serializing to JSON and parsing back gives an object graph separate from the
            // caller's, so edits to the snapshot do not touch the caller's cut.
            _corteOriginal = (CorteCajaGeneral)JsonManager.ConvertJsonToObject(typeof(CorteCajaGeneral), JsonManager.ConvertObjectToJSON(corte));
            _aceptaCreditos = aceptaCreditos;
            Loaded += CorteCajaCheques_Loaded;
            gridDetalle.TipoEntidadCaptura = typeof(ChequeCajaGeneral);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaChequeCajaGeneral);
            gridDetalle.FinEdicionRenglon += gridDetalle_FinEdicionRenglon;
            gridDetalle.ElementoSeleccionadoCombo += gridDetalle_ElementoSeleccionadoCombo;
            gridDetalle.InicioEdicion += gridDetalle_InicioEdicion;
            gridDetalle.AntesEliminarRegistro += gridDetalle_AntesEliminarRegistro;
            gridDetalle.FinEdicionCelda += gridDetalle_FinEdicionCelda;
            gridDetalle.DespuesEliminarRegistro += (s, a) => { ColocarTotales(); };
            gridDetalle.HipervinculoColumnaClic += (s, a) =>
            {
                ServiciosBanco.AbrirCatalogoBancos();
            };


            // A null list is replaced so the complement check and grid binding below always get a
            // list; this runs after the copy above, so only the caller's object gets the new list.
            corte.Cheques = corte.Cheques == null ? new ListaChequeCajaGeneral() : corte.Cheques;
            // The busy indicator stays on until VerificaComplemento has handled every cheque and
            // bound the grid.
            busy_cheques.IsBusy = true;
            VerificaComplemento(corte.Cheques, 0);
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            btnImprimirCheques.Boton_Click += (s, a) => { ImprimirCorteCajaFacturasPendientes(); };
            Closed += CorteCajaCheques_Closed;
        }

        private void CorteCajaCheques_Loaded(object sender, RoutedEventArgs e)
        {
        }

        void CorteCajaCheques_Closed(object sender, EventArgs e)
        {
            // Uses the snapshot rather than the grid, so after a plain close the rows it holds are
            // those copied in the constructor.
            CerroVentana(new object[] {_esAceptar, _corteOriginal}, new EventArgs());
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            CorteCajaGeneral corte = _corteOriginal;
            // Grid rows replace the snapshot's cheques before validation, so a failed check still
            // leaves the edited list in the snapshot.
            corte.Cheques = gridDetalle.ObtenerListaDatos();

            //validar que no esta la misma factura mas de una vez capturado el mismo número de cheque
            foreach (ChequeCajaGeneral chq in _corteOriginal.Cheques)
            {
                // Rows with folio 0 or below have no invoice and are skipped.
                if (chq.Folio > 0)
                {
                    // Counts rows sharing folio and cheque number (series is not compared); the
                    // current row counts itself, so e.g. two rows with folio 15 and cheque A1 give
                    // 2 and block closing.
                    var nc = _corteOriginal.Cheques.Where(P => P.Folio == chq.Folio && P.NumeroCheque == chq.NumeroCheque).Count();
                    if (nc > 1)
                    {
                        var mensajec = "La factura " + chq.Serie.Serie + chq.Folio + " esta mas de una vez capturada con el mismo número de cheque, verifique.";
                        CajaAlerta.Mostrar(mensajec, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar);
                        return;
                    }
                }
            }

            _esAceptar = true;

            Close();
        }

        void gridDetalle_AntesEliminarRegistro(object sender, EventArgs e)
        {
            ChequeCajaGeneral ChequeActual = ((ChequeCajaGeneral)gridDetalle.ItemSeleccionado);

            // Automatic rows cannot be deleted unless the window was opened with permiteEliminar.
            if (ChequeActual.Automatico && !_permiteEliminar)
            {
                // Deletion is vetoed for now and re-enabled once the alert is dismissed, so the
                // next delete on another row is not blocked.
                gridDetalle.PuedeEliminarRenglon = false;
                var mensaje = "No puede eliminar el registo, consulte con el Administrador.";
                CajaAlerta.Mostrar(mensaje, enumTipoAlerta.CuadroDialogo, enumTipoSecuenciaBotones.Aceptar, (s, a) => { gridDetalle.PuedeEliminarRenglon = true; });
                return;
            }

            // Rows that already have a receipt complement cannot be deleted, whatever
            // permiteEliminar is.
            if (ChequeActual.TieneComplemento)
            {
                gridDetalle.PuedeEliminarRenglon = false;
                var mensaje = "No puede modificar el registro, ya se generó el complemento de recepción de pagos.";
                CajaAlerta.Mostrar(mensaje, enumTipoAlerta.CuadroDialogo, enumTipoSecuenciaBotones.Aceptar, (ss, aa) => { gridDetalle.PuedeEliminarRenglon = true; });
                return;
            }
        }

        void gridDetalle_FinEdicionCelda(object sender, EventArgs e)
        {
            // The sender is an object array holding the edited control first and its column index
            // second.
            int columna = int.Parse(((object[])sender)[1].ToString());
            UIElement elem = (UIElement)((object[])sender)[0];

            switch (columna)
            {
                case 2:
                    CajaTexto txtFolio = (CajaTexto)((object[])sender)[0];
                    // Column 2 holds the folio; an empty folio re-focuses the cell and skips the
                    // invoice lookup.
                    if (string.IsNullOrEmpty(((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Text))
                    {
                        var mensaje = "Debe de indicar un Folio.";
                        CajaAlerta.Mostrar(mensaje, enumTipoAlerta.CuadroDialogo, enumTipoSecuenciaBotones.Aceptar, (s, a) => ((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Foco(0));
                        return;
                    }

                    // Document type id comes from column 0, series text from column 1 and folio
                    // from column 2; the folio text is parsed as a long.
                    BuscarDatosFactura(_corteOriginal.Empresa.Id, _corteOriginal.Sucursal.Id,
                        ((ComboText)gridDetalle.ObtenerControlColumna(0)).SelectedId,
                        ((ComboText)gridDetalle.ObtenerControlColumna(1)).Text, long.Parse(((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Text));

                    break;

                case 7:
                    // Leaving column 7 copies name, document type, series and bank from the row's
                    // controls into the cheque object; the type's Clave is parsed as an int from
                    // the combo's text.
                    ChequeActual.Nombre = ((Etiqueta)gridDetalle.ObtenerControlColumna(3)).Text;
                    ChequeActual.TipoComprobante = new TipoComprobanteVentaDTO()
                    {
                        Id = ((ComboText)gridDetalle.ObtenerControlColumna(0)).SelectedId,
                        Clave = int.Parse(((ComboText)gridDetalle.ObtenerControlColumna(0)).Text)
                    };

                    ChequeActual.Serie = new SerieFolioDocumentoDTO()
                    {
                        Id = ((ComboText)gridDetalle.ObtenerControlColumna(1)).SelectedId,
                        Serie = ((ComboText)gridDetalle.ObtenerControlColumna(1)).Text
                    };

                    ChequeActual.Banco = new Banco()
                    {
                        Id = ((ComboText)gridDetalle.ObtenerControlColumna(6)).SelectedId,
                        Nombre = ((ComboText)gridDetalle.ObtenerControlColumna(6)).SelectedItem.Nombre
                    };

                    break;
            }
        }

        void gridDetalle_InicioEdicion(object sender, EventArgs e)
        {
            ComboText cboTipoComp = (ComboText)gridDetalle.ObtenerControlColumna(0);
            ChequeCajaGeneral ChequeActual = ((ChequeCajaGeneral)gridDetalle.ItemSeleccionado);

            // Same locking rules as deletion: automatic rows need permiteEliminar and rows with a
            // complement are never editable; TerminarEdicion(false) ends the edit.
            if (ChequeActual.Automatico && !_permiteEliminar)
            {
                gridDetalle.TerminarEdicion(false);
                var mensaje = "No puede modificar el registro, consulte con el Administrador.";
                CajaAlerta.Mostrar(mensaje, enumTipoAlerta.CuadroDialogo, enumTipoSecuenciaBotones.Aceptar);
                return;
            }
            if (ChequeActual.TieneComplemento)
            {
                gridDetalle.TerminarEdicion(false);
                var mensaje = "No puede modificar el registro, ya se generó el complemento de recepción de pagos.";
                CajaAlerta.Mostrar(mensaje, enumTipoAlerta.CuadroDialogo, enumTipoSecuenciaBotones.Aceptar);
                return;
            }

            // Both paths run the same single-type check; the first path only waits 1000 ms on a
            // one-shot timer first.
            if (_esPrimeraEdicion)
            {
                Tools.TimerUnaSolaVez(1000, (s, a) => ValidarRecargarSerie(cboTipoComp));
                return;
            }
            ValidarRecargarSerie(cboTipoComp);
        }

        void gridDetalle_ElementoSeleccionadoCombo(object sender, EventArgs e)
        {
            //cambio de tipo de comprobante
            if (((ComboText)sender).NombreEntidad == "TipoComprobanteVenta")
            {
                // A new document type changes which series are valid, so the series combo is
                // reloaded for it.
                RecargarSeries(sender);
            }
        }

        void gridDetalle_FinEdicionRenglon(object sender, EventArgs e)
        {
            // With confirmation required, an unconfirmed row keeps the grid in edit mode and focus
            // moves to the check box in column 10 after the alert.
            if (_confirmar && !ChequeActual.Confirmado)
            {
                gridDetalle.CancelarEdicion = true;
                var mensaje = "Debe de confirmar el cheque.";
                CajaAlerta.Mostrar(mensaje, enumTipoAlerta.CuadroDialogo, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                {
                    gridDetalle.CancelarEdicion = false;
                    ((CajaCheck)gridDetalle.ObtenerControlColumna(10)).Foco(50);
                });
                return;
            }

            // Total is refreshed only for rows that pass the confirmation rule.
            ColocarTotales();
        }

        /// <summary>
        /// Walks the list one cheque at a time: each server reply sets TieneComplemento when the
        /// receipt count is above zero and then starts the next call. With three cheques the grid
        /// is bound only after the third reply; an empty list binds at once.
        /// </summary>
        void VerificaComplemento(ListaChequeCajaGeneral lista, int pos)
        {
            if (lista.Count > 0)
            {
                int ide = _corteOriginal.Empresa.Id;
                string serie = lista[pos].Serie.Serie;
                long folio = lista[pos].Folio;
                ServiciosVenta.ObtenerNumeroRecibos(ide, serie, folio, (ss, aa) =>
                {
                    lista[pos].TieneComplemento = ((int)ss) > 0;
                    pos++;
                    if (pos < lista.Count)
                        VerificaComplemento(lista, pos);
                    else
                    {
                        busy_cheques.IsBusy = false;
                        gridDetalle.FuenteDatos = lista;
                        // Selects the first row once data is bound, on both the populated and the
                        // empty path.
                        gridDetalle.SeleccionarRenglon(1, false, false, false, false, true, false);
                        ColocarTotales();
                    }
                });
            }
            else
            {
                busy_cheques.IsBusy = false;
                gridDetalle.FuenteDatos = lista;
                gridDetalle.SeleccionarRenglon(1, false, false, false, false, true, false);
                ColocarTotales();
            }
        }

        void ValidarRecargarSerie(ComboText cboTipoComp)
        {
            // When the document-type combo has exactly one entry it is selected automatically and
            // its series are loaded.
            if (((dynamic)cboTipoComp.ItemsSource).Count == 1)
            {
                cboTipoComp.SelectedId = ((ListaConsultaGenerica)cboTipoComp.ItemsSource)[0].Id;
                RecargarSeries(cboTipoComp);
            }
        }

        void ColocarTotales()
        {
            // Sums after a 500 ms one-shot delay and reads rows from the grid rather than the
            // snapshot; e.g. amounts 1234.5 and 100 show "Total Importe: 1,334.50".
            Tools.TimerUnaSolaVez(500, (s, a) =>
            {
                ListaChequeCajaGeneral lista = gridDetalle.ObtenerListaDatos();
                lblTotalImporte.Text = "Total Importe: " + lista.Sum(P => P.Importe).ToString("#,##0.00");
            });
        }


        void RecargarSeries(object sender)
        {
            ComboText cboSerie = (ComboText)gridDetalle.ObtenerControlColumna(1);
            // Once a single series has been found, it is selected from the combo's current items
            // without another server query.
            if (_esUntipoYSerie)
                cboSerie.SelectedId = ((ListaConsultaGenerica)cboSerie.ItemsSource)[0].Id;
            else
            {
                //ventas
                cboSerie.Recargar(string.Format("entidad.Empresa.Id = {0} and entidad.Sucursal.Id = {1} and entidad.TipoComprobante.Id = {2}",
                        _corteOriginal.Empresa.Id, _corteOriginal.Sucursal.Id, ((ComboText)sender).SelectedId), (s, a) =>
                        {
                            // Exactly one series: select it, make column 2 the first editor so
                            // editing starts at the folio, and focus it; otherwise open the series
                            // list for the user to choose.
                            if (((dynamic)cboSerie.ItemsSource).Count == 1)
                            {
                                cboSerie.SelectedId = ((ListaConsultaGenerica)cboSerie.ItemsSource)[0].Id;
                                _esUntipoYSerie = true;
                                gridDetalle.IndiceColumnaPrimerEditor = 2;
                                gridDetalle.ObtenerControlColumna(2).Foco();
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

        /// <summary>
        /// Series list kept from the last reload that returned exactly one series.
        /// </summary>
        ListaConsultaGenerica _listaSeries = null;

        void BuscarDatosFactura(int idEmp, int idSuc, int idTipoComp, string serie, long folio)
        {
            // Asks the server for the pending invoice; the success message is a pipe-separated
            // record read by position below.
            new AjaxRequest()
            {
                Uri = "Ventas/BuscarDatosFacturaPendienteCobro",
                Params = new Dictionary<string, object>
                {
                    {"idEmp",idEmp},
                    {"idSuc",idSuc},
                    {"idTipoComp",idTipoComp},
                    {"serie",serie},
                    {"folio",folio},
                },
                AjaxResponse = (s, a) =>
                {
                    ServerResult sr = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    if (sr.success)
                    {
                        var lista = sr.message.Split('|');
                        // Field 6 is compared with the cut's cashier id; a mismatch only warns and
                        // processing continues, so a later alert may appear too.
                        if (_corteOriginal.Cajero.Id != int.Parse(lista[6]))
                            CajaAlerta.Mostrar("ADVERTENCIA: La Factura se dio de alta para otro Trabajador, verifique.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (ss, aa) => { ((CajaTexto)gridDetalle.ObtenerControlColumna(5)).Foco(); });
                        // A non-empty field 4 marks the invoice cancelled; nothing is copied into
                        // the row.
                        if (!string.IsNullOrEmpty(lista[4]))//cancelada
                        {
                            CajaAlerta.Mostrar("La Factura se encuentra cancelada.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (ss, aa) => { ((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Foco(); });
                            return;
                        }

                        // Field 8 other than "1" is rejected only when credit invoices are not
                        // accepted; the folio is cleared so it must be entered again.
                        if (lista[8] != "1" && !_aceptaCreditos)//no es de contado
                        {
                            CajaAlerta.Mostrar("La Factura no es de Contado, verifique.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (ss, aa) => { ((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Text = ""; ((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Foco(); });
                            return;
                        }

                        // Field 3 feeds both the cheque date and column 4, field 5 the amount
                        // shown in column 7 and stored as Importe, and field 2 the name in column
                        // 3.
                        ChequeActual.Fecha = Convert.ToDateTime(lista[3]);
                        gridDetalle.ObtenerControlColumna(4).Text = lista[3];
                        gridDetalle.ObtenerControlColumna(7).Text = lista[5];
                        gridDetalle.ObtenerControlColumna(3).Text = lista[2];
                        ChequeActual.Importe = decimal.Parse(lista[5]);
                    }
                    else
                    {
                        // On failure the server's message is shown as is and focus returns to the
                        // folio.
                        CajaAlerta.Mostrar(sr.message, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (ss, aa) => { ((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Foco(); });
                    }
                    return;
                }
            }.Request();
        }

        void ImprimirCorteCajaFacturasPendientes()
        {
            // An unsaved cut has Id 0, and the report parameters are keyed by the cut id, so
            // printing is refused until the cut is saved.
            if (_corteOriginal.Id == 0)
            {
                CajaAlerta.Mostrar("Primero debe grabar el Corte de Caja.", enumTipoAlerta.CuadroDialogo, enumTipoSecuenciaBotones.Aceptar);
                return;
            }
            busy_cheques.IsBusy = true;
            new AjaxRequest()
            {
                Uri = "ventas/GuardarParametrosCorteCajaCheques",
                Params = new Dictionary<string, object>
                { 
                    { "idCorte", _corteOriginal.Id },
                },
                AjaxResponse = (s, a) =>
                {
                    // The report viewer opens once the server replies; the reply itself is not
                    // read.
                    busy_cheques.IsBusy = false;
                    Tools.AbrirVisualizadorReporte();
                }
            }.Request();
        }
    }
}
