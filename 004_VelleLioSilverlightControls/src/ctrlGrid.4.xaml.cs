#region DataGrid para VelleLio
//Este datagrid tiene como objetivo obtener una experiencia de uso tipo excel
//en el cual los usuarios pueden ingresar informacion sin utilizar el mouse
//la experiencia es lograda mediante un control personalizado de los eventos lostfocus, gotfocus del datagrid
//ademas de ciertos métodos que permiten trabajar con data grid de tipo dinamico 
#endregion
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;

namespace VelleLio.Silverlight.Controls
{
    
    public partial class ctrlGrid : UserControl
    {
        #region Eventos publicos
        public event EventHandler ElementoSeleccionadoCombo;
        public event EventHandler AntesDeOrdenar;
        public event EventHandler DespuesDeOrdenar;
        public event EventHandler RenglonClic;
        public event MouseButtonEventHandler RenglonDerechoClic;
        public event EventHandler GridKeydown;
        public event EventHandler CambioSeleccion;
        public event EventHandler FinEdicionCelda;
        public event EventHandler FinEdicionRenglon;
        public event EventHandler AntesEliminarRegistro;
        public event EventHandler DespuesEliminarRegistro;
        public event KeyEventHandler EditorKeyDown;
        public event EventHandler CeldaLostFocus;
        public event EventHandler CeldaGotFocus;
        public event EventHandler HipervinculoEditorClic;
        public event EventHandler InicioEdicion;
        public event EventHandler HipervinculoCeldaClic;
        public event EventHandler ImagenCeldaClic;
        public event EventHandler HipervinculoColumnaClic;
        public event EventHandler CeldaCheckClic;
        public event EventHandler EditorCheckClick;
        public event EventHandler CeldaFechaLostFocus;
        public event EventHandler CeldaTextoLostFocus;
        public event EventHandler CeldaTextoOnControlAdelante;
        public event EventHandler CeldaTextoOnControlAtras;
        public event EventHandler CeldaTextoOnKeyDown;
        #endregion

        #region eventos privados
        private void EscapeControl(object sender, System.EventArgs args)
        {
            //que esta seleccionado
            UIElement element = (UIElement)sender;
            // This is read before TerminarEdicion so the steps below use the row that was selected
            // when the escape arrived. Row indices here are one-based.
            int indiceSeleccion = this.IndiceSeleccionado;

            //si el control es el primero del editor finalizar el renglon
            if (element.GetType().GetProperty("EsPrimerControlEditor").GetValue(element,null)!=null && 
                (bool)element.GetType().GetProperty("EsPrimerControlEditor").GetValue(element, null))
            {
                //si es el primero entonces finalizar renglon
                this.TerminarEdicion(false);

                //si no es el primer renglon entonces actualizar el anterior
                if (indiceSeleccion > 1)
                {
                    // After half a second the previous row is selected once, giving the ended edit
                    // time to settle first.
                    Tools.TimerUnaSolaVez(500, (s, a) =>	                        
                    {
                        this.SeleccionarRenglon(indiceSeleccion - 1, false, false, false, false, true, false);
                    });
                }

                //si hay un control anterior y el renglon es el primero entonces regresar el focus al ultimo campo
                if (ControlAnterior!=null && indiceSeleccion.Equals(1))
                {
                    EnviarFocoControlAnterior();
                }

            }
        }

        private void EnviarFocoControlAnterior()
        {
            // Foco is located by name only, so an overloaded Foco would make GetMethod throw
            // AmbiguousMatchException. The method must take a single int.
            if (this.ControlAnterior != null && this.ControlAnterior.GetType().GetMethod("Foco") != null)
            {
                //limpiar la seleccion actual
                DeSeleccionarRenglon(this.IndiceSeleccionado);

                //enviar el focus al control anterior
                this.ControlAnterior.GetType().GetMethod("Foco").Invoke(this.ControlAnterior, new object[] { 150 });
            }
        }

        private void EnviarFocoControlSiguiente()
        {
            if (this.ControlSiguiente != null && this.ControlSiguiente.GetType().GetMethod("Foco") != null)
            {
                //limpiar la seleccion actual
                DeSeleccionarRenglon(this.IndiceSeleccionado);
                // The tab that holds the next control is selected first so the control is
                // displayed before it is given focus.
                TabItem ti = (TabItem)AdministradorPersistencia.ObtenerPadre(typeof(TabItem), ControlSiguiente, "");
                if (ti != null) { ti.IsSelected = true; }
                //enviar el focus al control siguiente
                this.ControlSiguiente.GetType().GetMethod("Foco").Invoke(this.ControlSiguiente, new object[] { 1 });
            }
        }

