/*
 * Service for LineaComisionEsquemaParcialDetalle records where each public operation delegates to
 * its SL counterpart, which does the work on the injected DAO, so both entry points behave the
 * same. SaveSL and UpdateSL first check company access through ServiciosEmpresa using the
 * session's idEmpresa and throw VelleLioException when it is denied.
 */
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;
using Spring.Context;
using Spring.Context.Support;
using System;
using System.Collections;
using System.Collections.Generic;
using VelleLio.Base.Data;     //NHibernateHelper
using NHibernate.Criterion;
using NHibernate;
using System.Web;


namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosLineaComisionEsquemaParcialDetalle :ServiciosBarraBotones<LineaComisionEsquemaParcialDetalle,int >, IServiciosLineaComisionEsquemaParcialDetalle
    {
        /// <summary>
        /// Typed DAO behind every SL method; set once in the constructor.
        /// </summary>
        private readonly ILineaComisionEsquemaParcialDetalleDAO _DAO;
        SessionManager sm = new SessionManager();
        public ServiciosLineaComisionEsquemaParcialDetalle(ILineaComisionEsquemaParcialDetalleDAO dao) : base(dao)
        {
            _DAO = dao;			
        }
        	 //SE USA ESTE SERVICIO CUANDO SE NECESITA PROCESAR MANEJAR INFORMACION ADICIONAL A LA PROPIA DE ESTA ENTIDAD

public LineaComisionEsquemaParcialDetalle Save(LineaComisionEsquemaParcialDetalle entity)
{
    // Delegating means the access check and the Clave lookup run whichever entry point is called.
    return SaveSL(entity);
}
/// ALTA ESPECIFICA DESDE SILVERLIGHT
public LineaComisionEsquemaParcialDetalle SaveSL(LineaComisionEsquemaParcialDetalle entity)
{
    IApplicationContext ctx = ContextRegistry.GetContext();
    IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
    // Needs an idEmpresa entry in the HTTP session; a refused check throws before any lookup or
    // write.
    bool res = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()),0,false);
    if (res == false)
        throw new VelleLioException(Mensajes.ERROR0001);


// The inherited ExisteEntidadPorClave is given the field name Clave and the entity's value before
// the save; UpdateSL does not make this call.
string[] campos  = new string[]{"Clave"};
ExisteEntidadPorClave(campos, new Object[]{entity.Clave});
    return _DAO.Save(entity);
}

public LineaComisionEsquemaParcialDetalle FindById (int id)
{
    return FindByIdSL(id);
}
/// CONSULTA ESPECIFICA DESDE SILVERLIGHT
public LineaComisionEsquemaParcialDetalle FindByIdSL(int id)
{
    return _DAO.FindById(id);
}

public IList<LineaComisionEsquemaParcialDetalle> FindAll() 
{
    return FindAllSL();
}
/// CONSULTA ESPECIFICA DESDE SILVERLIGHT
public IList<LineaComisionEsquemaParcialDetalle> FindAllSL()
{
    return _DAO.FindAll();
}

public LineaComisionEsquemaParcialDetalle Update(LineaComisionEsquemaParcialDetalle entity)
{
    return UpdateSL(entity);
}
/// EDITAR ESPECIFICA DESDE SILVERLIGHT
public LineaComisionEsquemaParcialDetalle UpdateSL(LineaComisionEsquemaParcialDetalle entity)
{
    IApplicationContext ctx = ContextRegistry.GetContext();
    IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
    // Update repeats the access gate but not the Clave lookup done on save.
    bool res = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()),0,false);
    if (res == false)
        throw new VelleLioException(Mensajes.ERROR0001);

            return _DAO.Update(entity);
}
public void Delete(LineaComisionEsquemaParcialDetalle entity)
{
    DeleteSL(entity);
}
/// ELIMINAR ESPECIFICO DESDE SILVERLIGHT
public void DeleteSL(LineaComisionEsquemaParcialDetalle entity)
{
    // Removal through MakeTransient is not preceded by an access check.
    _DAO.MakeTransient(entity);
}
    }
}
