using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Stock allocation from forecasts; the three queries share the same leading parameters in the
    /// same order.
    /// </summary>
    public interface IServiciosModelodeAsignacionPorPronostico :
        IGenericServices<ModelodeAsignacionPorPronostico, int>
    {
        /// <summary>
        /// Company and branch ids arrive as strings here, unlike the int ids used by the
        /// receivables services.
        /// </summary>
        List<ModelodeAsignacionPorPronostico>
            ObtenerDatosParaModelodeAsignacionPorProducto(string idEmpresa, string idSucursal = "", int numPeriodo = 0,
                                                          string articulo = "", bool calcular = false,
                                                          bool esParaConsolidar = false, int anioP = 0, int mesP = 0,
                                                          bool soloFaltantes = false);

        /// <summary>
        /// Takes the same parameters as the per-product query, with generarListadoTraspaso inserted
        /// before soloFaltantes, so positional callers cannot swap one method for the other.
        /// </summary>
        List<ModelodeAsignacionPorPronostico>
            ObtenerDatosParaModelodeAsignacionTODOS(string idEmpresa, string idSucursal = "", int numPeriodo = 0,
                                                    string articulo = "", bool calcular = false,
                                                    bool esParaConsolidar = false, int anioP = 0, int mesP = 0,
                                                    bool generarListadoTraspaso = false, bool soloFaltantes = false);

        /// <summary>
        /// Extends the previous parameter list with sucursalAGenerar and regresarExistencia at the
        /// end; both default to 0 and false, so older call shapes still bind.
        /// </summary>
        List<ModelodeAsignacionPorPronostico>
            GenerarSolicitudesdeTraspasosPorAsignacion(string idEmpresa, string idSucursal = "", int numPeriodo = 0,
                                                       string articulo = "", bool calcular = false,
                                                       bool esParaConsolidar = false, int anioP = 0, int mesP = 0,
                                                       bool generarListadoTraspaso = false, bool soloFaltantes = false,
                                                       int sucursalAGenerar = 0, bool regresarExistencia = false);
    }
}
