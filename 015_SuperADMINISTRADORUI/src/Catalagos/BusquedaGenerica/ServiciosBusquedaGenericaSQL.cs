/*
 * Opens a generic search window for the entity type of an AdministradorPersistencia.
 * MostrarBusquedaGenerica first calls ObtenerConfiguracionColumnas, which asks the server for the
 * stored column settings of the entity name. The window is only built inside that request's
 * callback. In the callback, ObtenerColumnasTipoLista picks the columns and icon for the entity
 * name, narrows the columns by the stored settings, and builds the icon path. The window is then
 * filled with the columns, filters, dates and handlers and shown. All methods are static and share
 * no state, so MostrarBusquedaGenerica can return before the window appears.
 */
#region using

using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using SuperADMINISTRADOR.UI.Catalagos.ControlesTemp;
using System.Linq;
using SuperADMINISTRADOR.UI.Core;

#endregion

namespace SuperADMINISTRADOR.UI.Catalagos.BusquedaGenerica
{
    /// <summary>
    /// Static helpers with no fields. Each call builds its own column list, so one search window's
    /// settings never carry over to another.
    /// </summary>
    public class ServiciosBusquedaGenericaSQL
    {
        /// <summary>
        /// The caller's arguments are captured by the callback and used only when the server
        /// answers. The filters, the date range and busquedaInicial pass straight to the window.
        /// _cerrar and _finSeleccion are optional hooks, and either may be null.
        /// </summary>
        public static void MostrarBusquedaGenerica(AdministradorPersistencia _ap, string NombreArchivoExcel, string filtroEsp = "", EventHandler _cerrar = null, string filtroWhere = "", EventHandler _finSeleccion = null, string busquedaInicial = "", DateTime? fechaInicio = null, DateTime? fechaFin = null)
        {
            // The callback gets the deserialized settings as its sender (eConfig). Its EventArgs
            // (aCon) carries nothing and is not read.
            ObtenerConfiguracionColumnas(_ap.TipoEntidad.Name, (eConfig, aCon) =>
            {
                ListaColumnaBusqueda columnas;
                string rutaIcono;
                string filtroEspecial;

                // Returns the column list and a full icon path through out parameters. If eConfig
                // is null or its Id is not positive, the full built-in column list for the entity
                // is used.
                ObtenerColumnasTipoLista(_ap.TipoEntidad.Name, out columnas, out rutaIcono, out filtroEspecial, filtroEsp, (BusquedaGenericaColumnas)eConfig);
                // The window is created only after the settings arrive, so the columns it gets
                // already reflect the saved choice.
                var ventana = new BusquedaGenericaBase(_ap, busquedaInicial, false, false);
                // rutaIcono is already a full relative resource path at this point. For example,
                // "mnuClientesDeudores" becomes
                // "/SuperADMINISTRADOR.UI;component/Content/css/iconos/menuUsuario/mnuClientesDeudores.png".
                ventana.Icono = new Image {Source = new BitmapImage(new Uri(rutaIcono, UriKind.Relative))};
                ventana.NombreArchivoExcel = NombreArchivoExcel;
                ventana.Columnas = columnas;

                // The caller's WHERE filter and the special filter from the column lookup are
                // stored separately on the window.
                ventana.FiltroWhere = filtroWhere;
                ventana.FiltroTipo = filtroEspecial;

                // Either date may be null; the window gets them as they are.
                ventana.FechaInicio = fechaInicio;
                ventana.FechaFin = fechaFin;

                // The window's selection event is passed on to the caller's handler. The sender
                // the window raised is kept, but the handler gets a new empty EventArgs instead of
                // the window's own arguments.
                ventana.FinSeleccion += (ss, aa) =>
                {
                    // The check lets the relay stay attached even when the caller gave no handler.
                    if (_finSeleccion != null)
                        _finSeleccion(ss, new EventArgs());
                };

                // Only client searches get custom cell painting. The name match is exact and
                // case-sensitive, so any other entity keeps the grid's default look.
                if (_ap.TipoEntidad.Name == "Cliente" || _ap.TipoEntidad.Name == "ClienteDTO")
                {
                    ctrlGrid g = ventana.gridBusqueda;
                    // The grid passes an object array as the sender. Index 0 is read as the row
                    // id, index 1 as the column id, and index 3 as the TextBlock being drawn.
                    // Index 2 is not used here.
                    g.AntesDibujarCelda += (ss, aa) =>
                    {
                        // When the grid has more than 11 columns, cells are left as drawn. For
                        // example, the full 23-column client list skips the styling, while a saved
                        // setting that keeps 11 columns or fewer gets it.
                        if (ventana.gridBusqueda.Columnas.Count > 11)
                            return;

                        int idFila = (int)((object[])ss)[0];
                        int idColumna = (int)((object[])ss)[1];
                        TextBlock tb = (TextBlock)((object[])ss)[3];

                        // Only column index 4 is styled. Both branches set the weight and colour,
                        // so the look depends only on the current text: any non-empty text turns
                        // bold red, and empty or null text turns normal black.
                        if (idColumna == 4)
                        {
                            if (string.IsNullOrEmpty(tb.Text) == false)
                            {
                                tb.FontWeight = FontWeights.Bold;
                                tb.Foreground = new SolidColorBrush(Colors.Red);
                            }
                            else
                            {
                                tb.FontWeight = FontWeights.Normal;
                                tb.Foreground = new SolidColorBrush(Colors.Black);
                            }
                        }
                    };
                }

                // The Closed handler is attached only when the caller supplied one. Nothing is
                // attached otherwise.
                ventana.Show();
                if (_cerrar != null)
                    ventana.Closed += _cerrar;
            });
        }

