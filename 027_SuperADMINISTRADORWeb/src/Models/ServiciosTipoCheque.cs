/*
 * Provides create, read, update and delete for cheque types through the DAO. Save and SaveSL both
 * pass Clave to the inherited ExisteEntidadPorClave check before inserting. Update, UpdateSL and
 * Delete go straight to the DAO.
 */
#region

using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

#endregion

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoCheque : ServiciosBarraBotones<TipoCheque, int>,
                                                 IServiciosTipoCheque
    {
        /// <summary>
        /// The same DAO is also handed to the base class, which provides ExisteEntidadPorClave.
        /// </summary>
        private ITipoChequeDAO _DAO;
        public ServiciosTipoCheque(ITipoChequeDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }
        public TipoCheque Save(TipoCheque entity)
        {

            var namesToCompare = new[] {
                "Clave"
            };
            var valuesToCompare = new object[] {
                entity.Clave
            };
            // Clave is the only field passed to the check; the DAO save runs only after the check
            // returns.
            ExisteEntidadPorClave(namesToCompare, valuesToCompare);
            return _DAO.Save(entity);
        }

        /// <summary>
        /// This has the same body as Save, so any change to the key check must be made in both
        /// methods.
        /// </summary>
        public TipoCheque SaveSL(TipoCheque entity)
        {
            var namesToCompare = new[] {
                "Clave"
            };
            var valuesToCompare = new object[] {
                entity.Clave
            };
            ExisteEntidadPorClave(namesToCompare, valuesToCompare);
            return _DAO.Save(entity);
        }
        public TipoCheque FindById(int id)
        {
            return _DAO.FindById(id);
        }
        public IList<TipoCheque> FindAll()
        {
            return _DAO.FindAll();
        }
        /// <summary>
        /// Updates skip the Clave check, so a changed Clave is written without it.
        /// </summary>
        public TipoCheque Update(TipoCheque entity)
        {
            return _DAO.Update(entity);
        }
        public TipoCheque UpdateSL(TipoCheque entity)
        {
            return _DAO.Update(entity);
        }
        /// <summary>
        /// Deletion goes through MakeTransient with no other checks.
        /// </summary>
        public void Delete(TipoCheque entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
