/*
 * Extends the generic int-keyed IndicacionConciliacion service with a lookup per company and
 * branch, a report call and an indicator query.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosIndicacionConciliacion : IGenericServices<IndicacionConciliacion, int>
    {
        IndicacionConciliacion ObtenerIndicacionesConciliacion(int idEmpresa, int idSucursal);
        /// <summary>
        /// Returns nothing. Its work runs against the rptResumenConciliacionUI parameter object.
        /// </summary>
        void ObtenerResumenConciliacion(rptResumenConciliacionUI parametrosSL);

        /// <summary>
        /// Takes the same company and branch as ObtenerIndicacionesConciliacion, plus a user id.
        /// </summary>
        IndicacionConciliacion ObtenerIndicadores(int idEmpresa, int idSucursal, int idUsuario);
    }
}
