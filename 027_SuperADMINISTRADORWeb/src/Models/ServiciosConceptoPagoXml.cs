/*
 * Service for ConceptoPagoXml records that forwards save, find, update and delete to the DAO, with
 * SaveSL and UpdateSL doing exactly what Save and Update do. It adds one query that returns just a
 * concept's Nombre as a string.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;
using System.Data.SqlClient;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosConceptoPagoXml : ServiciosBarraBotones<ConceptoPagoXml, int>, IServiciosConceptoPagoXml
    {
        #region SINGLETON  PATTERN
        private readonly IConceptoPagoXmlDAO _DAO;
        public ServiciosConceptoPagoXml(IConceptoPagoXmlDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }
        #endregion
        #region Metodos Personalizados


        #endregion

        #region Metodos Genericos

        public string ObtenerNombreConcepto(int id)
        {
            // The id is joined into the query text by concatenation, so the parameter name and
            // value arrays passed along are both empty.
            object o = _DAO.FindObjectByQuery("select Nombre from ConceptoPagoXml where Id = " + id, new string[] { }, new object[] { });
            // A null result from the DAO makes ToString throw NullReferenceException instead of
            // returning null.
            return o.ToString() ;
        }

        public SuperADMINISTRADOR.Core.ConceptoPagoXml Save(SuperADMINISTRADOR.Core.ConceptoPagoXml entity)
        {
            return _DAO.Save(entity);
        }
        /// <summary>
        /// Same as Save: both call the DAO's Save directly, with no access or key check.
        /// </summary>
        public SuperADMINISTRADOR.Core.ConceptoPagoXml SaveSL(SuperADMINISTRADOR.Core.ConceptoPagoXml entity)
        {
            return _DAO.Save(entity);
        }

        public SuperADMINISTRADOR.Core.ConceptoPagoXml FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<SuperADMINISTRADOR.Core.ConceptoPagoXml> FindAll()
        {
            return _DAO.FindAll();
        }

        public SuperADMINISTRADOR.Core.ConceptoPagoXml Update(SuperADMINISTRADOR.Core.ConceptoPagoXml entity)
        {
            return _DAO.Update(entity);
        }
        public SuperADMINISTRADOR.Core.ConceptoPagoXml UpdateSL(SuperADMINISTRADOR.Core.ConceptoPagoXml entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(SuperADMINISTRADOR.Core.ConceptoPagoXml entity)
        {
            // Deletion goes through the DAO's MakeTransient and returns nothing.
            _DAO.MakeTransient(entity);
        }
        #endregion

    }
}
