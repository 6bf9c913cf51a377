using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Classified raw materials for production, saved and updated through an NHibernate stateless
    /// session.
    /// </summary>
    public interface IServiciosProduccionMateriasPrimasClasificadas : IGenericServices<ProduccionMateriasPrimasClasificadas, int>
    {
        /// <summary>
        /// Metodo para guardar una entidad con nhibernate stateless
        /// </summary>
        ProduccionMateriasPrimasClasificadas SaveSL(ProduccionMateriasPrimasClasificadas entity);

        /// <summary>
        /// Metodo para actualizar una entidad con nhibernate stateless
        /// </summary>
        ProduccionMateriasPrimasClasificadas UpdateSL(ProduccionMateriasPrimasClasificadas entity);
    }
}
