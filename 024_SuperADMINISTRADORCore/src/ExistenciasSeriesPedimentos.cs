using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Stock by serial number and customs document (pedimento), the result of
    /// IServiciosArticuloCosteo.ObtenerListadeExistenciasSeriesyPedimentosPorParametros. No caller
    /// reads a member of it yet.
    /// </summary>
    [DataContract]
    public class ExistenciasSeriesPedimentos
    {
    }
}
