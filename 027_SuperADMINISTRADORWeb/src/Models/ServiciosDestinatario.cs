/*
 * Application service for Destinatario records that forwards every operation to the injected
 * IDestinatarioDAO. It also finds a single record by its Clave value.
 */
using System.Collections.Generic;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core;
using System.Linq;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosDestinatario : ServiciosBarraBotones<Destinatario, int>, IServiciosDestinatario
    {
        public ServiciosDestinatario(IDestinatarioDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        private readonly IDestinatarioDAO _DAO;
        #region IGenericServices Members

        /// <summary>
        /// Identical to Save: both forward to the DAO's Save.
        /// </summary>
        public Destinatario SaveSL(Destinatario entity)
        {
            return _DAO.Save(entity);
        }

        public Destinatario Save(Destinatario entity)
        {
            return _DAO.Save(entity);
        }

        public Destinatario FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<Destinatario> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Identical to Update: both forward to the DAO's Update.
        /// </summary>
        public Destinatario UpdateSL(Destinatario entity)
        {
            return _DAO.Update(entity);
        }

        public Destinatario Update(Destinatario entity)
        {
            return _DAO.Update(entity);
        }



        public void Delete(Destinatario entity)
        {
            // Removal goes through the DAO's MakeTransient rather than a method named Delete.
            _DAO.MakeTransient(entity);
        }

        #endregion

        public Destinatario ObtenerDestinatarioPorClave(int clave)
        {
            // The integer key is concatenated into the query text, so clave 15 gives 'from
            // Destinatario where Clave = 15' and no named parameters are passed.
            Destinatario Destinatario = (Destinatario)_DAO.FindObjectByQuery("from Destinatario where Clave = "+clave+"", new string[0], new object[0]);

            return Destinatario;
        }
    }
}
