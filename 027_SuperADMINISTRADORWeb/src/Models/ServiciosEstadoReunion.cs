namespace SuperADMINISTRADOR.Web.Models
{
    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.BusinessInterfaces;
    using SuperADMINISTRADOR.Core.DataInterfaces;
    using System.Collections;
    using System.Collections.Generic;
    using VelleLio.Infraestructure.Core.BusinessInterfaces;

    /// <summary>
    /// Service for meeting states; the SL methods give the same results as their plain
    /// counterparts, and no access check is made.
    /// </summary>
    public class ServiciosEstadoReunion : ServiciosBarraBotones<Core.EstadoReunion, int>, IServiciosEstadoReunion
    {
        private readonly IEstadoReunionDAO _DAO;

        public ServiciosEstadoReunion(IEstadoReunionDAO dao)
            : base(dao)
        {
            _DAO = dao;

        }


        #region Metodos





        public Core.EstadoReunion Save(EstadoReunion entity)
        {
            // Guarda y retorna el objeto generado con el ID
            return _DAO.Save(entity);
        }

        public Core.EstadoReunion SaveSL(EstadoReunion entity)
        {
            // Guarda y retorna el objeto generado con el ID
            return _DAO.Save(entity);
        }

        public Core.EstadoReunion FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<Core.EstadoReunion> FindAll()
        {
            return _DAO.FindAll();
        }

        public Core.EstadoReunion Update(EstadoReunion entity)
        {
            //Guarda y retorna el objeto generado con el ID

            return _DAO.Update(entity);
        }

        public Core.EstadoReunion UpdateSL(EstadoReunion entity)
        {
            //Guarda y retorna el objeto generado con el ID

            return _DAO.Update(entity);
        }

        public void Delete(EstadoReunion entity)
        {
            _DAO.MakeTransient(entity);
        }



        #endregion
    }
}
