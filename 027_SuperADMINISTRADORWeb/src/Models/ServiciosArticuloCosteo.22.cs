/*
 * Builds the inventory costing records (ArticuloCosteo) that one inventory movement detail line
 * produces, and returns them as a list. It reads the costing method of the line's inventory
 * account and the article's current stock. If the article uses identified cost, it emits one
 * record at the line's own unit cost. Otherwise average costing is worked out here step by step,
 * and UEPS and PEPS are passed to ObtenerlistaPEPSoUEPS. A local running stock, existenciaActual,
 * is moved up or down by each record's quantity and saved as that record's Existencia. If the
 * account's method is none of the three, the list comes back empty.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;


using log4net;
using Spring.Objects;
using NHibernate.Criterion;
using NHibernate;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using Spring.Context;
using Spring.Context.Support;


#endregion

//------------------------------------------------------------------------------
namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Código fuente de la clase ServiciosArticuloCosteo.
    /// </summary>
    public partial class ServiciosArticuloCosteo :ServiciosBarraBotones<ArticuloCosteo, long>, IServiciosArticuloCosteo
    {        
        /// <summary>
        /// SlSession is passed only to the stock lookup and to the PEPS/UEPS helper; the
        /// average-cost lookups below pass null. esPorCancelacion marks a line that reverses an
        /// earlier movement. costearDirectoNoDivivir makes average-cost credits use the last known
        /// cost instead of splitting the quantity at the point where stock runs out.
        /// datosTemporalSesion is forwarded only on the UEPS path.
        /// </summary>
        public List<ArticuloCosteo> ObtenerListaArticuloCosteoPorMovInvDetalle(MovimientoInventarioDetalle mid, NHibernate.IStatelessSession SlSession = null
            , bool esPorCancelacion = false, bool costearDirectoNoDivivir = false
            , string datosTemporalSesion = "")
        {
            // Starts empty, so a costing method not handled below gives an empty result rather
            // than null.
            List<ArticuloCosteo> costeoArticulo = new List<ArticuloCosteo>();
            // The collaborating services are looked up by name from the Spring application
            // context, not injected, so that context must be initialised before this method runs.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosArticuloServicio sas = ((IServiciosArticuloServicio)ctx.GetObject("ServiciosArticuloServicio"));
            IServiciosCuentaInventario sci = ((IServiciosCuentaInventario)ctx.GetObject("ServiciosCuentaInventario"));

            // The costing method belongs to the inventory account, not the article, so the same
            // article can be costed differently in different accounts.
            enumTipoCosteoArticulo costeo = sci.ObtenerCosteoCuentaInventario(mid.CuentaInventario.Id);
            // Stock before this line is applied, scoped to company, branch, account and article.
            // From here on it is used as a running balance that each generated record changes.
            Decimal existenciaActual = ObtenerExistenciaArticulo(mid.MovimientoInventario.Empresa.Id, mid.MovimientoInventario.Sucursal.Id, mid.CuentaInventario.Id, mid.ArticuloServicio.Id, SlSession);
            bool manejaCostoIdentificado = mid.ArticuloServicio.ManejoCostoIdentificado;

            // Identified-cost articles skip all averaging and layering. The record simply carries
            // the line's CostoUnitarioVenta as both Costo and CostoFinal.
            if (manejaCostoIdentificado)
            {
                ArticuloCosteo t_costoart = new ArticuloCosteo();
                t_costoart.IdEmpresa = mid.MovimientoInventario.Empresa;
                t_costoart.IdCuentaInventario = new CuentaInventarioDTO { Id = mid.CuentaInventario.Id, Clave = mid.CuentaInventario.Clave };
                t_costoart.IdSucursal = mid.MovimientoInventario.Sucursal;
                t_costoart.Articulo = mid.ArticuloServicio;
                t_costoart.Costo = mid.CostoUnitarioVenta;
                t_costoart.OrigenDestino = mid.OrigenDestino;
                t_costoart.OrigenDestinoAlterno = mid.OrigenDestinoAlterno;
                t_costoart.Actividad = mid.Actividad;
                t_costoart.MovimientoInventarioDetalleAfecta = mid.toDTOLigero();
                // A Fecha whose hour is 0 is treated as a date only, and the time part of Hora is
                // added to it. For example, Fecha 00:00 and Hora 14:30:15 give 14:30:15 on that
                // date. Because only the hour is checked, a Fecha of 00:45 also gets Hora added.
                // The same rule is repeated for every record built in this method.
                if (mid.Fecha.Hour == 0)
                {
                    t_costoart.Fecha = mid.Fecha.AddHours(mid.Hora.Hour).AddMinutes(mid.Hora.Minute).AddSeconds(mid.Hora.Second);
                }
                else
                {
                    t_costoart.Fecha = mid.Fecha;
                }
                // "C" (cargo) adds CantidadVenta to stock and "A" (abono) subtracts it. The
                // cancellation and normal branches set the same values here.
                if (mid.CargoAbono == "C")
                {
                    if(esPorCancelacion)
                    {
                        t_costoart.CantidadCargo = mid.CantidadVenta;
                        t_costoart.CostoFinal = mid.CostoUnitarioVenta;
                        existenciaActual = existenciaActual + mid.CantidadVenta;
                        t_costoart.Existencia = existenciaActual;
                    }
                    else
                    {
                        t_costoart.CantidadCargo = mid.CantidadVenta;
                        t_costoart.CostoFinal = mid.CostoUnitarioVenta;
                        existenciaActual = existenciaActual + mid.CantidadVenta;
                        t_costoart.Existencia = existenciaActual;
                    }
                }
                else if (mid.CargoAbono == "A")
                {
                    if(esPorCancelacion)
                    {
                        t_costoart.CantidadAbono = mid.CantidadVenta;
                        t_costoart.CostoFinal = mid.CostoUnitarioVenta;
                        existenciaActual = existenciaActual - mid.CantidadVenta;
                        t_costoart.Existencia = existenciaActual;
                    }
                    else
                    {
                        t_costoart.CantidadAbono = mid.CantidadVenta;
                        t_costoart.CostoFinal = mid.CostoUnitarioVenta;
                        existenciaActual = existenciaActual - mid.CantidadVenta;
                        t_costoart.Existencia = existenciaActual;
                    }
                }
                // With any other CargoAbono value the record is still added, but with no
                // quantities and with Existencia left unset.
                costeoArticulo.Add(t_costoart);
            }
            else
            {
                // Average costing: CostoFinal of a charge comes from ObtenerCostoFinalPromedio,
                // using the previous record as the old average. A credit takes the previous
                // record's CostoFinal.
                if (costeo == enumTipoCosteoArticulo.Promedio)
                {
                    #region costeo promedio
                    ArticuloCosteo costoArtVieja = new ArticuloCosteo();
                    // Stays 0 unless costearDirectoNoDivivir is set. Every fallback below that
                    // uses it therefore gives a zero cost in the normal mode.
                    Decimal costoArtUltimoRegistro = 0;
                    // Both branches fetch the previous costing record. Only the direct mode also
                    // fetches the last recorded cost.
                    if (costearDirectoNoDivivir)
                    {
                        //buscamos el último registro y su último costo
                        costoArtVieja = ObtenerUltimoRegistroSQL(mid.MovimientoInventario.Empresa.Id, mid.MovimientoInventario.Sucursal.Id, mid.CuentaInventario.Id, mid.ArticuloServicio.Id, null, false);
                        costoArtUltimoRegistro = ObtenerUltimoCostoRegistroSQL(mid.MovimientoInventario.Empresa.Id, mid.MovimientoInventario.Sucursal.Id, mid.CuentaInventario.Id, mid.ArticuloServicio.Id, null, false);
                    }
                    else
                    {
                        costoArtVieja = ObtenerUltimoRegistroSQL(mid.MovimientoInventario.Empresa.Id, mid.MovimientoInventario.Sucursal.Id, mid.CuentaInventario.Id, mid.ArticuloServicio.Id, null, false);
                    }
                    
                    if (mid.CargoAbono == "C")
                    {
                        ArticuloCosteo costoArt = new ArticuloCosteo();
                        costoArt.IdEmpresa = mid.MovimientoInventario.Empresa;
                        costoArt.IdCuentaInventario = new CuentaInventarioDTO { Id = mid.CuentaInventario.Id, Clave = mid.CuentaInventario.Clave };
                        costoArt.IdSucursal = mid.MovimientoInventario.Sucursal;
                        costoArt.Articulo = mid.ArticuloServicio;
                        // A charge with a zero unit cost falls back to the last recorded cost.
                        // Outside direct mode that is 0.
                        if (mid.CostoUnitarioVenta != 0)
                        {
                            costoArt.Costo = mid.CostoUnitarioVenta;
                        }
                        else
                        {
                            costoArt.Costo = costoArtUltimoRegistro;
                        }
                        costoArt.MovimientoInventarioDetalleAfecta = mid.toDTOLigero();
                        if (mid.Fecha.Hour == 0)
                        {
                            costoArt.Fecha = mid.Fecha.AddHours(mid.Hora.Hour).AddMinutes(mid.Hora.Minute).AddSeconds(mid.Hora.Second);
                        }
                        else
                        {
                            costoArt.Fecha = mid.Fecha;
                        }
                        

                        // On a cancellation, zero is passed as the incoming quantity, so the
                        // average is computed without weighting in this charge. The stock still
                        // rises by CantidadVenta.
                        if(esPorCancelacion)
                        {
                            costoArt.CantidadCargo = mid.CantidadVenta;
                            costoArt.CostoFinal = ObtenerCostoFinalPromedio(costoArtVieja, costoArt, existenciaActual, decimal.Zero);
                            existenciaActual = existenciaActual + mid.CantidadVenta;
                            costoArt.Existencia = existenciaActual;
                        }
                        else
                        {
                            costoArt.CantidadCargo = mid.CantidadVenta;
                            // Existence is passed before this charge is added, so the helper can
                            // weight the old average against the new quantity. For example, stock
                            // 10 and charge 5 pass 10 and 5, and the stock then becomes 15.
                            costoArt.CostoFinal = ObtenerCostoFinalPromedio(costoArtVieja, costoArt, existenciaActual, costoArt.CantidadCargo);
                            existenciaActual = existenciaActual + mid.CantidadVenta;
                            costoArt.Existencia = existenciaActual;
                        }
                        
                        costeoArticulo.Add(costoArt);
                    }
                    #region abono
                    else
                    {
                        // Cost applied to credit records. Left at 0 when there is no previous
                        // record and direct mode is off.
                        Decimal newCosto = 0;
                        // The normal credit path runs when stock covers the quantity, or always
                        // for a cancellation. For example, stock 10 and credit 4 go here, while
                        // stock 3 and credit 5 fall to the shortage branch below. Equal
                        // quantities, such as 5 and 5, also go here.
                        if (!(existenciaActual < mid.CantidadVenta) || esPorCancelacion)
                        {
                            if (esPorCancelacion)
                            {
                                #region cancelado
                                // A cancelled credit tries to reuse the costing records first
                                // written for this same detail line, so the stock comes back at
                                // the costs it left at.
                                ArticuloCosteo costoArt = null;
                                //obtenemos los costeos por detalle mediante el tipo de mov
                                List<ArticuloCosteo> costeoArtListPorMid = new List<ArticuloCosteo>();
                                // The session is flushed before the SQL query so that changes
                                // still pending in the NHibernate session are written and can be
                                // seen by ObtenerListaArticuloCosteoPorMovInvDetSQL.
                                NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()).Flush();
                                // Loads the costing records already tied to this detail line's Id.
                                costeoArtListPorMid = ObtenerListaArticuloCosteoPorMovInvDetSQL(mid.Id);

                                //si la lista trae datos, se procesan normalmente, si no, entonces se toma el procedimiento de manejo
                                //del total del mov
                                if (costeoArtListPorMid.Count>0)
                                {
                                    #region manejo normal de costeo por mid

                                    //obtenemos la cantidad y comprobamos si es igual o no con la cantidad del artículo costeado
                                    decimal movCantSum = costeoArtListPorMid.Sum(p => p.CantidadAbono + p.CantidadCargo);
                                    // This is reached only when CargoAbono is not "C", so the
                                    // expression gives CantidadVenta.
                                    decimal cantidadEntrada = (mid.CargoAbono == "C" ? mid.CantidadCompra : mid.CantidadVenta);

                                    //si son iguales, entonces solo recorremos la lista ya seteada
                                    if (movCantSum == cantidadEntrada)
                                    {
                                        // The stored records are reused only when their combined
                                        // quantity equals the line quantity. For example, earlier
                                        // records of 2 and 3 against a line of 5 are replayed one
                                        // by one. The records are changed in place and added to
                                        // the result.
                                        foreach (var cId in costeoArtListPorMid)
                                        {
                                            costoArt = cId;

                                            // Adds the stored quantity back, which undoes the
                                            // original credit in the running balance. Existencia
                                            // on the reused record is not reassigned here.
                                            existenciaActual = existenciaActual + (costoArt.CantidadCargo + costoArt.CantidadAbono);

                                            costoArt.MovimientoInventarioDetalleAfecta = mid.toDTOLigero();
                                            if (mid.Fecha.Hour == 0)
                                            {
                                                costoArt.Fecha = mid.Fecha.AddHours(mid.Hora.Hour).AddMinutes(mid.Hora.Minute).AddSeconds(mid.Hora.Second);
                                            }
                                            else
                                            {
                                                costoArt.Fecha = mid.Fecha;
                                            }

                                            // For a credit this takes CantidadAbono. Existence is
                                            // passed after the amount has been added back.
                                            decimal cant = (mid.CargoAbono == "C" ? costoArt.CantidadCargo : costoArt.CantidadAbono);
                                            costoArt.CostoFinal = ObtenerCostoFinalPromedio(costoArtVieja, costoArt, existenciaActual, cant);
                                            costeoArticulo.Add(costoArt);
                                        }
                                    }
                                    else//si no, tenemos que crear un costeo manual y cancelar el total
                                    {
                                        // If the quantities differ, the whole line is reversed as
                                        // one record at the line's own unit cost, with no
                                        // averaging.
                                        costoArt = new ArticuloCosteo();
                                        costoArt.Articulo = mid.ArticuloServicio;
                                        costoArt.IdEmpresa = mid.MovimientoInventario.Empresa;
                                        costoArt.IdCuentaInventario = new CuentaInventarioDTO { Id = mid.CuentaInventario.Id, Clave = mid.CuentaInventario.Clave };
                                        costoArt.IdSucursal = mid.MovimientoInventario.Sucursal;
                                        costoArt.Costo = mid.CostoUnitarioVenta;
                                        costoArt.CantidadAbono = mid.CantidadVenta;
                                        existenciaActual = existenciaActual + mid.CantidadVenta;
                                        costoArt.Existencia = existenciaActual;
                                        costoArt.CostoFinal = costoArt.Costo;
                                        costoArt.MovimientoInventarioDetalleAfecta = mid.toDTOLigero();
                                        if (mid.Fecha.Hour == 0)
                                        {
                                            costoArt.Fecha = mid.Fecha.AddHours(mid.Hora.Hour).AddMinutes(mid.Hora.Minute).AddSeconds(mid.Hora.Second);
                                        }
                                        else
                                        {
                                            costoArt.Fecha = mid.Fecha;
                                        }

                                        costeoArticulo.Add(costoArt);
                                    }

                                    #endregion
                                }
                                else
                                {
                                    #region cancelado anteriormente
                                    //si no hubo costeos para esta cancelacion, 
                                    //si no, tenemos que crear un costeo manual y cancelar el total
                                    costoArt = new ArticuloCosteo();
                                    // With no stored records for the line, a single record
                                    // reverses the full quantity. Existence rises by CantidadVenta
                                    // before the average is worked out.
                                    costoArt.Articulo = mid.ArticuloServicio;
                                    costoArt.IdEmpresa = mid.MovimientoInventario.Empresa;
                                    costoArt.IdCuentaInventario = new CuentaInventarioDTO { Id = mid.CuentaInventario.Id, Clave = mid.CuentaInventario.Clave };
                                    costoArt.IdSucursal = mid.MovimientoInventario.Sucursal;
                                    costoArt.Costo = mid.CostoUnitarioVenta;
                                    costoArt.CantidadAbono = mid.CantidadVenta;
                                    existenciaActual = existenciaActual + mid.CantidadVenta;
                                    costoArt.Existencia = existenciaActual;
                                                                       
                                    // CantidadCargo is never set on this new record, so for a
                                    // credit line this is CantidadAbono.
                                    decimal cant = (mid.CargoAbono == "C" ? costoArt.CantidadCargo : costoArt.CantidadAbono);
                                    //casi siempre va a ser el primer registro de costeo
                                    costoArt.CostoFinal = ObtenerCostoFinalPromedio(costoArtVieja, costoArt, existenciaActual - cant, cant);
                                    costoArt.MovimientoInventarioDetalleAfecta = mid.toDTOLigero();
                                    if (mid.Fecha.Hour == 0)
                                    {
                                        costoArt.Fecha = mid.Fecha.AddHours(mid.Hora.Hour).AddMinutes(mid.Hora.Minute).AddSeconds(mid.Hora.Second);
                                    }
                                    else
                                    {
                                        costoArt.Fecha = mid.Fecha;
                                    }

                                    costeoArticulo.Add(costoArt);
                                    #endregion
                                }

                                #endregion

                            }
                            else
                            {
                                #region abono
                                // An ordinary credit that stock covers: it removes CantidadVenta
                                // and is valued at the previous record's final cost. Costo is set
                                // from the line first and then replaced by newCosto.
                                ArticuloCosteo costoArt = new ArticuloCosteo();
                                costoArt.IdEmpresa = mid.MovimientoInventario.Empresa;
                                costoArt.IdCuentaInventario = new CuentaInventarioDTO { Id = mid.CuentaInventario.Id, Clave = mid.CuentaInventario.Clave };
                                costoArt.IdSucursal = mid.MovimientoInventario.Sucursal;
                                costoArt.Articulo = mid.ArticuloServicio;
                                costoArt.Costo = mid.CostoUnitarioVenta;
                                costoArt.OrigenDestino = mid.OrigenDestino;
                                costoArt.OrigenDestinoAlterno = mid.OrigenDestinoAlterno;
                                costoArt.Actividad = mid.Actividad;
                                costoArt.MovimientoInventarioDetalleAfecta = mid.toDTOLigero();
                                if (mid.Fecha.Hour == 0)
                                {
                                    costoArt.Fecha = mid.Fecha.AddHours(mid.Hora.Hour).AddMinutes(mid.Hora.Minute).AddSeconds(mid.Hora.Second);
                                }
                                else
                                {
                                    costoArt.Fecha = mid.Fecha;
                                }

                                costoArt.CantidadAbono = mid.CantidadVenta;
                                existenciaActual = existenciaActual - mid.CantidadVenta;
                                costoArt.Existencia = existenciaActual;
                                // With no previous record, newCosto stays 0.
                                if (costoArtVieja != null)
                                {   
                                    newCosto = costoArtVieja.CostoFinal;
                                }
                                // Direct mode overrides the previous record's cost with the last
                                // recorded cost fetched at the start.
                                if (costearDirectoNoDivivir)
                                {
                                    newCosto = costoArtUltimoRegistro; 
                                }
                                costoArt.Costo = newCosto;
                                costoArt.CostoFinal = newCosto;
                                costeoArticulo.Add(costoArt);
                                #endregion
                            }

                        }
                        else
                        {
                            
                            // Stock is positive but smaller than the credit. Outside direct mode
                            // the credit is split so that the recorded stock stops at zero and the
                            // remainder is recorded as negative.
                            if (existenciaActual > 0)
                            {
                                ArticuloCosteo costoArt = new ArticuloCosteo();
                                costoArt.IdEmpresa = mid.MovimientoInventario.Empresa;
                                costoArt.IdCuentaInventario = new CuentaInventarioDTO { Id = mid.CuentaInventario.Id, Clave = mid.CuentaInventario.Clave };
                                costoArt.IdSucursal = mid.MovimientoInventario.Sucursal;
                                costoArt.Articulo = mid.ArticuloServicio;
                                costoArt.Costo = mid.CostoUnitarioVenta;
                                costoArt.OrigenDestino = mid.OrigenDestino;
                                costoArt.OrigenDestinoAlterno = mid.OrigenDestinoAlterno;
                                costoArt.Actividad = mid.Actividad;
                                costoArt.MovimientoInventarioDetalleAfecta = mid.toDTOLigero();
                                if (mid.Fecha.Hour == 0)
                                {
                                    costoArt.Fecha = mid.Fecha.AddHours(mid.Hora.Hour).AddMinutes(mid.Hora.Minute).AddSeconds(mid.Hora.Second);
                                }
                                else
                                {
                                    costoArt.Fecha = mid.Fecha;
                                }


                                // Declared but not assigned; the costs below use newCosto.
                                decimal newCostoFinal = 0;
                                //se realizan algunas actualizaciones manuales ya que solo deja existencias en uno
                                if(costearDirectoNoDivivir)
                                {
                                    // Direct mode writes one record for the full quantity, with
                                    // Existencia going negative. For example, stock 3 and credit 5
                                    // give Existencia -2. The running balance is then forced to 0.
                                    costoArt.CantidadAbono = mid.CantidadVenta;
                                    costoArt.Existencia = existenciaActual - mid.CantidadVenta; 
                                    existenciaActual = 0;// se le asigana 0 para la creación del siguiente registro

                                    newCosto = costoArtUltimoRegistro;//se busca el último costo conocido
                                    costoArt.Costo = newCosto;
                                    costoArt.CostoFinal = newCosto;

                                    costeoArticulo.Add(costoArt);
                                }
                                else
                                {
                                    // First part: only the stock on hand is credited, leaving
                                    // Existencia 0, at the previous record's final cost. For
                                    // example, stock 3 and credit 5 give a record crediting 3, and
                                    // the running balance becomes -2.
                                    costoArt.CantidadAbono = existenciaActual;
                                    costoArt.Existencia = 0;
                                    existenciaActual = existenciaActual - mid.CantidadVenta;
                                    newCosto = 0;
                                    if (costoArtVieja != null)
                                    {
                                        newCosto = costoArtVieja.CostoFinal;
                                    }
                                    costoArt.Costo = newCosto;
                                    costoArt.CostoFinal = newCosto;
                                    costeoArticulo.Add(costoArt);

                                    //enseguida se extrae la parte que no cae en cuenta y se genera su registro
                                    ArticuloCosteo caenEnNegativo = new ArticuloCosteo();
                                    // Second part: it covers the quantity that was not in stock.
                                    caenEnNegativo.IdEmpresa = mid.MovimientoInventario.Empresa;
                                    caenEnNegativo.IdCuentaInventario = new CuentaInventarioDTO { Id = mid.CuentaInventario.Id, Clave = mid.CuentaInventario.Clave };
                                    caenEnNegativo.IdSucursal = mid.MovimientoInventario.Sucursal;
                                    caenEnNegativo.Articulo = mid.ArticuloServicio;
                                    caenEnNegativo.Costo = mid.CostoUnitarioVenta;
                                    caenEnNegativo.MovimientoInventarioDetalleAfecta = mid.toDTOLigero();
                                    if (mid.Fecha.Hour == 0)
                                    {
                                        caenEnNegativo.Fecha = mid.Fecha.AddHours(mid.Hora.Hour).AddMinutes(mid.Hora.Minute).AddSeconds(mid.Hora.Second);
                                    }
                                    else
                                    {
                                        caenEnNegativo.Fecha = mid.Fecha;
                                    }
                                    //se restan las existencias, lo cual no debería dar existencias restantes
                                    caenEnNegativo.CantidadAbono =Math.Abs(existenciaActual); //la existencia ya es negativa
                                    caenEnNegativo.Existencia = existenciaActual;
                                    caenEnNegativo.Costo = 0;
                                    caenEnNegativo.CostoFinal = 0;

                                    // The same variable is reused for the second record. Both
                                    // records were added to the list separately.
                                    costoArt = caenEnNegativo;
                                    
                                    costeoArticulo.Add(costoArt);
                                }
                            }
                            else
                            {
                                // No stock, or negative stock: the full credit pushes existence
                                // further below zero. For example, stock 0 and credit 4 give -4.
                                // Cost is the last recorded cost in direct mode, otherwise 0.
                                ArticuloCosteo costoArt = new ArticuloCosteo();
                                costoArt.IdEmpresa = mid.MovimientoInventario.Empresa;
                                costoArt.IdCuentaInventario = new CuentaInventarioDTO { Id = mid.CuentaInventario.Id ,Clave = mid.CuentaInventario.Clave };
                                costoArt.IdSucursal = mid.MovimientoInventario.Sucursal;
                                costoArt.Articulo = mid.ArticuloServicio;
                                costoArt.Costo = mid.CostoUnitarioVenta;
                                costoArt.OrigenDestino = mid.OrigenDestino;
                                costoArt.OrigenDestinoAlterno = mid.OrigenDestinoAlterno;
                                costoArt.Actividad = mid.Actividad;
                                costoArt.MovimientoInventarioDetalleAfecta = mid.toDTOLigero();
                                if (mid.Fecha.Hour == 0)
                                {
                                    costoArt.Fecha = mid.Fecha.AddHours(mid.Hora.Hour).AddMinutes(mid.Hora.Minute).AddSeconds(mid.Hora.Second);
                                }
                                else
                                {
                                    costoArt.Fecha = mid.Fecha;
                                }

                                costoArt.CantidadAbono = mid.CantidadVenta;
                                existenciaActual = existenciaActual - mid.CantidadVenta;
                                costoArt.Existencia = existenciaActual;
                                if (costearDirectoNoDivivir)
                                {
                                    newCosto = costoArtUltimoRegistro;
                                    costoArt.Costo = newCosto;
                                    costoArt.CostoFinal = newCosto;
                                }
                                else
                                {
                                    costoArt.Costo = 0;
                                    costoArt.CostoFinal = 0;
                                }

                                costeoArticulo.Add(costoArt);
                               
                            }
                        }
                    }
                    costoArtVieja = null;
                    #endregion
                    #endregion
                }
                else if (costeo == enumTipoCosteoArticulo.UEPS)
                {
                    // UEPS and PEPS share one helper; true selects UEPS. Its result replaces the
                    // list built so far, and the current stock is passed in.
                    costeoArticulo = ObtenerlistaPEPSoUEPS(mid, existenciaActual, true, SlSession, esPorCancelacion, datosTemporalSesion);
                }
                else if (costeo == enumTipoCosteoArticulo.PEPS)
                {
                    // false selects PEPS. datosTemporalSesion is not passed here.
                    costeoArticulo = ObtenerlistaPEPSoUEPS(mid, existenciaActual, false, SlSession, esPorCancelacion);
                };
            }

            // The same list instance is returned; nothing is copied.
            List<ArticuloCosteo> t_costeoArticulo = costeoArticulo;
            return t_costeoArticulo;
        }

    }
}
