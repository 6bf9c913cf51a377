using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Dynamic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Microsoft.Maps.MapControl.Common;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;

namespace SuperADMINISTRADOR.UI.Catalagos.ControlesTemp
{
    public partial class ctrlGrid : UserControl
    {
        #region Modulo de Eventos del Lostfocus y escape de cajas en el ctrlGrid

        private void EscapeControl(object sender, EventArgs args)
        {
            UIElement control = (UIElement) sender;
            // The index is captured before TerminarEdicion runs, because finishing the edit can
            // change the selection.
            int indiceSeleccion = IndiceSeleccionado;
            // The editor controls are reached by reflection; the sender must expose a property
            // named EsPrimerControlEditor, otherwise GetProperty returns null and this line
            // throws.
            if ((control.GetType().GetProperty("EsPrimerControlEditor").GetValue(control, null)) != null)
            {
                if ((bool) control.GetType().GetProperty("EsPrimerControlEditor").GetValue(control, null))
                {
                    TerminarEdicion(false);
                    // Row indices here are 1-based, so only rows after the first have a previous
                    // row to move back to.
                    if (indiceSeleccion > 1)
                        {   
                            Int32 ms = 500;
                            // The previous row is selected after a 500 ms one-shot delay so that
                            // the closing editor finishes first; for example, escaping on row 3
                            // selects row 2 half a second later.
                            Tools.TimerUnaSolaVez(
                                ms, (s, a) =>
                                       {
                                           SeleccionarRenglon(indiceSeleccion - 1, false, false, false, false);
                                       });

                        }
                    
                    if (ControlAnterior != null)
                    {                    
                        // Focus leaves the grid only when escaping from the first row.
                        if (indiceSeleccion.Equals(1))
                        {
                            //se activa el control anterior si esta editando la primera columna del primer renglon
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
                // Neighbouring controls are reached by reflection; they need a public method named
                // Foco taking one argument, which is passed 150.
                if (ControlAnterior.GetType().GetMethod("Foco") != null)
                {
                    DeSeleccionarRenglon(IndiceSeleccionado);
                    ControlAnterior.GetType().GetMethod("Foco").Invoke(ControlAnterior,
                                                                       new object[] {150});
                }
            }
        }

        private void EnviarFocoControlSiguiente()
        {
            if (ControlSiguiente != null)
            {
                if (ControlSiguiente.GetType().GetMethod("Foco") != null)
                {
                    // The current row is deselected before focus moves so that the grid does not
                    // keep a highlighted row while another control is active.
                    DeSeleccionarRenglon(IndiceSeleccionado);

                    //Si el Control que se enfoca, se encuentra dentro de un TabItem, y no esta activo, se activa
                    TabItem tabItem = (TabItem)AdministradorPersistencia.ObtenerPadre(typeof(TabItem), ControlSiguiente);
                    if (tabItem != null)
                    {
                        // A control on an inactive tab cannot receive focus, so its tab is
                        // selected first.
                        tabItem.IsSelected = true;
                    }

                    ControlSiguiente.GetType().GetMethod("Foco").Invoke(ControlSiguiente,
                                                                        new object[] {150});
                }
            }
        }

        #endregion

        #region Metodo FinalizarEdicionRenglon

        public void FinalizarEdicionRenglon(bool lanzarEvento = true)
        {
            // Nothing is committed or advanced unless every row passes the uniqueness check.
            if (ValidarUnicoTodosRegistros())
            {
                _validarLostFocusControlEditor = false;
                // independientemente del renglon asigna los valores del editor a la fuente de datos
                AsignarValoresEditoresRgistro();
                IndiceRenglonInsertado = -1;

                if (FinEdicionRenglon != null)
                {
                    if(lanzarEvento)
                        FinEdicionRenglon(IndiceSeleccionado,new EventArgs());
                }
                
                // A FinEdicionRenglon handler can set CancelarEdicion to keep the editor where it
                // is; the flag is reset afterwards so it applies only to this one commit.
                if (!CancelarEdicion)
                {
                    _ultimoOrdenado = null;
                    //se limpian las celdas que estaban en edicion
                    LimpiarRenglonEditor();

                    //Si es el ultimo renglo no inicia la edicion en el siguiente
                    if (IndiceSeleccionado.Equals(ObtenerTotalRegistros()))
                    {
                        // Se remueve el editor de renglon
                        grdBase.Children.Remove(_editor);
                        // se asigna las propiedades de edicion a las celdas
                        AsignarValorCeldasRenglon(IndiceSeleccionado, ItemSeleccionado);

                        //Valida si debe agregar un renglon al teminadar la edicion del ultimo 
                        if (AgregaRenglonAutomatico)
                        {
                            //siempre entra cuando finaliza la edicion del ultimo renglon
                            AgregarRenglon();                        
                        }
                        DespuesFinalizarEdicionRenglon();
                    }
                    else //En los renglones que no son el ultimo se cierra la edicion y pasa al siguiente renglon
                    {
                        if (_insertMode)
                        {
                            // In insert mode the editor is not removed here and
                            // DespuesFinalizarEdicionRenglon is not called; InsertarRegistro takes
                            // over the row.
                            InsertarRegistro(IndiceSeleccionado);
                        }
                        else
                        {
                            // se asigna las propiedades de edicion a las celdas
                            grdBase.Children.Remove(_editor);
                            AsignarValorCeldasRenglon(IndiceSeleccionado, ItemSeleccionado);
                            //iniciar la edicion de la siguiente row
                            DespuesFinalizarEdicionRenglon();    
                        }
                    }
                }
                
                // Si la edición fue cancelada: (i)no pasa al siguiente renglon en edicion
                CancelarEdicion = false;
            }
        }

        /// <summary>
        /// Metodo para especificar que sucedera despues de finalizar la edicion de un renglon
        /// </summary>
        private void DespuesFinalizarEdicionRenglon()
        {

            // When rows are added automatically, the next index is assumed to exist, so editing
            // always advances.
            if (AgregaRenglonAutomatico)
            {
                IniciarEdicion(IndiceSeleccionado + 1);
            }
            else
            {
                // Si no hay siguiente registro: (i)no inicia la edición. (ii)Valida si el control estará seguido de otro control
                if (IndiceSeleccionado < ObtenerTotalRegistros() == true)
                {

                    IniciarEdicion(IndiceSeleccionado + 1);
                }
                else if (EsUltimoControl && Paginabase.ObtenerBarraBotones() != null)
                {
                    //Si es el ultimo control se envia el foco a la barra de botones
                    Paginabase.ObtenerBarraBotones().EnviarFoco();
                }
            }
        }

        #endregion

        #region Eventos RowEditor
        /// <summary>
        /// Se obtiene el numero de la columna que posee el control
        /// </summary>
        /// <param name="control">Control</param>
        /// <returns>Numero de la columna</returns>
        private int ObtenerNumeroColumna(UIElement control)
        {
            // Columns are counted by the editor panel's child order, so the panel children must
            // stay in column order.
            int numeroColumna = 0;
            Panel panel = _editor;
            foreach (UIElement obj in panel.Children)
            {
                if (obj.Equals(control))
                {
                    return numeroColumna;
                }
                numeroColumna++;
            }
            // A control not found in the editor also returns 0, which cannot be told apart from
            // the first column.
            return 0;
        }

        private void check_Click(object sender, EventArgs e)
        {
            CajaCheck check = (CajaCheck)sender;
            // The name is expected to be like "x_row_col"; the row part is 1-based here and
            // converted to a 0-based index into FuenteDatos, while the hyperlink and image
            // handlers below pass the parsed row number through unchanged.
            int indiceRenglon = int.Parse(check.Name.Split('_')[1]) - 1;
            int indiceColumna = int.Parse(check.Name.Split('_')[2]);
            object itemRegistro = null;
            if (!String.IsNullOrEmpty(Columnas[indiceColumna].PropiedadMapeo))
            {
                if (FuenteDatos != null)
                {
                    // The whole data source is copied into a list on every click just to index it;
                    // an index outside the list throws ArgumentOutOfRangeException.
                    object item = FuenteDatos.OfType<object>().ToList()[indiceRenglon];
                    itemRegistro = item;
                    // Si es un expando object se le asigna de manera diferente
                    if (item.GetType().ToString().Equals("System.Dynamic.ExpandoObject"))
                    {
                        // Se crea un dicionario para identificar la propiedad mapiada del expando
                        IDictionary<string, object> agregarPropiedad = (IDictionary<string, object>)item;
                        agregarPropiedad[Columnas[indiceColumna].PropiedadMapeo] = check.IsChecked;  
                    }
                    else
                    {
                        // For ordinary objects the mapped name must match a public property whose
                        // type accepts a bool? value, otherwise GetProperty returns null or
                        // SetValue throws.
                        PropertyInfo propiedadItem = item.GetType().GetProperty(Columnas[indiceColumna].PropiedadMapeo);
                        propiedadItem.SetValue(item, check.IsChecked, null);    
                    }
                    
                } 
            }
            
            if (CeldaCheckClic != null)
            {
                // Subscribers receive [0]=0-based row, [1]=column, [2]=the check box, [3]=the
                // bound item, which is null when the column has no mapping or there is no data
                // source.
                CeldaCheckClic(new object[]{indiceRenglon, indiceColumna, check, itemRegistro},new EventArgs());
            }
        }

        private void eti_Hipervinculo_onClick(object sender, EventArgs e)
        {
            Etiqueta hipervinculo = (Etiqueta)sender;
            // Unlike check_Click, the row number from the name is used as is, without subtracting
            // one.
            int indiceRenglon = int.Parse(hipervinculo.Name.Split('_')[1]);
            int indiceColumna = int.Parse(hipervinculo.Name.Split('_')[2]);
            if (HipervinculoCeldaClic != null)
            {
                HipervinculoCeldaClic(new object[]{indiceRenglon, indiceColumna},new EventArgs());
            }

        }

        private void imagen_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Image imagen = (Image)sender;
            int indiceRenglon = int.Parse(imagen.Name.Split('_')[1]);
            int indiceColumna = int.Parse(imagen.Name.Split('_')[2]);
            // Clicking an image also selects its row before the event is raised.
            SeleccionarRenglon(indiceRenglon, false, false, false, false);
            if (ImagenCeldaClic != null)
            {
                ImagenCeldaClic(new object[] { indiceRenglon, indiceColumna }, new EventArgs());
            }

        }

        #region Control Lost y GotFocus
        private void edtr_GotFocus(object sender, RoutedEventArgs e)
        { 
            // Donde se recibe el foco el control editor para enviar el indice de la columna
            FrameworkElement control = sender as FrameworkElement;

            // Scrolls so the focused editor cell is visible, for example after tabbing to a column
            // off screen.
            scroll.ScrollIntoView(control);

            if (CeldaGotFocus != null)
            {
                CeldaGotFocus(ObtenerNumeroColumna(control), new EventArgs());
            }
        }

        #endregion
        #endregion
        #region Public Events

        /// <summary>
        /// Este evento se lanza cuando termina la edición de la celda
        /// y tiene el siguiente formato: [0]=IndiceRenglon [1]=IndiceColumna [2]=Valor
        /// </summary>
        public event EventHandler ElementoSeleccionadoCombo;

        /// <summary>
        /// Este evento se lanza antes de ordenar con [0]=indiceRenglon [1]=indiceColumna del encabezado
        /// </summary>
        public event EventHandler AntesDeOrdenar;

        /// <summary>
        /// Este evento se lanza despues de ordenar con [0]=indiceRenglon [1]=indiceColumna del encabezado
        /// </summary>
        public event EventHandler DespuesDeOrdenar;

        /// <summary>
        /// Evento que se lanza cada vez que se inicia delectar un renglon, aunque ya este seleccionado el renglon
        /// </summary>
        public event EventHandler RenglonClic;

        /// <summary>
        /// Evento que se lanza cada vez que se realiza doble clic en un renglon
        /// </summary>
        public event EventHandler RenglonDobleClic;

        public event MouseButtonEventHandler RenglonDerechoClic;

        public event EventHandler GridKeydown;

        public event EventHandler CambioSeleccion;

        /// <summary>
        /// Este evento se lanza al finalizar la edicion de la celdas
        /// con los siguientes valores [0]=IndiceRenglon [1]=IndiceColumna [2]=ValorNuevo [3]=DatoEntero
        /// </summary>
        public event EventHandler FinEdicionCelda;

        /// <summary>
        /// Este evento se lanza al terminar la edicion de todo el renglon con 
        /// los valores [0]=indiceRenglon
        /// </summary>
        public event EventHandler FinEdicionRenglon;

        /// <summary>
        /// Este evento se lanza antes de eliminar un registro
        /// </summary>
        public event EventHandler AntesEliminarRegistro;

        /// <summary>
        /// Este evento se lanza despues de eliminar un registro
        /// </summary>
        public event EventHandler DespuesEliminarRegistro;

        public event KeyEventHandler EditorKeyDown;

        /// <summary>
        /// Este evento se lanza cuando una celda pierde el foco [0)IndiceRenglon [1]=IndiceColumna [2]=ObjControl
        /// </summary>
        public event EventHandler CeldaLostFocus;

        /// <summary>
        /// Este evento se lanza cuando una celda recibe el foco, con el indice de la columna
        /// </summary>
        public event EventHandler CeldaGotFocus;

        /// <summary>
        /// Este evento se lanza cuando se inicia la edición del renglon
        /// </summary>
        public event EventHandler InicioEdicion;

        public event EventHandler HipervinculoCeldaClic;

        public event EventHandler ImagenCeldaClic;

        public event EventHandler HipervinculoColumnaClic;

        public event EventHandler CeldaCheckClic;

        /// <summary>
        /// Este evento se lanza cuando termina la Edicion de Renglon
        /// </summary>
        public event EventHandler TerminoEdicionRenglon;

        /// <summary>
        /// Este evento se lanza cuando Hay Tecla "Atras" en el Control Editor
        /// </summary>
        public event EventHandler OnControlAtras;

        public event EventHandler AntesDibujarCelda;

        /// <summary>
        /// Este evento se lanza Despues de insertar el renglon del modo Insertar ModoInsert = true;
        /// </summary>
        public event EventHandler DespuesInsertarRenglon_ModoInsert;
        #endregion


        #region Evento clic en el menu de detalle
        /// <summary>
        /// Este evento se lanza cuando se hace clic en el control de expansion. El valor de esta variable
        /// es un objeto [0]=indiceRenglon [1]=itemRenglon [2]=botonMenu
        /// Recibe el IndiceRenglon, el ItemrenglonSource y el Boton SeleccionMenu.
        /// </summary>

        public event EventHandler ClickMenu;
        #endregion

        #region Eventos dibuja en el CtrlGRid
#region EventosFilaEncabezadoViewInkWell
        /// <summary>
        /// Este evento se lanza cuando se hace MouseOver en el la Fila del Encabezado .
        /// </summary>
        public event EventHandler MouseOverRow;

        /// <summary>
        /// Este evento se lanza cuando se hace MouseLeave en el la Fila del Encabezado .
        /// </summary>
        public event EventHandler MouseLeaveRow;

#endregion
#endregion

        /// <summary>
        /// Cambia un color dependiendo del color que se recibe por parametro
        /// </summary>
        /// <example> Uso del metodo CambiarColorRenglon
        /// AqGridControl.CambiarColorRenglon(Colors.White, Colors.Black, indiceRenglon);
        /// </example>
        public void CambiarColorRenglon(Color fondo, Color letra, int indiceRenglon = 0)
        {
            CambiarColor(fondo, letra, indiceRenglon);
        }

        /// <summary>
        /// Cambia un color dependiendo del color que se recibe por parametro
        /// </summary>
        /// <example> Uso del metodo CambiarColorRenglon
        /// AqGridControl.CambiarColorRenglon("FFFFFF", "000000", indiceRenglon);
        /// </example>
        public void CambiarColorRenglon(string fondo = "", string letra = "", int indiceRenglon = 0)
        {
            // Both colours must be given to apply a custom colour; if only one is given, nothing
            // changes.
            if (!string.IsNullOrEmpty(fondo) && !string.IsNullOrEmpty(letra))
            {
                Color colorF = Tools.ObtenerColorPorHexa(fondo);
                Color colorL = Tools.ObtenerColorPorHexa(letra);
                CambiarColor(colorF, colorL, indiceRenglon);
            }
            // Passing no colours restores the default look: transparent background with black
            // text.
            if (string.IsNullOrEmpty(fondo) && string.IsNullOrEmpty(letra)) //si se quiere regresar al color original
            {
                CambiarColor(Colors.Transparent, Colors.Black, indiceRenglon);
            }
        }
    }
}