        public void FinalizarEdicionRenglon(bool lanzarEvento=true)
        {
            //Verificar si el registro es unico para agregar el renglon o guardar
            if (this.ValidarUnicoTodosRegistros())
            {
                //desprender el evento para que no se ejecute el lostfocus que cancela la edición
                this._validarLostFocusControlEditor = false;

                //realizar finalizacion
                this.AsignarValoresEditoresRgistro();

                //resetear el indice de renglon insertado
                this.IndiceRenglonInsertado = -1;

                //termina edicion del renglon
                if (this.FinEdicionRenglon != null) { 
                    // The sender of FinEdicionRenglon is the one-based selected row index.
                    if(lanzarEvento)
                        this.FinEdicionRenglon(this.IndiceSeleccionado, new System.EventArgs()); 
                }

                //si se cancelo la edicion entonces no ejecutar cambios
                if (!this.CancelarEdicion)
                {
                    //limpiar el ultimo ordenado
                    this._ultimoOrdenado = null;

                    //limpiar renglon editor
                    this.LimpiarRenglonEditor();

                    //ultima posicion
                    if (this.IndiceSeleccionado.Equals(ObtenerTotalRegistros()))
                    {
                        //carga el datagrid dependiendo si aplica agregador de renglon automatico
                        this.IniciarGrid(this.AgregaRenglonAutomatico, false, (s, a) =>{
                            // This runs only after the grid has reloaded, so the next edit starts
                            // on the refreshed rows.
                            DespuesFinalizarEdicionRenglon();

                        });
                    }
                    else
                    {
                        //si es una insercion entonces agregar el renglon donde estaba
                        if (_insertMode)
                        {
                            this.InsertarRegistro(IndiceSeleccionado, true);
                        }
                        else
                        {
                        //edicion normal entonces se cargara el de infinite scrolling
                        this.IniciarGrid(false, false, (s, a) =>
                        {                               
                                DespuesFinalizarEdicionRenglon();
                        }, false);
                        }
                    }
                    if (this.BeepAlFinalizarEdicion)
                    {
                        //notificacion audible de finalizar proceso
                        sonido.Stop();
                        sonido.Play();
                    }
                }

                //resetear el valor para evitar falla
                this.CancelarEdicion = false;

            }
        }

        /// <summary>
        /// Al finalizar el renglon se mueve al siguiente renglon si el registro fue insertado con botones arriba y abajo
        /// si se agrego un renglon extra, si ya es el ultimo registro se manda el foco a los botones de navegación
        /// </summary>
        private void DespuesFinalizarEdicionRenglon()
        {
            //si esta el agregador de renglon siguiente ir al siguiente 
            if (this.AgregaRenglonAutomatico)
            {
                // With the automatic row adder there is always a following row to edit.
                IniciarEdicion(this.IndiceSeleccionado+1);
            }
            else
            {
                //si no estoy en el ultimo renglon entonces que pase al siguiente en edicion
                if (this.IndiceSeleccionado <this.ObtenerTotalRegistros())
                {
                    IniciarEdicion(this.IndiceSeleccionado + 1);
                }
                else
                {
                    //si no hay siguientes renglones entonces ir a lost focus
                    if (this.EsUltimoControl && this.Paginabase != null && this.Paginabase.ObtenerBarraBotones() != null)
                    {
                        // Focus leaves the grid only when this is the last control and the page
                        // has a button bar.
                        this.Paginabase.ObtenerBarraBotones().EnviarFoco();
                    }
                }
            }
        }

        private int ObtenerNumeroColumna(UIElement control)
        {
            int contadorColumna = 0;
            //encontrar en editor buscando el control
            foreach (UIElement ctrlsegun in _editor.Children)
            {
                if (ctrlsegun.Equals(control))
                {
                    return contadorColumna;
                }
                contadorColumna++;
            }

            // A control that is not found also yields 0, so it cannot be told apart from the first
            // column.
            return 0;
        }
        #endregion

        #region Eventos Menú
        private void _menu_ClickMenu(object sender, System.EventArgs e)
        {
            // The menu passes the item name as the sender, and this switch matches on that text.
            switch (sender.ToString())
            {
                case "itemMenuinsertar":
                    //agregar el renglon en blanco arriba del seleccionado actual
                    this.InsertarRegistro((this.IndiceSeleccionado - 1), true);
                    break;
                case "itemMenueliminar":
                    this.EliminarRenglon((this.IndiceSeleccionado - 1), true, true, true);
                    break;
                case "itemMenucopiar":
                    _memoria = this.ItemSeleccionado;
                    // Copying enables menu entry 2, which is disabled again after a paste.
                    this._menu.HabilitarMenu(2, true);
                    break;
                case "itemMenupegar":
                    if (this._memoria != null)
                    {
                        //dar valores nuevos
                        if (this._memoria.GetType().GetProperty("Id") != null)
                        {
                            // Id is reset to 0 on the stored object before it is added.
                            this._memoria.GetType().GetProperty("Id").SetValue(this._memoria, 0, null);
                        }
                        this.AgregarRenglon(this.IndiceSeleccionado - 1,false, this._memoria, true);
                        this.IniciarGrid();
                        // The memory is cleared, so each copy allows exactly one paste.
                        _memoria = null;
                        this._menu.HabilitarMenu(2, false);
                    }
                    break;
                case "itemMenuseleccionaTodos":
                    SeleccionarTodos(true);
                    break;
                case "itemMenudeseleccionaTodos":
                    SeleccionarTodos(false);
                    break;
            }
        }

