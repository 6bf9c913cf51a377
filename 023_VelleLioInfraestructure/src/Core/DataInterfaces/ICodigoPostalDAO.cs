namespace VelleLio.Infraestructure.Core.DataInterfaces
{
    /// <summary>
    /// The DAO that ServiciosCodigoPostal takes first, beside the country, state, municipality and city DAOs of the
    /// postal-code catalogue; its callers use no member of it.
    /// </summary>
    public interface ICodigoPostalDAO
    {
    }
}
