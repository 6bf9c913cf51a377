/*
 * Builds accounting journal entries (pólizas) from two kinds of source rows, bank commissions and
 * fuel statement lines, and renders a list of entries as a layout string. Both builders resolve
 * their collaborators from the Spring context on each call, assemble debit ("D") and credit ("H")
 * rows, order them as charges first and credits after, and hand the ordered list to
 * ServiciosCapturaPoliza.GenerarPolizaGeneracionPolizas before returning it. The fuel builder also
 * writes to tblProveedores inside the current transaction and adds one rounding row when debits
 * and credits differ. GenerarPolizaLayout maps any list of Poliza rows to PolizaLayout records.
 */
using SuperADMINISTRADOR.Core.DataInterfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.Web;
using System.Web.Mvc;
using System.Web.Configuration;
using Spring.Context;
using Spring.Context.Support;


using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Web;
using SuperADMINISTRADOR.Web.Models;

using VelleLio.Base.Data;
using SuperADMINISTRADOR.Validation;
using VelleLio.Base.Utils;
using System.ServiceProcess;
using System.Configuration.Install;

using VelleLio.Base.View;
using System.Runtime.Serialization.Json;

using VelleLio.Base;
using VelleLio.CFDI;
using VelleLio.CFDI.Core;
using System.Net.Mail;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.ServiceModel;
using VelleLio.CFD;
using SuperADMINISTRADOR.Retenciones;

using ClosedXML.Excel;

