using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls.Model;
using System.Collections;
using System.Windows.Media;
using VelleLio.Silverlight.Base;
namespace VelleLio.Silverlight.Controls
{
    /// <summary>
    /// Encargado de manejar el control para dibujar un grid personalizado.
    /// </summary>
    public partial class ctrlGrid : UserControl
    {
        #region "METODOS PRIVADOS"

        /// <summary>
        /// Acts only when the sender exposes a non-null EsPrimerControlEditor equal to true,
        /// meaning Escape was pressed in the first editor cell of the row.
        /// </summary>
        private void EscapeControl(object sender, EventArgs args)
        {
            var UIControl = (UIElement)sender;
            // The index is read before TerminarEdicion runs, so the delayed reselection below
            // works on the row that was being edited.
            var indiceSeleccion = IndiceSeleccionado;
            if (UIControl.GetType().GetProperty("EsPrimerControlEditor").GetValue(UIControl, null) != null)
            {
                if ((bool)UIControl.GetType().GetProperty("EsPrimerControlEditor").GetValue(UIControl, null))
                {
                    TerminarEdicion(false);
                    if (indiceSeleccion > 1)
                    {
                        //Setear el control
                        var t = 500;
                        // Runs once after 500 ms. For index 3, row 2 is deselected and row 3
                        // selected again.
                        VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(t, (s, e) =>
                        {
                            DesSeleccionarPreviaFila(indiceSeleccion - 1);
                            SeleccionarRenglon(indiceSeleccion, false, false);
                        });
                    }
                    if (ControlAnterior != null)
                    {
                        // Index 1 is the first row, so Escape there hands focus back to the
                        // previous control instead of staying in the grid.
                        if (indiceSeleccion.Equals(1))
                        {
                            EnviarFocoControlAnterior();
                        }

                    }
                }
            }
        }
        private void EnviarFocoControlAnterior()
        {
            if (ControlAnterior != null)
            {
                // The neighbour is reached by reflection, so it only needs a method named Foco
                // taking one int. Here 150 is passed.
                if (ControlAnterior.GetType().GetMethod("Foco") != null)
                {
                    DeSeleccionarRenglon(IndiceSeleccionado);
                    ControlAnterior.GetType().GetMethod("Foco").Invoke(ControlAnterior, new object[] { 150 });
                }
            }
        }
        private void EnviarFocoControlSiguiente()
        {
            if (ControlSiguiente != null)
            {
                if (ControlSiguiente.GetType().GetMethod("Foco") != null)
                {
                    DeSeleccionarRenglon(IndiceSeleccionado);
                    // The next control's TabItem is selected first so the control is on the
                    // visible tab before it receives focus.
                    var tab = (TabItem)AdministradorPersistencia.ObtenerPadre(typeof(TabItem), ControlSiguiente, "");
                    if (tab != null)
                    {
                        tab.IsSelected = true;
                    }
                    ControlSiguiente.GetType().GetMethod("Foco").Invoke(ControlSiguiente, new object[] { 1 });
                }
            }
        }
        /// <summary>
        /// Se termina el renglon de edición.
        /// </summary>
        public void FinalizarEdicionRenglon(bool lanzarEvento = true)
        {

            // If validation fails nothing is committed, no event is raised and CancelarEdicion
            // keeps its value.
            if (ValidarUnicoTodosRegistros())
            {
                _validarLostFocusControlEditor = false;
                AsignarValoresEditoresRgistro();
                IndiceRenglonInsertado = -1;
                if (fn != null && lanzarEvento)
                {
                    // Raised before CancelarEdicion is checked, so a FinEdicionRenglon subscriber
                    // can set it to keep the row from being closed.
                    fn(IndiceSeleccionado, new EventArgs());
                }
                if (!CancelarEdicion)
                {
                    _ultimoOrdenado = null;
                    LimpiarRenglonEditor();
                    // On the last row the grid is rebuilt with AgregaRenglonAutomatico, so a new
                    // blank row may be appended before editing moves on.
                    if (IndiceSeleccionado.Equals(ObtenerTotalRegistros()))
                    {
                        EventHandler evento = ((s, a) =>
                        {
                            DespuesFinalizarEdicionRenglon();
                        });
                        IniciarGrid(AgregaRenglonAutomatico, false, evento, false);
                    }
                    else
                    {
                        if (_insertMode)
                        {
                            // In insert mode a new record is inserted at the selected position
                            // instead of moving to the next row.
                            InsertarRegistro(IndiceSeleccionado, true, null);
                        }
                        else
                        {
                            EventHandler evento = ((s, a) =>
                            {
                                DespuesFinalizarEdicionRenglon();
                            });
                            IniciarGrid(false, false, evento, false);
                        }
                    }
                    if (BeepAlFinalizarEdicion)
                    {
                        // Stop comes before Play so every finished row starts the beep again from
                        // the beginning.
                        sonido.Stop();
                        sonido.Play();
                    }

                }
                // Reset after every validated attempt, so a cancellation applies to one finish
                // only.
                CancelarEdicion = false;
            }
        }

