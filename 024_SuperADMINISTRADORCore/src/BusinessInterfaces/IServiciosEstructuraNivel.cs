/*
 * Extends the generic int-keyed EstructuraNivel service with lookups of one structure by type, by
 * company id, by company and branch ids, or with no arguments. It also adds an int query for the
 * maximum number of levels.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosEstructuraNivel : IGenericServices<EstructuraNivel, int>
    {
        EstructuraNivel ObtenerEstructuraNivel(int id, int tipo, string estructura, Array niveles);

        EstructuraNivel BuscarEstructuraPorTipo(int tipo);
        /// <summary>
        /// Overload of the type lookup that also takes idNumeroCatalogo.
        /// </summary>
        EstructuraNivel BuscarEstructuraPorTipo(int tipo, int idNumeroCatalogo);

        EstructuraNivel BuscarEstructuraCuentaContable(int idEmpresa);
        EstructuraNivel BuscarEstructuraCentroCosto(int idEmpresa);
        EstructuraNivel BuscarEstructuraActivoFijo(int idEmpresa, int idSucursal);
        EstructuraNivel BuscarEstructuraCuentaTesoreria(int idEmpresa);
        EstructuraNivel BuscarEstructuraLineaComision();
        EstructuraNivel BuscarEstructuraLinea();
        int ObtenerMaximoNivelesCuentasContables();
    }
}
