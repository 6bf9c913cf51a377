/*
 * Declares services for TransferenciaBancaria keyed by int, adding the next key and count per
 * company and branch, and a generic text search.
 */
using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosTransferenciaBancaria:VelleLio.Infraestructure.Core.BusinessInterfaces.IGenericServices<TransferenciaBancaria, int>
    {
        int SiguienteClaveTransferenciaporEmpresaSucursal(int idEmpresa, int idSucursal);
        int ObtenerNumeroTransferencias(int idEmpresa, int idSucursal);
        /// <summary>
        /// Returns a plain object, so callers must know the concrete result type to use it.
        /// </summary>
        object BusquedaGenericaSQL(string textoBusqueda, string campos, int limite, string where);
    }
}
