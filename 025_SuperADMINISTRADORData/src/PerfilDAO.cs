/*
 * Gives Perfil entities the generic NHibernate operations plus a lookup of the profile assigned to
 * a given user.
 */
namespace SuperADMINISTRADOR.Data
{
    using VelleLio.Infraestructure.Data;
    using NHibernate;
    using NHibernate.Criterion;
    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.DataInterfaces;

    public class PerfilDAO : GenericNHibernateDAO<Perfil, int>, IPerfilDAO
    {
        public PerfilDAO(string sf) : base(sf)
        {
        }

        public Perfil BuscarPerfilPorUsuario(int id)
        {
            // Subquery projecting the Perfil property of the Usuario whose Id matches; the outer
            // criteria selects the Perfil with that Id, fetching Menus eagerly, and UniqueResult
            // yields null when no such user exists.
            DetachedCriteria detachedCriteria = DetachedCriteria.For(typeof(Usuario)).Add(Restrictions.Eq("Id", id)).SetProjection(Projections.ProjectionList().Add(Projections.Property("Perfil")));
            ICriteria criteria = base._sf.GetCurrentSession().CreateCriteria(typeof(Perfil)).SetFetchMode("Menus", FetchMode.Eager).Add(Subqueries.PropertyEq("Id", detachedCriteria));
            return (Perfil) criteria.UniqueResult();
        }
    }
}
