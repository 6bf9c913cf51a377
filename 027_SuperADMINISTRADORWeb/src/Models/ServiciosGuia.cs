/*
 * Service layer for Guia entities. The CRUD members pass straight to the injected IGuiaDAO. The
 * lookup members build HQL text filtered by folio, empresa and sucursal and run it through the
 * DAO's query methods. Folio numbering and the existence check use the same empresa/sucursal
 * filter, and the report method turns raw query rows into named dynamic objects.
 */
using System;
using VelleLio.Base.View;
using SuperADMINISTRADOR.Core;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.ServiceModel;
using System.Collections;
using Asp = System.Web;
using System.Configuration.Install;
using VelleLio.Base.Utils;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosGuia : ServiciosBarraBotones<Guia, int>, IServiciosGuia
    {
        /// <summary>
        /// Same DAO instance that is handed to the base class, kept with its specific type so the
        /// HQL query helpers can be called.
        /// </summary>
        private readonly IGuiaDAO _DAO;

        /// <summary>
        /// Constructor de Guia
        /// </summary>
        /// <param name="dao">DAO a utilizar</param>
        public ServiciosGuia(IGuiaDAO dao)
            : base(dao)
        {
            this._DAO = dao;
        }
        public Guia Save(Guia entity)
        {
            return this._DAO.Save(entity);
        }
        public Guia FindById(int id)
        {
            return this._DAO.FindById(id);
        }
        public IList<Guia> FindAll()
        {
            return this._DAO.FindAll();
        }
        public Guia Update(Guia entity)
        {
            return this._DAO.Update(entity);
        }
        public void Delete(Guia entity)
        {
            // Deletion goes through the DAO's MakeTransient.
            this._DAO.MakeTransient(entity);
        }

        public Guia BuscarGuiaPorFolio(long folio, int idEmpresa, int idSucursal)
        {
            // The cast yields null when no guia matches the folio within that empresa and
            // sucursal.
            string hql = string.Format("from Guia where Folio = {0} and Empresa.Id = {1} and Sucursal.Id = {2}", folio, idEmpresa, idSucursal);
            return (Guia)this._DAO.FindObjectByQuery(hql, new string[0], new object[0]);
        }

        public Int32 ObtenerFolioGuia(int idEmpresa, int idSucursal)
        {
            // max(Folio+1) gives the next folio in one step: with folios 1 to 7 stored for the
            // pair, it returns 8.
            string hql = string.Format("select max(Folio+1) from Guia where Empresa.Id = {0} and Sucursal.Id = {1}", idEmpresa, idSucursal);
            object folio = this._DAO.FindObjectByQuery(hql, new string[0], new object[0]);
            // An empresa/sucursal pair with no guias yet gives a null max, so numbering starts at
            // 1.
            return folio == null ? 1 : (Int32)folio;
        }

        public bool ExisteGuiaPorFolio(long folio, int idEmpresa, int idSucursal)
        {
            string hql = string.Format("select Id from Guia where Folio = {0} and Empresa.Id = {1} and Sucursal.Id = {2}", folio, idEmpresa, idSucursal);
            object Id = this._DAO.FindObjectByQuery(hql, new string[0], new object[0]);
            if (Id == null)
                return false;
            return true;
        }

        public bool ExisteVentaEnGuia(long id, out int folio)
        {
            folio = 0;
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosGuia servicios = ctx.GetObject("ServiciosGuia") as IServiciosGuia;
            // Finds the folio of any guia whose detail references the given sale detail id.
            string hql = "select s.Folio from Guia s left join s.Detalle det where det.VentaDetalle.Id = " + id;
            object obj = this._DAO.FindObjectsByQuery(hql, 1);
            if (obj == null)
                return false;
            if (((ArrayList)obj).Count == 0)
                return false;
            // Only the first folio found is passed out; when several guias hold the same sale
            // detail, the rest are ignored.
            folio = (int)((ArrayList)obj)[0];
            return true;
        }

        #region Reportes
        public IList<object> ObtenerSalidasPorPaqueteria(string hql)
        {
            ArrayList resultados = (ArrayList)_DAO.FindObjectsByQuery(hql, 1);
            // Column names for the report rows. Keep this order in step with the select list of
            // the HQL that callers pass in, since these names are handed to
            // Tools.GetDynamicObjects together with the raw rows.
            string[] cols = new string[] { "EmpresaClave", "SucursalClave", "EmpresaNombre", "SucursalNombre", "Folio", "Fecha", "PaqueteriaClave", "PaqueteriaNombre", "NumeroGuia", "Calle", "Ciudad", "Estado", "NumeroInterior", "NumeroEsterior", "SerieFactura", "FolioFactura", "Emision", "ClienteClave", "ClienteNombre","TotalFactura" };
            return Tools.GetDynamicObjects(resultados, cols, "SalidaPaqueteria");
        }
        #endregion
    }
}
