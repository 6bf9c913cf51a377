/*
 * Service layer for TiempoRecordatorio entities that forwards Save, FindById, FindAll and Update
 * to the injected DAO unchanged, with no access check or validation. Delete maps to the DAO's
 * MakeTransient. The same DAO instance goes to the ServiciosBarraBotones base constructor and is
 * kept in _DAO for these typed calls.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Collections.Generic;
using System.Web;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTiempoRecordatorio : ServiciosBarraBotones<SuperADMINISTRADOR.Core.TiempoRecordatorio, int>, IServiciosTiempoRecordatorio
    {

        private readonly ITiempoRecordatorioDAO _DAO;

        public ServiciosTiempoRecordatorio(ITiempoRecordatorioDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public TiempoRecordatorio Save(TiempoRecordatorio entity)
        {
            return _DAO.Save(entity);
        }

        public TiempoRecordatorio FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<TiempoRecordatorio> FindAll()
        {
            return _DAO.FindAll();
        }

        public TiempoRecordatorio Update(TiempoRecordatorio entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(TiempoRecordatorio entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
