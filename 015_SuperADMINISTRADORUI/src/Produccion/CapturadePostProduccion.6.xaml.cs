/*
 * Backs the post-production capture page with three jobs: it opens a generic catalog popup for
 * classified raw materials, it fills the finished-product and component grids of the current
 * post-production record from the server, and it sends report parameters to the server before
 * opening the report viewer. Both detail loaders read the Id of ctrlAP.Entidad cast to
 * PostProduccion, so a PostProduccion entity must be loaded before either is called. The two
 * printing methods share the _imprimiendo flag, so a new print request is ignored while one is
 * still pending. That flag is cleared only inside the response or alert handlers.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.Produccion
{
    public partial class CapturadePostProduccion : PaginaBase
    {
      
        /// <summary>
        /// Builds a catalog popup bound to ProduccionMateriasPrimasClasificadas and its list type,
        /// sorted by Clave, and shows it. The popup is created with null and is not kept in a
        /// field, so nothing in this class reads what it produces.
        /// </summary>
        private void PresentarCatalogodeMateriasPrimas()
        {
            ctrlCatalogoGenerico popup = new ctrlCatalogoGenerico(null);

            // RelativeOrAbsolute lets the relative icon path be accepted without a base address.
            popup.Icono = new Image { Source = new BitmapImage(new Uri("../Content/imagenes/menuusuario/mnuArtículosServicios.png", UriKind.RelativeOrAbsolute)) };
            popup.Titulo = "Matrias Primas Clasificadas (Altas, Bajas, Cambios, Consulta y/o Impresión)";
            popup.CampoOrdenar = "Clave";
            popup.Width = 574;
            popup.EtiquetaClave = "Clave Materia Prima Clasificadas";
            popup.EtiquetaTotales = "Materias Primas";
            popup.TituloReporte = "PresentarCatalogodeMateriasPrimas";

            popup.TipoEntidad = typeof(ProduccionMateriasPrimasClasificadas);
            popup.TipoEntidadLista = typeof(ListaProduccionMateriasPrimasClasificadas);
            
            // Each PropiedadMapeo names the entity property a column binds to; the first column
            // uses the nested path ArticuloServicio.Clave. The first four columns are marked Unico
            // and required, while Observaciones is neither.
            popup.Columnas = new ListaColumnaGrid {
                                  new ColumnaGrid { Unico = true,TipoEditor = enumTipoEditor.TextBox, Encabezado = "Articulo/Servicio", EsObligatorio = true,TextoObligatorio = "Debe de indicar la clave.",
                                                    Longitud = 25, Alineacion = System.Windows.TextAlignment.Left, TipoDato = enumTipoDato.TextoLibre,
                                                    PropiedadMapeo = "ArticuloServicio.Clave",AutoCargarCombo=true,TextoAyuda="Indique la Clave de la Materia Prima,(Numérico 3 dígitos)" },

                                  new ColumnaGrid { Unico = true,TipoEditor = enumTipoEditor.TextBox, Encabezado = "Clave", EsObligatorio = true,TextoObligatorio = "Debe de indicar la clave.",
                                                    Longitud = 3, Alineacion = System.Windows.TextAlignment.Right, TipoDato = enumTipoDato.NumeroEntero,
                                                    PropiedadMapeo = "Clave",TextoAyuda="Indique la Clave de la Materia Prima,(Numérico 3 dígitos)" },
                                  
                                    new ColumnaGrid { Unico = true, TipoEditor = enumTipoEditor.TextBox, Encabezado = "Alterna",  EsObligatorio = true, TextoObligatorio = "Debe de indicar la clave Alterna.",
                                                      Longitud = 3, Alineacion = System.Windows.TextAlignment.Right, TipoDato = enumTipoDato.TextoLibre, 
                                                PropiedadMapeo = "ClaveAlterna",TextoAyuda="Indique la Clave Alterna de la Materia Prima,(Alfanúmerico 3 Caracteres)" },
                                
                                    new ColumnaGrid { Unico = true, TipoEditor = enumTipoEditor.TextBox, Encabezado = "Nombre",  EsObligatorio = true, TextoObligatorio = "Debe de indicar el nombre.",
                                                      Longitud = 20, TipoDato = enumTipoDato.TextoLibre, Width = 120,
                                                PropiedadMapeo = "Nombre",TextoAyuda="Nombre de la Materia Prima, (Alfanúmerico 30 caracteres)" },

                                    new ColumnaGrid { Unico = false, TipoEditor = enumTipoEditor.TextBox, Encabezado = "Observaciones",  EsObligatorio =false, TextoObligatorio = "De de indicar las observaciones.",
                                                      Longitud = 200, TipoDato = enumTipoDato.TextoLibre, Width = 180,
                                                PropiedadMapeo = "Observaciones",TextoAyuda="Observaciones a la Materia Prima, (Alfanúmerico 200 caracteres)" }
                                 
                              };
            popup.Show();
        }
       
        /// <summary>
        /// Asks the server for the finished-product rows of the current production Id and shows
        /// them in gridProduccion when the response arrives.
        /// </summary>
        private void ObtenerDetalledeProductoTerminado()
        {
            new AjaxRequest
            {
                Uri = "Produccion/ObtenerDetalledeProductoTerminado",
                Params = new Dictionary<string, object> 
                    { 
                        { "idProduccion", ((PostProduccion)ctrlAP.Entidad).Id }
                    },
                AjaxResponse = (s, a) =>
                {
                    // A non-empty result is taken to be JSON for a ListaPostProduccionDetalle and
                    // becomes the grid source.
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        var dts = new ListaPostProduccionDetalle();
                        dts = (ListaPostProduccionDetalle)JsonManager.ConvertJsonToObject(typeof(ListaPostProduccionDetalle), a.Result);
                        gridProduccion.FuenteDatos = dts;
                        busy_CapturadePostProduccion.IsBusy = false;
                    }
                    else
                    {
                        // On an empty result the grid gets an empty list, so rows from a
                        // previously loaded record do not stay visible; the busy indicator is
                        // cleared on both branches.
                        busy_CapturadePostProduccion.IsBusy = false;
                        gridProduccion.FuenteDatos = new ListaPostProduccionDetalle();
                    }

                }
            }.Request();
        }

       
        /// <summary>
        /// Same request-and-bind pattern as the finished-product loader, but the component rows for
        /// the current production Id go into GridMateriasPrimas.
        /// </summary>
        private void ObtenerDetalledeComponentes()
        {
            new AjaxRequest
            {
                Uri = "Produccion/ObtenerDetalledeComponentes",
                Params = new Dictionary<string, object> 
                    { 
                        { "idProduccion", ((PostProduccion)ctrlAP.Entidad).Id }
                    },
                AjaxResponse = (s, a) =>
                {
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        var dts = new ListaPostProduccionComponentesDetalle();
                        dts = (ListaPostProduccionComponentesDetalle)JsonManager.ConvertJsonToObject(typeof(ListaPostProduccionComponentesDetalle), a.Result);
                        GridMateriasPrimas.FuenteDatos = dts;
                        busy_CapturadePostProduccion.IsBusy = false;
                    }
                    else
                    {
                        // An empty response clears the component grid instead of leaving stale
                        // rows.
                        busy_CapturadePostProduccion.IsBusy = false;
                        GridMateriasPrimas.FuenteDatos = new ListaPostProduccionComponentesDetalle();
                    }

                }
            }.Request();
        }

        #region code for printing

         /// <summary>
         /// With esInsumos true (the default) it builds the consumables report with tiporeporte 1
         /// and an empty account. With false it builds the available raw materials report with
         /// tiporeporte 2 and _cuentaInventarioMateriasPrimas as the account.
         /// </summary>
         void ImprimirInsumosyMateriasPrimasDisponibles(Boolean esInsumos = true)
        {
            // While a print is pending, a second call does nothing at all.
            if (!_imprimiendo)
            {
                _imprimiendo = true;
                var        Categorias = string.Empty; var        articulos   = string.Empty;
                string     tipoReporte = "REPORTE DE CONSUMIBLES"; string cuenta = string.Empty;
                int tiporeporte = 1;

                if (!esInsumos)
                {
                    tipoReporte = "REPORTE DE MATERIAS PRIMAS DISPONIBLES"; cuenta = _cuentaInventarioMateriasPrimas;
                    tiporeporte = 2;
                }

                var src = new ServiciosImpresionGenerica();
               
                // Both ends of the range come from cfFechaDesde.Fecha, so the range starts and
                // ends on the same date.
                var rango = src.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaDesde.Fecha, 1, false); 
               
                // The server reads these 11 strings by position, so the order must match the
                // endpoint. Slots five to seven (articulos and two String.Empty) are sent blank.
                var parametros  = new string[] { tipoReporte,cboEmpresa.SelectedId.ToString(),cboSucursal.SelectedId .ToString(),
                                                 cuenta      ,articulos      , String.Empty                ,
                                                 string.Empty, cfFechaDesde.Text, _numeroDecimalesUsar.ToString(), rango,
                                                tiporeporte.ToString()};
                
                busy_CapturadePostProduccion.IsBusy = true;
                new AjaxRequest
                {
                    Uri    = "Inventarios/GenerarImpresiondeExistenciasoconMaximosMinimosPuntodeReOrden",
                    Params = new Dictionary<string, object> { { "parametrosSL", parametros } },
                    AjaxResponse = (s, a) => {
                    // Success is only the literal text "true"; any other reply, including empty,
                    // goes to the alert branch.
                    if (a.Result == "true")
                    {
                        busy_CapturadePostProduccion.IsBusy = false;
                        Tools.AbrirVisualizadorReporte(true);
                        _imprimiendo = false;
                    }
                    else
                    {
                       string texto        = "Debe primero  indicar los articulos a incluir en el reporte de Control de Existencias";
                       var el_tipo         = enumTipoAlerta.Error;

                       var botones         = enumTipoSecuenciaBotones.Ninguno ;
                       // The alert's handler opens PopupInsumosPostProduccion for the same company
                       // and branch. Only when it runs are the busy indicator and _imprimiendo
                       // reset, so until then further print calls are ignored.
                       EventHandler boton1 = (fs, gf) =>
                       { 
                         var ssdsff = new PopupInsumosPostProduccion(cboEmpresa.SelectedId, cboSucursal.SelectedId);
                         ssdsff.Show();
                         busy_CapturadePostProduccion.IsBusy = false;
                         _imprimiendo = false;
                       };  

                       CajaAlerta.Mostrar(texto, el_tipo, botones, boton1);
                    }
                    // Runs on every response, whichever branch was taken.
                    _popUpAbierto = false;
                    }
                }.Request();
             }
        }


         /// <summary>
         /// Reads the dates, report name, content and categories from datosRecepcionMateriaPrima
         /// and posts them as 20 positional strings to the purchases endpoint. When the reply
         /// arrives it opens the report viewer.
         /// </summary>
         void ImprimirRecepciondeMateriasPrimas()
         {
             var FechaInicio        = datosRecepcionMateriaPrima.FechaInicio;
             var FechaFin           = datosRecepcionMateriaPrima.FechaFin;
             var NombreReporte      = datosRecepcionMateriaPrima.NombreReporte;
             var Contenido          = datosRecepcionMateriaPrima.Contenido      .ToString();
             // Sort paths are joined by '*', ordering by company key and then by branch key.
             var OrdenarPor         = "cd.Compra.Empresa.Clave*cd.Compra.Sucursal.Clave";
             var UnidadPrecioVenta  = "1";

             var det                            = new VentaDetalle();
             var src         = new ServiciosImpresionGenerica ();

             var    verCategorias = string.Empty;

             if (!string.IsNullOrEmpty(datosRecepcionMateriaPrima.Categorias))
             {
                 // Categorias is placed inside a where fragment as written. For example, "1,2"
                 // yields " where  cat.Clave = (1,2 )", so the text must already be valid for that
                 // clause.
                 verCategorias = " where  cat.Clave = ("+datosRecepcionMateriaPrima.Categorias+" )";
             }

             var verReferencia                 = "true";
             var verDescConc                   = "true";
           
             var intervalos = src.ObtenerRangoFechas(FechaInicio, FechaFin,0,false);

             // Dates are sent as yyyy/MM/dd, and the trailing flags are fixed "false" values with
             // one empty slot. Like the consumables report, the server depends on this exact
             // order.
             var parametros                    = new String [] { NombreReporte, FechaInicio.ToString("yyyy/MM/dd"), FechaFin.ToString("yyyy/MM/dd"), Contenido, OrdenarPor, UnidadPrecioVenta
                                                        ,verReferencia ,verDescConc,verCategorias, string.Empty,intervalos, string.Empty,
                                                        "false","false","false","false","","false","false","false" };

             // The busy indicator is set before the pending check. If a print is already running,
             // it stays on until that earlier request's response clears it.
             busy_CapturadePostProduccion.IsBusy = true;
             if (!_imprimiendo)
             {
                 _imprimiendo = true;
                 new AjaxRequest
                 {
                     Uri = "Compras/GuardarParametrosVerificadorComprobantesComprasSL",
                     Params = new Dictionary<string, object> { { "parametrosSL", parametros } },
                     AjaxResponse = (s, a) =>
                     {
                         // The flag and the indicator are cleared and the viewer opens for any
                         // reply, since the result text is never inspected.
                         _imprimiendo = false;
                         busy_CapturadePostProduccion.IsBusy = false;
                         Tools.AbrirVisualizadorReporte(true);
                     }
                 }.Request();
             }
         }
       #endregion
    }
}
