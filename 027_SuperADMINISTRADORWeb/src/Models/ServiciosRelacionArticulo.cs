/*
 * Manages RelacionArticulo records through an IRelacionArticuloDAO that is shared with the
 * ServiciosBarraBotones base. Save, Update, FindById, FindAll and Delete forward straight to the
 * DAO. The SL variants first stamp audit data from the session user and link each detail line back
 * to its parent. A lookup by company, branch and global article code runs an HQL query.
 */
using System;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosRelacionArticulo : ServiciosBarraBotones<RelacionArticulo, Int32>, IServiciosRelacionArticulo
    {
        private readonly IRelacionArticuloDAO _DAO;
        SessionManager sm = new SessionManager();

        public ServiciosRelacionArticulo(IRelacionArticuloDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        #region IServiciosCatalogo Members

        public RelacionArticulo Save(RelacionArticulo entity)
        {
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Creates FechasyComentarios if missing and records today's date, with no time part, as
        /// Alta before saving. Detalle must not be null, or the loop throws.
        /// </summary>
        public RelacionArticulo SaveSL(RelacionArticulo entity)
        {
            if (entity.FechasyComentarios == null)
                entity.FechasyComentarios = new InformacionGenerica();

            entity.FechasyComentarios.Alta = DateTime.Today;
            foreach (var item in entity.Detalle)
            {
                // Sets the back-reference so each detail line is saved as belonging to this
                // parent.
                item.RelacionArticulo = entity;
            }

            // int.Parse throws if the session's idUsuario is null or not numeric, so Save is never
            // reached in that case.
            entity.FechasyComentarios.CodigoPersona = new UsuarioDTO() { Id= int.Parse(sm.idUsuario) };
            return _DAO.Save(entity);
        }


        public RelacionArticulo FindById(int id)
        {
            return _DAO.FindById(id);
        }




        public IList<RelacionArticulo> FindAll()
        {
            return _DAO.FindAll();
        }

        public RelacionArticulo Update(RelacionArticulo entity)
        {
            return _DAO.Update(entity);
        }




        public RelacionArticulo UpdateSL(RelacionArticulo entity)
        {
            if (entity.FechasyComentarios == null)
                entity.FechasyComentarios = new InformacionGenerica();

            // Same stamping as SaveSL, except the date goes into Cambio and Alta keeps its stored
            // value.
            entity.FechasyComentarios.Cambio = DateTime.Today;
            entity.FechasyComentarios.CodigoPersona = new UsuarioDTO() { Id = int.Parse(sm.idUsuario) };
            foreach (var item in entity.Detalle)
            {
                item.RelacionArticulo = entity;
            }

            return _DAO.Update(entity);
        }

        public void Delete(RelacionArticulo entity)
        {
            _DAO.MakeTransient(entity);
        }
        #endregion

        public RelacionArticulo ObtenerRelacionArticuloPorArticulo(int idEmpresa, int idSucursal, string claveArticulo)
        {
            // Company and branch ids are formatted into the query text as integers. The article
            // code is bound as the named parameter claveArticulo.
            string hql = string.Format("from RelacionArticulo where Empresa.Id = {0} and Sucursal.Id = {1} and ArticuloGlobal.Clave = :claveArticulo", idEmpresa, idSucursal);
            return (RelacionArticulo)_DAO.FindObjectByQuery(hql, new string[] { "claveArticulo" }, new object[] { claveArticulo });
        }
        
    }
}
