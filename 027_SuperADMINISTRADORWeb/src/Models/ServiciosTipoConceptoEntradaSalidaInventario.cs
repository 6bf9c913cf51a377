/*
 * Manages TipoConceptoEntradaSalidaInventario records through one DAO, which is also given to the
 * ServiciosBarraBotones base. Save runs the base key check on Clave before saving, while FindById,
 * FindAll, Update and Delete pass straight to the DAO; Delete goes through MakeTransient.
 */
using System;
using System.Collections.Generic;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoConceptoEntradaSalidaInventario : ServiciosBarraBotones<TipoConceptoEntradaSalidaInventario, int>, IServiciosTipoConceptoEntradaSalidaInventario
    {
        private ITipoConceptoEntradaSalidaInventarioDAO _DAO;

        public ServiciosTipoConceptoEntradaSalidaInventario(ITipoConceptoEntradaSalidaInventarioDAO dao) : base(dao)
        {
            _DAO = dao;
        }
        public TipoConceptoEntradaSalidaInventario Save(TipoConceptoEntradaSalidaInventario entity)
        {
            // Any exception from this check propagates, so a rejected key is never saved.
            ExisteEntidadPorClave(new string[] { "Clave" }, new Object[] { entity.Clave });

            return _DAO.Save(entity);
        }


        public TipoConceptoEntradaSalidaInventario FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<TipoConceptoEntradaSalidaInventario> FindAll()
        {
            return _DAO.FindAll();
        }

        public TipoConceptoEntradaSalidaInventario Update(TipoConceptoEntradaSalidaInventario entity)
        {
            // Update skips the key check, so a changed Clave is not checked here.
            return _DAO.Update(entity);
        }

        public void Delete(TipoConceptoEntradaSalidaInventario entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
