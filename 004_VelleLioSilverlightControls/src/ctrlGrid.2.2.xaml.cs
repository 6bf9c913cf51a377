/*
 * Searches the grid's rows and handles its mouse and editor events. LocalizarDato lowercases the
 * text, strips acute accents from vowels and scans each column of each row from ObtenerListaDatos,
 * selecting the next match after _ultimoIndiceEncontrado and showing the position and total in
 * txtConincidencias. The header, cell and row mouse handlers return early when Habilitar is false
 * (right click does not check it), and otherwise sort, select, highlight or raise the fx, gc and
 * gd delegates. The editor handlers pass keys, focus loss and cell completion to fq, fr and fm.
 * They validate each control, and after the last editor they validate the whole row before
 * FinalizarEdicionRenglon.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;

namespace VelleLio.Silverlight.Controls
{
    public partial class ctrlGrid : UserControl
    {
        /// <summary>
        /// Método de búsqueda de datos en el Grid.
        /// </summary>
        /// <param name="texto">El texto de la cadena buscada.</param>
        /// <param name="determinarCoincidencias">Indica si se determinarán las coincidencias.</param>
        /// <param name="esenter">Indica si se presionó la tecla enter.</param>
        private void LocalizarDato(string texto = "", bool determinarCoincidencias = false, bool esenter = false)
        {
            // Indica que no se ha encontrado el item.
            encontro = false;
            // An empty or null text skips the search and goes to the else branch, which resets the
            // counters and clears the match label.
            if (!String.IsNullOrEmpty(texto))
            {
                // Aplicaremos la cadena con todos los caracteres
                // en minusculas para facilitar la búsqueda.
                var cadena = texto;
                // ToLower runs before the vowel replacements, so "Á" becomes "á" and then "a".
                // Letters such as "ñ" or "ü" are left unchanged.
                cadena = cadena.ToLower().Replace("á", "a").Replace("é", "e").
                    Replace("í", "i").Replace("ó", "o").Replace("ú", "u");
                // Si la cadena anterior y la actual
                // han cambiado.
                if (cadena != _ultimaLocalizacion)
                {
                    // Reiniciar número de enters.
                    numeroEnters = 1;
                    // Reiniciar número de coincidencias.
                    countCoincidencias = 0;
                    // Reiniciar el búscador.
                    _ultimoIndiceEncontrado = 0;
                }
                // Storing the normalized text lets the next call tell a repeated search, such as
                // another Enter, from a new one that must restart at the first row.
                _ultimaLocalizacion = cadena;
                // i is a 1-based row position, the same numbering SeleccionarRenglon and the
                // "renglon_{i}" element names use.
                int i = 1;
                foreach (dynamic item in ObtenerListaDatos())
                {
                    // A normal search only looks at rows after the last hit, so repeated calls
                    // step forward. The counting pass (determinarCoincidencias) examines every
                    // row.
                    if (i > _ultimoIndiceEncontrado || determinarCoincidencias)
                    {
                        // There is no break between columns. In the counting pass a row that
                        // matches in two columns adds two to countCoincidencias.
                        foreach (ColumnaGrid columna in Columnas)
                        {
                            // The value is read through Render when it is set and through
                            // PropiedadMapeo otherwise. A null value is skipped.
                            object valor = Tools.ObtenerValorPropiedad(
                                String.IsNullOrEmpty(columna.Render) ? columna.PropiedadMapeo : columna.Render, item);
                            if (valor != null)
                            {
                                String cadenaColumna = valor.ToString();
                                cadenaColumna = cadenaColumna.ToLower().Replace("á", "a").Replace("é", "e").
                                    Replace("í", "i").Replace("ó", "o").Replace("ú", "u");
                                // This is a substring match. For example, "jose" matches the cell
                                // text "José Pérez" once both are normalized.
                                if (((String)cadenaColumna).ToString().ToLower().IndexOf(cadena.ToLower()) != -1)
                                {
                                    if (!determinarCoincidencias)
                                    {
                                        encontro = true; // El texto se encontró.
                                        // Only the first match after the previous hit is selected,
                                        // and its position is stored so the next search continues
                                        // from there.
                                        SeleccionarRenglon(i, false, false);
                                        _ultimoIndiceEncontrado = i;
                                        if (!esenter)
                                        {
                                            // For a non-Enter search, a second pass with counting
                                            // enabled totals the matches and writes the "1 de N"
                                            // label before this call returns.
                                            LocalizarDato(texto, true);
                                        }
                                        else
                                        {
                                            // Enter advances the displayed position and wraps
                                            // around. With 3 matches, numeroEnters goes from 3 to
                                            // 4, is reset to 1 and the label shows "1 de 3
                                            // Encontrados".
                                            numeroEnters++;
                                            if (numeroEnters > countCoincidencias)
                                            {
                                                numeroEnters = 1;
                                            }
                                            txtConincidencias.Text = String.Format("{0} de {1} {2}", numeroEnters, countCoincidencias.ToString("#,##0"),
                                                countCoincidencias == 0 || countCoincidencias > 1 ? "Encontrados" : "Encontrado");
                                        }
                                        // Returning here ends the scan at the first hit, so the
                                        // wrap-around and label code below does not run for this
                                        // call.
                                        return;
                                    }
                                    else
                                    {
                                        if (!esenter)
                                        {
                                            countCoincidencias++;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    i++;
                }
                if (!determinarCoincidencias)
                {
                    // When no row after the last hit matches, the index is reset to 0 and the
                    // search repeats from the top. If no row matches at all, the index is already
                    // 0 on the retry, so the recursion stops.
                    if (!encontro && _ultimoIndiceEncontrado > 0) // no se encontró el dato y el _ultimoIndiceEncontrado es mayor a cero (mayor a primer renglón)
                    {
                        _ultimoIndiceEncontrado = 0;
                        LocalizarDato(texto, determinarCoincidencias, esenter);
                    }
                }
                if (!esenter)
                {
                    // With no matches the label reads "0 Encontrados". Otherwise it always starts
                    // at "1 de".
                    if (countCoincidencias > 0)
                        txtConincidencias.Text = String.Format("1 de {0} {1}", countCoincidencias.ToString("#,##0"),
                            countCoincidencias == 0 || countCoincidencias > 1 ? "Encontrados" : "Encontrado");
                    else
                        txtConincidencias.Text = String.Format("{0} {1}", countCoincidencias.ToString("#,##0"),
                            countCoincidencias == 0 || countCoincidencias > 1 ? "Encontrados" : "Encontrado");
                }
            }
            else
            {
                // Reiniciar número de enters.
                numeroEnters = 1;
                // Reiniciar número de coincidencias.
                countCoincidencias = 0;
                // Clearing the label here leaves _ultimaLocalizacion and _ultimoIndiceEncontrado
                // as they were.
                txtConincidencias.Text = "";
            }
        }

        /// <summary>
        /// El usuario selecciona la cabecera de la columna
        /// para ordenar el Grid.
        /// </summary>
        private void tbencabezado_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (!Habilitar)
                return;
            OrdenarPorColumna(sender);
        }

        /// <summary>
        /// El usuario selecciona el hipervínculo de una celda.
        /// </summary>
        private void ctrlGrid_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (!Habilitar)
                return;
            // The row index is taken from the part of the sender's Name after the first
            // underscore, so a name like "x_5" gives 5. Parsing fails if that part is not numeric.
            int indice = int.Parse(((Etiqueta)sender).Name.Split('_')[1]);
            // The fx subscriber receives the row index in place of the usual sender.
            if (fx != null)
            {
                fx(indice, new EventArgs());
            }
        }

        /// <summary>
        /// El usuario hace clic sobre algún renglón del
        /// grid.
        /// </summary>
        private void tbCelda_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (!Habilitar)
                return;

            ClicRenglonGrid(sender, e);
        }

        /// <summary>
        /// El usuario hace clic alterno sobre algún renglón del grid.
        /// </summary>
        private void tbCelda_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Unlike the left-click handler, this one does not check Habilitar.
            ClicDerechoRenglonGrid(sender, e);
        }

        /// <summary>
        /// El cursor del usuario abandona la región donde 
        /// tiene definido el renglón del grid.
        /// </summary>
        private void row_MouseLeave(object sender, MouseEventArgs e)
        {
            if (!Habilitar)
                return;
            // The row index comes from the TextBlock's Name in the same "prefix_index" form, and
            // the index is used to find the "renglon_" Border.
            int indice = int.Parse(((TextBlock)sender).Name.Split('_')[1]);
            if (indice != IndiceSeleccionado)
            {
                var te = (Border)grdBase.FindName(String.Format("renglon_{0}", indice));
                if (te.Background == new SolidColorBrush(Colors.Transparent))
                {
                    // Even rows get Color2 and odd rows Color1, which restores the alternating
                    // stripe.
                    if (indice % 2 == 0)
                    {
                        te.Background = new SolidColorBrush(Color2);
                    }
                    else
                    {
                        te.Background = new SolidColorBrush(Color1);
                    }
                }
            }
            // gd is raised with a null sender on every leave, including when the cursor leaves the
            // selected row.
            if (gd != null)
            {
                gd(null, new EventArgs());
            }
        }

        /// <summary>
        /// El cursor del usuario entra en la región donde 
        /// tiene definido el renglón del grid.
        /// </summary>
        private void row_MouseEnter(object sender, MouseEventArgs e)
        {
            if (!Habilitar)
                return;
            int indice = int.Parse(((TextBlock)sender).Name.Split('_')[1]);
            try
            {
                // This builds a vertical hover gradient. Offset 0 (#D9E8FB) sits at the bottom
                // start point and offset 1 (#F8FDFF) at the top.
                var hehe = new GradientStop();
                var te = new GradientStop();
                var lg = new LinearGradientBrush();
                hehe.Color = Tools.ObtenerColorPorHexa("#F8FDFF");
                hehe.Offset = 1;
                te.Color = Tools.ObtenerColorPorHexa("#D9E8FB");
                te.Offset = 0;
                lg.StartPoint = new Point(0, 1);
                lg.EndPoint = new Point(0, 0);
                lg.GradientStops = new GradientStopCollection();
                lg.GradientStops.Add(hehe);
                lg.GradientStops.Add(te);
                var tebG = (Border)grdBase.FindName(String.Format("renglon_{0}", indice));
                if (tebG.Background == new SolidColorBrush(Colors.Transparent))
                {
                    tebG.Background = lg;
                }
                if (gc != null)
                {
                    try
                    {
                        // indice is 1-based, so subtracting 1 gives the list position. Any failure
                        // here or in the gc subscriber is swallowed, as are failures in the outer
                        // block.
                        var obj = ObtenerListaDatos()[indice - 1];
                        gc(obj, new EventArgs());
                    }
                    catch
                    {

                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Evento del control cada vez que presiona una
        /// tecla sobre el editor en edición.
        /// </summary>
        private void EditoresKeyDown(object sender, KeyEventArgs e)
        {
            // The handler walks up from the focused element to find the editor that contains it.
            // It tries CajaTexto, ComboText, ctrlFecha and CajaCheck in that order, and the first
            // one found wins.
            var qw = (UIElement)FocusManager.GetFocusedElement();
            UIElement editor = null;
            editor = (UIElement)AdministradorPersistencia.ObtenerPadre(typeof(CajaTexto), qw);
            if (editor == null)
            {
                editor = (UIElement)AdministradorPersistencia.ObtenerPadre(typeof(ComboText), qw);
            }
            if (editor == null)
            {
                editor = (UIElement)AdministradorPersistencia.ObtenerPadre(typeof(ctrlFecha), qw);
            }
            if (editor == null)
            {
                editor = (UIElement)AdministradorPersistencia.ObtenerPadre(typeof(CajaCheck), qw);
            }
            if (fq != null)
            {
                // editor can still be null here when the focus is outside every editor type, and
                // ObtenerNumeroColumna receives that null.
                fq(ObtenerNumeroColumna(editor), e);
            }

        }

        /// <summary>
        /// Evento del control cuando el usuario sale de la
        /// edición de un control.
        /// </summary>
        private void edtr_LostFocus(object sender, RoutedEventArgs e)
        {
            var cnt = (UIElement)sender;
            if (fr != null)
            {
                // fr receives an array holding the editor and its column number.
                fr(new object[] { sender, ObtenerNumeroColumna(cnt) }, new EventArgs());
            }
            // When the flag is false, uniqueness validation is skipped once, and the flag is set
            // back to true so the next focus loss validates.
            if (_validarLostFocusControlEditor)
            {
                ValidarUnico(cnt);
            }
            else
            {
                _validarLostFocusControlEditor = true;
            }
        }

        /// <summary>
        /// Evento del control que indica que el usuario ha
        /// terminado con la edición del renlgón actual.
        /// </summary>
        private void FinalizarEdicionCelda(object sender, EventArgs args)
        {
            var uiElmt = (UIElement)sender;
            // A control that fails validation gets focus back through Foco(150), and none of the
            // delegates below are raised.
            if (ValidarControl((Control)uiElmt))
            {
                // Only controls whose exact type is CajaTexto have spaces trimmed from both ends;
                // subclasses are not matched.
                if (uiElmt.GetType().Equals(typeof(CajaTexto)))
                {
                    if (!String.IsNullOrEmpty(((CajaTexto)uiElmt).Text))
                        ((CajaTexto)uiElmt).Text = ((CajaTexto)uiElmt).Text.TrimStart().TrimEnd();
                }
                if (fm != null)
                {
                    fm(new object[] { sender, ObtenerNumeroColumna(uiElmt) }, new EventArgs());
                }
                if (!CancelarEdicion)
                {
                    // The property is read by reflection, so every editor type that reaches this
                    // point must declare EsUltimoControlEditor. The row is committed only when the
                    // value is true.
                    if (uiElmt.GetType().GetProperty("EsUltimoControlEditor").GetValue(uiElmt, null) != null)
                    {
                        if ((bool)uiElmt.GetType().GetProperty("EsUltimoControlEditor").GetValue(uiElmt, null))
                        {
                            // CancelarEdicion is read when the callback runs, not when it is
                            // created, so a change made during validation decides whether
                            // FinalizarEdicionRenglon commits.
                            EventHandler handlerSoloAccionInstantanea = (s, a) =>
                            {
                                FinalizarEdicionRenglon(!CancelarEdicion);
                            };
                            ValidarRenglon(handlerSoloAccionInstantanea);
                        }
                    }
                }
                else
                {
                    CancelarEdicion = true;
                }
            }
            else
            {
                ((dynamic)uiElmt).Foco(150);
            }
        }

        /// <summary>
        /// Valida el renglón antes de commitearlo.
        /// </summary>
        /// <param name="callback">Llamada a ejecutar</param>
        private void ValidarRenglon(EventHandler callback)
        {
            // Editors are validated in their order in _editor. The first invalid one is focused
            // and clears CancelarEdicion, and the callback is never called.
            foreach (UIElement iUs in _editor.Children)
            {
                if (!ValidarControl((Control)iUs))
                {
                    ((dynamic)iUs).Foco(150);
                    CancelarEdicion = false;
                    return;
                }
            }

            // A MaximoRenglones of zero or less means no limit. With a limit of 10, a selected
            // index of 11 shows the error, calls TerminarEdicion(false) when the alert closes, and
            // skips the callback.
            if (MaximoRenglones > 0)
            {
                if (IndiceSeleccionado > MaximoRenglones)
                {
                    CajaAlerta.Mostrar(String.Format("El máximo de renglones a capturar son {0}", MaximoRenglones), Core.enumTipoAlerta.Error,
                        callback: (ss, aa) =>
                        {
                            TerminarEdicion(false);
                        });
                    return;
                }
            }
            // The callback runs synchronously and receives this control as its sender.
            callback(this, new EventArgs());
        }
    }
}
