/*
 * Declares the unidentified-deposit contract keyed by int, whose single query takes its dates and
 * id lists as strings.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosDepositoNoIdentificado : IGenericServices<DepositoNoIdentificado, int>
    {
        IList<DepositoNoIdentificado> ObtenerDepositosNoIdentificados(string fechaInicio, string fechaFin, string idsEmpresas, string idsSucursales);
    }
}
