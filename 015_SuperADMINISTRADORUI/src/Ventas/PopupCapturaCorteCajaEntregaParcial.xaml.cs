/*
 * Captures a cashier's partial cash deliveries in an editable grid, shows their running total, and
 * prints a two-copy ticket for a chosen row. The constructor stores the list and the ticket
 * settings and wires the events, and Loaded binds the list to the grid. Row edits and deletions
 * recompute the total through a one-shot timer. Clicking a row's image cell builds a ticket XML
 * line by line with EscribirLineaTique and hands it to the page's ImprimirTique JavaScript
 * function. On close, CerroVentana reports whether Aceptar was pressed, together with the grid's
 * current list.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using System.Linq;
using System.Windows.Browser;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupCapturaCorteCajaEntregaParcial : VelleLio.Silverlight.Controls.Popup
    {
        #region Atributos
        /// <summary>
        /// Entries given to the grid as its data source on Loaded; totals, printing and the close
        /// event all read the list back from the grid.
        /// </summary>
        private ListaCorteCajaDesgloseEntregaParcial _conteo;
        /// <summary>
        /// Chooses the ticket line width in EscribirLineaTique: 0, 1 and unknown values give 56, 2
        /// gives 40, 3 gives 38 and 4 gives 64 characters.
        /// </summary>
        private int _tipoTiquetera;
        /// <summary>
        /// Printer name passed as the first argument to ImprimirTique; when it is empty, an image
        /// click shows a warning instead of printing.
        /// </summary>
        private string _ticketera = "";
        private string _nombreEmpresa = "";
        private string _nombreCajero = "";
        /// <summary>
        /// Set only by the Aceptar button, so Cancelar or any other way of closing reports false.
        /// </summary>
        private bool _esAceptar = false;
        /// <summary>
        /// Parsed when printing as parts separated by " - ": bank, then account prefixed by "Cta",
        /// then an optional reference prefixed by "Ref:".
        /// </summary>
        private string _datosCuenta = "";
        #endregion //Atributos

        /// <summary>
        /// Raised from Closed with sender as object[] { accepted flag, grid list } and an empty
        /// EventArgs.
        /// </summary>
        public event EventHandler CerroVentana;

        #region Inicializar
        public PopupCapturaCorteCajaEntregaParcial(ListaCorteCajaDesgloseEntregaParcial conteo, string ticketera, int tipoTiquetera, string empresa, string cajero, string datosCuenta)
        {
            InitializeComponent();
            _conteo = conteo;
            _ticketera = ticketera;
            _tipoTiquetera = tipoTiquetera;
            _nombreEmpresa = empresa;
            _nombreCajero = cajero;
            _datosCuenta = datosCuenta;
            Loaded += new RoutedEventHandler(PopupCapturaCorteCajaEfectivo_Loaded);
            // The flag is set before Close so that the Closed handler already sees true.
            btnAceptar.Boton_Click += (s, a) =>
            {
                _esAceptar = true;
                Close();
            };

            gridDetalle.DespuesEliminarRegistro += (s, a) =>
            {
                // The total is recomputed after a 600 ms one-shot timer rather than inside the
                // grid event.
                Tools.TimerUnaSolaVez(600, (x, y) =>
                {
                    ColocarTotales();
                });
            };
            gridDetalle.FinEdicionRenglon += (s, a) =>
            {
                Tools.TimerUnaSolaVez(600, (x, y) =>
                {
                    ColocarTotales();
                });
            };
            gridDetalle.FinEdicionCelda += new EventHandler(gridDetalle_FinEdicionCelda);
            gridDetalle.HipervinculoColumnaClic += new EventHandler(gridDetalle_HipervinculoColumnaClic);
            btnCancelar.Boton_Click += (s, a) =>
            {
                Close();
            };
            // Closed runs for both buttons, so the result event is raised for either choice.
            Closed += new EventHandler(PopupCapturaCorteCajaEfectivo_Closed);
        }

        #endregion //Inicializar

        #region Eventos
        /// <summary>
        /// Guards against stacking several catalog windows; only the catalog's close callback
        /// clears it.
        /// </summary>
        private bool _abierto = false;

        /// <summary>
        /// Mostar catalogo de tipo de entergas parciales
        /// </summary>
        private void gridDetalle_HipervinculoColumnaClic(object sender, EventArgs e)
        {
            //Control para evitar abrir varias ventanas
            if (_abierto)
                return;
            _abierto = true;

            ServiciosCatalogoGenerico.MostrarCatalogo(typeof(TipoEntregaParcial), null, (s, a) => {
                // Clearing the flag here lets the catalog be opened again after it closes.
                _abierto = false;
            });
        }

        private void PopupCapturaCorteCajaEfectivo_Closed(object sender, EventArgs e)
        {
            // Receivers must cast sender to object[]: index 0 is the bool, index 1 the list as the
            // grid holds it.
            CerroVentana(new object[] { _esAceptar, gridDetalle.ObtenerListaDatos() }, new EventArgs());
        }

        private void PopupCapturaCorteCajaEfectivo_Loaded(object sender, RoutedEventArgs e)
        {
            // The entity types are set before FuenteDatos so the grid knows what rows and list
            // type to create.
            gridDetalle.TipoEntidadCaptura = typeof(CorteCajaDesgloseEntregaParcial);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaCorteCajaDesgloseEntregaParcial);
            gridDetalle.FuenteDatos = _conteo;
            // Selects the first row (rows here are 1-based, as in the image click handler).
            gridDetalle.SeleccionarRenglon(1, false, false, false, false, true, false);
            // Printing is wired here instead of the constructor, so image clicks are handled only
            // once the grid has its data.
            gridDetalle.ImagenCeldaClic += new EventHandler(gridDetalle_ImagenCeldaClic);
            ColocarTotales();
        }

        private void gridDetalle_FinEdicionCelda(object sender, EventArgs e)
        {
            // Column 1 holds the delivery type combo; an id of 0 or less means nothing chosen and
            // the row keeps its previous type.
            ComboText comboTipo = (ComboText)gridDetalle.ObtenerControlColumna(1);
            if (comboTipo.SelectedId > 0)
            {
                CorteCajaDesgloseEntregaParcial renglon = (CorteCajaDesgloseEntregaParcial)gridDetalle.ItemSeleccionado;
                TipoEntregaParcial tipo = new TipoEntregaParcial();
                tipo.Id = comboTipo.SelectedId;
                // The display name is read dynamically because the combo item's type is not known
                // here.
                tipo.Nombre = ((dynamic)comboTipo.SelectedItem).Nombre;
                renglon.Tipo = tipo;
            }
        }

        /// <summary>
        /// Returns one or more &lt;linea&gt; elements for the ticket, using '*' in place of quotes;
        /// the caller later turns each '*' into an apostrophe. An empty strDato yields a single
        /// empty line, used as a blank spacer.
        /// </summary>
        private string EscribirLineaTique(string strDato, bool bBold = false, string strAlign = "left", bool cortarPalabra = false, int size = 1)
        {
            int negrita = 0;
            int MAXIMO = 0;
            StringBuilder sbMaximo;
            switch (_tipoTiquetera)
            {
                case 0:
                case 1:
                    MAXIMO = 56;
                    break;

                case 2:
                    MAXIMO = 40;
                    break;

                case 3:
                    MAXIMO = 38;
                    break;

                case 4:
                    MAXIMO = 64;
                    break;

                default:
                    MAXIMO = 56;
                    break;
            }

            sbMaximo = new StringBuilder();
            if (bBold)
                negrita = 1;

            // With cortarPalabra true, or for empty text, the text goes out as one line with no
            // wrapping.
            if (!cortarPalabra && strDato != "")
            {
                // Each pass emits one line and removes it from the front of strDato until the rest
                // fits the width.
                while (strDato.Length > MAXIMO)
                {
                    string[] listaPalabras = { };
                    string cadenaTemporalEnvioTicket = string.Empty;

                    listaPalabras = strDato.Split(' ');
                    cadenaTemporalEnvioTicket = string.Empty;
                    foreach (string p in listaPalabras)
                    {
                        // The test counts a leading space even for the first word, so a line holds
                        // at most MAXIMO-1 characters. Example with MAXIMO 38 and ten 4-letter
                        // words (49 chars): seven words make 34 chars, and adding an eighth gives
                        // 39 ≥ 38, so line one is 34 chars.
                        if ((cadenaTemporalEnvioTicket + " " + p).Length >= MAXIMO)
                        {
                            //Ya no agregamos mas palabras, porque excede el limite de caracteres por renglon
                            break;
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(cadenaTemporalEnvioTicket))
                                cadenaTemporalEnvioTicket = cadenaTemporalEnvioTicket + " " + p;
                            else
                                cadenaTemporalEnvioTicket = cadenaTemporalEnvioTicket + p;
                        }
                    }

                    // When the first word alone is too long, the line is hard-cut at MAXIMO
                    // characters; for example, a 60-character word at width 56 prints as 56 and
                    // then 4 characters.
                    if (string.IsNullOrEmpty(cadenaTemporalEnvioTicket))
                        cadenaTemporalEnvioTicket = strDato.Substring(0, MAXIMO);

                    sbMaximo.Append(string.Format("<linea size=*{0}* underline=*0* align=*{1}* bold=*{2}*>{3}</linea>", size
                        , strAlign, negrita.ToString(), cadenaTemporalEnvioTicket));

                    // In the example above, this leaves " abcd abcd abcd"; the next step drops the
                    // single leading space, giving 14 characters that fit and are emitted after
                    // the loop.
                    strDato = strDato.Substring(cadenaTemporalEnvioTicket.Length, strDato.Length - cadenaTemporalEnvioTicket.Length);
                    if (!string.IsNullOrEmpty(strDato) && strDato.Substring(0, 1).Equals(" "))
                        strDato = strDato.Substring(1, strDato.Length - 1);
                }

                if (!string.IsNullOrEmpty(strDato))
                {
                    sbMaximo.Append(string.Format("<linea size=*{0}* underline=*0* align=*{1}* bold=*{2}*>{3}</linea>", size
                        , strAlign, negrita.ToString(), strDato));
                }

                return sbMaximo.ToString();
            }
            return "<linea size=*" + size.ToString() + "* underline=*0* align=*" + strAlign + "* bold=*" + negrita.ToString() + "*>" + strDato + "</linea>";
        }

        private void gridDetalle_ImagenCeldaClic(object sender, EventArgs e)
        {
            // sender is object[] { row, column } whose values are parsed from their string form.
            Int32 fila = Int32.Parse(((object[])sender)[0].ToString());
            Int32 columna = Int32.Parse(((object[])sender)[1].ToString());

            // With an empty list, the click does nothing.
            if (((ListaCorteCajaDesgloseEntregaParcial)gridDetalle.ObtenerListaDatos()).Count > 0)
            {
                if (string.IsNullOrEmpty(_ticketera))
                {
                    CajaAlerta.Mostrar("No se ha configurado una ticketera, consulte con el administrador.",
                                    enumTipoAlerta.Advertencia,
                                    enumTipoSecuenciaBotones.Unico,
                                    null,
                                    "", "_Aceptar", "_Si", "_No", "_Cancelar");
                }
                else
                {
                    StringBuilder sbTicket = new StringBuilder();
                    // The row number is 1-based; a number past the end of the list is ignored
                    // without any message.
                    if (fila <= ((ListaCorteCajaDesgloseEntregaParcial)gridDetalle.ObtenerListaDatos()).Count)
                    {
                        CorteCajaDesgloseEntregaParcial fc = ((ListaCorteCajaDesgloseEntregaParcial)gridDetalle.ObtenerListaDatos())[fila - 1];
                        gridDetalle.SeleccionarRenglon(fila, false, false, false, false, true, false);

                        // Rows with an amount of zero or less only show a warning.
                        if (fc.Importe > 0)
                        {
                            DateTime FechaActual;
                            // One timestamp is shared by both copies so they match.
                            FechaActual = DateTime.Now;
                            sbTicket.Append("<?xml version=*1.0* encoding=*utf-8* ?>");
                            sbTicket.Append("<Documentos>");

                            /// Copia para el cajero
                            sbTicket.Append("<Documento>");
                            sbTicket.Append(EscribirLineaTique(_nombreEmpresa, false, "center"));
                            sbTicket.Append(EscribirLineaTique("Cajero: " + _nombreCajero, false, "center"));
                            sbTicket.Append(EscribirLineaTique("Hora Impresión: " + FechaActual.ToString(@"dd/MM/yyyy hh:mm:ss a"), false, "center"));
                            sbTicket.Append(EscribirLineaTique("", false, "center"));
                            sbTicket.Append(EscribirLineaTique("Entrega parcial en efectivo: " + fc.Importe.ToString(@"#,##0.00"), true, "center"));
                            if (!string.IsNullOrEmpty(fc.Observaciones))
                            {
                                sbTicket.Append(EscribirLineaTique("Observaciones: " + fc.Observaciones, false, "center"));
                            }
                            // Only the cashier copy prints the type name, under the same
                            // "Observaciones:" label.
                            if (fc.Tipo != null)
                            {
                                sbTicket.Append(EscribirLineaTique("Observaciones: " + fc.Tipo.Nombre, false, "center"));
                            }
                            sbTicket.Append(EscribirLineaTique("", false, "center"));
                            sbTicket.Append(EscribirLineaTique("", false, "center"));
                            sbTicket.Append(EscribirLineaTique("_____________________", false, "center"));
                            sbTicket.Append(EscribirLineaTique("Recibe", false, "center"));
                            sbTicket.Append(EscribirLineaTique("", false, "center"));
                            sbTicket.Append(EscribirLineaTique("---Copia Cajero---", false, "center"));
                            sbTicket.Append("</Documento>");
                            /// Copia para el cajero

                            /// Copia para que las persona que hará el deposito
                            sbTicket.Append("<Documento>");
                            sbTicket.Append(EscribirLineaTique(_nombreEmpresa, false, "center"));
                            sbTicket.Append(EscribirLineaTique("Cajero: " + _nombreCajero, false, "center"));
                            sbTicket.Append(EscribirLineaTique("Hora Impresión: " + FechaActual.ToString(@"dd/MM/yyyy hh:mm:ss a"), false, "center"));
                            sbTicket.Append(EscribirLineaTique("", false, "center"));
                            sbTicket.Append(EscribirLineaTique("Entrega parcial en efectivo: " + fc.Importe.ToString(@"#,##0.00"), true, "center"));
                            if (!string.IsNullOrEmpty(fc.Observaciones))
                            {
                                sbTicket.Append(EscribirLineaTique("Observaciones: " + fc.Observaciones, false, "center"));
                            }

                            // Example: "Bank - Cta 123 - Ref: 9" gives bank "Bank", account " 123"
                            // and reference " 9". The value needs at least one " - ", and a
                            // leading space stays because Trim runs before Replace.
                            if (!string.IsNullOrEmpty(_datosCuenta))
                            {
                                sbTicket.Append(EscribirLineaTique("", false, "center"));
                                var datosCuentas = _datosCuenta.Split(new string[] { " - " }, StringSplitOptions.None);
                                var banco = datosCuentas[0].Trim();
                                var cuenta = datosCuentas[1].Trim().Replace("Cta", "");
                                var referencia = "";
                                if (datosCuentas.Length == 3)
                                    referencia = datosCuentas[2].Trim().Replace("Ref:", "");

                                sbTicket.Append(EscribirLineaTique("Datos para depósito", true, "left"));
                                sbTicket.Append(EscribirLineaTique("Banco: " + banco, false, "left"));
                                sbTicket.Append(EscribirLineaTique("Cuenta: " + cuenta, false, "left"));
                                sbTicket.Append(EscribirLineaTique("Referencia: " + referencia, false, "left"));
                            }

                            sbTicket.Append(EscribirLineaTique("", false, "center"));
                            sbTicket.Append(EscribirLineaTique("---Copia persona efectúa depósito---", false, "center"));
                            sbTicket.Append("</Documento>");
                            sbTicket.Append("</Documentos>");


                            var stringSBTicket = sbTicket.ToString();
                            // '*' is replaced first, turning the placeholder quotes into
                            // apostrophes, and any '*' in the data becomes one too. '&' is then
                            // escaped for XML, and line breaks become spaces so the JavaScript
                            // string literal stays on one line.
                            stringSBTicket = stringSBTicket.Replace('*', '\'').Replace("&", "&amp;").Replace("\n", " ").Replace("\r", " ");
                            // Double quotes become "@@comilla" so they cannot end the JavaScript
                            // string argument; the third argument is always empty.
                            HtmlPage.Window.Eval(string.Format("ImprimirTique(\"{0}\",\"{1}\",\"{2}\")", _ticketera,
                                stringSBTicket.Replace("\"", "@@comilla"),
                                ""));
                        }
                        else
                        {
                            CajaAlerta.Mostrar("El importe es CERO no se imprimirá el comprobante",
                                              enumTipoAlerta.Advertencia,
                                              enumTipoSecuenciaBotones.Unico,
                                              null,
                                              "", "_Aceptar", "_Si", "_No", "_Cancelar");
                        }
                    }
                }
            }
        }
        private void ColocarTotales()
        {
            // Sums Importe over the grid's current list; for example, 1000 and 234.5 show as
            // "Total importe: 1,234.50" under a culture using comma groups and a point decimal.
            lblTotalImporte.Text = string.Format("Total importe: {0}", ((ListaCorteCajaDesgloseEntregaParcial)gridDetalle.ObtenerListaDatos()).Sum(P => P.Importe).ToString("#,##0.00"));
        }
        #endregion //Eventos
    }
}
