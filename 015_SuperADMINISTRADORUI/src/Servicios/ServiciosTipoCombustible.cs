/*
 * Opens the generic catalog popup for fuel types, bound to the given ComboText. It sets the icon,
 * titles, labels and the entity and list types the catalog works with, defines a two-column grid
 * and sorts by Clave. Show is called only after all settings are in place.
 */
using System;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using System.Windows;
using System.Windows.Browser;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Servicios
{
    public class ServiciosTipoCombustible
    {
        public static void MostrarPopupCatalogo(ComboText cbo)
        {
            ctrlCatalogoGenerico popUp = new ctrlCatalogoGenerico(cbo);

            popUp.Icono = new Image() { Source = new BitmapImage(new Uri("../Content/imagenes/menuusuario/mnuTiposCombustible.png", UriKind.RelativeOrAbsolute)) };
            popUp.Titulo = "Tipo de Combustible (Altas, Bajas, Cambios, Consulta y/o Impresión)";
            popUp.CampoOrdenar = "Clave";
            popUp.Width = 574;
            popUp.EtiquetaClave = "Tipo de Combustible";
            popUp.EtiquetaTotales = "Tipos de Combustible";
            popUp.TituloReporte = "Tipo de Combustible";
            popUp.TipoEntidad = typeof(Core.TipoCombustible);
            popUp.TipoEntidadLista = typeof(Core.ListaTipoCombustible);
            // Both columns are marked Unico and neither is required; Longitud is 2 for Clave and
            // 30 for Nombre.
            popUp.Columnas = new ListaColumnaGrid() {
                new ColumnaGrid() {  Unico=true, TipoEditor=enumTipoEditor.TextBox, Encabezado="Clave",  EsObligatorio=false,  Longitud=2,   TipoDato=enumTipoDato.TextoLibre, PropiedadMapeo="Clave"},
                new ColumnaGrid() {  Unico=true, TipoEditor=enumTipoEditor.TextBox, Encabezado="Nombre", EsObligatorio=false,  Longitud=30,   TipoDato=enumTipoDato.Texto50, Width=470,   PropiedadMapeo="Nombre"}
            };

            popUp.Show();
        }
    }
}
