/*
 * Static helpers for expense categories. One opens the generic catalog popup, set up with five
 * text columns mapped to GastoCategoria properties and ordered by Clave, and calls an optional
 * callback when it closes. The other asks the server to print an expense and, on success, opens
 * the report viewer and calls its optional callback.
 */
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace SuperADMINISTRADOR.UI.Servicios
{
    public class ServiciosGastoCategoria
    {
        /// <summary>
        /// Builds the generic catalog popup for GastoCategoria records, using ListaGastoCategoria
        /// as the list type. The callback, when given, runs with a null sender each time the popup
        /// closes, whatever was done inside it.
        /// </summary>
        public static void AbrirCatalogoGastoCategoria(EventHandler callback = null)
        {
            
            var _popup = new ctrlCatalogoGenerico
            {
                Icono = new Image { Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/menuUsuario/mnuCaptura de Gastos.png", UriKind.Relative)) },
                Titulo = "Categorias de Gastos (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                CampoOrdenar = "Clave",
                EtiquetaClave = "Categoría de Gasto",
                EtiquetaTotales = "Categorias de Gasto",
                Width = 750,
                TituloReporte = "Categorias de Gasto",
                TipoEntidadLista = typeof(ListaGastoCategoria),
                TipoEntidad = typeof(GastoCategoria),
                Columnas = new ListaColumnaGrid
                        {
                            new ColumnaGrid
                            {
                                // Clave is the only column marked Unico, and no column sets
                                // EsObligatorio to true.
                                Unico = true,
                                TipoEditor = enumTipoEditor.CajaCaracteres , Encabezado = "Clave", EsObligatorio = false, Longitud = 3, TipoDato = enumTipoDato.String,  
												PropiedadMapeo = "Clave", TextoAyuda = "Clave de la Categoría de Gasto(1 caracter)." },
                            new ColumnaGrid
							{
                                Encabezado = "Nombre", TipoEditor = enumTipoEditor.CajaCaracteres, EsObligatorio = false, Longitud = 30, TipoDato = enumTipoDato.String, Width = 245, 
												PropiedadMapeo = "Nombre", TextoAyuda = "Nombre de la Categoría de Gasto (30 caracteres)." },
                            new ColumnaGrid
							{

								Encabezado = "Cuenta Contable", TipoEditor = enumTipoEditor.CajaCaracteres, EsObligatorio = false, Longitud = 30, TipoDato = enumTipoDato.String, Width = 100,
												PropiedadMapeo = "CuentaContable", TextoAyuda = "Cuenta Contable para relacionarlo con la póliza (30 caracteres)." },
                            new ColumnaGrid
							{
                                Encabezado = "Centro Costo", TipoEditor = enumTipoEditor.CajaCaracteres, EsObligatorio = false, Longitud = 30, TipoDato = enumTipoDato.String, Width = 100,
												PropiedadMapeo = "CentroCosto", TextoAyuda = "Centro de costo para relacionarlo con la póliza (30 caracteres)." },
                            new ColumnaGrid
							{
                                Encabezado = "Filtro Tipos", TipoEditor = enumTipoEditor.CajaCaracteres, EsObligatorio = false, Longitud = 3000, TipoDato = enumTipoDato.String, Width = 100,
												PropiedadMapeo = "FiltroTipos", TextoAyuda = "Filtro de Claves de los Tipos de Gastos (3000 caracteres)." }
                        }
            };
            // The handler is attached before Show, so the close of this popup always reaches the
            // callback.
            _popup.Closed += new EventHandler((s, a) =>
            {
                if (callback != null)
                    callback(null, new EventArgs());
            });
            _popup.Show();
        }

        /// <summary>
        /// Posts the expense id to the print endpoint. The viewer opens and the callback runs only
        /// when there is no transport error and the server reports success. In every other case
        /// nothing visible happens.
        /// </summary>
        public static void ImprimirGasto(int id, EventHandler callback = null)
        {

            new AjaxRequest
            {
                Uri = "Tesoreria/ImprimirGasto",
                Params = new Dictionary<string, object> { { "id", id } },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    if (a.Error == null)
                    {
                        // The reply is read as a ServerResult, and its success flag decides the
                        // outcome.
                        ServerResult _result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        if (_result.success)
                        {
                            Tools.AbrirVisualizadorReporte(true);


                            if (callback != null)
                            {
                                callback(null, new EventArgs());
                            }
                        }
                    }
                }
            }.Request();
        }
    }
}
