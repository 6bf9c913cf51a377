// The enumerations that ServiciosMovimientoInventario names and no part holds, written from their callers.
namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// TipoPoliza.IniciaNumeracion: 1 restarts the folios every month (as ServiciosMovimientoCXC reads it).
    /// </summary>
    public enum ESerieFolioComprobanteCompra
    {
        ExclusivoXMes = 1
    }

    /// <summary>
    /// The screen that asks for a document by a movement's sale line (the client's cost screens send 1).
    /// </summary>
    public enum EPantallaOrigenDocumentoVenta
    {
        Venta = 1,
        Remisiones = 2,
        Cotizacion = 3
    }

    /// <summary>
    /// Printing scheme used when the document's series names none.
    /// </summary>
    public enum EPlantillasImpresion
    {
        Documentos = 1
    }

    /// <summary>
    /// The client's "tipo": 1 a sale document, any other a purchase.
    /// </summary>
    public enum ETipoDocumentoVentaCompra
    {
        Venta = 1
    }

    public static class ServiciosReportes
    {
        /// <summary>
        /// Positions in the parameter array of the commission-agent movements report, in the order the service reads them.
        /// </summary>
        public enum ParametrosMovimientoComisionista
        {
            isFactura = 0,
            Agrupacion,
            MostrarTotalesComisionistas,
            MostrarTotalesClaveAnterior,
            nombrePantalla,
            NumeroDecimales,
            filtroweb,
            FechaInicial,
            FechaFin,
            tituloPantalla,
            OcultarEncabezados,
            rango,
            mostrarDetalles,
            filtros
        }
    }
}
