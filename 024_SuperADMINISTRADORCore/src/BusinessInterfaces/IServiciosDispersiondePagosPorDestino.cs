using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosDispersiondePagosPorDestino : IGenericServices<DispersiondePagosPorDestino, int>
    {
       /// <summary>
       /// The next key is per company and branch.
       /// </summary>
       int ObtenerSiguienteClaveDispersion(int idEmpresa, int idSucursal);
       System.Collections.Generic.IList<DispersiondePagosPorDestino> FindAllByProperties(string[] fields, object[] values);
       /// <summary>Marks the rows whose entry is made (its id), as the entry's generation does: no licence check, as it has none.</summary>
       void MarcarPolizaGenerada(System.Collections.Generic.IList<DispersiondePagosPorDestino> registros, long idPoliza);
    }
}
