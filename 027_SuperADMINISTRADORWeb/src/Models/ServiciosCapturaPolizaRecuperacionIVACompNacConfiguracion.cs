/*
 * Persists CapturaPolizaRecuperacionIVACompNacConfiguracion entities and can rewrite a company's
 * stored invoice numbers so they contain digits only. Save, Update, FindById, FindAll and Delete
 * each forward to their SL counterpart, so there is one real path for each operation. SaveSL and
 * UpdateSL first check company access using the session's idEmpresa. They then persist the entity,
 * and when the result has UsarSoloFolio set they call CambiarSerieFolioFactura for that entity's
 * company. CambiarSerieFolioFactura reads the capture detail rows, strips every non-digit from
 * each invoice value, and runs all the resulting updates as one SQL batch.
 */
#region Using Directives

using VelleLio.Base.Excepciones;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Data;
using System.Data.SqlClient;

#endregion Using Directives

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosCapturaPolizaRecuperacionIVACompNacConfiguracion : ServiciosBarraBotones<CapturaPolizaRecuperacionIVACompNacConfiguracion, int>, IServiciosCapturaPolizaRecuperacionIVACompNacConfiguracion
    {
        private readonly ICapturaPolizaRecuperacionIVACompNacConfiguracionDAO _DAO;
        /// <summary>
        /// SessionManager supplies currentDataBase. CambiarSerieFolioFactura uses it to pick which
        /// database's current NHibernate transaction the query and the update batch run in.
        /// </summary>
        SessionManager sm = new SessionManager();

        public ServiciosCapturaPolizaRecuperacionIVACompNacConfiguracion(ICapturaPolizaRecuperacionIVACompNacConfiguracionDAO dao)
            : base(dao)
		{
			_DAO = dao;
		}

        public void CambiarSerieFolioFactura(int idEmpresa)
        {
            var ctx = Spring.Context.Support.ContextRegistry.GetContext();
            var ServiciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // The read and the later batch both use this transaction, so they run against the same
            // database connection and unit of work.
            SqlTransaction transaction = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // This pattern matches any single character that is not a decimal digit, so Replace
            // with "" keeps only the digits.
            var regex = new Regex(@"[^\d]");

            // The query selects detail rows with a non-null, non-empty factura, limited to the
            // given company, in descending id order. Column 0 is the row id and column 1 is the
            // invoice text.
            var table = ServiciosBaseDatos.ObtenerDataTable(transaction, "select cpd.id,cpd.factura from tblCapturasPolizaDetalle cpd inner join tblCapturasPoliza cp on cp.id = cpd.idCapturaPoliza where cpd.factura is not null and cpd.factura<>'' and cp.idEmpresa = " + idEmpresa.ToString() + " order by cpd.id desc");
            var sql = new StringBuilder();
            foreach (DataRow renglon in table.Rows)
            {
                // "begin transaction" is written once, before the first row is processed. If the
                // table has rows but every row is skipped, the batch still runs as an empty
                // begin/commit.
                if (sql.Length == 0) sql.Append("begin transaction\r\n");

                try
                {
                    var idRenglon = Convert.ToInt64(renglon[0]);
                    var factura = renglon[1].ToString();

                    // Example: "A-00123" becomes "00123", then 123, then "123", so leading zeros
                    // are dropped. A value with no digits becomes "" and makes Convert.ToInt64
                    // throw. So does a value of more than 19 digits, through overflow. Either way
                    // the row is skipped by the catch.
                    factura = Convert.ToInt64(regex.Replace(factura, "")).ToString();

                    // Each surviving row adds one UPDATE statement ending in a semicolon and a
                    // CRLF.
                    sql.Append(string.Format("update tblCapturasPolizaDetalle set factura = '{0}' where id = {1};\r\n", factura, idRenglon));
                }
                catch { }
            }
            // The batch executes only when at least one row was read. It is closed with commit and
            // run as a single ExecuteNonQuery call.
            if (sql.Length > 0)
            {
                sql.Append("commit ");
                ServiciosBaseDatos.ExecuteNonQuery(sql.ToString(), transaction);
            }
        }

        public CapturaPolizaRecuperacionIVACompNacConfiguracion Save(CapturaPolizaRecuperacionIVACompNacConfiguracion entity)
        {
            return SaveSL(entity);
        }

        public CapturaPolizaRecuperacionIVACompNacConfiguracion SaveSL(CapturaPolizaRecuperacionIVACompNacConfiguracion entity)
        {
            var ctx = Spring.Context.Support.ContextRegistry.GetContext();
            var serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool validaAcceso = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!validaAcceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            var result = _DAO.Save(entity);
            
            // The normalization runs after every save or update that leaves UsarSoloFolio true,
            // not only when the flag changes. It covers all of that company's detail rows.
            if (result.UsarSoloFolio)
            {
                CambiarSerieFolioFactura(result.Empresa.Id);
            }

            return result;
        }

        public CapturaPolizaRecuperacionIVACompNacConfiguracion FindById(int id)
        {
            return FindByIdSL(id);
        }

        public CapturaPolizaRecuperacionIVACompNacConfiguracion FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }


        public IList<CapturaPolizaRecuperacionIVACompNacConfiguracion> FindAll()
        {
            return FindAllSL();
        }

        public IList<CapturaPolizaRecuperacionIVACompNacConfiguracion> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public CapturaPolizaRecuperacionIVACompNacConfiguracion Update(CapturaPolizaRecuperacionIVACompNacConfiguracion entity)
        {
            return UpdateSL(entity);
        }

        public CapturaPolizaRecuperacionIVACompNacConfiguracion UpdateSL(CapturaPolizaRecuperacionIVACompNacConfiguracion entity)
        {
            var ctx = Spring.Context.Support.ContextRegistry.GetContext();
            var serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool validaAcceso = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!validaAcceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            var result = _DAO.Update(entity);

            if (result.UsarSoloFolio)
            {
                CambiarSerieFolioFactura(result.Empresa.Id);
            }

            return result;
        }

        public void Delete(CapturaPolizaRecuperacionIVACompNacConfiguracion entity)
        {
            DeleteSL(entity);
        }

        /// <summary>
        /// Removes the entity through MakeTransient with no access check and no invoice
        /// normalization.
        /// </summary>
        public void DeleteSL(CapturaPolizaRecuperacionIVACompNacConfiguracion entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
