/*
 * Builds and refreshes the per-cell controls of ctrlGrid, one row at a time, and writes cell edits
 * back into the records of FuenteDatos. DibujarCeldas creates a control for each column through
 * the CrearCelda* methods and names each one "{prefix}_{row}_{column}". ColocarValoresCeldas and
 * AsignarValorCeldasRenglon later find those same controls in grdBase with FindName and overwrite
 * their values. The edit handlers split the name of the control that raised the event to recover
 * its row and column, then update the matching record. Every path reads a cell's value from an
 * ExpandoObject dictionary or through Tools.ObtenerValorPropiedad, and a non-empty Render name
 * replaces PropiedadMapeo. The delegates in oc, nw, nx, ny and nz are invoked, when not null, with
 * object arrays that describe the cell.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Dynamic;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using System.Windows.Media.Imaging;


namespace VelleLio.Silverlight.Controls
{
    /// <summary>
    /// Control para tablas de datos, dinámico, mapea de una fuente de datos a varios tipos de controles
    /// </summary>
    public partial class ctrlGrid : UserControl
    {
        #region METODOS

        /// <summary>
        /// Coloca los valores de las celdas del renglon
        /// </summary>
        /// <param name="renglon">Numero de renglon a mover</param>
        /// <param name="registro">Objeto del registro de la fila (renglon)</param>
        /// <remarks>Solo se cargan los contoles que permiten capturar UI: HighPerformanceGridCell</remarks>
        private void ColocarValoresCeldas(int renglon, object registro)
        {
            // Refills controls that DibujarCeldas already created for one row and creates none.
            // numCol goes up once per foreach iteration, so it is both the column index in control
            // names and the index into Columnas. Fecha, CajaTexto and Combo columns have no case
            // here, so their controls keep what they already show.
            int numCol = 0;
            foreach (ColumnaGrid col in Columnas)
            {
                //Obtenemos el valor de la propiedad del registro
                object valorPropiedad = null;
                // A record can be an ExpandoObject, read through its key/value dictionary, or an
                // ordinary object, read by member name through Tools.ObtenerValorPropiedad. On
                // both paths a column with Render set shows that member instead of its
                // PropiedadMapeo.
                if (registro.GetType().ToString().Equals("System.Dynamic.ExpandoObject"))
                {
                    // The dictionary indexer throws KeyNotFoundException if the expando has no
                    // entry for the chosen name.
                    valorPropiedad = ((IDictionary<String, Object>)registro)[!String.IsNullOrEmpty(col.Render) ? col.Render : col.PropiedadMapeo];
                }
                else
                {
                    valorPropiedad = Tools.ObtenerValorPropiedad(!String.IsNullOrEmpty(col.Render) ? col.Render : col.PropiedadMapeo, registro, false);
                }
                switch (col.TipoColumna)
                {
                    case enumTipoColumna.Texto:
                        // Finds the existing TextBlock for this row and column. When the value is
                        // null the block is skipped, so the cell keeps its previous text and no
                        // event is raised.
                        string name = String.Format("txtCelda_{0}_{1}", renglon, numCol);
                        TextBlock txtCelda = (TextBlock)grdBase.FindName(name);
                        if (valorPropiedad != null)
                        {
                            if (!String.IsNullOrEmpty(col.Formato))
                            {
                                String valor = String.Empty;
                                // With Formato set, only boxed decimal, Int32, Int64 and DateTime
                                // values are formatted, matched on GetType().Name. For example, a
                                // boxed 5m has the name "Decimal" and, with format "N2", shows
                                // "5.00" under an invariant-like culture. A value of any other
                                // type leaves valor empty, and the cell shows only the leading
                                // space.
                                switch (valorPropiedad.GetType().Name)
                                {
                                    case "decimal":
                                    case "Decimal":
                                        valor = ((decimal)valorPropiedad).ToString(col.Formato).Replace("\r", " ");
                                        break;
                                    case "int":
                                    case "Int32":
                                        valor = ((int)valorPropiedad).ToString(col.Formato).Replace("\r", " ");
                                        break;
                                    case "Int64":
                                        valor = ((Int64)valorPropiedad).ToString(col.Formato).Replace("\r", " ");
                                        break;
                                    case "DateTime":
                                        valor = ((DateTime)valorPropiedad).ToString(col.Formato).Replace("\r", " ");
                                        break;
                                }
                                // Every displayed value is prefixed with one space, both here and
                                // in the unformatted branch.
                                txtCelda.Text = String.Format(" {0}", valor);
                            }
                            else
                            {
                                txtCelda.Text = String.Format(" {0}", valorPropiedad.ToString().Replace("\r", " "));
                            }

                            #region enviar evento


                            //Sí no hay valor para este control, no dibujamos y no ejecutamos el evento
                            if (oc != null)
                            {
                                // In editor mode the event is raised for rows up to
                                // ObtenerTotalRegistros() - 1. A higher row gets it only when
                                // AgregaRenglonAutomatico is off. Example: with a total of 5, rows
                                // 0 to 4 always raise it, and row 5 is skipped when rows are added
                                // automatically. The arguments are row, column, raw value, cell
                                // control and record, in that order.
                                if (this.EsEditor)
                                {
                                    int CuantosRenglones = this.ObtenerTotalRegistros() - 1;
                                    if (renglon <= CuantosRenglones)
                                    {
                                        //Primera pasada, solo EVENTO, aún no tiene fuente asignada
                                        oc.Invoke(new Object[] { renglon, numCol, valorPropiedad, txtCelda, registro }, new EventArgs());
                                    }
                                    else
                                    {
                                        if (!AgregaRenglonAutomatico)
                                        {
                                            oc.Invoke(new Object[] { renglon, numCol, valorPropiedad, txtCelda, registro }, new EventArgs());
                                        }
                                    }
                                }
                                else
                                {
                                    // Outside editor mode every text cell with a non-null value
                                    // raises the event.
                                    oc.Invoke(new Object[] { renglon, numCol, valorPropiedad, txtCelda, registro }, new EventArgs());
                                }
                            }
                            #endregion

                            //Si es un renglon de asignación de Unidades, para combinar columnas
                            if (CumpleCondicionCombinarCelda && NumeroColumnasCombinar > 0)
                            {
                                // When both combine settings hold, the text cell spans
                                // NumeroColumnasCombinar grid columns. These are control-wide
                                // settings, so they affect every text cell filled while they are
                                // set.
                                txtCelda.SetValue(Grid.ColumnSpanProperty, this.NumeroColumnasCombinar);
                            }
                        }
                        break;
                    case enumTipoColumna.Imagen:
                        //Sí no hay valor para este control, no dibujamos
                        if (valorPropiedad != null)
                        {
                            //Manejo de rutas de imagenes
                            String rutaBase = "../";

                            // Image paths start with "../" unless the column's route type is
                            // Servidor, in which case Tools.ServerUri() is the prefix. The value
                            // is appended directly, so "img/a.png" becomes "../img/a.png".
                            if (col.TipoRutaImagen.Equals(enumRutasImagen.Servidor))
                            {
                                rutaBase = Tools.ServerUri();
                            }

                            String name2 = String.Format("img_{0}_{1}_imagenrenglon", renglon, numCol);
                            Image img = (Image)grdBase.FindName(name2);
                            // A new BitmapImage is assigned on every refill, replacing whatever
                            // source the image had.
                            img.Source = new BitmapImage(new Uri(String.Format("{0}{1}", rutaBase, valorPropiedad.ToString()), UriKind.RelativeOrAbsolute));



                            // Columnas[numCol] is the same column as col, because numCol tracks
                            // the foreach position. The fixed ToolTipImagen is set first. A
                            // non-null value read through PropiedadMapeoToolTip then replaces it,
                            // so the per-record tooltip wins when both exist.
                            if (!String.IsNullOrEmpty(Columnas[numCol].ToolTipImagen))
                            {
                                ToolTipService.SetToolTip(img, Columnas[numCol].ToolTipImagen);
                            }

                            if (!String.IsNullOrEmpty(Columnas[numCol].PropiedadMapeoToolTip))
                            {
                                //Agregar tooltip a la imagen
                                object valor = Tools.ObtenerValorPropiedad(Columnas[numCol].PropiedadMapeoToolTip, registro, false);

                                if (valor != null)
                                {
                                    ToolTipService.SetToolTip(img, valor.ToString());
                                }
                            }
                        }
                        break;
                    case enumTipoColumna.Check:
                        string nameCheck = String.Format("chk_{0}_{1}", renglon, numCol);
                        CajaCheck chkColumna = (CajaCheck)grdBase.FindName(nameCheck);
                        // Check columns read their value again by PropiedadMapeo alone, ignoring
                        // Render and the ExpandoObject path. The cast to bool throws if the value
                        // is null or not a boolean.
                        valorPropiedad = Tools.ObtenerValorPropiedad(col.PropiedadMapeo, registro, false);
                        chkColumna.IsEnabled = col.HabilitarColumnaCheck;
                        chkColumna.IsChecked = (bool)valorPropiedad;

                        // This is the same condition every CrearCelda* method uses: in editor mode
                        // with automatic rows, controls on the row whose index equals
                        // ObtenerTotalRegistros() are collapsed.
                        if (renglon == this.ObtenerTotalRegistros() &&
                            this.EsEditor &&
                            this.AgregaRenglonAutomatico)
                        {
                            chkColumna.Visibility = System.Windows.Visibility.Collapsed;
                        }
                        break;
                    case enumTipoColumna.Hipervinculo:
                        string nameHipervinculo = String.Format("hip_{0}_{1}", renglon, numCol);
                        Etiqueta eti = (Etiqueta)grdBase.FindName(nameHipervinculo);

                        // Unlike text cells, a null value only keeps the old label text. The
                        // tooltip logic and the event below still run.
                        if (valorPropiedad != null)
                        {
                            eti.Text = valorPropiedad.ToString();
                        }

                        // A column-level ToolTipHipervinculo takes precedence. Without one, the
                        // value itself becomes the tooltip, but only when its text is non-empty.
                        if (String.IsNullOrEmpty(col.ToolTipHipervinculo))
                        {
                            if (valorPropiedad != null && !String.IsNullOrEmpty(valorPropiedad.ToString()))
                            {
                                ToolTipService.SetToolTip(eti, valorPropiedad);
                            }
                        }
                        else
                        {
                            ToolTipService.SetToolTip(eti, col.ToolTipHipervinculo);
                        }

                        #region enviar evento

                        if (oc != null)
                        {
                            // This uses the same editor-mode gating as text cells: rows past
                            // ObtenerTotalRegistros() - 1 raise the event only when
                            // AgregaRenglonAutomatico is off.
                            if (this.EsEditor)
                            {
                                int CuantosRenglones = this.ObtenerTotalRegistros() - 1;
                                if (renglon <= CuantosRenglones)
                                {
                                    //Primera pasada, solo EVENTO, aún no tiene fuente asignada
                                    oc.Invoke(new Object[] { renglon, numCol, valorPropiedad, eti, registro }, new EventArgs());
                                }
                                else
                                {
                                    if (!AgregaRenglonAutomatico)
                                    {
                                        oc.Invoke(new Object[] { renglon, numCol, valorPropiedad, eti, registro }, new EventArgs());
                                    }
                                }
                            }
                            else
                            {
                                oc.Invoke(new Object[] { renglon, numCol, valorPropiedad, eti, registro }, new EventArgs());
                            }
                        }
                        #endregion
                        break;
                }
                // numCol goes up for every column, including types with no case, so indexes stay
                // aligned with Columnas.
                numCol++;
            }
        }

        /// <summary>
        /// Creates fresh cell controls for one row, one per column, and adds them to grdBase. The
        /// fill methods and the edit handlers depend on the names and grid positions these controls
        /// receive. Each column type picks its value conversion before calling its CrelCelda*
        /// method.
        /// </summary>
        private void DibujarCeldas(int renglon, object registro)
        {
            int numCol = 0;
            // Row limit for Basico mode: ActualHeight is converted to int (Convert rounds to the
            // nearest value) and integer-divided by 18, minus one. Example: a height of 200 gives
            // 200 / 18 = 11, so the limit is 10, and rows 11 and up are created collapsed. A
            // height of 0 gives a limit of -1, so every row is hidden in Basico mode.
            int LimiteBasico = System.Convert.ToInt32(this.ActualHeight) / 18 - 1;
            bool Ocultar = false;
            if (renglon > LimiteBasico && this.Basico)
            {
                Ocultar = true;
            }
            foreach (ColumnaGrid col in Columnas)
            {
                //Obtenemos el valor de la propiedad del registro
                object valorPropiedad = null;

                if (registro.GetType().ToString().Equals("System.Dynamic.ExpandoObject"))
                {
                    valorPropiedad = ((IDictionary<String, Object>)registro)[!String.IsNullOrEmpty(col.Render) ? col.Render : col.PropiedadMapeo];
                }
                else
                {
                    valorPropiedad = Tools.ObtenerValorPropiedad(!String.IsNullOrEmpty(col.Render) ? col.Render : col.PropiedadMapeo, registro, false);
                }

                switch (col.TipoColumna)
                {
                    case enumTipoColumna.Texto:
                        // Text cells are created whether or not the value is null. The record is
                        // passed along for the event raised during creation.
                        CrearCeldaTexto(renglon, numCol, col, valorPropiedad, registro,Ocultar);
                        break;
                    case enumTipoColumna.Imagen:
                        //Sí no hay valor para este control, no dibujamos
                        if (valorPropiedad != null)
                        {
                            CrearCeldaImagen(renglon, numCol, valorPropiedad, col.TipoRutaImagen, registro, Ocultar);
                        }
                        break;
                    case enumTipoColumna.Check:
                        valorPropiedad = Tools.ObtenerValorPropiedad(col.PropiedadMapeo, registro, false);
                        // An empty string turns into false before the cast. Any other value must
                        // already be a boolean for the cast to succeed.
                        if (String.IsNullOrEmpty(valorPropiedad.ToString()))
                        {
                            valorPropiedad = false;
                        }
                        CrearCeldaCheckBox(renglon, numCol, (bool)valorPropiedad, col.PropiedadMapeo, col.HabilitarColumnaCheck, Ocultar);
                        break;
                    case enumTipoColumna.Hipervinculo:
                        CrearCeldaHipervinculo(renglon, numCol, col, valorPropiedad, registro, Ocultar);
                        break;
                    case enumTipoColumna.Fecha:
                        valorPropiedad = Tools.ObtenerValorPropiedad(col.PropiedadMapeo, registro, false);
                        // The Fecha value is cast to DateTime?, so a null value reaches the
                        // control as no date.
                        CrearCeldaFecha(renglon, numCol, (DateTime?)valorPropiedad, col.PropiedadMapeo, col.HabilitarColumnaFecha, Ocultar);
                        break;
                    case enumTipoColumna.CajaTexto:
                        valorPropiedad = Tools.ObtenerValorPropiedad(col.PropiedadMapeo, registro, false);
                        // A null text value becomes an empty string. The enabled flag for this
                        // cell comes from HabilitarColumnaFecha.
                        CrearCeldaCajaTexto(renglon, numCol, (valorPropiedad == null ? "" : valorPropiedad.ToString()), col.PropiedadMapeo, col.HabilitarColumnaFecha, Ocultar);
                        break;
                    case enumTipoColumna.Combo:
                        valorPropiedad = Tools.ObtenerValorPropiedad(col.PropiedadMapeo, registro, Ocultar);
                        if (valorPropiedad == null)
                        { 
                            valorPropiedad = "";
                        }
                        // A null or empty Combo value becomes the id 0. Anything else goes through
                        // int.Parse, so "7" becomes 7, and non-numeric text throws
                        // FormatException.
                        CrearCeldaCombo(renglon, numCol, string.IsNullOrEmpty(valorPropiedad.ToString()) ? 0 : int.Parse(valorPropiedad.ToString()), col.PropiedadMapeo, col.HabilitarColumnaFecha, Ocultar);
                        break; 
                }
                numCol++;
            }
        }

        /// <summary>
        /// Pushes a record's current values into a row that already has controls, then runs a
        /// layout pass. Unlike ColocarValoresCeldas, it raises the event for every non-null text
        /// cell regardless of editor mode. Image cells get only their tooltip refreshed, not a new
        /// source.
        /// </summary>
        private void AsignarValorCeldasRenglon(int renglon, object registro)
        {
            int numCol = 0;
            //Colocamos por cada propiedad del objeto, la cold del bolrizo
            foreach (ColumnaGrid col in Columnas)
            {
                //Obtenemos el valor de la propiedad del registro
                object valorPropiedad = null;
                if (registro.GetType().ToString().Equals("System.Dynamic.ExpandoObject"))
                {
                    valorPropiedad = ((IDictionary<String, Object>)registro)[!String.IsNullOrEmpty(col.Render) ? col.Render : col.PropiedadMapeo];
                }
                else
                {
                    valorPropiedad = Tools.ObtenerValorPropiedad(!String.IsNullOrEmpty(col.Render) ? col.Render : col.PropiedadMapeo, registro, false);
                }

                switch (col.TipoColumna)
                {
                    case enumTipoColumna.Texto:
                        // A null text value leaves the cell untouched and raises no event.
                        if (valorPropiedad != null)
                        {
                            string name = String.Format("txtCelda_{0}_{1}", renglon, numCol);
                            TextBlock txtCelda = (TextBlock)grdBase.FindName(name);
                            if (!String.IsNullOrEmpty(col.Formato))
                            {
                                String valor = String.Empty;
                                switch (valorPropiedad.GetType().Name)
                                {
                                    case "decimal":
                                    case "Decimal":
                                        valor = ((decimal)valorPropiedad).ToString(col.Formato).Replace("\r", " ");
                                        break;
                                    case "int":
                                    case "Int32":
                                        valor = ((int)valorPropiedad).ToString(col.Formato).Replace("\r", " ");
                                        break;
                                    case "Int64":
                                        valor = ((Int64)valorPropiedad).ToString(col.Formato).Replace("\r", " ");
                                        break;
                                    case "DateTime":
                                        valor = ((DateTime)valorPropiedad).ToString(col.Formato).Replace("\r", " ");
                                        break;
                                }
                                txtCelda.Text = String.Format(" {0}", valor);
                            }
                            else
                            {
                                txtCelda.Text = String.Format(" {0}", valorPropiedad.ToString().Replace("\r", " "));
                            }
                            // Updating the TextBlock's layout before invoking the event means
                            // handlers receive a control already measured with the new text.
                            txtCelda.UpdateLayout();

                            #region enviar evento

                            if (oc != null)
                            {
                                oc.Invoke(new Object[] { renglon, numCol, valorPropiedad, txtCelda, registro }, new EventArgs());
                            }
                            #endregion
                        }
                        break;
                    case enumTipoColumna.Imagen:
                        String nameImg = String.Format("img_{0}_{1}_imagenrenglon", renglon, numCol);
                        Image img = (Image)grdBase.FindName(nameImg);

                        // Here the two tooltip sources exclude each other. When
                        // PropiedadMapeoToolTip is set it alone decides, and a null value leaves
                        // the old tooltip. ToolTipImagen applies only otherwise, and only when the
                        // cell's value is not null.
                        if (!String.IsNullOrEmpty(col.PropiedadMapeoToolTip))
                        {
                            //Agregar tooltip a la imagen
                            object valor = Tools.ObtenerValorPropiedad(col.PropiedadMapeoToolTip, registro, false);

                            if (valor != null)
                            {
                                ToolTipService.SetToolTip(img, valor.ToString());
                            }
                        }
                        else
                        {
                            if (valorPropiedad != null)
                            {
                                if (!String.IsNullOrEmpty(Columnas[numCol].ToolTipImagen))
                                {
                                    ToolTipService.SetToolTip(img, Columnas[numCol].ToolTipImagen);
                                }
                            }
                        }
                        break;
                    case enumTipoColumna.Check:
                        string nameChk = String.Format("chk_{0}_{1}", renglon, numCol);
                        CajaCheck chkColumna = (CajaCheck)grdBase.FindName(nameChk);
                        // Visibility is decided before the value is applied. The bool cast throws
                        // on a null or non-boolean value, as in ColocarValoresCeldas.
                        if (renglon == this.ObtenerTotalRegistros() &&
                            this.EsEditor &&
                            this.AgregaRenglonAutomatico)
                        {
                            chkColumna.Visibility = System.Windows.Visibility.Collapsed;
                        }
                        valorPropiedad = Tools.ObtenerValorPropiedad(col.PropiedadMapeo, registro, false);
                        chkColumna.IsChecked = (bool)valorPropiedad;
                        chkColumna.IsEnabled = col.HabilitarColumnaCheck;
                        break;
                    case enumTipoColumna.Hipervinculo:
                        string nameHipervinculo = String.Format("hip_{0}_{1}", renglon, numCol);
                        Etiqueta eti = (Etiqueta)grdBase.FindName(nameHipervinculo);
                        // Only the label text is replaced. Hyperlink tooltips are not refreshed by
                        // this method.
                        eti.Text = valorPropiedad.ToString();
                        break;
                }
                numCol++;
            }
            // A single layout pass over the whole grid follows all the per-cell updates.
            grdBase.UpdateLayout();
        }
        #region crear celdas en grid
        /// <summary>
        /// Creates a hyperlink label cell, sets its tooltip, wires its click handler, places it in
        /// grdBase and then raises the cell event under the editor-mode gating.
        /// </summary>
        private void CrearCeldaHipervinculo(int renglon, int numCol, ColumnaGrid col, object valorPropiedad, object registro, bool ocultar)
        {
            // On the automatic extra row the value is blanked before the label is built. The label
            // therefore shows nothing and gets no value tooltip.
            if(renglon == this.ObtenerTotalRegistros() &&
                this.EsEditor &&
                this.AgregaRenglonAutomatico)
            {
                //Debe ir vacia la caja de texto
                valorPropiedad = "";
            }

            // The "hip_{row}_{col}" name is the one ColocarValoresCeldas and
            // AsignarValorCeldasRenglon look up with FindName.
            Etiqueta eti = new Etiqueta
            {
                Visibility = ocultar ? Visibility.Collapsed : Visibility.Visible,
                Name = String.Format("hip_{0}_{1}", renglon, numCol),
                Width = col.Width,
                TextAlignment = col.Alineacion,
                TextWrapping = TextWrapping.Wrap,
                Text = valorPropiedad.ToString(),
                EsHipervinculo = true
            };


            if (String.IsNullOrEmpty(col.ToolTipHipervinculo))
            {
                if (valorPropiedad != null && !String.IsNullOrEmpty(valorPropiedad.ToString()))
                {
                    ToolTipService.SetToolTip(eti, valorPropiedad);

                }
            }
            else
            {
                ToolTipService.SetToolTip(eti, col.ToolTipHipervinculo);
            }


            // Clicks on the label are routed to eti_Hipervinculo_onClick.
            eti.Hipervinculo_onClick += new EventHandler(eti_Hipervinculo_onClick);

            // The attached Grid.Row and Grid.Column values place the label in the grdBase cell
            // matching its indexes.
            eti.SetValue(Grid.RowProperty, renglon);
            eti.SetValue(Grid.ColumnProperty, numCol);
            this.grdBase.Children.Add(eti);

            #region enviar evento

            // The gating is the same as in ColocarValoresCeldas. Because of the blanking above, an
            // extra row that did raise the event would pass an empty string as the value.
            if (oc != null)
            {
                if (this.EsEditor)
                {
                    int CuantosRenglones = this.ObtenerTotalRegistros() - 1;
                    if (renglon <= CuantosRenglones)
                    {
                        //Primera pasada, solo EVENTO, aún no tiene fuente asignada
                        oc.Invoke(new Object[] { renglon, numCol, valorPropiedad, eti, registro }, new EventArgs());
                    }
                    else
                    {
                        if (!AgregaRenglonAutomatico)
                        {
                            oc.Invoke(new Object[] { renglon, numCol, valorPropiedad, eti, registro }, new EventArgs());
                        }
                    }
                }
                else
                {
                    oc.Invoke(new Object[] { renglon, numCol, valorPropiedad, eti, registro }, new EventArgs());
                }
            }
            #endregion
        }

        /// <summary>
        /// Crea una nueva celda dinamicamente, apartir de una columna definida
        /// </summary>
        /// <param name="renglon">numero de renglon</param>
        /// <param name="numCol">número de columna</param>
        private void CrearCeldaCajaTexto(int renglon, int numCol, string valor, string propiedadMapeo, bool habilitar = true, bool ocultar = false)
        {
            // Settings come from Columnas[numCol]. The name "txtCol_{row}_{col}" is what
            // CeldaCajaTexto_lost_focus splits to find the row and column being edited.
            CajaTexto txt = new CajaTexto
            {
                Name = String.Format("txtCol_{0}_{1}", renglon, numCol),
                Etiqueta = "",
                PermitirVariosEspacios = true,
                Separador = "",
                TextoAyuda = Columnas[numCol].TextoAyuda,
                Text = valor,
                TipoDato = Columnas[numCol].TipoDato,
                Longitud = Columnas[numCol].Longitud,
                WidthEtiqueta = 0.00,
                IsEnabled = habilitar,
                Visibility = ocultar ? Visibility.Collapsed : Visibility.Visible
            };

            // The text box on the automatic extra row is collapsed in editor mode.
            if (renglon == this.ObtenerTotalRegistros() &&
                this.EsEditor &&
                this.AgregaRenglonAutomatico)
            {
                txt.Visibility = System.Windows.Visibility.Collapsed;
            }

            

            // These lambdas capture renglon and numCol, so each event reports this cell's own
            // position. Each delegate is checked for null when the event fires, not when the box
            // is created.
            txt.CajaTexto_KeyDown += (s, a) =>
            {
                //Disparamos el evento y mandamos el texto, el renglon y la propiedad
                if (nz != null)
                {
                    nz.Invoke(new Object[] { s, renglon, numCol }, a);
                }
            };
            // The forward and back navigation events pass the box's Name rather than the sender,
            // together with the row and column.
            txt.OnControlAdelante += (s, a) =>
            {
                if (nx != null)
                {
                    nx.Invoke(new Object[] { txt.Name, renglon, numCol }, a);
                }
            };
            txt.OnControlAtras += (s, a) =>
            {
                if (ny != null)
                {
                    ny.Invoke(new Object[] { txt.Name, renglon, numCol }, a);
                }
            };
            // Losing focus commits the box's text into the matching record of FuenteDatos.
            txt.LostFocus += new RoutedEventHandler(CeldaCajaTexto_lost_focus);

            txt.SetValue(Grid.RowProperty, renglon);
            txt.SetValue(Grid.ColumnProperty, numCol);
            this.grdBase.Children.Add(txt);

            #region enviar evento

            // The event passes null where other cell types pass the record. Only the text value is
            // available here.
            if (oc != null)
            {
                if (this.EsEditor)
                {
                    int CuantosRenglones = this.ObtenerTotalRegistros() - 1;
                    if (renglon <= CuantosRenglones)
                    {
                        //Primera pasada, solo EVENTO, aún no tiene fuente asignada
                        oc.Invoke(new Object[] { renglon, numCol, valor, txt, null }, new EventArgs());
                    }
                    else
                    {
                        if (!AgregaRenglonAutomatico)
                        {
                            oc.Invoke(new Object[] { renglon, numCol, valor, txt, null }, new EventArgs());
                        }
                    }
                }
                else
                {
                    oc.Invoke(new Object[] { renglon, numCol, valor, txt, null }, new EventArgs());
                }
            }
            #endregion
        }

        /// <summary>
        /// Crea una celda de tipo Combo
        /// </summary>
        /// <param name="renglon">Renglon donde estara la celda</param>
        /// <param name="numCol">Columna</param>
        /// <param name="propiedadMapeo">Propiedad con la cual se mapeara la fuente de datos</param>
        private void CrearCeldaCombo(int renglon, int numCol, int valor, string propiedadMapeo, bool habilitar = true, bool ocultar=false)
        {
            // Built from the column's entity, filter, data type, width and length, and displays
            // the "ClaveNombre" member. Selecting an item writes back through
            // combo_selected_change. Unlike other cell types, no cell event is raised.
            ComboText txt = new ComboText
            {
                Name = String.Format("cboCol_{0}_{1}", renglon, numCol),
                Etiqueta = "",
                Separador = "",
                TextoAyuda = Columnas[numCol].TextoAyuda,
                NombreEntidad = Columnas[numCol].Entidad,
                AutoCargar = Columnas[numCol].AutoCargarCombo,
                FiltroHQL = Columnas[numCol].Filtro, //Referencia para filtro, ejemplo Almacen.IdAlmacen == 14
                TipoDato = Columnas[numCol].TipoDato,
                WidthEtiqueta = 0.00,
                WidthEtiquetaDerecha = 0.00,
                Width = Columnas[numCol].Width,
                Longitud = Columnas[numCol].Longitud,
                CampoMostrarPropiedad = "ClaveNombre",
                IsEnabled = habilitar,
                Visibility = ocultar ? Visibility.Collapsed : Visibility.Visible
            };
            // The stored id is applied in the TerminoAutocargar handler rather than at
            // construction. An id of 0 from DibujarCeldas is applied the same way.
            txt.TerminoAutocargar += (s, a) =>
            {
                    txt.SelectedId = valor;
            };
            // The combo on the automatic extra row is collapsed in editor mode.
            if (renglon == this.ObtenerTotalRegistros() &&
                this.EsEditor &&
                this.AgregaRenglonAutomatico)
            {
                txt.Visibility = System.Windows.Visibility.Collapsed;
            }
            txt.ElementoSeleccionado += new EventHandler(combo_selected_change);

            txt.SetValue(Grid.RowProperty, renglon);
            txt.SetValue(Grid.ColumnProperty, numCol);
            this.grdBase.Children.Add(txt);
        }

        private void CrearCeldaFecha(int renglon, int numCol, DateTime? valor, string propiedadMapeo, bool habilitar = true, bool ocultar = false)
        {
            // The date control uses the "chk_" prefix, like check boxes. Its name stays unique
            // because each column index holds only one control. No cell event is raised for dates.
            ctrlFecha chk = new ctrlFecha
            {
                Name = String.Format("chk_{0}_{1}", renglon, numCol),
                Etiqueta = "",
                Separador = "",
                TextoAyuda = Columnas[numCol].TextoAyuda,
                Fecha = valor,
                WidthEtiqueta = 0.00,
                IsEnabled = habilitar,
                Visibility = ocultar ? Visibility.Collapsed : Visibility.Visible
            };

            if (renglon == this.ObtenerTotalRegistros() &&
                this.EsEditor &&
                this.AgregaRenglonAutomatico)
            {
                chk.Visibility = System.Windows.Visibility.Collapsed;
            }


            // Both losing focus and picking a date go to the same handler, fecha_lost_focus.
            chk.LostFocus += new RoutedEventHandler(fecha_lost_focus);
            chk.FechaSeleccionada += new EventHandler(fecha_lost_focus);
            chk.SetValue(Grid.RowProperty, renglon);
            chk.SetValue(Grid.ColumnProperty, numCol);
            this.grdBase.Children.Add(chk);
        }

        private void combo_selected_change(Object sender, EventArgs e)
        {
            // The control name splits into prefix, row and column. Grid row r maps to record r - 1
            // in FuenteDatos, so "cboCol_3_1" means record index 2, column 1.
            ComboText combo = (ComboText)sender;
            //Obtenemos el número del renglon
            string[] nombreCompletoControl = combo.Name.Split('_');
            string nombreRegistro = nombreCompletoControl[1];
            int numRenglon = int.Parse(nombreRegistro) - 1;
            //Numero de columna
            int numColumna = int.Parse(nombreCompletoControl[2]);

            // The value is written only when the column has a mapped property and a data source is
            // set. Otherwise the selection changes only the combo.
            if (!String.IsNullOrEmpty(Columnas[numColumna].PropiedadMapeo))
            {
                if (FuenteDatos != null)
                {
                    //Obtenemos el registro en el que se modifico el dato
                    object regActual = FuenteDatos.Cast<object>().ToList<object>()[numRenglon];
                    //Se hace esto dado que no estamos dentro del contexto de SM y queremos
                    //que el evento se pueda suscribir de la manera normal, el cambio se 
                    //lo paso al registro de la lista, en lugar del objeto que esta produciendo el evento
                    Tools.SetearValorPropiedad(Columnas[numColumna].PropiedadMapeo, regActual, combo.SelectedId.ToString());
                }
            }
        }

        private void CeldaCajaTexto_lost_focus(object sender, EventArgs e)
        {
            // Everything, including name parsing, runs inside the try. Any failure, such as a bad
            // index, a missing property or unparseable text, is shown as an alert, and nw is not
            // invoked.
            try
            {
                CajaTexto combo = (CajaTexto)sender;
                //Obtenemos el número del renglon
                string[] nombreCompletoControl = combo.Name.Split('_');
                string nombreRegistro = nombreCompletoControl[1];
                // The row parsing works as in combo_selected_change: "txtCol_3_1" means record
                // index 2, column 1.
                int numRenglon = int.Parse(nombreRegistro) - 1;
                //Numero de columna
                int numColumna = int.Parse(nombreCompletoControl[2]);

                // regActual stays null when the column has no mapping or there is no source. In
                // that case nw receives null as the record.
                object regActual = null;
                if (!String.IsNullOrEmpty(Columnas[numColumna].PropiedadMapeo))
                {
                    if (FuenteDatos != null)
                    {
                        //Obtenemos el registro en el que se modifico el dato
                        object regCambiar = FuenteDatos.Cast<object>().ToList<object>()[numRenglon];
                        // ExpandoObject records receive the text under the mapped key, and the
                        // dictionary indexer adds the key if it is absent.
                        regActual = regCambiar;
                        //Se hace esto dado que no estamos dentro del contexto de SM y queremos
                        //que el evento se pueda suscribir de la manera normal, el cambio se 
                        //lo paso al registro de la lista, en lugar del objeto que esta produciendo el evento
                        if (regCambiar.GetType().ToString().Equals("System.Dynamic.ExpandoObject"))
                        {
                            ((IDictionary<String, Object>)regCambiar)[Columnas[numColumna].PropiedadMapeo] = combo.Text;
                        }
                        else
                        {
                            // For ordinary records the property is found by reflection. A property
                            // of type Decimal gets decimal.Parse of the text under the current
                            // culture, and empty text stores 0. Every other property receives the
                            // raw string, so a non-string, non-decimal property throws and ends in
                            // the alert. A missing property makes GetProperty return null, which
                            // also lands in the catch.
                            if (regCambiar.GetType().GetProperty(Columnas[numColumna].PropiedadMapeo).PropertyType.ToString() == "System.Decimal")
                            {
                                if (!String.IsNullOrEmpty(combo.Text))
                                {
                                    regCambiar.GetType().GetProperty(Columnas[numColumna].PropiedadMapeo).SetValue(regCambiar, decimal.Parse(combo.Text), null);
                                }
                                else {
                                    regCambiar.GetType().GetProperty(Columnas[numColumna].PropiedadMapeo).SetValue(regCambiar, decimal.Parse("0.00"), null);
                                }
                            }
                            else
                            {
                                regCambiar.GetType().GetProperty(Columnas[numColumna].PropiedadMapeo).SetValue(regCambiar, combo.Text, null);
                            }
                        }
                    }
                }
                #region enviar evento

                // nw receives the record index (already reduced by one), the column, the text box
                // and the updated record.
                if (nw != null)
                {
                    nw.Invoke(new Object[] { numRenglon, numColumna, combo, regActual }, new EventArgs());
                }
                #endregion
            }
            catch (Exception ex)
            {
                // The exception message is shown with a single accept button, and the edit is not
                // re-raised to the caller.
                CajaAlerta.Mostrar("Ocurrio un error: " + ex.Message, enumTipoAlerta.error, enumTipoSecuenciaBotones.Aceptar);
            }
        }

        #endregion



        #endregion
    }
}
