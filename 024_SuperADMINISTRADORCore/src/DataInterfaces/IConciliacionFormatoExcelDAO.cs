using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ConciliacionFormatoExcel entities keyed by int; only the generic operations.
    /// </summary>
    public interface IConciliacionFormatoExcelDAO : IGenericDAO<ConciliacionFormatoExcel, int>
    {
    }
}
