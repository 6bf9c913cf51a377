/*
 * Reads and maintains ProyectoGasto records through the generic NHibernate base. It finds a record
 * by project and phase, and fetches the record with the highest Id. It deletes detail rows the
 * in-memory entity no longer holds and totals detail cost per phase and account. Ids are formatted
 * straight into HQL. When nothing is found, the methods fall back to the argument object, a new
 * empty ProyectoGasto, or zero.
 */
using System;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using System.Linq;
using NHibernate;

namespace SuperADMINISTRADOR.Data
{
    public class ProyectoGastoDAO : GenericNHibernateDAO<ProyectoGasto, int>, IProyectoGastoDAO
    {
        public ProyectoGastoDAO(string sf)
            : base(sf) { }

        /// <summary>
        ///  Metodo para obtener un Proyecto Gasto
        /// </summary>
        /// <param name="_ent"></param>
        /// <returns></returns>
        public ProyectoGasto BuscarProyectoGasto(ProyectoGasto _ent)
        {
            var proyectogasto = new ProyectoGasto();
            // Matches on _ent.Proyecto.Id and _ent.Fase.Id, so both must be set. When no record
            // matches, the argument itself is returned unchanged rather than the new object
            // created above.
            string sql = string.Format("SELECT pg from ProyectoGasto as pg where pg.Proyecto.Id = {0} and pg.Fase.Id = {1}", _ent.Proyecto.Id,_ent.Fase.Id);
            var result = FindObjectsByQuery(sql, 1);
            if (result.Count > 0)
                _ent = (ProyectoGasto)result[0];
            return _ent;
        }

        public ProyectoGasto BuscarUltimoProyectoGasto()
        {
            var ultimoproyectogasto = new ProyectoGasto();
            // Treats the highest Id as the latest record; with no rows, a new empty ProyectoGasto
            // is returned.
            string sql = string.Format("SELECT pg from ProyectoGasto pg order by pg.Id desc ");
            var result = FindObjectsByQuery(sql, 1);
            if (result.Count > 0)
                ultimoproyectogasto = (ProyectoGasto)result[0];
                
            return ultimoproyectogasto;
        }


        public void EliminarDetalles(ProyectoGasto entity)
        {
            try
            {
                var det = new ProyectoGastoDetalle();

               // Bulk-deletes stored details of this ProyectoGasto whose ids are absent from
               // entity.Detalle; any failure is rethrown as a VelleLioException with a fixed
               // message and the original exception is lost.
               IQuery query = _sf.GetCurrentSession().CreateQuery(string.Format(
                "delete ProyectoGastoDetalle pgd where pgd.ProyectoGasto.Id = {0} and pgd.Id not in({1})", entity.Id,
                string.Join(",",entity.Detalle.Select(P => P.Id).ToArray())));
                query.ExecuteUpdate();


            }
            catch
            {
                throw new VelleLio.Base.Excepciones.VelleLioException("Error al Eliminar Actividad, ya tiene una relación");
            }
        }

        public decimal ObtenerRealPorCuenta(int idFase,int idCuenta)
        {
            decimal real = 0;
            var det = new ProyectoGastoDetalle();
            // Sums Costo over details in the phase whose budget line belongs to the account. A sum
            // over no rows comes back null and leaves real at 0.
            string sql = string.Format("SELECT sum(pgd.Costo) from ProyectoGastoDetalle pgd where pgd.ProyectoGasto.Fase.Id = {0} and pgd.PresupuestoDetalle.CuentaProyecto.Id = {1}",idFase,idCuenta);
            // Passes empty parameter arrays because both ids are already formatted into the HQL.
            object result = FindObjectByQuery(sql, new string[] {  } , new object[] { });
        
            if (result != null)
                real = Convert.ToDecimal(result);
            return real;
        }
    }
}
