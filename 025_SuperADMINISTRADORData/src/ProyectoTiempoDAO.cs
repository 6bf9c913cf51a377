/*
 * Looks up, prunes and totals project time records with HQL built as strings. Lookups return the
 * first row from FindObjectsByQuery, and each lookup has its own fallback when nothing matches.
 * One lookup matches by project, phase and user; another takes a user's newest record. Pruning
 * removes stored detail rows that no longer appear in the entity's Actividades. The total sums
 * detail Importe for a phase and a project account, giving 0 when there are no rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;
using NHibernate;
using VelleLio.Base.Excepciones;

namespace SuperADMINISTRADOR.Data
{
    public class ProyectoTiempoDAO : GenericNHibernateDAO<ProyectoTiempo, int>, IProyectoTiempoDAO
    {
        public ProyectoTiempoDAO(string sf) : base(sf) { }

        public SuperADMINISTRADOR.Core.ProyectoTiempo BuscarProyectoTiempo(SuperADMINISTRADOR.Core.ProyectoTiempo _ent) 
        {
            SuperADMINISTRADOR.Core.ProyectoTiempo entidadTiempo = new SuperADMINISTRADOR.Core.ProyectoTiempo();
            // The caller must supply Proyecto, Fase and Usuario, because their Ids are read
            // directly.
            string buscadorSQL = string.Format("SELECT pt from ProyectoTiempo as pt where pt.Proyecto.Id = {0} and pt.Fase.Id = {1} and pt.Usuario.Id = {2} ", _ent.Proyecto.Id, _ent.Fase.Id, _ent.Usuario.Id);
            IList lista = FindObjectsByQuery(buscadorSQL, 1);
            // When no row matches, the passed-in entity is returned unchanged, so callers get back
            // either the stored record or their own object.
            if (lista.Count > 0)
            {
                _ent = (SuperADMINISTRADOR.Core.ProyectoTiempo)lista[0];
            }
            return _ent;
        }

        public SuperADMINISTRADOR.Core.ProyectoTiempo BuscarUltimoProyectoTiempo(int idUsuario)
        {
            SuperADMINISTRADOR.Core.ProyectoTiempo entidadTiempo = new SuperADMINISTRADOR.Core.ProyectoTiempo();
            // Sorting by Id descending makes the first row the most recently inserted record for
            // that user.
            string buscadorSQL = string.Format("SELECT pt from ProyectoTiempo pt where pt.Usuario.Id = {0} order by pt.Id desc ", idUsuario);
            IList lista = FindObjectsByQuery(buscadorSQL, 1);
            if (lista.Count > 0)
            {
                // With no rows, a new empty ProyectoTiempo is returned instead of null.
                entidadTiempo = (SuperADMINISTRADOR.Core.ProyectoTiempo)lista[0];
            }
            return entidadTiempo;
        }


        public void EliminarDetalles(SuperADMINISTRADOR.Core.ProyectoTiempo entity) 
        {
            try
            {
                // The activity Ids are joined into the NOT IN list; for example, Ids 4 and 7 give
                // "not in(4,7)". Stored details of this entity that are outside that list are
                // deleted.
                _sf.GetCurrentSession().CreateQuery(string.Format("delete ProyectoTiempoDetalle p where p.ProyectoTiempo.Id = {0} and p.Id not in({1})", entity.Id, string.Join(",", entity.Actividades.Select(P => P.Id).ToArray()))).ExecuteUpdate();
            }
            catch
            {
                // Any failure is replaced by this fixed message, so the original exception is not
                // passed to the caller.
                throw new VelleLioException("Error al Eliminar Actividad, ya tiene una relación");
            }
        }

        public decimal ObtenerRealPorCuenta(int idFase, int idCuenta)
        {
            decimal monto = 0;
            SuperADMINISTRADOR.Core.ProyectoTiempoDetalle proyectoTiempoDetalle = new SuperADMINISTRADOR.Core.ProyectoTiempoDetalle();
            string buscadorSQL = string.Format("SELECT sum(ptd.Importe) from ProyectoTiempoDetalle ptd where ptd.ProyectoTiempo.Fase.Id = {0} and ptd.PresupuestoDetalle.CuentaProyecto.Id = {1}", idFase, idCuenta);
            object montoObject = FindObjectByQuery(buscadorSQL);

            // SQL SUM over no rows yields null, so an unmatched phase and account pair returns 0.
            if (montoObject != null)
            {
                monto = Convert.ToDecimal(montoObject);
            }

            return monto;
        }
    }
}