        /// <summary>
        /// Runs as the callback once IniciarGrid has rebuilt the grid, so the next row exists
        /// before editing starts on it.
        /// </summary>
        private void DespuesFinalizarEdicionRenglon()
        {

                // With automatic rows the next row always exists, because the rebuild above added
                // it.
                if (AgregaRenglonAutomatico)
                {
                    IniciarEdicion(IndiceSeleccionado + 1);
                }
                else if (IndiceSeleccionado < ObtenerTotalRegistros())
                {

                    IniciarEdicion(IndiceSeleccionado + 1);

                }

                else
                {
                    // Past the last row, focus leaves the grid for the page's button bar, but only
                    // when this grid is the last control.
                    if (EsUltimoControl)
                    {
                        if (Paginabase != null)
                        {
                            if (Paginabase.ObtenerBarraBotones() != null)
                            {
                                Paginabase.ObtenerBarraBotones().EnviarFoco();
                            }
                        }

                    }

                }
        }
        /// <summary>
        /// The column number is the control's position among the editor's children.
        /// </summary>
        private int ObtenerNumeroColumna(UIElement control)
        {
            int cont = 0;

            foreach (UIElement item in this._editor.Children)
            {

                if (item.Equals(control))
                {
                    return cont;
                }
                cont++;
            }

            // A control that is not found gives 0, which cannot be told apart from the first
            // column.
            return 0;
        }

        private void _menu_ClickMenu(object sender, EventArgs e)
        {
            // Dispatches on the sender's string form, so menu items must render as these exact
            // names.
            var boton = sender.ToString();
            switch (boton)
            {
                case "itemMenuinsertar":
                    // The selected index is 1-based, and inserting and deleting take 0-based
                    // positions.
                    InsertarRegistro(IndiceSeleccionado - 1, true, null);
                    break;
                case "itemMenueliminar":
                    EliminarRenglon(IndiceSeleccionado - 1, true, true, true);
                    break;
                case "itemMenucopiar":
                    _memoria = ItemSeleccionado;
                    // Menu item 2 (paste) is enabled only while something has been copied.
                    _menu.HabilitarMenu(2, true);
                    break;
                case "itemMenupegar":
                    if (_memoria != null)
                    {
                        // Setting Id to 0 makes the pasted row a new record rather than a second
                        // row with the same key. The property must accept an int.
                        if (_memoria.GetType().GetProperty("Id") != null)
                        {
                            _memoria.GetType().GetProperty("Id").SetValue(_memoria, 0, null);
                        }
                        AgregarRenglon(IndiceSeleccionado - 1, false, _memoria, true, false);
                        IniciarGrid(false, true, null, false);
                        // Cleared after pasting, so one copy gives one paste.
                        _memoria = null;
                        _menu.HabilitarMenu(2, false);
                    }
                    break;
                default:
                    break;
            }
        }

        private void check_Click(object sender, EventArgs e)
        {
            CajaCheck cajaChk = (CajaCheck)sender;
            string nombre = cajaChk.Name;
            // Names have the form prefix_row_column. The row part is 1-based here and becomes a
            // 0-based index into FuenteDatos.
            int nrenglon = int.Parse(nombre.Split('_')[1]) - 1;
            int nColumna = int.Parse(cajaChk.Name.Split('_')[2]);
            object objeto = null;
            if (!string.IsNullOrEmpty(Columnas[nColumna].PropiedadMapeo))
            {
                if (FuenteDatos != null)
                {
                    // The whole source is materialised into a list on every click just to reach
                    // one item by index.
                    objeto = FuenteDatos.Cast<object>().ToList()[nrenglon];
                    // An ExpandoObject has no real properties, so the value is written through its
                    // dictionary. Other objects need a public property named by PropiedadMapeo.
                    if (objeto.GetType().ToString().Equals("System.Dynamic.ExpandoObject"))
                    {
                        var parametros = (IDictionary<String, Object>)objeto;
                        parametros[Columnas[nColumna].PropiedadMapeo] = cajaChk.IsChecked;
                    }
                    else
                    {
                        objeto.GetType().GetProperty(Columnas[nColumna].PropiedadMapeo).SetValue(objeto, cajaChk.IsChecked, null);
                    }
                }
            }
            if (fy != null)
            {
                // Subscribers receive row, column, the checkbox and the data item. The item is
                // null when the column has no mapping or there is no source.
                fy(new object[] { nrenglon, nColumna, cajaChk,objeto }, new EventArgs());
            }
        }

