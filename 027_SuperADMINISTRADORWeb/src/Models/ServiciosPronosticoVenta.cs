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
using System.Linq;
using VelleLio.CFDI.Core; 

namespace SuperADMINISTRADOR.Web.Models
{ 
 /// <summary>
 /// Clase de tipo Service
 /// </summary>
 public class ServiciosPronosticoVenta : ServiciosBarraBotones<PronosticoVenta, int>, IServiciosPronosticoVenta 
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
  private IPronosticoVentaDAO _DAO;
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
  public ServiciosPronosticoVenta(IPronosticoVentaDAO dao) : base (dao) 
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
    public PronosticoVenta Save(PronosticoVenta entity)
    {
        // Delegates so the access check covers both save entry points.
        return SaveSL(entity);
  } 

  /// <summary>
  /// Persiste la entidad en la base de datos.
  /// </summary>
  /// <param name="entity">Entidad a guardar</param>
  /// <returns></returns>
  public PronosticoVenta SaveSL(PronosticoVenta entity)
  {
      IApplicationContext context = ContextRegistry.GetContext();
      IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");
      bool EmpresaEncontrada;
      // Requires a numeric "idEmpresa" in the current HTTP session.
      EmpresaEncontrada = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
      if (!EmpresaEncontrada)
      {
          throw new VelleLioException(Mensajes.ERROR0001, 0);
      }

      return _DAO.Save(entity);
  }
  /// <summary> 
  /// Recupera una entidad basada en su llave. 
  /// </summary> 
  /// <param name="id">Llave identificador de la entidad.</param> 
  /// <returns></returns> 
  public PronosticoVenta FindById(int id)
  {
      // Both lookups share one DAO call.
      return FindByIdSL(id);
  }

  /// <summary>
  /// Recupera una entidad basada en su llave.
  /// </summary>
  /// <param name="id">Llave identificador de la entidad.</param>
  /// <returns></returns>
  public PronosticoVenta FindByIdSL(int id) 
  { 
   return _DAO.FindById(id);
  } 
  
  /// <summary>
  /// Obtiene una lista de todos los registros.
  /// </summary>
 
  
  public IList<PronosticoVenta> FindAll()
  {
      return FindAllSL(); 
  }

  /// <summary>
  /// Obtiene una lista de todos los registros.
  /// </summary>
  /// <returns></returns>
  public IList<PronosticoVenta> FindAllSL()
  {
      return _DAO.FindAll();
  }
  
  /// <summary>
  /// Actualiza la entidad en la base de datos.
  /// </summary>
  /// <param name="entity">Entidad a actualizar</param>
  /// <returns></returns>
  public PronosticoVenta Update(PronosticoVenta entity)
  {
      // Delegates so the access check covers both update entry points.
      return UpdateSL(entity);
  } 

  /// <summary>
  /// Actualiza la entidad en la base de datos.
  /// </summary>
  /// <param name="entity">Entidad a actualizar</param>
  /// <returns></returns>
  public PronosticoVenta UpdateSL(PronosticoVenta entity)
  {
      IApplicationContext context = ContextRegistry.GetContext();
      IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");
      bool EmpresaEncontrada;
      // Same session requirement as SaveSL.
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
  public void Delete(PronosticoVenta entity)
  {
      // Delete performs no access check.
      DeleteSL(entity);
  }

  /// <summary>
  /// Elimina la entidad de la base de datos.
  /// </summary>
  /// <param name="entity">Entidad a eliminar</param>  
  public void DeleteSL(PronosticoVenta entity)
  {
    _DAO.MakeTransient(entity);
  }
  #endregion 

  #region IMetodosPronosticoVentas
  public List<int> ObtenerUltimosAñosPronosticoVentas(int idEmpresa)
  {
      // The company is passed explicitly, not read from the session.
      return _DAO.ObtenerUltimosAñosPronosticoVentas(idEmpresa);
  }

  public List<PronosticoVenta> BuscarPronosticosVentas(int idEmpresa, int claveVendedor, int anio, int mes)
  {
      // Filters by company, seller key, year and month together.
      return _DAO.BuscarPronosticosVentas(idEmpresa, claveVendedor, anio, mes);
  }

  /// <summary>
  /// Upsert for a bulk load: each row matching company, seller, year and month overwrites the
  /// existing record; otherwise it is inserted. No access check is made here.
  /// </summary>
  public bool PronosticoVentas_CargarLayout(int idEmpresa, List<PronosticoVenta> lista)
  {

      // An empty list also returns true, so the result does not tell whether anything was loaded.
      if (lista.Count() > 0)
      {
          List<PronosticoVenta> resultado;
          foreach (PronosticoVenta pronosticoVenta in lista)
          {
              try
              {
                  // Vendedor must not be null; a NullReferenceException here is caught below and
                  // the row is dropped.
                  resultado = _DAO.BuscarPronosticosVentas(idEmpresa, pronosticoVenta.Vendedor.Id, pronosticoVenta.Anio, pronosticoVenta.Mes);
                  if (resultado.Count() > 0)
                  {
                      // Copying the stored Id makes Update overwrite the first match; with several
                      // matches the others stay unchanged.
                      pronosticoVenta.Id = resultado.FirstOrDefault().Id;
                      _DAO.Update(pronosticoVenta);
                  }
                  else
                  {
                      _DAO.Save(pronosticoVenta);
                  }

              }
              catch (Exception)
              {
              }
          }
          // True is returned even when some or all rows failed inside the loop.
          return true;
      }
      else
      {
          return true;
      }


  }
  public bool PronosticoVentas_Guardar(PronosticoVenta pronosticoVenta, int idEmpresa)
  {
      // An Id of 0 means a new record; any other value is treated as already stored. The idEmpresa
      // parameter is not used here.
      if (pronosticoVenta.Id == 0)
      {
          _DAO.Save(pronosticoVenta);
      }
      else
      {
          _DAO.Update(pronosticoVenta);
      }


      return true;
  }

  public bool PronosticoVentas_Eliminar(int pronosticoVentaId)
  {
      // The result of the DAO deletion is passed through unchanged.
      return _DAO.EliminarPronosticoVentas(pronosticoVentaId);
  }

  #endregion

 }
}
