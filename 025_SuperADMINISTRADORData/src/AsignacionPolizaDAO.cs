/*
 * Reads AsignacionPoliza records by year and month Clave: one method fetches the assignment for a
 * given year and month, the other gives the next month to assign in a year.
 */
using System.Collections.Generic;
using System.Linq;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class AsignacionPolizaDAO : GenericNHibernateDAO<AsignacionPoliza, int>, IAsignacionPolizaDAO
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sf">Session Factory</param>
        public AsignacionPolizaDAO(string sf) : base(sf) { }

        /// <summary>
        /// Returns the last of the sorted matches, or a new AsignacionPoliza when none match, so a
        /// missing assignment is not signalled by null.
        /// </summary>
        public AsignacionPoliza ObtenerPolizaAsignada(int anio, int mes)
        {
            AsignacionPoliza poliza = new AsignacionPoliza();
            IList<AsignacionPoliza> ListPolizas = new List<AsignacionPoliza>();
            List<AsignacionPoliza> Lista = base.FindObjectsByQuery("from AsignacionPoliza ap where ap.Anio = " + anio + " and ap.Clave = " + mes).Cast<AsignacionPoliza>().ToList();

            ListPolizas = Lista.OrderBy(p => p.Clave).ToList();
            if(ListPolizas.Count > 0)
            {
                return ListPolizas[ListPolizas.Count - 1];
            }

            return poliza;
        }

        public int ObtenerUltimoMesPoliza(int anio)
        {
            int tipoPoliza = 0;
            // A year with no month yet gives MAX null: month 0, so the first to assign is 1.
            List<int> Clave = base.FindObjectsByQuery("select MAX(Clave.Id) from AsignacionPoliza ap where ap.Anio = " + anio).Cast<int?>().Select(m => m ?? 0).ToList();

            // The next month is the stored maximum plus one, e.g. 11 gives 12 and 12 gives 13; a
            // maximum above 12 returns 0.
            if(Clave[0] <= 12)
            {
                tipoPoliza = Clave[0];
                tipoPoliza++;
            }
            return tipoPoliza;
        }
    }
}
