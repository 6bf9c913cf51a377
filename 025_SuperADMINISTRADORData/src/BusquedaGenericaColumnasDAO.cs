/*
 * Reads BusquedaGenericaColumnas records through the inherited FindObjectsByQuery helper, with one
 * lookup by Nombre and one computation of the next Clave. Both methods build HQL text and use only
 * the first result row.
 */
using System;
using System.Linq;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using System.Collections;

using VelleLio.Infraestructure.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class BusquedaGenericaColumnasDAO : GenericNHibernateDAO<BusquedaGenericaColumnas, Int32>, IBusquedaGenericaColumnasDAO
    {
        public BusquedaGenericaColumnasDAO(String sf)
            :
            base(sf){ }

        /// <summary>
        /// When no row matches, the caller gets a new unsaved instance whose Nombre is the
        /// requested entidad, never null.
        /// </summary>
        public BusquedaGenericaColumnas ObtenerBusquedaGenericaColumnas(String entidad)
        {
            BusquedaGenericaColumnas lBusquedaGenericaColumnas = new BusquedaGenericaColumnas() { Nombre = entidad };
            // Doubling single quotes keeps the value inside the HQL string literal, so ab'c
            // becomes ab''c; a null entidad stays null.
            String entidadSegura = (entidad == null) ? null : entidad.Replace("'", "''");
            ArrayList array = (ArrayList)base.FindObjectsByQuery(@" from BusquedaGenericaColumnas as bgc where bgc.Nombre = '" + entidadSegura + "' ", 1);
            if (array.Count > 0)
            {
                lBusquedaGenericaColumnas = (BusquedaGenericaColumnas)array[0];
            }
            return lBusquedaGenericaColumnas;
        }

        /// <summary>
        /// The next free Clave, one above the current maximum.
        /// </summary>
        public int SiguienteClave()
        {
            int ls = 1;
            // Both coalesces turn null keys and an empty table into 0, so keys 3 and 7 give 8 and
            // no rows give 1; the initial ls of 1 covers an empty result list.
            ArrayList array = (ArrayList)base.FindObjectsByQuery(@"select coalesce(Max(coalesce(bgc.Clave,0)),0) from BusquedaGenericaColumnas as bgc ", 1);
            if (array.Count > 0)
            {
                ls = ((int)array[0]) + 1;
            }
            return ls;
        }



    }
}