        private void eti_Hipervinculo_onClick(object sender, EventArgs e)
        {
            Etiqueta eti_Hiper = (Etiqueta)sender;
            string nombre = eti_Hiper.Name;
            // Unlike the checkbox handler, the row number is passed on exactly as it appears in
            // the name.
            int nrenglon = int.Parse(nombre.Split('_')[1]);
            int nColumna = int.Parse(eti_Hiper.Name.Split('_')[2]);
            if (this.fv != null)
            {
                fv(new object[] { nrenglon, nColumna }, new EventArgs());
            }
        }

        private void imagen_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            var imagen = (Image)sender;
            string nombre = imagen.Name;
            // As with links, the row segment of the name is passed unchanged.
            int nrenglon = int.Parse(nombre.Split('_')[1]);
            int nColumna = int.Parse(imagen.Name.Split('_')[2]);
            if (this.fw != null)
            {
                fw(new object[] { nrenglon, nColumna }, new EventArgs());
            }
        }
        private void edtr_GotFocus(object sender, RoutedEventArgs e)
        {
            FrameworkElement fw = (sender as FrameworkElement);
            // Keeps the focused editor visible when moving through cells with the keyboard.
            scroll.ScrollIntoView(fw);
            if (this.fs != null)
            {
                int numCol = ObtenerNumeroColumna(fw);
                this.fs(numCol, new EventArgs());
            }


        }
        #endregion

        #region "Eventos"
        /// <summary>Se produce cuando se produce la selección de un elemento en un combo.</summary>
        public event EventHandler ElementoSeleccionadoCombo
        {
            // Every public event below only stores handlers in a private delegate field that the
            // grid raises itself.
            add { ff += value; }
            remove { ff -= value; }
        }
        /// <summary>Se produce justo antes de producirse un ordenamiento.</summary>
        public event EventHandler AntesDeOrdenar
        {
            add { fg += value; }
            remove { fg -= value; }
        }
        /// <summary>Se produce justo despues de producirse un ordenamiento.</summary>
        public event EventHandler DespuesDeOrdenar
        {
            add { fh += value; }
            remove { fh -= value; }
        }
        /// <summary>Se produce justo despues de producirse un clic en el renglon.</summary>
        public event EventHandler RenglonClic
        {
            add { fi += value; }
            remove { fi -= value; }
        }
        /// <summary>Se produce justo despues de producirse un clic  derecho en el renglon.</summary>
        public event MouseButtonEventHandler RenglonDerechoClic
        {
            add { fj += value; }
            remove { fj -= value; }
        }
        /// <summary>Se produce justo despues de producirse una acción de teclado.</summary>
        public event EventHandler GridKeydown
        {
            add { fk += value; }
            remove { fk -= value; }
        }
        /// <summary>Se produce al momento de cambiar de seleccion de renglon.</summary>
        public event EventHandler CambioSeleccion
        {
            add { fl += value; }
            remove { fl -= value; }
        }
        /// <summary>Se produce al momento de perder el foco de un control de edición.</summary>
        public event EventHandler FinEdicionCelda
        {
            add { fm += value; }
            remove { fm -= value; }
        }
        /// <summary>Se produce al momento finalizar la edición del renglon seleccionado.</summary>
        public event EventHandler FinEdicionRenglon
        {
            add { fn += value; }
            remove { fn -= value; }
        }
        /// <summary>Se produce antes de eliminar un registro.</summary>
        public event EventHandler AntesEliminarRegistro
        {
            add { fo += value; }
            remove { fo -= value; }
        }
        /// <summary>Se produce despues de eliminar un registro.</summary>
        public event EventHandler DespuesEliminarRegistro
        {
            add { fp += value; }
            remove { fp -= value; }
        }
        /// <summary>Se produce cuando genera un evento keydown en el grid.</summary>
        public event KeyEventHandler EditorKeyDown
        {
            add { fq += value; }
            remove { fq -= value; }
        }
        /// <summary>Se produce cuando pierde el foco de una celda.</summary>
        public event EventHandler CeldaLostFocus
        {
            add { fr += value; }
            remove { fr -= value; }
        }
        /// <summary>Se produce cuando gana el foco de una celda.</summary>
        public event EventHandler CeldaGotFocus
        {
            add { fs += value; }
            remove { fs -= value; }
        }
        /// <summary>Se produce cuando inica la edición del renglon.</summary>
        public event EventHandler InicioEdicion
        {
            add { ft += value; }
            remove { ft -= value; }
        }
        /// <summary>Se produce cuando se presiona la celda del tipo hipervinculo.</summary>
        public event EventHandler HipervinculoCeldaClic
        {
            add { fv += value; }
            remove { fv -= value; }
        }
        /// <summary>Se produce cuando se presiona la celda del tipo imagen.</summary>
        public event EventHandler ImagenCeldaClic
        {
            add { fw += value; }
            remove { fw -= value; }
        }
        /// <summary>Se produce cuando se presiona la columna de tipo hipervinculo.</summary>
        public event EventHandler HipervinculoColumnaClic
        {
            add { fx += value; }
            remove { fx -= value; }
        }
        /// <summary>Se produce cuando se presiona la celda de tipo Check.</summary>
        public event EventHandler CeldaCheckClic
        {
            add { fy += value; }
            remove { fy -= value; }
        }
        /// <summary>Se produce al terminar la edición del renglon.</summary>
        public event EventHandler TerminoEdicionRenglon
        {
            add { fz += value; }
            remove { fz -= value; }
        }
        /// <summary>
        /// Se produce cuando detecta que se la tecla shift(mayúsculas) y control(ctrl) se encuentran presionadas al mismo tiempo que la tecla de tabulador TAB, en el último control de edición.
        /// </summary>
        public event EventHandler OnControlAtras
        {
            add { ga += value; }
            remove { ga -= value; }
        }
        /// <summary>Se dispara antes de dibujar cada celda.</summary>
        public event EventHandler AntesDibujarCelda
        {
            add { gb += value; }
            remove { gb -= value; }
        }
        /// <summary>Se dispara cuando el mouse pasa por encima de los renglones</summary>
        public event EventHandler MouseOverRow
        {
            add { gc += value; }
            remove { gc -= value; }
        }
        /// <summary> Se dispara cuando el mouse sale de la fila</summary>
        public event EventHandler MouseLeaveRow
        {
            add { gd += value; }
            remove { gd -= value; }
        }
        /// <summary>Se produce después de realizar la inserción de un registro</summary>
        public event EventHandler DespuesInsertarRegistro
        {
            add { ge += value; }
            remove { ge -= value; }
        }
        #endregion

