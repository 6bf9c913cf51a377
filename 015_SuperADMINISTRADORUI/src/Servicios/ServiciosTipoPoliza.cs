/*
 * Opens an editable catalogue window for policy types (Tipos de Póliza) by configuring a generic
 * catalogue control with its entity types, labels, help page and one grid column definition per
 * field. The window is shown without waiting for the user, and the only link back to the caller is
 * an optional callback fired when the window closes.
 */
using System;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;

namespace SuperADMINISTRADOR.UI.Servicios {
    public class ServiciosTipoPoliza {
        /// <summary>
        /// The callback is optional. When one is given, it is invoked once the window closes, with
        /// a null sender and a fresh EventArgs, so the caller can refresh its own data; this method
        /// returns right after Show.
        /// </summary>
        public static void AbrirCatalogoTipoPoliza(EventHandler callback = null) {
            // TipoEntidad and TipoEntidadLista tell the generic control which single and list
            // types to work with. CampoOrdenar and each column's PropiedadMapeo name properties on
            // TipoPoliza by string, so renaming those properties without updating these strings
            // breaks the binding.
            ChildWindow ventanaCatalogo = new ctrlCatalogoGenerico(null) {
                Icono = new Image { Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/menuUsuario/mnuTipos de Póliza.png", UriKind.RelativeOrAbsolute)) },
                Titulo = "Tipos de Pólizas (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                CampoOrdenar = "Clave",
                EtiquetaClave = "Tipo de Póliza",
                EtiquetaTotales = "Tipos de Pólizas",
                Width = 850,
                AyudaGrid = "Captura de Tipos de Póliza para diferencia su operación.",
                TituloReporte = "Tipo de Póliza",
                TipoEntidadLista = typeof(ListaTipoPoliza),
                TipoEntidad = typeof(TipoPoliza),
                EsCatalogo = true,
                Eliminar = true,
                Mantenimiento = true,
                AyudaPagina = "Ayuda08-01-4Contabilidad-TipoPolizas.htm",

                Columnas = new ListaColumnaGrid{
                    new ColumnaGrid {
                        // The key column is marked Unico and limited to a single character, yet it
                        // is not flagged as required. Only the numbering and class columns below
                        // set EsObligatorio.
                        Unico = true,
                        TipoEditor = enumTipoEditor.Text,
                        Encabezado = "Clave",
                        EsObligatorio = false,
                        Longitud = 1,
                        TipoDato = enumTipoDato.Texto,
                        PropiedadMapeo = "Clave",
                        TextoAyuda = "Clave del Tipo de Póliza (1 caracter)."},
                    new ColumnaGrid {
                        Encabezado = "Nombre",
                        TipoEditor = enumTipoEditor.Text,
                        EsObligatorio = false,
                        Longitud = 30,
                        TipoDato = enumTipoDato.Texto,
                        Width = 245,
                        PropiedadMapeo = "Nombre",
                        TextoAyuda = "Nombre del Tipo de Póliza (30 caracteres)."},
                    new ColumnaGrid {
                        Encabezado = "Inicia Enumeración",
                        TipoEditor = enumTipoEditor.ComboBox,
                        EsObligatorio = true,
                        Longitud = 1,
                        ValoresCombo = "Mes|Año|Nunca",
                        TipoDato = enumTipoDato.Texto,
                        Width = 100,
                        PropiedadMapeo = "IniciaNumeracion",
                        Render = "IniciaNumeracionCompleta",
                        TextoAyuda = "Reiniciar en 1 cada Mes, Año o Nunca."
                    },
                    new ColumnaGrid {
                        Encabezado = "Clase",
                        TipoEditor = enumTipoEditor.ComboBox,
                        EsObligatorio = true,
                        Longitud = 20,
                        Entidad = "ClasePoliza",
                        TipoDato = enumTipoDato.Texto,
                        Width = 50,
                        PropiedadMapeo = "ClasePoliza.Id",
                        Render = "ClasePoliza.Nombre",
                        TextoObligatorio = "Debe de indicar la Clase de Póliza",
                        TextoAyuda = "Clase de Póliza."
                    },
                    new ColumnaGrid {
                        Encabezado = "Observaciones",
                        TipoEditor = enumTipoEditor.Text,
                        EsObligatorio = false,
                        Longitud = 20,
                        TipoDato = enumTipoDato.Texto,
                        Width = 260,
                        PropiedadMapeo = "Observaciones",
                        TextoAyuda = "Observaciones generales (20 caracteres)."},
                    new ColumnaGrid {
                        Encabezado = "Ocultar",
                        TipoEditor = enumTipoEditor.CheckBox,
                        EsObligatorio = false,
                        Width = 100,
                        PropiedadMapeo = "Ocultar",
                        TextoAyuda = "Indique si será visible o no en la captura de Póliza."},

                }
            };

            // The handler is attached before Show so that no close can be missed.
            ventanaCatalogo.Closed += (s, a) => {
                if (callback != null) {
                    callback(null, new EventArgs());
                }
            };
            ventanaCatalogo.Show();
        }
    }
}
