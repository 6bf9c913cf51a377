/*
 * Declares the contract for CajaChequeraInversion services keyed by int. It adds one builder that
 * takes every field separately, with the three dates passed as strings.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosCajaChequeraInversion : IGenericServices<CajaChequeraInversion, int>
    {
        CajaChequeraInversion ObtenerCajaChequeraInversion(int Id, int IdEmpresa, int idSucursal, int idTesoreria, int Clave, string Nombre, int idTotalReporte, int idProveedor, string SubCuenta, string fecha_alta, string fecha_baja, string fecha_cambio, string comentarios);
    }
}
