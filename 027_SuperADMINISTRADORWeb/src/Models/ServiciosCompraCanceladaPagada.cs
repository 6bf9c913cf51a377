/*
 * Wraps a DAO for CompraCanceladaPagada records in the button-bar service base, and passes saves,
 * lookups, updates and deletes straight to that DAO. Registar builds a new record from one
 * purchase document. It reads the document's company, branch, document type, series, folio, dates
 * and totals, then reads an extra-charge invoice. It fills the rest from its arguments and the
 * clock, and stores the record through Save. Both queries run in the current transaction of the
 * database named by the session manager field.
 */
using System;
using System.Collections.Generic;

using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using System.Data;

using VelleLio.Base.Data;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Clase que implementa los metodos para CompraCanceladaPagada
    /// </summary>
    public class ServiciosCompraCanceladaPagada : ServiciosBarraBotones<CompraCanceladaPagada, int>, IServiciosCompraCanceladaPagada
    {
        #region Miembros de IServiciosCompraCanceladaPagada

        private readonly ICompraCanceladaPagadaDAO _DAO;
        /// <summary>
        /// Supplies currentDataBase, which picks the transaction that both queries in Registar run
        /// under.
        /// </summary>
        private VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();        

        /// <summary>
        /// Constructor de Servicios
        /// </summary>
        /// <param name="dao">Referencia interface DAO CompraCanceladaPagadaDAO</param>
        public ServiciosCompraCanceladaPagada(ICompraCanceladaPagadaDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Guardar
        /// </summary>
        /// <param name="entity">Entidad a guardar</param>
        public CompraCanceladaPagada Save(CompraCanceladaPagada entity)
        {           
            return _DAO.Save(entity);
        }

        public CompraCanceladaPagada FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public void Registar(long idCompra, decimal importePagado, string folioFactura, DateTime fechaCancelacion)
        {
            // The database service is looked up by name in the Spring context on each call rather
            // than held in a field.
            IApplicationContext ctx = ContextRegistry.GetContext();            
            IServiciosBaseDatos objServiciosBasedatos = (ctx.GetObject("ServiciosBaseDatos")) as IServiciosBaseDatos;
            
            CompraCanceladaPagada obj = new CompraCanceladaPagada();
            string sqlCompra = @"select 
                        emp.id, 
                        suc.id, 
                        tdc.id, 
                        isnull(c.serie,''),
                        c.folio,
                        c.fechaEmision, 
                        c.fechaCancelacion,
                        isnull(c.totalSubtotalSinFormula,0),
                        isnull(c.totalIvaTrasladadoSinFormula,0),
                        isnull(c.totalSinFormula,0),
                        c.idProveedor
                         from tblDocumentosComprasEmitidos c with(nolock) 
                        inner join tblEmpresas emp with(nolock) on emp.id = c.idEmpresa
                        inner join tblSucursales suc with(nolock) on suc.id = c.idSucursal
                        inner join tblDocumentosCompras tdc with(nolock) on tdc.id = c.idDocumentoCompra
                        where c.id=" + idCompra;
            // Rows[0] assumes the id matched a row; with no match the indexer throws and nothing
            // is saved. The inner joins also return no row when the document's company, branch or
            // document type is missing.
            DataTable dt = objServiciosBasedatos.ObtenerDataTable(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), sqlCompra);
            DataRow dr = dt.Rows[0];
            // Direct casts need the column types to match exactly; folio must come back as a
            // bigint for the long cast. A NULL folio, emission date or supplier makes its cast
            // throw. Series and totals are wrapped in isnull, so they fall back to an empty string
            // and 0.
            obj.IdEmpresa = (int)dr[0];
            obj.IdSucursal = (int)dr[1];
            obj.IdTipoComprobante = (int)dr[2];
            obj.Serie = dr[3].ToString();
            obj.Folio = (long)dr[4];
            obj.FechaEmision = (DateTime)dr[5];
            // The cancellation date comes from the caller, not from the document's own column.
            obj.FechaCancelacion = fechaCancelacion;
            obj.Subtotal = (decimal)dr[7];
            obj.Iva = (decimal)dr[8];
            obj.Total = (decimal)dr[9];
            obj.IdProveedor = (int)dr[10];
            obj.FechaMovimiento = DateTime.Now;
            obj.FolioFactura = folioFactura;
            obj.ImportePagado = importePagado;
            // Takes the factura of one extra-charge row for this purchase, or an empty string when
            // there is none. With several rows and no order by, which one is returned is left to
            // the database.
            obj.FolioOtroCargo = objServiciosBasedatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select isnull((select top 1 factura from tblCargosExtrasCompras where idCompra = " + idCompra + "),'')").ToString();
            // Goes through this class's Save, so the record is written by the same DAO call as any
            // other save.
            Save(obj);
        }

        public IList<CompraCanceladaPagada> FindAll()
        {
            return _DAO.FindAll();
        }

        public CompraCanceladaPagada Update(CompraCanceladaPagada entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(CompraCanceladaPagada entity)
        {
            _DAO.MakeTransient(entity);
        }
        #endregion
    }
}
