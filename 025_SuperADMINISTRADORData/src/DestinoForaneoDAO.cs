/*
 * Reads and prunes DestinoForaneo records through the generic NHibernate base.
 * BuscarDestinoForaneo returns the first record matching a company and branch id. When no record
 * matches, it returns a new unsaved object that carries those ids. EliminarDetalles deletes stored
 * detail rows whose ids the in-memory entity no longer lists.
 */
using System.Linq;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Data
{
    public class DestinoForaneoDAO : GenericNHibernateDAO<DestinoForaneo, int>, IDestinoForaneoDAO
    {
        public DestinoForaneoDAO(string sf)
            : base(sf) { }

        public DestinoForaneo BuscarDestinoForaneo(int idEmpresa,int idSucursal)
        {
            // The fallback result is pre-filled with the requested ids, so callers get a populated
            // object even when no record matches.
            DestinoForaneo destinoForaneo = new DestinoForaneo();
            destinoForaneo.Empresa = new EmpresaDTO() { Id = idEmpresa };
            destinoForaneo.Clave = new SucursalDTO() { Id = idSucursal };
            string sql = "FROM DestinoForaneo df WHERE df.Empresa.Id = " + idEmpresa.ToString() + " and df.Clave = " + idSucursal.ToString();
            var result = FindObjectsByQuery(sql, 1);
            if (result!=null && result.Count > 0)
                destinoForaneo = (DestinoForaneo)result[0];
            return destinoForaneo;
        }

        public void EliminarDetalles(DestinoForaneo entity)
        {
            try
            {
                var det = new DestinoForaneoDetalle();

                // Builds an HQL bulk delete that keeps only the detail ids still in
                // entity.Detalle; any failure is rethrown as a VelleLioException with a fixed
                // message, and the original exception is dropped.
                NHibernate.IQuery query = _sf.GetCurrentSession().CreateQuery(string.Format(
                "delete DestinoForaneoDetalle dfd where dfd.IdDestino.Id = {0} and dfd.Id not in({1})", entity.Id,
                string.Join(",", entity.Detalle.Select(P => P.Id).ToArray())));
                query.ExecuteUpdate();


            }
            catch
            {
                throw new VelleLio.Base.Excepciones.VelleLioException("Error al Eliminar el Destino, ya tiene una relación");
            }
        }

    }
}
