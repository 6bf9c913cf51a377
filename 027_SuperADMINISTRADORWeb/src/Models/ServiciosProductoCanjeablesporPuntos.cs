/*
 * Manages products that can be redeemed for points, stored per company, branch and article. The
 * CRUD overrides delegate to SL methods, and Save and Update first check the session company's
 * access through ServiciosEmpresa. BuscarArticuloCanjeablePorClave finds a redeemable product by
 * article clave with a direct query and fills in its article details from the article service. It
 * returns null when no product matches.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using Ionic.Zip;
using VelleLio.Base.Data;
using Spring.Objects.Factory;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core;
using VelleLio.Base.View;
using HtmlAgilityPack;
using VelleLio.CFD;
using System.Net.Mail;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using log4net;
using SuperADMINISTRADOR.Validation;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosProductoCanjeablesporPuntos : ServiciosBarraBotones<ProductoCanjeablesporPuntos, int>, IServiciosProductoCanjeablesporPuntos
    {

        private readonly IProductoCanjeablesporPuntosDAO _DAO;

        private SessionManager sm = new SessionManager();

        public ServiciosProductoCanjeablesporPuntos(IProductoCanjeablesporPuntosDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }



        public override ProductoCanjeablesporPuntos Save(ProductoCanjeablesporPuntos entity)
        {
            return SaveSL(entity);
        }

        public ProductoCanjeablesporPuntos SaveSL(ProductoCanjeablesporPuntos entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // Needs a session "idEmpresa" entry that converts to an integer. A denied company gets
            // ERROR0001 and nothing is saved.
            Boolean acceso = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (acceso == false)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0);
            }

            return _DAO.Save(entity);
        }



        public override ProductoCanjeablesporPuntos FindById(int id)
        {
            return FindByIdSL(id);
        }

        public ProductoCanjeablesporPuntos FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        public override IList<ProductoCanjeablesporPuntos> FindAll()
        {
            return FindAllSL();
        }

        public IList<ProductoCanjeablesporPuntos> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public override ProductoCanjeablesporPuntos Update(ProductoCanjeablesporPuntos entity)
        {
            return UpdateSL(entity);
        }

        public ProductoCanjeablesporPuntos UpdateSL(ProductoCanjeablesporPuntos entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // Applies the same session and access rules as SaveSL before updating.
            Boolean acceso = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (acceso == false)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0);
            }

            return _DAO.Update(entity);
        }

        public override void Delete(ProductoCanjeablesporPuntos entity)
        {
            DeleteSL(entity);
        }

        /// <summary>
        /// Deletes through MakeTransient with no access check.
        /// </summary>
        public void DeleteSL(ProductoCanjeablesporPuntos entity)
        {
            _DAO.MakeTransient(entity);
        }



        /// <summary>
        /// Returns null when no redeemable row exists for that company, branch and clave. Otherwise
        /// it returns a product whose Articulo is filled only if the article lookup succeeds.
        /// </summary>
        public ProductoCanjeablesporPuntos BuscarArticuloCanjeablePorClave(int idEmpresa, int idSucursal, string claveArticulo)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosArticuloServicio serviciosArticulo = (IServiciosArticuloServicio)ctx.GetObject("ServiciosArticuloServicio");

            SqlTransaction tr = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            ProductoCanjeablesporPuntos pr = null;
            // A null clave is treated as empty, and single quotes are doubled for the SQL literal.
            // Top 1 keeps only the first match if several rows share the clave.
            DataTable dtPuntos = serviciosBD.ObtenerDataTable(tr, string.Format(" select top 1 pcp.id,pcp.idEmpresa, pcp.idSucursal, pcp.idArticulo, pcp.valorEnPuntos, pcp.valorEnMoneda, pcp.observaciones from tblProductoCanjeablesporPuntos pcp left join tblArticulos ar on ar.id = pcp.idArticulo" +
                " where pcp.idEmpresa = {0} and pcp.idSucursal = {1} and ar.clave = '{2}' ", idEmpresa, idSucursal, (claveArticulo ?? "").Replace("'", "''")));



            if (dtPuntos.Rows.Count > 0)
            {

                // Only id, valorEnPuntos, valorEnMoneda and observaciones are copied, by column
                // position; the company, branch and article ids are not. Both values must print as
                // whole numbers, because int.Parse rejects text such as "12.50".
                pr = new ProductoCanjeablesporPuntos
                {
                    Id = int.Parse(dtPuntos.Rows[0][0].ToString()),
                    ValorEnPuntos = int.Parse(dtPuntos.Rows[0][4].ToString()),
                    ValorEnMoneda = int.Parse(dtPuntos.Rows[0][5].ToString()),
                    Observaciones = dtPuntos.Rows[0][6].ToString()

                };



                ArticuloServicio art;
                try
                {
                    // The article is looked up again by clave through the article service. Any
                    // exception here is swallowed, so the product is still returned with Articulo
                    // left unset.
                    art = serviciosArticulo.BuscarArticuloPorEmpresaSucursal(claveArticulo, idEmpresa, idSucursal, false, false, "");

                    // Copies a subset of the article's fields into a new ArticuloDTO, including
                    // its id, clave, names, category, line, prices and type.
                    pr.Articulo = new ArticuloDTO
                    {

                        Categoria = art.Categoria,
                        Clave = art.Clave,
                        Id = art.Id,
                        Linea = art.Linea,
                        Nombre = art.Nombre,
                        NombreCorto = art.NombreCorto,
                        PrecioBase = art.PrecioBase,
                        PrecioLista = art.PrecioLista,
                        TipoArticulo = art.TipoArticulo

                    };
                }
                catch
                {

                }
            }


            return pr;
        }





    }
}
