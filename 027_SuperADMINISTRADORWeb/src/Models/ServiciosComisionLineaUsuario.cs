using System;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Infraestructure;
using VelleLio.Base;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.Collections.Generic;
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;
using VelleLio.Base.Utils;
using System.Web;
using VelleLio.CFDI.Core;
using SuperADMINISTRADOR.Retenciones.Services;
namespace SuperADMINISTRADOR.Web.Models
{ 
 /// <summary>
 /// Clase de tipo Service
 /// </summary>
 public class ServiciosComisionLineaUsuario : ServiciosBarraBotones<ComisionLineaUsuario, int>, IServiciosComisionLineaUsuario 
 {
  #region Atributos Privados
  
  /// <summary>
  /// Referencia del DAO asociado a este servicio.
  /// 
  /// Recupera la referencia del DAO asociado a este modelo
  /// de negocio. El DAO asociado se resuelve
  /// en tiempo de ejecución durante la inicialización de IoC.
  /// 
  /// La abstracción de índirección se presenta en la clase
  /// base ServiciosBarraBotones, como tipo específico IGenericDAO
  /// el cual es heredado (habitualmente, referenciado como _DAO)
  /// por cada clase que hereda de ServiciosBarraBotones.
  /// 
  /// Al declarar un tipo propiedad del mismo nombre de un
  /// tipo heredado, se está escondiendo lo heredado (new).
  /// Esto permite un acceso directo a la referencia del DAO
  /// con tipo específico (descendiente de IGenericDAO).
  /// </summary>
  private IComisionLineaUsuarioDAO _DAO;
  /// <summary>
  /// Created once per service instance.
  /// </summary>
  private SessionManager sm = new SessionManager();
  #endregion 
  
  //-------------------------------------------------------------------
  
  #region Constructores
  
  /// <summary>
  /// Constructor.
  /// </summary>
  public ServiciosComisionLineaUsuario(IComisionLineaUsuarioDAO dao) : base (dao) 
  {
    _DAO = dao; 
  }
  
  #endregion
  
  //-------------------------------------------------------------------

  
  #region IGenericServices [EntityName] Members

  /// <summary>
  /// Persiste la entidad en la base de datos.
  /// </summary>
  /// <param name="entity">Entidad a guardar</param>
  /// <returns></returns>
    public ComisionLineaUsuario Save(ComisionLineaUsuario entity)
    {
        // Save delegates to SaveSL so both entry points share the access check.
        return SaveSL(entity);
  } 

  /// <summary>
  /// Persiste la entidad en la base de datos.
  /// </summary>
  /// <param name="entity">Entidad a guardar</param>
  /// <returns></returns>
  public ComisionLineaUsuario SaveSL(ComisionLineaUsuario entity)
  {
      IApplicationContext context = ContextRegistry.GetContext();
      IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");
      bool EmpresaEncontrada;
      // Requires a numeric "idEmpresa" in the current HTTP session; outside a web request
      // HttpContext.Current is null and this throws.
      EmpresaEncontrada = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
      if (!EmpresaEncontrada)
      {
          // Access is denied before any write reaches the DAO.
          throw new VelleLioException(Mensajes.ERROR0001, 0);
      }

      return _DAO.Save(entity);
  }
  /// <summary> 
  /// Recupera una entidad basada en su llave. 
  /// </summary> 
  /// <param name="id">Llave identificador de la entidad.</param> 
  /// <returns></returns> 
  public ComisionLineaUsuario FindById(int id)
  {
      // Delegates so both lookup entry points stay identical.
      return FindByIdSL(id);
  }

  /// <summary>
  /// Recupera una entidad basada en su llave.
  /// </summary>
  /// <param name="id">Llave identificador de la entidad.</param>
  /// <returns></returns>
  public ComisionLineaUsuario FindByIdSL(int id) 
  { 
   return _DAO.FindById(id);
  } 
  
  /// <summary>
  /// Obtiene una lista de todos los registros.
  /// </summary>
 
  
  public IList<ComisionLineaUsuario> FindAll()
  {
      return FindAllSL(); 
  }

  /// <summary>
  /// Obtiene una lista de todos los registros.
  /// </summary>
  /// <returns></returns>
  public IList<ComisionLineaUsuario> FindAllSL()
  {
      return _DAO.FindAll();
  }
  
  /// <summary>
  /// Actualiza la entidad en la base de datos.
  /// </summary>
  /// <param name="entity">Entidad a actualizar</param>
  /// <returns></returns>
  public ComisionLineaUsuario Update(ComisionLineaUsuario entity)
  {
      // Delegates to UpdateSL so the access check applies to both entry points.
      return UpdateSL(entity);
  } 

  /// <summary>
  /// Actualiza la entidad en la base de datos.
  /// </summary>
  /// <param name="entity">Entidad a actualizar</param>
  /// <returns></returns>
  public ComisionLineaUsuario UpdateSL(ComisionLineaUsuario entity)
  {
      IApplicationContext context = ContextRegistry.GetContext();
      IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");
      bool EmpresaEncontrada;
      // Same session and access requirements as SaveSL.
      EmpresaEncontrada = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
      if (!EmpresaEncontrada)
      {
          throw new VelleLioException(Mensajes.ERROR0001, 0);
      }

      return _DAO.Update(entity);
  }

  /// <summary> 
  /// Elimina la entidad de la base de datos. 
  /// </summary> 
  /// <param name="entity">Entidad a eliminar</param> 
  public void Delete(ComisionLineaUsuario entity)
  {
      // Delegates to DeleteSL, which performs no access check.
      DeleteSL(entity);
  }

  /// <summary>
  /// Elimina la entidad de la base de datos.
  /// </summary>
  /// <param name="entity">Entidad a eliminar</param>  
  public void DeleteSL(ComisionLineaUsuario entity)
  {
    _DAO.MakeTransient(entity);
  }
  #endregion 

 }
}
