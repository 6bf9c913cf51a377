/*
 * Shows a popup with an editable grid of quality graders for one finished-product production
 * detail, and saves them to the server. The constructor receives the rows to edit and the detail
 * record. On load, the grid is configured, bound to those rows and the save button is wired.
 * Editing column 0 copies the picked grader into the selected row, and clicking that column's
 * hyperlink opens the grader catalog. Saving serializes the rows into a bracketed text array and
 * posts it. A non-empty reply replaces the grid data and closes the popup, which raises
 * CerroVentana with the grid's rows as sender; closing without a save raises it with a null
 * sender.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using System.Text;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls.Core;

namespace SuperADMINISTRADOR.UI.Produccion
{
    public partial class PopupCalificarProductoTerminado : Popup
    {
        #region "Variables Locales"
        /// <summary>
        /// Set by the save button before the request is sent; the Closed handler reads it to decide
        /// whether to pass the grid rows or null to CerroVentana.
        /// </summary>
        private bool _fueAceptar;
        /// <summary>
        /// Guards against overlapping save requests; it is cleared on every path that ends a save
        /// attempt: success, error acknowledgment, or an empty grid.
        /// </summary>
        private bool _saving;
        private bool _modificaRegistros;
        /// <summary>
        /// Starts true and is set to false whenever a cell in column 0 finishes editing.
        /// </summary>
        private bool _EsBuscarArticuloLostFocus = true;
        /// <summary>
        /// Initial empty list; the constructor replaces it with the caller's list, and
        /// AsignarDatosaGridDetalle binds it only when it has at least one row.
        /// </summary>
        private ListaCalificaPostProduccionDetalle _calificaPostProduccionDetalleActual = new ListaCalificaPostProduccionDetalle();
        /// <summary>
        /// Supplies the Id sent as idPostProduccionDetalle when saving.
        /// </summary>
        private PostProduccionDetalle _ProducTerminado = new PostProduccionDetalle();
        /// <summary>
        /// Raised from the Closed handler with the result in the sender argument instead of the
        /// event args: the grid's row list after a save, otherwise null.
        /// </summary>
        public event EventHandler CerroVentana;
        #endregion

        #region "Constructores"
        public PopupCalificarProductoTerminado(ListaCalificaPostProduccionDetalle calificaPostProduccionDetalleActual, 
                                               PostProduccionDetalle postProduccionDetalle)
        {
            // InitializeComponent must run first so GridCalificadores and the other named controls
            // exist before any handler can touch them.
            InitializeComponent();
            Loaded += PopupCalificarProductoTerminado_Loaded;
            Closed += PopupCalificarProductoTerminado_Closed;
            _calificaPostProduccionDetalleActual = calificaPostProduccionDetalleActual;
            _ProducTerminado = postProduccionDetalle;
           


        }

        private void PopupCalificarProductoTerminado_Closed(object sender, EventArgs e)
        {
            // With no subscribers nothing is built or raised, so the grid is not read at all.
            if (CerroVentana != null)
            {
                List<CalificaPostProduccionDetalle> array = new List<CalificaPostProduccionDetalle>();
                if (_fueAceptar)
                {
                    // After a successful save, the grid data source was just replaced with the
                    // server's list, so this returns the rows carrying the Ids assigned by the
                    // server.
                    array = (List<CalificaPostProduccionDetalle>)GridCalificadores.ObtenerListaDatos();
                    CerroVentana(array, new EventArgs());
                    return;
                }
                CerroVentana(null, new EventArgs());
                

            }
        }

        #endregion
      
      


       
        #region "Eventos"
        private void PopupCalificarProductoTerminado_Loaded(object sender, RoutedEventArgs e)
        {
            // Inicialización ...
            InicializarAP();

            // Runs after InicializarAP so the grid already knows its entity and list types when
            // the data source is assigned.
            AsignarDatosaGridDetalle();
            // The save handler is attached only once the popup has loaded.
            btnGuardar.MouseLeftButtonDown += btnGuardar_MouseLeftButtonDown;
            

        }

        private void InicializarAP()
        {
            // These two types tell the grid which row class and which list class it creates and
            // returns from ObtenerListaDatos.
            GridCalificadores.TipoEntidadCaptura = typeof(CalificaPostProduccionDetalle);
            GridCalificadores.TipoEntidadCapturaLista = typeof(ListaCalificaPostProduccionDetalle);
            GridCalificadores.HipervinculoColumnaClic += GridCalificadores_HipervinculoColumnaClic;
            GridCalificadores.FinEdicionCelda += GridCalificadores_FinEdicionCelda;
            GridCalificadores.TerminoEdicionRenglon += GridCalificadores_TerminoEdicionRenglon;
            GridCalificadores.InicioEdicion += GridCalificadores_InicioEdicion;

        }

        private void GridCalificadores_InicioEdicion(object sender, EventArgs e)
        {
            // The sender's text is compared with "1"; only then is the column 0 combo reloaded
            // with these fixed arguments before editing starts.
            if (sender.ToString() == "1")
            {
                ((ComboText)GridCalificadores.ObtenerControlColumna(0)).Recargar("",null,null,"0");
            }

            //si no hay fecha del calificador pone por defecto la fecha del sistema
            if (((ctrlFecha)GridCalificadores.ObtenerControlColumna(2)).Text == "01/01/1" || ((ctrlFecha)GridCalificadores.ObtenerControlColumna(2)).Fecha == null)
            {
                ((ctrlFecha)GridCalificadores.ObtenerControlColumna(2)).Fecha = DateTime.Now;
            }
        }

        /// <summary>
        /// Sets _fueAceptar before calling the save, so a close that follows a successful response
        /// reports the grid rows.
        /// </summary>
        private void btnGuardar_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _fueAceptar = true;
            GuardarCalificadorenMovimientodeProduccionDetalle();
        }

        #endregion
        
        #region "Eventos de Edición de Producto Terminado por Calificadores"
        private void GridCalificadores_FinEdicionCelda(object sender, EventArgs e)
        {
            // For this event the sender is an object array: element 0 is the editor control and
            // element 1 is the column index.
            int noColumna = int.Parse(((object[])sender)[1].ToString());
            if (noColumna == 0)
            {
                _EsBuscarArticuloLostFocus = false;
            }
            TerminaEdicionCeldaCalificadores(sender);
        }

        /// <summary>
        /// Acts only on column 0 when its editor is exactly a ComboText, since the type check uses
        /// Equals and does not match subclasses, and only when a real item is selected; a plain
        /// System.Object selection is skipped.
        /// </summary>
        private void TerminaEdicionCeldaCalificadores(object sender)
        {
            if (((object[])sender)[1].ToString() == "0")
            {
                UIElement control = (UIElement)((object[])sender)[0];

                if (control.GetType().Equals(typeof(ComboText)))
                {
                    ComboText comboTextCatalogoIva = (ComboText)control;

                    if (comboTextCatalogoIva.SelectedItem != null &&
                        comboTextCatalogoIva.SelectedItem.GetType().ToString() != "System.Object")
                    {
                       

                        // A new grader object is built from the selected item when the row has
                        // none, or when the existing one has Id 0. Otherwise the existing Id is
                        // kept and only Clave and Nombre are overwritten. For example, a row whose
                        // grader has Id 5, when item Id 7 with Clave 12 is picked, ends with Id 5
                        // and Clave 12.
                        if (ObtenerItemSeleccionadoCalificadores().CalificadordeProductoTerminado == null)
                        {
                            ObtenerItemSeleccionadoCalificadores().CalificadordeProductoTerminado =
                               new CalificadordeProductoTerminado()
                                   {
                                       Id = int.Parse(Tools.ObtenerValorPropiedad("Id", comboTextCatalogoIva.SelectedItem, false).ToString()),
                                       Clave = int.Parse(Tools.ObtenerValorPropiedad("Clave", comboTextCatalogoIva.SelectedItem, false).ToString()),
                                       Nombre = Tools.ObtenerValorPropiedad("Nombre", comboTextCatalogoIva.SelectedItem, false).ToString()

                                   };


                        }
                        if (ObtenerItemSeleccionadoCalificadores().CalificadordeProductoTerminado.Id == 0)
                        {
                            ObtenerItemSeleccionadoCalificadores().CalificadordeProductoTerminado =
                               new CalificadordeProductoTerminado()
                               {
                                   Id = int.Parse(Tools.ObtenerValorPropiedad("Id", comboTextCatalogoIva.SelectedItem, false).ToString()),
                                   Clave = int.Parse(Tools.ObtenerValorPropiedad("Clave", comboTextCatalogoIva.SelectedItem, false).ToString()),
                                   Nombre = Tools.ObtenerValorPropiedad("Nombre", comboTextCatalogoIva.SelectedItem, false).ToString()

                               };
                        }
                        // Always runs for a valid selection, so Clave and Nombre follow the picked
                        // item even when the Id was not replaced.
                        ObtenerItemSeleccionadoCalificadores().CalificadordeProductoTerminado.Clave = int.Parse(Tools.ObtenerValorPropiedad("Clave", comboTextCatalogoIva.SelectedItem, false).ToString());

                        ObtenerItemSeleccionadoCalificadores().CalificadordeProductoTerminado.Nombre = Tools.ObtenerValorPropiedad("Nombre", comboTextCatalogoIva.SelectedItem, false).ToString();


                    }
                   
                }


            }
        }
        /// <summary>
        /// Re-reads the grid's current selection on every call, so each use above works on whatever
        /// row is selected at that moment.
        /// </summary>
        private CalificaPostProduccionDetalle ObtenerItemSeleccionadoCalificadores()
        {
            return (CalificaPostProduccionDetalle)GridCalificadores.ItemSeleccionado;
        }
        private void GridCalificadores_TerminoEdicionRenglon(object sender, EventArgs e)
        {
            ObtenerItemSeleccionadoCalificadores();
        }
        #endregion
      

      
        #region "Eventos de Hipervinculo Por click en Columnas"
        private void GridCalificadores_HipervinculoColumnaClic(object sender, EventArgs e)
        {
            // The sender here is the clicked column index as a boxed int; only column 0, the
            // grader column, opens the catalog.
            if ((int)sender == 0)
            {
                PresentarCatalogodeCalificadores();
            }


        }

        #endregion
        #region "Metodos"

        /// <summary>
        /// Opens a generic catalog for maintaining graders. Its columns map onto
        /// CalificadordeProductoTerminado properties: unique integer Clave of up to 3 characters,
        /// unique Nombre of up to 20, required ClaveReferencia, decimal ValorMinimo and
        /// ValorMaximo, and optional Referencia and Observaciones of up to 200 characters. Nothing
        /// from the catalog is written back to the grid in this method.
        /// </summary>
        private void PresentarCatalogodeCalificadores()
        {
            var catalogoUnidadMedida = new ctrlCatalogoGenerico(null)
            {
                Icono = new System.Windows.Controls.Image()
                {
                    Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("../Content/imagenes/menuusuario/mnuArtículosServicios.png", UriKind.Relative))
                },
                Titulo = "Parámetros de Calidad (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                CampoOrdenar = "Clave",
                Width = 574,
                EtiquetaClave = "Clave Calificador",
                EtiquetaTotales = "Calificadores",
                TituloReporte = "Calificadores de Producción"
            };

            // The entity and list types let the generic catalog create, load and return grader
            // records.
            catalogoUnidadMedida.TipoEntidad = typeof(CalificadordeProductoTerminado);
            catalogoUnidadMedida.TipoEntidadLista = typeof(ListaCalificadordeProductoTerminado);
                      
            catalogoUnidadMedida.Columnas = new ListaColumnaGrid{ 
               new ColumnaGrid() { Unico=true, 
                                   TipoEditor=enumTipoEditor.Texto, 
                                   Encabezado="Clave", 
                                   EsObligatorio=true, 
                                   TextoObligatorio="Debe de indicar la clave.", 
                                   Longitud=3, 
                                   Alineacion=TextAlignment.Right,
                                   TipoDato=enumTipoDato.Entero,
                                   PropiedadMapeo="Clave",
                                   TextoAyuda="Indique la Clave de la unidad de medida,(Numérico 3 dígitos)"
                            },
               new ColumnaGrid() { Unico=true, 
                                   TipoEditor=enumTipoEditor.Texto,  
                                   Encabezado="Nombre", 
                                   EsObligatorio=true, 
                                   TextoObligatorio="Debe de indicar el nombre.",
                                   Longitud = 20,
                                   TipoDato=enumTipoDato.Alfanumerico,
                                   Width=120,
                                   PropiedadMapeo="Nombre",
                                   TextoAyuda="Nombre de la unidad de medida, (Alfanúmerico 30 caracteres)"
                            },
               new ColumnaGrid() { Unico=false, 
                                   TipoEditor=enumTipoEditor.Texto,  
                                   Encabezado="Abrevación", 
                                   EsObligatorio=true, 
                                   TextoObligatorio="Debe de indicar la abreviación.",
                                   Longitud = 10,
                                   TipoDato=enumTipoDato.Alfanumerico,
                                   Width=100,
                                   PropiedadMapeo="ClaveReferencia",
                                   TextoAyuda="Nombre abreviado de la unidad de medida, (Alfanúmerico 10 caracteres)"
                            },
              new ColumnaGrid() { Unico=false, 
                                   TipoEditor=enumTipoEditor.Texto,  
                                   Encabezado="Mínimo", 
                                   EsObligatorio=true, 
                                   TextoObligatorio="Debe de indicar el valor Mínimo.",
                                   Longitud = 10,
                                   Alineacion=TextAlignment.Right,
                                   TipoDato=enumTipoDato.Decimal,
                                   Width=70,
                                   PropiedadMapeo="ValorMinimo",
                                   TextoAyuda="Valor Minimo de este Calificador, (Númerico 10 dígitos)"
                            },
              new ColumnaGrid() { Unico=false, 
                                   TipoEditor=enumTipoEditor.Texto,  
                                   Encabezado="Máximo", 
                                   EsObligatorio=true, 
                                   TextoObligatorio="Debe de indicar el valor Mínimo.",
                                   Longitud = 10,
                                   Alineacion=TextAlignment.Right,
                                   TipoDato=enumTipoDato.Decimal,
                                   Width=70,
                                   PropiedadMapeo="ValorMaximo",
                                   TextoAyuda="Valor Minimo de este Calificador, (Númerico 10 dígitos)"
                            },
              new ColumnaGrid() { Unico=false, 
                                   TipoEditor=enumTipoEditor.Texto,  
                                   Encabezado="Referencia", 
                                   EsObligatorio=false, 
                                   TextoObligatorio="De de indicar la referncia.",
                                   Longitud = 200,
                                   TipoDato=enumTipoDato.Alfanumerico,
                                   Width=180,
                                   PropiedadMapeo="Referencia",
                                   TextoAyuda="Observaciones a la unidad de medida, (Alfanúmerico 200 caracteres)"
                            },
              new ColumnaGrid() { Unico=false, 
                                   TipoEditor=enumTipoEditor.Texto,  
                                   Encabezado="Observaciones", 
                                   EsObligatorio=false, 
                                   TextoObligatorio="De de indicar las observaciones.",
                                   Longitud = 200,
                                   TipoDato=enumTipoDato.Alfanumerico,
                                   Width=180,
                                   PropiedadMapeo="Observaciones",
                                   TextoAyuda="Observaciones a la unidad de medida, (Alfanúmerico 200 caracteres)"
                            }

            };
            // The method returns right after the catalog is shown and reads nothing back from it.
            catalogoUnidadMedida.Show();
        }

        /// <summary>
        /// Binds the caller's list when it has rows, otherwise a fresh empty list, so the grid
        /// always has a list to add rows to.
        /// </summary>
        private void AsignarDatosaGridDetalle()
        {
            ListaCalificaPostProduccionDetalle Actual = new ListaCalificaPostProduccionDetalle();
            
            
            if (_calificaPostProduccionDetalleActual.Count > 0)
            {
                Actual = _calificaPostProduccionDetalleActual;

            }

            GridCalificadores.FuenteDatos = Actual;

          
           
        }


        /// <summary>
        /// The grid is disabled before the _saving check, so a second click during a pending save
        /// leaves it disabled until that save's response re-enables it. An empty grid ends the
        /// attempt at once and sends nothing, leaving the popup open. On a non-empty reply, the
        /// returned rows replace the grid data and Close raises CerroVentana. On an empty reply, an
        /// error alert is shown and the grid and busy state are restored only after it is
        /// acknowledged.
        /// </summary>
        private void GuardarCalificadorenMovimientodeProduccionDetalle()
        {
            GridCalificadores.IsEnabled = false;
            if (!_saving)
            {
                _saving = true;
                busy_HistoricoCostosExistenciasDetalle.IsBusy = true;

                // The current data source is expected to be a ListaCalificaPostProduccionDetalle,
                // which is the type AsignarDatosaGridDetalle assigns.
                ListaCalificaPostProduccionDetalle lista = (ListaCalificaPostProduccionDetalle)GridCalificadores.FuenteDatos;

                if (lista.Count > 0)
                {
                    _modificaRegistros = false;

                    // Serializes the rows before the request is built; rows without a grader Id
                    // above 0 are left out here, not by the server call.
                    var calificadores = ObtenerCadenaCalificacion();


                    var request = new VelleLio.Silverlight.Base.AjaxRequest
                    {
                        Uri = "Produccion/SaveCalifacadorPostProduccionDetalleSL",
                        Params = new Dictionary<string, object>
                        {
                           {"idPostProduccionDetalle", _ProducTerminado.Id},
                           {"calificadoresDetallePostProduccion",calificadores}

                        },
                        AjaxResponse = (s, a) =>
                        {
                            // Any non-empty reply counts as success and is parsed as the saved
                            // rows.
                            if (!string.IsNullOrEmpty(a.Result))
                            {
                                var lstCreada = new List<CalificaPostProduccionDetalle>();
                                lstCreada = (List<CalificaPostProduccionDetalle>)JsonManager.ConvertJsonToObject(typeof(List<CalificaPostProduccionDetalle>), a.Result);
                                

                                //Regresamos la lista calificador actualizada con los ID's
                                GridCalificadores.FuenteDatos = lstCreada;
                                
                                busy_HistoricoCostosExistenciasDetalle.IsBusy = false;
                                _saving = false;
                                GridCalificadores.IsEnabled = true;
                                // Must run after the grid data is replaced, because the Closed
                                // handler reads the rows from the grid.
                                Close();
                            }
                            else
                            {
                                CajaAlerta.Mostrar("No se pudo guardar/actualizar la lista de parámetros de calidad de Producto Terminado.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (dd, tt) =>
                                {
                                    busy_HistoricoCostosExistenciasDetalle.IsBusy = false;
                                    _saving = false;
                                    GridCalificadores.IsEnabled = true;
                                });
                            }
                        }
                    };

                    // The request is asynchronous; the state reset happens only inside
                    // AjaxResponse or the alert callback.
                    request.Request();
                }
                else
                {
                    GridCalificadores.IsEnabled = true;
                    _saving = false;
                    busy_HistoricoCostosExistenciasDetalle.IsBusy = false;
                }
            }
        }

        /// <summary>
        /// Builds a bracketed array of single-quoted arrays, one per row whose grader is set with
        /// Id above 0. Each holds the grader Id, Valor, a running position, ClaveReferencia,
        /// Referencia, the row Id and FechaCalidadRender. For example, if the first qualifying row
        /// has grader Id 4 and Valor 9.5, its entry starts with ['4','9.5','1'.
        /// </summary>
        private string ObtenerCadenaCalificacion()
        {
            string resultado = string.Empty;
            StringBuilder sb = new StringBuilder();

            ListaCalificaPostProduccionDetalle listaCalificadoresDetallePostProduccion = new ListaCalificaPostProduccionDetalle();
            listaCalificadoresDetallePostProduccion = GridCalificadores.ObtenerListaDatos();

            int contador = 0;
            foreach (CalificaPostProduccionDetalle item in listaCalificadoresDetallePostProduccion)
            {
                if (item.CalificadordeProductoTerminado != null && item.CalificadordeProductoTerminado.Id > 0)
                {
                    // The counter advances only for included rows, so positions stay consecutive
                    // from 1 even when rows are skipped.
                    contador++;
                    sb.Append(string.Format("['{0}','{1}','{2}','{3}','{4}','{5}','{6}'],", item.CalificadordeProductoTerminado.Id, item.Valor,contador,item.ClaveReferencia,item.Referencia ,item.Id,item.FechaCalidadRender));
                }
            }
            resultado = sb.ToString();
            // Removes the trailing comma left by the last entry; with no qualifying rows the
            // result stays empty and the method returns "[]".
            if (!string.IsNullOrEmpty(resultado)) resultado = resultado.Substring(0, resultado.Length - 1);
            return string.Format("[{0}]", resultado);
        }
        #endregion

       
    }
}
