// The orderings and contents that rptVerificadordeSalidasEntradasdeVehiculosCargaEntrega reads by name from its extra
// parameters ("contenido|ordenado|..."), numbered as its sibling rptVerificadordeSalidasEntradasdeVehiculosCargaEntregaTon
// reads the same numbers: ordenado 1 by vehicle, 2 by salesman, 3 by customer (folio and vehicle heading hidden), 5 by
// vehicle consolidated; contenido 2 the summary without the detail lines.
namespace SuperADMINISTRADOR.Web.Utils
{
    public enum OrdenadoListaAReportes
    {
        PorVehiculo = 1,
        PorVendedor = 2,
        PorCliente = 3,
        PorVehiculoConsolidado = 5
    }

    public enum ContenidoReportes
    {
        Concentrado = 2
    }
}
