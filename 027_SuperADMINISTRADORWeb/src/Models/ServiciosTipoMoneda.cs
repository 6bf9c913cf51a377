using System.Collections.Generic;
using VelleLio.Base;
using VelleLio.Infraestructure;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.View;


namespace SuperADMINISTRADOR.Web.Models
{
    #region TipoMoneda

    ///<summary>
    /// Proporciona servicios para la tabla TipoMoneda.
    ///</summary>
    public class ServiciosTipoMoneda : ServiciosBarraBotones<TipoMoneda, int>, IServiciosTipoMoneda
    {
        private ITipoMonedaDAO _DAO;

        /// <summary>
        /// Initializes a new instance of the ServiciosTipoMoneda class.
        /// </summary>
        public ServiciosTipoMoneda(ITipoMonedaDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }
        
        #region Métodos Save - Update - Delete
        /// <summary>
        /// Guarda nuevo registro.
        /// </summary>
        public TipoMoneda Save(TipoMoneda entity)
        {                
                var campos = new string[]{"Clave"};
                ExisteEntidadPorClave(campos, new object[]{entity.Clave});
                    return _DAO.Save(entity);
        }

        
        /// <summary>
        /// Busca un registro por Id.
        /// <returns>TipoMoneda</returns>
        public TipoMoneda FindById(int id)
        {
                return _DAO.FindById(id);
        }
            

        /// <summary>
        /// Obtiene todos los registros.
        /// </summary>
        public IList<TipoMoneda> FindAll()
        {
                return _DAO.FindAll();
           
        }
          
        /// <summary>
        /// Actualiza los datos de un registro existente.
        /// </summary>
        public TipoMoneda Update(TipoMoneda entity)
        {
                return _DAO.Update(entity);
        }
            
        
        /// <summary>
        /// Elimina un registro.
        /// </summary>
        public void Delete(TipoMoneda entity)
        {
                _DAO.MakeTransient(entity);
        }
        #endregion //Métodos Save-Update-Delete
    }

    #endregion  TipoMoneda
}
