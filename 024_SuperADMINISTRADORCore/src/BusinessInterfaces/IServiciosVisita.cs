/*
 * Service contract for Visita records keyed by long, adding folio lookup and next-folio retrieval.
 */
namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosVisita : VelleLio.Infraestructure.Core.BusinessInterfaces.IGenericServices<Visita, long>
    {
        #region Métodos Generales y Personalizados

        Visita ObtenerVisitaPorFolio(int idEmp, int idSuc, int idUsuario, long folio);
        /// <summary>
        /// Takes the same company, branch and user triple as ObtenerVisitaPorFolio, so both work
        /// within one triple.
        /// </summary>
        long ObtenerSiguienteFolio(int idEmp, int idSuc, int idUsuario);
        #endregion
    }
}
