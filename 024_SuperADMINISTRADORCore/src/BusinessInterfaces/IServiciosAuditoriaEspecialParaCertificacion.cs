/*
 * Declares the contract for AuditoriaEspecialParaCertificacion services keyed by int. It adds the
 * daily capture for an empresa, sucursal, inventory account and process date, plus a bool check
 * that such a capture exists; the date travels as a string.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosAuditoriaEspecialParaCertificacion: IGenericServices<AuditoriaEspecialParaCertificacion, int>
    {
        AuditoriaEspecialParaCertificacion ObtenerCapturaDiariaAuditoriaEspecialParaCertificacion(int idEmpresa, int idSucursal, int idCuentaInventario, string fechaProceso);
        bool ExisteCapturaAuditoriaEspecialParaCertificacion(int idEmpresa, int idSucursal, int idCuentaInventario, string fechaProceso);
    }
}
