/*
 * Finds the CSDContabilidad record for a company whose VigDesde–VigHasta validity range covers a
 * given date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core;
using SuperADMINISTRADOR.Core;
using NHibernate;


namespace SuperADMINISTRADOR.Data
{
    public class CSDContabilidadDAO : GenericNHibernateDAO<CSDContabilidad, int>, ICSDContabilidadDAO
    {
        public CSDContabilidadDAO(string sf)
            : base(sf)
        {
        }

        /// <summary>
        /// Both bounds are inclusive at day level, compared as yyyyMMdd strings. When several
        /// records cover the date, the first one the query returns is used, with no ordering
        /// applied. The method returns null when none matches.
        /// </summary>
        public CSDContabilidad ObtenerCSDVigente(int idEmpresa, DateTime fecha)
        {
            CSDContabilidad csd = null;

            string query = "from CSDContabilidad csdc where csdc.Empresa.Id = " + idEmpresa + " ";
            // The parenthesis opened here closes in the next clause, grouping both date bounds.
            query += string.Format(" and ( convert(varchar,csdc.VigDesde,112)<='{0}' ", fecha.ToString("yyyyMMdd"));
            query += string.Format(" and convert(varchar,csdc.VigHasta,112)>='{0}') ", fecha.ToString("yyyyMMdd"));

            List<CSDContabilidad> lst = FindObjectsByQuery(query).Cast<CSDContabilidad>().ToList();
            if (lst.Count > 0)
            {
                csd = lst[0];
            }
            return csd;
        }
    }
}
