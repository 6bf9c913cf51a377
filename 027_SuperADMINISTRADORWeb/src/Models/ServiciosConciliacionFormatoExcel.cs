using System.Collections;
using System.Collections.Generic;
using VelleLio.Base;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Web;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using NHibernate.Criterion;
namespace SuperADMINISTRADOR.Web.Models
{
    #region ConciliacionFormatoExcel
    /// <summary>
    /// Contiene los métodos para el acceso a datos de <see cref="ConciliacionFormatoExcel"/>.
    /// </summary>
    public class ServiciosConciliacionFormatoExcel : ServiciosBarraBotones<ConciliacionFormatoExcel, int>, IServiciosConciliacionFormatoExcel
    {
        #region Atributos
        /// <summary>
        /// Unlike the other services, this field is not readonly, so it can be reassigned after
        /// construction.
        /// </summary>
        private IConciliacionFormatoExcelDAO _DAO;
        #endregion

        #region Construtores

        /// <summary>
        /// The same DAO also goes to the base class.
        /// </summary>
        public ServiciosConciliacionFormatoExcel(IConciliacionFormatoExcelDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        #endregion
        #region Métodos Add, Update, Remove, Find

        /// <summary>
        /// Guarda un registro en la base de datos.
        /// </summary>
        /// <param name="entity">Objeto con la informacion a guardar</param>
        public ConciliacionFormatoExcel Save(ConciliacionFormatoExcel entity)
        {
            // No company access check and no Clave check, so any caller can insert directly.
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Guarda un registro en la base de datos.
        /// </summary>
        /// <param name="entity">Objeto con la informacion a guardar</param>
        public ConciliacionFormatoExcel SaveSL(ConciliacionFormatoExcel entity)
        {
            // Identical to Save. Both names exist so callers of either interface member get the
            // same insert.
            return _DAO.Save(entity);
        }

        /// <summary>
        ///  Busca una registro por identificador.
        /// </summary>
        /// <param name="id">número identificador</param>
        public ConciliacionFormatoExcel FindById(int id)
        {

            // No company filter is applied, so the id alone selects the row.
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Obtiene todos los registros.
        /// </summary>
        public IList<ConciliacionFormatoExcel> FindAll()
        {
            // Returns every format the DAO yields.
            return _DAO.FindAll();
        }

        /// <summary>
        /// Actualiza un registro.
        /// </summary>
        public ConciliacionFormatoExcel Update(ConciliacionFormatoExcel entity)
        {
            // Writes straight through, with no access check.
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Actualiza un registro.
        /// </summary>
        public ConciliacionFormatoExcel UpdateSL(ConciliacionFormatoExcel entity)
        {
            // Same behaviour as Update under the second interface name.
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Elimina un registro.
        /// </summary>
        /// <param name="entity">Objeto a eliminar</param>
        public void Delete(ConciliacionFormatoExcel entity)
        {

            // Removal is handed straight to the DAO with no check first.
            _DAO.MakeTransient(entity);
        }


        #endregion
    }
    #endregion
}