        public static void ObtenerColumnasTipoLista(string nombreEntidad, out ListaColumnaBusqueda _columnas, out string _rutaIcono, out string filtroEspecial, string filtroEsp = "", BusquedaGenericaColumnas _configuracion = null)
        {
            // Defaults used when no case matches: an empty list, an empty special filter, and the
            // generic icon name.
            _columnas = new ListaColumnaBusqueda();
            filtroEspecial = "";
            _rutaIcono = "mnuBusqueda Generica";

            // Matching is exact and case-sensitive. The DTO names share a case with their entity
            // names, so both give the same list.
            switch (nombreEntidad)
            {
                // Four columns. The first is the Id with width 0, so it is loaded but not shown.
                case "TransferenciaBancaria":
                    _rutaIcono = "mnuProveedoresAcreedores";
                    var transferenciaBancaria = new ListaColumnaBusqueda();
                    transferenciaBancaria.Add(new ColumnaBusqueda { PropiedadMapeo = "TransferenciaBancaria.Id", TipoDato = enumTipoDatoColumna.Int, Encabezado = "Id", Ancho = 0, Alineacion = TextAlignment.Left });
                    transferenciaBancaria.Add(new ColumnaBusqueda { PropiedadMapeo = "Empresa.Clave", TipoDato = enumTipoDatoColumna.Int, Encabezado = "Empresa", Ancho = 80, Alineacion = TextAlignment.Left });
                    transferenciaBancaria.Add(new ColumnaBusqueda { PropiedadMapeo = "Sucursal.Clave", TipoDato = enumTipoDatoColumna.Int, Encabezado = "Sucursal", Ancho = 80, Alineacion = TextAlignment.Left });
                    transferenciaBancaria.Add(new ColumnaBusqueda { PropiedadMapeo = "TransferenciaBancaria.Clave", TipoDato = enumTipoDatoColumna.Int, Encabezado = "Transferencia", Ancho = 80, Alineacion = TextAlignment.Left });
                    _columnas = transferenciaBancaria;
                    break;
                // Forty-two columns. PropiedadMapeo uses short table aliases such as tblA, emp and
                // um. Where Render is given, it is a separate name for the same field, and several
                // columns have no Render at all.
                case "ArticuloServicio":
                    _rutaIcono = "mnuArtículosServicios";
                    var Articuloservicio = new ListaColumnaBusqueda();
                    // As in most lists here, position 0 is a zero-width Id. The settings step
                    // below always keeps index 0.
                    Articuloservicio.Add(new ColumnaBusqueda { PropiedadMapeo = "tblA.Id", Render = "tblAId", Encabezado = "Id", TipoDato = enumTipoDatoColumna.Int, Ancho = 0, Alineacion = TextAlignment.Left });
                    Articuloservicio.Add(new ColumnaBusqueda { PropiedadMapeo = "emp.clave", Render = "empclave", Encabezado = "Empresa", TipoDato = enumTipoDatoColumna.Int, Ancho = 50, Alineacion = TextAlignment.Left });
                    Articuloservicio.Add(new ColumnaBusqueda { PropiedadMapeo = "Sucursal.clave", Render = "succlave", Encabezado = "Sucursal", TipoDato = enumTipoDatoColumna.Int, Ancho = 50, Alineacion = TextAlignment.Left });
                    Articuloservicio.Add(new ColumnaBusqueda { PropiedadMapeo = "tblA.clave", Render = "tblAclave", Encabezado = "Artículo/Servicio", Ancho = 120, Alineacion = TextAlignment.Left });
                    Articuloservicio.Add(new ColumnaBusqueda { PropiedadMapeo = "tblA.nombre", Render = "tblAnombre", Encabezado = "Nombre", Ancho = 240, Alineacion = TextAlignment.Left });
                    Articuloservicio.Add(new ColumnaBusqueda { PropiedadMapeo = "tblA.nombreCorto", Render = "tblAnombreCorto", Encabezado = "Nombre Corto", Ancho = 80, Alineacion = TextAlignment.Left });
                    Articuloservicio.Add(new ColumnaBusqueda { PropiedadMapeo = "tblA.manejoOtrosCodigos", Render = "tblAmanejoOtrosCodigos", Encabezado = "Otros códigos", TipoDato = enumTipoDatoColumna.Bool, Ancho = 50, Alineacion = TextAlignment.Left });
                    Articuloservicio.Add(new ColumnaBusqueda { PropiedadMapeo = "tblA.codigosExtras", Render = "tblAcodigosExtras", Encabezado = "Códigos Extras", Ancho = 100, Alineacion = TextAlignment.Left });
                    Articuloservicio.Add(new ColumnaBusqueda { PropiedadMapeo = "tblA.manejoDescripcionAdicional", Render = "tblAmanejoDescripcionAdicional", Encabezado = "Descripción adicional", TipoDato = enumTipoDatoColumna.Bool, Ancho = 80, Alineacion = TextAlignment.Left });
                    Articuloservicio.Add(new ColumnaBusqueda { PropiedadMapeo = "tblA.manejoSerie", Render = "tblAmanejoSerie", Encabezado = "Números de serie", TipoDato = enumTipoDatoColumna.Bool, Ancho = 80, Alineacion = TextAlignment.Left });
                    Articuloservicio.Add(new ColumnaBusqueda { PropiedadMapeo = "tblA.manejoCostoIdentificado", Render = "tblAmanejoCostoIdentificado", TipoDato = enumTipoDatoColumna.Bool, Encabezado = "Costo Ident.", Ancho = 50, Alineacion = TextAlignment.Left });
                    Articuloservicio.Add(new ColumnaBusqueda { PropiedadMapeo = "tblA.manejoInfoAduanera", Render = "tblAmanejoInfoAduanera", Encabezado = "Información aduanera", TipoDato = enumTipoDatoColumna.Bool, Ancho = 50, Alineacion = TextAlignment.Left });
                    Articuloservicio.Add(new ColumnaBusqueda { PropiedadMapeo = "tblA.manejoColor", Render = "tblAmanejoColor", Encabezado = "Color", TipoDato = enumTipoDatoColumna.Bool, Ancho = 50, Alineacion = TextAlignment.Left });
                    Articuloservicio.Add(new ColumnaBusqueda { PropiedadMapeo = "tblA.manejoTalla", Render = "tblAmanejoTalla", Encabezado = "Talla", TipoDato = enumTipoDatoColumna.Bool, Ancho = 50, Alineacion = TextAlignment.Left });
                    Articuloservicio.Add(new ColumnaBusqueda { PropiedadMapeo = "tblA.manejoCuentaPredial", Render = "tblAmanejoCuentaPredial", Encabezado = "Tiene Cuenta Predial", TipoDato = enumTipoDatoColumna.Bool, Ancho = 50, Alineacion = TextAlignment.Left });
                    Articuloservicio.Add(new ColumnaBusqueda { PropiedadMapeo = "tblA.cuentaPredial", Render = "tblAcuentaPredial", Encabezado = "Cuenta Predial", Ancho = 50, Alineacion = TextAlignment.Left });
                    Articuloservicio.Add(new ColumnaBusqueda { PropiedadMapeo = "ca.nombre", Render = "canombre", Encabezado = "Clase", Ancho = 80, Alineacion = TextAlignment.Left });
                    Articuloservicio.Add(new ColumnaBusqueda { PropiedadMapeo = "ta.nombre", Render = "tanombre", Encabezado = "Tipo", Ancho = 50, Alineacion = TextAlignment.Left });
                    Articuloservicio.Add(new ColumnaBusqueda { PropiedadMapeo = "cat.nombre", Render = "catnombre", Encabezado = "Categoría", Ancho = 50, Alineacion = TextAlignment.Left });
                    Articuloservicio.Add(new ColumnaBusqueda { PropiedadMapeo = "niv.lineaImpresion", Render = "nivlineaImpresion", Encabezado = "Línea", Ancho = 50, Alineacion = TextAlignment.Left });
                    Articuloservicio.Add(new ColumnaBusqueda { PropiedadMapeo = "ci.nombre", Render = "cinombre", Encabezado = "Cuenta SuperADMINISTRADOR de Inventario NORMAL", Ancho = 50, Alineacion = TextAlignment.Left });
                    Articuloservicio.Add(new ColumnaBusqueda { PropiedadMapeo = "tblA.localizacion", Render = "tblAlocalizacion", Encabezado = "Localización dentro del almacén", Ancho = 50, Alineacion = TextAlignment.Left });
                    Articuloservicio.Add(new ColumnaBusqueda { PropiedadMapeo = "mon.nombre", Render = "monnombre", Encabezado = "Moneda del precio", Ancho = 50, Alineacion = TextAlignment.Left });
                    Articuloservicio.Add(new ColumnaBusqueda { PropiedadMapeo = "um.nombre", Encabezado = "Unidad de medida 1", Ancho = 50, Alineacion = TextAlignment.Left });
                    Articuloservicio.Add(new ColumnaBusqueda { PropiedadMapeo = "um.decimales", Encabezado = "Número de decimales", TipoDato = enumTipoDatoColumna.Int, Ancho = 50, Alineacion = TextAlignment.Left });
                    Articuloservicio.Add(new ColumnaBusqueda { PropiedadMapeo = "um2.nombre", Encabezado = "Unidad de medida 2", Ancho = 50, Alineacion = TextAlignment.Left });
                    Articuloservicio.Add(new ColumnaBusqueda { PropiedadMapeo = "um2.decimales", Encabezado = "Número de decimales", TipoDato = enumTipoDatoColumna.Int, Ancho = 50, Alineacion = TextAlignment.Left });
                    Articuloservicio.Add(new ColumnaBusqueda { PropiedadMapeo = "tblA.maximo", Encabezado = "Máximo", TipoDato = enumTipoDatoColumna.Int, Ancho = 50, Alineacion = TextAlignment.Left });
                    Articuloservicio.Add(new ColumnaBusqueda { PropiedadMapeo = "tblA.minimo", Encabezado = "Mínimo", TipoDato = enumTipoDatoColumna.Int, Ancho = 50, Alineacion = TextAlignment.Left });
                    Articuloservicio.Add(new ColumnaBusqueda { PropiedadMapeo = "tblA.reOrden", Encabezado = "Punto de reorden", TipoDato = enumTipoDatoColumna.Int, Ancho = 50, Alineacion = TextAlignment.Left });
                    Articuloservicio.Add(new ColumnaBusqueda { PropiedadMapeo = "tblA.cantidadComprar", Encabezado = "Cantidad a comprar", TipoDato = enumTipoDatoColumna.Int, Ancho = 50, Alineacion = TextAlignment.Left });
                    Articuloservicio.Add(new ColumnaBusqueda { PropiedadMapeo = "tblA.diasFrecuenciaCompra", Encabezado = "Días frecuencia de Compra", TipoDato = enumTipoDatoColumna.Int, Ancho = 50, Alineacion = TextAlignment.Left });
                    Articuloservicio.Add(new ColumnaBusqueda { PropiedadMapeo = "tblA.diasSurtidoProveedor", Encabezado = "Días de surtido del Proveedor", TipoDato = enumTipoDatoColumna.Int, Ancho = 50, Alineacion = TextAlignment.Left });
                    Articuloservicio.Add(new ColumnaBusqueda { PropiedadMapeo = "umc.nombre", Encabezado = "Unidad de Medida de compra", Ancho = 50, Alineacion = TextAlignment.Left });
                    Articuloservicio.Add(new ColumnaBusqueda { PropiedadMapeo = "umc.decimales", Encabezado = "Número de decimales", TipoDato = enumTipoDatoColumna.Int, Ancho = 50, Alineacion = TextAlignment.Left });
                    Articuloservicio.Add(new ColumnaBusqueda { PropiedadMapeo = "tblA.unidadVentaCompra", Encabezado = "Número de unidades de venta por una de compra", TipoDato = enumTipoDatoColumna.Int, Ancho = 50, Alineacion = TextAlignment.Left });
                    // This Bool column sets its own Render name instead of following the
                    // alias-plus-field pattern of the columns above.
                    Articuloservicio.Add(new ColumnaBusqueda { PropiedadMapeo = "tblA.saleCompraSugerida", Render = "SaleCompraSugeridaRender", Encabezado = "Sale en compra sugerida", TipoDato = enumTipoDatoColumna.Bool, Ancho = 50, Alineacion = TextAlignment.Left });
                    // The three audit dates use Datetime as their type, with render names from
                    // InformacionGenerica.
                    Articuloservicio.Add(new ColumnaBusqueda { PropiedadMapeo = "tblA.alta", Render = "InformacionGenerica.AltaRender", Encabezado = "Alta", Ancho = 80, Alineacion = TextAlignment.Left, TipoDato = enumTipoDatoColumna.Datetime });
                    Articuloservicio.Add(new ColumnaBusqueda { PropiedadMapeo = "tblA.cambio", Render = "InformacionGenerica.CambioRender", Encabezado = "Cambio", Ancho = 80, Alineacion = TextAlignment.Left, TipoDato = enumTipoDatoColumna.Datetime });
                    Articuloservicio.Add(new ColumnaBusqueda { PropiedadMapeo = "tblA.baja", Render = "InformacionGenerica.BajaRender", Encabezado = "Baja", Ancho = 80, Alineacion = TextAlignment.Left, TipoDato = enumTipoDatoColumna.Datetime });
                    Articuloservicio.Add(new ColumnaBusqueda { PropiedadMapeo = "tblU.nombre", Encabezado = "Usuario", Ancho = 80, Alineacion = TextAlignment.Left });
                    Articuloservicio.Add(new ColumnaBusqueda { PropiedadMapeo = "tblA.comentarios", Encabezado = "Comentario", Ancho = 80, Alineacion = TextAlignment.Left });
                    _columnas = Articuloservicio;
                    break;
                // Twenty-three columns shared by Cliente and ClienteDTO. The cell painter in
                // MostrarBusquedaGenerica styles column index 4 of this grid.
                case "Cliente":
                case "ClienteDTO":
                    _rutaIcono = "mnuClientesDeudores";
                    var clientes = new ListaColumnaBusqueda();
                    clientes.Add(new ColumnaBusqueda { PropiedadMapeo = "Cliente.Id", Render = "ClienteId", TipoDato = enumTipoDatoColumna.Int, Encabezado = "Id", Ancho = 0, Alineacion = TextAlignment.Left });
                    clientes.Add(new ColumnaBusqueda { PropiedadMapeo = "Empresa.Clave", TipoDato = enumTipoDatoColumna.Int, Encabezado = "Empresa", Ancho = 80, Alineacion = TextAlignment.Left });
                    clientes.Add(new ColumnaBusqueda { PropiedadMapeo = "Sucursal.Clave", TipoDato = enumTipoDatoColumna.Int, Encabezado = "Sucursal", Ancho = 80, Alineacion = TextAlignment.Left });
                    clientes.Add(new ColumnaBusqueda { PropiedadMapeo = "Cliente.Clave", TipoDato = enumTipoDatoColumna.Int, Encabezado = "Cliente", Ancho = 80, Alineacion = TextAlignment.Left });
                    // In this list order, index 4 is this "Código Extra" column, counting the
                    // hidden Id as index 0.
                    clientes.Add(new ColumnaBusqueda { PropiedadMapeo = "CodigoRutaVenta", TipoDato = enumTipoDatoColumna.Int, Encabezado = "Código Extra", Ancho = 80, Alineacion = TextAlignment.Left });
                    clientes.Add(new ColumnaBusqueda { PropiedadMapeo = "Cliente.Nombre", Encabezado = "Nombre de Cliente", Ancho = 180, Alineacion = TextAlignment.Left });
                    clientes.Add(new ColumnaBusqueda { PropiedadMapeo = "Cliente.Comentarios", Encabezado = "Comentario", Ancho = 190, Alineacion = TextAlignment.Left });
                    clientes.Add(new ColumnaBusqueda { PropiedadMapeo = "OtrosComentarios", Encabezado = "Otros Comentarios", Ancho = 220, Alineacion = TextAlignment.Left });
                    clientes.Add(new ColumnaBusqueda { PropiedadMapeo = "FormaPago.Nombre", Encabezado = "Forma de Pago", Ancho = 190, Alineacion = TextAlignment.Left });
                    clientes.Add(new ColumnaBusqueda { PropiedadMapeo = "Cliente.Rfc", Encabezado = "R.F.C.", Ancho = 140, Alineacion = TextAlignment.Left });
                    clientes.Add(new ColumnaBusqueda { PropiedadMapeo = "Direccion.genePaisNombre", Encabezado = "País", Ancho = 140, Alineacion = TextAlignment.Left });
                    clientes.Add(new ColumnaBusqueda { PropiedadMapeo = "Direccion.geneCP", Encabezado = "Código Postal", Ancho = 140, Alineacion = TextAlignment.Left });
                    clientes.Add(new ColumnaBusqueda { PropiedadMapeo = "Direccion.geneCalle", Encabezado = "Calle", Ancho = 140, Alineacion = TextAlignment.Left });
                    clientes.Add(new ColumnaBusqueda { PropiedadMapeo = "Direccion.geneColonia", Encabezado = "Colonia", Ancho = 140, Alineacion = TextAlignment.Left });
                    clientes.Add(new ColumnaBusqueda { PropiedadMapeo = "Direccion.geneCiudad", Encabezado = "Ciudad", Ancho = 140, Alineacion = TextAlignment.Left });
                    clientes.Add(new ColumnaBusqueda { PropiedadMapeo = "Direccion.geneMunicipio", Encabezado = "Municipio", Ancho = 140, Alineacion = TextAlignment.Left });
                    clientes.Add(new ColumnaBusqueda { PropiedadMapeo = "Direccion.geneEstadoNombre", Encabezado = "Estado", Ancho = 140, Alineacion = TextAlignment.Left });
                    clientes.Add(new ColumnaBusqueda { PropiedadMapeo = "Direccion.geneEntre", Encabezado = "Entre calles", Ancho = 140, Alineacion = TextAlignment.Left });
                    clientes.Add(new ColumnaBusqueda { PropiedadMapeo = "Direccion.geneTelefono", Encabezado = "Teléfono", Ancho = 140, Alineacion = TextAlignment.Left });
                    clientes.Add(new ColumnaBusqueda { PropiedadMapeo = "Direccion.geneInternet", Encabezado = "Internet", Ancho = 140, Alineacion = TextAlignment.Left });
                    // The three contact columns use PropiedadMapeo values starting with "@@",
                    // unlike the table.field form of the other columns. They pass to the grid as
                    // written.
                    clientes.Add(new ColumnaBusqueda { PropiedadMapeo = "@@Contacto1", Encabezado = "Contacto1", Ancho = 140, Alineacion = TextAlignment.Left });
                    clientes.Add(new ColumnaBusqueda { PropiedadMapeo = "@@Contacto2", Encabezado = "Contacto2", Ancho = 140, Alineacion = TextAlignment.Left });
                    clientes.Add(new ColumnaBusqueda { PropiedadMapeo = "@@Contacto3", Encabezado = "Contacto3", Ancho = 140, Alineacion = TextAlignment.Left });
                    _columnas = clientes;
                    break;
                // Eighteen columns. The layout matches the client list but has no extra code,
                // other comments or contact columns, so index positions differ between the two
                // lists.
                case "Proveedor":
                case "ProveedorDTO":
                    _rutaIcono = "mnuProveedoresAcreedores";
                    var proveedores = new ListaColumnaBusqueda();
                    proveedores.Add(new ColumnaBusqueda { PropiedadMapeo = "Proveedor.Id", Render = "ProveedorId", TipoDato = enumTipoDatoColumna.Int, Encabezado = "Id", Ancho = 0, Alineacion = TextAlignment.Left });
                    proveedores.Add(new ColumnaBusqueda { PropiedadMapeo = "Empresa.Clave", TipoDato = enumTipoDatoColumna.Int, Encabezado = "Empresa", Ancho = 80, Alineacion = TextAlignment.Left });
                    proveedores.Add(new ColumnaBusqueda { PropiedadMapeo = "Sucursal.Clave", TipoDato = enumTipoDatoColumna.Int, Encabezado = "Sucursal", Ancho = 80, Alineacion = TextAlignment.Left });
                    proveedores.Add(new ColumnaBusqueda { PropiedadMapeo = "Proveedor.Clave", TipoDato = enumTipoDatoColumna.Int, Encabezado = "Proveedor", Ancho = 80, Alineacion = TextAlignment.Left });
                    proveedores.Add(new ColumnaBusqueda { PropiedadMapeo = "Proveedor.Nombre", Encabezado = "Nombre de Proveedor", Ancho = 180, Alineacion = TextAlignment.Left });
                    proveedores.Add(new ColumnaBusqueda { PropiedadMapeo = "Proveedor.Comentarios", Encabezado = "Comentario", Ancho = 190, Alineacion = TextAlignment.Left });
                    proveedores.Add(new ColumnaBusqueda { PropiedadMapeo = "FormaPago.Nombre", Encabezado = "Forma de Pago", Ancho = 190, Alineacion = TextAlignment.Left });
                    proveedores.Add(new ColumnaBusqueda { PropiedadMapeo = "Proveedor.Rfc", Encabezado = "R.F.C.", Ancho = 140, Alineacion = TextAlignment.Left });
                    proveedores.Add(new ColumnaBusqueda { PropiedadMapeo = "Direccion.genePaisNombre", Encabezado = "País", Ancho = 140, Alineacion = TextAlignment.Left });
                    proveedores.Add(new ColumnaBusqueda { PropiedadMapeo = "Direccion.geneCP", Encabezado = "Código Postal", Ancho = 140, Alineacion = TextAlignment.Left });
                    proveedores.Add(new ColumnaBusqueda { PropiedadMapeo = "Direccion.geneCalle", Encabezado = "Calle", Ancho = 140, Alineacion = TextAlignment.Left });
                    proveedores.Add(new ColumnaBusqueda { PropiedadMapeo = "Direccion.geneColonia", Encabezado = "Colonia", Ancho = 140, Alineacion = TextAlignment.Left });
                    proveedores.Add(new ColumnaBusqueda { PropiedadMapeo = "Direccion.geneCiudad", Encabezado = "Ciudad", Ancho = 140, Alineacion = TextAlignment.Left });
                    proveedores.Add(new ColumnaBusqueda { PropiedadMapeo = "Direccion.geneMunicipio", Encabezado = "Municipio", Ancho = 140, Alineacion = TextAlignment.Left });
                    proveedores.Add(new ColumnaBusqueda { PropiedadMapeo = "Direccion.geneEstadoNombre", Encabezado = "Estado", Ancho = 140, Alineacion = TextAlignment.Left });
                    proveedores.Add(new ColumnaBusqueda { PropiedadMapeo = "Direccion.geneEntre", Encabezado = "Entre calles", Ancho = 140, Alineacion = TextAlignment.Left });
                    proveedores.Add(new ColumnaBusqueda { PropiedadMapeo = "Direccion.geneTelefono", Encabezado = "Teléfono", Ancho = 140, Alineacion = TextAlignment.Left });
                    proveedores.Add(new ColumnaBusqueda { PropiedadMapeo = "Direccion.geneInternet", Encabezado = "Internet", Ancho = 140, Alineacion = TextAlignment.Left });

                    _columnas = proveedores;
                    break;
                // Twenty-eight columns. _rutaIcono is never set here, so the window uses the
                // generic icon name. Column 1 is a Check-type selection column.
                case "CFD":
                    var folios = new ListaColumnaBusqueda();
                    folios.Add(new ColumnaBusqueda { PropiedadMapeo = "cfd.id", Render = "cfdid", TipoDato = enumTipoDatoColumna.Int, Encabezado = "Id", Ancho = 0, Alineacion = TextAlignment.Left });
                    folios.Add(new ColumnaBusqueda { PropiedadMapeo = "SeleccionadoGrid", Render = "SeleccionadoGrid", TipoDato = enumTipoDatoColumna.Check, Encabezado = "Selección", Ancho = 60, Alineacion = TextAlignment.Center });
                    folios.Add(new ColumnaBusqueda { PropiedadMapeo = "cfd.receptorRFC", Encabezado = "receptor RFC", Ancho = 80, Alineacion = TextAlignment.Left });
                    folios.Add(new ColumnaBusqueda { PropiedadMapeo = "cfd.receptorNombre", Encabezado = "receptor Nombre", Ancho = 180, Alineacion = TextAlignment.Left });
                    folios.Add(new ColumnaBusqueda { PropiedadMapeo = "cfd.emisorRFC", Encabezado = "RFC", Ancho = 80, Alineacion = TextAlignment.Left });
                    folios.Add(new ColumnaBusqueda { PropiedadMapeo = "cfd.emisorNombre", Encabezado = "Emisor", Ancho = 180, Alineacion = TextAlignment.Left });
                    folios.Add(new ColumnaBusqueda { PropiedadMapeo = "cfd.seriefolio", Encabezado = "SerieFolio", Ancho = 80, Alineacion = TextAlignment.Left });
                    folios.Add(new ColumnaBusqueda { PropiedadMapeo = "cfd.serie", Encabezado = "Serie", Ancho = 50, Alineacion = TextAlignment.Left });
                    folios.Add(new ColumnaBusqueda { PropiedadMapeo = "cfd.folio", Encabezado = "Folio", Ancho = 50, Alineacion = TextAlignment.Left });
                    folios.Add(new ColumnaBusqueda { PropiedadMapeo = "cfd.fecha", TipoDato = enumTipoDatoColumna.Datetime, Encabezado = "Fecha", Ancho = 80, Alineacion = TextAlignment.Left });
                    // Money columns use the format "#,##0.00" and align right. For example, 1234.5
                    // is shown as "1,234.50".
                    folios.Add(new ColumnaBusqueda { PropiedadMapeo = "cfd.subtotalExento", Encabezado = "Exento", Formato = "#,##0.00", Ancho = 50, Alineacion = TextAlignment.Right });
                    folios.Add(new ColumnaBusqueda { PropiedadMapeo = "cfd.subtotalTasaCero", Encabezado = "Tasa 0", Formato = "#,##0.00", Ancho = 50, Alineacion = TextAlignment.Right });
                    folios.Add(new ColumnaBusqueda { PropiedadMapeo = "cfd.subtotalImporte", Encabezado = "SubTotal", Formato = "#,##0.00", Ancho = 80, Alineacion = TextAlignment.Right });
                    folios.Add(new ColumnaBusqueda { PropiedadMapeo = "cfd.subtotalIVA", Encabezado = "Subtotal IVA", Formato = "#,##0.00", Ancho = 80, Alineacion = TextAlignment.Right });
                    folios.Add(new ColumnaBusqueda { PropiedadMapeo = "cfd.totalImporteIva", Encabezado = "IVA", Formato = "#,##0.00", Ancho = 80, Alineacion = TextAlignment.Right });
                    folios.Add(new ColumnaBusqueda { PropiedadMapeo = "cfd.totalImporteISRRetenido", Encabezado = "ISR Ret", Formato = "#,##0.00", Ancho = 50, Alineacion = TextAlignment.Right });
                    folios.Add(new ColumnaBusqueda { PropiedadMapeo = "cfd.totalImporteIVARetenido", Encabezado = "IVA Ret", Formato = "#,##0.00", Ancho = 50, Alineacion = TextAlignment.Right });
                    folios.Add(new ColumnaBusqueda { PropiedadMapeo = "cfd.totalOtrosImpuestos", Encabezado = "Otros", Formato = "#,##0.00", Ancho = 50, Alineacion = TextAlignment.Right });
                    folios.Add(new ColumnaBusqueda { PropiedadMapeo = "cfd.totalImporte", Encabezado = "Total", Formato = "#,##0.00", Ancho = 80, Alineacion = TextAlignment.Right });
                    folios.Add(new ColumnaBusqueda { PropiedadMapeo = "cfd.UUID", Encabezado = "UUID", Ancho = 100, Alineacion = TextAlignment.Left });
                    folios.Add(new ColumnaBusqueda { PropiedadMapeo = "cfd.tipoComprobante", Encabezado = "TipoComprobante", Ancho = 50, Alineacion = TextAlignment.Left });
                    folios.Add(new ColumnaBusqueda { PropiedadMapeo = "cfd.descuentoImporte", Encabezado = "Descuento", Formato = "#,##0.00", Ancho = 50, Alineacion = TextAlignment.Right });
                    folios.Add(new ColumnaBusqueda { PropiedadMapeo = "cfd.totalImporteImpLocRetenido", Encabezado = "LocRetenido", Formato = "#,##0.00", Ancho = 50, Alineacion = TextAlignment.Right });
                    folios.Add(new ColumnaBusqueda { PropiedadMapeo = "cfd.totalImporteImpLocTrasladado", Encabezado = "LocTrasladado", Formato = "#,##0.00", Ancho = 50, Alineacion = TextAlignment.Right });
                    // State, currency, exchange rate and the fuel flag are centred and have no
                    // number format.
                    folios.Add(new ColumnaBusqueda { PropiedadMapeo = "cfd.estatus", Encabezado = "Estado", Ancho = 100, Alineacion = TextAlignment.Center });
                    folios.Add(new ColumnaBusqueda { PropiedadMapeo = "cfd.moneda", Encabezado = "Moneda", Ancho = 50, Alineacion = TextAlignment.Center });
                    folios.Add(new ColumnaBusqueda { PropiedadMapeo = "cfd.tipoCambio", Encabezado = "Tipo Cambio", Ancho = 50, Alineacion = TextAlignment.Center });
                    folios.Add(new ColumnaBusqueda { PropiedadMapeo = "cfd.tieneComplementoEstadoDeCuentaCombustible", Encabezado = "ComplementoCombustible", Ancho = 50, Alineacion = TextAlignment.Center });

                    _columnas = folios;
                    break;
                // Three columns and no Id column. Index 0, which the settings step always keeps,
                // is therefore Empresa.Clave here.
                case "Vale":
                    _rutaIcono = "mnuClientesDeudores";
                    var vales = new ListaColumnaBusqueda();
                    vales.Add(new ColumnaBusqueda { PropiedadMapeo = "Empresa.Clave", TipoDato = enumTipoDatoColumna.Int, Encabezado = "Empresa", Ancho = 80, Alineacion = TextAlignment.Left });
                    vales.Add(new ColumnaBusqueda { PropiedadMapeo = "Sucursal.Clave", TipoDato = enumTipoDatoColumna.Int, Encabezado = "Sucursal", Ancho = 80, Alineacion = TextAlignment.Left });
                    vales.Add(new ColumnaBusqueda { PropiedadMapeo = "Vale.Clave", TipoDato = enumTipoDatoColumna.Int, Encabezado = "Vale", Ancho = 80, Alineacion = TextAlignment.Left });
                    _columnas = vales;
                    break;
            }

            // Saved settings apply only when they exist and have a positive Id. Otherwise the full
            // built-in list is returned.
            if (_configuracion != null && _configuracion.Id > 0)
            {
                // The first column always survives, and the saved string does not describe it.
                ListaColumnaBusqueda columnasConfig = new ListaColumnaBusqueda();
                columnasConfig.Add(_columnas[0]);
                // Columnas is a '|'-separated list of flags. Flag jj applies to column jj+1. For
                // example, "1|0|1" on the transfer list keeps Id, Empresa and Transferencia and
                // drops Sucursal.
                string[] yy = _configuracion.Columnas.Split('|');

                for (int jj = 0; jj < yy.Length; jj++)
                {
                    // Only the exact token "1" selects a column. "0", an empty token or a padded "
                    // 1" all leave it out.
                    if (yy[jj] == "1")
                    {
                        columnasConfig.Add(_columnas[jj + 1]);
                    }
                }
                // If no flag selected anything, only column 0 is in columnasConfig, and the
                // settings are ignored in favour of the full list.
                if (columnasConfig.Count > 1)
                {
                    // For CFD the full list is kept, and unselected columns get width 0 instead of
                    // being removed. This way every column keeps its index position, including the
                    // selection column at 1. Other entities get the shorter list itself.
                    if (nombreEntidad == "CFD")
                    {
                        foreach (var _col in _columnas)
                        {
                            // Columns are matched by PropiedadMapeo, and each CFD column has a
                            // distinct one. Column 0 is always in columnasConfig, so the Id keeps
                            // its width, which is already 0.
                            if (columnasConfig.Where(f => f.PropiedadMapeo == _col.PropiedadMapeo).Count() == 0)
                                _col.Ancho = 0;
                        }
                    }
                    else
                        _columnas = columnasConfig;
                }
            }
            // The prefix and ".png" are added after all cases and settings, so every path,
            // including the default, has the same folder and extension.
            _rutaIcono = "/SuperADMINISTRADOR.UI;component/Content/css/iconos/menuUsuario/" + _rutaIcono + ".png";
        }

        /// <summary>
        /// Sends the entity name to the server action Control/ObtenerBusquedaGenericaColumnas. When
        /// the reply arrives, the callback gets the result as its sender.
        /// </summary>
        public static void ObtenerConfiguracionColumnas(string _entidad, EventHandler callback)
        {
            new AjaxRequest()
            {
                Uri = "Control/ObtenerBusquedaGenericaColumnas",
                Params = new Dictionary<string, object>()
                {
                    { "entidad", _entidad }
                },
                AjaxResponse = (ss, aa) =>
                {
                    // aa.Result holds the JSON reply, which becomes a BusquedaGenericaColumnas. If
                    // it comes back null, ObtenerColumnasTipoLista falls back to the full column
                    // list.
                    BusquedaGenericaColumnas oConfig = (BusquedaGenericaColumnas)JsonManager.ConvertJsonToObject(typeof(BusquedaGenericaColumnas), aa.Result);
                    // The callback is optional. Without one, the reply is parsed and then dropped.
                    if (callback != null)
                        callback(oConfig, new EventArgs());
                }
            }.Request(null, null);
        }
    }
}
