/*
 * Declares the payment-dispersion contract keyed by int, adding next-key generation per company
 * and branch and a property-based search.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosDispersiondePagosPorDestino : IGenericServices<DispersiondePagosPorDestino, int>
    {
       int ObtenerSiguienteClaveDispersion(int idEmpresa, int idSucursal);
       /// <summary>
       /// Field names and values are passed as two separate arrays.
       /// </summary>
       System.Collections.Generic.IList<DispersiondePagosPorDestino> FindAllByProperties(string[] fields, object[] values);
    }
}