        #region "Métodos Públicos"
        /// <summary>Cambia el color del renglon, solo genera un color de letra y fondo de todos los renglones del grid.</summary>
        /// <param name="fondo">Propiedades de configuración del color del fondo.</param>
        /// <param name="letra">Propiedades de configuración del color de la letra.</param>
        /// <param name="indiceRenglon">Propiedades donde se indica a que renglon se le quiere cambiar el color, de lo contrario cambia todos los renglones.</param>
        public void CambiarColorRenglon(Color fondo, Color letra, int indiceRenglon = 0)
        {
            CambiarColor(fondo, letra, indiceRenglon);
        }
        /// <summary>Cambia el color del renglon, solo genera un color de letra y fondo de todos los renglones del grid.</summary>
        /// <param name="fondo">Propiedades de configuración del color del fondo.</param>
        /// <param name="letra">Propiedades de configuración del color de la letra.</param>
        /// <param name="indiceRenglon">Propiedades donde se indica a que renglon se le quiere cambiar el color, de lo contrario cambia todos los renglones.</param>
        public void CambiarColorRenglon(string fondo = "", string letra = "", int indiceRenglon = 0)
        {
            // Colours are applied only when both are given. If only one is given, nothing changes.
            if (!string.IsNullOrEmpty(fondo) && !string.IsNullOrEmpty(letra))
            {
                var colorFondo = VelleLio.Silverlight.Base.Tools.ObtenerColorPorHexa(fondo);
                var colorLetra = VelleLio.Silverlight.Base.Tools.ObtenerColorPorHexa(letra);
                CambiarColor(colorFondo, colorLetra, indiceRenglon);
            }
            // Both empty restores the default look: transparent background and black text.
            if (string.IsNullOrEmpty(fondo) && string.IsNullOrEmpty(letra))
            {
                CambiarColor(Colors.Transparent, Colors.Black, indiceRenglon);
            }
        }
        #endregion
    }
}
