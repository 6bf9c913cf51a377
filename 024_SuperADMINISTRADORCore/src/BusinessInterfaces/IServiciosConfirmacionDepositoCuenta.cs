using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ConfirmacionDepositoCuenta entities keyed by int: the members its callers use.
    /// </summary>
    public interface IServiciosConfirmacionDepositoCuenta : IGenericServices<ConfirmacionDepositoCuenta, int>
    {
        ConfirmacionDepositoCuenta SaveSL(ConfirmacionDepositoCuenta entity);
        ConfirmacionDepositoCuenta FindByIdSL(int id);
        IList<ConfirmacionDepositoCuenta> FindAllSL();
        ConfirmacionDepositoCuenta UpdateSL(ConfirmacionDepositoCuenta entity);
        void DeleteSL(ConfirmacionDepositoCuenta entity);
    }
}
