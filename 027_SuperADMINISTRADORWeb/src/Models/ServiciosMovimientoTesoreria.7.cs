/*
 * Collects one company's purchase and expense records for a given month and turns them into DIOT
 * rows. It reads three yes/no settings, then runs six SQL reads, plus a seventh when credit notes
 * are switched on. The sources are accounts-payable charges, accounts-payable credit notes,
 * treasury movement details of three concept-type groups, petty-cash details and cheques. Each row
 * is mapped into a Core.Diot, converted by exchange rate where needed and passed to GD with a
 * category of 1, 2 or 3. The text GD returns is accumulated and, when not empty, executed after
 * the month's existing tblDiot rows are deleted, all inside one transaction. The list passed to GD
 * is then sorted by date and supplier key and returned.
 */
using System;
using System.Collections;
using Ionic.Zip;
using System.Linq;
using System.Web;
using System.Collections.Generic;
using System.Data;
using HtmlAgilityPack;
using System.Web.Mvc;
using Bytescout.XLS;
using System.Net.Mail;

using SuperADMINISTRADOR.Web.Models;
using SuperADMINISTRADOR.Web.Controllers;

using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.CFDI.Core;
using Spring.Context;
using Spring.Context.Support;

using VelleLio.Base.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using log4net;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoTesoreria : ServiciosBarraBotones<MovimientoTesoreria, int>, IServiciosMovimientoTesoreria
    {
        #region DIOT

        /// <summary>
        /// Takes the company id, a month from 1 to 12 and a year. Every query is bounded to the
        /// calendar month, from its first to its last day. Each source row goes through the same
        /// steps: build a Core.Diot, fill the amounts (guarding columns that may be NULL),
        /// optionally multiply by TipoCambio, then call GD once per amount category that is
        /// present. The return value is valoresDiot1, the list given to every GD call, sorted after
        /// the database write. If no source row leads to a GD call, nothing is deleted or inserted
        /// and the returned list is just as GD left it.
        /// </summary>
        public IList<Diot> generarDiot(int idEmpresa, int mes, int anio)
        {
            // Services are resolved by name from the Spring registry on each call. A missing or
            // misnamed bean makes the indexer fail before any query runs.
            IApplicationContext contextSpring = ContextRegistry.GetContext();
            IServiciosBaseDatos servicio = (IServiciosBaseDatos)contextSpring["ServiciosBaseDatos"];
            // All the reads, the delete and the final batch use this one transaction from
            // NHibernateHelper. The delete and the re-insert therefore either commit together or
            // roll back together, whatever the enclosing unit of work decides.
            System.Data.SqlClient.SqlTransaction transaccion = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            IServiciosDiot servicioD = (IServiciosDiot)contextSpring["ServiciosDiot"];
            IServiciosConfiguracionGlobal servicioConfiguracion = (IServiciosConfiguracionGlobal)contextSpring["ServiciosConfiguracionGlobal"];
            // These three flags default to false and stay false when the matching configuration
            // entry is missing or its Valor is empty.
            bool descontarIvaRetenido = false;
            bool DiotDiotIncluirNotasCredito = false;
            bool ivaRetenidoMesActual = false;
            // dtDatos is reused for each source query in turn. Every block finishes its loop
            // before the next query replaces the table, so rows never carry over between blocks.
            DataTable dtDatos = null;
            DataTable dtDatos1 = new DataTable();
            string consulta = "";
            string ingresoEgresoCuentasPorCobrar = "";
            string registroComprasFacturas = "";
            string cajasChicaRegistroComprasFacturas = "";
            // Select1 collects the text returned by every GD call in the order the rows are
            // processed. It is executed as one batch near the end, only if something was appended.
            string Select1 = "";
            // Passed as the last argument to every GD call, and sorted and returned at the end.
            IList<Core.Diot> valoresDiot1 = new List<Core.Diot>();
            decimal totalValesBoveda = 0;
            // Each setting is looked up by field name, company id and a fixed branch id of 1, so
            // per-branch values for other branches are not consulted here.
            ConfiguracionGlobal configResultado = servicioConfiguracion.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosDescontarIvaRetenido", idEmpresa, 1 });
           ConfiguracionGlobal dDIotIvaRetenidoNC = servicioConfiguracion.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosDiotIncluirNotasCredito", idEmpresa, 1 });
            ConfiguracionGlobal mesActual = servicioConfiguracion.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosDescontarIvaRetenidoMesActual", idEmpresa, 1 });
            if (dDIotIvaRetenidoNC != null)
            {
                // bool.Parse accepts "true" or "false" in any letter case, with surrounding
                // whitespace. Any other non-empty text, such as "1" or "si", throws
                // FormatException and aborts the whole method before any query runs.
                DiotDiotIncluirNotasCredito = bool.Parse(!string.IsNullOrEmpty(dDIotIvaRetenidoNC.Valor) ? dDIotIvaRetenidoNC.Valor : "false");
            }
            if (configResultado != null)
            {
                descontarIvaRetenido = bool.Parse(!string.IsNullOrEmpty(configResultado.Valor) ? configResultado.Valor : "false");
            }
            if (mesActual != null)
            {
                ivaRetenidoMesActual = bool.Parse(!string.IsNullOrEmpty(mesActual.Valor) ? mesActual.Valor : "false");
            }
            // This date filter fragment is appended to the first CXP query. It compares
            // convert(varchar, m.fecha, 112), SQL Server's yyyymmdd form, against two yyyymmdd
            // strings, so string order matches date order.
            consulta = " and e.id = " + idEmpresa;
            consulta += " and ";
            consulta += " ((( convert(varchar,m.fecha,112) between ";
            // The first bound is built by parsing a day/month/year string. For mes = 2 the text is
            // "01/2/" plus the year, formatted back as the year followed by "0201". The parse
            // follows the current culture's date order, so the day-first layout must match the
            // server culture.
            consulta += "'" + Convert.ToDateTime("01/" + mes + "/" + anio).ToString("yyyyMMdd") + "' and ";
            // DateTime.DaysInMonth gives the last day. For mes = 2 in a leap year it is 29, so the
            // upper bound is the year followed by "0229". Because the SQL side is also reduced to
            // a date string, movements on that last day at any hour still fall inside the range.
            consulta += "'" + Convert.ToDateTime(DateTime.DaysInMonth(anio, mes) + "/" + mes + "/" + anio).ToString("yyyyMMdd") + "' ))) ";

            // This first source reads accounts-payable detail lines that are charges (CargoAbono =
            // 'C'), are not cancelled and do not have concept id 5. Correlated subqueries pick the
            // first XML UUID linked to the purchase, the first CFD detail description for that
            // UUID, and the emission date of a matching purchase credit line. Left joins bring in
            // cheque, checkbook, treasury level, bank and policy data, so rows without a cheque
            // still appear, with empty strings from the isnull wrappers.
            ingresoEgresoCuentasPorCobrar = " select p.id,p.clave,p.nombre,p.rfc, det.importeCargo, det.facturaProveedor,m.fecha, det.formaPago , e.id, e.clave, e.nombre,p.id,p.clave,p.nombre ,do.id,do.clave,do.nombre, tot.id,tot.clave,tot.nombre,det.subtotalGrabado,det.ivaGrabado, det.ivaRetenido,det.isrRetenido,det.subtotalTasa0,det.subtotalExento,det.ieps,mo.id,mo.clave,mo.nombre,det.tipoCambio,det.subtotal, ccxp.clave, tccxp.clave, isnull(det.idCompra,0),isnull(det.idCheque,0) 'idCheque' , isnull((select top 1 cxml.uuid from tblDocumentosComprasXmls cxml where cxml.idCompra = det.idCompra),'') 'UUID' , isnull((select top 1 descripcion from tblCFDDetalle where idCFD = (select top 1 id from tblCFD where uuid = (select top 1 cxml.uuid from tblDocumentosComprasXmls cxml where cxml.idCompra = det.idCompra))),'') , isnull(tp.clave,'') , isnull(cp.clave,'') , (select top 1 c.fechaEmision from tblMovimientosCXPDetalle as md inner join tblDocumentosComprasEmitidos as c on c.id = md.idCompra where md.CargoAbono ='A' and md.idCompra = det.idCompra) 'FechaCompra' , cp.fecha , isnull(b.nombre,'') , isnull(cht.cuentaBanco,'') , isnull(ch.folio,'') , isnull(ct.codigoContable,'')  from tblMovimientosCXPDetalle as det  inner join tblMovimientosCXP as m on m.id  = det.idMovimientoCXP  inner join tblProveedores as p on p.id = det.idProveedor  inner join tblEmpresas as e on e.id = m.idEmpresa  inner join tblConceptosCargosAbonosCuentasPorPagar as ccxp on ccxp.id = det.idConceptoCargoAbonoCXP  inner join tblTiposConceptosCargosAbonosCuentasPorPagar as tccxp on tccxp.id  = ccxp.idClase  left join tblDiotOperacion as do on do.id = p.idOperacion  left join tblTiposOpTerceros as tot on tot.id = p.idProveedorTiposOpTerceros  left join tblMonedas as mo on mo.id = det.idMoneda  left join tblCheques ch on ch.id = det.idCheque  left join tblChequerasTesoreria cht on cht.id = ch.idChequera  left join tblCuentasTesoreriaNivel ct on ct.idNivel = cht.idCuentaTesoreriaNivel  left join tblBancos b on b.id = ct.idBanco  left join tblCapturasPoliza cp on cp.id  = ch.idPoliza  left join tblTiposPolizas tp on tp.id = cp.idTipoPoliza  where det.CargoAbono = 'C' and idConceptoCargoAbonoCXP != 5 and det.fechaCancelacion is null " + consulta;
            // The loop below reads columns by position, so the order of the select list above is a
            // contract. Inserting or removing a column shifts every later index.
            dtDatos = servicio.ObtenerDataTable(transaccion, ingresoEgresoCuentasPorCobrar);
            // With no rows, the loop is skipped and this source adds nothing to Select1 or the
            // list.
            if (dtDatos.Rows.Count > 0)
            {
                foreach (DataRow item in dtDatos.Rows)
                {
                    Core.Diot valoresDiot = new Core.Diot();
                    // Company and supplier are taken from columns 8–13. Columns 11–13 repeat p.id,
                    // p.clave and p.nombre, so the supplier fields match columns 0–2.
                    valoresDiot.Empresa = new EmpresaDTO { Id = int.Parse(item[8].ToString()), Clave = int.Parse(item[9].ToString()), Nombre = item[10].ToString() };
                    valoresDiot.Proveedor = new ProveedorDTO { Id = int.Parse(item[11].ToString()), Clave = int.Parse(item[12].ToString()) , Nombre = item[13].ToString() };
                    // A NULL column's ToString() gives an empty string, which is why this
                    // IsNullOrEmpty test stands in for a NULL check. Operation and third-party
                    // type come from left joins and are left null when the supplier has no link.
                    if (!string.IsNullOrEmpty(item[14].ToString()))
                        valoresDiot.Operacion = new DiotOperacion { Id = int.Parse(item[14].ToString()), Clave = int.Parse(item[15].ToString()) , Nombre = item[16].ToString() };
                    if (!string.IsNullOrEmpty(item[17].ToString()))
                        valoresDiot.TiposOpTerceros = new TipoOpTercero { Id = int.Parse(item[17].ToString()), Clave = int.Parse(item[18].ToString()), Nombre = item[19].ToString() };
                    valoresDiot.ProveedorClave = int.Parse(item[1].ToString());
                    valoresDiot.ProveedorNombre = item[2].ToString();
                    valoresDiot.ProveedorRFC = item[3].ToString();
                    valoresDiot.Factura = item[5].ToString();
                    // m.fecha comes from an inner join and is read without a guard, so it is
                    // expected to be present on every row.
                    valoresDiot.Fecha = DateTime.Parse(item[6].ToString());
                    valoresDiot.Referencia = item[7].ToString();
                    valoresDiot.ConceptoCXP = Convert.ToInt32(item[32]);
                    valoresDiot.TipoConceptoCXP = Convert.ToInt32(item[33]);
                    // Columns 34 and 35 are wrapped in isnull(...,0) in the query, so
                    // Convert.ToInt64 receives 0 rather than DBNull for lines without a purchase
                    // or cheque.
                    valoresDiot.IdCompra = Convert.ToInt64(item[34]);
                    valoresDiot.IdCheque = Convert.ToInt64(item[35]);
                    valoresDiot.UUID = item[36].ToString();
                    valoresDiot.CFDIDescripcion = item[37].ToString();
                    valoresDiot.TipoPoliza = item[38].ToString();
                    valoresDiot.Poliza = Convert.ToInt32(item[39]);
                    // FechaCompra and FechaPoliza can be NULL: the purchase subquery may find no
                    // line, and the policy comes from a left join. The type test against DBNull
                    // leaves the property at its default instead of letting Convert.ToDateTime
                    // fail on DBNull.
                    if (item[40].GetType() != typeof(DBNull)) {
                        valoresDiot.FechaCompra = Convert.ToDateTime(item[40]);
                    }
                    if (item[41].GetType() != typeof(DBNull)) {
                        valoresDiot.FechaPoliza = Convert.ToDateTime(item[41]);
                    }
                    valoresDiot.ChequeraNombre = item[42].ToString(); 
                    valoresDiot.CuentaBancaria = item[43].ToString();
                    valoresDiot.ChequeFolio = Convert.ToInt64(item[44]);
                    valoresDiot.CodigoContable = item[45].ToString();

                    // Year and month are stamped from the parameters, not from the row date. Every
                    // row of the run is labelled with the requested period.
                    valoresDiot.Anio = anio;
                    valoresDiot.Mes = mes;
                    // Currency is built only when a currency id is present. A null Moneda skips
                    // the exchange-rate conversion further down.
                    if (!string.IsNullOrEmpty(item[27].ToString()))
                        valoresDiot.Moneda = new Moneda { Id = int.Parse(item[27].ToString()), Clave = int.Parse(item[28].ToString()), Nombre = item[29].ToString() };
                    if (!string.IsNullOrEmpty(item[30].ToString()))
                        valoresDiot.TipoCambio = decimal.Parse(item[30].ToString());
                    // Each amount is assigned only when its column is not NULL. Otherwise the
                    // property keeps whatever a fresh Core.Diot holds.
                    if (!string.IsNullOrEmpty(item[20].ToString()))
                        valoresDiot.SubtotalGrabado = decimal.Parse(item[20].ToString());
                    if (!string.IsNullOrEmpty(item[21].ToString())) 
                        valoresDiot.IvaGrabado = decimal.Parse(item[21].ToString());
                    if (!string.IsNullOrEmpty(item[22].ToString()))
                        valoresDiot.IvaRetenido = decimal.Parse(item[22].ToString());
                    if (!string.IsNullOrEmpty(item[23].ToString()))
                        valoresDiot.IsrRetenido = decimal.Parse(item[23].ToString());
                    if (!string.IsNullOrEmpty(item[24].ToString()))
                        valoresDiot.SubtotalTasa0 = decimal.Parse(item[24].ToString());
                    if (!string.IsNullOrEmpty(item[25].ToString())) 
                        valoresDiot.SubtotalExento = decimal.Parse(item[25].ToString());
                    if (!string.IsNullOrEmpty(item[31].ToString())) 
                        valoresDiot.SubTotal = decimal.Parse(item[31].ToString());
                    // IEPS is added into SubtotalExento rather than stored separately, and only
                    // when it is non-zero. For example, exento 50 with IEPS 10 gives
                    // SubtotalExento 60. This happens before conversion, so the IEPS part is also
                    // multiplied by TipoCambio below.
                    if (!string.IsNullOrEmpty(item[26].ToString()))
                    {
                        if (decimal.Parse(item[26].ToString()) != 0)
                        {
                            valoresDiot.SubtotalExento += decimal.Parse(item[26].ToString());
                        }
                    }
                    // Amounts are converted only when a currency is present, its Clave is not 1
                    // and TipoCambio is positive. For example, SubTotal 100 and IvaGrabado 16 at
                    // TipoCambio 20 become 2000 and 320. A zero or negative rate leaves the
                    // amounts unconverted, in the row's own currency.
                    if (valoresDiot.Moneda != null)
                    {
                        if (valoresDiot.Moneda.Clave != 1)
                        {
                            if (valoresDiot.TipoCambio > 0)
                            {
                                valoresDiot.SubTotal = valoresDiot.SubTotal * valoresDiot.TipoCambio;
                                valoresDiot.SubtotalGrabado = valoresDiot.SubtotalGrabado * valoresDiot.TipoCambio;
                                valoresDiot.IvaGrabado = valoresDiot.IvaGrabado * valoresDiot.TipoCambio;
                                valoresDiot.IvaRetenido = valoresDiot.IvaRetenido * valoresDiot.TipoCambio;
                                valoresDiot.IsrRetenido = valoresDiot.IsrRetenido * valoresDiot.TipoCambio;
                                valoresDiot.SubtotalTasa0 = valoresDiot.SubtotalTasa0 * valoresDiot.TipoCambio;
                                valoresDiot.SubtotalExento = valoresDiot.SubtotalExento * valoresDiot.TipoCambio;
                            }
                        }
                    }
                    // One row can produce up to three GD calls, one per category. Category 1 is
                    // used when IvaGrabado is non-zero, so negative values count too. Categories 2
                    // and 3 need SubtotalTasa0 or SubtotalExento to be strictly positive. A row
                    // with exento 60 and no tax produces only the category 3 call.
                    if (valoresDiot.IvaGrabado != 0)
                    {
                        Select1 += GD(valoresDiot, descontarIvaRetenido, ivaRetenidoMesActual, 1, valoresDiot1);
                    }
                    if (valoresDiot.SubtotalTasa0 > 0)
                    {
                        Select1 += GD(valoresDiot, descontarIvaRetenido, ivaRetenidoMesActual, 2, valoresDiot1);
                    }
                    if (valoresDiot.SubtotalExento > 0)
                    {
                        Select1 += GD(valoresDiot, descontarIvaRetenido, ivaRetenidoMesActual, 3, valoresDiot1);
                    }
                }
            }
            // Credit notes are read only when the DiversosDiotIncluirNotasCredito setting is true.
            // The date fragment is rebuilt to the same month range before the query.
            if (DiotDiotIncluirNotasCredito)
            {
                consulta = " and e.id = " + idEmpresa;
                consulta += " and ";
                consulta += " ((( convert(varchar,m.fecha,112) between ";
                consulta += "'" + Convert.ToDateTime("01/" + mes + "/" + anio).ToString("yyyyMMdd") + "' and ";
                consulta += "'" + Convert.ToDateTime(DateTime.DaysInMonth(anio, mes) + "/" + mes + "/" + anio).ToString("yyyyMMdd") + "' ))) ";
                // Here detail lines are selected by the concept's class id (tc.id = 5) instead of
                // by CargoAbono. The table alias c joins the same concept table as ccxp; both
                // aliases are kept so the select list can share the layout of the first query
                // through column 33. Column 34 is det.idCompra; the loop below does not read
                // columns 31–34.
                ingresoEgresoCuentasPorCobrar = " select p.id,p.clave,p.nombre,p.rfc, det.importeCargo, det.facturaProveedor, m.fecha, det.formaPago , e.id, e.clave, e.nombre,p.id,p.clave,p.nombre ,do.id,do.clave,do.nombre, tot.id,tot.clave,tot.nombre, det.subtotalGrabado, det.ivaGrabado, det.ivaRetenido,det.isrRetenido,det.subtotalTasa0,det.subtotalExento,det.ieps,mo.id,mo.clave,mo.nombre,det.tipoCambio,  det.subtotal, ccxp.clave, tccxp.clave, det.idCompra  from tblMovimientosCXPDetalle as det  inner join tblMovimientosCXP as m on m.id  = det.idMovimientoCXP  inner join tblConceptosCargosAbonosCuentasPorPagar as c on c.id = det.idConceptoCargoAbonoCXP  inner join tblTiposConceptosCargosAbonosCuentasPorPagar as tc on tc.id = c.idClase  inner join tblProveedores as p on p.id = det.idProveedor  left join tblDiotOperacion as do on do.id = p.idOperacion  left join tblTiposOpTerceros as tot on tot.id = p.idProveedorTiposOpTerceros  inner join tblEmpresas as e on e.id = m.idEmpresa  inner join tblConceptosCargosAbonosCuentasPorPagar as ccxp on ccxp.id = det.idConceptoCargoAbonoCXP  inner join tblTiposConceptosCargosAbonosCuentasPorPagar as tccxp on tccxp.id  = ccxp.idClase  left join tblMonedas as mo on mo.id = det.idMoneda  where tc.id = 5 and det.fechaCancelacion is null " + consulta;
                dtDatos = servicio.ObtenerDataTable(transaccion, ingresoEgresoCuentasPorCobrar);
                if (dtDatos.Rows.Count > 0)
                {
                    foreach (DataRow item in dtDatos.Rows)
                    {
                        Core.Diot valoresDiot = new Core.Diot();
                        valoresDiot.Empresa = new EmpresaDTO { Id = int.Parse(item[8].ToString()), Clave = int.Parse(item[9].ToString()), Nombre = item[10].ToString() };
                        valoresDiot.Proveedor = new ProveedorDTO { Id = int.Parse(item[11].ToString()), Clave = int.Parse(item[12].ToString()), Nombre = item[13].ToString() };
                        if (!string.IsNullOrEmpty(item[14].ToString())) valoresDiot.Operacion = new DiotOperacion { Id = int.Parse(item[14].ToString()), Clave = int.Parse(item[15].ToString()), Nombre = item[16].ToString() };
                        if (!string.IsNullOrEmpty(item[17].ToString())) valoresDiot.TiposOpTerceros = new TipoOpTercero { Id = int.Parse(item[17].ToString()), Clave = int.Parse(item[18].ToString()), Nombre = item[19].ToString() };
                        valoresDiot.ProveedorClave = int.Parse(item[1].ToString());
                        valoresDiot.ProveedorNombre = item[2].ToString();
                        valoresDiot.ProveedorRFC = item[3].ToString();
                        // SubTotal is derived from importeCargo rather than from det.subtotal: the
                        // value is divided by 1.16 and negated. For example, an importeCargo of
                        // 116 gives SubTotal −100. decimal.Parse("1.16") depends on the current
                        // culture's decimal separator.
                        valoresDiot.SubTotal = decimal.Parse(item[4].ToString()) / decimal.Parse("1.16") * -1;
                        valoresDiot.Factura = item[5].ToString();
                        valoresDiot.Fecha = DateTime.Parse(item[6].ToString());
                        valoresDiot.Referencia = item[7].ToString();
                        // Unlike SubTotal, the split amounts are copied as stored, so their sign
                        // is whatever the database holds. The category tests below use those
                        // values.
                        if (!string.IsNullOrEmpty(item[20].ToString())) valoresDiot.SubtotalGrabado = decimal.Parse(item[20].ToString());
                        if (!string.IsNullOrEmpty(item[21].ToString())) valoresDiot.IvaGrabado = decimal.Parse(item[21].ToString());
                        if (!string.IsNullOrEmpty(item[22].ToString())) valoresDiot.IvaRetenido = decimal.Parse(item[22].ToString());
                        if (!string.IsNullOrEmpty(item[23].ToString())) valoresDiot.IsrRetenido = decimal.Parse(item[23].ToString());
                        if (!string.IsNullOrEmpty(item[24].ToString())) valoresDiot.SubtotalTasa0 = decimal.Parse(item[24].ToString());
                        if (!string.IsNullOrEmpty(item[25].ToString())) valoresDiot.SubtotalExento = decimal.Parse(item[25].ToString());
                        // In this block IEPS is kept in its own Ieps property instead of being
                        // added into SubtotalExento.
                        if (!string.IsNullOrEmpty(item[26].ToString())) valoresDiot.Ieps = decimal.Parse(item[26].ToString());
                        if (!string.IsNullOrEmpty(item[27].ToString())) valoresDiot.Moneda = new Moneda { Id = int.Parse(item[27].ToString()), Clave = int.Parse(item[28].ToString()), Nombre = item[29].ToString() };
                        // Currency and rate are read, but this block has no conversion step, so
                        // the amounts reach GD in the row's own currency.
                        if (!string.IsNullOrEmpty(item[30].ToString())) valoresDiot.TipoCambio = decimal.Parse(item[30].ToString());
                        // The same three-category rule as the first source applies. A credit note
                        // whose IvaGrabado is negative still produces a category 1 call, while
                        // negative tasa-0 or exempt amounts produce none.
                        if (valoresDiot.IvaGrabado != 0)
                        {
                            Select1 += GD(valoresDiot, descontarIvaRetenido, ivaRetenidoMesActual, 1, valoresDiot1);
                        }
                        if (valoresDiot.SubtotalTasa0 > 0)
                        {
                            Select1 += GD(valoresDiot, descontarIvaRetenido, ivaRetenidoMesActual, 2, valoresDiot1);
                        }
                        if (valoresDiot.SubtotalExento > 0)
                        {
                            Select1 += GD(valoresDiot, descontarIvaRetenido, ivaRetenidoMesActual, 3, valoresDiot1);
                        }

                    }
                }
            }
            // The third source is treasury movement details. The fragment has the same company and
            // month range, filtered on the movement date m.fecha.
            registroComprasFacturas = " and e.id = " + idEmpresa;
            registroComprasFacturas += " and ";
            registroComprasFacturas += " ((( convert(varchar,m.fecha,112) between ";
            registroComprasFacturas += "'" + Convert.ToDateTime("01/" + mes + "/" + anio).ToString("yyyyMMdd") + "' and ";
            registroComprasFacturas += "'" + Convert.ToDateTime(DateTime.DaysInMonth(anio, mes) + "/" + mes + "/" + anio).ToString("yyyyMMdd") + "' ))) ";
            // Lines are selected by concept-type clave 170 or 171, excluding cancelled lines and
            // lines with an empty invoice number. A NULL factura also fails != '' in SQL, so those
            // rows drop out too. The order by clause sorts by company, supplier, invoice and
            // concept clave, which sets the order in which GD is called for this source.
            ingresoEgresoCuentasPorCobrar = " select p.id,p.clave,p.nombre,p.rfc, md.importeEgreso, md.referencia, m.fecha , e.id, e.clave, e.nombre,p.id,p.clave,p.nombre,  do.id,do.clave,do.nombre, tot.id,tot.clave,tot.nombre,cie.clave,cie.nombre,subtotalGrabado,ivaGrabado,ivaRetenido,isrRetenido,subtotalTasa0,subtotalExento,md.factura,  md.idMoneda, md.tipoCambio,mo.clave,mo.nombre, md.idCompra  from tblMovimientosTesoreriaDetalle as md  inner join tblMovimientosTesoreria as m on m.id = md.idMovimientoTesoreria  inner join tblConceptosIngresoEgresoTesoreria as cie on cie.id = md.idConceptoIngresoEgreso  inner join tblTiposConceptosIngresoEgresoTesoreria as tcie on tcie.id =  cie.idTipoConceptoIngresoEgresoTesoreria  inner join tblProveedores as p on p.id = md.idProveedor  left join tblDiotOperacion as do on do.id = p.idOperacion  left join tblMonedas as mo on mo.id = md.idMoneda left join tblTiposOpTerceros as tot on tot.id = p.idProveedorTiposOpTerceros   inner join tblEmpresas as e on e.id = m.idEmpresa where md.fechaCancelacion is null and tcie.clave in(170,171) and md.factura !='' " + registroComprasFacturas+ " order by e.id asc,p.id asc,md.factura asc,cie.clave asc";
            dtDatos = servicio.ObtenerDataTable(transaccion, ingresoEgresoCuentasPorCobrar);
            if (dtDatos.Rows.Count > 0)
            {
                foreach (DataRow item in dtDatos.Rows)
                {
                    Core.Diot valoresDiot = new Core.Diot();
                    valoresDiot.Empresa = new EmpresaDTO { Id = int.Parse(item[7].ToString()), Clave = int.Parse(item[8].ToString()), Nombre = item[9].ToString() };
                    valoresDiot.Proveedor = new ProveedorDTO { Id = int.Parse(item[10].ToString()), Clave = int.Parse(item[11].ToString()), Nombre = item[12].ToString() };
                    if (!string.IsNullOrEmpty(item[13].ToString()))
                        valoresDiot.Operacion = new DiotOperacion { Id = int.Parse(item[13].ToString()), Clave = int.Parse(item[14].ToString()), Nombre = item[15].ToString() };
                    if (!string.IsNullOrEmpty(item[16].ToString()))
                        valoresDiot.TiposOpTerceros = new TipoOpTercero { Id = int.Parse(item[16].ToString()), Clave = int.Parse(item[17].ToString()), Nombre = item[18].ToString() };
                    // Currency columns are not contiguous here. The id is at 28, the clave at 30
                    // and the name at 31, with the exchange rate between them at 29.
                    if (!string.IsNullOrEmpty(item[28].ToString()))
                        valoresDiot.Moneda = new Moneda { Id = int.Parse(item[28].ToString()), Clave = int.Parse(item[30].ToString()), Nombre  = item[31].ToString() };
                    if (!string.IsNullOrEmpty(item[29].ToString()))
                        valoresDiot.TipoCambio = decimal.Parse(item[29].ToString());
                    valoresDiot.ProveedorClave = int.Parse(item[1].ToString());
                    valoresDiot.ProveedorNombre = item[2].ToString();
                    valoresDiot.ProveedorRFC = item[3].ToString();
                    // The invoice number comes from md.factura (column 27) and the reference from
                    // md.referencia (column 5). Both differ from the CXP layout, where columns 5
                    // and 7 carry these values.
                    valoresDiot.Factura = item[27].ToString();
                    valoresDiot.Fecha = DateTime.Parse(item[6].ToString());
                    valoresDiot.Referencia = item[5].ToString();
                    // SubTotal is md.importeEgreso and is parsed without a NULL guard. A NULL
                    // egreso amount would make decimal.Parse throw.
                    valoresDiot.SubTotal = decimal.Parse(item[4].ToString());
                    if (!string.IsNullOrEmpty(item[21].ToString())) valoresDiot.SubtotalGrabado = decimal.Parse(item[21].ToString());
                    if (!string.IsNullOrEmpty(item[22].ToString())) valoresDiot.IvaGrabado = decimal.Parse(item[22].ToString());
                    if (!string.IsNullOrEmpty(item[23].ToString())) valoresDiot.IvaRetenido = decimal.Parse(item[23].ToString());
                    if (!string.IsNullOrEmpty(item[24].ToString())) valoresDiot.IsrRetenido = decimal.Parse(item[24].ToString());
                    if (!string.IsNullOrEmpty(item[25].ToString())) valoresDiot.SubtotalTasa0 = decimal.Parse(item[25].ToString());
                    if (!string.IsNullOrEmpty(item[26].ToString())) valoresDiot.SubtotalExento = decimal.Parse(item[26].ToString());
                    // Same conversion rule as the first source: a currency present, a Clave other
                    // than 1 and a positive rate.
                    if (valoresDiot.Moneda != null)
                    {
                        if (valoresDiot.Moneda.Clave != 1)
                        {
                            if (valoresDiot.TipoCambio > 0)
                            {
                                valoresDiot.SubTotal = valoresDiot.SubTotal * valoresDiot.TipoCambio;
                                valoresDiot.SubtotalGrabado = valoresDiot.SubtotalGrabado * valoresDiot.TipoCambio;
                                valoresDiot.IvaGrabado = valoresDiot.IvaGrabado * valoresDiot.TipoCambio;
                                valoresDiot.IvaRetenido = valoresDiot.IvaRetenido * valoresDiot.TipoCambio;
                                valoresDiot.IsrRetenido = valoresDiot.IsrRetenido * valoresDiot.TipoCambio;
                                valoresDiot.SubtotalTasa0 = valoresDiot.SubtotalTasa0 * valoresDiot.TipoCambio;
                                valoresDiot.SubtotalExento = valoresDiot.SubtotalExento * valoresDiot.TipoCambio;
                            }
                        }
                    }                    
                    // Only this source adjusts amounts in this method for
                    // DiversosDescontarIvaRetenido, although the flag is also passed to every GD
                    // call. When IvaRetenido is positive, IvaRetenido / 0.16 is subtracted from
                    // both SubTotal and SubtotalGrabado. For example, SubTotal 1000 with
                    // IvaRetenido 16 becomes 900. The step runs after conversion, so it works on
                    // converted values.
                    if (descontarIvaRetenido)
                    {
                        if (valoresDiot.IvaRetenido > 0)
                        {
                            valoresDiot.SubTotal = valoresDiot.SubTotal - (valoresDiot.IvaRetenido / decimal.Parse("0.16"));
                            valoresDiot.SubtotalGrabado = valoresDiot.SubtotalGrabado - (valoresDiot.IvaRetenido / decimal.Parse("0.16"));
                        }
                    }
                    // The same three-category rule; the adjusted SubtotalGrabado is not itself
                    // tested, only IvaGrabado.
                    if (valoresDiot.IvaGrabado != 0)
                    {
                        Select1 += GD(valoresDiot, descontarIvaRetenido, ivaRetenidoMesActual, 1, valoresDiot1);
                    }
                    if (valoresDiot.SubtotalTasa0 > 0)
                    {
                        Select1 += GD(valoresDiot, descontarIvaRetenido, ivaRetenidoMesActual, 2, valoresDiot1);
                    }
                    if (valoresDiot.SubtotalExento > 0)
                    {
                        Select1 += GD(valoresDiot, descontarIvaRetenido, ivaRetenidoMesActual, 3, valoresDiot1);
                    }
                }
            }
            // The fourth source is treasury details again, with a separately rebuilt date fragment
            // on m.fecha.
            registroComprasFacturas = " and e.id = " + idEmpresa;
            registroComprasFacturas += " and ";
            registroComprasFacturas += " ((( convert(varchar,m.fecha,112) between ";
            registroComprasFacturas += "'" + Convert.ToDateTime("01/" + mes + "/" + anio).ToString("yyyyMMdd") + "' and ";
            registroComprasFacturas += "'" + Convert.ToDateTime(DateTime.DaysInMonth(anio, mes) + "/" + mes + "/" + anio).ToString("yyyyMMdd") + "' ))) ";
            // This read uses concept-type clave 120 and keeps only lines with a non-empty invoice
            // and no cheque attached (md.idCheque is null). It also returns the non-creditable
            // subtotal and VAT at columns 32 and 33, and idCompra at column 34, which the loop
            // does not read.
            ingresoEgresoCuentasPorCobrar = " select p.id,p.clave,p.nombre,p.rfc, md.importeEgreso, md.referencia, m.fecha , e.id, e.clave, e.nombre,p.id,p.clave,p.nombre,  do.id,do.clave,do.nombre, tot.id,tot.clave,tot.nombre,cie.clave,cie.nombre,subtotalGrabado,ivaGrabado,ivaRetenido,isrRetenido,subtotalTasa0,subtotalExento,md.factura,  md.idMoneda, md.tipoCambio,mo.clave,mo.nombre,md.subtotalNoAcreditable,md.ivaNoAcreditable, md.idCompra    from tblMovimientosTesoreriaDetalle as md  inner join tblMovimientosTesoreria as m on m.id = md.idMovimientoTesoreria  inner join tblConceptosIngresoEgresoTesoreria as cie on cie.id = md.idConceptoIngresoEgreso  inner join tblTiposConceptosIngresoEgresoTesoreria as tcie on tcie.id =  cie.idTipoConceptoIngresoEgresoTesoreria  inner join tblProveedores as p on p.id = md.idProveedor  left join tblMonedas as mo on mo.id = md.idMoneda left join tblDiotOperacion as do on do.id = p.idOperacion  left join tblTiposOpTerceros as tot on tot.id = p.idProveedorTiposOpTerceros   inner join tblEmpresas as e on e.id = m.idEmpresa where md.fechaCancelacion is null and tcie.clave = 120 and md.factura !='' and md.idCheque is null " + registroComprasFacturas;
            
            dtDatos = servicio.ObtenerDataTable(transaccion, ingresoEgresoCuentasPorCobrar);
            if (dtDatos.Rows.Count > 0)
            {
                foreach (DataRow item in dtDatos.Rows)
                {
                    Core.Diot valoresDiot = new Core.Diot();
                    valoresDiot.Empresa = new EmpresaDTO { Id = int.Parse(item[7].ToString()), Clave = int.Parse(item[8].ToString()), Nombre = item[9].ToString() };
                    valoresDiot.Proveedor = new ProveedorDTO { Id = int.Parse(item[10].ToString()), Clave = int.Parse(item[11].ToString()), Nombre = item[12].ToString() };
                    if (!string.IsNullOrEmpty(item[13].ToString())) valoresDiot.Operacion = new DiotOperacion { Id = int.Parse(item[13].ToString()), Clave = int.Parse(item[14].ToString()), Nombre = item[15].ToString() };
                    if (!string.IsNullOrEmpty(item[16].ToString())) valoresDiot.TiposOpTerceros = new TipoOpTercero { Id = int.Parse(item[16].ToString()), Clave = int.Parse(item[17].ToString()), Nombre = item[18].ToString() };
                    valoresDiot.ProveedorClave = int.Parse(item[1].ToString());
                    valoresDiot.ProveedorNombre = item[2].ToString();
                    valoresDiot.ProveedorRFC = item[3].ToString();
                    valoresDiot.Factura = item[27].ToString();
                    valoresDiot.Fecha = DateTime.Parse(item[6].ToString());
                    valoresDiot.Referencia = item[5].ToString();
                    if (!string.IsNullOrEmpty(item[28].ToString())) valoresDiot.Moneda = new Moneda { Id = int.Parse(item[28].ToString()), Clave = int.Parse(item[30].ToString()), Nombre = item[31].ToString() };
                    if (!string.IsNullOrEmpty(item[29].ToString())) valoresDiot.TipoCambio = decimal.Parse(item[29].ToString());
                    // Here SubTotal is guarded for NULL, unlike the previous treasury source, so a
                    // missing egreso amount leaves it at its default.
                    if (!string.IsNullOrEmpty(item[4].ToString())) valoresDiot.SubTotal = decimal.Parse(item[4].ToString());
                    if (!string.IsNullOrEmpty(item[21].ToString())) valoresDiot.SubtotalGrabado = decimal.Parse(item[21].ToString());
                    if (!string.IsNullOrEmpty(item[22].ToString())) valoresDiot.IvaGrabado = decimal.Parse(item[22].ToString());
                    if (!string.IsNullOrEmpty(item[23].ToString())) valoresDiot.IvaRetenido = decimal.Parse(item[23].ToString());
                    if (!string.IsNullOrEmpty(item[24].ToString())) valoresDiot.IsrRetenido = decimal.Parse(item[24].ToString());
                    if (!string.IsNullOrEmpty(item[25].ToString())) valoresDiot.SubtotalTasa0 = decimal.Parse(item[25].ToString());
                    if (!string.IsNullOrEmpty(item[26].ToString())) valoresDiot.SubtotalExento = decimal.Parse(item[26].ToString());
                    // The non-creditable amounts are stored on the row but are not converted by
                    // the exchange-rate step below.
                    if (!string.IsNullOrEmpty(item[32].ToString())) valoresDiot.SubtotalNoAcreditable = decimal.Parse(item[32].ToString());
                    if (!string.IsNullOrEmpty(item[33].ToString())) valoresDiot.IvaNoAcreditable = decimal.Parse(item[33].ToString());
                    if (valoresDiot.Moneda != null)
                    {
                        if (valoresDiot.Moneda.Clave != 1)
                        {
                            if (valoresDiot.TipoCambio > 0)
                            {
                                valoresDiot.SubTotal = valoresDiot.SubTotal * valoresDiot.TipoCambio;
                                valoresDiot.SubtotalGrabado = valoresDiot.SubtotalGrabado * valoresDiot.TipoCambio;
                                valoresDiot.IvaGrabado = valoresDiot.IvaGrabado * valoresDiot.TipoCambio;
                                valoresDiot.IvaRetenido = valoresDiot.IvaRetenido * valoresDiot.TipoCambio;
                                valoresDiot.IsrRetenido = valoresDiot.IsrRetenido * valoresDiot.TipoCambio;
                                valoresDiot.SubtotalTasa0 = valoresDiot.SubtotalTasa0 * valoresDiot.TipoCambio;
                                valoresDiot.SubtotalExento = valoresDiot.SubtotalExento * valoresDiot.TipoCambio;
                            }
                        }
                    }
                    // Same three-category rule as the other sources.
                    if (valoresDiot.IvaGrabado != 0)
                    {
                        Select1 += GD(valoresDiot, descontarIvaRetenido, ivaRetenidoMesActual, 1, valoresDiot1);
                    }
                    if (valoresDiot.SubtotalTasa0 > 0)
                    {
                        Select1 += GD(valoresDiot, descontarIvaRetenido, ivaRetenidoMesActual, 2, valoresDiot1);
                    }
                    if (valoresDiot.SubtotalExento > 0)
                    {
                        Select1 += GD(valoresDiot, descontarIvaRetenido, ivaRetenidoMesActual, 3, valoresDiot1);
                    }
                }
            }
            // The petty-cash source filters on the cash box date cc.fecha rather than a movement
            // date.
            cajasChicaRegistroComprasFacturas = "  and e.id = " + idEmpresa;
            cajasChicaRegistroComprasFacturas += " and ";
            cajasChicaRegistroComprasFacturas += " ((( convert(varchar,cc.fecha,112) between ";
            cajasChicaRegistroComprasFacturas += "'" + Convert.ToDateTime("01/" + mes + "/" + anio).ToString("yyyyMMdd") + "' and ";
            cajasChicaRegistroComprasFacturas += "'" + Convert.ToDateTime(DateTime.DaysInMonth(anio, mes) + "/" + mes + "/" + anio).ToString("yyyyMMdd") + "' ))) ";
            // This update runs before the select, in the same batch and transaction. It writes
            // 'SF' into the factura of every petty-cash detail whose total is non-zero and whose
            // factura is NULL or empty, so those lines pass the invoice filter of the select that
            // follows. It has no company or date condition, so it affects matching rows in the
            // whole table.
            consulta = "update tblCajasChicaDetalle set factura = 'SF' where total<>0 and LEN(isnull(factura,''))=0; ";
            // Details qualify when marked usadoCheque or usadoPagoCXP, not marked usadoDiot, and
            // with a non-empty invoice. The currency table is aliased m here, so m.clave is the
            // currency key, not a movement date.
            consulta += " select p.id,p.clave,p.nombre,p.rfc,ccd.subtotal,ccd.factura,cc.fecha,e.id,e.clave,e.nombre,p.id,p.clave,p.nombre,  do.id,do.clave,do.nombre, tot.id,tot.clave,tot.nombre,subtotalGrabado,ivaGrabado,ivaRetenido,isrRetenido,subtotalTasa0,subtotalExento,factura,  ccd.idMoneda, ccd.tipoCambio,m.clave,m.nombre  from tblCajasChicaDetalle as ccd  inner join tblCajasChica as cc on cc.id = ccd.idCajaChica  inner join tblProveedores as p on p.id = ccd.idProveedor  left join tblMonedas as m on m.id = ccd.idMoneda left join tblDiotOperacion as do on do.id = p.idOperacion  left join tblTiposOpTerceros as tot on tot.id = p.idProveedorTiposOpTerceros   inner join tblEmpresas as e on e.id = cc.idEmpresa  where (usadoCheque = 1 or usadoPagoCXP = 1 ) and usadoDiot != 1 and isnull(ccd.factura,'') != '' " + cajasChicaRegistroComprasFacturas;
            // The combined update-plus-select batch goes through ObtenerDataTable. The DataTable
            // holds the select's result set.
            dtDatos1 = servicio.ObtenerDataTable(transaccion, consulta);
            if (dtDatos1.Rows.Count > 0)
            {
                foreach (DataRow item in dtDatos1.Rows)
                {
                    Core.Diot valoresDiot = new Core.Diot();
                    valoresDiot.Empresa = new EmpresaDTO { Id = int.Parse(item[7].ToString()), Clave = int.Parse(item[8].ToString()), Nombre = item[9].ToString() };
                    valoresDiot.Proveedor = new ProveedorDTO { Id = int.Parse(item[10].ToString()), Clave = int.Parse(item[11].ToString()), Nombre = item[12].ToString() };
                    if (!string.IsNullOrEmpty(item[13].ToString())) valoresDiot.Operacion = new DiotOperacion { Id = int.Parse(item[13].ToString()), Clave = int.Parse(item[14].ToString()), Nombre = item[15].ToString() };
                    if (!string.IsNullOrEmpty(item[16].ToString())) valoresDiot.TiposOpTerceros = new TipoOpTercero { Id = int.Parse(item[16].ToString()), Clave = int.Parse(item[17].ToString()), Nombre = item[18].ToString() };
                    // The currency id is at column 26, its clave at 28 and its name at 29; the
                    // rate is at 27.
                    if (!string.IsNullOrEmpty(item[26].ToString())) valoresDiot.Moneda = new Moneda { Id = int.Parse(item[26].ToString()), Clave = int.Parse(item[28].ToString()), Nombre = item[29].ToString() };
                    if (!string.IsNullOrEmpty(item[27].ToString())) valoresDiot.TipoCambio = decimal.Parse(item[27].ToString());
                    valoresDiot.ProveedorClave = int.Parse(item[1].ToString());
                    valoresDiot.ProveedorNombre = item[2].ToString();
                    valoresDiot.ProveedorRFC = item[3].ToString();
                    // The invoice number is read from column 25, the bare factura column, and the
                    // reference from column 5, ccd.factura. Both hold the same value, including
                    // 'SF' set by the update above.
                    valoresDiot.Factura = item[25].ToString();
                    valoresDiot.Fecha = DateTime.Parse(item[6].ToString());
                    valoresDiot.Referencia = item[5].ToString();
                    // SubTotal is ccd.subtotal, parsed without a NULL guard.
                    valoresDiot.SubTotal = decimal.Parse(item[4].ToString());
                    if (!string.IsNullOrEmpty(item[19].ToString())) valoresDiot.SubtotalGrabado = decimal.Parse(item[19].ToString());
                    if (!string.IsNullOrEmpty(item[20].ToString())) valoresDiot.IvaGrabado = decimal.Parse(item[20].ToString());
                    if (!string.IsNullOrEmpty(item[21].ToString())) valoresDiot.IvaRetenido = decimal.Parse(item[21].ToString());
                    if (!string.IsNullOrEmpty(item[22].ToString())) valoresDiot.IsrRetenido = decimal.Parse(item[22].ToString());
                    if (!string.IsNullOrEmpty(item[23].ToString())) valoresDiot.SubtotalTasa0 = decimal.Parse(item[23].ToString());
                    if (!string.IsNullOrEmpty(item[24].ToString())) valoresDiot.SubtotalExento = decimal.Parse(item[24].ToString());
                    if (valoresDiot.Moneda != null)
                    {
                        if (valoresDiot.Moneda.Clave != 1)
                        {
                            if (valoresDiot.TipoCambio > 0)
                            {
                                valoresDiot.SubTotal = valoresDiot.SubTotal * valoresDiot.TipoCambio;
                                valoresDiot.SubtotalGrabado = valoresDiot.SubtotalGrabado * valoresDiot.TipoCambio;
                                valoresDiot.IvaGrabado = valoresDiot.IvaGrabado * valoresDiot.TipoCambio;
                                valoresDiot.IvaRetenido = valoresDiot.IvaRetenido * valoresDiot.TipoCambio;
                                valoresDiot.IsrRetenido = valoresDiot.IsrRetenido * valoresDiot.TipoCambio;
                                valoresDiot.SubtotalTasa0 = valoresDiot.SubtotalTasa0 * valoresDiot.TipoCambio;
                                valoresDiot.SubtotalExento = valoresDiot.SubtotalExento * valoresDiot.TipoCambio;
                            }
                        }
                    }
                    // Same three-category rule as the other sources.
                    if (valoresDiot.IvaGrabado != 0)
                    {
                        Select1 += GD(valoresDiot, descontarIvaRetenido, ivaRetenidoMesActual, 1, valoresDiot1);
                    }
                    if (valoresDiot.SubtotalTasa0 > 0)
                    {
                        Select1 += GD(valoresDiot, descontarIvaRetenido, ivaRetenidoMesActual, 2, valoresDiot1);
                    }
                    if (valoresDiot.SubtotalExento > 0)
                    {
                        Select1 += GD(valoresDiot, descontarIvaRetenido, ivaRetenidoMesActual, 3, valoresDiot1);
                    }
                }
            }
            // Unlike the other fragments, this one begins with where because the cheque query
            // below has no where clause of its own. It filters on the cheque emission date
            // c.fechaEmision.
            registroComprasFacturas = " where factura !='' and e.id = " + idEmpresa;
            registroComprasFacturas += " and ";
            registroComprasFacturas += " ((( convert(varchar,c.fechaEmision,112) between ";
            registroComprasFacturas += "'" + Convert.ToDateTime("01/" + mes + "/" + anio).ToString("yyyyMMdd") + "' and ";
            registroComprasFacturas += "'" + Convert.ToDateTime(DateTime.DaysInMonth(anio, mes) + "/" + mes + "/" + anio).ToString("yyyyMMdd") + "' ))) ";
            // This adds an explicit NULL test on top of factura != ''. The bare factura in the
            // earlier condition relies on being unambiguous across the joined tables.
            registroComprasFacturas += " and (c.factura != '' and c.factura IS not NULL) ";
            // Cheques are joined to operation and third-party type with inner joins. A supplier
            // lacking either is therefore excluded from this source, while the other sources keep
            // such suppliers through left joins. Company columns are selected twice, at 12–14 and
            // 15–17.
            consulta = " select p.Clave, p.Nombre, p.rfc, c.factura, c.fechaEmision, c.subtotal,  do.id, do.clave, do.nombre, tot.id, tot.clave,  tot.nombre ,e.id,e.clave,e.nombre,e.id,e.clave,e.nombre, p.id,  subtotalGrabado, ivaGrabado, ivaRetenido, isrRetenido,subtotalTasa0,subtotalExento,factura, c.idMoneda, c.tipoCambio,m.clave,m.nombre from tblCheques as c  inner join tblProveedores as p on p.id = c.idProveedor  inner join tblDiotOperacion as do on do.id = p.idOperacion  inner join tblTiposOpTerceros as tot on tot.id = p.idProveedorTiposOpTerceros left join tblMonedas as m on m.id = c.idMoneda inner join tblEmpresas as e on e.id  = c.idEmpresa ";
            consulta += registroComprasFacturas;
            dtDatos = servicio.ObtenerDataTable(transaccion, consulta);
            if (dtDatos.Rows.Count > 0)
            {
                foreach (DataRow item in dtDatos.Rows)
                {
                    Core.Diot valoresDiot = new Core.Diot();
                    // Only the first company triple (12–14) is read. The supplier id comes from
                    // column 18, and its clave and name from columns 0 and 1.
                    valoresDiot.Empresa = new EmpresaDTO { Id = int.Parse(item[12].ToString()), Clave = int.Parse(item[13].ToString()), Nombre = item[14].ToString() };
                    // Unlike the other sources, the supplier DTO here also gets its Rfc.
                    valoresDiot.Proveedor = new ProveedorDTO { Id = int.Parse(item[18].ToString()), Clave = int.Parse(item[0].ToString()), Nombre = item[1].ToString(), Rfc = item[2].ToString() };
                    if (!string.IsNullOrEmpty(item[6].ToString()))
                        valoresDiot.Operacion = new DiotOperacion { Id = int.Parse(item[6].ToString()), Clave = int.Parse(item[7].ToString()), Nombre = item[8].ToString() };
                    if (!string.IsNullOrEmpty(item[9].ToString()))
                        valoresDiot.TiposOpTerceros = new TipoOpTercero { Id = int.Parse(item[9].ToString()), Clave = int.Parse(item[10].ToString()), Nombre = item[11].ToString() };
                    valoresDiot.ProveedorClave = int.Parse(item[0].ToString());
                    valoresDiot.ProveedorNombre = item[1].ToString();
                    valoresDiot.ProveedorRFC = item[2].ToString();
                    if (!string.IsNullOrEmpty(item[26].ToString()))
                        valoresDiot.Moneda = new Moneda { Id = int.Parse(item[26].ToString()), Clave = int.Parse(item[28].ToString()), Nombre = item[29].ToString() };
                    if (!string.IsNullOrEmpty(item[27].ToString()))
                        valoresDiot.TipoCambio = decimal.Parse(item[27].ToString());
                    valoresDiot.Factura = item[25].ToString();
                    // The row date is the cheque emission date, which is also the column the month
                    // filter used.
                    valoresDiot.Fecha = DateTime.Parse(item[4].ToString());
                    // Cheques carry no reference column in this query, so Referencia is set to an
                    // empty string.
                    valoresDiot.Referencia = "";
                    // SubTotal is c.subtotal, parsed without a NULL guard.
                    valoresDiot.SubTotal = decimal.Parse(item[5].ToString());
                    if (!string.IsNullOrEmpty(item[19].ToString())) valoresDiot.SubtotalGrabado = decimal.Parse(item[19].ToString());
                    if (!string.IsNullOrEmpty(item[20].ToString())) valoresDiot.IvaGrabado = decimal.Parse(item[20].ToString());
                    if (!string.IsNullOrEmpty(item[21].ToString())) valoresDiot.IvaRetenido = decimal.Parse(item[21].ToString());
                    if (!string.IsNullOrEmpty(item[22].ToString())) valoresDiot.IsrRetenido = decimal.Parse(item[22].ToString());
                    if (!string.IsNullOrEmpty(item[23].ToString())) valoresDiot.SubtotalTasa0 = decimal.Parse(item[23].ToString());
                    if (!string.IsNullOrEmpty(item[24].ToString())) valoresDiot.SubtotalExento = decimal.Parse(item[24].ToString());
                    // Same conversion rule as the other sources.
                    if (valoresDiot.Moneda != null)
                    {
                        if (valoresDiot.Moneda.Clave != 1)
                        {
                            if (valoresDiot.TipoCambio > 0)
                            {
                                valoresDiot.SubTotal = valoresDiot.SubTotal * valoresDiot.TipoCambio;
                                valoresDiot.SubtotalGrabado = valoresDiot.SubtotalGrabado * valoresDiot.TipoCambio;
                                valoresDiot.IvaGrabado = valoresDiot.IvaGrabado * valoresDiot.TipoCambio;
                                valoresDiot.IvaRetenido = valoresDiot.IvaRetenido * valoresDiot.TipoCambio;
                                valoresDiot.IsrRetenido = valoresDiot.IsrRetenido * valoresDiot.TipoCambio;
                                valoresDiot.SubtotalTasa0 = valoresDiot.SubtotalTasa0 * valoresDiot.TipoCambio;
                                valoresDiot.SubtotalExento = valoresDiot.SubtotalExento * valoresDiot.TipoCambio;
                            }
                        }
                    }
                    // Same three-category rule as the other sources.
                    if (valoresDiot.IvaGrabado != 0)
                    {
                        Select1 += GD(valoresDiot, descontarIvaRetenido, ivaRetenidoMesActual, 1, valoresDiot1);
                    }
                    if (valoresDiot.SubtotalTasa0 > 0)
                    {
                        Select1 += GD(valoresDiot, descontarIvaRetenido, ivaRetenidoMesActual, 2, valoresDiot1);
                    }
                    if (valoresDiot.SubtotalExento > 0)
                    {
                        Select1 += GD(valoresDiot, descontarIvaRetenido, ivaRetenidoMesActual, 3, valoresDiot1);
                    } 
                }
            }
            //validaciones para vales de boveda
            registroComprasFacturas = " and e.id = " + idEmpresa;
            // Treasury details of concept-type clave 150 are read next, with a date fragment on
            // m.fecha.
            registroComprasFacturas += " and ";
            registroComprasFacturas += " ((( convert(varchar,m.fecha,112) between ";
            registroComprasFacturas += "'" + Convert.ToDateTime("01/" + mes + "/" + anio).ToString("yyyyMMdd") + "' and ";
            registroComprasFacturas += "'" + Convert.ToDateTime(DateTime.DaysInMonth(anio, mes) + "/" + mes + "/" + anio).ToString("yyyyMMdd") + "' ))) ";
            // This query selects no md.factura column, though it still filters on md.factura !=
            // ''. Currency and rate sit at columns 27–30, earlier than in the other treasury
            // layouts.
            ingresoEgresoCuentasPorCobrar = " select p.id,p.clave,p.nombre,p.rfc, md.importeEgreso, md.referencia, m.fecha , e.id, e.clave, e.nombre,p.id,p.clave,p.nombre,  do.id,do.clave,do.nombre, tot.id,tot.clave,tot.nombre,cie.clave,cie.nombre,   subtotalGrabado, ivaGrabado, ivaRetenido, isrRetenido,subtotalTasa0,subtotalExento, md.idMoneda, md.tipoCambio,mo.clave,mo.nombre  from tblMovimientosTesoreriaDetalle as md  inner join tblMovimientosTesoreria as m on m.id = md.idMovimientoTesoreria  inner join tblConceptosIngresoEgresoTesoreria as cie on cie.id = md.idConceptoIngresoEgreso  inner join tblTiposConceptosIngresoEgresoTesoreria as tcie on tcie.id =  cie.idTipoConceptoIngresoEgresoTesoreria  inner join tblProveedores as p on p.id = md.idProveedor  left join tblDiotOperacion as do on do.id = p.idOperacion  left join tblMonedas as mo on mo.id = md.idMoneda left join tblTiposOpTerceros as tot on tot.id = p.idProveedorTiposOpTerceros  inner join tblEmpresas as e on e.id = m.idEmpresa  where md.fechaCancelacion is null and md.factura!='' and tcie.clave = 150 " + registroComprasFacturas;

            dtDatos = servicio.ObtenerDataTable(transaccion, ingresoEgresoCuentasPorCobrar);
            if (dtDatos.Rows.Count > 0)
            {
                foreach (DataRow item in dtDatos.Rows)
                {
                    Core.Diot valoresDiot = new Core.Diot();
                    valoresDiot.Empresa = new EmpresaDTO { Id = int.Parse(item[7].ToString()), Clave = int.Parse(item[8].ToString()), Nombre = item[9].ToString() };
                    valoresDiot.Proveedor = new ProveedorDTO { Id = int.Parse(item[10].ToString()), Clave = int.Parse(item[11].ToString()), Nombre = item[12].ToString() };
                    if (!string.IsNullOrEmpty(item[13].ToString()))
                        valoresDiot.Operacion = new DiotOperacion { Id = int.Parse(item[13].ToString()), Clave = int.Parse(item[14].ToString()), Nombre = item[15].ToString() };
                    if (!string.IsNullOrEmpty(item[16].ToString()))
                        valoresDiot.TiposOpTerceros = new TipoOpTercero { Id = int.Parse(item[16].ToString()), Clave = int.Parse(item[17].ToString()), Nombre = item[18].ToString() };
                    valoresDiot.ProveedorClave = int.Parse(item[1].ToString());
                    valoresDiot.ProveedorNombre = item[2].ToString();
                    valoresDiot.ProveedorRFC = item[3].ToString();
                    // Factura and Referencia are both filled from md.referencia (column 5),
                    // because md.factura is not in this select list.
                    valoresDiot.Factura = item[5].ToString();
                    valoresDiot.Fecha = DateTime.Parse(item[6].ToString());
                    valoresDiot.Referencia = item[5].ToString();
                    if (!string.IsNullOrEmpty(item[27].ToString())) valoresDiot.Moneda = new Moneda { Id = int.Parse(item[27].ToString()), Clave = int.Parse(item[29].ToString()), Nombre = item[30].ToString() };
                    if (!string.IsNullOrEmpty(item[28].ToString())) valoresDiot.TipoCambio = decimal.Parse(item[28].ToString());
                    // SubTotal is md.importeEgreso, parsed without a NULL guard.
                    valoresDiot.SubTotal = decimal.Parse(item[4].ToString());
                    if (!string.IsNullOrEmpty(item[21].ToString())) valoresDiot.SubtotalGrabado = decimal.Parse(item[21].ToString());
                    if (!string.IsNullOrEmpty(item[22].ToString())) valoresDiot.IvaGrabado = decimal.Parse(item[22].ToString());
                    if (!string.IsNullOrEmpty(item[23].ToString())) valoresDiot.IvaRetenido = decimal.Parse(item[23].ToString());
                    if (!string.IsNullOrEmpty(item[24].ToString())) valoresDiot.IsrRetenido = decimal.Parse(item[24].ToString());
                    if (!string.IsNullOrEmpty(item[25].ToString())) valoresDiot.SubtotalTasa0 = decimal.Parse(item[25].ToString());
                    if (!string.IsNullOrEmpty(item[26].ToString())) valoresDiot.SubtotalExento = decimal.Parse(item[26].ToString());
                    // Same conversion rule as the other sources.
                    if (valoresDiot.Moneda != null)
                    {
                        if (valoresDiot.Moneda.Clave != 1)
                        {
                            if (valoresDiot.TipoCambio > 0)
                            {
                                valoresDiot.SubTotal = valoresDiot.SubTotal * valoresDiot.TipoCambio;
                                valoresDiot.SubtotalGrabado = valoresDiot.SubtotalGrabado * valoresDiot.TipoCambio;
                                valoresDiot.IvaGrabado = valoresDiot.IvaGrabado * valoresDiot.TipoCambio;
                                valoresDiot.IvaRetenido = valoresDiot.IvaRetenido * valoresDiot.TipoCambio;
                                valoresDiot.IsrRetenido = valoresDiot.IsrRetenido * valoresDiot.TipoCambio;
                                valoresDiot.SubtotalTasa0 = valoresDiot.SubtotalTasa0 * valoresDiot.TipoCambio;
                                valoresDiot.SubtotalExento = valoresDiot.SubtotalExento * valoresDiot.TipoCambio;
                            }
                        }
                    }
                    // Same category tests as the other sources. In this source the category 3
                    // branch also adds the exempt amount to a running total.
                    if (valoresDiot.IvaGrabado != 0)
                    {
                        Select1 += GD(valoresDiot, descontarIvaRetenido, ivaRetenidoMesActual, 1, valoresDiot1);
                    }
                    if (valoresDiot.SubtotalTasa0 > 0)
                    {
                        Select1 += GD(valoresDiot, descontarIvaRetenido, ivaRetenidoMesActual, 2, valoresDiot1);
                    }
                    if (valoresDiot.SubtotalExento > 0)
                    {
                        totalValesBoveda += valoresDiot.SubtotalExento;
                        Select1 += GD(valoresDiot, descontarIvaRetenido, ivaRetenidoMesActual, 3, valoresDiot1);
                    }
                }
            }
                     

            // The write happens only when at least one GD call returned non-empty text. Otherwise
            // existing tblDiot rows for the month stay untouched.
            if (!string.IsNullOrEmpty(Select1))
            {
                // The delete clears the company's rows whose fecha falls in the requested month
                // and year. A regenerated month replaces the previous run instead of adding to it.
                // It runs before Select1, so Select1 must not rely on the old rows.
                consulta = "Delete tblDiot where idEmpresa = " + idEmpresa + " and "
                + " MONTH(fecha) = " + mes
                                + " and YEAR(fecha) = " + anio;
                // Both statements share the transaction fetched at the start. A failure in Select1
                // can be rolled back together with the delete, depending on how the transaction is
                // completed elsewhere.
                servicio.ExecuteNonQuery(consulta, transaccion);
                servicio.ExecuteNonQuery(Select1, transaccion);
            }

            // Sorting by Fecha and then ProveedorClave replaces valoresDiot1 with a new list. The
            // ordering affects only the returned value, not the text already written from Select1.
            valoresDiot1 = valoresDiot1.OrderBy(P => P.Fecha).ThenBy(P => P.ProveedorClave).ToList();

            // valoresDiot2 and valoresDiot3 are further references to the same sorted list; no
            // elements are copied.
            IList<Core.Diot> valoresDiot2 = valoresDiot1;
            
            System.Collections.Generic.IList<Core.Diot> valoresDiot3 = valoresDiot2;
            return valoresDiot3;
        }
        #endregion

    }
}
