/*
 * Builds and fills the grid's inline editor row and exports the grid's rows to a spreadsheet file.
 * CrearRenglonEditor creates one input control per column in Columnas, links the focusable ones
 * into a forward and backward chain, and marks the first and last of them. AsignarValoresEditor
 * then copies a row's property values into those controls by position, and LimpiarRenglonEditor
 * empties them again. Both depend on the editor panel holding one child per column in the same
 * order as Columnas. Exportar walks the same columns over FuenteDatos, or over a list passed in,
 * to write a Lite.ExcelLibrary workbook that the user saves through a file dialog.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using Lite.ExcelLibrary.SpreadSheet;
using System.Windows.Threading;
using System.Windows.Browser;


namespace SuperADMINISTRADOR.UI.Catalagos.ControlesTemp
{
    public partial class ctrlGrid : UserControl
    {
        #region "Evento FuenteDatos Dependency Property"



        /// <summary>
        /// Registers FuenteDatos as an IEnumerable dependency property with a null default. Any
        /// change runs FuenteDatos_PropertyChangedCallback, and Exportar reads the current value as
        /// its default set of rows.
        /// </summary>
        public static readonly DependencyProperty _fuenteDatos = DependencyProperty.Register("FuenteDatos",
        typeof(IEnumerable), typeof(ctrlGrid),
        new PropertyMetadata(null, FuenteDatos_PropertyChangedCallback));



        #endregion

        /// <summary>
        /// Builds a new vertical gradient each time it is called, so every caller gets its own
        /// brush. The start point is at the bottom and the end point at the top, so the stop with
        /// offset 1 is the colour at the top edge and the stop with offset 0 is the colour at the
        /// bottom edge.
        /// </summary>
        public LinearGradientBrush ObtenerColorFondoEditor()
        {
            LinearGradientBrush grd = new LinearGradientBrush();
            grd.StartPoint = new Point(0, 1);
            grd.EndPoint = new Point(0, 0);
            grd.GradientStops = new GradientStopCollection();
            GradientStop gs1 = new GradientStop();
            GradientStop gs2 = new GradientStop();
            gs1.Color = Tools.ObtenerColorPorHexa("#EEEEEE");
            gs1.Offset = 1;
            gs2.Color = Tools.ObtenerColorPorHexa("#DCD9D9");
            gs2.Offset = 0;
            grd.GradientStops.Add(gs1);
            grd.GradientStops.Add(gs2);
            return grd;
        }

        /// <summary>
        /// Builds the editor panel only once, on the first call where _editor is still null and
        /// EsEditor is true. The first and last control flags are set again on every call.
        /// </summary>
        private void CrearRenglonEditor()
        {

            // Holds the last focusable control added so far. Each new control receives it as
            // ControlAnterior, and it receives the new control as its ControlSiguiente.
            UIElement uieAnterior = null;


            if (_editor == null && EsEditor)
            {
                _editor = new StackPanel();
                _editor.Background = ObtenerColorFondoEditor();
                this._editor.Orientation = System.Windows.Controls.Orientation.Horizontal;

                if (Columnas != null)
                {
                    // i is the column's position in Columnas. Level editors receive it as
                    // NumeroEditorGrid, so it has to advance for every column, labels included.
                    int i = 0;
                    foreach (var c in Columnas)
                    {
                        // Only Label columns clear this flag, so labels are kept out of the focus
                        // chain.
                        bool esControlUtil = true;
                        switch (c.TipoEditor)
                        {
                            case enumTipoEditor.Nivel:
                                ctrlNivel _ctrlNivel = new ctrlNivel()
                                {
                                    TipoNivel = c.TipoNivel,
                                    TipoNivelCargar = c.TipoControl,
                                    Width = c.Width,
                                    Filtro = c.FiltroHqlControlNivel,
                                    NumeroEditorGrid = i,
                                    GridPadre = this,
                                    AutoCargar = c.AutoCargarCombo
                                };
                                // When focus leaves the last level of the level control, the cell
                                // edit finishes with the level control as the sender.
                                _ctrlNivel.PerdioFocoUltimoNivel += new EventHandler((object sss, EventArgs aaa) =>
                                {
                                    FinalizarEdicionCelda(_ctrlNivel, new EventArgs());
                                });
                                _ctrlNivel.OnControlAtras += new EventHandler(EscapeControl);
                                _ctrlNivel.GotFocus += new RoutedEventHandler(edtr_GotFocus);
                                this._editor.Children.Add(_ctrlNivel);
                                break;
                            case enumTipoEditor.Texto:
                            case enumTipoEditor.Numero:

                                // Text and Numero editors share one text box, and TipoDato decides
                                // how the box treats what is typed in.
                                CajaTexto _catTexto = new CajaTexto()
                                {
                                    TextoAyuda = c.TextoAyuda,
                                    MostrarCero = false,
                                    TextoObligatorio = c.TextoObligatorio,
                                    EsObligatorio = c.EsObligatorio,
                                    ControlAnterior = (Control)uieAnterior,
                                    MensajeFoco = c.MensajeFoco,
                                    EsPrimerControl = false,
                                    Longitud = c.Longitud,
                                    IdEmpresa = c.IdEmpresa,
                                    IdSucursal = c.IdSucursal,
                                    NumeroCeros = c.NumeroCeros,
                                    NombreEntidad = c.NombreEntidad,
                                    TipoDato = c.TipoDato,
                                    Width = c.Width,
                                    WidthEtiqueta = 0,
                                };
                                // A column that names an entity turns the text box into a
                                // catalogue lookup. The catalogue loads here with the column's
                                // filter, and a selection from the list is forwarded to kbw if a
                                // handler is attached.
                                if (!string.IsNullOrEmpty(c.NombreEntidad))
                                {
                                    _catTexto.FiltroCatalogo = c.Filtro;
                                    _catTexto.CargarCatalogo();
                                    _catTexto.ColumnaGrid = c;
                                    _catTexto.CajaTexto_SeleccionListaCatalogo += new EventHandler((object s, EventArgs a) =>
                                    {
                                        if (kbw != null)
                                        {
                                            // The sender arrives as an object array: element 0 is
                                            // the text box and element 1 is the chosen value. kbw
                                            // receives a new array holding the column taken from
                                            // that text box and the value as a string.
                                            kbw(new object[] { ((CajaTexto)((object[])s)[0]).ColumnaGrid, ((object[])s)[1].ToString() }, new EventArgs());
                                        }
                                    });
                                }
                                // Columns mapped to "clave", in any letter case, do not accept a
                                // zero value.
                                if (c.PropiedadMapeo.ToLower() == "clave")
                                {
                                    _catTexto.AceptaNegativos = false;
                                    _catTexto.AceptaValorCero = false;
                                }
                                _catTexto.AceptaNegativos = c.AceptaNegativos;
                                // Numeric columns are right-aligned so the digits line up.
                                if (c.TipoDato.Equals(enumTipoDato.Numero))
                                {
                                    _catTexto.TextAligment = TextAlignment.Right;
                                }
                                _catTexto.LostFocus += new RoutedEventHandler(edtr_LostFocus);
                                _catTexto.GotFocus += new RoutedEventHandler(edtr_GotFocus);
                                _catTexto.OnControlAdelante += new EventHandler(FinalizarEdicionCelda);
                                _catTexto.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(EditoresKeyDown);
                                _catTexto.OnControlAtras += new EventHandler(EscapeControl);
                                // A capture format replaces the column's Longitud with 100, so the
                                // formatted text is not cut off by a shorter length limit.
                                if (!string.IsNullOrEmpty(c.FormatoCaptura))
                                {
                                    _catTexto.FormatoCaptura = c.FormatoCaptura;
                                    _catTexto.Longitud = 100;
                                }                                
                                this._editor.Children.Add(_catTexto);
                                break;
                            case enumTipoEditor.Check:
                                CajaCheck _catCheck = new CajaCheck()
                                {
                                    TextoAyuda = c.TextoAyuda,
                                    ControlAnterior = (Control)uieAnterior,
                                    Etiqueta = "",
                                    Separador = "",
                                    Width = c.Width,
                                    WidthEtiqueta = 0,
                                    Posicion = enumEtiquetaCheck.Izquieda,
                                    HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
                                    HorizontalContentAlignment = System.Windows.HorizontalAlignment.Center
                                };

                                _catCheck.GotFocus += new RoutedEventHandler(edtr_GotFocus);
                                _catCheck.OnControlAdelante += new EventHandler(FinalizarEdicionCelda);
                                _catCheck.OnControlAtras += new EventHandler(EscapeControl);
                                this._editor.Children.Add(_catCheck);
                                break;
                            case enumTipoEditor.Combo:
                                // A Longitud of 0 on the column is replaced by 100 for combos.
                                ComboText _cbo = new ComboText()
                                {
                                    UsarF9Recargar = c.UsarF9Recargar,
                                    TextoAyuda = c.TextoAyuda,
                                    AutoCargar = c.AutoCargarCombo,
                                    NumeroDigitoClave = c.NumeroDigitosClave,
                                    PropiedadesExtras = c.PropiedadesExtras,
                                    WidthLista = c.WidthLista,
                                    FiltroHQL = c.Filtro,
                                    DesplegarLista = c.DesplegarLista,
                                    TextoObligatorio = c.TextoObligatorio,
                                    EsObligatorio = c.EsObligatorio,
                                    ControlAnterior = (Control)uieAnterior,
                                    MensajeFoco = c.MensajeFoco,
                                    EsPrimerControl = false,
                                    NombreEntidad = c.Entidad,
                                    Longitud = c.Longitud.Equals(0) ? 100 : c.Longitud,
                                    TipoDato = c.TipoDato,
                                    Width = c.Width,
                                    WidthEtiqueta = 0,
                                    WidthEtiquetaDerecha = 0,
                                };
                                if (!string.IsNullOrEmpty(c.CampoMostrarLista))
                                {
                                    _cbo.CampoMostrarLista = c.CampoMostrarLista;
                                }
                                if (!string.IsNullOrEmpty(c.CamporMostrarPropiedad))
                                {
                                    _cbo.CampoMostrarPropiedad = c.CamporMostrarPropiedad;
                                }
                                // This runs after the display fields are set from the column. A
                                // column with fixed ValoresCombo therefore ends up showing
                                // "Nombre", whatever CampoMostrarLista or CamporMostrarPropiedad
                                // say.
                                AsignarValoresCombo(c, _cbo);
                                _cbo.GotFocus += new RoutedEventHandler(edtr_GotFocus);
                                _cbo.OnControlAdelante += new EventHandler(FinalizarEdicionCelda);
                                _cbo.ComboText_KeyDown += new EventHandler<KeyEventArgs>(EditoresKeyDown);
                                _cbo.ElementoSeleccionado += new EventHandler(cbo_ElementoSeleccionado);
                                _cbo.OnControlAtras += new EventHandler(EscapeControl);
                                this._editor.Children.Add(_cbo);                                

                                break;

                            case enumTipoEditor.Fecha:
                                ctrlFecha _catFec = new ctrlFecha()
                                {
                                    TextoAyuda = c.TextoAyuda,
                                    TextoObligatorio = c.TextoObligatorio,
                                    EsObligatorio = c.EsObligatorio,
                                    ControlAnterior = (Control)uieAnterior,
                                    WidthEtiqueta = 0,
                                    MensajeFoco = c.MensajeFoco,
                                    EsPrimerControl = false,
                                    Width = c.Width
                                };                                
                                _catFec.GotFocus += new RoutedEventHandler(edtr_GotFocus);
                                _catFec.OnControlAdelante += new EventHandler(FinalizarEdicionCelda);
                                _catFec.ctrlFecha_KeyDown += new EventHandler<KeyEventArgs>(EditoresKeyDown);
                                _catFec.OnControlAtras += new EventHandler(EscapeControl);
                                this._editor.Children.Add(_catFec);
                                break;
                            // Labels are read-only cells in the row. Their text is filled later by
                            // AsignarValoresEditor.
                            case enumTipoEditor.Label:
                                esControlUtil = false;
                                UIElementCollection uiec = this._editor.Children;
                                Etiqueta _etiqueta = new Etiqueta();
                                _etiqueta.Text = "";
                                _etiqueta.TextAlignment = c.Alineacion;
                                _etiqueta.Width = c.Width;
                                _etiqueta.TextWrapping = TextWrapping.NoWrap;
                                uiec.Add(_etiqueta);
                                break;
                        }
                        if (esControlUtil)
                        {
                            // ControlSiguiente is set through reflection, so every editor type
                            // that joins the chain must expose a public property with that name.
                            if (uieAnterior != null)
                            {
                                uieAnterior.GetType().GetProperty("ControlSiguiente").SetValue(uieAnterior, this._editor.Children[this._editor.Children.Count - 1], null);
                            }
                            uieAnterior = this._editor.Children[this._editor.Children.Count - 1];
                        }
                        i++;
                    }
                }

                // The panel is put into grdBase for a moment, focus moves to the grid, and the
                // panel is removed again. This leaves the built panel without a parent, so it can
                // be placed in another container later.
                grdBase.Children.Add(this._editor);
                this.Focus();
                grdBase.Children.Remove(_editor);
            }
            AsignarPrimerControl();
            AsignarUltimoControl();

        }

        /// <summary>
        /// Fills a combo from a fixed list written as "A|B|C". This gives three items with Id 1, 2
        /// and 3, Clave "1", "2" and "3", and Nombre A, B and C. An empty or null ValoresCombo
        /// leaves the combo as it was.
        /// </summary>
        private static void AsignarValoresCombo(ColumnaGrid col,ComboText cbo)
        {
            if (!string.IsNullOrEmpty(col.ValoresCombo))
            {
                ListaConsultaGenerica liscg = new ListaConsultaGenerica();
                var vals = (col.ValoresCombo.Split('|'));
                int i = 1;
                foreach (var s in vals)
                {
                    var c = new VelleLio.Silverlight.Controls.Core.ConsultaGenerica()
                    {
                        Id = i,
                        Clave = i.ToString(),
                        Nombre = s
                    };
                    liscg.Add(c);
                    i++;
                }
                // With a fixed list, the length limit is forced to 100 and both the list and the
                // selected value show the Nombre field.
                cbo.Longitud = 100;
                cbo.CampoMostrarPropiedad = "Nombre";
                cbo.CampoMostrarLista = "Nombre";
                cbo.ItemsSource = liscg;                
            }
        }

        /// <summary>
        /// Scans from the end of the panel and flags the last child that is not an Etiqueta. Labels
        /// can sit at the end of the row, but they never end the chain.
        /// </summary>
        private void AsignarUltimoControl()
        {
            if (EsEditor)
            {
                for (int i = this._editor.Children.Count - 1; i >= 0; i--)
                {
                    UIElement uie = this._editor.Children[i];
                    if (!uie.GetType().Equals(typeof(Etiqueta)))
                    {
                        // Uses reflection, so each non-label editor type needs a public property
                        // named EsUltimoControlEditor.
                        uie.GetType().GetProperty("EsUltimoControlEditor").SetValue(uie, true, null);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Flags the first child that is not an Etiqueta as the first editor, mirroring
        /// AsignarUltimoControl. It needs a public property named EsPrimerControlEditor on each
        /// non-label editor type.
        /// </summary>
        private void AsignarPrimerControl()
        {
            if (EsEditor)
            {
                foreach (var uie in this._editor.Children)
                {
                    if (!uie.GetType().Equals(typeof(Etiqueta)))
                    {
                        uie.GetType().GetProperty("EsPrimerControlEditor").SetValue(uie, true, null);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Resets every control in the editor row. Check boxes are unchecked, and every other
        /// child, labels included, gets an empty Text. Combos also go back to SelectedId 0, and
        /// level controls clear all their combos starting from level 0.
        /// </summary>
        public void LimpiarRenglonEditor()
        {
            foreach (var uie in this._editor.Children)
            {
                if (!uie.GetType().Equals(typeof(CajaCheck)))
                {
                    if (uie.GetType().Equals(typeof(ComboText)))
                    {
                        uie.GetType().GetProperty("SelectedId").SetValue(uie, 0, null);
                    }
                    if (uie.GetType().Equals(typeof(ctrlNivel)))
                    {
                        ((ctrlNivel)uie).LimpiarCombosDesdeNivel(0, true);
                    }
                    Tools.SetearValorPropiedad("Text", uie, "");
                }
                else
                {
                    uie.GetType().GetProperty("IsChecked").SetValue(uie, false, null);
                }
            }
        }

        /// <summary>
        /// Copies values from the item passed in into the editor controls, or from ItemSeleccionado
        /// when no item is given. When both are null, the controls keep what they already show.
        /// </summary>
        public void AsignarValoresEditor(object item = null)
        {
            Object ItemSelEdicion = null;
            if (item != null)
            {
                ItemSelEdicion = item;
            }
            else
            {
                ItemSelEdicion = ItemSeleccionado;
            }
            if (ItemSelEdicion != null)
            {
                int i = 0;
                // Children are matched to columns by position, so child i shows
                // Columnas[i].PropiedadMapeo. This holds only while the panel has exactly one
                // child per column, in the same order.
                foreach (var uie in (this._editor.Children))
                {
                    var valor = VelleLio.Silverlight.Base.Tools.ObtenerValorPropiedad(this.Columnas[i].PropiedadMapeo, ItemSelEdicion);

                    // Decimals lose trailing zeros through the "0.######" format: 12.500 becomes
                    // "12.5" and 3.0 becomes "3". At most six decimal places are kept.
                    if ((valor != null) && (valor.GetType().Equals(typeof(decimal))))
                    {
                        valor = ((decimal)valor).ToString("0.######");
                    }

                    if (uie.GetType().Equals(typeof(ComboText)))
                    {
                        // A combo receives the value parsed as an int id. A null or empty value
                        // leaves its selection unchanged.
                        if ((valor != null) && (!string.IsNullOrEmpty(valor.ToString())))
                        {
                            ((ComboText)(uie)).SelectedId = int.Parse(valor.ToString());
                        }
                    }
                    else
                    {
                        // A date field is blanked when the value's text equals the default-date
                        // string it is compared with. The text is also saved as ValorAnterior.
                        if (uie.GetType().Equals(typeof(ctrlFecha)))
                        {
                            if (valor != null)
                            {
                                ((ctrlFecha)(uie)).Text = ((valor.ToString().Equals("01/01/0001 12:00:00 a.m.")) ? "" : valor.ToString());
                                ((ctrlFecha)(uie)).ValorAnterior = ((ctrlFecha)(uie)).Text;
                                {
                                    // The text is read as day/month/year separated by '/', so the
                                    // three parts in "dd/MM/yyyy" order become the year, month and
                                    // day arguments. Empty text sets Fecha to null.
                                    if (!string.IsNullOrEmpty(((ctrlFecha)(uie)).Text))
                                    {
                                        var fecha = ((ctrlFecha)(uie)).Text.Split('/');
                                        ((ctrlFecha)(uie)).Fecha = new DateTime(int.Parse(fecha[2]), int.Parse(fecha[1]), int.Parse(fecha[0]));
                                    }
                                    else
                                    {
                                        ((ctrlFecha)(uie)).Fecha = null;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Carriage returns and line feeds become spaces so the text fits on
                            // the single line of the editor.
                            if (uie.GetType().Equals(typeof(CajaTexto)))
                            {
                                ((CajaTexto)(uie)).Text = ((valor == null) ? "" : valor.ToString().Replace("\r", " ").Replace("\n", " "));
                            }
                            else
                            {
                                // A check box takes the value cast straight to bool.
                                if (uie.GetType().Equals(typeof(CajaCheck)))
                                {
                                    ((CajaCheck)(uie)).IsChecked = (bool)valor;
                                }
                                else
                                {
                                    // A label keeps its previous text when the value is null.
                                    if (uie.GetType().Equals(typeof(Etiqueta)))
                                    {
                                        if (valor != null)
                                        {
                                            ((Etiqueta)(uie)).Text = ((valor == null) ? "" : valor.ToString().Replace("\r", " ").Replace("\n", " "));
                                        }
                                    }
                                    else
                                    {
                                        // A level control looks up its line only for an int id
                                        // greater than zero.
                                        if (uie.GetType().Equals(typeof(ctrlNivel)))
                                        {
                                            if (((valor != null) && (!string.IsNullOrEmpty(valor.ToString()))) && (((int)(valor)) > 0))
                                            {
                                                ((ctrlNivel)(uie)).ObtenerLineaPorId(((int)(valor)));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    i++;
                }
            }
        }

        /// <summary>
        /// Writes one header row and one row per item into a single worksheet, then asks the user
        /// where to save it. Rows come from listaCompleta when it is given and from FuenteDatos
        /// otherwise. Any exception shows an alert instead of being thrown.
        /// </summary>
        public void Exportar(string nombreArchivo = "", IEnumerable listaCompleta = null, string extension = "xls")
        {
            try
            {
                // Each character outside the allowed set becomes a space, so "Ventas/Marzo"
                // becomes "Ventas Marzo".
                nombreArchivo = System.Text.RegularExpressions.Regex.Replace(nombreArchivo, @"[^a-zA-Z0-9!@$%^&*()_+=[\]{}';,.-]", " ");

                var con = this;
                Lite.ExcelLibrary.SpreadSheet.Workbook workbook = new Lite.ExcelLibrary.SpreadSheet.Workbook();

                Lite.ExcelLibrary.SpreadSheet.Worksheet worksheet = new Lite.ExcelLibrary.SpreadSheet.Worksheet("SA EXCEL");
                int i = 0;

                foreach (VelleLio.Silverlight.Controls.Core.ColumnaGrid c in con.Columnas)
                {
                    // Columns whose header is "Id" are skipped here and in the data rows, so
                    // headers and values stay in the same column positions.
                    if ((c.Encabezado) != "Id")
                    {
                        // The header text is padded with spaces on both sides to widen the cell.
                        // The header cell is styled with an orange background.
                        String cadena = "       " + c.Encabezado + "       ";

                        var cellFormat = new Lite.ExcelLibrary.SpreadSheet.CellFormat(Lite.ExcelLibrary.SpreadSheet.CellFormatType.Text, "");
                        var cell = new Lite.ExcelLibrary.SpreadSheet.Cell(cadena, cellFormat);
                        cell.Style = new Lite.ExcelLibrary.SpreadSheet.CellStyle()
                        {
                            BackColor = Colors.Orange
                        };
                        worksheet.Cells[0, i] = cell;
                        i++;
                    }
                }

                // Data starts at row 1 because row 0 holds the headers.
                int rowIndex = 1;
                IEnumerable listaParaExportar = con.FuenteDatos;
                if (listaCompleta != null)
                {
                    listaParaExportar = listaCompleta;
                }
                foreach (var c in listaParaExportar)
                {
                    int colIndex = 0;
                    foreach (VelleLio.Silverlight.Controls.Core.ColumnaGrid d in con.Columnas)
                    {
                        if ((d.Encabezado).ToString() != "Id")
                        {
                            object val = "";
                            object val2 = "";
                            // A column's Render path takes priority over PropiedadMapeo. With
                            // neither set, the cell is written empty.
                            if (!string.IsNullOrEmpty(d.Render))
                            {
                                val = VelleLio.Silverlight.Base.Tools.ObtenerValorPropiedad(d.Render, c);
                                val2 = VelleLio.Silverlight.Base.Tools.ObtenerValorPropiedad(d.Render, c);
                            }
                            else if (!string.IsNullOrEmpty(d.PropiedadMapeo))
                            {
                                val = VelleLio.Silverlight.Base.Tools.ObtenerValorPropiedad(d.PropiedadMapeo, c);
                                val2 = VelleLio.Silverlight.Base.Tools.ObtenerValorPropiedad(d.PropiedadMapeo, c);
                            }
                            // Button columns always export as an empty cell.
                            if (d.TipoColumna == enumTipoColumna.Boton)
                            {
                                val = "";
                            }
                            bool esNumero = false;
                            double numero = 0;
                            if (val != null)
                            {
                                // Booleans become "No" and "Si" in the sheet, so they are never
                                // treated as numbers.
                                if (val.ToString().ToLower() == "false")
                                {
                                    val = "No";
                                }
                                else
                                {
                                    if (val.ToString().ToLower() == "true")
                                    {
                                        val = "Si";
                                    }
                                }
                                // Text starting with "0" stays text, which keeps leading zeros:
                                // "0123" stays as "0123" and "0" is written as text. Text starting
                                // with "0." is then treated as a number, so "0.5" goes in as 0.5.
                                // Other text, such as "12.5", is a number only if double.TryParse
                                // accepts it.
                                if (!val.ToString().StartsWith("0") && !val.ToString().StartsWith("0."))
                                {
                                    esNumero = double.TryParse(val.ToString(), out numero);
                                }
                                else
                                {
                                    esNumero = false;
                                }
                                if (val.ToString().StartsWith("0."))
                                {
                                    esNumero = true;
                                }
                            }
                            else
                            {
                                val = "";
                            }
                            if (esNumero)
                            {
                                val = Double.Parse(val.ToString());
                            }
                            // Also writes an empty cell for DBNull values.
                            if ((val == null) || (val == System.DBNull.Value))
                            {
                                worksheet.Cells[rowIndex, colIndex] = new Lite.ExcelLibrary.SpreadSheet.Cell("");
                            }
                            else
                            {
                                if (!esNumero)
                                {
                                    worksheet.Cells[rowIndex, colIndex] = new Lite.ExcelLibrary.SpreadSheet.Cell(val.ToString(), Lite.ExcelLibrary.SpreadSheet.CellFormat.General);
                                }
                                else
                                {
                                    // The number format is chosen from the raw value's text.
                                    // "1,234.5" gives a decimal format with thousands separators,
                                    // and "1,234" gives a whole number with separators. "3.1"
                                    // gives the decimal format, and "15" gives plain
                                    // "[Black]0;[Red]-0;;". In each case positive numbers are
                                    // black, negative numbers red, and zero is left blank.
                                    string format = "";
                                    if (val2.ToString().Contains(",") || val2.ToString().Contains("0."))
                                    {
                                        format = val2.ToString().Contains(".") ? "[Black]#,##0.00####;[Red]-#,##0.00####;;" : "[Black]#,##0;[Red]-#,##0;;";
                                    }
                                    else if (val2.ToString().Contains("."))
                                    {
                                        format = "[Black]#,##0.00####;[Red]-#,##0.00####;;";
                                    }
                                    else
                                    {
                                        format = "[Black]0;[Red]-0;;";
                                    }
                                    // Any value whose text contains "0.00" overrides the choice
                                    // above with a plain two-decimal format, for example "10.00"
                                    // or "0.005".
                                    format = val2.ToString().Contains("0.00") ? "0.00" : format;
                                    worksheet.Cells[rowIndex, colIndex] = new Lite.ExcelLibrary.SpreadSheet.Cell(val, new Lite.ExcelLibrary.SpreadSheet.CellFormat(Lite.ExcelLibrary.SpreadSheet.CellFormatType.Custom, format));
                                }
                            }
                            colIndex++;
                        }
                    }

                    rowIndex++;
                }
                workbook.Worksheets.Add(worksheet);
                // The workbook is kept in memory and written to disk only after the user confirms
                // the dialog. Silverlight allows SaveFileDialog.ShowDialog only inside a
                // user-initiated event, so Exportar must be called from one.
                System.IO.MemoryStream mstrm = new System.IO.MemoryStream();
                SaveFileDialog sfd = new SaveFileDialog
                {
                    DefaultExt = "XLS",
                    Filter = "Excel XLS|*.XLS|Separado por comas csv|*.CSV|All files (*.*)|*.*",
                    FilterIndex = 1,
                    DefaultFileName = ((string.IsNullOrEmpty(nombreArchivo) ? "Exportar" : nombreArchivo) + "." + extension)
                };
                bool? result = sfd.ShowDialog();
                // Cancelling the dialog saves nothing and raises no alert.
                if (result.Value)
                {
                    workbook.Save(sfd.OpenFile());
                }
            }
            catch (Exception exception)
            {
                // The alert shows the exception message after a fixed prefix.
                CajaAlerta.Mostrar("No se exportó la información = " + exception.Message, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AceptarCancelar, null, "", "_Aceptar", "_Si", "_No", "_Cancelar");
            }
        }

        #region "MIendo"

        /// <summary>
        /// Adds one row to the builder in the chosen format. For "XML", the fields are wrapped in a
        /// Row element, with the "sIntercalado" style on alternating rows when intercalar is true.
        /// For "CSV", the fields are joined with commas. Any other format adds nothing.
        /// </summary>
        private static void BuildStringOfRow(System.Text.StringBuilder strBuilder, List<string> lstFields, string strFormat, bool intercalar = false)
        {

            switch (strFormat)
            {
                case "XML":
                    if (intercalar == true)
                    {
                        strBuilder.AppendLine("<Row ss:StyleID=\"sIntercalado\">");
                    }
                    else
                    {
                        strBuilder.AppendLine("<Row>");
                    }

                    strBuilder.AppendLine(string.Join("\r\n", lstFields.ToArray()));
                    strBuilder.AppendLine("</Row>");
                    break;

                case "CSV":
                    strBuilder.AppendLine(string.Join(",", lstFields.ToArray()));
                    break;
            }

        }

        /// <summary>
        /// Formats one value for the chosen output. For "XML" it returns a String-typed Cell
        /// element using the given style id, and any other unknown format returns the data
        /// unchanged.
        /// </summary>
        private static string FormatField(string data, string format, string idEstilo)
        {
            switch (format)
            {
                case "XML":
                    return string.Format("<Cell ss:StyleID=\"" + idEstilo + "\"><Data ss:Type=\"String\">{0}</Data></Cell>", data);
                case "CSV":
                    // For CSV, quotes are doubled and line breaks removed before the value is
                    // wrapped in quotes. For example, He said "hi" becomes "He said ""hi""".
                    data = data.Replace("\"", "\"\"").Replace("\n", "").Replace("\r", "");
                    return string.Format("\"{0}\"", data);
            }
            return data;
        }

        #endregion

        /// <summary>
        /// Hides the context menu, if one was created, when this handler fires.
        /// </summary>
        private void kdd(object s, RoutedEventArgs a)
        {
            if (_menu != null)
            {
                _menu.Mostrar(false);
            }
        }
        
    }
}
