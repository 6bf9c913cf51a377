/*
 * Runs criteria queries on ConsignadoA through the current session of _sf: a filter built from
 * parallel arrays of property names and values with optional paging, and the next Clave number for
 * a Persona.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Core.DataInterfaces;
using NHibernate;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;
using NHibernate.Criterion;
namespace SuperADMINISTRADOR.Data
{
    public class ConsignadoADAO : GenericNHibernateDAO<ConsignadoA, int>, IPersonaConsignadoADAO
    {
        public ConsignadoADAO(string sf) : base(sf)
        {
        }

        /// <summary>
        /// Each name in parameters adds an ANDed restriction against the value at the same index,
        /// so values needs at least as many entries; an empty parameters array returns every row.
        /// </summary>
        public IList<ConsignadoA> FindAllByPropertiesFiltered(string[] parameters, object[] values, int start = 0, int limit = 0)
        {
            ICriterion crit;
            ICriteria criteria = _sf.GetCurrentSession().CreateCriteria(typeof(ConsignadoA));
            for (int i = 0; i < parameters.Length; i++)
            {
                // A null value or one whose text is empty matches rows where the property is
                // either "" or null, so blank and missing data count as the same.
                if (string.IsNullOrEmpty(values[i] == null ? "" : values[i].ToString()))
                {
                    crit = Restrictions.Or(
                        Restrictions.Eq(parameters[i], ""),
                        Restrictions.IsNull(parameters[i]
                            ));
                }
                else
                {
                    crit = Restrictions.Eq(parameters[i], values[i]);
                }

                criteria.Add(crit);
            }
            // Paging applies only when limit is positive; the default limit of 0 returns every
            // match, while start 20 with limit 10 returns rows 21 to 30.
            if (start >= 0 && limit > 0)
            {
                criteria
                    .SetFirstResult(start)
                    .SetMaxResults(limit);
            }
            IList<ConsignadoA> list = criteria.List<ConsignadoA>();
            return list;
        }
        /// <summary>
        /// Takes the highest Clave among rows whose Persona equals idPersona and adds one; with no
        /// such rows the max is null and 1 is returned, so a max of 7 gives 8.
        /// </summary>
        public int ObtenerClaveSiguiente(int idPersona)
        {
            int clave = 0;
            ICriteria criteria = _sf.GetCurrentSession().CreateCriteria(typeof(ConsignadoA));
            criteria.SetProjection(Projections.Max("Clave"));
            criteria.Add(Restrictions.Eq("Persona", idPersona));
            object val = criteria.UniqueResult();
            if (val == null)
            {
                val = 1;
            }
            else
            {
                val = Convert.ToInt32(val.ToString()) + 1;
            }
            clave = (int)val;
            return clave;
        }
    }
}
