/*
 * Controller actions that take production data sent by the client, turn it into entities through
 * service objects looked up by name in the Spring application context, save or update them, and
 * answer with JSON. Read actions load lists and serialize them. Private helpers split delimited
 * row strings into positional object arrays. Empty input, empty results and caught exceptions all
 * produce an empty-string JSON result, and most catch blocks first roll back the transaction on
 * the database named by the smgr field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using VelleLio.Base;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Controllers
{
  public   partial class ProduccionController:SuperAdminController
  {
      /// <summary>
      /// The catch blocks below use this shared instance to name the database whose transaction is
      /// rolled back. The SessionManager each action creates locally is a separate object.
      /// </summary>
      private SessionManager smgr = new SessionManager();


      /// <summary>
      /// The attribute still applies to SaveCalifacadorPostProduccionDetalleSL, because the region
      /// directive between them is ignored by the parser.
      /// </summary>
      [SessionPerRequestFilter]
      #region Funciones de ProduccionCalificadores

      public ActionResult SaveCalifacadorPostProduccionDetalleSL(int idPostProduccionDetalle, string  calificadoresDetallePostProduccion)
      {
          // Services are resolved here, before the try block. If a name has no object definition
          // in the Spring context, the exception escapes the action instead of producing the empty
          // result.
          SessionManager sesion = new SessionManager();
          IApplicationContext contextObj = ContextRegistry.GetContext();
          //Inicializar Servicios
          IServiciosPostProduccion serviciosPostProduccion = (IServiciosPostProduccion)contextObj.GetObject("ServiciosPostProduccion");
          IServiciosPostProduccionDetalle serviciosPostProduccionDetalle= (IServiciosPostProduccionDetalle)contextObj.GetObject("ServiciosPostProduccionDetalle");
          IServiciosCalificaPostProduccionDetalle serviciosCalificadoresPostProduccionDetalle = (IServiciosCalificaPostProduccionDetalle)contextObj.GetObject("ServiciosCalificaPostProduccionDetalle");
          IServiciosCalificadordeProductoTerminado serviciosCalificadordeProductoTerminado = (IServiciosCalificadordeProductoTerminado)contextObj.GetObject("ServiciosCalificadordeProductoTerminado");
      
          try
          {
              // Placeholder only; it is replaced by the list the service builds from the parsed
              // rows.
              IList<CalificaPostProduccionDetalle> CalificadoresPostProduccionDetalle = new List<CalificaPostProduccionDetalle>();
              // Collects each qualifier after it has been saved or updated, and becomes the JSON
              // response.
              List<CalificaPostProduccionDetalle> CalificadoresPPD = new List<CalificaPostProduccionDetalle>();
              
              //Convertir las cadenas
              System.Array[] ListaCalificadoresPostProd = JScript.ConvertirEnArreglo(calificadoresDetallePostProduccion);

              // When the parsed array has no rows, the action returns the empty result without
              // reading or writing anything.
              if (ListaCalificadoresPostProd.Length > 0)
              {
                  
                  //primero obtenemos la Post Producción
                  PostProduccionDetalle PPDetalle = serviciosPostProduccionDetalle.FindById(idPostProduccionDetalle);

                  //Convertimos los calificadores
                  CalificadoresPostProduccionDetalle = serviciosPostProduccionDetalle.ObtenerListaCalificadorDetalle(ListaCalificadoresPostProd, PPDetalle);
                  
                
                  // The service turns the parsed rows into qualifier entities tied to the detail
                  // loaded above. If none come back, the empty result is returned.
                  if (CalificadoresPostProduccionDetalle.Count > 0)
                  {
                      foreach (CalificaPostProduccionDetalle CalificadorPostProduccionDetalle in CalificadoresPostProduccionDetalle)
                      
                      {

                          // An Id of 0 marks a qualifier that has not been stored yet, so it is
                          // inserted. Any other Id updates the existing row.
                          if (CalificadorPostProduccionDetalle.Id  == 0)
                          {
                              //Guardamos el Calificador de la post Producción Detalle
                              serviciosCalificadoresPostProduccionDetalle.Save(CalificadorPostProduccionDetalle);
                              
                          }
                          else
                          {
                              //Actualizamos el Calificador de la post Producción Detalle
                              serviciosCalificadoresPostProduccionDetalle.Update(CalificadorPostProduccionDetalle);
                             
                          }
                          CalificadordeProductoTerminado CalificadorProdTermindado;
                          // After the write, the product qualifier reference is replaced with the
                          // entity loaded by its Id, so the JSON sent back carries the loaded
                          // qualifier.
                          CalificadorProdTermindado = serviciosCalificadordeProductoTerminado.FindById(CalificadorPostProduccionDetalle.CalificadordeProductoTerminado.Id);
                          CalificadorPostProduccionDetalle.CalificadordeProductoTerminado = CalificadorProdTermindado;
                          CalificadoresPPD.Add(CalificadorPostProduccionDetalle);
                      }
                      return (new JsonDataResult(JsonManager.ConvertObjectToJSON(CalificadoresPPD)));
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
          catch
          {
              // Any exception from parsing, loading or saving ends here. The transaction is rolled
              // back and the client gets the same empty result as for empty input, so it cannot
              // tell a failure from no data.
              NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase);
            return new JsonDataResult("");
          }

      }

      /// <summary>
      /// The doc comment sits between the attribute and the method, and the attribute still applies
      /// to SavePostProduccionComponentesDetalleSL.
      /// </summary>
      [SessionPerRequestFilter]
      ///  Salvar los Datos Postproduccion sin el Lote
      public ActionResult SavePostProduccionComponentesDetalleSL(int idProduccion,string detallePostProduccionComponentes)
      {
          SessionManager sesion = new SessionManager();
          IApplicationContext contextObj = ContextRegistry.GetContext();
          //Inicializar Servicios
          IServiciosPostProduccion serviciosPostProduccion = (IServiciosPostProduccion)contextObj.GetObject("ServiciosPostProduccion");
          // The component detail service parses rows, saves components, resets and updates series,
          // and removes orphan lots. The in-process lot service stores one movement record per
          // lot.
          IServiciosPostProduccionComponentesDetalle serviciosPostProduccionComponentesDetalle = (IServiciosPostProduccionComponentesDetalle)contextObj.GetObject("ServiciosPostProduccionComponentesDetalle");
          IServiciosLotesMovimientosDetalleEnProceso serviciosLotesMovimientosDetalleEnProceso = (IServiciosLotesMovimientosDetalleEnProceso)contextObj.GetObject("ServiciosLotesMovimientosDetalleEnProceso");
          try
          {
              //Convertir las cadenas
              System.Array[] ListaProduccionComponentes = JScript.ConvertirEnArreglo(detallePostProduccionComponentes);

              // With no parsed rows, nothing is loaded or written and the empty result is
              // returned.
              if (ListaProduccionComponentes.Length > 0)
              {
                  //Obtenemos la Producción
                  PostProduccion Produccion = serviciosPostProduccion.FindById(idProduccion);
                  //Obtenemos El Detalle de la Post Producción
                  List<PostProduccionComponentesDetalle> DetallePPComponentes = serviciosPostProduccionComponentesDetalle.ObtenerProduccionComponentes(ListaProduccionComponentes, Produccion);
                  // When the service yields no components, the loop is skipped, but the orphan
                  // cleanup still runs and the serialized list is returned instead of the empty
                  // string.
                  if (DetallePPComponentes.Count > 0)

                  {
                      foreach (PostProduccionComponentesDetalle item in DetallePPComponentes)
                      {
                        
                          // The component is written first because the lot records and the series
                          // calls below refer to it and to item.Id.
                          if (item.Id == 0)
                          {
                              //Guardamos el Producto de la post Producción Detalle
                              serviciosPostProduccionComponentesDetalle.Save(item);
                              
                          }
                          else
                          {
                              //Actualizamos el Producto de la post Producción Detalle
                              serviciosPostProduccionComponentesDetalle.Update(item);
                              
                          }

                          //Si tiene detalle de lotes, entonces tenemos que pasar el detalle de lotes al detallecomponente
                          if (item.ListaLotesdeInventario != null)
                          {
                              if (item.ListaLotesdeInventario.Count > 0)
                              {


                                  // Each lot sent with the component creates a new in-process
                                  // movement record on every call. Lots already recorded earlier
                                  // are not looked up here.
                                  foreach (LotesdeInventario lote in item.ListaLotesdeInventario)
                                  {
                                      //Tenemos el Lote, hay que generar el Objeto De detalle en proceso para el lote.
                                      LotesMovimientosDetalleEnProceso NuevoDetalledeproceso = new LotesMovimientosDetalleEnProceso();
                                      NuevoDetalledeproceso.ProduccionComponentesDetalle = item;
                                      NuevoDetalledeproceso.Lote = lote;
                                      NuevoDetalledeproceso.LoteId = lote.Id;
                                       NuevoDetalledeproceso.Fecha = DateTime.Now;
                                       // The amount comes from the lot's CantidadUltimoMovimiento.
                                       // ObtenerDetalledeComponentes fills that same property from
                                       // the stored movement quantity, so the value round-trips
                                       // between save and read.
                                       NuevoDetalledeproceso.Cantidad = lote.CantidadUltimoMovimiento;
                                      //Guardar el Nuevo del Lote
                                      serviciosLotesMovimientosDetalleEnProceso.Save(NuevoDetalledeproceso);
                                  }
                              }

                          }

                          //Ponemos cantidad en 0 en todas las series
                          serviciosPostProduccionComponentesDetalle.LimpiarListaSeriesenComponenetes(item.Id);

                          //Guardamos las Series Modificadas
                          if (item.ListaArticulosIdentificados != null)
                          {
                              // Series quantities for the component were reset to zero just before
                              // this. Only the series sent now are written back, so any series
                              // missing from the request stays at zero. Running the reset after
                              // this loop would wipe these updates.
                              if (item.ListaArticulosIdentificados.Count > 0)
                              {


                                  foreach (ArticuloIdentificado serie in item.ListaArticulosIdentificados)
                                  {
                                      
                                      // Each identified article is written against the component's
                                      // Id, which is why the component has to be stored before
                                      // this point.
                                      serviciosPostProduccionComponentesDetalle.ActualizarListaSeriesenComponenetes(serie, item.Id);
                                  }
                              }

                          }
                      }
                  }
                  // Runs once after all components, whether or not any were processed.
                  bool LotesProd = serviciosPostProduccionComponentesDetalle.LimpiarLotesHuerfanosdeProduccionenProceso ();
                  return (new JsonDataResult(JsonManager.ConvertObjectToJSON(DetallePPComponentes)));
              }
              else
              {
                  return new JsonDataResult("");
              }
          }
          catch
          {
              NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase);
            return new JsonDataResult("");
          }
      }

      [SessionPerRequestFilter]
      public ActionResult SaveProduccionInsumosSL(string listaInsumos)
      {
          // The JSON is deserialized outside the try block, so malformed input throws out of the
          // action rather than returning the empty result.
          ListaProduccionInsumos lista  = (ListaProduccionInsumos) JsonManager.ConvertJsonToObject(typeof(ListaProduccionInsumos), listaInsumos);
          SessionManager sesion = new SessionManager();
          Spring.Context.IApplicationContext contextObj = Spring.Context.Support.ContextRegistry.GetContext();
          SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosProduccionInsumos ServiciosProduccionInsumos = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosProduccionInsumos)contextObj.GetObject("ServiciosProduccionInsumos");

                  try
                  {
                      // The response serializes the list that was received, not the value
                      // GuardarListaProduccionInsumos returns.
                      ListaProduccionInsumos insumo = ServiciosProduccionInsumos.GuardarListaProduccionInsumos(lista);
                      return (new JsonDataResult(JsonManager.ConvertObjectToJSON(lista)));
                  }
                  catch
                  {
         
                      // Unlike the other actions, this catch does not roll back a transaction
                      // before returning the empty result.
                      return new JsonDataResult("");
                  }
              
      }



      [SessionPerRequestFilter]
      public ActionResult ObtenerListaProduccionInsumos()
      {

        List<ProduccionInsumos> ProduccionInsumos = new List<ProduccionInsumos>();


          SessionManager sesion = new SessionManager();
          Spring.Context.IApplicationContext contextObj = Spring.Context.Support.ContextRegistry.GetContext();
          SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosProduccionInsumos ServiciosProduccionInsumos = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosProduccionInsumos)contextObj.GetObject("ServiciosProduccionInsumos");
        try
        {
            // The cast only works when FindAll returns an actual List. Any other collection type
            // throws InvalidCastException, which ends in the rollback and the empty result.
            ProduccionInsumos = (List<ProduccionInsumos>) ServiciosProduccionInsumos.FindAll();

            return (new JsonDataResult(JsonManager.ConvertObjectToJSON(ProduccionInsumos)));

        }
        catch
        {

            NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase);

            return new JsonDataResult("");
        }
      }

      [SessionPerRequestFilter]
      public ActionResult ObtenerDetalledeProductoTerminado(int idProduccion)
      {

          SessionManager sesion = new SessionManager();
          Spring.Context.IApplicationContext contextObj = Spring.Context.Support.ContextRegistry.GetContext();
          IServiciosPostProduccionDetalle serviciosPostProduccionDetalle = (IServiciosPostProduccionDetalle)contextObj.GetObject("ServiciosPostProduccionDetalle");
          try
          {
              List<PostProduccionDetalle> DetalledeProductoTerminado = serviciosPostProduccionDetalle.ObtenerDetalledeProductoTermidado(idProduccion);
              // An empty list for the production gives the empty string rather than serialized
              // JSON.
              if (DetalledeProductoTerminado.Count > 0)
              {
                  return (new JsonDataResult(JsonManager.ConvertObjectToJSON(DetalledeProductoTerminado)));

              }
              else
              {
                  return new JsonDataResult("");
              }

          }
          catch
          {

              NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase);

              return new JsonDataResult("");
          }
      }
      #endregion

      #region Funciones de ProduccionComponentes
      
      /// <summary>
      /// The attribute applies to ObtenerDetalledeComponentes despite the doc comment placed before
      /// the method.
      /// </summary>
      [SessionPerRequestFilter]
      /// Obtiene los Datos de la Post Producción Detalle de los componentes
      public ActionResult ObtenerDetalledeComponentes(int idProduccion)
      {
          SessionManager sesion = new SessionManager();
          Spring.Context.IApplicationContext contextObj = Spring.Context.Support.ContextRegistry.GetContext();
          IServiciosPostProduccionComponentesDetalle Services = (IServiciosPostProduccionComponentesDetalle)contextObj.GetObject("ServiciosPostProduccionComponentesDetalle");
          IServiciosPostProduccion ServicesPostProduccion = (IServiciosPostProduccion)contextObj.GetObject("ServiciosPostProduccion");
          IServiciosLotesMovimientosDetalleEnProceso ServiciosLotesMovimientosDetalleEnProceso = (IServiciosLotesMovimientosDetalleEnProceso)contextObj.GetObject("ServiciosLotesMovimientosDetalleEnProceso");
          // The lot service is needed to load the full inventory lot for each in-process movement.
          IServiciosLotesdeInventario ServiciosLotes = (IServiciosLotesdeInventario)contextObj.GetObject("ServiciosLotesdeInventario");
          
        try
        {
            // Every component is enriched with its lots before the whole list is serialized once.
            List<PostProduccionComponentesDetalle> DetalledeComponentes = Services.ObtenerDetalledeComponentes(idProduccion);
            if (DetalledeComponentes.Count > 0)
            {
                List<LotesMovimientosDetalleEnProceso> ListaLotesMovimientosDetalleEnProceso = new List<LotesMovimientosDetalleEnProceso>();
                //Por CADA ITEM CALCULAMOS LOS LOTES
                foreach (PostProduccionComponentesDetalle item in DetalledeComponentes)
                {
                   
                    // Each component's in-process movements are loaded by its Id, one service call
                    // per component.
                    ListaLotesMovimientosDetalleEnProceso = ServiciosLotesMovimientosDetalleEnProceso.ObtenerLotesPoridPostProduccionComponentesDetalle(item.Id);
                       ListaLotesdeInventario   ListaLotes = new ListaLotesdeInventario();
                    // Components with no movements keep whatever lot list the service gave them.
                    // Only components with movements get a new list.
                    if (ListaLotesMovimientosDetalleEnProceso.Count > 0)
                    {
                        foreach (LotesMovimientosDetalleEnProceso detalle in ListaLotesMovimientosDetalleEnProceso)
                            
                        {
                            // The new instance is discarded at once and replaced by the lot loaded
                            // by Id.
                            LotesdeInventario lote = new LotesdeInventario();
                            lote = ServiciosLotes.FindById(detalle.Lote.Id);
                            // The lot carries the quantity of this movement, not a stock figure,
                            // so the client sees how much of each lot went into the component.
                            lote.CantidadUltimoMovimiento = detalle.Cantidad;
                            ListaLotes.Add(lote);
                        }
                            item.ListaLotesdeInventario = ListaLotes;
                    }
                }
                return (new JsonDataResult(JsonManager.ConvertObjectToJSON(DetalledeComponentes)));


            }
            else
            {
                return new JsonDataResult("");
            }

        }
        catch
        {

            NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase);

           return new JsonDataResult("");
        }
      }

      #endregion

      #region Funciones Privadas para Manejar Arreglos

      /// <summary>
      /// Each input string is one detail row of at least 17 '|'-separated fields. Fields 0, 1 and
      /// 15 are ignored. A row with fewer fields throws IndexOutOfRangeException. Empty numeric
      /// fields become 0 and an empty date becomes DateTime.MinValue.
      /// </summary>
      private Array  ModificarArrayPostProduccionDetalle(Array detallePostProduccion)
      {
          
          // A single empty element is what the client sends for no rows, so it means nothing to
          // convert and null is returned. Any element that is not a string makes the cast throw.
          if (detallePostProduccion.Length == 1 && (string)detallePostProduccion.GetValue(0) == string.Empty)
          {
            
              return null;
          }

          List<Array>  NuevaLista = new List<Array>();

          for (int i = 0; i < detallePostProduccion.Length; i++)
          {

              string CadenaOrdenado = (string) detallePostProduccion.GetValue(i);

              //EN caso de necesitar añadir algún campo en el nuevo OBJETO, se le debe de agregar al final de la cadena y agregar un elemento más al arreglo cadena
              string[] Cadena = CadenaOrdenado.Split('|');

              List<Object> CadenaFinal = new List<object>();
              
             
              
              string desc = string.IsNullOrEmpty(Cadena[2]) ? string.Empty : Cadena[2];




              // Default when field 3 is empty: a one-element object array whose only element is
              // null.
              Array CalificadoresPostProduccionDetalle = Array.CreateInstance(typeof(object), 1);
              if (!string.IsNullOrEmpty(Cadena[3]))
              {
                  // Field 3 holds the qualifiers, separated by '°'. Each part is then split by '¬'
                  // in the qualifier helper.
                  CalificadoresPostProduccionDetalle = ModificarArrayPostProduccionCalificadoresDetalle(Cadena[3].Split('°'));

              }
              

              // Example: a row whose field 4 is "25" gives an ArticuloDTO with Id 25, while ""
              // gives Id 0. A non-numeric value throws FormatException.
              ArticuloDTO Articulo = new ArticuloDTO() { Id = int.Parse((Cadena[4]) ==  "" ? "0" : (Cadena[4])) };
              string comentario = string.IsNullOrEmpty(Cadena[5]) ? string.Empty : Cadena[5];
              
              CuentaInventario cInventario = new CuentaInventario() { Id = int.Parse((Cadena[6]) ==  "" ? "0" : (Cadena[6])) };

              ConceptoEntradaSalida cEntradaSalida = new ConceptoEntradaSalida() { Id = int.Parse((Cadena[7]) ==  "" ? "0" : (Cadena[7])) };

              decimal Costo = decimal.Parse((Cadena[8]) == "" ? "0" : (Cadena[8]));
              decimal Total = decimal.Parse((Cadena[9]) == "" ? "0" : (Cadena[9]));
              decimal Precio = decimal.Parse((Cadena[10]) == "" ? "0" : (Cadena[10]));
              // Status is parsed as an int and widened to decimal, so a value such as "1.5" throws
              // even though the variable is decimal.
              decimal Status = int.Parse((Cadena[11]) == "" ? "0" : (Cadena[11]));

              decimal Version = decimal.Parse((Cadena[12]) == "" ? "0" : (Cadena[12]));


              string Comentarios = string.IsNullOrEmpty(Cadena[13]) ? string.Empty : Cadena[13];
              // Convert.ToDateTime parses with the current culture, so the day and month order
              // depends on the server settings.
              DateTime UltimaModificacion = string.IsNullOrEmpty(Cadena[14]) ? new DateTime() : Convert.ToDateTime(Cadena[14]);
              //Id del insumo
              long Idinsumo = long.Parse((Cadena[16]) == "" ? "0" : (Cadena[16]));

            
              // The order of these adds fixes the positions readers of the array depend on:
              // description 0, qualifiers 1, article 2, comment 3, inventory account 4, in/out
              // concept 5, cost 6, total 7, price 8, status 9, version 10, comments 11, last
              // modified 12, supply Id 13.
              CadenaFinal.Add(desc);
              CadenaFinal.Add(CalificadoresPostProduccionDetalle);
              CadenaFinal.Add(Articulo);
              CadenaFinal.Add(comentario);
              CadenaFinal.Add(cInventario);
              CadenaFinal.Add(cEntradaSalida);
              CadenaFinal.Add(Costo);
              CadenaFinal.Add(Total);
              CadenaFinal.Add(Precio);
              CadenaFinal.Add(Status);
              CadenaFinal.Add(Version);
              CadenaFinal.Add(Comentarios);
              CadenaFinal.Add(UltimaModificacion);
              
             CadenaFinal.Add(Idinsumo);
             NuevaLista.Add(CadenaFinal.ToArray());
 
          }
          return  NuevaLista.ToArray();
      }

      /// <summary>
      /// Same scheme as the detail helper for component rows, read from fields 2 to 13 of each '|'
      /// split. It produces twelve elements: article, comment, inventory account, in/out concept,
      /// cost, total, price, status, version, comments, last modified and supply Id. Rows with
      /// fewer than 14 fields throw.
      /// </summary>
      private Array ModificarArrayPostProduccionComponentesDetalle(Array ComponentesdetallePostProduccion)
      {
          // A lone empty string means no component rows and yields null rather than an empty
          // array.
          if (ComponentesdetallePostProduccion.Length == 1 && (string)ComponentesdetallePostProduccion.GetValue(0) == string.Empty)
          {

              return null;
          }


          List<Array> NuevaLista = new List<Array>();


          
              for (int i = 0; i < ComponentesdetallePostProduccion.Length; i++)
              {



                  string[] Cadena = ((string)ComponentesdetallePostProduccion.GetValue(i)).Split('|');
                  //EN caso de necesitar añadir algún campo en el nuevo OBJETO, se le debe de agregar al final de la cadena y agregar un elemento más al arreglo cadena

                  List<object> CadenaFinal = new List<object>();



                  ArticuloDTO Articulo = new ArticuloDTO() { Id = int.Parse((Cadena[2]) == "" ? "0" : (Cadena[2])) };
                  string comentario = string.IsNullOrEmpty(Cadena[3]) ? string.Empty : Cadena[3];

                  CuentaInventario cInventario = new CuentaInventario() { Id = int.Parse((Cadena[4]) == "" ? "0" : (Cadena[4])) };
                  ConceptoEntradaSalida cEntradaSalida = new ConceptoEntradaSalida() { Id = int.Parse((Cadena[5]) == "" ? "0" : (Cadena[5])) };

                  decimal Costo = decimal.Parse((Cadena[6]) == "" ? "0" : (Cadena[6]));
                  decimal Total = decimal.Parse((Cadena[7]) == "" ? "0" : (Cadena[7]));
                  decimal Precio = decimal.Parse((Cadena[8]) == "" ? "0" : (Cadena[8]));
                  decimal Status = int.Parse((Cadena[9]) == "" ? "0" : (Cadena[9]));

                  decimal Version = decimal.Parse((Cadena[10]) == "" ? "0" : (Cadena[10]));


                  string Comentarios = string.IsNullOrEmpty(Cadena[11]) ? string.Empty : Cadena[11];
                  DateTime UltimaModificacion = string.IsNullOrEmpty(Cadena[12]) ? new DateTime() : Convert.ToDateTime(Cadena[12]);

                  // The supply Id is parsed as long, unlike the int Ids above.
                  long IdInsumos = long.Parse((Cadena[13]) == "" ? "0" : (Cadena[13]));

                  CadenaFinal.Add(Articulo);
                  CadenaFinal.Add(comentario);
                  CadenaFinal.Add(cInventario);
                  CadenaFinal.Add(cEntradaSalida);
                  CadenaFinal.Add(Costo);
                  CadenaFinal.Add(Total);
                  CadenaFinal.Add(Precio);
                  CadenaFinal.Add(Status);
                  CadenaFinal.Add(Version);
                  CadenaFinal.Add(Comentarios);
                  CadenaFinal.Add(UltimaModificacion);
                  CadenaFinal.Add(IdInsumos);
                  NuevaLista.Add(CadenaFinal.ToArray());



              }
  
              return NuevaLista.ToArray();
      }
      


      /// <summary>
      /// Converts qualifier entries split by '¬' into arrays of six elements. Entries whose
      /// qualifier Id is 0 or empty are dropped, so the result can be shorter than the input or
      /// empty, but it is null only for the lone empty string.
      /// </summary>
      private Array ModificarArrayPostProduccionCalificadoresDetalle(Array CalificadoresdetallePostProduccion)
      {
          if (CalificadoresdetallePostProduccion.Length == 1 && (string)CalificadoresdetallePostProduccion.GetValue(0) == string.Empty)
          {

              return null;
          }


          List<Array> NuevaLista = new List<Array>();






              for (int i = 0; i < CalificadoresdetallePostProduccion.Length; i++)
              {



                  //11¬75.0000¬1¬¬p¬0
                  string[] Cadena = ((string)CalificadoresdetallePostProduccion.GetValue(i)).Split('¬');
                  //EN caso de necesitar añadir algún campo en el nuevo OBJETO, se le debe de agregar al final de la cadena y agregar un elemento más al arreglo cadena

                  List<object> CadenaFinal = new List<object>();


                  //CalificadordeProductoTerminado
                  CalificadordeProductoTerminado cProductoT = new CalificadordeProductoTerminado() { Id = int.Parse((Cadena[0]) == "" ? "0" : (Cadena[0])) };
                  // Tracing the sample "11¬75.0000¬1¬¬p¬0": qualifier Id 11, value 75.0000, type
                  // 1, empty comment, order "p", version 0.
                  var valor = decimal.Parse((Cadena[1]) == "" ? "0" : (Cadena[1]));
                  var TipodePostProduccionDetalleCalificador = int.Parse((Cadena[2]) == "" ? "0" : (Cadena[2]));
                  string comentario = string.IsNullOrEmpty(Cadena[3]) ? string.Empty : Cadena[3];;

                  string calificadororden = string.IsNullOrEmpty(Cadena[4]) ? string.Empty : Cadena[4];;

                  int calificadorVersion = int.Parse((Cadena[5]) == "" ? "0" : (Cadena[5]));
                   // Only entries that name a qualifier are added. For the sample above the result
                   // is [qualifier 11, 75.0000, 1, "p", "p", 0].
                   if (cProductoT.Id != 0)
                   {
                  CadenaFinal.Add(cProductoT);
                  CadenaFinal.Add(valor);
                  CadenaFinal.Add(TipodePostProduccionDetalleCalificador);
                  // The order text fills both position 3 and position 4, and the parsed comment is
                  // not placed in the array.
                  CadenaFinal.Add(calificadororden);
                  CadenaFinal.Add(calificadororden);
                  CadenaFinal.Add(calificadorVersion);

                    
                            NuevaLista.Add(CadenaFinal.ToArray());
                    }

              }

              return NuevaLista.ToArray();
      }
      #endregion


      /// <summary>
      /// Has no try/catch and no rollback, so service or date-parsing exceptions propagate to MVC.
      /// An empty fechaDesde or fechaHasta defaults to the current date and time.
      /// </summary>
      [SessionPerRequestFilter]
      public ActionResult ObtenerControlPostProduccionPorPropiedades(int IdEmpresa,
                                                                       int idSucursal,
                                                                       string fechaDesde,
                                                                       string fechaHasta,
                                                                       int folio,
                                                                       int turno,
                                                                       int tipoDiarioMensual
                                                                       )
      {

          //Inicializa Fechas
          DateTime fechaInicial = DateTime.Now;
          DateTime fechaFinal = DateTime.Now;

          //Convertir fechas
          if (!String.IsNullOrEmpty(fechaDesde))
          {
              // Convert.ToDateTime uses the server culture, and an unparseable date throws before
              // any service is resolved.
              fechaInicial = Convert.ToDateTime(fechaDesde);
          }
          if (!String.IsNullOrEmpty(fechaHasta))
          {
              fechaFinal = Convert.ToDateTime(fechaHasta);
          }


          // This local shadows the smgr field inside this action.
          SessionManager smgr = new SessionManager();
          Spring.Context.IApplicationContext contextObj = Spring.Context.Support.ContextRegistry.GetContext();
          IServiciosPostProduccion Services = (IServiciosPostProduccion)contextObj.GetObject("ServiciosPostProduccion");
          // A value of 1 selects the overload that returns per-record control rows. Any other
          // value calls the overload that also receives the type and returns rows grouped per day.
          if (tipoDiarioMensual == 1)
          {
              List<PostProduccionControlDiarioMensualAcumulado> ListaControlPost = Services.ObtenerControlPostProduccionPorPropiedades(IdEmpresa, idSucursal, fechaInicial, fechaFinal, folio, turno);
              // Null and empty lists both give the empty-string result, so the client handles one
              // no-data case.
              if (ListaControlPost != null)
                  if (ListaControlPost.Count > 0)
                  {

                      return (new JsonDataResult(JsonManager.ConvertObjectToJSON(ListaControlPost))); ;
                  }
                  else
                  {
                      return (new JsonDataResult(""));
                  }
              else
              {
                  return (new JsonDataResult(""));
              }
          }
          else
          {
              // The same filters are passed, plus tipoDiarioMensual, which the per-day overload
              // receives to shape its grouping.
              List<ListaPorDiaPostProduccionControlDiarioMensualAcumulado> ListaControlPost = Services.ObtenerControlPostProduccionPorPropiedades(IdEmpresa, idSucursal, fechaInicial, fechaFinal, folio, turno,tipoDiarioMensual);
              if (ListaControlPost != null)
                  if (ListaControlPost.Count > 0)
                  {

                      return (new JsonDataResult(JsonManager.ConvertObjectToJSON(ListaControlPost))); ;
                  }
                  else
                  {
                      return (new JsonDataResult(""));
                  }
              else
              {
                  return (new JsonDataResult(""));
              }
          }
      }
  }
}
