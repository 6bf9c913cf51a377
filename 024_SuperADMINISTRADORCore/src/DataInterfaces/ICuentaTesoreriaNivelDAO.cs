/*
 * Declares data access for CuentaTesoreriaNivel, adding a combo list for a company and branch and
 * a single combo item by account id, both typed as CuentaTesoreriaNivelCombo.
 */
namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    using System.Collections.Generic;
    using VelleLio.Infraestructure.Core.DataInterfaces;

    public interface ICuentaTesoreriaNivelDAO : IGenericDAO<CuentaTesoreriaNivel, int>
    {
        List<CuentaTesoreriaNivelCombo> ObtenerCuentaTesoreriaNivelCombo(int idEmpresa, int idSucursal);
        CuentaTesoreriaNivelCombo ObtenerCuentaTesoreriaNivelPorId(int idCuenta);
    }
}