        private void SeleccionarTodos(bool esSeleccionar){
            var total= this.ObtenerTotalRegistros();
            // Both collections are emptied first so grouped selection starts from nothing.
            _objetosSeleccionados.Clear();
            _posicionesSeleccionadas.Clear();

            // This visits rows 1 through total-1, so the last row is never touched. With zero or
            // one record the loop does not run.
            for (int contador = 0; contador < total-1; contador++)
            {
                if (esSeleccionar)
                {
                    var agrupar = true;
                    SeleccionarRenglon(contador + 1, false, false, false, agrupar);
                }
                else
                {
                    this.DeSeleccionarRenglon(contador + 1);                            
                }
            }
        }
        #endregion

        #region Eventos de columna

        /// <summary>
        /// Cuando un check es clicado
        /// </summary>
        private void check_Click(object sender,EventArgs e)
        {
            var check = (CajaCheck)sender;
            var iniaux=check.Name.Split(new string[]{"_"}, StringSplitOptions.None);
            // The name is expected as "prefix_row_column". The row in the name is one-based and
            // becomes a zero-based index into FuenteDatos, while the column is already a
            // zero-based index into Columnas.
            int renglon = int.Parse(iniaux[1]) - 1;
            int columna = int.Parse(iniaux[2]);

            //guardar en el objeto correspondiente
            Object objSeleccionado = null;
            if (!string.IsNullOrEmpty(this.Columnas[columna].PropiedadMapeo) && this.FuenteDatos!=null)
            {
                // FuenteDatos is turned into a list on every click so the zero-based row can be
                // used as an index. A row beyond the list's length throws.
                object objeto = ((IEnumerable<Object>)this.FuenteDatos.Cast<Object>()).ToList()[renglon];
                objSeleccionado = objeto;
                //si el objeto es de tipo ExpandoObject asignar el valor sin método
                if (objeto.GetType().ToString().Equals("System.Dynamic.ExpandoObject"))
                {
                    //obtener los valores del expando object y sobreescribir el valor
                    var dictValue = (IDictionary<string, Object>)objeto;
                    dictValue[this.Columnas[columna].PropiedadMapeo] = check.IsChecked;
                }
                else
                {
                    objeto.GetType().GetProperty(this.Columnas[columna].PropiedadMapeo).SetValue(objeto, check.IsChecked, null);
                }
    	    }

            //hacer click en el renglon para que se tenga acceso a el
            this.SeleccionarRenglon((int)renglon, false, false, false, false);

            if (CeldaCheckClic != null)
            {
                // The sender is an array of row, column, the check box and the bound object. The
                // bound object stays null when the column has no PropiedadMapeo or there is no
                // FuenteDatos.
                CeldaCheckClic(new object[] {(int)renglon,columna,check,objSeleccionado}, new System.EventArgs());
            }
        }

        /// <summary>
        /// Evento clic de las la propiedad para hipervinculo
        /// </summary>
        private void eti_Hipervinculo_onClick(object sender, EventArgs e)
        {
            var eti=(Etiqueta)sender;
            var iniaux = eti.Name.Split(new string[] { "_" }, StringSplitOptions.None);
            // Here the row is passed exactly as parsed from the name, without the -1 that
            // check_Click applies.
            int renglon = int.Parse(iniaux[1]);
            int columna = int.Parse(iniaux[2]);

            if (HipervinculoCeldaClic != null)
            {
                HipervinculoCeldaClic(new object[] { renglon, columna }, new System.EventArgs());
            }
        }

        /// <summary>
        /// Evento clic de una imagen.
        /// </summary>
        private void imagen_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            var img = (Image)sender;
            var iniaux = img.Name.Split(new string[] { "_" }, StringSplitOptions.None);
            // As with hyperlinks, the row number is passed as parsed, not shifted to zero-based.
            int renglon = int.Parse(iniaux[1]);
            int columna = int.Parse(iniaux[2]);

            if (this.ImagenCeldaClic != null)
            {
                this.ImagenCeldaClic(new object[] { renglon, columna }, new System.EventArgs());
            }
        }

        /// <summary>
        /// Evento disparado cuando en el contexto del editor se gana el focus
        /// </summary>
        private void edtr_GotFocus(object sender, RoutedEventArgs e)
        {
            //Obtener el valor que agrego el focus
            var element = sender as FrameworkElement;
            //mover el scroll de horizontal para mostrar el control
            this.scroll.ScrollIntoView(element);
            if(this.CeldaGotFocus!=null){
                // The sender is the column position of the focused control inside the editor.
                this.CeldaGotFocus(ObtenerNumeroColumna(element), new System.EventArgs());

            }
        }
        #endregion
    }
}
