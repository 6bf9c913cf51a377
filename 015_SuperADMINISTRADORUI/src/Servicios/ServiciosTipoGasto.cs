/*
 * Opens the generic catalog window configured for expense types. Every setting goes in through an
 * object initializer: icon, window and report titles, labels, sort field, the list and item types
 * ListaTipoGasto and TipoGasto, and four grid columns bound to Clave, Nombre, CuentaContable and
 * CentroCosto. Closing the window notifies the optional callback.
 */
using System;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Servicios
{
    /// <summary>
    /// Declared as an ordinary class, unlike the static service classes beside it, but its only
    /// member is static and is called on the type.
    /// </summary>
    public class ServiciosTipoGasto
    {
        #region catalogo

        /// <summary>
        /// The callback receives null as sender, so it only signals that the window closed and
        /// carries no chosen expense type.
        /// </summary>
        public static void AbrirCatalogoTipoGasto(EventHandler callback = null)
        {
            // The icon is a resource of the SuperADMINISTRADOR.UI assembly, addressed through a
            // component path whose file name contains a space. CampoOrdenar names Clave, the same
            // property the first column maps to.
            ctrlCatalogoGenerico catalogo = new ctrlCatalogoGenerico()
            {
                Icono = new Image()
                {
                    Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/menuUsuario/mnuCaptura de Gastos.png"
                        , UriKind.RelativeOrAbsolute))
                },
                Titulo = "Tipos de Gastos (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                CampoOrdenar = "Clave",
                EtiquetaClave = "Tipo de Gasto",
                EtiquetaTotales = "Tipos de Gasto",
                Width = 850,
                TituloReporte = "Tipo de Gasto",
                TipoEntidadLista = typeof(ListaTipoGasto),
                TipoEntidad = typeof(TipoGasto),
                Columnas = new ListaColumnaGrid()
                           {
                               new ColumnaGrid()
                               {
                                    // Clave is the only column marked Unico and the only one
                                    // without an explicit Width. It has Longitud 3, while the
                                    // other three columns have 100. All four columns set
                                    // EsObligatorio to false.
                                    Unico = true,
                                    TipoEditor = enumTipoEditor.TextBox,
                                    Encabezado = "Clave",
                                    EsObligatorio = false,
                                    Longitud = 3,
                                    TipoDato = enumTipoDato.Texto,
                                    PropiedadMapeo = "Clave",
                                    TextoAyuda = "Clave del Tipo de Póliza (1 caracter)."
                               },
                               new ColumnaGrid()
                               {
                                    Encabezado = "Nombre",
                                    TipoEditor = enumTipoEditor.TextBox,
                                    EsObligatorio = false,
                                    Longitud = 100,
                                    TipoDato = enumTipoDato.Texto,
                                    Width = 245,
                                    PropiedadMapeo = "Nombre",
                                    TextoAyuda = "Nombre del Tipo de Póliza (30 caracteres)."
                               },
                               new ColumnaGrid()
                                {
                                    Encabezado = "Cuenta Contable",
                                    TipoEditor = enumTipoEditor.TextBox,
                                    EsObligatorio = false,
                                    Longitud = 100,
                                    TipoDato = enumTipoDato.Texto,
                                    Width = 100,
                                    PropiedadMapeo = "CuentaContable",
                                    TextoAyuda = "Cuenta Contable para relacionarlo con la póliza (30 caracteres)."
                                },
                                new ColumnaGrid()
                                {
                                    Encabezado = "Centro Costo",
                                    TipoEditor = enumTipoEditor.TextBox,
                                    EsObligatorio = false,
                                    Longitud = 100,
                                    TipoDato = enumTipoDato.Texto,
                                    Width = 100,
                                    PropiedadMapeo = "CentroCosto",
                                    TextoAyuda = "Centro de Costo para relacionarlo con la póliza (30 caracteres)."
                                }

                }
            };

            // The callback is wired to the window's Closed event before Show is called, and it is
            // skipped when none was passed.
            catalogo.Closed += (s, a) =>
            {
                if (callback != null)
                    callback(null, new EventArgs());
            };

            catalogo.Show();
        }

        #endregion
    }
}
