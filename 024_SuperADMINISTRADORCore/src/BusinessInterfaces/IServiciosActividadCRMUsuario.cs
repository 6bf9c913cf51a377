/*
 * Extends the generic service for ActividadCRMUsuario with two operations: saving one activity for
 * a user, and running a report from a query that the caller passes in as HQL text.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosActividadCRMUsuario : IGenericServices<ActividadCRMUsuario, int>
    {
        void GuardarActividadPorUsuario(int idEmpresa, int idSucursal, DateTime fechaMov, string observaciones, int idRelacion, int idUsuario, int tipo, string nombreTipoRelacion="");

        IList<object> ObtenerActividadesReporte(string hql);
    }
}
