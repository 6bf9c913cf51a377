/*
 * Controller actions behind a client's promissory-note (pagaré) screens. They load guarantors and
 * notes, build print and report data, check for and save PNG logos under a "Pagare" folder, apply
 * pending payments, and read one configuration flag. Each action gets its services by name from
 * the Spring application context. Most failures are logged under the request URL, roll back the
 * current NHibernate database transaction and return a JSON-like string with success false.
 * GuardarParametrosReportePagareSL stores its results in session keys for a later report step
 * instead of returning them.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Web.Mvc;
using System.Web.Script.Serialization;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;
using log4net;
using VelleLio.Base.Utils;
using VelleLio.Base.Handlers;
using System.IO;
using ConsultaGenerica = SuperADMINISTRADOR.Core.ConsultaGenerica;

namespace SuperADMINISTRADOR.Web.Controllers
{
  public partial class CuentasPorCobrarController : SuperAdminController
  {
    [SessionPerRequestFilter]
    public ActionResult ObtenerAvalPorClaveSL(int clave)
    {
      try
      {
        IApplicationContext ctx = ContextRegistry.GetContext();
        // The beneficiary service is resolved here, but only the guarantor service is used to
        // build the result.
        IServiciosBeneficiario ServiciosBeneficiario = (IServiciosBeneficiario)ctx.GetObject("ServiciosBeneficiario");
        IServiciosAval ServiciosAval = (IServiciosAval)ctx.GetObject("ServiciosAval");
        Aval aval = new Aval();

        aval = ServiciosAval.ObtenerAvalPorClaveSL(clave);
        // RFC is upper-cased only when present, so a guarantor without one keeps null instead of
        // throwing.
        if (aval.RFC != null)
          aval.RFC = aval.RFC.ToUpper();
        // DirecconCompleta is filled from the address's report format so the client gets a single
        // printable address line.
        if (aval.Direccion != null)
          aval.DirecconCompleta = aval.Direccion.DireccionFormatoReporte;

        // The serialized guarantor is placed inside single quotes as the message value, so the
        // client reads it as a string and parses it a second time.
        return new JsonDataResult("{success: true, message:'" + JsonManager.ConvertObjectToJSON(aval, string.Empty) + "'}");
      }
      catch (Exception ex)
      {
        LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex);
        NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
        return new JsonDataResult("{success:false,message:'" + ex.Message + "'}");
      }
    }

    [SessionPerRequestFilter]
    public ActionResult ImprimirPagareSL(int idPagare,int tipo)
    {
      IList<Pagare> lstPagares = new List<Pagare>();
      IApplicationContext ctx = ContextRegistry.GetContext();
      IServiciosPagare ServiciosPagare = (IServiciosPagare)ctx.GetObject("ServiciosPagare");
      // The stored note is the template: one print copy is built for each of its series.
      Pagare  pagareActual=              ServiciosPagare.FindById(idPagare);
      for (int i = 0; i < pagareActual.SeriesPagare.Count; i++)
      {
        // Each call rebuilds a note from the stored note's fields, including its whole
        // SeriesPagare list. The inner loops below then cut that list down.
        Pagare pagare = ServiciosPagare.ObtenerPagares(0, pagareActual.Beneficiario.Id, pagareActual.Folio, pagareActual.Fecha,
         pagareActual.TotalPagares, pagareActual.Importe, pagareActual.Dias, pagareActual.InteresMoratorio, 
         pagareActual.Moneda.Id, pagareActual.SeriesPagare, pagareActual.Deudores, pagareActual.Avales,pagareActual.IncluirObsevaciones,pagareActual.Observaciones);
        if (pagare.SeriesPagare.Count > 1)
        {
          // Entries whose Clave differs from the i-th series of the stored note are removed, and
          // this repeats until exactly one series remains. For example, with series A, B and C and
          // i = 1, A and C are removed and only B is kept.
          while (!(pagare.SeriesPagare.Count == 1))
          {
            for (int j = 0; j < pagare.SeriesPagare.Count; j++)
            {
              if (pagare.SeriesPagare[j].Clave != pagareActual.SeriesPagare[i].Clave)
                pagare.SeriesPagare.RemoveAt(j);
            }
          }
        }

        lstPagares.Add(pagare);
      }

      string res = "";
      try
      {
        // tipo 1 sends false as the second flag and any other value sends true. The other three
        // flags are fixed.
        res = ServiciosPagare.ImprimirPagare(lstPagares,tipo.Equals(1)?false:true, false, true, true);      
      }
      catch (Exception ex)
      {
        LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex);
        NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
        return new JsonDataResult("{success:false, message:'" + ex.Message + "'}");
      }

      // An empty result from the print service means there was nothing to print, so the client
      // gets the series-and-folio message.
      if (!string.IsNullOrEmpty(res))
        return new JsonDataResult("{success:true, message:'" + res + "'}");
      else
        return new JsonDataResult("{success:false, message:\"No existen datos de Serie y Folio de Comprobante.\"}");
      
    }
    [SessionPerRequestFilter]
    public ActionResult ExisteLogoSL(string nombre, string rutaLocal, string clave, int idBeneficiario)
    {
      string existeLog = "false";
      string rutaLocalCarpeta = "";
      try
      {
        PathSettings settings = (PathSettings)System.Configuration.ConfigurationManager.GetSection("pathSettings");
        string ruta = settings.SystemUrl;
        // Logos live in a "Pagare" subfolder of the configured system path. Only the name is taken
        // from the caller, and ".png" is always appended.
        rutaLocalCarpeta += "Pagare\\";

        string rutaArchivo = ruta + rutaLocalCarpeta + nombre + ".png";
        // The containment check runs before File.Exists, so a name with ".." segments that
        // resolves outside the folder reports false.
        if (RutaDentroDeCarpeta(ruta + rutaLocalCarpeta, rutaArchivo) && System.IO.File.Exists(rutaArchivo))
        {
          existeLog = "true";
        }


        // The success flag carries the existence answer. The detalles value is a fixed literal.
        return new JsonDataResult("{success:" + existeLog + ",detalles:'{\"a\":3,\"detalle\":[{\"ff\":4}]}'}");
      }
      catch (Exception ex)
      {
        LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex);
        NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
        return new JsonDataResult("{success:false,message:'" + ex.Message + "'}");
      }

    }




    [SessionPerRequestFilter]
    public ActionResult AplicarPagosPendientesCartera(int idEmpresa, int idSucursal, string fechaInicio, string fechaFin)
    {
      try
      {
        IApplicationContext ctx = ContextRegistry.GetContext();
        IServiciosMovimientoPago ServiciosMovimientoPago = (IServiciosMovimientoPago)ctx.GetObject("ServiciosMovimientoPago");
        ServiciosMovimientoPago.AplicarPagosPendientesCartera(idEmpresa, idSucursal, fechaInicio,fechaFin);
        return new JsonDataResult("{success:true}");
      }
      catch (Exception ex)
      {
        // Unlike the other actions, this catch does not log the exception before rolling back.
        NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
        return new JsonDataResult("{success:false, message:'" + ex.Message + "'}");
      }
    }

    /// <summary>
    /// This action has no try/catch, so a service exception propagates out of the action and no
    /// rollback is done here.
    /// </summary>
    [SessionPerRequestFilter]
    public ActionResult ObtenerPagosPendientesAplicarPantalla(int idEmpresa, int idSucursal, string fechaInicio, string fechaFin)
    {
     
      IApplicationContext ctx = ContextRegistry.GetContext();
      IServiciosMovimientoPago ServiciosMovimientoPago = (IServiciosMovimientoPago)ctx.GetObject("ServiciosMovimientoPago");
       IList<PagoPendienteAplicar  > lst = ServiciosMovimientoPago.ObtenerPagosPendientesAplicarPantalla(idEmpresa, idSucursal, fechaInicio, fechaFin);
        return new JsonDataResult(JsonManager.ConvertObjectToJSON(lst,""));
    }


    [SessionPerRequestFilter]
    public ActionResult BuscarSeriePorClaveSL(int idBeneficiario, int folio)
    {
      try
      {
        IApplicationContext ctx = ContextRegistry.GetContext();
        IServiciosPagare ServiciosPagare = (IServiciosPagare)ctx.GetObject("ServiciosPagare");
        Pagare pagare = ServiciosPagare.ObtenerPagarePorClaveSL(idBeneficiario, folio);

        if (pagare != null )
        {
          return new JsonDataResult(JsonManager.ConvertObjectToJSON(pagare, string.Empty));
        }


        // On no match the response is the pipe-separated text "false|No}", not JSON. The catch
        // below uses the same "false|" prefix with the error message.
        return new JsonDataResult("false|No}");
        
      }
      catch (Exception ex)
      {
        LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex);
        NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
        return new JsonDataResult("false|'" + ex.Message + "'");
      }
    }

    /// <summary>
    /// Returns true only when rutaArchivo resolves to a path inside carpeta. An empty or null
    /// folder means the current directory.
    /// </summary>
    private static bool RutaDentroDeCarpeta(string carpeta, string rutaArchivo)
    {
      // GetFullPath resolves "." and ".." segments, so the comparison uses real locations and not
      // raw text.
      string baseCompleta = Path.GetFullPath(string.IsNullOrEmpty(carpeta) ? "." : carpeta);
      // The trailing separator stops a sibling folder with the same prefix from matching. For
      // example, base "C:\x\Pagare\" does not match "C:\x\PagareOtro\a.png".
      if (!baseCompleta.EndsWith(Path.DirectorySeparatorChar.ToString()))
        baseCompleta += Path.DirectorySeparatorChar;
      string completa = Path.GetFullPath(rutaArchivo);
      // The comparison ignores case, which matches Windows file-name rules.
      return completa.StartsWith(baseCompleta, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Turns each member of enum T into a ConsultaGenerica item. For example, a member Activo = 2
    /// gives Clave "2", ClaveNombre "2 Activo", ClaveNumero 2, Id 2 and Nombre "Activo".
    /// </summary>
    private IList<ConsultaGenerica> ObtenerListaGenericaEnumeracion<T>()
    {
      IList<T> EnumList = new List<T>();
      IList<ConsultaGenerica> Lista = new List<ConsultaGenerica>();
      EnumList = Tools.EnumToList<T>();

      foreach (T s in EnumList)
      {
        // dynamic lets the generic T be cast to int at run time, which the compiler would not
        // allow on an unconstrained T.
        dynamic current = s;
        ConsultaGenerica g = new ConsultaGenerica
        {
          Clave = ((int)current).ToString(),
          ClaveNombre = string.Format("{0} {1}", ((int)current).ToString(), current.ToString()),
          ClaveNumero = (int)current,
          Id = (int)current,
          Nombre = current.ToString()
        };
        Lista.Add(g);
      }
      return Lista;
    }

    [SessionPerRequestFilter]
    public ActionResult RecuperarLogoSL(string nombre, int tipo, string id)
    {
      IApplicationContext ctx = ContextRegistry.GetContext();
      IServiciosBaseDatos ServiciosBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
      // A new SessionManager is created here, and its currentDataBase is what the catch below
      // rolls back.
      SessionManager sm = new SessionManager();
      BaseDatos bd = ServiciosBD.ObtenerBaseDatosEntidad(sm.cadenaConexion);
      VelleLio.Base.Handlers.PathSettings settings = (PathSettings)System.Configuration.ConfigurationManager.GetSection("pathSettings");
      string rutaLocal = "";
      string rutaLocalCarpeta = "";
      try
      {
        string ruta = settings.SystemUrl;
        // An empty or null name skips the whole write and still returns success true.
        if (!string.IsNullOrEmpty(nombre))
        {
          rutaLocalCarpeta += "Pagare\\";
          if (!string.IsNullOrEmpty(nombre))
          {
            string[] cad = nombre.Split('_');
            // Both branches build the same path: folder plus name plus ".png".
            if (id.ToString() != cad[0].ToString())
            {
              rutaLocal = ruta + rutaLocalCarpeta + nombre + ".png";
            }
            else
            {
              rutaLocal = ruta + rutaLocalCarpeta + nombre + ".png";
            }           
          }
          // The file is written only if it resolves inside the Pagare folder. Otherwise the action
          // returns failure without touching disk.
          if (!RutaDentroDeCarpeta(ruta + rutaLocalCarpeta, rutaLocal))
            return new JsonDataResult("{success:false}");
          // File.Create overwrites an existing logo of the same name. The raw request body is
          // copied into it in 4096-byte chunks until Read returns 0.
          using (FileStream output = System.IO.File.Create(rutaLocal))
          {
            byte[] buffer = new byte[4096];
            int bytesRead;

            while ((bytesRead = HttpContext.Request.InputStream.Read(buffer, 0, buffer.Length)) != 0)
            {
              output.Write(buffer, 0, bytesRead);
            }
          }
        }
        return new JsonDataResult("{success:true}");
      }
      catch (Exception ex)
      {
        LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex);
        NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
        return new JsonDataResult("{success:false}");
      }
    }

    [SessionPerRequestFilter]
    public ActionResult ObtenerFormatoImpresionSL()
    {
      IApplicationContext ctx = ContextRegistry.GetContext();
      IServiciosPagare ServiciosPagare = (IServiciosPagare)ctx.GetObject("ServiciosPagare");

      IList<ConsultaGenerica> lst = new List<ConsultaGenerica>();
      IList<string> formatos = ServiciosPagare.ObtenerFormatoImpresion();
      for (int i = 0; i < formatos.Count; i++)
      {
        ConsultaGenerica pivot = new ConsultaGenerica();
        // Every format gets Id 0, so the client can tell entries apart only by Nombre.
        pivot.Id = 0;
        pivot.Nombre = formatos[i];
        lst.Add(pivot);
      }
      return new JsonDataResult("{success:true,message:'" + JsonManager.ConvertObjectToJSON(lst, "") + "'}");
    }

    [SessionPerRequestFilter]
    public ActionResult GuardarParametrosReportePagareSL(Array parametrosSL)
    {

      Pagare pagare = new Pagare();
      // All parameters arrive as one '|'-separated string in the first array element. Indexes 0 to
      // 5 and 9 are read, so the string needs at least ten fields or GetValue throws.
      string[] parametros = ((string)parametrosSL.GetValue(0)).Split('|');
      ParametrosReporteDTO parametrosReporte = new ParametrosReporteDTO();
      IApplicationContext ctx = ContextRegistry.GetContext();
      IServiciosPagare ServiciosPagare = (IServiciosPagare)ctx.GetObject("ServiciosPagare");
      parametrosReporte.Titulo = parametros.GetValue(0).ToString();
      string folioInicio = parametros.GetValue(1).ToString();
      string folioFin = parametros.GetValue(2).ToString();
      string hql = parametros.GetValue(9).ToString();
      string ageCarte = parametros.GetValue(4).ToString();
      // A field value of "1" gives ascending order, and any other value gives descending.
      string ascDesc = parametros.GetValue(5).ToString() == "1" ? "asc" : "desc";
      
      parametrosReporte.TipoReporte = "true";
      parametrosReporte.Entidad = "Pagare";
      parametrosReporte.Hql = parametros.GetValue(9).ToString();
      if (parametros.GetValue(3).ToString() == "1")
        parametrosReporte.IsTotalesDetalles = "true";
      else
        parametrosReporte.IsTotalesDetalles = "false";
      parametrosReporte.NombrePantalla = "";
      parametrosReporte.NumeroCeros = "";
      parametrosReporte.OcultarEncabezados = false;
      parametrosReporte.Reporte = "RELACIONES DE PAGARÉS";
      Pagare pagareActual = new Pagare();
      // When field 4 is "1", ageCarte becomes an HQL order-by on beneficiary key and folio in the
      // chosen direction. Any other value is passed on unchanged as the ordering text.
      if (ageCarte == "1")
      {
        ageCarte = " order by p.Beneficiario.Clave " + ascDesc + ", p.Folio " + ascDesc;
      }

      // The report rows and parameters are kept under the session keys "ImpresionListObject" and
      // "ImpresionParametros" for a later print request to read.
      Session.Add("ImpresionListObject", ServiciosPagare.ObtenerRelacionPagare(folioInicio, folioFin, hql.ToString(), ageCarte.ToString()));
      Session.Add("ImpresionParametros", parametrosReporte);
      return new JsonDataResult("{success:true}");
    }

    [SessionPerRequestFilter]
    public ActionResult ObtenerOpcionesEspeciales(int idEmp, int idSuc)
    {
      IApplicationContext ctx = ContextRegistry.GetContext();
      IServiciosConfiguracionGlobal ServiciosConfiguracionGlobal = ctx.GetObject("ServiciosConfiguracionGlobal") as IServiciosConfiguracionGlobal;
      bool aplicarDescuentos = false;
      // Looks up the "DiversosVentasUsarDescuento" setting for this company and branch.
      ConfiguracionGlobal configuracion = ServiciosConfiguracionGlobal.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosVentasUsarDescuento", idEmp, idSuc });
      if (configuracion == null)
      {        
        aplicarDescuentos = false;
      }
      else
      {
        // The stored value is inverted: "true" produces message 'false' and "false" produces
        // 'true'. A missing setting gives 'false', and text other than true or false makes
        // Boolean.Parse throw, with no catch in this action.
        aplicarDescuentos = Boolean.Parse(configuracion.Valor.ToString()); 
        if (aplicarDescuentos)
        {
          aplicarDescuentos = false;
        }
        else
        {
          aplicarDescuentos = true;          
        }
        
      }

      return new JsonDataResult("{success:true,message:'" + aplicarDescuentos.ToString().ToLower() + "'}");
    }
  }
}
