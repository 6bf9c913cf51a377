using Spring.Context;
using Spring.Context.Support;
 
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Collections;
using System.Collections.Generic;
using System;

namespace SuperADMINISTRADOR.Web.Models
{
    // Clase ServiciosGrupoTipo que implementa la interfaz IServiciosGrupoTipo, hereda de ServiciosBarraBotones
    public class ServiciosGrupoTipo : ServiciosBarraBotones<GrupoTipo, int>, IServiciosGrupoTipo
    {
        // Variable DAO de tipo IGrupoTipoDAO que se utiliza para acceder a los datos
        private readonly IGrupoTipoDAO _DAO;

        // Constructor que recibe una instancia de IGrupoTipoDAO y la asigna a _DAO
        public ServiciosGrupoTipo(IGrupoTipoDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        // Método para guardar un tipo de grupo
        public GrupoTipo Save(GrupoTipo entity)
        {
            // Routing through SaveSL keeps the access check and the unique-key check on every
            // save.
            return SaveSL(entity);
        }

        // Método para guardar un tipo de grupo in servicelayer (SaveSL)
        public GrupoTipo SaveSL(GrupoTipo entity)
        {
            // Se obtiene el contexto de la aplicación
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            
            // Se obtiene la instancia de ServiciosEmpresa
            IServiciosEmpresa serEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            
            // Se valida si el usuario al cual se le asigna la informacion tiene acceso a la empresa seleccionada
            bool acceso = serEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            // Access is checked before the key lookup, so a user without access gets ERROR0001
            // rather than a duplicate-key error.
            if (!acceso) { throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0, ""); }
            // Enforces that Clave is unique among group types: ExisteEntidadPorClave is called
            // with the field name "Clave" and this entity's value, and the save continues to the
            // DAO only if that call returns without throwing.
            string[] claves = { "Clave" }; this.ExisteEntidadPorClave(claves, new object[] { entity.Clave });
            return _DAO.Save(entity);
        }

        // Método para buscar un tipo de grupo por ID
        public GrupoTipo FindById(int id)
        {
            return FindByIdSL(id);
        }

        // Método para buscar un tipo de grupo por ID in servicelayer (FindByIdSL)
        public GrupoTipo FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        // Método para buscar todos los tipos de grupo
        public IList<GrupoTipo> FindAll()
        {
            return FindAllSL();
        }

        // Método para buscar todos los tipos de grupo in servicelayer (FindAllSL)
        public IList<GrupoTipo> FindAllSL()
        {
            return _DAO.FindAll();
        }

        // Método para actualizar un tipo de grupo
        public GrupoTipo Update(GrupoTipo entity)
        {
            // Delegates to UpdateSL so the access check runs on every update.
            return UpdateSL(entity);
        }

        // Método para actualizar un tipo de grupo in servicelayer (UpdateSL)
        public GrupoTipo UpdateSL(GrupoTipo entity)
        {
            // Se obtiene el contexto de la aplicación
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            
            // Se obtiene la instancia de ServiciosEmpresa
            IServiciosEmpresa serEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            
            // Se valida si el usuario al cual se le asigna la informacion tiene acceso a la empresa seleccionada
            bool acceso = serEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!acceso) { throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0, ""); }
            // Update checks access but does not repeat the Clave uniqueness check done on save, so
            // changing Clave here is not checked against existing keys.
            return _DAO.Update(entity);
        }

        // Método para eliminar un tipo de grupo
        public void Delete(GrupoTipo entity)
        {
            DeleteSL(entity);
        }

        // Método para eliminar un tipo de grupo in servicelayer (DeleteSL)
        public void DeleteSL(GrupoTipo entity)
        {
            // Deletion has neither the access check nor any key check.
            _DAO.MakeTransient(entity);
        }
    }
}
