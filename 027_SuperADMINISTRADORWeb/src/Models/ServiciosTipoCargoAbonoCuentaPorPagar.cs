using System.Collections.Generic;
using System.Web;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Capa de servicios del catálogo Tipo cargo abono cuenta por pagar.
    /// </summary>
    public class ServiciosTipoCargoAbonoCuentaPorPagar : ServiciosBarraBotones<TipoCargoAbonoCuentaPorPagar, int>, IServiciosTipoCargoAbonoCuentaPorPagar
    {
        /// <summary>
        /// Objeto para el acceso a datos de la entidad TipoCargoAbonoCuentaPorPagar.
        /// </summary>
        ITipoCargoAbonoCuentaPorPagarDAO _DAO;
        

        /// <summary>
        /// Iniciación del objeto de la interfaz ITipoCargoAbonoCuentaPorPagarDAO.
        /// </summary>
        /// <param name="dao">Objecto DAO de la entidad TipoCargoAbonoCuentaPorPagar.</param>
        public ServiciosTipoCargoAbonoCuentaPorPagar(ITipoCargoAbonoCuentaPorPagarDAO dao) : base(dao)
            {
                _DAO = dao;
            }
        /// <summary>
        /// Guardar TipoCargoAbonoCuentaPorPagar.
        /// </summary>
        /// <param name="entity">Objeto de la entidad TipoCargoAbonoCuentaPorPagar.</param>
        /// <returns>Regresa la entidad guardada.</returns>
        public TipoCargoAbonoCuentaPorPagar Save(TipoCargoAbonoCuentaPorPagar entity)
        {
            ExisteEntidadPorClave(new string[] { "Clave" }, entity.Clave);
            return _DAO.Save(entity);
        }
        /// <summary>
        /// Encontrar TipoCargoAbonoCuentaPorPagar por id
        /// </summary>
        /// <param name="id">Identificador único numérico de la entidad TipoCargoAbonoCuentaPorPagar.</param>
        public TipoCargoAbonoCuentaPorPagar FindById(int id)
        {
            return _DAO.FindById(id);
        }
        /// <summary>
        /// Encontrar todos los TipoCargoAbonoCuentaPorPagar.
        /// </summary>
        public IList<TipoCargoAbonoCuentaPorPagar> FindAll()
        {
            return _DAO.FindAll();
        }
        /// <summary>
        /// Actualizar TipoCargoAbonoCuentaPorPagar.
        /// </summary>
        /// <param name="entity">Objeto de la entidad TipoCargoAbonoCuentaPorPagar.</param>
        public TipoCargoAbonoCuentaPorPagar Update(TipoCargoAbonoCuentaPorPagar entity)
        {
            return _DAO.Update(entity);
        }
        /// <summary>
        /// Eliminar TipoCargoAbonoCuentaPorPagar.
        /// </summary>
        /// <param name="entity">Objeto de la entidad TipoCargoAbonoCuentaPorPagar.</param>
        public void Delete(TipoCargoAbonoCuentaPorPagar entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
