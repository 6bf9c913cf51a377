/*
 * Exposes access-shortcut records to the web layer by sending each operation to one
 * IAccesoDirectoDAO, which is also handed to the ServiciosBarraBotones base. Reads, saves, updates
 * and deletes go straight to the DAO, except FindById, which filters the full list in memory.
 */
using System.Linq;

namespace SuperADMINISTRADOR.Web.Models
{
    #region ServiciosAccesoDirecto

    public class ServiciosAccesoDirecto : ServiciosBarraBotones<SuperADMINISTRADOR.Core.AccesoDirecto, int>, SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosAccesoDirecto
    {
        /// <summary>
        /// Kept with the specific DAO interface type so the per-user query can be reached. It is
        /// the same object that is passed to the base.
        /// </summary>
        private SuperADMINISTRADOR.Core.DataInterfaces.IAccesoDirectoDAO _DAO;

        public ServiciosAccesoDirecto(SuperADMINISTRADOR.Core.DataInterfaces.IAccesoDirectoDAO dao)
            : base(dao)
        { this._DAO = dao; }

        #region IServiciosAccesoDirecto Members

        public System.Collections.Generic.IList<SuperADMINISTRADOR.Core.AccesoDirecto> ObtenerAccesosDirectos(string baseDatosNombre, int idUsuario)
        {
            return _DAO.ObtenerAccesosDirectos(baseDatosNombre, idUsuario);
        }

        public SuperADMINISTRADOR.Core.AccesoDirecto Save(SuperADMINISTRADOR.Core.AccesoDirecto entity)
        {
            return this._DAO.Save(entity);
        }

        public SuperADMINISTRADOR.Core.AccesoDirecto FindById(int id)
        {
            var lista = this.FindAll();
            // Loads every record through FindAll and takes the first one whose Id equals id. When
            // nothing matches, indexing [0] on the empty list throws ArgumentOutOfRangeException
            // instead of returning null.
            var record = lista.Where(f => f.Id.Equals(id)).ToList()[0];
            return record;
        }

        public System.Collections.Generic.IList<SuperADMINISTRADOR.Core.AccesoDirecto> FindAll()
        {
            return this._DAO.FindAll();
        }

        public SuperADMINISTRADOR.Core.AccesoDirecto Update(SuperADMINISTRADOR.Core.AccesoDirecto entity)
        {
            return this._DAO.Update(entity);
        }

        public void Delete(SuperADMINISTRADOR.Core.AccesoDirecto entity)
        {
            // Deletion is done by the DAO's MakeTransient.
            this._DAO.MakeTransient(entity);
        }

        #endregion

    }
    #endregion
}
