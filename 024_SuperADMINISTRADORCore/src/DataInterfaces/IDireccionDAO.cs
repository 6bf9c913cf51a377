using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for addresses.
    /// </summary>
    public interface IDireccionDAO : IGenericDAO<Direccion, int>
    {
        /// <summary>
        /// Obtiene la direccion de un cliente
        /// </summary>
        Direccion ObtenerDireccionCliente(Cliente entity);

        /// <summary>
        /// Obtiene la direccion de una sucursal
        /// </summary>
        Direccion ObtenerDireccionSucursal(Sucursal entity);
        /// <summary>
        /// Addresses an entity by company and an entity-name string, not by typed object.
        /// </summary>
        Direccion ObtenerDirecciondeEntidad(int idEmpresa, string entidad);
    }
}
