/*
 * Data access for BonoAnualPorcentaje entities with integer keys, built on the generic NHibernate
 * DAO. It adds a bulk delete of the monthly detail rows that an annual record no longer lists, and
 * a lookup of the annual record by company, branch and year.
 */
using System.Collections;
using System.Data;
using System.Linq;

using System.Web;
using System.Web.Caching;
using NHibernate;
using NHibernate.Context;
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Core;

using VelleLio.Base.Excepciones;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;


namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// Descripción breve de BonoAnualPorcentajeDAO
    /// </summary>
    public class BonoAnualPorcentajeDAO : GenericNHibernateDAO<BonoAnualPorcentaje, int>, IBonoAnualPorcentajeDAO
    {
        public BonoAnualPorcentajeDAO(string sf)
            : base(sf)
        {
        }

        /// <summary>
        /// Deletes each BonoMensualPorcentaje of this annual record whose Id is not in
        /// entity.Detalle. With an empty list every monthly row of the record goes, and with a null
        /// Detalle no query runs.
        /// </summary>
        public void EliminarDetalles(BonoAnualPorcentaje entity)
        {
            if (entity.Detalle != null)
            {
                BonoMensualPorcentaje mensual = new BonoMensualPorcentaje();
                string hql = string.Format("delete BonoMensualPorcentaje bm where bm.BonoAnualPorcentaje.Id = {0} ", entity.Id);
                if (entity.Detalle.Count > 0)
                {
                    // For example, record 7 with detail Ids 3 and 5 yields "... where
                    // bm.BonoAnualPorcentaje.Id = 7 and bm.Id not in(3,5)".
                    hql += string.Format("and bm.Id not in({0}) ", string.Join<long>(",", entity.Detalle.Select(P => P.Id).ToArray()));
                }
                try
                {
                    _sf.GetCurrentSession().CreateQuery(hql).ExecuteUpdate();
                }
                catch
                {
                    // Any failure of the bulk delete is rethrown with this fixed message, and the
                    // original exception is not kept.
                    throw new VelleLioException("Error al Eliminar Detalle Del Bono Anual, ya tiene una relación");
                }
            }
        }

        /// <summary>
        /// Returns the first record matching the company, the branch and Clave equal to anio, or
        /// null when none matches.
        /// </summary>
        public BonoAnualPorcentaje ObtenerBonoAnual(int idEmpresa, int idSucursal, int anio)
        {
            BonoAnualPorcentaje resultado = null;

            ArrayList r = (ArrayList)FindObjectsByQuery(string.Format("FROM BonoAnualPorcentaje as ba where ba.Empresa.Id = {0} and ba.Sucursal.Id = {1} and ba.Clave = {2} ", idEmpresa, idSucursal, anio));

            if (r.Count > 0)
            {
                resultado = (BonoAnualPorcentaje)r[0];
            }

            return resultado;
        }
    }
}
