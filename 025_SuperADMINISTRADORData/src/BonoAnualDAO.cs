/*
 * Data access for BonoAnual keyed by int, with two operations beyond the generic NHibernate base.
 * One issues bulk HQL deletes on the current session for monthly bonuses, and their detail rows,
 * that are no longer in an annual bonus's in-memory collections. The other loads an annual bonus
 * by company, branch and year.
 */
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace SuperADMINISTRADOR.Data
{
    public class BonoAnualDAO : GenericNHibernateDAO<BonoAnual, int>, IBonoAnualDAO
    {
        public BonoAnualDAO(string sf)
            : base(sf)
        {

        }

        /// <summary>
        /// Removes stored BonoMensual rows missing from entity.Detalle, then, for each month still
        /// listed, the BonoMensualDetalle rows missing from its Detalle; a null collection skips
        /// its level.
        /// </summary>
        public void EliminarDetalles(BonoAnual entity)
        {

            if (entity.Detalle != null)
            {
                BonoMensual alias = new BonoMensual();

                string sentencia = string.Format("delete BonoMensual bm where bm.BonoAnual.Id = {0} ", entity.Id);

                // An empty list leaves the NOT IN filter off, so every monthly row of this bonus
                // is deleted; Ids 4 and 7 give not in(4,7).
                if (entity.Detalle.Count > 0)
                {
                    sentencia += string.Format("and bm.Id not in({0}) ", string.Join(",", entity.Detalle.Select(P => P.Id).ToArray()));
                }

                try
                {
                    // ExecuteUpdate acts on the database directly, and any failure is rethrown as
                    // a VelleLioException with a fixed message.
                    _sf.GetCurrentSession().CreateQuery(sentencia).ExecuteUpdate();
                }
                catch
                {
                    throw new VelleLioException("Error al Eliminar Detalle Del Bono Anual, ya tiene una relación");
                }

                // The months kept in the collection are trimmed the same way at the detail level.
                foreach (BonoMensual bm in entity.Detalle)
                {
                    if (bm.Detalle != null)
                    {
                        BonoMensualDetalle alias2 = new BonoMensualDetalle();

                        sentencia = string.Format("delete BonoMensualDetalle bmd where bmd.BonoMensual.Id = {0} ", bm.Id);

                        if (bm.Detalle.Count > 0)
                        {
                            sentencia += string.Format("and bmd.Id not in({0}) ", string.Join(",", bm.Detalle.Select(P => P.Id).ToArray()));
                        }

                        try
                        {
                            _sf.GetCurrentSession().CreateQuery(sentencia).ExecuteUpdate();
                        }
                        catch (Exception ex)
                        {
                            string mensaje = ex.Message;
                            throw new VelleLioException("Error al Eliminar Detalle de Bonos Mensuales, ya tiene una relación");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first BonoAnual whose Clave equals the year for that company and branch, or
        /// null when none matches.
        /// </summary>
        public BonoAnual ObtenerBonoAnual(int idEmpresa, int idSucursal, int anio)
        {
            BonoAnual bonoAnual = null;

            IList bonosAnuales = (IList)FindObjectsByQuery(string.Format("FROM BonoAnual as ba where ba.Empresa.Id = {0} and ba.Sucursal.Id = {1} and ba.Clave = {2} ", idEmpresa, idSucursal, anio));

            if (bonosAnuales.Count > 0)
            {
                bonoAnual = (BonoAnual)bonosAnuales[0];
            }
            return bonoAnual;
        }
    }
}
