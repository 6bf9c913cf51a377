/*
 * Lets the user capture, in a grid, the PPD invoice payments of a cash cut (CorteCajaGeneral), and
 * checks each typed invoice with the server before the row can be used. The constructor clones the
 * incoming cut into _corteOriginal through a JSON round trip, and the grid is fed the incoming
 * cut's own list. Grid events drive the flow. Choosing a receipt type reloads the series combo,
 * leaving the folio cell calls BuscarDatosFactura, and rows that already have a payment complement
 * cannot be edited or deleted. Aceptar copies the grid rows into the clone and rejects duplicates,
 * and every close raises CerroVentana with the accept flag and the clone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;

using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupCorteCajaEfectivosPPD : Popup
    {

        /// <summary>
        /// Separate copy of the cut passed to the constructor, and the object handed back through
        /// CerroVentana; its PPD list is replaced with the grid rows only when Aceptar is pressed.
        /// </summary>
        CorteCajaGeneral _corteOriginal;
        /// <summary>
        /// _esAceptar tells the listener whether the window closed through Aceptar. _esUntipoYSerie
        /// turns true once a series lookup returns exactly one series, and from then on
        /// RecargarSeries stops querying the server.
        /// </summary>
        bool _esAceptar, _esUntipoYSerie;
        ListaConsultaGenerica _listaSeries;

        /// <summary>
        /// Raised from Closed on every close, including Cancelar, with an object[] sender holding
        /// {accept flag, cloned cut} and an empty EventArgs.
        /// </summary>
        public event EventHandler CerroVentana;

        /// <summary>
        /// Row currently selected in the grid; FinEdicionCelda writes the chosen type and series
        /// into it.
        /// </summary>
        public CorteCajaEfectivoPPD EfectivoActual { get { return (CorteCajaEfectivoPPD)gridDetalle.ItemSeleccionado; } }

        public PopupCorteCajaEfectivosPPD(CorteCajaGeneral corte)
        {
            InitializeComponent();

            gridDetalle.TipoEntidadCaptura = typeof(CorteCajaEfectivoPPD);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaCorteCajaEfectivoPPD);

            gridDetalle.FinEdicionCelda += gridDetalle_FinEdicionCelda;
            gridDetalle.CeldaLostFocus += gridDetalle_CeldaLostFocus;
            gridDetalle.InicioEdicion += gridDetalle_InicioEdicion;
            gridDetalle.AntesEliminarRegistro += gridDetalle_AntesEliminarRegistro;
            gridDetalle.ElementoSeleccionadoCombo += gridDetalle_ElementoSeleccionadoCombo;

            // Serializing and then deserializing produces a distinct CorteCajaGeneral, so the grid
            // works on corte's list while the copy is what the listener receives.
            _corteOriginal = (CorteCajaGeneral)JsonManager.ConvertJsonToObject(typeof(CorteCajaGeneral),
                                                JsonManager.ConvertObjectToJSON(corte));

            // Gives the grid a non-null list even when the cut has no PPD rows yet.
            corte.CorteCajaEfectivoPPD = corte.CorteCajaEfectivoPPD == null ? new ListaCorteCajaEfectivoPPD() :
                                         corte.CorteCajaEfectivoPPD;

            // The listener tells Aceptar from Cancelar only by the first element of the sender
            // array.
            Closed += (s, a) => { CerroVentana(new object[] { _esAceptar, _corteOriginal }, new EventArgs()); };

            btnAceptar.Boton_Click += btnAceptar_Boton_Click;

            // The grid's data source is assigned inside the callback given to
            // Tools.TimerUnaSolaVez with 1000, not directly in the constructor.
            Tools.TimerUnaSolaVez(1000, delegate
            {
                gridDetalle.FuenteDatos = corte.CorteCajaEfectivoPPD;
            });

            // Cancelar leaves _corteOriginal as cloned, so the listener gets the cut without the
            // grid rows.
            btnCancelar.Boton_Click += delegate { _esAceptar = false; Close(); };
        }

        /// <summary>
        /// The grid passes sender as object[] {editor control, column index}; only column 2, the
        /// folio box, is handled here.
        /// </summary>
        void gridDetalle_CeldaLostFocus(object sender, EventArgs e)
        {
            int idx;
            long folio;

            idx = int.Parse(((object[])sender)[1].ToString());

            if (idx == 2)
            {
                _ = (CajaTexto)((object[])sender)[0];

                // An empty folio shows an alert and puts focus back on the folio box once it is
                // dismissed, without querying the server.
                if (string.IsNullOrEmpty(((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Text))
                {
                    CajaAlerta.Mostrar("Debe de indicar un Folio.", enumTipoAlerta.Informacion,
                                       enumTipoSecuenciaBotones.slAceptar, delegate {
                                           ((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Foco(50);
                                       });
                    return;
                }
              
                folio = long.Parse(((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Text);

                // A positive folio starts the lookup with the type id from column 0 and the series
                // text from column 1; zero or a negative value clears the box instead, e.g. typing
                // "0" leaves it empty.
                if(folio > 0)
                {
                    BuscarDatosFactura(_corteOriginal.Empresa.Id, _corteOriginal.Sucursal.Id,
                                       ((ComboText)gridDetalle.ObtenerControlColumna(0)).SelectedId,
                                       ((ComboText)gridDetalle.ObtenerControlColumna(1)).Text, folio);
                }
                else ((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Text = "";
            }
           
        }

        /// <summary>
        /// Deletion veto: rows with a complement set PuedeEliminarRenglon to false, and it is set
        /// back to true when the alert is dismissed so other rows can still be deleted.
        /// </summary>
        void gridDetalle_AntesEliminarRegistro(object sender, EventArgs e)
        {            
            CorteCajaEfectivoPPD entidad;

            entidad = (CorteCajaEfectivoPPD)gridDetalle.ItemSeleccionado;

            if(entidad.TieneComplemento)
            {
                gridDetalle.PuedeEliminarRenglon = false;
                CajaAlerta.Mostrar("No puede modificar el registro, ya se generó el complemento de recepción de pagos.", enumTipoAlerta.Informacion,
                                   enumTipoSecuenciaBotones.slAceptar, delegate {
                                       gridDetalle.PuedeEliminarRenglon = true;
                                   });
            }
            
        }

        /// <summary>
        /// Editing a row that already has a complement is cancelled through TerminarEdicion(false);
        /// any other row starts editing in the type combo.
        /// </summary>
        void gridDetalle_InicioEdicion(object sender, EventArgs e)
        {
            CorteCajaEfectivoPPD entidad;

            entidad = (CorteCajaEfectivoPPD)gridDetalle.ItemSeleccionado;

            if (entidad.TieneComplemento)
            {
                gridDetalle.TerminarEdicion(false);
                CajaAlerta.Mostrar("No puede modificar el registro, ya se generó el complemento de recepción de pagos.", enumTipoAlerta.Informacion,
                                   enumTipoSecuenciaBotones.slAceptar, null);
            }
            else ((ComboText)gridDetalle.ObtenerControlColumna(0)).Foco(50);
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // The clone receives the grid rows before validation, so it already holds them even if
            // a duplicate makes the method return early.
            _corteOriginal.CorteCajaEfectivoPPD = gridDetalle.ObtenerListaDatos();

            //validamos capturas duplicadas
            foreach (CorteCajaEfectivoPPD P in _corteOriginal.CorteCajaEfectivoPPD)
            {
                // Rows with folio 0 are skipped. A folio counts as duplicated only with an equal
                // Importe: two rows 150/500 give Count 2 and block closing, while 150/500 and
                // 150/300 pass.
                if(P.Folio > 0)
                {
                    if (_corteOriginal.CorteCajaEfectivoPPD.Where(P1 => P1.Folio == P.Folio && P1.Importe == P.Importe).Count() > 1)
                    {
                        CajaAlerta.Mostrar("La factura " + P.Serie.Serie + P.Folio + " esta mas de una vez capturada con el mismo importe, verifique.", enumTipoAlerta.Alerta,
                                           enumTipoSecuenciaBotones.slAceptar, null);
                        return;
                    }
                }
                
            }

            _esAceptar = true;
            Close();
        }

        /// <summary>
        /// When column 3 finishes editing, the row's TipoComprobante and Serie are rebuilt from the
        /// two combos; Clave is the type combo's displayed text parsed as an int.
        /// </summary>
        void gridDetalle_FinEdicionCelda(object sender, EventArgs e)
        {
            int idx;

            idx = int.Parse(((object[])sender)[1].ToString());

            if(idx == 3)
            {
                EfectivoActual.TipoComprobante = new TipoComprobanteVentaDTO
                {
                    Id = ((ComboText)gridDetalle.ObtenerControlColumna(0)).SelectedId,
                    Clave = int.Parse(((ComboText)gridDetalle.ObtenerControlColumna(0)).Text)
                };

                EfectivoActual.Serie = new SerieFolioDocumentoDTO
                {
                    Id = ((ComboText)gridDetalle.ObtenerControlColumna(1)).SelectedId,
                    Serie = ((ComboText)gridDetalle.ObtenerControlColumna(1)).Text
                };
            }
            
        }

        void gridDetalle_ElementoSeleccionadoCombo(object sender, EventArgs e)
        {
            // Only the combo whose NombreEntidad is "TipoComprobanteVenta" triggers a reload, so
            // picking a series does nothing here.
            if(((ComboText)sender).NombreEntidad == "TipoComprobanteVenta")
            {
                RecargarSeries(sender);
            }
        }

        void RecargarSeries(object sender)
        {
            ComboText cboSerie = (ComboText)gridDetalle.ObtenerControlColumna(1);

            // Once a single series has been found, later type changes just reselect the first item
            // of the list already loaded, with no new query.
            if (_esUntipoYSerie)
            {
                cboSerie.SelectedId = ((ListaConsultaGenerica)cboSerie.ItemsSource)[0].Id;
            }
            else
            {
                // The filter string is built from the cut's company and branch and the selected
                // type id, and the callback runs when the reload has finished.
                cboSerie.Recargar(
                        "entidad.Empresa.Id = " + _corteOriginal.Empresa.Id + " and entidad.Sucursal.Id = " + _corteOriginal.Sucursal.Id +
                        " and entidad.TipoComprobante.Id = " + ((ComboText)sender).SelectedId,
                        delegate
                        {
                            // With exactly one series, it is selected automatically and the flag
                            // is set. The folio column becomes the first editor, so later rows
                            // skip the combos, and focus goes to the folio. Otherwise the series
                            // list is opened for the user.
                            if (((ListaConsultaGenerica)cboSerie.ItemsSource).Count == 1)
                            {
                                cboSerie.SelectedId = ((ListaConsultaGenerica)cboSerie.ItemsSource)[0].Id;
                                _esUntipoYSerie = true;
                                gridDetalle.IndiceColumnaPrimerEditor = 2;
                                ((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Foco();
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
        /// Columns 0 to 3 are always enabled or disabled together.
        /// </summary>
        void HabilitarRegistro(bool habilita)
        {
            gridDetalle.ObtenerControlColumna(0).IsEnabled = habilita;
            gridDetalle.ObtenerControlColumna(1).IsEnabled = habilita;
            gridDetalle.ObtenerControlColumna(2).IsEnabled = habilita;
            gridDetalle.ObtenerControlColumna(3).IsEnabled = habilita;
        }

        void BuscarDatosFactura(int idEmp, int idSuc, int idTipoComp, string serie, long folio)
        {
            // The row is locked while the request is pending and unlocked first thing in the
            // response, whatever the result.
            HabilitarRegistro(false);

            new AjaxRequest
            {
                Uri = "Ventas/BuscarDatosFacturaPendienteCobro",
                Params = new Dictionary<string, object>
                    {
                        {"idEmp", idEmp},
                        {"idSuc", idSuc},
                        {"idTipoComp", idTipoComp},
                        {"serie", serie},
                        {"folio", folio}
                    },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    ServerResult mensaje;
                    string[] datos;

                    HabilitarRegistro(true);

                    mensaje = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult),
                                            a.Result);

                    // On failure the server's message is shown and the folio keeps its text, with
                    // focus returned to it.
                    if (mensaje.success)
                    {
                        // The message is split on '|' and positions 4 to 8 are read. The checks
                        // run in order, and the first one that fails shows its alert and clears
                        // the folio. Only when all pass is field 5 written into column 3, which
                        // then gets focus.
                        datos = mensaje.message.Split('|');

                        // Field 6 is compared with the cut's cashier id; a different value rejects
                        // the invoice before the other checks.
                        if(_corteOriginal.Cajero.Id != int.Parse(datos[6]))
                        {
                            CajaAlerta.Mostrar("ADVERTENCIA: La Factura se dio de alta para otro Trabajador, verifique.", enumTipoAlerta.Alerta, 
                                               enumTipoSecuenciaBotones.slAceptar,
                                               delegate
                                               {
                                                   ((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Text = "";
                                                   ((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Foco(50);
                                               });
                        }
                        else if(!string.IsNullOrEmpty(datos[4])) //esta cancelada
                        {
                            CajaAlerta.Mostrar("La Factura se encuentra cancelada.", enumTipoAlerta.Alerta,
                                               enumTipoSecuenciaBotones.slAceptar,
                                               delegate
                                               {
                                                   ((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Text = "";
                                                   ((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Foco(50);
                                               });
                        }
                        else if(datos[7] == "1")
                        {
                            // Field 7 equal to "1" rejects the invoice with this message.
                            CajaAlerta.Mostrar("La Factura no es de Pago en Parcialidades o Diferido (PPD).", enumTipoAlerta.Alerta,
                                               enumTipoSecuenciaBotones.slAceptar,
                                               delegate
                                               {
                                                   ((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Text = "";
                                                   ((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Foco(50);
                                               });
                        }
                        else if (datos[8] == "2")
                        {
                            // Field 8 equal to "2" rejects the invoice with this message.
                            CajaAlerta.Mostrar("La Factura no es de Contado.", enumTipoAlerta.Alerta,
                                               enumTipoSecuenciaBotones.slAceptar,
                                               delegate
                                               {
                                                   ((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Text = "";
                                                   ((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Foco(50);
                                               });
                        }
                        else
                        {
                            ((CajaTexto)gridDetalle.ObtenerControlColumna(3)).Foco(50);
                            ((CajaTexto)gridDetalle.ObtenerControlColumna(3)).Text = datos[5];   
                        }
                    }
                    else CajaAlerta.Mostrar(mensaje.message, enumTipoAlerta.Alerta,
                                            enumTipoSecuenciaBotones.slAceptar,
                                            delegate
                                            {
                                                ((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Foco(50);
                                            });
                }
            }.Request();

                    
        }

    }
}