using System.Xml.Serialization;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Collections;
using HtmlAgilityPack;
using SuperADMINISTRADOR.Contabilidad;
using System.ServiceModel.Channels;
using System.IO.Ports;
using System.Reflection.Emit;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosPolizaGenerar : ServiciosBarraBotones<PolizaGenerar, int>,
                              IServiciosPolizaGenerar
    {
        /// <summary>
        /// Typed reference to the same DAO that the constructor passes to the base class.
        /// </summary>
        private readonly IPolizaGenerarDAO _DAO;

        /// <summary>
        /// The DAO goes to both the base class and _DAO, so both share one data-access instance.
        /// </summary>
        public ServiciosPolizaGenerar(IPolizaGenerarDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Builds one debit per expense account, merging commissions that share it, and one credit
        /// per commission against its bank account.
        /// </summary>
        public IList<Poliza> GenerarPolizaComisionesBancarias(rptGenerarPolizaBaseUI _parametros,rptGenerarPolizaUI _parametrosUI)
        {



            // Services are fetched by object name, so the casts below throw InvalidCastException
            // if a registration under that name has another type.
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosCapturaPoliza servicesCapturaPoliza = (IServiciosCapturaPoliza)ctx.GetObject("ServiciosCapturaPoliza");
            IServiciosTipoPoliza serviciosTipoPoliza = (IServiciosTipoPoliza)ctx.GetObject("ServiciosTipoPoliza");
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction sqlTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            // Copied to a List so the loop works on a snapshot of the input sequence.
            List<ConciliacionBancaria> _listaComisiones = _parametros.ListaComisionesBancarias.ToList();
            List<Poliza> polizasDetalle = new List<Poliza>();
            IList<Poliza> polizasDetalleCargo1 = new List<Poliza>();
            IList<Poliza> polizasDetalleCargo2 = new List<Poliza>();
            
            IList<Poliza> polizasDetalleAbono = new List<Poliza>();

            TipoPoliza _tipoPoliza = serviciosTipoPoliza.BuscarPorId(_parametrosUI.TipoPolizaId);


            polizasDetalle.Add(
            new Poliza
                          {
                              ConceptoGeneral = _parametrosUI.Concepto,
                              TipoPoliza = _tipoPoliza.Clave,
                              NumeroPoliza = _parametrosUI.NumeroPoliza,
                          });
                          
                    
            // A commission's expense row can already exist in either debit list, whatever this
            // commission's TipoComision is. A match is reused so its amount accumulates; otherwise
            // a new row is built.
            foreach (ConciliacionBancaria _com in _listaComisiones)
            {
               
                Poliza polizaCargo =null;
                Boolean existev1 = false;
                
               
                        

                        // Cargo rows always carry _parametrosUI.Concepto, so the match is in
                        // effect by expense account. Only a count of exactly one counts as a
                        // match.
                        if (polizasDetalleCargo1.Where(f => f.Cuenta == _com.CuentaContableGasto && f.ConceptoRenglon == _parametrosUI.Concepto).ToList().Count == 1)
                        {
                            existev1 = true;
                                polizaCargo = polizasDetalleCargo1.Where(f => f.Cuenta == _com.CuentaContableGasto && f.ConceptoRenglon == _parametrosUI.Concepto).ToList()[0];
                        }
                        else
                        {
                            if (polizasDetalleCargo2.Where(f => f.Cuenta == _com.CuentaContableGasto && f.ConceptoRenglon == _parametrosUI.Concepto).ToList().Count == 1)
                            {
                                 existev1 = true;

                                    polizaCargo = polizasDetalleCargo2.Where(f => f.Cuenta == _com.CuentaContableGasto && f.ConceptoRenglon == _parametrosUI.Concepto).ToList()[0];
                            }
                            else
                            {
                                


                                    polizaCargo =


                                        new Poliza
                                        {
                                            Cuenta = _com.CuentaContableGasto,
                                            CuentaSubcuenta = _com.CuentaContableGasto,
                                            ConceptoRenglon = _parametrosUI.Concepto,
                                            CuentaSubcuentaAgrupador = _com.CuentaContableGasto,
                                            TipoMovimiento = "D",
                                            TipoMovimientoGenerico = 1,
                                            FechaPoliza = _parametrosUI.FechaPoliza
                                        };
                            }

                        }

                        // Formatting to "0.00" and parsing back rounds each charge to two
                        // decimals, e.g. 12.3456 becomes 12.35, before it is added to the running
                        // amount.
                        polizaCargo.Importe += Convert.ToDecimal(_com.Cargo.ToString("0.00"));
                        // IVA recovery data is attached only for type-2 commissions with a
                        // provider and a positive IVAComisiones. It is recomputed from the row's
                        // running amount each time, so the last matching commission sets the
                        // provider.
                        if (_com.TipoComision == 2 && _com.Proveedor != null && _com.IVAComisiones > 0)
                        {
                            if (polizaCargo.RecuperacionIVA == null)
                            {
                                polizaCargo.RecuperacionIVA = new CapturaPolizaDetalleRecuperacionIVA();
                                
                            }
                            polizaCargo.RecuperacionIVA.Factura = "S/F";
                            polizaCargo.RecuperacionIVA.FechaFactura = _parametrosUI.FechaPoliza;
                            polizaCargo.RecuperacionIVA.Proveedor = new ProveedorDTO
                            {
                                Id=_com.Proveedor.Id

                            };
                            // The amount is taken as the IVA and grossed up by the rate. With
                            // Importe 16.00 and IVAComisiones 16, SubTotalGravado is 100.00 and
                            // Total is 116.00.
                            polizaCargo.RecuperacionIVA.SubTotalGravado = (polizaCargo.Importe *100)/_com.IVAComisiones;
                            polizaCargo.RecuperacionIVA.IVAGravado = polizaCargo.Importe;
                            polizaCargo.RecuperacionIVA.Total = polizaCargo.RecuperacionIVA.SubTotalGravado + polizaCargo.RecuperacionIVA.IVAGravado;
                        }

                        // Only newly built rows are stored. Reused rows are already in a list and
                        // are updated in place.
                        if (existev1 == false)
                        {
                            // TipoComision 1 goes to the first charge group and every other value
                            // to the second, which fixes where the row appears in the output.
                            if (_com.TipoComision == 1)
                            {
                                polizasDetalleCargo1.Add(polizaCargo);
                            }
                            else
                            {
                                polizasDetalleCargo2.Add(polizaCargo);
                            }
                        }
                         // Credits are never merged: each commission gets its own bank credit with
                         // the commission's own concept and the same rounded amount as its charge.
                         Poliza polizaAbono = new Poliza
                                     {
                                         Cuenta = _com.CuentaContableBanco,
                                         CuentaSubcuenta = _com.CuentaContableBanco,
                                         ConceptoRenglon = _com.Concepto,
                                         CuentaSubcuentaAgrupador = "",
                                         TipoMovimiento = "H",
                                         TipoMovimientoGenerico = 2,
                                         FechaPoliza = _parametrosUI.FechaPoliza,
                                         Importe = Convert.ToDecimal(_com.Cargo.ToString("0.00")),
                                         
                                     };
                                polizasDetalleAbono.Add(
                                polizaAbono
            );
                                
            }

            // Output order is type-1 charges, then the other charges, then the credits, each group
            // sorted by CuentaSubcuenta.
            polizasDetalle = polizasDetalleCargo1.OrderBy(f => f.CuentaSubcuenta).ToList();

            polizasDetalle.AddRange(polizasDetalleCargo2.OrderBy(f => f.CuentaSubcuenta).ToList());
            polizasDetalle.AddRange(polizasDetalleAbono.OrderBy(f => f.CuentaSubcuenta).ToList());

            // The caller gets the same list that was handed to the capture service.
            servicesCapturaPoliza.GenerarPolizaGeneracionPolizas(polizasDetalle.ToList(), _parametrosUI);

            return polizasDetalle;
        }

          /// <summary>
          /// Builds a fuel entry: one gasoline expense debit, one IVA debit per statement line, one
          /// total credit, and an optional rounding row.
          /// </summary>
          public IList<Poliza> GenerarPolizaComplementoCombustibles(rptGenerarPolizaBaseUI _parametros, rptGenerarPolizaUI _parametrosUI)
        {



            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosCapturaPoliza servicesCapturaPoliza = (IServiciosCapturaPoliza)ctx.GetObject("ServiciosCapturaPoliza");
            IServiciosTipoPoliza serviciosTipoPoliza = (IServiciosTipoPoliza)ctx.GetObject("ServiciosTipoPoliza");
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction sqlTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            // Every account used for the summary rows is read from the first element, so an empty
            // list throws ArgumentOutOfRangeException further down.
            List<ConceptoEstadoCuentaCombustible> _listaCombustibles = _parametros.ListaCombustibles.ToList();
            List<Poliza> polizasDetalle = new List<Poliza>();
            IList<Poliza> polizasDetalleCargo1 = new List<Poliza>();

            IList<Poliza> polizasDetalleCargoIVA = new List<Poliza>();
            IList<Poliza> polizasDetalleAbono = new List<Poliza>();

            IList<Poliza> polizasDetalleAjuste = new List<Poliza>();
            // Company and branch default to these values unless a known provider overrides them
            // below.
            int idEmpresa = Convert.ToInt32(sm.idEmpresa);
            int idSucursal = Convert.ToInt32(sm.idSucursal);

            //Verificacion de idSucursal aseguracion
            foreach (ConceptoEstadoCuentaCombustible _exist in _listaCombustibles)
            {
                // The first line with a positive ProveedorId sets company and branch from that
                // provider's row, then the search stops. If the query returns no row, Rows[0]
                // throws.
                if (_exist.ProveedorId > 0)
                {
                    DataTable dt = serviciosBaseDatos.ObtenerDataTable(sqlTransaction, "select idEmpresa,idSucursal  from tblProveedores where id = " + _exist.ProveedorId + ";");
                    idEmpresa = Convert.ToInt32(dt.Rows[0][0]);
                    idSucursal = Convert.ToInt32(dt.Rows[0][1]);
                    break;
                }
            }

            foreach (ConceptoEstadoCuentaCombustible _prov in _listaCombustibles)
            {
                // Lines with ProveedorId 0 get a new provider row. Negative ids are left alone by
                // both loops.
                if (_prov.ProveedorId == 0)
                {
                    String _rfc = _prov.ProveedorRFC ?? "";
                    // The new clave is the current maximum for the company and branch plus one.
                    // The RFC, or an empty string when null, is stored as both nombre and rfc.
                    // Each line is inserted separately, even when RFCs repeat.
                    String _ins = "declare @clave int; set @clave = (select max(clave) from tblProveedores where idEmpresa = " + idEmpresa + " and idSucursal=" + idSucursal + ") + 1; insert tblProveedores(idEmpresa,idSucursal, clave,nombre,rfc) values(" + idEmpresa +"," + idSucursal + ",@clave,@rfc,@rfc); select @@IDENTITY;";
                    using (SqlCommand _cmdIns = new SqlCommand(_ins, sqlTransaction.Connection, sqlTransaction))
                    {
                        _cmdIns.Parameters.AddWithValue("@rfc", _rfc);
                        // The returned identity is written back onto the line, so the IVA rows
                        // built later reference the new provider.
                        _prov.ProveedorId = Convert.ToInt32(_cmdIns.ExecuteScalar());
                    }
                }

            }
          
            // Reading Clave throws NullReferenceException if no TipoPoliza has this id.
            TipoPoliza _tipoPoliza = serviciosTipoPoliza.BuscarPorId(_parametrosUI.TipoPolizaId);


            polizasDetalle.Add(
            new Poliza
            {
                ConceptoGeneral = _parametrosUI.Concepto,
                TipoPoliza = _tipoPoliza.Clave,
                NumeroPoliza = _parametrosUI.NumeroPoliza,
            });

                   
            decimal sumaGasto = 0;
            decimal sumaTotal = 0;
            foreach (ConceptoEstadoCuentaCombustible _cmb in _listaCombustibles)
            {
                // Subtotals are rounded to two decimals before being summed into the single
                // expense debit.
                sumaGasto = sumaGasto + Convert.ToDecimal(_cmb.SubTotal.ToString("0.00"));

                    // Each line gets its own IVA debit, labelled with the provider RFC. The
                    // grouping key joins the IVA account and the RFC.
                    Poliza _iva = new Poliza
                    {
                        Cuenta = _cmb.CuentaIVA,
                        CuentaSubcuenta = _cmb.CuentaIVA,
                        ConceptoRenglon = _cmb.ProveedorRFC,
                        CuentaSubcuentaAgrupador = _cmb.CuentaIVA + " " + _cmb.ProveedorRFC,
                        TipoMovimiento = "D",
                        TipoMovimientoGenerico = 1,
                        FechaPoliza = _parametrosUI.FechaPoliza,
                        Importe = Convert.ToDecimal(_cmb.IVA.ToString("0.00")),

                    };
                    _iva.RecuperacionIVA = new CapturaPolizaDetalleRecuperacionIVA();
                    _iva.RecuperacionIVA.Factura = "S/F";
                    _iva.RecuperacionIVA.FechaFactura = _parametrosUI.FechaPoliza;
                    _iva.RecuperacionIVA.Proveedor = new ProveedorDTO
                    {
                        Id = _cmb.ProveedorId

                    };
                    // Recovery figures use the unrounded SubTotal, IVA and Total, while the row
                    // amount uses the rounded IVA.
                    _iva.RecuperacionIVA.SubTotalGravado = _cmb.SubTotal;
                    _iva.RecuperacionIVA.IVAGravado = _cmb.IVA;
                    _iva.RecuperacionIVA.Total = _cmb.Total;
                    polizasDetalleCargoIVA.Add(
                       _iva
                    );
                    // Line totals are rounded to two decimals and summed into the single credit.
                    sumaTotal = sumaTotal + Convert.ToDecimal(_cmb.Total.ToString("0.00"));
                
            }
            // One debit for the summed subtotals goes to the first line's expense account.
            Poliza polizaCargo = new Poliza
                  {
                      Cuenta = _listaCombustibles[0].CuentaGasto,
                      CuentaSubcuenta = _listaCombustibles[0].CuentaGasto,
                      ConceptoRenglon = _parametrosUI.Concepto,
                      CuentaSubcuentaAgrupador = _listaCombustibles[0].CuentaGasto,
                      TipoMovimiento = "D",
                      TipoMovimientoGenerico = 1,
                      FechaPoliza = _parametrosUI.FechaPoliza,
                      Importe = Convert.ToDecimal(sumaGasto.ToString("0.00"))
                  };
                polizasDetalleCargo1.Add(polizaCargo);

              // One credit for the summed totals goes to the first line's total account.
              Poliza polizaAbono = new Poliza
            {
                Cuenta = _listaCombustibles[0].CuentaTotal,
                CuentaSubcuenta = _listaCombustibles[0].CuentaTotal,
                ConceptoRenglon = _parametrosUI.Concepto,
                CuentaSubcuentaAgrupador = "",
                TipoMovimiento = "H",
                TipoMovimientoGenerico = 2,
                FechaPoliza = _parametrosUI.FechaPoliza,
                Importe = Convert.ToDecimal(sumaTotal.ToString("0.00")),

            };
                        polizasDetalleAbono.Add(
                        polizaAbono
            );
           

                      
     // Ajuste redondeo cuenta 
            polizasDetalle = polizasDetalleCargo1.OrderBy(f => f.CuentaSubcuenta).ToList();
            // Rows are ordered as expense debit, IVA debits sorted by account, then the credit.
            polizasDetalle.AddRange(polizasDetalleCargoIVA.OrderBy(f => f.CuentaSubcuenta).ToList());
            polizasDetalle.AddRange(polizasDetalleAbono.OrderBy(f => f.CuentaSubcuenta).ToList());
            // Every amount has been rounded to two decimals, so the difference has at most two
            // decimals. With one line of SubTotal 86.21, IVA 13.79 and Total 100.01, debits are
            // 100.00, credits are 100.01, and diff is -0.01.
            Decimal sumaCar = polizasDetalle.Where(f => f.TipoMovimiento == "D").Sum(f => f.Importe);
            Decimal sumaAbo = polizasDetalle.Where(f => f.TipoMovimiento == "H").Sum(f => f.Importe);
            Decimal diff = sumaCar - sumaAbo;
            String _cargoAjuste = "";
            String _cargoAjusteReferencia = "";
            int _tipoAjuste = 0;
            if (diff != 0)
            {
                // When credits exceed debits, the gap is debited to CuentaCargoAjuste as type 1
                // with the sign flipped. Otherwise it is credited to CuentaAbonoAjuste as type 2.
                // In the example above, 0.01 is debited.
                if (diff < 0)
                {
                    _cargoAjuste = _listaCombustibles[0].CuentaCargoAjuste;
                    diff = diff * -1;
                    _cargoAjusteReferencia = "D";
                    _tipoAjuste = 1;

                }
                else
                {
                    _cargoAjuste = _listaCombustibles[0].CuentaAbonoAjuste;
                    _cargoAjusteReferencia = "H";
                    _tipoAjuste = 2;
                }
                sumaGasto = sumaGasto + Convert.ToDecimal(diff);

                Poliza _ajuste = new Poliza
                {
                    Cuenta = _cargoAjuste,
                    CuentaSubcuenta = _cargoAjuste,
                    ConceptoRenglon = _cargoAjuste,
                    CuentaSubcuentaAgrupador = _cargoAjuste + " ",
                    TipoMovimiento = _cargoAjusteReferencia,
                    TipoMovimientoGenerico = _tipoAjuste,
                    FechaPoliza = _parametrosUI.FechaPoliza,
                    Importe = Convert.ToDecimal(diff.ToString("0.00")),
                };
                // The rounding row also carries recovery data, with provider id 1, the gap as the
                // taxed subtotal and zero IVA.
                _ajuste.RecuperacionIVA = new CapturaPolizaDetalleRecuperacionIVA();
                _ajuste.RecuperacionIVA.Factura = "S/F";
                _ajuste.RecuperacionIVA.FechaFactura = _parametrosUI.FechaPoliza;
                _ajuste.RecuperacionIVA.Proveedor = new ProveedorDTO
                {
                    Id = 1

                };
                _ajuste.RecuperacionIVA.SubTotalGravado = diff;
                _ajuste.RecuperacionIVA.IVAGravado = 0;
                polizasDetalleAjuste.Add(
                  _ajuste
               );
                sumaTotal = sumaTotal + Convert.ToDecimal(diff.ToString("0.00"));
            }


            // The rounding row is appended last. After it, debits equal credits.
            polizasDetalle.AddRange(polizasDetalleAjuste.OrderBy(f => f.CuentaSubcuenta).ToList());
            sumaCar = polizasDetalle.Where(f => f.TipoMovimiento == "D").Sum(f => f.Importe);
            sumaAbo = polizasDetalle.Where(f => f.TipoMovimiento == "H").Sum(f => f.Importe);
            diff = sumaCar - sumaAbo;

            // The balanced list is passed to the capture service and also returned.
            servicesCapturaPoliza.GenerarPolizaGeneracionPolizas(polizasDetalle.ToList(), _parametrosUI);

            return polizasDetalle;
        }

        /// <summary>
        /// Maps entry rows to layout records and returns what GenerarLayout produces, using the
        /// name that PolizaGenerarNombre builds for the given IdPolizaGenerar.
        /// </summary>
        public string GenerarPolizaLayout(IList<Poliza> polizas, rptGenerarPolizaBaseUI _parametros)
        {
            List<PolizaLayout> polizasLayout = new List<PolizaLayout>();

            // FechaPolizaRender is read as yyyyMMdd: the first four characters are the year, the
            // next two the month and the next two the day. A shorter string makes Substring throw,
            // and impossible values make the DateTime constructor throw.
            DateTime dt = new DateTime(Convert.ToInt32(_parametros.FechaPolizaRender.Substring(0, 4)), Convert.ToInt32(_parametros.FechaPolizaRender.Substring(4, 2)), Convert.ToInt32(_parametros.FechaPolizaRender.Substring(6, 2)));

            foreach (Poliza polizaRow in polizas)
            {
                String _tipoMov = "";
                // A null movement leaves the column empty. A value of "1" is written as "D" and
                // any other value as "H".
                if (polizaRow.TipoMovimiento != null)
                {
                    _tipoMov = polizaRow.TipoMovimiento == "1" ? "D" : "H";
                }

                // Company and branch are fixed to "1". Month and date come from the parsed date
                // for every row, not from each row's FechaPoliza.
                PolizaLayout polizaLayout = new PolizaLayout
                {
                    Empresa = "1",
                    Sucursal = "1",
                    CuentaContable = polizaRow.CuentaSubcuenta,
                    Mes = dt.Month.ToString(),
                    TipoPoliza = polizaRow.TipoPoliza.ToString(),
                    Numero = polizaRow.NumeroPoliza.ToString(),
                    Fecha = dt.ToString("dd/MM/yyyy"),
                    ConceptoPoliza = polizaRow.ConceptoGeneral,
                    ConceptoPolizaDetalle = polizaRow.ConceptoRenglon,
                    Movimiento = _tipoMov,
                    Importe = polizaRow.Importe.ToString("#,##0.00"),
                    Orden = polizaRow.ConsecutivoUno.ToString(),
                    NumeroCheque = "",
                    UUIDs = ""
                };
                // Records keep the input order. Orden carries each row's ConsecutivoUno.
                polizasLayout.Add(polizaLayout);
            }

            return GenerarLayout(polizasLayout, PolizaGenerarNombre(_parametros.IdPolizaGenerar));
        }
    }
}
