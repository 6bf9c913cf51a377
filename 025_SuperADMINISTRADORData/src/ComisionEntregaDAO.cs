using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using NHibernate;
using NHibernate.Criterion;
using System.Collections;

using System.Collections.Generic;
using VelleLio.Infraestructure.Data;

using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// Clase de acceso a datos de tipo <see cref="ComisionEntregaDAO"/> asociada a la tabla ComisionEntrega
    /// </summary>
    public class ComisionEntregaDAO : GenericNHibernateDAO<ComisionEntrega, int>, IComisionEntregaDAO
    {

        /// <summary>
        /// Forwards sf to the generic base, which runs the HQL queries below.
        /// </summary>
        public ComisionEntregaDAO(string sf)
            : base(sf)
        {
        }

        /// <summary>
        /// Obtiene un objeto ComisionEntrega en base a la empresa y la sucursal
        /// </summary>
        /// <param name="idEmpresa">Id de la empresa</param>
        /// <param name="idSucursal">Id de la sucursal</param>
        /// <returns>Objeto ComisionEntrega </returns>
        public SuperADMINISTRADOR.Core.ComisionEntrega BuscarComisionEntrega(int idEmpresa, int idSucursal)
        {
            // Starts with a new empty instance so callers never receive null; when nothing matches
            // they get this blank object instead.
            SuperADMINISTRADOR.Core.ComisionEntrega com = new SuperADMINISTRADOR.Core.ComisionEntrega();
            // The ids are formatted straight into the HQL text; both are ints, so only digits and
            // a sign can appear.
            string Hql = string.Format("FROM ComisionEntrega AS entity WHERE entity.Empresa.Id={0} and entity.Sucursal.Id={1}", idEmpresa, idSucursal);
            // Asks for at most one row; if several rows share the company and branch, which one
            // comes back is unspecified since the query has no ORDER BY.
            IList coms = base.FindObjectsByQuery(Hql, 1);

            if (coms.Count > 0)
            {
                com = (SuperADMINISTRADOR.Core.ComisionEntrega)coms[0];
            }
            return com;
        }


        /// <summary>
        /// Obtiene el último objeto ComisionEntrega registrado
        /// </summary>
        /// <returns>Objeto ComisionEntrega </returns>
        public SuperADMINISTRADOR.Core.ComisionEntrega BuscarUltimaComisionEntrega()
        {
            // An empty table yields this blank instance rather than null.
            SuperADMINISTRADOR.Core.ComisionEntrega com = new SuperADMINISTRADOR.Core.ComisionEntrega();
            // Descending order by Id makes the first row the highest Id, taken here as the most
            // recent record.
            string Hql = string.Format("FROM ComisionEntrega AS entity ORDER BY entity.Id DESC");
            // The limit of 1 keeps only that highest-Id row.
            IList coms = base.FindObjectsByQuery(Hql, 1);

            if (coms.Count > 0)
            {
                com = (SuperADMINISTRADOR.Core.ComisionEntrega)coms[0];
            }
            return com;


        }
    }
}
