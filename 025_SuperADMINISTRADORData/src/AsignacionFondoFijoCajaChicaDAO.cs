/*
 * Queries AsignacionFondoFijoCajaChica records by TipoCajaChica, year and month Clave, and manages
 * their detail rows. ObtenerFondoFijoAsignado fetches the assignment for one type, year and month;
 * ObtenerUltimoMesFondoFijoCaja gives the next month for a year across all types; EliminarDetalles
 * deletes stored details missing from the entity's current detail collection, so it has to run
 * after that collection is updated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Excepciones;

namespace SuperADMINISTRADOR.Data
{
    public class AsignacionFondoFijoCajaChicaDAO : GenericNHibernateDAO<AsignacionFondoFijoCajaChica,int>, IAsignacionFondoFijoCajaChicaDAO
    {

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sf">Session Factory</param>
        public AsignacionFondoFijoCajaChicaDAO(string sf) : base(sf) { }

        /// <summary>
        /// Returns the last of the sorted matches, or a new AsignacionFondoFijoCajaChica when none
        /// match, so a missing assignment is never signalled by null.
        /// </summary>
        public AsignacionFondoFijoCajaChica ObtenerFondoFijoAsignado(int tipo, int anio, int mes)
        {
            AsignacionFondoFijoCajaChica poliza = new AsignacionFondoFijoCajaChica();
            IList<AsignacionFondoFijoCajaChica> ListPolizas = new List<AsignacionFondoFijoCajaChica>();
            List<AsignacionFondoFijoCajaChica> Lista = base.FindObjectsByQuery("from AsignacionFondoFijoCajaChica ap where ap.TipoCajaChica.Id = " + tipo + " and ap.Anio = " + anio + " and ap.Clave = " + mes).Cast<AsignacionFondoFijoCajaChica>().ToList();

            ListPolizas = Lista.OrderBy(p => p.Clave).ToList();
            if (ListPolizas.Count > 0)
            {
                return ListPolizas[ListPolizas.Count - 1];
            }

            return poliza;
        }

        public int ObtenerUltimoMesFondoFijoCaja(int anio)
        {
            int tipoPoliza = 0;
            // A year with no fund has no maximum (null): its first month is 1.
            List<int> Clave = base.FindObjectsByQuery("select MAX(Clave.Id) from AsignacionFondoFijoCajaChica ap where ap.Anio = " + anio).Cast<int?>().Select(m => m ?? 0).ToList();

            // The next month is the stored maximum plus one, e.g. 4 gives 5 and 12 gives 13; a
            // maximum above 12 returns 0.
            if (Clave[0] <= 12)
            {
                tipoPoliza = Clave[0];
                tipoPoliza++;
            }
            return tipoPoliza;
        }

        public void EliminarDetalles(AsignacionFondoFijoCajaChica entity)
        {
            AsignacionFondoFijoCajaChicaDetalle det = new AsignacionFondoFijoCajaChicaDetalle();
            String query = string.Format("delete AsignacionFondoFijoCajaChicaDetalle d where d.AsignacionFondoFijoCajaChica.Id = {0} ", entity.Id);
            // With a null or empty collection, no exclusion is added, and every stored detail of
            // the entity is deleted.
            if (entity.AsignacionFondoFijoCajaChicaDetalles != null)
            {
                if (entity.AsignacionFondoFijoCajaChicaDetalles.Count > 0)
                {
                    // For kept details with Ids 3 and 7 this appends "and d.Id not in (3,7) "; the
                    // trailing space of the base query keeps the clauses apart.
                    query += string.Format("and d.Id not in ({0}) ", string.Join(",", entity.AsignacionFondoFijoCajaChicaDetalles.Select(f => f.Id).ToArray()));
                }
            }
            try
            {
                this._sf.GetCurrentSession().CreateQuery(query).ExecuteUpdate();
            }
            catch
            {
                // Any failure, such as a detail still referenced elsewhere, becomes a
                // VelleLioException with a user-facing message, without the original exception.
                throw new VelleLioException("No se puede eliminar el detalle ya que tiene relación con otro módulo.");
            }
        }
    }
}
