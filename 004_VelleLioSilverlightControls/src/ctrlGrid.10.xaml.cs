/*
 * Builds the inline editing row of the ctrlGrid control, fills and clears it, and exports the
 * grid's rows to an Excel workbook. CrearRenglonEditor creates one editor per column in Columnas
 * order and links them into a focus chain through ControlAnterior and ControlSiguiente. It marks
 * the first and last non-label editors and wires their events to grid handlers that end a cell
 * edit, step back, or raise mz, nu and no. AsignarValoresEditor and LimpiarRenglonEditor depend on
 * that row already existing and on child i matching Columnas[i]. Exportar reads Columnas and
 * FuenteDatos, skips columns headed "Id", and saves the sheet through SaveFileDialog.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls.ServicesTablasCatalogo;
using VelleLio.Silverlight.Controls.ServicesTablasEntidades;
using VelleLio.Silverlight.Controls.Controles.CtrlNivel;
using System.Text.RegularExpressions;

using System.Reflection;
namespace VelleLio.Silverlight.Controls
{
    public partial class ctrlGrid : UserControl
    {
        /// <summary>
        /// Registers FuenteDatos as an IEnumerable dependency property with a null default, and
        /// every change of its value goes through FuenteDatos_PropertyChangedCallback. Exportar
        /// reads the rows it writes from this property.
        /// </summary>
        public static readonly DependencyProperty _fuenteDatos = DependencyProperty.Register(
            "FuenteDatos", typeof(System.Collections.IEnumerable),
            typeof(ctrlGrid), new PropertyMetadata(null, FuenteDatos_PropertyChangedCallback));


        #region Metodos
        /// <summary>
        /// Builds the editor row at most once and does nothing when _editor already exists or
        /// EsEditor is false. With no Columnas the row stays null. The first and last flags are
        /// applied again on every call, even when the row was built earlier.
        /// </summary>
        private void CrearRenglonEditor()
        {
            if (_editor == null && EsEditor)
            {
                // Last control that joined the focus chain. Each new editor receives it as
                // ControlAnterior, and it receives the new editor as ControlSiguiente.
                UIElement ctrlAnterior = null;
                _editor = new StackPanel() { Background = ObtenerColorFondoEditor(), Orientation = Orientation.Horizontal };

                if (Columnas != null)
                {
                    // Counts every column, including those without an editor, so it equals the
                    // column's position; ctrlNivel editors receive it as NumeroEditorGrid.
                    int numeroControl = 0;

                    foreach (ColumnaGrid col in Columnas)
                    {
                        // Only the Ninguno case clears this flag, which keeps its placeholder
                        // label out of the focus chain.
                        Boolean generarControl = true;

                        switch (col.TipoEditor)
                        {
                                #region Nivel
                            case enumTipoEditor.Nivel:
                                ctrlNivel edtr = new ctrlNivel()
                                {
                                    TipoNivel = col.TipoNivel,
                                    TipoNivelCargar = col.TipoControl,
                                    Width = col.Width,
                                    Filtro = col.FiltroHqlControlNivel,
                                    NumeroEditorGrid = numeroControl,
                                    GridPadre = this
                                };

                                // Leaving the last level of a ctrlNivel ends the cell edit, just
                                // as moving forward does in the other editors.
                                edtr.PerdioFocoUltimoNivel += (sss,aaa) =>
                                    {
                                        FinalizarEdicionCelda(edtr, new EventArgs());
                                    };

                                edtr.OnControlAtras += new EventHandler(EscapeControl);
                                edtr.GotFocus += new RoutedEventHandler(edtr_GotFocus);
                                _editor.Children.Add(edtr);

                                break;
                                #endregion
                                #region Boton
                            // Buttons and hyperlinks share hiper_Hipervinculo_onClick, which
                            // reports the column number rather than the control.
                            case enumTipoEditor.Boton:

                                Boton ibtn = new Boton()
                                {
                                    Texto = col.TextoHipervinculo,
                                    Width = col.Width

                                };
                                ibtn.Boton_Click += new EventHandler(hiper_Hipervinculo_onClick);
                                _editor.Children.Add(ibtn);
                                break;
                                #endregion
                                #region Hipervinculo
                            case enumTipoEditor.Hipervinculo:
                                Etiqueta hiper = new Etiqueta()
                                {
                                    Text = col.TextoHipervinculo,
                                    EsHipervinculo = true,
                                    TextAlignment = col.Alineacion,
                                    TextWrapping = TextWrapping.Wrap,
                                    Width = col.Width
                                };
                                hiper.Hipervinculo_onClick += new EventHandler(hiper_Hipervinculo_onClick);
                                _editor.Children.Add(hiper);
                                break;
                              
                                #endregion
                                #region Texto
                            case enumTipoEditor.Texto:
                            // TextoLista columns get the same CajaTexto editor as Texto columns.
                            case enumTipoEditor.TextoLista:
                                CajaTexto edtCaja = new CajaTexto()
                                {
                                    TextoAyuda = col.TextoAyuda,
                                    MostrarCero = col.MostrarCeroEditorTexto,
                                    TextoObligatorio = col.TextoObligatorio,
                                    PermitirVariosEspacios = true,
                                    EsObligatorio = col.EsObligatorio,
                                    ControlAnterior = (Control)ctrlAnterior,
                                    MensajeFoco = col.MensajeFoco,
                                    EsPrimerControl = false,
                                    Longitud = col.Longitud,
                                    TipoDato = col.TipoDato,
                                    IdEmpresa = col.IdEmpresa,
                                    IdSucursal = col.IdSucursal,
                                    NumeroCeros = col.NumeroCeros,
                                    NombreEntidad = col.NombreEntidad,
                                    WidthEtiqueta = 0.00,
                                    Width = col.Width

                                };
                                // Only text boxes tied to an entity load a catalog. The filter is
                                // set before CargarCatalogo so the load uses it, and ColumnaGrid
                                // lets the selection handler tell which column fired.
                                if (!string.IsNullOrEmpty(col.NombreEntidad))
                                {
                                    edtCaja.FiltroCatalogo =col.Filtro;
                                    edtCaja.CargarCatalogo(null);
                                    edtCaja.ColumnaGrid = col;
                                    // The sender arrives as an object array: element 0 is the
                                    // CajaTexto and element 1 is the chosen value. When mz has
                                    // subscribers, it receives that box's column and the value's
                                    // text.
                                    edtCaja.CajaTexto_SeleccionListaCatalogo += (s, a) =>
                                    {
                                        if (mz != null)
                                        {
                                            mz(new object[] { ((CajaTexto)((object[])s)[0]).ColumnaGrid, ((object[])s)[1].ToString() }, new EventArgs());
                                        }
                                    };
                                }
                                // A column mapped to "clave", compared without regard to case,
                                // refuses a zero value.
                                if (col.PropiedadMapeo.ToLower() == "clave")
                                {
                                    edtCaja.AceptaNegativos = false;
                                    edtCaja.AceptaValorCero = false;
                                }
                                edtCaja.AceptaNegativos = col.AceptaNegativos;
                                // Numeric columns right-align their text.
                                if (col.TipoDato.Equals(enumTipoDato.Numerico))
                                {
                                    edtCaja.TextAligment = TextAlignment.Right;
                                }

                                // Forward navigation ends the cell edit through
                                // FinalizarEdicionCelda, and backward navigation calls
                                // EscapeControl. The check, combo and date editors below use the
                                // same wiring.
                                edtCaja.LostFocus += new RoutedEventHandler(edtr_LostFocus);
                                edtCaja.GotFocus += new RoutedEventHandler(edtr_GotFocus);
                                edtCaja.OnControlAdelante += new EventHandler(FinalizarEdicionCelda);
                                edtCaja.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(EditoresKeyDown);
                                edtCaja.OnControlAtras += new EventHandler(EscapeControl);
                                // A capture format replaces the column length with 100.
                                if (!string.IsNullOrEmpty(col.FormatoCaptura))
                                {
                                    edtCaja.FormatoCaptura = col.FormatoCaptura;
                                    edtCaja.Longitud = 100;
                                }

                                _editor.Children.Add(edtCaja);
                                break;
                                #endregion
                                #region Caja Check
                            case enumTipoEditor.Check:
                                CajaCheck chk = new CajaCheck()
                                {
                                    TextoAyuda = col.TextoAyuda,
                                    ControlAnterior = (Control)ctrlAnterior,
                                    Etiqueta = "",
                                    Separador = "",
                                    Width = col.Width,
                                    WidthEtiqueta = 0.00,
                                    Posicion = enumEtiquetaCheck.Izquierdo,
                                    HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
                                    HorizontalContentAlignment = System.Windows.HorizontalAlignment.Center
                                };
                                chk.GotFocus += new RoutedEventHandler(edtr_GotFocus);
                                chk.Click += new EventHandler(chk_Click);
                                chk.OnControlAdelante += new EventHandler(FinalizarEdicionCelda);

                                chk.OnControlAtras += new EventHandler(EscapeControl);
                                _editor.Children.Add(chk);
                                break;
                                #endregion
                                #region ComboText
                            case enumTipoEditor.Combo:
                                // A column length of zero falls back to 100 for the combo.
                                ComboText cbo = new ComboText()
                                {
                                    UsarF9Recargar = col.UsarF9Recargar,
                                    TextoAyuda = col.TextoAyuda,
                                    AutoCargar = col.AutoCargarCombo,
                                    NumeroDigitoClave = col.NumeroDigitosClave,
                                    DesplegarLista = col.DesplegarLista,
                                    CargarTodasSucursales = col.CargarTodasSucursales,
                                    PropiedadesExtras = col.PropiedadesExtras,
                                    WidthLista =col.WidthLista,
                                    FiltroHQL = col.Filtro,
                                    TextoObligatorio = col.TextoObligatorio,
                                    EsObligatorio = col.EsObligatorio,
                                    ControlAnterior = (Control)ctrlAnterior,
                                    MensajeFoco = col.MensajeFoco,
                                    EsPrimerControl = false,
                                    NombreEntidad =col.Entidad,
                                    Longitud = col.Longitud.Equals(0) ? 100 : col.Longitud,
                                    TipoDato = col.TipoDato,
                                    WidthEtiqueta = 0,
                                    WidthEtiquetaDerecha = 0,
                                    Width = col.Width
                                };
                                // The display fields are changed only when the column names them,
                                // so otherwise the ComboText keeps its own defaults.
                                if (!string.IsNullOrEmpty(col.CampoMostrarLista))
                                {
                                    cbo.CampoMostrarLista = col.CampoMostrarLista;
                                }
                                if (!string.IsNullOrEmpty(col.CamporMostrarPropiedad))
                                {
                                    cbo.CampoMostrarPropiedad = col.CamporMostrarPropiedad;
                                }
                               
                                // Runs after the display fields are set, so a fixed ValoresCombo
                                // list takes precedence and forces "Nombre" for both display
                                // fields.
                                AsignarValoresCombo(col, cbo);
                                cbo.GotFocus += new RoutedEventHandler(edtr_GotFocus);
                                cbo.OnControlAdelante += new EventHandler(FinalizarEdicionCelda);
                                cbo.ComboText_KeyDown += new EventHandler<KeyEventArgs>(EditoresKeyDown);
                                cbo.ElementoSeleccionado += new EventHandler(cbo_ElementoSeleccionado);
                                cbo.OnControlAtras += new EventHandler(EscapeControl);
                                _editor.Children.Add(cbo);
                                break;
                                #endregion
                                #region Caja de Fecha
                            case enumTipoEditor.Fecha:
                                ctrlFecha ctrlFecha = new ctrlFecha()
                                {
                                    TextoAyuda = col.TextoAyuda,
                                    TextoObligatorio = col.TextoObligatorio,
                                    EsObligatorio = col.EsObligatorio,
                                    ControlAnterior = (Control)ctrlAnterior,
                                    WidthEtiqueta = 0,
                                    MensajeFoco = col.MensajeFoco,
                                    EsPrimerControl = false,
                                    Width = col.Width
                                };
                                ctrlFecha.GotFocus += new RoutedEventHandler(edtr_GotFocus);
                                ctrlFecha.OnControlAdelante += new EventHandler(FinalizarEdicionCelda);
                                ctrlFecha.ctrlFecha_KeyDown += new EventHandler<KeyEventArgs>(EditoresKeyDown);
                                ctrlFecha.OnControlAtras += new EventHandler(EscapeControl);
                                _editor.Children.Add(ctrlFecha);
                                break;
                                #endregion
                                #region Ningun Editor
                            // Columns without an editor still get an empty label of the same
                            // width. This keeps the row aligned with the columns and keeps child
                            // positions matching Columnas.
                            case enumTipoEditor.Ninguno:
                                generarControl = false;
                                _editor.Children.Add(new Etiqueta()
                                {
                                    Text = "",
                                    TextAlignment = col.Alineacion,
                                    Width = col.Width,
                                    TextWrapping = TextWrapping.Wrap
                                });
                                break;
                                #endregion
                        }

                        // Links the previous editor forward to the control just added, found as
                        // the last child, by setting ControlSiguiente through reflection. Every
                        // chained control type therefore needs that property.
                        if (generarControl)
                        {
                            if (ctrlAnterior != null)
                            {
                                ctrlAnterior.GetType().GetProperty("ControlSiguiente").SetValue(ctrlAnterior, _editor.Children[_editor.Children.Count - 1], null);
                            }
                            ctrlAnterior = _editor.Children[_editor.Children.Count - 1];
                        }
                        numeroControl++;
                    }
                    // The panel is briefly added to grdBase, the grid takes focus, and the panel
                    // is removed again, so after this method the editor row is not a child of
                    // grdBase.
                    grdBase.Children.Add(_editor);
                    this.Focus();
                    grdBase.Children.Remove(_editor);
                }
                else
                {
                    // Without columns, no editor row is kept.
                    _editor = null;
                }
            }
            // Both calls skip their work when _editor is null.
            AsignarPrimerControl();
            AsignarUltimoControl();
        }



        /// <summary>
        /// Raised by a check editor's Click. When nu has subscribers, it receives an array of
        /// IndiceSeleccionado, the CajaCheck and ItemSeleccionado, giving the row, the control and
        /// the item.
        /// </summary>
        void chk_Click(object sender, EventArgs e)
        {
            CajaCheck control = (CajaCheck)sender;
            if (nu != null)
            {
                nu(new object[] {
                    IndiceSeleccionado,
                    control,
                    ItemSeleccionado
                }, new EventArgs());
            }
        }

        /// <summary>
        /// Handles clicks from both Boton and hyperlink Etiqueta editors. When no has subscribers,
        /// it is sent the column number from ObtenerNumeroColumna as its sender.
        /// </summary>
        void hiper_Hipervinculo_onClick(object sender, EventArgs e)
        {
            FrameworkElement txt = sender as FrameworkElement;
            if (no != null)
            {
                no(ObtenerNumeroColumna(txt), new EventArgs());
            }
        }

        /// <summary>
        /// Turns a pipe-separated ValoresCombo into a fixed list with ids counted from 1. For
        /// example, "Alta|Baja" gives {Id 1, Clave "1", Nombre "Alta"} and {Id 2, Clave "2", Nombre
        /// "Baja"}, and an empty segment still takes an id. A null or empty ValoresCombo leaves the
        /// combo untouched.
        /// </summary>
        private static void AsignarValoresCombo(ColumnaGrid col, ComboText cbo)
        {
            if (!string.IsNullOrEmpty(col.ValoresCombo))
            {
                ListaConsultaGenerica resultadoLista = new ListaConsultaGenerica();
                String[] valores = col.ValoresCombo.Split('|');
                int i = 1;
                ConsultaGenerica elemento;
                foreach (string valor in valores)
                {
                    elemento = new ConsultaGenerica()
                    {
                        Id = i,
                        Clave = i.ToString(),
                        Nombre = valor
                    };
                    resultadoLista.Add(elemento);
                    i++;
                }
                // The fixed list always displays its Nombre field, with a length of 100.
                cbo.Longitud = 100;
                cbo.CampoMostrarPropiedad = "Nombre";
                cbo.CampoMostrarLista = "Nombre";
                cbo.ItemsSource = resultadoLista;
            }
        }

        /// <summary>
        /// Walks the children from the end and flags the last one that is not an Etiqueta, so
        /// trailing Ninguno or hyperlink columns never become the last editor. Any other child type
        /// reached here must expose EsUltimoControlEditor.
        /// </summary>
        private void AsignarUltimoControl()
        {
            if (EsEditor && (_editor!=null))
            {
                for (int i = (_editor.Children.Count - 1); i >= 0; i--)
                {
                    UIElement c = _editor.Children[i];
                    if (!c.GetType().Equals(typeof(Etiqueta)))
                    {
                        c.GetType().GetProperty("EsUltimoControlEditor").SetValue(c, true, null);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors AsignarUltimoControl from the front: the first child that is not an Etiqueta
        /// gets EsPrimerControlEditor.
        /// </summary>
        private void AsignarPrimerControl()
        {
            if (EsEditor && (_editor!=null))
            {
                foreach (UIElement c in _editor.Children)
                {
                    if (!c.GetType().Equals(typeof(Etiqueta)))
                    {
                        c.GetType().GetProperty("EsPrimerControlEditor").SetValue(c, true, null);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Resets every editor in the row, so CrearRenglonEditor must have created _editor first.
        /// Checks are unchecked, combos go to SelectedId 0, and level controls clear from level 0;
        /// these last two then also get their Text blanked. Buttons keep their caption while labels
        /// are blanked. A failure while setting Text is shown as an info alert, and the loop goes
        /// on.
        /// </summary>
        public void LimpiarRenglonEditor()
        {
            foreach (UIElement ctrl in _editor.Children)
            {
                if (!ctrl.GetType().Equals(typeof(CajaCheck)))
                {
                    if (ctrl.GetType().Equals(typeof(ComboText)))
                    {
                        ctrl.GetType().GetProperty("SelectedId").SetValue(ctrl,0,null);
                    }
                    if (ctrl.GetType().Equals(typeof(ctrlNivel)))
                    {
                         ((ctrlNivel)ctrl).LimpiarCombosDesdeNivel(0, true);
                    }
                    
                    try
                    {

                        if (!ctrl.GetType().Equals(typeof(Boton)))
                        {
                            Tools.SetearValorPropiedad("Text", ctrl, "");
                        }
                    }
                    catch (Exception ex)
                    {
                        CajaAlerta.Mostrar(ex.Message, enumTipoAlerta.info);
                    }
                }
                else
                {
                    ctrl.GetType().GetProperty("IsChecked").SetValue(ctrl, false, null);
                }
            }
        }
        /// <summary>
        /// Asigna Valores al Editor de la Grid
        /// </summary>
        public void AsignarValoresEditor(object item=null)
        {
            // Uses the given item and falls back to ItemSeleccionado. When neither exists, the
            // editors keep their current values.
            object itemSel = null;
            if (item != null)
            {
                itemSel = item;
            }
            else
            {
                itemSel = ItemSeleccionado;
            }

            if (itemSel != null)
            {
                int i = 0;
                // Pairs child i with Columnas[i], relying on CrearRenglonEditor having added one
                // child per column, in order.
                foreach (UIElement ctrl in _editor.Children)
                {


                    object val = Tools.ObtenerValorPropiedad(Columnas[i].PropiedadMapeo, itemSel);
                   
                    // Decimals become text without trailing zeros, up to six decimals: 12.500m
                    // becomes "12.5" and 3.00m becomes "3".
                    if(val!=null && val.GetType().Equals(typeof(decimal))){
                        val = ((decimal)val).ToString("0.######");
                    }
                    if (ctrl.GetType().Equals(typeof(ComboText)))
                    {
                        // A null or blank value leaves the combo's selection as it was; otherwise
                        // the text must parse as an int id.
                        if (val != null && !string.IsNullOrEmpty(val.ToString()))
                        {
                            ((ComboText)ctrl).SelectedId = int.Parse(val.ToString());
                        }
                    }
                    else if (ctrl.GetType().Equals(typeof(ctrlFecha)))
                    {
                        // A null value leaves the date box unchanged.
                        if (val != null)
                        {
                            // Text matching the default DateTime rendering, with "a.m.", clears
                            // the box and sets Fecha to null. Any other value is shown as
                            // dd/MM/yyyy, stored as ValorAnterior, then split on '/' into day,
                            // month and year to rebuild Fecha. An exception, such as a value that
                            // is not a DateTime, is swallowed and stops the update for this
                            // control only.
                            try
                            {
                                ((ctrlFecha)ctrl).Text = val.ToString().Equals("01/01/0001 12:00:00 a.m.") ? "" : ((DateTime)val).ToString("dd/MM/yyyy");
                                ((ctrlFecha)ctrl).ValorAnterior = ((ctrlFecha)ctrl).Text;
                                if (!string.IsNullOrEmpty(((ctrlFecha)ctrl).Text))
                                {
                                    string[] fechaSplit = ((ctrlFecha)ctrl).Text.Split('/');
                                    ((ctrlFecha)ctrl).Fecha = new DateTime(int.Parse(fechaSplit[2]), int.Parse(fechaSplit[1]), int.Parse(fechaSplit[0]));
                                }
                                else
                                {
                                    ((ctrlFecha)ctrl).Fecha = null;
                                }
                            }
                            catch
                            {

                            }
                        }
                    }
                    else if (ctrl.GetType().Equals(typeof(CajaTexto)))
                    {
                        ((CajaTexto)ctrl).Text = val == null ? "" : val.ToString().Replace("\r", " ").Replace("\n", " ");
                    }
                    else if (ctrl.GetType().Equals(typeof(CajaCheck)))
                    {
                        ((CajaCheck)ctrl).IsChecked = (bool)val;
                    }
                    else if (ctrl.GetType().Equals(typeof(Etiqueta)))
                    {
                        // Labels are overwritten only when there is a value, so a null keeps the
                        // previous text; line breaks become spaces, as in text boxes.
                        if (val != null)
                        {
                            ((Etiqueta)ctrl).Text = val == null ? "" : val.ToString().Replace("\r", " ").Replace("\n", " ");
                        }
                    }
                    else if (ctrl.GetType().Equals(typeof(ctrlNivel)))
                    {
                        // Only a positive id loads a line into the level control; zero or blank
                        // leaves it as it is.
                        if (val != null && !string.IsNullOrEmpty(val.ToString()) && (int)val>0)
                        {
                            ((ctrlNivel)ctrl).ObtenerLineaPorId((int)val);
                        }

                    }
                    // Advances with every child, so it stays aligned with Columnas.
                    i++;
                }
            }
        }



        /// <summary>
        /// Writes the grid to an .xls workbook with headers in row 0 and one row per FuenteDatos
        /// item below them. Every column headed "Id" is left out of both. Saving goes through
        /// SaveFileDialog, which Silverlight only opens from a user-initiated event such as a
        /// click.
        /// </summary>
        public void Exportar(string nombreArchivo = "")
        {
            // Any character outside letters, digits and the listed symbols becomes a space, so
            // "Reporte/Caja:1" turns into "Reporte Caja 1".
            nombreArchivo = Regex.Replace(nombreArchivo, @"[^a-zA-Z0-9!@$%^&*()_+=[\]{}';,.-]", " ");
            ctrlGrid grd = this;


            Lite.ExcelLibrary.SpreadSheet.Workbook workbook = new Lite.ExcelLibrary.SpreadSheet.Workbook();
            Lite.ExcelLibrary.SpreadSheet.Worksheet worksheet = new Lite.ExcelLibrary.SpreadSheet.Worksheet("SA EXCEL");

            // Counts only exported columns, so headers land in consecutive cells with no gaps for
            // skipped "Id" columns.
            int Contador = 0;
            foreach (ColumnaGrid columna in grd.Columnas)
            {
                if (columna.Encabezado != "Id")
                {
                    // Pads the header text with seven spaces on each side.
                    string enc = "       " + columna.Encabezado + "       ";
                    Lite.ExcelLibrary.SpreadSheet.CellFormat formatext = new Lite.ExcelLibrary.SpreadSheet.CellFormat(Lite.ExcelLibrary.SpreadSheet.CellFormatType.Custom, "");
                    Lite.ExcelLibrary.SpreadSheet.Cell cell = new Lite.ExcelLibrary.SpreadSheet.Cell(enc, formatext);
                    cell.Style = new Lite.ExcelLibrary.SpreadSheet.CellStyle() { BackColor = System.Windows.Media.Colors.Orange };
                    worksheet.Cells[0, Contador] = cell;
                    Contador++;
                }
            }

            // Data starts in row 1, under the header row.
            int i = 1;
            foreach (object row in grd.FuenteDatos)
            {
                // Advances only for exported columns, which keeps each value under its header.
                int x = 0;
                foreach (ColumnaGrid columna in grd.Columnas)
                {
                    if (columna.Encabezado.ToString() != "Id")
                    {
                        object valorMostrar = "";
                        object valorMostrarOriginal = "";
                        // Render takes precedence over PropiedadMapeo, and with neither the cell
                        // is empty. valorMostrarOriginal keeps the raw value for choosing a number
                        // format after valorMostrar has been converted.
                        if (!string.IsNullOrEmpty(columna.Render))
                        {
                            valorMostrar = Tools.ObtenerValorPropiedad(columna.Render, row);
                            valorMostrarOriginal = Tools.ObtenerValorPropiedad(columna.Render, row);
                        }
                        else if (!string.IsNullOrEmpty(columna.PropiedadMapeo))
                        {
                            valorMostrar = Tools.ObtenerValorPropiedad(columna.PropiedadMapeo, row);
                            valorMostrarOriginal = Tools.ObtenerValorPropiedad(columna.PropiedadMapeo, row);
                        }

                        // Image columns export as empty cells.
                        if (columna.TipoColumna == enumTipoColumna.Imagen)
                        {
                            valorMostrar = "";
                        }


                        bool esNumero = false;
                        double Numero = 0;

                        if (valorMostrar != null)
                        {
                            // Booleans export as "Si" and "No", matched on their text without
                            // regard to case.
                            if (valorMostrar.ToString().ToLower() == "false")
                            {
                                valorMostrar = "No";
                            }
                            else if (valorMostrar.ToString().ToLower() == "true")
                            {
                                valorMostrar = "Si";
                            }

                            // Text starting with "0" stays text, which keeps leading zeros such as
                            // "007"; a lone "0" is exported as text too. Any other value is a
                            // number when double.TryParse accepts it.
                            esNumero = valorMostrar.ToString().StartsWith("0") || valorMostrar.ToString().StartsWith("0.") ? false : double.TryParse(valorMostrar.ToString(), out Numero);
                            // Values starting with "0.", such as "0.75", are tested again with
                            // Tools.IsNumeric, so fractions below one can still become numbers.
                            if (valorMostrar.ToString().StartsWith("0."))
                            {
                                esNumero = Tools.IsNumeric(valorMostrar);
                            }

                        }
                        else
                        {
                            valorMostrar = "";
                        }

                        if (esNumero)
                        {
                            // Stores the parsed double so the sheet holds a numeric value rather
                            // than text.
                            valorMostrar = double.Parse(valorMostrar.ToString());
                        }
                        if (valorMostrar == null || valorMostrar == DBNull.Value)
                        {
                            worksheet.Cells[i, x] = new Lite.ExcelLibrary.SpreadSheet.Cell("");
                        }
                        else if (!esNumero)
                        {
                            worksheet.Cells[i, x] = new Lite.ExcelLibrary.SpreadSheet.Cell(valorMostrar.ToString(), Lite.ExcelLibrary.SpreadSheet.CellFormat.General);
                        }
                        else
                        {
                            string formato2 = "";
                            // Picks the format from the original value's text in the current
                            // culture. A comma or "0." gives thousands separators, with up to six
                            // decimals if a "." is present; other text with "." gets the same
                            // decimal format; integers get "[Black]0;[Red]-0;;". So 1234.5 gives
                            // "[Black]#,##0.00####;[Red]-#,##0.00####;;" and 42 gives
                            // "[Black]0;[Red]-0;;". Negatives show in red, and the empty third
                            // section leaves zero blank.
                            if (valorMostrarOriginal.ToString().Contains(",") || valorMostrarOriginal.ToString().Contains("0."))
                            {
                                formato2 = valorMostrarOriginal.ToString().Contains(".") ? "[Black]#,##0.00####;[Red]-#,##0.00####;;" : "[Black]#,##0;[Red]-#,##0;;";
                            }
                            else if (valorMostrarOriginal.ToString().Contains("."))
                            {
                                formato2 = "[Black]#,##0.00####;[Red]-#,##0.00####;;";
                            }
                            else
                            {
                                formato2 = valorMostrarOriginal.ToString().Contains(".") ? "[Black]0.00####;[Red]-0.00####;;" : "[Black]0;[Red]-0;;";
                            }
                            // Original text containing "0.00", such as "10.005" or "0.004", ends
                            // up with the plain "0.00" format, replacing the choice made above.
                            formato2 = valorMostrarOriginal.ToString().Contains("0.00") ? "0.00" : formato2;

                           worksheet.Cells[i, x] = new Lite.ExcelLibrary.SpreadSheet.Cell(valorMostrar, new Lite.ExcelLibrary.SpreadSheet.CellFormat(Lite.ExcelLibrary.SpreadSheet.CellFormatType.DateTime, formato2));
                        }
                        x += 1;
                    }
                }
                i += 1;
            }



            workbook.Worksheets.Add(worksheet);
            
            System.IO.MemoryStream fs = new System.IO.MemoryStream();

            // With an empty name the dialog suggests "Exportar.xls", and its filter lists .XLS
            // files first.
            SaveFileDialog fileDialog = new SaveFileDialog()
            {
                DefaultExt = "XLS",
                Filter = "Excel XLS|*.XLS|All files (*.*)|*.*",
                FilterIndex = 1,
                DefaultFileName = (string.IsNullOrEmpty(nombreArchivo) ? "Exportar" : nombreArchivo) + ".xls"
            };


            bool? Retorno = fileDialog.ShowDialog();

            // Only a confirmed dialog writes the workbook, into the stream of the file the user
            // chose; cancelling exports nothing.
            if (Retorno.Value)
            {
                workbook.Save(fileDialog.OpenFile());
            }
        }




        #endregion
        #region Events
        /// <summary>
        /// Calls Mostrar(false) on _menu when a menu exists.
        /// </summary>
        private void ol(object s, RoutedEventArgs a)
        {
            if (_menu != null)
            {
                _menu.Mostrar(false);
            }
        }
        #endregion


       
    }

}
