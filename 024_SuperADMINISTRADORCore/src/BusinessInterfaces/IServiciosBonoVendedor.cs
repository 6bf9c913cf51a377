/*
 * Declares the contract for BonoVendedor services keyed by int. It adds the list of years, where
 * idUsuario defaults to 0, and the bonuses for a year, month and user.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;



namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosBonoVendedor : IGenericServices<BonoVendedor, int>
    {
        List<int> ObtenerAnios(int idUsuario = 0);
        List<BonoVendedor> ObtenerBonoVendedor(int anio, int mes, int idUsuario);
    }
}
