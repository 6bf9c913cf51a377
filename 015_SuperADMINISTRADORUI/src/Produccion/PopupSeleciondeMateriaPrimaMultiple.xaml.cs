/*
 * Shows a grid of classified raw materials and lets the user tick some of them, then hands the
 * result to whoever subscribed to CerroVentana. The constructor takes the current detail row and
 * keeps its MateriaPrimaClasificadaCadena. When the popup loads, it wires the grid events and
 * fetches the list from the server. When the reply arrives, items whose ClaveAlterna matches a
 * character of that string come back ticked. Pressing the save button marks the popup as accepted
 * and closes it, and the Closed handler then raises the event with either the grid's list or null.
 */
using System;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;

using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Produccion
{
    public partial class PopupSeleciondeMateriaPrimaMultiple : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// Cleared only when a cell in the BUSCARARTICULO column finishes editing; nothing in this
        /// class sets it back to true.
        /// </summary>
        private bool _EsBuscarArticuloLostFocus = true;
        /// <summary>
        /// Backing delegate for CerroVentana; the Closed handler raises it with the result list as
        /// sender instead of this popup.
        /// </summary>
        private event EventHandler skk;
        public event EventHandler CerroVentana
        {
            add { skk += value; }
            remove { skk -= value; }
        }

        /// <summary>
        /// Set by the save button and read in the Closed handler to choose between sending the grid
        /// list or null, so closing by any other means reports null.
        /// </summary>
        private bool _fueAceptar;
        /// <summary>
        /// Guards against a second save while the first is under way; once a save reaches Close it
        /// stays true.
        /// </summary>
        private bool _saving=false;
        private bool _modificaRegistros;
        private SuperADMINISTRADOR.UI.Core.ListaProduccionMateriasPrimasClasificadas _ProduccionMateriasPrimasClasificadasActual =new Core.ListaProduccionMateriasPrimasClasificadas();
        private SuperADMINISTRADOR.UI.Core.PostProduccionDetalle _ProducTerminado = new Core.PostProduccionDetalle();
        /// <summary>
        /// Each character is compared on its own against an item's ClaveAlterna when the list
        /// loads.
        /// </summary>
        string matPriCadena = "";

        public PopupSeleciondeMateriaPrimaMultiple(SuperADMINISTRADOR.UI.Core.ListaProduccionMateriasPrimasClasificadas ProduccionMateriasPrimasClasificadasActual, SuperADMINISTRADOR.UI.Core.PostProduccionDetalle postProduccionDetalle)
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(PopupSeleciondeMateriaPrimaMultiple_Loaded);
            Closed += new EventHandler(PopupSeleciondeMateriaPrimaMultiple_Closed);

            _ProduccionMateriasPrimasClasificadasActual = ProduccionMateriasPrimasClasificadasActual;

            _ProducTerminado = postProduccionDetalle;
            // postProduccionDetalle must not be null, or this dereference throws before the popup
            // is shown.
            matPriCadena = postProduccionDetalle.MateriaPrimaClasificadaCadena;
           


        }

        /// <summary>
        /// Does nothing when no one subscribed to CerroVentana.
        /// </summary>
        void PopupSeleciondeMateriaPrimaMultiple_Closed(object sender, EventArgs e)
        {
            if (skk != null)
            {
                var ss = new SuperADMINISTRADOR.UI.Core.ListaProduccionMateriasPrimasClasificadas();
                if (_fueAceptar)
                {
                    // The list is taken from the grid at close time, so it carries the user's
                    // ticks and edits rather than the originally loaded data.
                    ss = GridCalificadores.ObtenerListaDatos();
                    skk(ss, new EventArgs());
                }
                else
                {
                    // A null sender tells subscribers the popup was dismissed without saving.
                    skk(null, new EventArgs());
                }
            }
        }

        void PopupSeleciondeMateriaPrimaMultiple_Loaded(object sender, RoutedEventArgs e)
        {
            // Grid entity types and event handlers are set before the data load, so the grid can
            // map the list once FuenteDatos is assigned in the AJAX callback.
            InicializarAP();

            AsignarDatosaGridDetalle ();
            // The save handler is attached here rather than in the constructor, so the button only
            // acts once the popup has loaded.
            btnGuardar.MouseLeftButtonDown += new MouseButtonEventHandler(btnGuardar_MouseLeftButtonDown);

        }

        private void InicializarAP()
        {
            // Tell the grid which entity and list types it edits, so ObtenerListaDatos and
            // FuenteDatos work with ListaProduccionMateriasPrimasClasificadas.
            GridCalificadores.TipoEntidadCaptura = typeof(SuperADMINISTRADOR.UI.Core.ProduccionMateriasPrimasClasificadas);
            GridCalificadores.TipoEntidadCapturaLista = typeof(SuperADMINISTRADOR.UI.Core.ListaProduccionMateriasPrimasClasificadas);
            GridCalificadores.HipervinculoColumnaClic += new EventHandler(GridCalificadores_HipervinculoColumnaClic);
            GridCalificadores.FinEdicionCelda += new EventHandler(GridCalificadores_FinEdicionCelda);
            GridCalificadores.TerminoEdicionRenglon += new EventHandler(GridCalificadores_TerminoEdicionRenglon);
            GridCalificadores.InicioEdicion += new EventHandler(GridCalificadores_InicioEdicion);
        }

        void GridCalificadores_InicioEdicion(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sets the accepted flag before saving, because the save path ends in Close and the Closed
        /// handler reads the flag.
        /// </summary>
        void btnGuardar_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
           
             _fueAceptar = true;
            GuardarCalificadorenMovimientodeProduccionDetalle();
        }
        #region main grid events
     
         /// <summary>
        /// terminó la edición de la celda
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridCalificadores_FinEdicionCelda(object sender, EventArgs e)
        {
            // The grid passes an Object[] as sender: element 0 is the editor control and element 1
            // is the column index, which int.Parse throws on if it is not numeric.
            var columna =int.Parse((((Object[])sender)[1]).ToString());
            if (columna == (int)enumConceptoAccionArticulos.BUSCARARTICULO)
            {
                _EsBuscarArticuloLostFocus = false;
            }
            TerminaEdicionCeldaCalificadores(sender);
        }

        #endregion

        #region edición en grid detalle

        /// <summary>
        /// termió la edición de la celda
        /// </summary>
        /// <param name="sender"></param>
        private void TerminaEdicionCeldaCalificadores(object sender)
        {
            // Only the BUSCARARTICULO column, which holds the selection checkbox, is checked
            // against the selection limit.
            if (((Object[])sender)[1].ToString() == ((int)enumConceptoAccionArticulos.BUSCARARTICULO).ToString())
            {
                UIElement uIEl = (UIElement)((Object[])sender)[0];
                // The exact type is compared, so a subclass of CajaCheck would not be limited.
                if (uIEl.GetType().Equals(typeof(CajaCheck)))
                {
                    CajaCheck caja = (CajaCheck)uIEl;
                    if (caja.IsChecked)
                    {
                        // Clearing a box never needs a check, so the scan only runs when the user
                        // has just ticked one.
                        var existeLista = (SuperADMINISTRADOR.UI.Core.ListaProduccionMateriasPrimasClasificadas)GridCalificadores.FuenteDatos;
                        int Seleccionados = 0;
                        if (existeLista.Count > 0)
                        {
                            foreach (var matPri in existeLista)
                            {
                                if (matPri.Seleccionado)
                                {
                                    Seleccionados++;
                                }
                                // The count is checked after each item, so the box is unticked as
                                // soon as three selected items are found. For example, with items
                                // A, B and C selected in list order, the loop stops at C and
                                // clears the box.
                                if (Seleccionados >= 3)
                                {
                                    caja.IsChecked = false;
                                    break;
                                }
                            }
                        }
                    }


                }
            }
        }

        /// <summary>
        /// Returns the grid's current row cast to the entity type; the cast throws if the grid
        /// holds another type.
        /// </summary>
        private SuperADMINISTRADOR.UI.Core.ProduccionMateriasPrimasClasificadas  ObtenerItemSeleccionado()
        {
            SuperADMINISTRADOR.UI.Core.ProduccionMateriasPrimasClasificadas entidadPadreCargos;
            entidadPadreCargos = (SuperADMINISTRADOR.UI.Core.ProduccionMateriasPrimasClasificadas)GridCalificadores.ItemSeleccionado;
            return entidadPadreCargos;
        }
       
        /// <summary>
        ///  terminó la edición del renglón
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void GridCalificadores_TerminoEdicionRenglon(object sender, EventArgs e)
        {
            SuperADMINISTRADOR.UI.Core.ProduccionMateriasPrimasClasificadas entidadSeleccionada = ObtenerItemSeleccionado();
           
        }

        /// <summary>
        /// presionó el hipervínculo de la columna
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void GridCalificadores_HipervinculoColumnaClic(object sender, EventArgs e)
        {
            // Here sender is the boxed column identifier, so unboxing to int throws if the grid
            // sends anything else.
            if ((int)sender == (int)enumConceptoAccion.CATALOGOCALIFICADOR)
            {
                PresentarCatalogodeCalificadores();
            }
        }
        
        #endregion

        /// <summary>
        /// Opens the generic catalog editor for product-finish qualifiers; it runs independently of
        /// this popup's grid and its result is not read back here.
        /// </summary>
        private void PresentarCatalogodeCalificadores()
        { 
            ctrlCatalogoGenerico catal = new ctrlCatalogoGenerico();
            catal.Icono = new Image() { Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("../Content/imagenes/menuusuario/mnuArtículosServicios.png", UriKind.Relative)) };
            catal.Titulo = "Parámetros de Calidad (Altas, Bajas, Cambios, Consulta y/o Impresión)";
            catal.CampoOrdenar = "Clave";
            catal.Width = 574;
            catal.EtiquetaClave = "Clave Calificador";
            catal.EtiquetaTotales = "Calificadores";
            catal.TituloReporte = "Calificadores de Producción";
            catal.TipoEntidad = typeof(SuperADMINISTRADOR.UI.Core.CalificadordeProductoTerminado);
            catal.TipoEntidadLista = typeof(SuperADMINISTRADOR.UI.Core.ListaCalificadordeProductoTerminado);
            // Seven columns map onto the qualifier entity's properties: Clave and Nombre are
            // marked unique, and the first five are required.
            catal.Columnas = new VelleLio.Silverlight.Controls.Core.ListaColumnaGrid { 
                new VelleLio.Silverlight.Controls.Core.ColumnaGrid{ Unico = true, TipoEditor = enumTipoEditor.TEXTBOX, Encabezado = "Clave", EsObligatorio = true, TextoObligatorio = "Debe de indicar la clave.", Longitud=3, Alineacion=TextAlignment.Center, TipoDato = enumTipoDato.NMEROENTERO, PropiedadMapeo = "Clave", TextoAyuda = "Indique la Clave de la unidad de medida,(Numérico 3 dígitos)" },  
                new VelleLio.Silverlight.Controls.Core.ColumnaGrid{ Unico = true, TipoEditor = enumTipoEditor.TEXTBOX, Encabezado = "Nombre", EsObligatorio = true, TextoObligatorio = "Debe de indicar el nombre.", Longitud=20, TipoDato = enumTipoDato.TEXTO,Width = 120, PropiedadMapeo = "Nombre", TextoAyuda = "Nombre de la unidad de medida, (Alfanúmerico 30 caracteres)" },
                new VelleLio.Silverlight.Controls.Core.ColumnaGrid{ Unico = false, TipoEditor = enumTipoEditor.TEXTBOX, Encabezado = "Abrevación", EsObligatorio = true, TextoObligatorio="Debe de indicar la abreviación.", Longitud=10, TipoDato = enumTipoDato.TEXTO,Width =100, PropiedadMapeo = "ClaveReferencia",TextoAyuda = "Nombre abreviado de la unidad de medida, (Alfanúmerico 10 caracteres)" },
                new VelleLio.Silverlight.Controls.Core.ColumnaGrid{ Unico = false, TipoEditor = enumTipoEditor.TEXTBOX, Encabezado = "Mínimo", EsObligatorio = true, TextoObligatorio="Debe de indicar el valor Mínimo.", Longitud=10, Alineacion = TextAlignment.Center , TipoDato = enumTipoDato.DIEZENTEROS ,Width = 70, PropiedadMapeo = "ValorMinimo", TextoAyuda = "Valor Minimo de este Calificador, (Númerico 10 dígitos)" },
                new VelleLio.Silverlight.Controls.Core.ColumnaGrid{ Unico = false, TipoEditor = enumTipoEditor.TEXTBOX, Encabezado = "Máximo", EsObligatorio = true, TextoObligatorio="Debe de indicar el valor Mínimo.", Longitud=10, Alineacion = TextAlignment.Center , TipoDato = enumTipoDato.DIEZENTEROS ,Width = 70, PropiedadMapeo = "ValorMaximo", TextoAyuda = "Valor Minimo de este Calificador, (Númerico 10 dígitos)" },
                new VelleLio.Silverlight.Controls.Core.ColumnaGrid{ Unico = false, TipoEditor = enumTipoEditor.TEXTBOX, Encabezado = "Referencia", EsObligatorio = false, TextoObligatorio="De de indicar la referncia.", Longitud=200, TipoDato = enumTipoDato.TEXTO,Width = 180, PropiedadMapeo = "Referencia",TextoAyuda = "Observaciones a la unidad de medida, (Alfanúmerico 200 caracteres)" },
                new VelleLio.Silverlight.Controls.Core.ColumnaGrid{ Unico = false, TipoEditor = enumTipoEditor.TEXTBOX, Encabezado = "Observaciones", EsObligatorio = false, TextoObligatorio="De de indicar las observaciones.", Longitud=200, TipoDato = enumTipoDato.TEXTO,Width = 180, PropiedadMapeo = "Observaciones",TextoAyuda = "Observaciones a la unidad de medida, (Alfanúmerico 200 caracteres)" }
            };
            catal.Show(); 
        
        }
        #region asing datos a Combos
        
       
        /// <summary>
        /// asignar los datos al grid detalle
        /// </summary>
        private void AsignarDatosaGridDetalle()
        {
            CargarListadeMateriasPrimasClasificadas();
        }

        #endregion


        #region guardar datos

      
        /// <summary>
        /// guardar la información
        /// </summary>
        private void GuardarCalificadorenMovimientodeProduccionDetalle()
        {             

            // The grid is disabled before the guard, so a repeated click while saving still leaves
            // it disabled.
            GridCalificadores.IsEnabled = false;
            if (!_saving)
            {
                _saving = true;
                this.busy_HistoricoCostosExistenciasDetalle.IsBusy = true;
                var calificadores = (SuperADMINISTRADOR.UI.Core.ListaProduccionMateriasPrimasClasificadas)GridCalificadores.FuenteDatos;
                // With an empty list the popup stays open and the grid, flag and busy indicator
                // are restored, so the user can retry.
                if (calificadores.Count >0)
	            {
                    _modificaRegistros = false;
                              // The selection string is rebuilt from the grid just before closing.
                              ObtenerCadenaCalificacion();
                              this.Close();
	            }
			  else
			    {
                    GridCalificadores.IsEnabled = true;
                  _saving = false;
                 this.busy_HistoricoCostosExistenciasDetalle.IsBusy = false;
			    }
            }
           
        
        }

        /// <summary>
        /// Builds a JSON-like array of arrays from the selected rows. Each row gives ClaveAlterna,
        /// Clave, a running position, Nombre and Observaciones, all as quoted strings.
        /// </summary>
        private string ObtenerCadenaCalificacion()
        {
            string cadena = string.Empty;
            System.Text.StringBuilder  sb_cadena = new System.Text.StringBuilder();
            var ListaCalificador = new Core.ListaProduccionMateriasPrimasClasificadas();
            ListaCalificador = GridCalificadores.ObtenerListaDatos();
            int cal = 0; 
            foreach (var item in ListaCalificador)
            {
                // Rows without a ClaveAlterna are skipped even when ticked, and they do not
                // advance the position counter.
                if (item.Seleccionado && !string.IsNullOrEmpty(item.ClaveAlterna))
                {
                    cal++;
                    // For two selected rows the builder holds
                    // "['X','1','1','N','O'],['Y','2','2','M','P'],", and the trailing comma is
                    // trimmed below.
                    sb_cadena.Append(string.Format("['{0}','{1}','{2}','{3}','{4}'],", item.ClaveAlterna, item.Clave, cal.ToString(), item.Nombre, item.Observaciones));
                }
                                
            }
            var cad = sb_cadena.ToString();
            if (!string.IsNullOrEmpty(cad))
            {
                // Drops the final comma; when nothing was appended the builder is empty and the
                // result becomes "[]".
                cad = cad.Substring(0, cad.Length - 1);
            }
            cadena = string.Format("[{0}]", cad);

            return cadena;

        }

       

        /// <summary>
        /// actualiza la lista de materias primas clasificadas
        /// </summary>
        private void CargarListadeMateriasPrimasClasificadas()
        {
            // Starts empty so the grid still gets a list when the request fails.
            var lista = new SuperADMINISTRADOR.UI.Core.ListaProduccionMateriasPrimasClasificadas();

            VelleLio.Silverlight.Base.AjaxRequest Request = new VelleLio.Silverlight.Base.AjaxRequest();
            // Relative service path; the AjaxRequest resolves it and calls back with the raw
            // response text.
            Request.Uri = "Produccion/ObtenerListadeMateriasPrimasClasificadas";
            Request.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
            {
                // A failed request falls back to an empty list instead of throwing, so the grid
                // just shows no rows.
                if (a.Error == null)
                    lista = (SuperADMINISTRADOR.UI.Core.ListaProduccionMateriasPrimasClasificadas)
                        VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ListaProduccionMateriasPrimasClasificadas), a.Result.ToString());
                else
                    lista = new Core.ListaProduccionMateriasPrimasClasificadas();

                // Each character of the stored string is tested against every item, so only
                // single-character ClaveAlterna values can ever match. For example, "AC" ticks the
                // items whose ClaveAlterna is "A" or "C".
                if (matPriCadena != null && !string.IsNullOrEmpty(matPriCadena))
                {
                    for (int i = 0; i < matPriCadena.Length; i++)
                    {
                        foreach (var item in lista)
                        {
                            if (item.ClaveAlterna == matPriCadena.Substring(i, 1))
                            {
                                {
                                    item.Seleccionado = true;
                                }
                            }
                        }
                    }
                }
                // The grid source is set only inside the callback, after the preselection, so the
                // user never sees the list before its ticks are applied.
                GridCalificadores.FuenteDatos = lista;
            };
            // Sends the request asynchronously; this method returns before the list arrives.
            Request.Request();
        }
        #endregion

    }
}
