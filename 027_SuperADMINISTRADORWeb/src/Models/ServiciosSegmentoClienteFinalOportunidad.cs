/*
 * This thin service sits over ISegmentoClienteFinalOportunidadDAO. Each method, the SL variants
 * included, forwards its argument to the matching DAO call and returns the DAO's result unchanged,
 * with no validation or access check in between.
 */
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosSegmentoClienteFinalOportunidad : ServiciosBarraBotones<SegmentoClienteFinalOportunidad, int>, IServiciosSegmentoClienteFinalOportunidad
    {
        /// <summary>
        /// This same instance is passed to the ServiciosBarraBotones base constructor, so the base
        /// class and these methods share one DAO.
        /// </summary>
        private readonly ISegmentoClienteFinalOportunidadDAO _DAO;

        public ServiciosSegmentoClienteFinalOportunidad(ISegmentoClienteFinalOportunidadDAO dao) : base(dao) { _DAO = dao; }

        public SegmentoClienteFinalOportunidad Save(SegmentoClienteFinalOportunidad entity)
        {
            return _DAO.Save(entity);
        }


        /// <summary>
        /// This is identical to Save; both write through _DAO.Save.
        /// </summary>
        public SegmentoClienteFinalOportunidad SaveSL(SegmentoClienteFinalOportunidad entity)
        {
            return _DAO.Save(entity);
        }

        public SegmentoClienteFinalOportunidad FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<SegmentoClienteFinalOportunidad> FindAll()
        {
            return _DAO.FindAll();
        }

        public SegmentoClienteFinalOportunidad Update(SegmentoClienteFinalOportunidad entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// This is identical to Update; both go through _DAO.Update.
        /// </summary>
        public SegmentoClienteFinalOportunidad UpdateSL(SegmentoClienteFinalOportunidad entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Delete maps to MakeTransient on the DAO.
        /// </summary>
        public void Delete(SegmentoClienteFinalOportunidad entity)
        {
            _DAO.MakeTransient(entity);
        }

    }
}
