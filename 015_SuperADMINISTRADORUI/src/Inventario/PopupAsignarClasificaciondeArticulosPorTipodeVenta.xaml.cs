/*
 * A popup that loads, edits and saves the sales classification rows
 * (ClasificacionProductosSucursal) of one article. The constructor stores the company, branch and
 * article identifiers and asks the server for the rows with branch 0; the response fills the grid
 * and the record counter. The Loaded handler fills the header text boxes and tells the grid which
 * entity types to build and which editing events to report. When a combo cell in column 0 or 1
 * finishes editing, the chosen item's Id, Clave and Nombre are copied into the selected row's
 * branch or classification, and a factor may be seeded from it. Pressing the mouse on Guardar
 * stamps each row with the article, company and current time, posts the list as JSON and closes
 * the popup when the response arrives; Cancelar raises CerroVentana and closes.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using System.Windows.Media.Imaging;
using Lite.Library;

using VelleLio.Silverlight.Controls.Core;

using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class PopupAsignarClasificaciondeArticulosPorTipodeVenta : Popup
    {
        #region Atributos de Clase

        /// <summary>
        /// Identifiers received by the constructor; _idEmpresa and _idArticulo go into the load
        /// request and are stamped onto every row when saving, while _idSucursal is sent only by
        /// ObtenerParametrosdeControlParaElArticulo.
        /// </summary>
        private Int32 _idEmpresa;
        private Int32 _idSucursal;
        private Int32 _idCuenta;
        private long _idArticulo;
        /// <summary>
        /// Backing delegate for CerroVentana; it stays null until someone subscribes, which is why
        /// the cancel handler checks it before invoking.
        /// </summary>
        private EventHandler _cerroVentana;

        #endregion

        #region Atributos Publicos

        /// <summary>
        /// Article key and name shown in the header on Loaded; the key is also passed as the sender
        /// when CerroVentana is raised, instead of the popup itself.
        /// </summary>
        private string _claveArticulo = "";
        private string _nombreArticulos="";

        #endregion
        
        #region Eventos

        /// <summary>
        /// Explicit add/remove accessors keep the delegate in a private field so the class can
        /// invoke it directly.
        /// </summary>
        public event EventHandler CerroVentana
        {
            add { _cerroVentana += value; }
            remove { _cerroVentana -= value; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// InitializeComponent has to run first because the busy indicator, buttons and grid used
        /// below come from the XAML; the load request is started here, before the Loaded handler
        /// configures the grid.
        /// </summary>
        public PopupAsignarClasificaciondeArticulosPorTipodeVenta(int idEmpresa, int idSucursal, Int32 idCuenta, long idArticulo, string claveArticulo, string nombreArticulo)
        {
          

            InitializeComponent();

            Loaded += new RoutedEventHandler(PopupPopupAsignarClasificaciondeArticulosPorTipodeVenta_Loaded);
            
            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            _idCuenta = idCuenta;
            _idArticulo = idArticulo;
            _claveArticulo = claveArticulo;
            _nombreArticulos = nombreArticulo;

            // Requests the stored rows for this article with branch 0; the busy indicator stays on
            // until the response arrives.
            ObtenerListaParametrosdeControlParaElArticulo();
            

            #region Botones Popup

            // Cancel saves nothing: it notifies subscribers with the article key as sender and
            // then closes.
            btnCancelar.Boton_Click += delegate(object s, EventArgs a)
            {
                if (_cerroVentana != null)
                    _cerroVentana(_claveArticulo, new EventArgs());

                Close();
            };

            // The Boton_Click handler has an empty body, so the save work runs from the
            // MouseLeftButtonDown handler registered next.
            btnGuardar.Boton_Click += new EventHandler(btnGuardar_Boton_Click);

            btnGuardar.MouseLeftButtonDown += new MouseButtonEventHandler(btnGuardar_MouseLeftButtonDown);
 
            #endregion


        }


        /// <summary>
        /// Saves the grid rows. If the grid reports zero records nothing is sent and the popup
        /// stays open. Otherwise every row is stamped, the list is serialized under the "lista"
        /// parameter and posted, and the callback clears the busy flag and closes without reading
        /// a.Result or a.Error.
        /// </summary>
        void btnGuardar_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

            ListaClasificacionProductosSucursal _ListaClasificacionSuc
                 = gridCapturaMaxMinPtoRe.ObtenerListaDatos();

            // Guard on the grid's own record count, not on the list length; with zero records the
            // button does nothing.
            if (gridCapturaMaxMinPtoRe.ObtenerTotalRegistros() > 0)
            {
                foreach (ClasificacionProductosSucursal itemClasi in _ListaClasificacionSuc)
                {

                    if (itemClasi.Articulo == null)
                        itemClasi.Articulo
                            = new ArticuloServicio { Id = _idArticulo };
                    // Every row ends up pointing at a new ArticuloServicio holding only this
                    // popup's article Id, whatever it referenced before.
                    itemClasi.Articulo = new ArticuloServicio { Id = _idArticulo };

                    // The company is filled only when missing, so a row that already carries an
                    // EmpresaDTO keeps it.
                    if (itemClasi.Empresa == null)
                        itemClasi.Empresa
                            = new EmpresaDTO { Id = _idEmpresa };
					
					if (itemClasi.FechaModificacion.Year < 1900)
                     itemClasi.FechaModificacion = System.DateTime.Now;
                    
                    // The modification time is overwritten with the current local time on every
                    // save, so rows sent together share nearly the same timestamp.
                    itemClasi.FechaModificacion = System.DateTime.Now;

                }

                

                // Busy is switched on before the request and off only in the response callback.
                busy_PopupAsignarClasificaciondeArticulosPorTipodeVenta.IsBusy = true;
                new AjaxRequest
                {
                    Uri = "Inventarios/GuardarParametrosClasificaciondeVentasPorArticuloSucursal",
                    Params = new Dictionary<string, object> {
                    {"lista", JsonManager.ConvertObjectToJSON(_ListaClasificacionSuc)}
                }
                    ,
                    AjaxResponse
                        = delegate(object s, UploadStringCompletedEventArgs a)
                        {
                            busy_PopupAsignarClasificaciondeArticulosPorTipodeVenta.IsBusy = false;

                            Close();
                        }
                }.Request();
            }
            

        }

        void btnGuardar_Boton_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Runs once the popup is in the visual tree; the date box shows today's date formatted by
        /// the current culture's short date pattern.
        /// </summary>
        void PopupPopupAsignarClasificaciondeArticulosPorTipodeVenta_Loaded(object sender, RoutedEventArgs e)
        {
            txtClaveArticulo.Text = _claveArticulo;
            txtNombreArticulo.Text =_nombreArticulos;

            // Display only; the saved rows take their time from DateTime.Now at save time, not
            // from this text.
            txtFecha.Text = DateTime.Now.ToShortDateString();

            InicializarAP();
        }

        /// <summary>
        /// Tells the grid which row type and list type to create so its data can be cast back to
        /// ClasificacionProductosSucursal, then wires the grid events handled below.
        /// </summary>
        void InicializarAP()
        {
            gridCapturaMaxMinPtoRe.TipoEntidadCaptura
                = typeof(ClasificacionProductosSucursal);

            gridCapturaMaxMinPtoRe.TipoEntidadCapturaLista
                = typeof(ListaClasificacionProductosSucursal);


            // For HipervinculoColumnaClic the grid passes the clicked column index as the sender,
            // boxed as an int.
            gridCapturaMaxMinPtoRe.HipervinculoColumnaClic += new EventHandler(gridCapturaMaxMinPtoRe_HipervinculoColumnaClic);
            gridCapturaMaxMinPtoRe.FinEdicionCelda += new EventHandler(gridCapturaMaxMinPtoRe_FinEdicionCelda);
            gridCapturaMaxMinPtoRe.TerminoEdicionRenglon += new EventHandler(gridCapturaMaxMinPtoRe_TerminoEdicionRenglon);
            gridCapturaMaxMinPtoRe.InicioEdicion += new EventHandler(gridCapturaMaxMinPtoRe_InicioEdicion);

        }

        void gridCapturaMaxMinPtoRe_InicioEdicion(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Fetches the selected row when a row finishes editing; the value is not used further
        /// here.
        /// </summary>
        void gridCapturaMaxMinPtoRe_TerminoEdicionRenglon(object sender, EventArgs e)
        {
            ClasificacionProductosSucursal itemSel
              = ObtenerItemSeleccionado();
        }

        /// <summary>
        /// Direct cast of the grid's selected item; an item of another type throws
        /// InvalidCastException, and no selection gives null.
        /// </summary>
        private ClasificacionProductosSucursal ObtenerItemSeleccionado()
        {
            return (ClasificacionProductosSucursal)gridCapturaMaxMinPtoRe.ItemSeleccionado;
        }
        
        /// <summary>
        /// For cell edits the sender is an object array: element 0 is the editing control and
        /// element 1 the column index; int.Parse throws if element 1 is not an integer string.
        /// </summary>
        void gridCapturaMaxMinPtoRe_FinEdicionCelda(object sender, EventArgs e)
        {
            int numCelda = int.Parse(((object[])sender)[1].ToString());

            TerminaEdicionCeldaCalificadores(sender);
        }

        /// <summary>
        /// Only a link click in column 1 opens the classification catalog; clicks in other columns
        /// are ignored.
        /// </summary>
        void gridCapturaMaxMinPtoRe_HipervinculoColumnaClic(object sender, EventArgs e)
        {
            if ((int)sender == 1)
            {

                // Builds a catalog window over ClasificacionVentaTipos with Clave (integer, length
                // 2, required), Nombre (text, length 20, required), Clasificacion and Factor
                // (text, length 5, optional), sorted by Clave; nothing chosen in it is read back
                // in this method.
                ctrlCatalogoGenerico ctrlCatalogoClasifi
                    = new ctrlCatalogoGenerico()
                    {
                        Icono = new Image()
                        {
                            Source
                                = new BitmapImage(new
                                    Uri("../Content/imagenes/menuusuario/mnuArtículosServicios.png", UriKind.RelativeOrAbsolute))
                        }
                        
                        ,
                        Titulo = "Clasificación de Ventas de Artículo (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                        CampoOrdenar = "Clave",
                        
                        Width = 574,
                        EtiquetaClave = "Clasificación de Ventas de Artículo",
                        EtiquetaTotales = "Clasificaciónes de Ventas de Artículos",
                        TituloReporte = "Clasificación de Ventas de Articulo",
                        TipoEntidad = typeof(ClasificacionVentaTipos),
                        
                        TipoEntidadLista = typeof(ListaClasificacionVentaTipos),

                        

                        Columnas = new ListaColumnaGrid{
                        
                          new ColumnaGrid{
                            // Unico is set on all four columns; what the flag enforces is decided
                            // by ColumnaGrid.
                            Unico = true,
                            Encabezado = "Clave", TipoEditor = enumTipoEditor.CajaTexto,
                                EsObligatorio = true, TextoObligatorio = "Debe de indicar la Clave.",
                                Longitud = 2,
                                TipoDato = enumTipoDato.Entero
                            
                            , PropiedadMapeo = "Clave"} 
                           
                        ,
                        
                        
                           new ColumnaGrid{
                            Unico = true,
                            Encabezado = "Nombre", TipoEditor = enumTipoEditor.CajaTexto,
                                EsObligatorio = true, Longitud = 20, TextoObligatorio = "Debe de indicar el nombre.",
                                TipoDato = enumTipoDato.Texto
                            
                            , Width = 270
                            
                            , PropiedadMapeo = "Nombre"}
                        ,
                        
                        
                            new ColumnaGrid{
                            Unico = true,
                            Encabezado = "Clasificación", TipoEditor = enumTipoEditor.CajaTexto,
                                EsObligatorio = false,
                                Longitud = 5,
                                
                                TextoObligatorio = "Debe de indicar la Clave de la clasificación asociada al Tipo.",
                                TipoDato = enumTipoDato.Texto
                            
                            , Width = 100
                            
                            , PropiedadMapeo = "Clasificacion"}
                        ,
                        
                        
                            new ColumnaGrid{
                            Unico = true,
                            Encabezado = "Factor", TipoEditor = enumTipoEditor.CajaTexto,
                                EsObligatorio = false,
                                Longitud = 5,
                                TextoObligatorio = "Debe de indicar el valor del Factor de cobertura asociado a la clasificación.",
                                
                                TipoDato = enumTipoDato.Texto
                            
                            , Width = 100
                            
                            , PropiedadMapeo = "Factor"} 
				
                        }
                    };

                // Shows the catalog; this method returns right after.
                ctrlCatalogoClasifi.Show();

            }

        }

        /// <summary>
        /// Copies a combo selection into the selected row. Column "0" sets the row's branch
        /// (Sucursal), column "1" its sales classification (ClasificacionProductos); other columns
        /// and non-combo editors are left alone. Values are read by property name through
        /// Tools.ObtenerValorPropiedad, so the combo items need Id, Clave and Nombre properties,
        /// and Id and Clave must parse as int.
        /// </summary>
        private void TerminaEdicionCeldaCalificadores(object sender)
        {
            if (((object[])sender)[1].ToString() == "0")
            {
                UIElement ctrl = (UIElement)((object[])sender)[0];

                // Exact type comparison, so a control derived from ComboText is not handled.
                if (ctrl.GetType().Equals(typeof(ComboText)))
                {
                    ComboText combo = (ComboText)ctrl;
                    // Skips when nothing is selected or when the selected item is a bare
                    // System.Object.
                    if (combo.SelectedItem != null)
                        if (combo.SelectedItem.GetType().ToString() != "System.Object")
                        {
                            // A missing branch is created from the combo item.
                            if (ObtenerItemSeleccionado().Sucursal == null)
                            {
                                ObtenerItemSeleccionado().Sucursal
                                    = new SucursalDTO
                                    {
                                        Id = int.Parse(Tools.ObtenerValorPropiedad("Id", combo.SelectedItem).ToString()),
                                        Clave = int.Parse(Tools.ObtenerValorPropiedad("Clave", combo.SelectedItem).ToString()),
                                        Nombre =Tools.ObtenerValorPropiedad("Nombre", combo.SelectedItem).ToString()
                                    };
                            }

                            // A branch with Id 0 is replaced entirely, taking Id, Clave and Nombre
                            // from the combo.
                            if (ObtenerItemSeleccionado().Sucursal.Id == 0)
                            {

                                ObtenerItemSeleccionado().Sucursal
                                    = new SucursalDTO
                                    {
                                        Id = int.Parse(Tools.ObtenerValorPropiedad("Id", combo.SelectedItem).ToString()),
                                        Clave = int.Parse(Tools.ObtenerValorPropiedad("Clave", combo.SelectedItem).ToString()),
                                        Nombre =Tools.ObtenerValorPropiedad("Nombre", combo.SelectedItem).ToString()
                                    };
                            }

                            
                                // Runs on every edit: a branch that already has a non-zero Id
                                // keeps that Id, and only Clave and Nombre are taken from the
                                // combo item.
                                ObtenerItemSeleccionado().Sucursal.Clave
                                        = int.Parse(Tools.ObtenerValorPropiedad("Clave", combo.SelectedItem).ToString());
                                ObtenerItemSeleccionado().Sucursal.Nombre
                                        = Tools.ObtenerValorPropiedad("Nombre", combo.SelectedItem).ToString();

                        }
                }
            }
            else
                if (((object[])sender)[1].ToString() == "1")
                {
                    UIElement ctrl = (UIElement)((object[])sender)[0];

                    if (ctrl.GetType().Equals(typeof(ComboText)))
                    {
                        ComboText combo = (ComboText)ctrl;
                        // Default factor; it stays 0 when the combo item's Extra value is empty.
                        decimal factor = new decimal(0);
                        string valorFactor = "";
                        if (combo.SelectedItem != null)
                            if (combo.SelectedItem.GetType().ToString() != "System.Object")
                            {
                                // A missing classification is created from the combo item.
                                if (ObtenerItemSeleccionado().ClasificacionProductos == null)
                                {
                                    ObtenerItemSeleccionado().ClasificacionProductos
                                        = new ClasificacionVentaTipos
                                        {
                                            Id = int.Parse(Tools.ObtenerValorPropiedad("Id", combo.SelectedItem).ToString()),
                                            Clave = int.Parse(Tools.ObtenerValorPropiedad("Clave", combo.SelectedItem).ToString()),
                                            Nombre = Tools.ObtenerValorPropiedad("Nombre", combo.SelectedItem).ToString()
                                        };
                                }

                                // A classification with Id 0 is replaced entirely from the combo
                                // item.
                                if (ObtenerItemSeleccionado().ClasificacionProductos.Id == 0)
                                {

                                    ObtenerItemSeleccionado().ClasificacionProductos
                                        = new ClasificacionVentaTipos
                                        {
                                            Id = int.Parse(Tools.ObtenerValorPropiedad("Id", combo.SelectedItem).ToString()),
                                            Clave = int.Parse(Tools.ObtenerValorPropiedad("Clave", combo.SelectedItem).ToString()),
                                            Nombre = Tools.ObtenerValorPropiedad("Nombre", combo.SelectedItem).ToString()
                                        };
                                }
                                // As for the branch, an existing non-zero Id is kept and only
                                // Clave and Nombre are refreshed.
                                ObtenerItemSeleccionado().ClasificacionProductos.Clave
                                            = int.Parse(Tools.ObtenerValorPropiedad("Clave", combo.SelectedItem).ToString());
                                    ObtenerItemSeleccionado().ClasificacionProductos.Nombre
                                            = Tools.ObtenerValorPropiedad("Nombre", combo.SelectedItem).ToString();

                                    // The factor is seeded only while the row's own Factor is 0.
                                    // It comes from the combo item's Extra property and is written
                                    // to the classification, not to the row. Example: Extra "1.5"
                                    // gives ClasificacionProductos.Factor 1.5; Extra "" gives 0; a
                                    // row Factor of 2 leaves the classification's factor
                                    // untouched.
                                    if (ObtenerItemSeleccionado().Factor == new decimal(0))
                                    { 
                                            
                                        valorFactor = ObtenerItemSeleccionado().Factor.ToString();

                                        // Replaces the value assigned on the previous line; only
                                        // the Extra property decides the factor.
                                        valorFactor = Tools.ObtenerValorPropiedad("Extra", combo.SelectedItem).ToString();
                                        
                                        if (string.IsNullOrEmpty(valorFactor) == false)
                                        {

                                            // decimal.Parse uses the current culture and throws
                                            // FormatException for text that is not a number.
                                            factor = decimal.Parse(valorFactor);
                                        }

                                        ObtenerItemSeleccionado().ClasificacionProductos.Factor
                                            = factor;

                                    }

                                    // The editor of grid column 2 is assumed to be a CajaTexto; it
                                    // receives the classification factor only while empty, so a
                                    // typed value is never overwritten. Example: empty box and
                                    // factor 1.5 give "1.5".
                                    if (string.IsNullOrEmpty(((CajaTexto)gridCapturaMaxMinPtoRe.ObtenerControlColumna(2)).Text) == true)
                                    {
                                        ((CajaTexto)gridCapturaMaxMinPtoRe.ObtenerControlColumna(2)).Text =
                                            ObtenerItemSeleccionado().ClasificacionProductos.Factor.ToString();
                                    }
                            }
                    }
                }
               
        }

        /// <summary>
        /// Initial load. Sends the company, branch 0 and the article, deserializes the response
        /// into ListaClasificacionProductosSucursal, shows the count and binds the list to the
        /// grid.
        /// </summary>
        private void ObtenerListaParametrosdeControlParaElArticulo()
        {

            busy_PopupAsignarClasificaciondeArticulosPorTipodeVenta.IsBusy = true;
            new AjaxRequest
            {
                Uri = "Inventarios/ObtenerParametrosClasificaciondeVentasPorArticuloSucursal",
                Params = new Dictionary<string, object> 
                    {
                        {"idEmpresa", _idEmpresa},
                         {"idSucursal", 0},
                          {"idArticulo", _idArticulo}
                    }
                ,
                AjaxResponse
                    = delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        busy_PopupAsignarClasificaciondeArticulosPorTipodeVenta.IsBusy = false;


                        var _Lista = (ListaClasificacionProductosSucursal)JsonManager.ConvertJsonToObject(typeof(ListaClasificacionProductosSucursal), a.Result);

                        // Both branches show the list count, so an empty list displays "0".
                        if (_Lista.Count > 0)
                        {
                            txtTotalRegistros.Text = (_Lista).Count.ToString();
                        }
                        else
                        {
                           txtTotalRegistros.Text = "0";
                           
                        }
                        
                        // Setting FuenteDatos replaces whatever rows the grid held.
                        gridCapturaMaxMinPtoRe.FuenteDatos = (ListaClasificacionProductosSucursal)_Lista;
                    }
            }.Request();

        }

        
        /// <summary>
        /// Same request as the initial load but with the popup's own branch id instead of 0; the
        /// grid is bound before the count is written.
        /// </summary>
        private void ObtenerParametrosdeControlParaElArticulo()
        {

            busy_PopupAsignarClasificaciondeArticulosPorTipodeVenta.IsBusy = true;
            new AjaxRequest
            {
                Uri = "Inventarios/ObtenerParametrosClasificaciondeVentasPorArticuloSucursal",
                Params = new Dictionary<string, object> 
                    {
                        {"idEmpresa", _idEmpresa},
                         {"idSucursal", _idSucursal},
                          {"idArticulo", _idArticulo}
                    }
                ,
                AjaxResponse
                    = delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        busy_PopupAsignarClasificaciondeArticulosPorTipodeVenta.IsBusy = false;


                        var _Lista = (ListaClasificacionProductosSucursal)JsonManager.ConvertJsonToObject(typeof(ListaClasificacionProductosSucursal), a.Result);
                        
                        gridCapturaMaxMinPtoRe.FuenteDatos = (ListaClasificacionProductosSucursal)_Lista;
                         txtTotalRegistros.Text = (_Lista).Count.ToString();
                    }
            }.Request();

        }

        private void CalcularMargen()
        { }
        #endregion

  
    }
}
