/*
 * Handles the hyperlinks on the article and service page. Two handlers clear an assigned image
 * path after the user confirms in a Yes/No/Cancel alert, showing a placeholder image and putting
 * the button bar in its modified state. Three handlers open a ctrlCatalogoGenerico editor, each
 * set up with an entity type, a list type and grid columns that drive validation and property
 * mapping. Two other handlers open popups. The max/min popup is guarded by the class-level
 * abriendo flag, which is set before showing and cleared only when the popup's Closed event fires.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls;
using System.Windows.Browser;
using System.Windows.Media.Imaging;
using Lite.ExcelLibrary.SpreadSheet;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class ArticulosServicios : PaginaBase
    {

        /// <summary>
        /// Clears the article's second image, following the same steps as the third-image handler
        /// below.
        /// </summary>
        private void lnkLimpiaImagen2_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // All changes happen inside the callback, which runs only after the user answers, so
            // closing the alert any other way leaves the article untouched.
            CajaAlerta.Mostrar("Quitar la imagen asignada", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.YesNoCancel, (rr, aaa) =>
            {
                // The answer is compared by its string form, so only "Si" clears the image; No and
                // Cancel fall through with no change.
                if (rr.ToString() == "Si")
                {
                    // An empty path means no image is assigned; this only changes the in-memory
                    // article and does not save it.
                    ArticuloActual.RutaImagen2 = "";
                    // Replaces the shown picture with the placeholder packed in the UI assembly,
                    // so the view matches the cleared path.
                    imgArticulo2.Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Images/SinImagen4.png", UriKind.Relative));
                    
                    
                    // Calls ModificarBarra(true) on the button bar after the edit, marking the
                    // article as having a pending change.
                    this.PaginaBase.ObtenerBarraBotones().ModificarBarra(true);

                }
            });
        }

        /// <summary>
        /// Limpia la Imagen3 asignada al rtículo
        /// </summary>
        private void lnkLimpiaImagen3_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // The confirmation result is checked inside the callback, as in the second-image
            // handler.
            CajaAlerta.Mostrar("Quitar la imagen asignada", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.YesNoCancel, (rr, aaa) =>
            {
                if (rr.ToString() == "Si")
                {
                    // Only RutaImagen3 is reset; the other image paths keep their values.
                    ArticuloActual.RutaImagen3 = "";
                    imgArticulo3.Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Images/SinImagen4.png", UriKind.Relative));

                    // The bar is only marked as modified when "Si" was chosen, so a cancelled
                    // prompt leaves the bar state as it was.
                    this.PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                }
            });

        }

        /// <summary>
        /// Opens the same catalog each time; a new editor instance is built on every click.
        /// </summary>
        private void cmbListaEspecialParaAcumularPuntos_Hipervinculo_onClick(object sender, EventArgs e)
        {
            ShowPopupListaEspecialParaTarjetadePuntos();
        }


        /// <summary>
        /// Builds a generic catalog editor for the special lists used to accumulate points.
        /// TipoEntidad and TipoEntidadLista give the control the item and list classes it works
        /// with, and CampoOrdenar sorts rows by Clave.
        /// </summary>
        private void ShowPopupListaEspecialParaTarjetadePuntos()
        {
            var control = new ctrlCatalogoGenerico
            {
                Icono = new Image() { Source = new BitmapImage(new Uri("../Content/imagenes/menuusuario/mnuArtículosServicios.png", UriKind.Relative)) },
                Titulo = "Lista Especial para Puntos  (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                CampoOrdenar = "Clave",
                EtiquetaClave = "Lista Especial para Puntos ",
                Width = 574,
                EtiquetaTotales = "Listas Especiales para Puntos ",
                TituloReporte = "Lista Especial para Puntos",
                TipoEntidad = typeof(ArticuloListaEspecialPTP),
                TipoEntidadLista = typeof(ListaArticuloListaEspecialPTP)
            };
            #region Columnas

            // Both columns set Unico. Clave is a required whole number with at most Longitud 3
            // characters, right-aligned. Nombre is a required alphanumeric value of up to Longitud
            // 80, bound to the Nombre property.
            control.Columnas = new ListaColumnaGrid{
                    new ColumnaGrid
                    { 
                        Unico = true,
                        TipoEditor = enumTipoEditor.TextBox ,
                        Encabezado = "Clave", 
                        EsObligatorio = true,
                        TextoObligatorio = "Debe de indicar la clave.",
                        Longitud = 3,
                        Alineacion = TextAlignment.Right,
                        TipoDato = enumTipoDato.NumericoEntero,
                        PropiedadMapeo = "Clave",
                        TextoAyuda = "Indique la Clave de la Lista Especial,(Numérico 2 dígitos)",
                    },
                    new ColumnaGrid
                    { 
                        Unico = true,
                        TipoEditor = enumTipoEditor.TextBox ,
                        Encabezado = "Nombre", 
                        EsObligatorio = true,
                        TextoObligatorio = "Debe de indicar el nombre.",
                        Longitud = 80,
                        TipoDato = enumTipoDato.Alfanumerico,
                        Width= 240,
                        PropiedadMapeo = "Nombre",
                        TextoAyuda = "Nombre de la Lista Especial, (Alfanúmerico 30 caracteres)"
                    },
                    
            };

            #endregion
            // Displays the configured editor; no result is read back into this page.
            control.Show();
        }



        /// <summary>
        /// Opens the popup for assigning maximums and minimums by line and subline, at most one at
        /// a time.
        /// </summary>
        private void lnkAsignarMaxMinPorLineasubLinea_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // While abriendo is true, further clicks do nothing, which prevents a second copy of
            // the popup from stacking on the first.
            if (abriendo == false)
            {
                abriendo = true;
                // A new popup instance is created for each opening, so no state carries over
                // between openings.
                var _with15 = new PopupAsignarMaximosyMinimosPorLineaSubLinea();
                _with15.CerroVentana += (object s, EventArgs a) =>
                {
                    a.ToString();

                };
                // Resetting the flag in Closed is the only way the link becomes usable again; if
                // Closed never fires, the link stays blocked.
                _with15.Closed += (object s, EventArgs a) =>
                {
                    abriendo = false;
                };

                // The flag is already true when Show runs, so a quick second click arriving during
                // display is ignored.
                _with15.Show();
            }
        }


        private void cboClasificaciondeVentas_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Passes the current article's company Id, branch Id, a literal 0, the article Id,
            // Clave and Nombre. ArticuloActual and its Empresa and Sucursal must be non-null, or
            // building the arguments throws NullReferenceException before any popup appears.
            var _with16 = new PopupAsignarClasificaciondeArticulosPorTipodeVenta(ArticuloActual.Empresa.Id, ArticuloActual.Sucursal.Id, 0, ArticuloActual.Id, ArticuloActual.Clave, ArticuloActual.Nombre);
             _with16.Show();
            
        }

        /// <summary>
        /// Opens a generic catalog for the sales classification types, built the same way as the
        /// points-list catalog but with its own entity and list classes.
        /// </summary>
        private void lblTiposdeClasificacion_Hipervinculo_onClick(object sender, EventArgs e)
        {
            var control = new ctrlCatalogoGenerico
            {
                Icono = new Image() { Source = new BitmapImage(new Uri("../Content/imagenes/menuusuario/mnuArtículosServicios.png", UriKind.Relative)) },
                Titulo = "Clasificación de Ventas de Artículo (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                CampoOrdenar = "Clave",
                Width = 574,
                EtiquetaClave = "Clasificación de Ventas de Artículo",
                EtiquetaTotales = "Clasificaciónes de Ventas de Artículos",
                TituloReporte = "Clasificación de Ventas de Articulo",    
                TipoEntidad = typeof(ClasificacionVentaTipos),  
                TipoEntidadLista = typeof(ListaClasificacionVentaTipos)
            };
            #region Columnas
           
            // All four columns set Unico. Only Clave (integer, Longitud 2) and Nombre
            // (alphanumeric, Longitud 20) are required. Clasificacion and Factor are optional
            // alphanumeric fields of Longitud 5, so their TextoObligatorio messages apply only if
            // EsObligatorio is switched on.
            control.Columnas = new ListaColumnaGrid{
                    new ColumnaGrid
                    { 
                        Unico = true,
                        Encabezado = "Clave", 
                        TipoEditor = enumTipoEditor.TextBox ,
                        EsObligatorio = true,
                        TextoObligatorio = "Debe de indicar la Clave.",
                        Longitud = 2,
                        TipoDato = enumTipoDato.NumericoEntero,
                        PropiedadMapeo = "Clave",
                    },
                    new ColumnaGrid
                    { 
                        Unico = true,
                        Encabezado = "Nombre",
                        TipoEditor = enumTipoEditor.TextBox , 
                        EsObligatorio = true,
                        Longitud = 20,
                        TextoObligatorio = "Debe de indicar el nombre.",
                        TipoDato = enumTipoDato.Alfanumerico,
                        Width = 270,
                        PropiedadMapeo = "Nombre"
                    },
                    new ColumnaGrid
                    { 
                        Unico = true,
                        Encabezado = "Clasificación", 
                        TipoEditor = enumTipoEditor.TextBox ,
                        EsObligatorio = false,
                        Longitud = 5,
                        TextoObligatorio = "Debe de indicar la Clave de la clasificación asociada al Tipo.",
                        TipoDato = enumTipoDato.Alfanumerico,
                        Width = 100,
                        PropiedadMapeo = "Clasificacion"
                    },
                    new ColumnaGrid
                    { 
                        Unico = true,
                        Encabezado = "Factor", 
                        TipoEditor = enumTipoEditor.TextBox ,
                        EsObligatorio = false,
                        Longitud = 5,
                        TextoObligatorio = "Debe de indicar el valor del Factor de cobertura asociado a la clasificación.",
                        TipoDato = enumTipoDato.Alfanumerico,
                        Width = 100,
                        PropiedadMapeo = "Factor"
                    }
            };

            #endregion
            control.Show();
        }

        /// <summary>
        /// Opens a generic catalog of fill priorities per branch, with PrioridaddeSurtido as the
        /// item type and ListaPrioridaddeSurtido as the list type.
        /// </summary>
        private void lblPrioridaddeSurtimiento_Hipervinculo_onClick(object sender, EventArgs e)
        {
                var control = new ctrlCatalogoGenerico
                {
                    Icono = new Image() { Source = new BitmapImage(new Uri("../Content/imagenes/menuusuario/mnuArtículosServicios.png", UriKind.Relative)) },
                    Titulo = "Prioridad de Surtido por Sucursal (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                    CampoOrdenar = "Clave",
                    Width = 574,
                    EtiquetaClave = "Prioridad de Surtido por Sucursal",
                    EtiquetaTotales = "Prioridad de Surtido por Sucursales",
                    TituloReporte = "Prioridad de Surtido por Sucursal",    
                    TipoEntidad = typeof(PrioridaddeSurtido),  
                    TipoEntidadLista = typeof(ListaPrioridaddeSurtido)
                };
                #region Columnas
                // The Sucursal column uses an entity combo that loads Sucursal records itself
                // (AutoCargarCombo). It shows each record's Nombre, stores the choice in
                // Sucursal.Id and renders Sucursal.Nombre in the grid. Prioridad is optional,
                // typed NumericoMoneda, with Longitud 2.
                control.Columnas = new ListaColumnaGrid{
                    new ColumnaGrid
                    { 
                        Unico = true,
                        Encabezado = "Clave", 
                        TipoEditor = enumTipoEditor.TextBox ,
                        EsObligatorio = true,
                        TextoObligatorio = "Debe de indicar la Clave.",
                        Longitud = 2,
                        TipoDato = enumTipoDato.NumericoEntero,
                        PropiedadMapeo = "Clave",
                    },
                    new ColumnaGrid
                    { 
                        Unico = true,
                        Encabezado = "Nombre",
                        TipoEditor = enumTipoEditor.TextBox , 
                        EsObligatorio = true,
                        Longitud = 20,
                        TextoObligatorio = "Debe de indicar el nombre.",
                        TipoDato = enumTipoDato.Alfanumerico,
                        Width = 270,
                        PropiedadMapeo = "Nombre"
                    },
                    new ColumnaGrid
                    {
                        TextoAyuda = "Sucursal para asignar la prioridad capturada.",
                        EsObligatorio = true,
                        TextoObligatorio = "Debe de indicar la Sucursal.",
                        PropiedadMapeo = "Sucursal.Id",
                        Width = 120,
                        Encabezado = "Sucursal",
                        Entidad = "Sucursal",
                        TipoEditor = enumTipoEditor.ComboBoxEntidad,
                        AutoCargarCombo = true,
                        CamporMostrarPropiedad = "Nombre",
                        Render  = "Sucursal.Nombre",
                        PropiedadesExtras = "Nombre",
                        Longitud=30,
                        TipoDato = enumTipoDato.Alfanumerico 
                    },
                    new ColumnaGrid
                    { 
                        Unico = true,
                        Encabezado = "Prioridad", 
                        TipoEditor = enumTipoEditor.TextBox ,
                        EsObligatorio = false,
                        Longitud = 2,
                        TextoObligatorio = "Debe de indicar el valor de la Prioridad asignada a la sucursal captuarada.",
                        TipoDato = enumTipoDato.NumericoMoneda,
                        Width = 80,
                        PropiedadMapeo = "Prioridad"
                    }
            };

            #endregion
            // Shows the priority catalog; edits are handled by the control itself, not by this
            // page.
            control.Show();
        }

        /// <summary>
        /// Empty handler, so loading this checkbox runs no page logic.
        /// </summary>
        private void chkManejaCondicionEnvaseOrigen_Loaded(object sender, RoutedEventArgs e)
        {

        }

    }




}
