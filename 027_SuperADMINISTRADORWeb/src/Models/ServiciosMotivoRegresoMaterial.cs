/*
 * Wraps MotivoRegresoMaterial persistence around an injected DAO. The only rule it adds is a Clave
 * lookup before Save. SaveSL, Update, UpdateSL and the finders call the DAO directly. The
 * constructor also passes the DAO to the ServiciosBarraBotones base, so both share one instance.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.CFD;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosMotivoRegresoMaterial : ServiciosBarraBotones<MotivoRegresoMaterial,int>, IServiciosMotivoRegresoMaterial,IGenericServices<MotivoRegresoMaterial,int>
    {
        private IMotivoRegresoMaterialDAO _DAO;

         public ServiciosMotivoRegresoMaterial(IMotivoRegresoMaterialDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        public MotivoRegresoMaterial Save(MotivoRegresoMaterial entity)
        {
            String[] propiedades = { "Clave" };
            // Runs the inherited key lookup on Clave before inserting. Its result is ignored, so
            // the insert goes ahead unless the call throws.
            ExisteEntidadPorClave(propiedades, new object[] { entity.Clave });
            return _DAO.Save(entity);
        }

        public MotivoRegresoMaterial SaveSL(MotivoRegresoMaterial entity)
        {
            // Goes to the DAO without the Clave lookup that Save performs.
            return _DAO.Save(entity);
        }

        public MotivoRegresoMaterial FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<MotivoRegresoMaterial> FindAll()
        {
            return _DAO.FindAll();
        }

        public MotivoRegresoMaterial Update(MotivoRegresoMaterial entity)
        {
            return _DAO.Update(entity);
        }

        public MotivoRegresoMaterial UpdateSL(MotivoRegresoMaterial entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(MotivoRegresoMaterial entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
