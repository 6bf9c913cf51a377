/*
 * Serves accounts-payable (CXP) screens with JSON. Each action is marked SessionPerRequestFilter,
 * resolves the business service it needs by name from the Spring context, calls it, and wraps the
 * outcome in a JsonDataResult. That result is built by hand as an object literal with unquoted
 * keys, a success flag and a single-quoted message holding serialized JSON. Several actions
 * exchange Base64-wrapped JSON with the client. ObtenerDetalleMovimiento flattens detail rows into
 * a pipe-and-comma text that the private helpers at the end split back into typed object arrays.
 * Save actions log failures by request URL and roll back the NHibernate transaction before
 * reporting the exception message.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Script.Serialization;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.Security;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using ExcelDataReader;
using SuperADMINISTRADOR.Contabilidad;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using log4net;
using SuperADMINISTRADOR.Retenciones;
using SuperADMINISTRADOR.Web.Models;
using Spring.Context.Support;
using VelleLio.Base;

#endregion

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class CuentasPorPagarController : SuperAdminController
    {
          #region Métodos SL

          /// <summary>
          /// Turns a Base64-encoded JSON list of movement details into one text the client can
          /// edit: each detail becomes 25 fields joined by "|", and details are joined by ",". The
          /// field order, indexes 0 to 24, is the one ModificarArrayMovimientoCXPDetalleSL reads,
          /// so adding, removing or moving a field here needs the same change there.
          /// </summary>
          [SessionPerRequestFilter]
          public ActionResult ObtenerDetalleMovimiento(string movDetalles)
          {
              try
              {
                  // The argument is decoded from Base64 first and then deserialized; a malformed
                  // string throws into the catch below.
                  var detalleMovimiento = (ListaMovimientoCXPDetalle)JsonManager.ConvertJsonToObject(typeof(ListaMovimientoCXPDetalle), EncryptionHelper.Base64Decode(movDetalles));
                  var context = Spring.Context.Support.ContextRegistry.GetContext();
                  var detalles = "";
                  // An empty list leaves detalles as an empty string, which is what the client
                  // receives. The SaldoAnterior slot (index 11) is filled from Importe. A null
                  // FechaVencimiento is written as empty text, and a null Banco or Moneda as 0;
                  // those are the values the parser maps back to null.
                  for (int i = 0; i < detalleMovimiento.Count; i++)
                  {
                      //id
                      detalles += detalleMovimiento[i].CXP.Id + "|" +
                      //proveedorId
                      detalleMovimiento[i].Proveedor.Id + "|" +
                      //cxpid
                      detalleMovimiento[i].ConceptoCargoAbonoCXP.Id + "|" +
                      //docuserie
                      detalleMovimiento[i].DocuSerie + "|" +
                      //docunumero
                      detalleMovimiento[i].DocuNumero + "|" +
                      //MovimientoAutomatico
                       detalleMovimiento[i].MovimientoAutomatico + "|" +
                      //docuasfectaserie
                      detalleMovimiento[i].DocuAfectaSerie + "|" +
                      //docuafectanumero
                      detalleMovimiento[i].DocuAfectaNumero + "|" +
                      //Importe
                      detalleMovimiento[i].Importe + "|" +
                      //NumPagos
                      detalleMovimiento[i].NumPagos + "|" +
                      //FechaVencimiento
                      (detalleMovimiento[i].FechaVencimiento == null ? "" : detalleMovimiento[i].FechaVencimiento.Value.ToShortDateString()) + "|" +
                      //SaldoAnterior
                      detalleMovimiento[i].Importe + "|" +
                      //Id
                      detalleMovimiento[i].Id + "|" +
                      //FormaPago
                      detalleMovimiento[i].FormaPago + "|" +
                      //FacturaProveedor
                      detalleMovimiento[i].FacturaProveedor + "|" +
                      //NomRel
                      detalleMovimiento[i].NumRel + "|" +
                      //BancoId
                      (detalleMovimiento[i].Banco != null ? detalleMovimiento[i].Banco.Id : 0) + "|" +
                      //MonedaId
                      (detalleMovimiento[i].Moneda != null ? detalleMovimiento[i].Moneda.Id : 0) + "|" +
                      //TipoCambio
                      detalleMovimiento[i].TipoCambio + "|" +
                      //SubtotalGravado
                      detalleMovimiento[i].SubtotalGrabado + "|" +
                      //IvaGravado
                      detalleMovimiento[i].IvaGrabado + "|" +
                      //IvaRetenido
                      detalleMovimiento[i].IvaRetenido + "|" +
                      //IsrRetenido
                      detalleMovimiento[i].IsrRetenido + "|" +
                      //SubtotalTasa0
                      detalleMovimiento[i].SubtotalTasa0 + "|" +
                      //SubtotalExento
                      detalleMovimiento[i].SubtotalExento;
                      // The separator goes only between details, so two details give
                      // "first,second" with no trailing comma, and splitting on "," yields one
                      // entry per detail.
                      if (i + 1 < detalleMovimiento.Count)
                          detalles += ",";
                  }

                  return new JsonDataResult(detalles);
              }
              catch (Exception ex)
              {
                  // Errors are logged under a logger named by the request URL and the transaction
                  // is rolled back. The client then gets a text starting with "false|" and the
                  // quoted exception message instead of the field list.
                  LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex);
                  NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                  return new JsonDataResult("false|'" + ex.Message + "'");
              }
          }

          /// <summary>
          /// Returns the balance analysis of one supplier for an account, date, company and branch.
          /// The supplier is looked up first; when FindById gives null the movement service is not
          /// called and success is false. The fecha string is passed to the service unparsed.
          /// </summary>
          [SessionPerRequestFilter]
          public ActionResult ObtenerAnalisisSaldosSL(int idProveedor, int idCuenta, string fecha, int idEmpresa, int idSucursal)
          {
              var context = Spring.Context.Support.ContextRegistry.GetContext();
              var movimientoCXPService = ((IServiciosMovimientoCXP)(context["ServiciosMovimientoCXP"]));
              var proveedorService = ((IServiciosProveedor)(context["ServiciosProveedor"]));

              var proveedor = proveedorService.FindById(idProveedor);
              if (proveedor != null)
              {
                  IList<MovimientoAuxiliarDetalle> analisisSaldos = new List<MovimientoAuxiliarDetalle>();
                  IList<MovimientoAuxiliarDetalle> analisisSaldosTotal = new List<MovimientoAuxiliarDetalle>();
                  // The list from ObtenerAnalisisSaldos is serialized as returned; the other local
                  // refers to the same list.
                  analisisSaldosTotal = movimientoCXPService.ObtenerAnalisisSaldos(proveedor.Id, fecha, idEmpresa, idSucursal, idCuenta);
                  analisisSaldos = analisisSaldosTotal;
                  return
                   new JsonDataResult("{ success: true, message: '" + JsonManager.ConvertObjectToJSON(analisisSaldosTotal.Cast<MovimientoAuxiliarDetalle>().ToList()) + "'}");
              }
              return new JsonDataResult("{ success: false, message: 'No Existe el Proveedor.'}");
          }

          /// <summary>
          /// Lists poliza types; a null result from the service becomes {success:false}, while an
          /// empty list still reports success.
          /// </summary>
          [SessionPerRequestFilter]
          public ActionResult ObtenerTipoPoliza()
          {
              var context = Spring.Context.Support.ContextRegistry.GetContext();
              var tipoPolizaCXPService = ((IServiciosTipoPolizaCXP)(context["ServiciosTipoPolizaCXP"]));
              var tipoPoliza = tipoPolizaCXPService.ObtenerTiposPolizas();
              if (tipoPoliza != null)
              {
                  return new JsonDataResult("{success:true, message:'" + JsonManager.ConvertObjectToJSON(tipoPoliza, string.Empty) + "'}");
              }
              else
                  return new JsonDataResult("{success:false}");
          }

          /// <summary>
          /// Returns every CuentaDeCuentaPorPagar from FindAll, with no filtering and no failure
          /// branch; an exception here is not caught by this action.
          /// </summary>
          [SessionPerRequestFilter]
          public ActionResult ObtenerCuentasDeCuentasPorPagar()
          {
              var context = Spring.Context.Support.ContextRegistry.GetContext();
              var cuentaDeCuentaPorPagarService = ((IServiciosCuentaDeCuentaPorPagar)(context["ServiciosCuentaDeCuentaPorPagar"]));

              return
               new JsonDataResult("{ success: true, message: '" + JsonManager.ConvertObjectToJSON(cuentaDeCuentaPorPagarService.FindAll().Cast<CuentaDeCuentaPorPagar>().ToList()) + "'}");
          }

          /// <summary>
          /// Responds with the bare value of ObtenerUltimoMesPoliza for the given year as text, not
          /// wrapped in a success object.
          /// </summary>
          [SessionPerRequestFilter]
          public ActionResult ObtenerUltimoMesPoliza(int anio)
          {
              var context = Spring.Context.Support.ContextRegistry.GetContext();
              var asignacionPolizaService = ((IServiciosAsignacionPoliza)(context["ServiciosAsignacionPoliza"]));

              return
               new JsonDataResult(asignacionPolizaService.ObtenerUltimoMesPoliza(anio).ToString());
          }

          /// <summary>
          /// Same flow as ObtenerAnalisisSaldosSL, but asks ObtenerAnalisisSaldosPorVencerSL for
          /// the balances; a missing supplier yields success false with its own message.
          /// </summary>
          [SessionPerRequestFilter]
          public ActionResult ObtenerAnalisisSaldosPorVencerSL(int idProveedor, int idCuenta, string fecha, int idEmpresa, int idSucursal)
          {
              var context = Spring.Context.Support.ContextRegistry.GetContext();
              var movimientoCXPService = ((IServiciosMovimientoCXP)(context["ServiciosMovimientoCXP"]));
              var proveedorService = ((IServiciosProveedor)(context["ServiciosProveedor"]));

              var proveedor = proveedorService.FindById(idProveedor);
              if (proveedor != null)
              {
                  IList<MovimientoAuxiliarDetalle> analisisSaldos = new List<MovimientoAuxiliarDetalle>();
                  IList<MovimientoAuxiliarDetalle> analisisSaldosTotal = new List<MovimientoAuxiliarDetalle>();
                  analisisSaldosTotal = movimientoCXPService.ObtenerAnalisisSaldosPorVencerSL(proveedor.Id, fecha, idEmpresa, idSucursal, idCuenta);
                  analisisSaldos = analisisSaldosTotal;
                  return
                   new JsonDataResult("{ success: true, message: '" + JsonManager.ConvertObjectToJSON(analisisSaldosTotal.Cast<MovimientoAuxiliarDetalle>().ToList()) + "'}");
              }
              return new JsonDataResult("{ success: false, message: 'No Existe el Cliente.'}");
          }

          /// <summary>
          /// Saves or updates one movement sent as Base64-encoded JSON. It returns the stored
          /// movement, again as Base64-encoded JSON, inside the message.
          /// </summary>
          [SessionPerRequestFilter]
          public ActionResult GuardarActualizarMovimientoCXPSL(string CapturaMovimiento = "")
          {
              // Decoding and deserializing run before the try, so a bad payload throws out of the
              // action instead of reaching the logging and rollback below.
              CapturaMovimiento = EncryptionHelper.Base64Decode(CapturaMovimiento);
              MovimientoCXP movimientoCXPNuevo = (MovimientoCXP)JsonManager.ConvertJsonToObject(typeof(MovimientoCXP), CapturaMovimiento);
              try
              {
                  var context = Spring.Context.Support.ContextRegistry.GetContext();
                  var servicioMovimientoCXP = ((IServiciosMovimientoCXP)(context["ServiciosMovimientoCXP"]));

                  // Id picks the path: a movement with Id 0 goes to SaveSL, while one with Id 15,
                  // for example, goes to UpdateSL. The object returned by the service, not the
                  // input, is what gets serialized.
                  movimientoCXPNuevo = movimientoCXPNuevo.Id > 0 ? servicioMovimientoCXP.UpdateSL(movimientoCXPNuevo) : servicioMovimientoCXP.SaveSL(movimientoCXPNuevo);

                  var message = EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(movimientoCXPNuevo));
                  return new JsonDataResult("{success:true,message:'" + message + "'}");
              }
              catch (Exception ex)
              {
                  LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex);
                  NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                  // Apostrophes are stripped because the message sits inside single quotes, and
                  // one left in would end the quoted text early.
                  return new JsonDataResult("{success:false,message:'" + ex.Message.Replace("'", "") + "'}");
              }
          }

          /// <summary>
          /// Builds and saves the poliza assignment for an id, year and month. It works from a
          /// comma-separated list of detail rows, each shaped "catalogId|start|end|order".
          /// </summary>
          [SessionPerRequestFilter]
          public ActionResult GuardarActualizarAsignaPoliza(int id, int anio, int mes, string arreglo)
          {
              // Split runs outside the try, so a null arreglo throws without the logging and
              // rollback. An empty string splits into one empty row, which fails inside the helper
              // on the missing second field and lands in the catch.
              var arregloDetallePoliza = arreglo.Split(',');
              try
              {
                  var context = Spring.Context.Support.ContextRegistry.GetContext();
                  var asignacionPolizaServices = ((IServiciosAsignacionPoliza)(context["ServiciosAsignacionPoliza"]));

                  // The helper turns each row into [int, DateTime, DateTime, int] and
                  // GetListDetailSL builds the detail list from those arrays.
                  // ObtenerAsignacionPolizaSL then combines that list with id, anio and mes before
                  // Save persists the result.
                  var detallePoliza = asignacionPolizaServices.GetListDetailSL(ModificarArrayAsignacionPolizaDetalleSL(arregloDetallePoliza));
                  
                  var crearAsignacionPoliza = asignacionPolizaServices.ObtenerAsignacionPolizaSL(id, anio, mes, detallePoliza);
                  asignacionPolizaServices.Save(crearAsignacionPoliza);
                  return
                      new JsonDataResult("{success:true, message:'" + JsonManager.ConvertObjectToJSON(crearAsignacionPoliza) + "'}");
              }
              catch (Exception ex)
              {
                  LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex);
                  NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                  return new JsonDataResult("{success:false,message:'" + ex.Message + "'}");
              }
          }

          /// <summary>
          /// Asks the service for the poliza number (Clave) of a type on a date for a company and
          /// branch. It sends that number inside a new MovimientoCXP that carries only Clave.
          /// </summary>
          [SessionPerRequestFilter]
          public ActionResult BuscarNumeroPorTipoPoliza(int idEmpresa, int idSucursal, int idTipoPoliza, string fecha1)
          {
              var context = Spring.Context.Support.ContextRegistry.GetContext();
              var servicioMovimientoCXP = ((IServiciosMovimientoCXP)(context["ServiciosMovimientoCXP"]));
              // DateTime.Parse uses the server's current culture, so fecha1 must follow that
              // format; an unparsable value throws and is not caught here.
              var fecha = DateTime.Parse(fecha1);
              var mipoliza = new MovimientoCXP { Clave = servicioMovimientoCXP.BuscarNumeroPorTipoPoliza(idEmpresa, idSucursal, idTipoPoliza, fecha) };
              if (mipoliza != null)
              {
                  return
                      new JsonDataResult("{success:true, message:'" + JsonManager.ConvertObjectToJSON(mipoliza, "") + "'}");
              }
              else
                  return new JsonDataResult("{success:false}");
          }

          /// <summary>
          /// Reports the class of a poliza type. The service value 0 returns success false, and any
          /// other value is sent as a bare number, e.g. {success:true,message:2}.
          /// </summary>
          [SessionPerRequestFilter]
          public ActionResult ObtenerTipoClasePoliza(int idTipoPoliza)
          {
              var context = Spring.Context.Support.ContextRegistry.GetContext();
              var servicioMovimientoCXP = ((IServiciosMovimientoCXP)(context["ServiciosMovimientoCXP"]));
              var tipoClase = servicioMovimientoCXP.ObtenerTipoClasePoliza(idTipoPoliza);
              if (tipoClase == 0)
              {
                  return new JsonDataResult("{success:false,message:0 }");
              }
              else
              {
                  return new JsonDataResult("{success:true,message:" + tipoClase + "}");
              }
          }

          /// <summary>
          /// Finds one movement by its number within a type, date, company and branch. A hit is
          /// returned as Base64-encoded JSON with no success wrapper, so the client must tell it
          /// from the plain {success:false} sent when the service returns null.
          /// </summary>
          [SessionPerRequestFilter]
          public ActionResult BuscarMovimientoPorNumero(int idEmpresa, int idSucursal, int idTipoPoliza, string fecha1, int numero)
          {
              var context = Spring.Context.Support.ContextRegistry.GetContext();
              var servicioMovimientoCXP = ((IServiciosMovimientoCXP)(context["ServiciosMovimientoCXP"]));
              var fecha = DateTime.Parse(fecha1);
              var mipoliza = servicioMovimientoCXP.BuscarNumeroPorTipoPoliza(idEmpresa, idSucursal, idTipoPoliza, fecha, numero);
              if (mipoliza != null)
              {
                  return
                      new JsonDataResult(EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(mipoliza, "")));
              }
              else
                  return new JsonDataResult("{success:false}");

          }

          /// <summary>
          /// Looks up the poliza assignment for a year and month; null gives success false,
          /// otherwise the assignment is serialized into the message.
          /// </summary>
          [SessionPerRequestFilter]
          public ActionResult BuscarPolizaAsignada(int anio, int mes)
          {
              var context = Spring.Context.Support.ContextRegistry.GetContext();
              var asignacionPolizaServices = ((IServiciosAsignacionPoliza)(context["ServiciosAsignacionPoliza"]));

              var mipoliza = asignacionPolizaServices.BuscarPolizaAsignada(anio, mes);
              if (mipoliza != null)
              {                  
                  return
                      new JsonDataResult("{success:true, message:'" + JsonManager.ConvertObjectToJSON(mipoliza, "") + "'}");
              }
              else
                  return new JsonDataResult("{success:false}");
          }


          #endregion

          #region Funciones & Métodos

          /// <summary>
          /// Parses poliza assignment rows of the form "catalogId|start|end|order" into object
          /// arrays of [int, DateTime, DateTime, int], one per row, in input order.
          /// </summary>
          private Array ModificarArrayAsignacionPolizaDetalleSL(Array detalleMovimiento)
        {
            var context = Spring.Context.Support.ContextRegistry.GetContext();     
            var detallePoliza = new List<Array>();

            for (var i = 0; i < detalleMovimiento.Length; i++)
            {
                var tmpArray = ((string)(detalleMovimiento.GetValue(i))).Split(new[] { '|' });

                var detalleMovi = new List<object>();

                var catalogoId = 0;
                // TryParse leaves catalogoId at 0 for a non-numeric first field, while the dates
                // and the order use Parse and throw on bad text. A row with fewer than four fields
                // throws IndexOutOfRangeException. For "7|<start>|<end>|2" the result is [7,
                // start, end, 2].
                int.TryParse(tmpArray[0].ToString(), out catalogoId);
                var finicio = DateTime.Parse(tmpArray[1]);
                var ffinal = DateTime.Parse(tmpArray[2]);
                var ordenamiento = int.Parse(tmpArray[3]);

                detalleMovi.Add(catalogoId);
                detalleMovi.Add(finicio);
                detalleMovi.Add(ffinal);
                detalleMovi.Add(ordenamiento);

                detallePoliza.Add(detalleMovi.ToArray());
            }
            return detallePoliza.ToArray();
        }     

        /// <summary>
        /// Rebuilds movement detail rows from the 25-field text produced by
        /// ObtenerDetalleMovimiento into 26-element object arrays. Fields 0 to 11 keep their
        /// positions, and the parsed field 12 and the row index take positions 12 and 13. That
        /// shifts fields 13 to 24 up by one, so subtotalExento ends at 25. A row with fewer than 25
        /// fields throws IndexOutOfRangeException.
        /// </summary>
        private Array ModificarArrayMovimientoCXPDetalleSL(Array detalleMovimiento)
        {
            var context = Spring.Context.Support.ContextRegistry.GetContext();
            var servicioCargoAbono = ((IServiciosConceptoCargoAbonoCuentaPorPagar)(context["ServiciosConceptoCargoAbonoCuentaPorPagar"]));
            var movimientoDetalleInventario = new List<Array>();

            for (var i = 0; i < detalleMovimiento.Length; i++)
            {
                var tmpArray = ((string)(detalleMovimiento.GetValue(i))).Split(new[] { '|' });

                var detalleMovi = new List<object>();

                // The account, supplier, bank and currency are new objects holding only an Id. The
                // charge/credit concept is loaded through FindById, so each row costs one service
                // lookup.
                var cxP = new CuentaDeCuentaPorPagar { Id = Int32.Parse(tmpArray[0]) };
                var proveedor = new ProveedorDTO { Id = Int32.Parse(tmpArray[1]) };
                var cargoAbono = servicioCargoAbono.FindById(int.Parse(tmpArray[2]));
                var docuserie = tmpArray[3];
                var docunumero = Int64.Parse(tmpArray[4]);
                bool? movimientoAutomatico;                
                // Any non-empty text in field 5 counts as true; only an empty field gives false.
                if (tmpArray[5] == "") {
                    movimientoAutomatico = false;
                }                    
                else
                {
                    movimientoAutomatico = true;
                }

                var docuafectaserie = tmpArray[6];
                var docuafectanumero = Int64.Parse(tmpArray[7]);
                var importe = Decimal.Parse(tmpArray[8]);
                var numpagos = Int32.Parse(tmpArray[9]);
                DateTime? fechavencimiento;
                // An empty field 10 becomes a null due date, matching the empty text written for a
                // null FechaVencimiento.
                if (tmpArray[10] == "")
                    fechavencimiento = null;
                else
                    fechavencimiento = DateTime.Parse(tmpArray[10]);
                var saldoanterior = Decimal.Parse(tmpArray[11]);
                var formapago = tmpArray[13].ToString();
                var FacturaProveedor = "";
                if (tmpArray[14] != null)
                {
                    FacturaProveedor = tmpArray[14].ToString();
                }
                var numrel = 0;
                // An empty field 15 leaves numrel at 0; any other text must be an integer or
                // Int32.Parse throws.
                if (!string.IsNullOrEmpty(tmpArray[15]))
                {
                    numrel = Int32.Parse(tmpArray[15].ToString());
                }
                var detallePolizaID = 0;
                // A non-numeric field 12 leaves detallePolizaID at 0. detalleId is the row's
                // position in the input, so the first row gets 0, the second 1.
                Int32.TryParse(tmpArray[12].ToString(), out detallePolizaID);
                var detalleId = i;

                var banco = new Banco { Id = Int32.Parse(tmpArray[16]) };
                var moneda = new Moneda { Id = Int32.Parse(tmpArray[17]) };
                // Fields 18 to 24 are parsed with decimal.Parse in the current culture, the same
                // culture the concatenation in ObtenerDetalleMovimiento used to write them; text
                // such as an empty field throws.
                var tipoCambio = decimal.Parse(tmpArray[18]);
                var subtotalGravado = decimal.Parse(tmpArray[19]);
                var ivaGravado = decimal.Parse(tmpArray[20]);
                var ivaRetenido = decimal.Parse(tmpArray[21]);
                var isrRetenido = decimal.Parse(tmpArray[22]);
                var subtotalTasa0 = decimal.Parse(tmpArray[23]);
                var subtotalExento = decimal.Parse(tmpArray[24]);

                detalleMovi.Add(cxP);
                detalleMovi.Add(proveedor);
                detalleMovi.Add(cargoAbono);
                detalleMovi.Add(docuserie);
                detalleMovi.Add(docunumero);
                detalleMovi.Add(movimientoAutomatico);
                detalleMovi.Add(docuafectaserie);
                detalleMovi.Add(docuafectanumero);
                detalleMovi.Add(importe);
                detalleMovi.Add(numpagos);
                detalleMovi.Add(fechavencimiento);
                detalleMovi.Add(saldoanterior);
                detalleMovi.Add(detallePolizaID);
                detalleMovi.Add(detalleId);
                detalleMovi.Add(formapago);
                detalleMovi.Add(FacturaProveedor);
                detalleMovi.Add(numrel);
                // A bank or currency Id of 0, which ObtenerDetalleMovimiento writes when the
                // object was null, is turned back into null here.
                detalleMovi.Add(banco.Id == 0 ? null : banco);
                detalleMovi.Add(moneda.Id == 0 ? null : moneda);
                detalleMovi.Add(tipoCambio);
                detalleMovi.Add(subtotalGravado);
                detalleMovi.Add(ivaGravado);
                detalleMovi.Add(ivaRetenido);
                detalleMovi.Add(isrRetenido);
                detalleMovi.Add(subtotalTasa0);
                detalleMovi.Add(subtotalExento);

                movimientoDetalleInventario.Add(detalleMovi.ToArray());
            }
            return movimientoDetalleInventario.ToArray();
        }
         
        /// <summary>
        /// Parses the same pipe-delimited layout as ModificarArrayMovimientoCXPDetalleSL but reads
        /// only fields 0 to 12. Each output array has 14 elements, ending with the poliza detail id
        /// and the row index, and any later fields are ignored.
        /// </summary>
        private Array ModificarArrayMovimientoCXPDetalle(Array detalleMovimientoInventario)
        {
            var context = Spring.Context.Support.ContextRegistry.GetContext();
            var servicioCargoAbono = ((IServiciosConceptoCargoAbonoCuentaPorPagar)(context["ServiciosConceptoCargoAbonoCuentaPorPagar"]));
            var movimientoDetalleInventario = new List<Array>();

            for (var i = 0; i < detalleMovimientoInventario.Length; i++)
            {
                var tmpArray = ((string)(detalleMovimientoInventario.GetValue(i))).Split(new[] { '|' });

                var detalleMovi = new List<object>();

                var cxP = new CuentaDeCuentaPorPagar { Id = Int32.Parse(tmpArray[0]) };
                var proveedor = new ProveedorDTO { Id = Int32.Parse(tmpArray[1]) };
                var cargoAbono = servicioCargoAbono.FindById(int.Parse(tmpArray[2]));
                var docuserie = tmpArray[3];
                var docunumero = Int64.Parse(tmpArray[4]);
                bool? movimientoAutomatico;
                // Same rule as in ModificarArrayMovimientoCXPDetalleSL: an empty field 5 means
                // false, any other text true.
                if (tmpArray[5] == "")
                    movimientoAutomatico = false;
                else
                    movimientoAutomatico = true;
                var docuafectaserie = tmpArray[6];
                var docuafectanumero = Int64.Parse(tmpArray[7]);
                var importe = Decimal.Parse(tmpArray[8]);
                var numpagos = Int32.Parse(tmpArray[9]);
                DateTime? fechavencimiento;
                if (tmpArray[10] == "")
                    fechavencimiento = null;
                else
                    fechavencimiento = DateTime.Parse(tmpArray[10]);
                var saldoanterior = Decimal.Parse(tmpArray[11]);
                var detallePolizaID = 0;
                Int32.TryParse(tmpArray[12].ToString(), out detallePolizaID);
                var detalleId = i;

                detalleMovi.Add(cxP);
                detalleMovi.Add(proveedor);
                detalleMovi.Add(cargoAbono);
                detalleMovi.Add(docuserie);
                detalleMovi.Add(docunumero);
                detalleMovi.Add(movimientoAutomatico);
                detalleMovi.Add(docuafectaserie);
                detalleMovi.Add(docuafectanumero);
                detalleMovi.Add(importe);
                detalleMovi.Add(numpagos);
                detalleMovi.Add(fechavencimiento);
                detalleMovi.Add(saldoanterior);
                detalleMovi.Add(detallePolizaID);
                detalleMovi.Add(detalleId); 
                movimientoDetalleInventario.Add(detalleMovi.ToArray());
            }
            return movimientoDetalleInventario.ToArray();
        }


          #endregion
    }
}
