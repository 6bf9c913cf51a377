/*
 * Looks up and maintains TokenMedicamento records. Plain CRUD calls go straight to
 * ITokenMedicamentoDAO. ObtenerToken uses an HQL query to find the active token that matches a
 * company, branch, receipt type, grouping, client and token text.
 */
namespace SuperADMINISTRADOR.Web.Models
{
    using System.Web;
    using System.Collections;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using System.Data.SqlClient;

    using NHibernate;
    using NHibernate.Criterion;

    using VelleLio.Infraestructure.Core.DataInterfaces;
    using VelleLio.Base.Data;
    using VelleLio.Base.View;

    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.BusinessInterfaces;
    using SuperADMINISTRADOR.Core.DataInterfaces;

    using Spring.Context;
    using Spring.Context.Support;
    using Spring.Objects.Factory;

    public class ServiciosTokenMedicamento : ServiciosBarraBotones<TokenMedicamento, int>, IServiciosTokenMedicamento
    {
        private readonly ITokenMedicamentoDAO _DAO;

        public ServiciosTokenMedicamento(ITokenMedicamentoDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        #region ITokenMedicamentoDAO Members

        public TokenMedicamento Save(TokenMedicamento entity)
        {
            return _DAO.Save(entity);
        }

        public TokenMedicamento ObtenerToken(int idEmp, int idSuc, int idTipoComprobante, int idAgrupador, int idCliente, string token)
        {
            // The five integer ids are formatted directly into the HQL text, while the token
            // string is bound as the named parameter :token. For example, idEmp 1 and idSuc 2
            // produce "t.IdEmpresa = 1 and t.IdSucursal = 2". Only rows with Activo = 1 qualify.
            // The DAO result is cast to TokenMedicamento, so a null result stays null.
            return (TokenMedicamento) _DAO.FindObjectByQuery(string.Format("select t from TokenMedicamento t where t.Activo = 1 and t.IdEmpresa = {0} and t.IdSucursal = {1} and t.IdTipoComprobante = {2} and t.IdAgrupador = {3} and t.IdCliente = {4} and t.Token = :token", idEmp, idSuc, idTipoComprobante, idAgrupador, idCliente), new string[] { "token" }, new object[] { token });
        }
        public TokenMedicamento FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<TokenMedicamento> FindAll()
        {
            return _DAO.FindAll();
        }

        public TokenMedicamento Update(TokenMedicamento entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(TokenMedicamento entity)
        {
            // Removal goes through the DAO's MakeTransient.
            _DAO.MakeTransient(entity);
        }

        #endregion
    }
}
