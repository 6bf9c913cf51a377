/*
 * Serves the JSON replies behind the configuration screens. It covers labels (Etiqueta) keyed by
 * type and order, lookups of currency, company, branch and series tax data, exchange rates
 * (TipoCambio) per currency and date, and a single global setting. Each action pulls its service
 * from the Spring context by object name, calls it, and builds the reply either by hand as a
 * JavaScript object literal or through JsonManager. The actions that save labels or exchange rates
 * catch exceptions, log them, roll back the NHibernate transaction and answer success:false. The
 * exchange-rate saves also write a Bitacora entry when the session holds a connection string.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Script.Serialization;

using ClosedXML.Excel;

using VelleLio.Base;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.View;

using VelleLio.CFD;

using VelleLio.Infraestructure;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

using ExcelDataReader;

using log4net;

using Spring.Context;
using Spring.Context.Support;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Validation;

#endregion

namespace SuperADMINISTRADOR.Web.Controllers
{
  public partial class ConfiguracionController : SuperAdminController
  {
    #region

    /// <summary>
    /// Repara las relaciones de la base de datos
    /// </summary>
    [SessionPerRequestFilter]
    public ActionResult DespuesDeEliminar()
    {
      // There is no try/catch here, so an exception from the repair reaches the MVC pipeline
      // rather than producing a success:false reply; success:true is only sent after
      // RepararRelacionesBaseDatos returns.
      IApplicationContext context = ContextRegistry.GetContext();
      IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
      serviciosBaseDatos.RepararRelacionesBaseDatos();
      return new JsonDataResult("{success:true}");
    }

    /// <summary>
    /// Obtiene una etiqueta de acuerdo al tipo y orden
    /// </summary>
    [SessionPerRequestFilter]
    public ActionResult ObtenerEtiqueta(int tipo, int orden)
    {
      IApplicationContext context = ContextRegistry.GetContext();
      IServiciosEtiqueta serviciosEtiqueta = (IServiciosEtiqueta)context.GetObject("ServiciosEtiqueta");
      Etiqueta e = serviciosEtiqueta.ObtenerEtiqueta(tipo, orden);
      // The reply is a hand-built object literal with single-quoted strings, so the name goes
      // through CodificarCadenaJs to keep quotes in it from ending the literal early.
      return new JsonDataResult("{success:true,Nombre:'" + CodificarCadenaJs(e.Nombre) + "'}");
    }

    private static string CodificarCadenaJs(object valor)
    {
      return HttpUtility.JavaScriptStringEncode(Convert.ToString(valor));
    }

    #endregion

    #region

    /// <summary>
    /// Creates or updates the single label stored for a (tipo, orden) pair. It first runs the
    /// service's duplicate check, then loads the label for that pair and either updates it or saves
    /// a new one. Any exception raised along the way, including one from the check, is handled by
    /// the catch.
    /// </summary>
    [SessionPerRequestFilter]
    public ActionResult GuardarEtiquetaDisponible(String valor, int tipo, int orden)
    {
      try
      {
        IApplicationContext context = ContextRegistry.GetContext();
        IServiciosEtiqueta serviciosEtiqueta = (IServiciosEtiqueta)context.GetObject("ServiciosEtiqueta");

        //Verificar que no se repitan
        serviciosEtiqueta.VerificarEtiquetaExistente(tipo,orden,valor);
         Etiqueta etiqueta = null;
          etiqueta = serviciosEtiqueta.ObtenerEtiquetaPorTipoOrden(tipo,orden);
          // When a label already exists for this type and order, the service rebuilds it from the
          // existing Id plus the new name, type and order, so the row is updated in place rather
          // than duplicated.
          if (etiqueta!=null)
          {
            etiqueta = serviciosEtiqueta.ObtenerEtiqueta(etiqueta.Id, valor, tipo, orden);
            serviciosEtiqueta.Update(etiqueta);  
          }
          else
          {
            etiqueta = new Etiqueta();
            etiqueta.Nombre = valor;
            etiqueta.Orden = orden;
            etiqueta.Tipo = tipo;
            serviciosEtiqueta.Save(etiqueta);  
          }

        return new JsonDataResult("{success:true}");
      }
      catch (Exception exception)
      {
        // The logger is named after the full request URL. The rollback on the current database
        // makes sure a failed save or update does not leave a half-done write pending. The
        // exception text is escaped before it is placed in the single-quoted message.
        ILog log = LogManager.GetLogger(HttpContext.Request.Url.ToString());
        log.Error(exception);
        NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
        return new JsonDataResult("{success:false, message:'" + CodificarCadenaJs(exception.Message) + "'}");
      }
    }

    /// <summary>
    /// Returns the labels of one type inside a success:true envelope. The list is serialized with
    /// known-type handling under the root name "registros" and element type "Etiqueta".
    /// </summary>
    [SessionPerRequestFilter]
    public ActionResult ObtenerEtiquetasDisponibles(int tipo)
    {
      IApplicationContext context = ContextRegistry.GetContext();
      IServiciosEtiqueta serviciosEtiqueta = (IServiciosEtiqueta)context.GetObject("ServiciosEtiqueta");

      IList<Etiqueta> registros = serviciosEtiqueta.ObtenerEtiquetasDisponibles(tipo);
     
        return new JsonDataResult("{success:true, registros:" + JsonManager.ConvertObjectToJSONByKnowTypes(registros, "registros", "Etiqueta") + "}");
    }

    /// <summary>
    /// Same data as ObtenerEtiquetasDisponibles but returned as the bare serialized list, with no
    /// success flag or envelope.
    /// </summary>
    [SessionPerRequestFilter]
    public ActionResult ObtenerEtiquetasDisponiblesSL(int tipo)
    {
      IApplicationContext context = ContextRegistry.GetContext();
      IServiciosEtiqueta serviciosEtiqueta = (IServiciosEtiqueta)context.GetObject("ServiciosEtiqueta");

      IList<Etiqueta> registros = serviciosEtiqueta.ObtenerEtiquetasDisponibles(tipo);

      return new JsonDataResult(JsonManager.ConvertObjectToJSON(registros, string.Empty));
    }

    [SessionPerRequestFilter]
    public ActionResult ObtenerEtiquetasDisponiblesPorOrdenSL(int tipo, int orden)
    {
      IApplicationContext context = ContextRegistry.GetContext();
      IServiciosEtiqueta serviciosEtiqueta = (IServiciosEtiqueta)context.GetObject("ServiciosEtiqueta");

      IList<Etiqueta> registros = serviciosEtiqueta.ObtenerEtiquetasDisponibles(tipo);
     // Filtering happens in memory after all labels of the type are fetched; when no label has the
     // requested order, an empty list is serialized.
     registros= registros.Where(et=>et.Orden== orden).ToList();
      return new JsonDataResult(JsonManager.ConvertObjectToJSON(registros, string.Empty));
    }

    [TransaccionSinBloqueos]
    public ActionResult ObtenerTipoMoneda(int idMoneda)
    {
      IApplicationContext context = ContextRegistry.GetContext();
      IServiciosMoneda serviciosMoneda = (IServiciosMoneda)context.GetObject("ServiciosMoneda");

      // The reply body is just the ToString of the service result, not a JSON object, so the
      // client reads it as plain text.
      return new JsonDataResult(serviciosMoneda.ObtenerTipoMoneda(idMoneda).ToString());
    }

    [TransaccionSinBloqueos]
    public ActionResult EmpresaUsaCfdiVersion33(int empresa)
    {
      IApplicationContext context = ContextRegistry.GetContext();
      var serviciosEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");
      // The boolean is sent as its ToString form, "True" or "False".
      return new JsonDataResult(serviciosEmpresa.EmpresaUsaCfdiVersion33(empresa).ToString());
    }

    [TransaccionSinBloqueos]
    public ActionResult BuscarRfcEmpresa(int empresa)
    {
      IApplicationContext context = ContextRegistry.GetContext();
      var serviciosEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");
      var rfc = serviciosEmpresa.BuscarRfcEmpresa(empresa);
      return new JsonDataResult(rfc);
    }

    [TransaccionSinBloqueos]
    public ActionResult BuscarTasaIvaSucursal(int sucursal)
    {
      IApplicationContext context = ContextRegistry.GetContext();
      IServiciosSucursal serviciosSucursal = (IServiciosSucursal)context.GetObject("ServiciosSucursal");
      return new JsonDataResult((0m).ToString());
    }

    [TransaccionSinBloqueos]
    public ActionResult BuscarTasaIvaSerie(int idSerie)
    {
      IApplicationContext context = ContextRegistry.GetContext();
      IServiciosSerieFolioDocumento serviciosSerie = (IServiciosSerieFolioDocumento)context.GetObject("ServiciosSerieFolioDocumento");
      // The tax rate is returned as the text of the service result, formatted with the current
      // culture.
      return new JsonDataResult(serviciosSerie.ObtenerTasaSerie(idSerie).ToString());
    }

    /// <summary>
    /// Returns three values for a purchase series joined with '|': the tax rate, the flag that
    /// blocks capturing lines, and the assigned-types text, for example "tasa|False|" when the flag
    /// and types are empty. The client has to split on '|'.
    /// </summary>
    [TransaccionSinBloqueos]
    public ActionResult BuscarTasaIvaSerieCompra(int idSerie)
    {
      IApplicationContext context = ContextRegistry.GetContext();
      IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
      // All three queries use the same inner join on the series' tax id, so a series whose tax row
      // is missing returns no row to any of them. ISNULL makes a missing flag read as false and
      // missing types read as an empty string.
      decimal tasa = (decimal)serviciosBaseDatos.ExecuteScalar(sm.cadenaConexion, "select i.tasa from tblSeriesFoliosDocumentosCompras c with(nolock) inner join tblImpuestosVentasCompras i with(nolock) on i.id = c.idImpuesto where c.id = " + idSerie);
      bool noMovereKardex = (bool)serviciosBaseDatos.ExecuteScalar(sm.cadenaConexion, "select isnull(noPermitirCapturarRenglones,0) from tblSeriesFoliosDocumentosCompras c with(nolock) inner join tblImpuestosVentasCompras i with(nolock) on i.id = c.idImpuesto where c.id = " + idSerie);
      string TiposAsignadosPorSerieCompra = serviciosBaseDatos.ExecuteScalar(sm.cadenaConexion, "select isnull(TiposAsignadosPorSerieCompra,'') from tblSeriesFoliosDocumentosCompras c with(nolock) inner join tblImpuestosVentasCompras i with(nolock) on i.id = c.idImpuesto where c.id = " + idSerie).ToString();
      return new JsonDataResult(tasa.ToString() + "|" + noMovereKardex + "|" + TiposAsignadosPorSerieCompra);
    }

    #endregion

    #region TIPO CAMBIO

    /// <summary>
    /// Creates or updates the exchange rate of one currency on one date. It loads the current user
    /// from the session, looks for rates already stored on that date, and either builds a new
    /// TipoCambio or edits the first one found. Both paths write a Bitacora entry and reply with
    /// the Id and the user's key and name. Edito is 0 on both paths.
    /// </summary>
    [SessionPerRequestFilter]
    public ActionResult GuardarTipoCambio(int idMoneda, string fecha, string venta, string compra, string comentario, string fechaBaja, int? idCodigoPersona)
    {
      try
      {
        IApplicationContext context = ContextRegistry.GetContext();
        IServiciosTipoCambio serviciosTipoCambio = (IServiciosTipoCambio)context.GetObject("ServiciosTipoCambio");
        IServiciosUsuario serviciosUsuario = (IServiciosUsuario)context.GetObject("ServiciosUsuario");
        string fechas = "";
        TipoCambio tc = new TipoCambio();
        TipoCambio tipoCambio = new TipoCambio();

        // The session values are read through int.Parse, so a missing user, company or branch id
        // throws and ends in the catch below.
        SessionManager sesion = new SessionManager();
        UsuarioDTO u = serviciosUsuario.FindDTOById((int.Parse(sesion.idUsuario)));
        // Convert.ToDateTime parses with the current culture, so the client must send the date in
        // the server's format.
        IList<TipoCambio> registros = serviciosTipoCambio.ObtenerTipoCambioPorMonedaFecha(idMoneda, Convert.ToDateTime(fecha));
        if (registros.Count == 0)
        {
          if (tipoCambio.Moneda == null)
          {
            tipoCambio.Moneda = new Moneda();
          }
          tipoCambio.Moneda.Id = idMoneda;
          // On creation an empty compra or venta leaves the value the new object already holds.
          // The update path below sets zero explicitly instead.
          if (compra != "")
          {
            tipoCambio.Compra = Convert.ToDecimal(compra);
          }
          if (venta != "")
          {
            tipoCambio.Venta = Convert.ToDecimal(venta);
          }
          tipoCambio.Fecha = Convert.ToDateTime(fecha);
          tipoCambio.InformacionGenerica = new InformacionGenerica();
          fechas = DateTime.Today.ToShortDateString();
          tipoCambio.InformacionGenerica.Alta = DateTime.Today;
          tipoCambio.InformacionGenerica.Comentario = comentario;
          // Only Id, Clave and Nombre are copied into a fresh DTO. These are the fields echoed
          // back in the reply.
          var pr = new UsuarioDTO()
          {
            Id = u.Id,
            Clave = u.Clave,
            Nombre = u.Nombre
          };
          tipoCambio.InformacionGenerica.CodigoPersona = pr;
          if (string.IsNullOrEmpty(fechaBaja))
          {
            tipoCambio.InformacionGenerica.Baja = default(DateTime?);
          }
          else
          {
            // Only the date is kept: the value is written as day/month/two-digit-year text and
            // parsed again with the current culture, which drops any time part. The update path
            // stores fechaBaja without this step.
            tipoCambio.InformacionGenerica.Baja = Convert.ToDateTime(Convert.ToDateTime(fechaBaja).ToString("dd/MM/yy"));
          }
          // A new rate has no change date; the update path sets Cambio to today.
          tipoCambio.InformacionGenerica.Cambio = default(DateTime?);
          serviciosTipoCambio.Save(tipoCambio);

          // The format "##,##0.00##" always shows at least two and at most four decimals with
          // grouping; for example 17.5 prints as 17.50 and 1234.56789 as 1,234.5679.
          IServiciosBitacora _svcBitacora = (IServiciosBitacora)context.GetObject("ServiciosBitacora");
          Bitacora _Bitacora = new Bitacora(int.Parse(sesion.idEmpresa), sesion.nombreEmpresa, int.Parse(sesion.idSucursal), sesion.nombreSucursal, int.Parse(sesion.idUsuario),
                        sesion.nombreUsuario, "TipoCambio", EnumTipoMovimiento.Cambio, "Se modifico el Tipo de Cambio y quedo en :  VENTA" + tipoCambio.Venta.ToString("##,##0.00##") + " COMPRA: " + tipoCambio.Compra.ToString("##,##0.00##"));

          // The audit entry is written only when the session has a connection string. Otherwise
          // the save still succeeds but is not logged.
          if (!string.IsNullOrEmpty(sesion.cadenaConexion))
          {
            _svcBitacora.GrabarBitacora(_Bitacora, sesion.cadenaConexion.ToString(), true);
          }
          return new JsonDataResult("{success:true,Id:'" + tipoCambio.Id + "',clavePersona:'" + CodificarCadenaJs(tipoCambio.InformacionGenerica.CodigoPersona.Clave) + "',nombrePersona:'" + CodificarCadenaJs(tipoCambio.InformacionGenerica.CodigoPersona.Nombre) + "',Edito:0}");
        }
        // Only the first rate stored for that date is edited, reloaded by Id through FindById. Any
        // other rates on the same date are left untouched.
        tc = serviciosTipoCambio.FindById(registros.Cast<TipoCambio>().First().Id);
        if (tc.Moneda == null)
        {
          tc.Moneda = new Moneda();
        }
        tc.Moneda.Id = idMoneda;
        // On update an empty string means zero for both compra and venta.
        if (compra != "")
        {
          tc.Compra = Convert.ToDecimal(compra);
        }
        else
        {
          tc.Compra = 0;
        }
        if (venta != "")
        {
          tc.Venta = Convert.ToDecimal(venta);

        }
        else
        {
          tc.Venta = decimal.Parse("0.0");
        }
        tc.Fecha = Convert.ToDateTime(fecha);
        if (tc.InformacionGenerica == null)
        {
          tc.InformacionGenerica = new InformacionGenerica();
        }
        // Alta is reset to today on every update, together with the comment, the user and the
        // change date.
        tc.InformacionGenerica.Alta = DateTime.Today.ToLocalTime();
        tc.InformacionGenerica.Comentario = comentario;
        // Unlike the create path, the full user DTO is reloaded and stored, not a trimmed copy.
        UsuarioDTO pe = serviciosUsuario.FindDTOById((u.Id));
        tc.InformacionGenerica.CodigoPersona = pe;
        if (string.IsNullOrEmpty(fechaBaja))
        {
          tc.InformacionGenerica.Baja = default(DateTime?);
        }
        else
        {
          tc.InformacionGenerica.Baja = Convert.ToDateTime(fechaBaja);
        }
        tc.InformacionGenerica.Cambio = DateTime.Today;
        serviciosTipoCambio.Update(tc);

        IServiciosBitacora _svcBitacora1 = (IServiciosBitacora)context.GetObject("ServiciosBitacora");
        Bitacora _Bitacora1 = new Bitacora(int.Parse(sesion.idEmpresa), sesion.nombreEmpresa, int.Parse(sesion.idSucursal), sesion.nombreSucursal, int.Parse(sesion.idUsuario),
        sesion.nombreUsuario, "TipoCambio", EnumTipoMovimiento.Cambio, "Se modifico el Tipo de Cambio y quedo en :  VENTA" + tc.Venta.ToString("##,##0.00##") + " COMPRA: " + tc.Compra.ToString("##,##0.00##"));

        if (!string.IsNullOrEmpty(sesion.cadenaConexion))
        {
          _svcBitacora1.GrabarBitacora(_Bitacora1, sesion.cadenaConexion.ToString(), true);
        }
        return new JsonDataResult("{success:true,Id:'" + tc.Id + "',clavePersona:'" + CodificarCadenaJs(tc.InformacionGenerica.CodigoPersona.Clave) + "',nombrePersona:'" + CodificarCadenaJs(tc.InformacionGenerica.CodigoPersona.Nombre) + "',Edito:0}");

      }
      catch (Exception exception)
      {
        ILog log = LogManager.GetLogger(HttpContext.Request.Url.ToString());
        log.Error(exception);
        NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
        return new JsonDataResult("{success:false,message:'" + CodificarCadenaJs(exception.Message) + "'}");
      }
    }

    /// <summary>
    /// Only the first rate of the currency is serialized, while the row count reports how many
    /// exist. With no rates a failure message is returned instead.
    /// </summary>
    [SessionPerRequestFilter]
    public ActionResult ObtenerListaTiposCambio(int claveMoneda)
    {
      IApplicationContext context = ContextRegistry.GetContext();
      IServiciosTipoCambio serviciosTipoCambio = (IServiciosTipoCambio)context.GetObject("ServiciosTipoCambio");


      IList<TipoCambio> registros = serviciosTipoCambio.ObtenerTipoCambioPorMoneda(claveMoneda);

      if (registros.Count != 0)
      {
        return new JsonDataResult(JsonManager.CreateJSONMessageWithRows("registro", JsonManager.ConvertObjectToJSON(registros[0], string.Empty), registros.Count));
      }
      else
      {
        return new JsonDataResult(JsonManager.CreateJSONMessage(false, "No existe ningún registro con esta Clave.", string.Empty));
      }

    }

    [SessionPerRequestFilter]
    public ActionResult BusquedaTipoCambio(string fecha, int claveMoneda)
    {
      IApplicationContext context = ContextRegistry.GetContext();
      IServiciosTipoCambio serviciosTipoCambio = (IServiciosTipoCambio)context.GetObject("ServiciosTipoCambio");
      // The date is parsed, turned into short date text and parsed again before querying, which
      // removes any time part. Both steps use the current culture.
      DateTime fechas = DateTime.Parse(fecha);
      string fechass = fechas.ToShortDateString();

      IList<TipoCambio> registros = serviciosTipoCambio.ObtenerTipoCambioPorMonedaFecha(claveMoneda, Convert.ToDateTime(fechass));

      if (registros.Count != 0)
      {
        // As in ObtenerListaTiposCambio, only the first matching rate is sent, together with the
        // total count for that date.
        return new JsonDataResult(JsonManager.CreateJSONMessageWithRows("registro", JsonManager.ConvertObjectToJSON(registros[0], string.Empty), registros.Count));
      }
      else
      {
        return new JsonDataResult(JsonManager.CreateJSONMessage(false, "No existe ningún registro con esta Clave.", string.Empty));
      }

    }

    [SessionPerRequestFilter]
    public ActionResult ObtenerIdMonedaExtranjera()
    {
      IApplicationContext context = ContextRegistry.GetContext();
      IServiciosMoneda serviciomoneda = (IServiciosMoneda)context.GetObject("ServiciosMoneda");

      // Replies with the service result as plain text.
      return new JsonDataResult(serviciomoneda.ObtenerIdMonedaExtranjera().ToString());
    }

    [TransaccionSinBloqueos]
    public ActionResult BusquedaTipoCambioSL(string fecha, int claveMoneda)
    {
      IApplicationContext context = ContextRegistry.GetContext();
      IServiciosTipoCambio serviciosTipoCambio = (IServiciosTipoCambio)context.GetObject("ServiciosTipoCambio");
      DateTime fechas = DateTime.Parse(fecha);
      string fechass = fechas.ToShortDateString();

      TipoCambio tipoCambio = serviciosTipoCambio.ObtenerTipoCambio(claveMoneda, Convert.ToDateTime(fechass));

      // Replies with the serialized rate, or the literal text false when no rate exists for that
      // currency and date.
      return tipoCambio != null ? new JsonDataResult(JsonManager.ConvertObjectToJSON(tipoCambio, string.Empty)) : new JsonDataResult("false");
    }

    [TransaccionSinBloqueos]
    public ActionResult ObtenerTipoCambio(int idMoneda, string fecha)
    {
      IApplicationContext context = ContextRegistry.GetContext();
      IServiciosTipoCambio serviciosTipoCambio = (IServiciosTipoCambio)context.GetObject("ServiciosTipoCambio");
      // fecha must be eight digits in year, month, day order: characters 0–3 are the year, 4–5 the
      // month and 6–7 the day. A shorter string makes Substring throw, and an impossible month or
      // day makes the DateTime constructor throw. There is no catch here.
      DateTime fec = new DateTime(Convert.ToInt32(fecha.Substring(0, 4)), Convert.ToInt32(fecha.Substring(4, 2)), Convert.ToInt32(fecha.Substring(6, 2)));
      TipoCambio tipoCambio = serviciosTipoCambio.ObtenerTipoCambio(idMoneda, fec);

      return tipoCambio != null ? new JsonDataResult(JsonManager.ConvertObjectToJSON(tipoCambio, string.Empty)) : new JsonDataResult("false");
    }

    /// <summary>
    /// Creates or updates the rate for a currency and a yyyyMMdd date with numeric compra and
    /// venta. It chooses Save when the entity has Id 0, meaning none was found, and Update
    /// otherwise. It replies with the entity the service returns, and always uses the shared
    /// session values for the audit entry.
    /// </summary>
    [SessionPerRequestFilter]
    public ActionResult GuardarTipoCambioSL(int idMoneda, string fecha, decimal venta, decimal compra)
    {
      IApplicationContext context = ContextRegistry.GetContext();
      IServiciosTipoCambio serviciosTipoCambio = (IServiciosTipoCambio)context.GetObject("ServiciosTipoCambio");
      DateTime fec = new DateTime(Convert.ToInt32(fecha.Substring(0, 4)), Convert.ToInt32(fecha.Substring(4, 2)), Convert.ToInt32(fecha.Substring(6, 2)));
      TipoCambio tipoCambio = serviciosTipoCambio.ObtenerTipoCambio(idMoneda, fec);
      TipoCambio newTipoCambio = null;
      if (tipoCambio == null)
      {
        tipoCambio = new TipoCambio();
      }
      // The currency reference is replaced by a stub carrying only the Id, on both the new and the
      // existing entity.
      tipoCambio.Moneda = new Moneda() { Id = idMoneda };
      tipoCambio.Fecha = fec;
      tipoCambio.Venta = venta;
      tipoCambio.Compra = compra;
      if (tipoCambio.Id == 0)
      {
        newTipoCambio = serviciosTipoCambio.Save(tipoCambio);
      }
      else
      {
        newTipoCambio = serviciosTipoCambio.Update(tipoCambio);
      }
      IServiciosBitacora _svcBitacora1 = (IServiciosBitacora)context.GetObject("ServiciosBitacora");
      Bitacora _Bitacora1 = new Bitacora(int.Parse(sm.idEmpresa), sm.nombreEmpresa, int.Parse(sm.idSucursal), sm.nombreSucursal, int.Parse(sm.idUsuario),
                    sm.nombreUsuario, "TipoCambio", EnumTipoMovimiento.Cambio, "Se modifico el Tipo de Cambio y quedo en :  VENTA : " + tipoCambio.Venta.ToString("##,##0.00##") + " COMPRA : " + tipoCambio.Compra.ToString("##,##0.00##"));
      // As in GuardarTipoCambio, the audit entry is skipped when there is no connection string,
      // but the rate has already been saved.
      if (!string.IsNullOrEmpty(sm.cadenaConexion))
      {
        _svcBitacora1.GrabarBitacora(_Bitacora1, sm.cadenaConexion.ToString(), true);
      }
      return new JsonDataResult(JsonManager.ConvertObjectToJSON(newTipoCambio, null));
    }

    /// <summary>
    /// Returns, as plain text, the next date to capture for a currency: the day after its latest
    /// stored rate, or today when the service returns DateTime.MinValue. The value is in short date
    /// format for the current culture. Convert.ToInt32 turns a null claveMoneda into 0, and
    /// non-numeric text throws.
    /// </summary>
    [SessionPerRequestFilter]
    public string BuscarSiguienteClaveTipoCambio(string claveMoneda)
    {
      IApplicationContext context = ContextRegistry.GetContext();
      IServiciosTipoCambio serviciosTipoCambio = (IServiciosTipoCambio)context.GetObject("ServiciosTipoCambio");
      DateTime fecha = new DateTime();
      string Fechas = string.Empty;
      double dias = 1;
      DateTime fFecha = serviciosTipoCambio.ObtenerMaxFechaPorMoneda(Convert.ToInt32(claveMoneda));
      string f = string.Empty;
    
      if (fFecha != DateTime.MinValue)
      {
        f = fFecha.ToString();
      }
      if (f == "")
      {
        fecha = DateTime.Now;
        Fechas = fecha.ToShortDateString();
      }
      else
      {
        // The latest date goes through ToString and Parse in the same culture before one day is
        // added. For example, a latest rate on the last day of a month yields the first day of the
        // next month.
        fecha = DateTime.Parse(f);
        fecha = fecha.AddDays(dias);
        Fechas = fecha.ToShortDateString();
      }
      return Fechas;
    }

    /// <summary>
    /// Returns the Valor of the first global configuration entry matching the field. Both a null
    /// result and an empty list produce an empty string.
    /// </summary>
    [SessionPerRequestFilter]
    public ActionResult ObtenerCampoValorByCampoSESS(string campo)
    {
      IApplicationContext context = ContextRegistry.GetContext();
      IServiciosConfiguracionGlobal serviciosConfiguracionGlobal = (IServiciosConfiguracionGlobal)context.GetObject("ServiciosConfiguracionGlobal");
      IList<ConfiguracionGlobal> listaConfiguracionGlobal = serviciosConfiguracionGlobal.ObtenerConfiguracionGlobalporCampoValor(campo);
      if (listaConfiguracionGlobal != null)
      {
        if (listaConfiguracionGlobal.Count > 0)
        {
          return new JsonDataResult(listaConfiguracionGlobal[0].Valor);
        }
        else
        {
          return new JsonDataResult("");
        }
      }
      else
      {
        return new JsonDataResult("");
      }
    }
    #endregion
  }
}
