using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.View;
using System.Web;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core.DataInterfaces;
using System.Collections;
using VelleLio.Base.Utils;


namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Nombre de la Clase
    /// ServiciosActividadCRMUsuario.cs
    /// 
    /// Descripcion:
    /// 
    /// Clase para la Logica del negocio de la entidad ActividadCRMUsuario.
    /// En esta clase se declaran todos los metodos que se van a utilizar
    /// en la logica del negocio.
    /// 
    /// Fecha de Codificacion:05/12/2012 05:37:43 p.m. 
    /// </summary>
    public class ServiciosActividadCRMUsuario : ServiciosBarraBotones<ActividadCRMUsuario, int>, IServiciosActividadCRMUsuario
    {
        #region Dependencias
            /// <summary>
            /// Data access for activity records; the same DAO also backs the base class.
            /// </summary>
            private readonly IActividadCRMUsuarioDAO _DAO;
        #endregion

        #region Constructores
            /// <summary>
            /// ServiciosActividadCRMUsuario
            /// 
            /// Fecha de Modificacion: 05/12/2012 05:37:43 p.m.
            /// 
            /// </summary>
            public ServiciosActividadCRMUsuario(IActividadCRMUsuarioDAO dao)
                : base(dao)
            {
                _DAO = dao;
            }
        #endregion

            #region Operaciones y Métodos
            /// <summary>
            /// Save
            /// 
            /// Fecha de Modificacion: 05/12/2012 05:37:43 p.m.
            /// 
            /// </summary> 
            public ActividadCRMUsuario Save(ActividadCRMUsuario entity)
            {
                // Unlike the other services, saving an activity does no company access check, so
                // it works without a session company.
                return _DAO.Save(entity);       
            }
            public ActividadCRMUsuario SaveSL(ActividadCRMUsuario entity)
            {
                return _DAO.Save(entity);
            }

            /// <summary>
            /// GuardarActividadPorUsuario
            /// 
            /// Descripcion: Metodo usado para guardar des de otros metodos
            /// 
            /// </summary> 
            public void GuardarActividadPorUsuario(int idEmpresa, int idSucursal, DateTime fechaMov, string observaciones, int idRelacion, int idUsuario, int tipo, string nombreTipoRelacion = "")
            {
                // Builds the record from ids alone; the company, branch, user and relation objects
                // carry only Id and act as references.
                Save(new ActividadCRMUsuario()
                {
                    Empresa = new EmpresaDTO() { Id = idEmpresa },
                    Sucursal = new SucursalDTO() { Id = idSucursal },
                    FechaRegistro = fechaMov,
                    NombreTipoRelacion = nombreTipoRelacion,
                    Observaciones = observaciones,
                    RelacionadoA = idRelacion == 0 ? null : new RelacionLlamada() { Id = idRelacion },
                    Usuario = new UsuarioDTO() { Id = idUsuario },
                    Tipo = tipo
                });
            }

            /// <summary>
            /// FindById
            /// 
            /// Fecha de Modificacion: 05/12/2012 05:37:43 p.m.
            /// 
            /// </summary>       
            public ActividadCRMUsuario FindById(int id)
            {
                return _DAO.FindById(id);
            }
            /// <summary>
            /// FindAll
            /// 
            /// Fecha de Modificacion: 05/12/2012 05:37:43 p.m.
            /// 
            /// </summary>       
            public IList<ActividadCRMUsuario> FindAll()
            {
                return _DAO.FindAll();
            }

            /// <summary>
            /// Update
            /// 
            /// Fecha de Modificacion: 05/12/2012 05:37:43 p.m.
            /// 
            /// </summary>
            public ActividadCRMUsuario Update(ActividadCRMUsuario entity)
            {
                return _DAO.Update(entity);
            }
            public ActividadCRMUsuario UpdateSL(ActividadCRMUsuario entity)
            {
                return _DAO.Update(entity);
            }

            /// <summary>
            /// Delete
            /// 
            /// Fecha de Modificacion: 05/12/2012 05:37:43 p.m.
            /// 
            /// </summary>
            public void Delete(ActividadCRMUsuario entity)
            {
                _DAO.MakeTransient(entity);
            }

            /// <summary>
            /// Runs the given HQL and turns each result row into a dynamic "Actividad" object; the
            /// query text is executed as passed.
            /// </summary>
            public IList<object> ObtenerActividadesReporte(string hql)
            {
                // The DAO result is cast to ArrayList; any other list type throws
                // InvalidCastException here.
                ArrayList arrList = (ArrayList)_DAO.FindObjectsByQuery(hql, 1);
                // The query must select exactly these eleven values in this order, because each
                // column is named by its position; for example the seventh selected value becomes
                // FechaRegistro.
                string[] cols = new string[11] { "EmpresaClave", "EmpresaNombre", "SucursalClave", "SucursalNombre", "UsuarioClave", "UsuarioNombre", "FechaRegistro", "Observaciones", "RelacionadoANombre", "Tipo", "NombreTipoRelacion" };
                IList<object> objActividades = Tools.GetDynamicObjects(arrList, cols, "Actividad");
                return objActividades;
            }
    #endregion
    }
}
