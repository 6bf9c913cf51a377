/*
 * Provides the service operations for UnidadMedida records. Save delegates to SaveSL, which fills
 * defaults for empty fields and clears a SAT reference whose Id is 0. SaveSL then runs the
 * inherited key check before saving through the DAO. ObtenerClaveSAT reads a unit's SAT key with
 * raw SQL through the "ServiciosBaseDatos" object from the Spring context, and throws when the
 * unit or its key is missing. ObternerUnidadMedida loads or creates a unit and overwrites its
 * editable fields. ObtenerUnidadMedidaDTO reads only the name and abbreviation through an HQL
 * projection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using Spring.Context.Support;
using Spring.Context;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Data;
using VelleLio.Base.Data;
using System.Data.SqlClient;
using VelleLio.Base.View;


namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosUnidadMedida : ServiciosBarraBotones<UnidadMedida, int>, IServiciosUnidadMedida
    {
        IUnidadMedidaDAO _DAO;

        VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();


        public ServiciosUnidadMedida(IUnidadMedidaDAO dao) : base(dao)
    {
      _DAO = dao;
    }
        /// <summary>
        /// Regresa como cadena la clave SAT de la unidad de medida.
        /// </summary>
        public string ObtenerClaveSAT(int idUnidadMedida)
        {
            string unidad_ = "";
            string clave_ = "";

            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // The database name is read straight from the ASP.NET session here rather than through
            // sm, so a current HTTP context with a session holding "currentDataBase" is required.
            SqlTransaction tr = NHibernateHelper.Instance.GetCurrentTransaction(System.Web.HttpContext.Current.Session["currentDataBase"].ToString());
            // The left join keeps a unit that has no SAT key, and ISNULL turns its missing key
            // into an empty string.
            DataTable dt = servbd.ObtenerDataTable(tr, string.Format(@"select um.nombre,ISNULL(usat.clave,'') from tblUnidadesMedida um with(NOLOCK) left join tblc_ClaveUnidad usat with(NOLOCK) on usat.id = um.idUnidadMedidaSAT where um.id = {0}", idUnidadMedida));

            if (dt.Rows.Count > 0)
            {
                unidad_ = dt.Rows[0][0].ToString();
                clave_ = dt.Rows[0][1].ToString();
            }

            // A unit that exists but has no SAT key passes this check and fails on the next line,
            // with a message naming the unit.
            if (string.IsNullOrEmpty(unidad_)) throw new Exception("Unidad de Medida no encontrada!");
            if (string.IsNullOrEmpty(clave_)) throw new Exception(string.Format("Unidad de Medida: {0} no tiene una Cave SAT relacionada!", unidad_));

            return clave_;
        }

        public UnidadMedida Save(UnidadMedida entity)
        {
            return SaveSL(entity);
        }

        public UnidadMedida SaveSL(UnidadMedida entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
           
            SqlTransaction tr = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
           
            if (String.IsNullOrEmpty(entity.Abreviacion))
            {
                entity.Abreviacion = "";
            }

            // A Decimales value of 0 is taken as unset and becomes 2, so this path never stores a
            // unit with zero decimals.
            if (entity.Decimales == 0)
            {
                entity.Decimales = 2;
            }

            if (String.IsNullOrEmpty(entity.Observaciones))
            {
                entity.Observaciones = "";
            }

            // A SAT reference whose Id is 0 is replaced by null, so the unit is saved without any
            // SAT reference.
            if (entity.UnidadMedidaSAT != null)
            {
                if (entity.UnidadMedidaSAT.Id == 0) entity.UnidadMedidaSAT = null;
            }

            string[] claves = new string[1] { "Clave" };
            ExisteEntidadPorClave(claves, entity.Clave);
      return ((IUnidadMedidaDAO)_DAO).Save(entity);
    }

    public UnidadMedida FindById(int id)
    {
      return ((IUnidadMedidaDAO)_DAO).FindById(id);
    }

    public IList<UnidadMedida> FindAll()
    {
      return ((IUnidadMedidaDAO)_DAO).FindAll();
    }

    public UnidadMedida Update(UnidadMedida entity)
    {
      return ((IUnidadMedidaDAO)_DAO).Update(entity);
    }

        public UnidadMedida UpdateSL(UnidadMedida entity)
        {
            return ((IUnidadMedidaDAO)_DAO).Update(entity);
        }

    public void Delete(UnidadMedida entity)
    {
      ((IUnidadMedidaDAO)_DAO).MakeTransient(entity);
    }

    /// <summary>
    /// With id 0 a fresh unit is built; otherwise the stored unit is loaded. Only Clave, Nombre,
    /// Abreviacion and Decimales are overwritten, and the other fields keep their loaded values.
    /// </summary>
    public UnidadMedida ObternerUnidadMedida(int id, int clave, string nombre, string abreviacion, int numeroDecimales, string comentarios, string fechaBaja)
    {
      IApplicationContext ctx = ContextRegistry.GetContext();
      IServiciosUsuario userservice = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
      // sm.idUsuario must parse as an integer, otherwise int.Parse throws before any unit is
      // built.
      UsuarioDTO us = userservice.FindDTOById(int.Parse(sm.idUsuario));

      UnidadMedida currRootHeaderObj = new UnidadMedida();

      if (!id.Equals(0))
      {
        currRootHeaderObj = this.FindById(id);
      }

      currRootHeaderObj.Clave = clave;
      currRootHeaderObj.Nombre = nombre;
      currRootHeaderObj.Abreviacion = abreviacion;
      currRootHeaderObj.Decimales = numeroDecimales;

      return currRootHeaderObj;
    }

    public UnidadMedidaDTO ObtenerUnidadMedidaDTO(int id)
    {
      UnidadMedidaDTO rootHeaderDTOtmp = new UnidadMedidaDTO();

      // The projection returns an object[] in select order, with Nombre at index 0 and Abreviacion
      // at index 1.
      object[] tempDTO = (object[])this._DAO.FindObjectByQuery(
      @"select Nombre, Abreviacion from UnidadMedida where Id = " + id);

      rootHeaderDTOtmp.Nombre = tempDTO[0].ToString();
      rootHeaderDTOtmp.Abreviacion = tempDTO[1].ToString();

      return rootHeaderDTOtmp;
    }
    
  }
}
