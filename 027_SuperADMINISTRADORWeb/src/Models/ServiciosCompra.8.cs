/*
 * Builds purchase reports by composing SQL text, running it through the ServiciosBaseDatos service
 * taken from the Spring context, and mapping each DataTable row into a report object by column
 * position. Two of the methods follow a purchase document to the document made as its copy,
 * matched by branch, series and folio through the copy columns of the same table. They report the
 * emission dates of each link and the day gaps between them. The third method sums detail
 * subtotals per buyer and month into one yearly record. Every caller-supplied key list goes
 * through SoloClavesNumericas before it is placed inside an IN clause, and every row mapper
 * depends on the exact order of its own SELECT list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.Linq.Expressions;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Data.SqlClient;
using System.Data;
using VelleLio.Base.Data;
using log4net;
using Spring.Context;


namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosCompra : ServiciosBarraBotones<Compra, long>, IServiciosCompra
    {
        /// <summary>
        /// Returns one item per original purchase document in the date range that has a copy
        /// document. Each item carries the original's type, series, folio and emission date, the
        /// copy's branch, type, series, folio and date, and a day count. The day count comes from
        /// the database or from the original's delivery date.
        /// </summary>
        public IList<EvaluacionSurtidoComprobanteCompras> EvaluacionSurtidoComprobantesCompras(string fechaDesde1, string fechaHasta1, string where, bool esDetallado, string ordenPor, string numRegistros, string excluir, string tipoComprobante = "")
        {
            IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            // The service is looked up by object name on every call. The `as` cast gives null if
            // the registered object does not implement IServiciosBaseDatos.
            IServiciosBaseDatos service = context.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            // The query later runs on this current transaction for the current database, not on a
            // separate connection.
            SqlTransaction currentTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            List<EvaluacionSurtidoComprobanteCompras> result = new List<EvaluacionSurtidoComprobanteCompras>();


            DataTable table;

            string cadena = string.Empty;
            string sorting = string.Empty;
            string condicion = "";
            string condicion2 = "";
            string condicion3 = "";
            int cantRegistros = 0;
            if (!string.IsNullOrEmpty(numRegistros))
            {
                // int.Parse throws FormatException for non-numeric text. Null or empty text leaves
                // 0.
                cantRegistros = int.Parse(numRegistros);
            }
            #region Where
            // Because the filter is appended right after the join list, a non-empty filter has to
            // carry its own where keyword. An empty one gets " where " so that the date condition
            // can follow in either case.
            if (string.IsNullOrEmpty(where))
            {
                where += " where ";
            }
            else
            {
                where += " and ";
            }

            // The next lines append the date range. Convert.ToDateTime parses with the current
            // culture, and both bounds are reformatted as yyyyMMdd, the same 8-digit text that SQL
            // style 112 produces for orig.fechaEmision. The text BETWEEN therefore compares whole
            // days, with both ends included and the time of day ignored. A null date string
            // becomes DateTime.MinValue, and unparsable text throws FormatException.
            condicion3 = condicion2 = condicion = where;

            where += " (( convert(varchar,orig.fechaEmision,112) between ";
            where += string.Format("'{0}' and ", Convert.ToDateTime(fechaDesde1).ToString("yyyyMMdd"));
            where += string.Format("'{0}' )) ", Convert.ToDateTime(fechaHasta1).ToString("yyyyMMdd"));

            // Only numeric keys survive. For example, "5, x, 9" becomes "5,9" and yields
            // "prov.clave not in(5,9)". If nothing survives, the exclusion is left out. When it
            // applies, documents with no supplier row also drop out, because a null key makes NOT
            // IN not true.
            excluir = SoloClavesNumericas(excluir);
            if (!string.IsNullOrEmpty(excluir))
            {
                where = where + " and prov.clave not in(" + excluir + ")";
            }
            // Keeps originals whose document type key is in the list and also originals with no
            // type row, because the left join leaves dco.clave null and the OR branch accepts
            // them. The cancellation condition appended next excludes cancelled originals.
            tipoComprobante = SoloClavesNumericas(tipoComprobante);
            if (!string.IsNullOrEmpty(tipoComprobante))
            {
                where = where + " and ( dco.clave  in(" + tipoComprobante + ") OR dco.clave is null )";
            }

            where += " and orig.fechaCancelacion is null ";
            // Column positions used by the mapper below: 0–1 company, 2–3 branch ids, 4–5 original
            // branch key and name, 6–7 original type, 8–11 original series, folio, date and time,
            // 12–13 supplier, 14–16 copy branch, 17–18 copy type, 19–23 copy branch id, series,
            // folio, date and time, 24 day difference, 25 delivery date. suc2 is an inner join on
            // the copy's branch, so originals without a copy produce no row, since a null branch
            // id matches nothing.
            cadena = sorting = string.Format(
              @" select  coalesce(emp.clave,0), coalesce(emp.nombre,''),
 suc.id,orig.idSucursal,coalesce(suc.clave,0),coalesce(suc.nombre,''), 
 coalesce(dco.clave,0), coalesce(dco.nombre,''), 
  coalesce(orig.serie,''), coalesce(orig.folio,0), orig.fechaEmision, coalesce(orig.horaEmision,''), 
 coalesce(prov.clave,0), coalesce(prov.nombre,''), 
 suc2.id, coalesce(suc2.clave,0),coalesce(suc2.nombre,''),

 coalesce(dcod.clave,0),coalesce(dcod.nombre,''),
  Oridest.idSucursal,
  coalesce(Oridest.serie,''), coalesce(Oridest.folio,0),  
Oridest.fechaEmision, coalesce(Oridest.horaEmision,''),
DATEDIFF(day,orig.fechaEmision,Oridest.fechaEmision) DiasRO ,
orig.fechaEntrega
from tblDocumentosComprasEmitidos orig with(nolock)   
      inner join tblempresas emp on emp.id = orig.idEmpresa    
inner join tblSucursales suc on suc.id = orig.idSucursal   
left join tblDocumentosCompras dco on dco.id = orig.idDocumentoCompra   
left join tblProveedores prov on prov.id = orig.idProveedor    
left join tblDocumentosComprasEmitidos Oridest on Oridest.idSucursalCopia = orig.idSucursal and Oridest.serieDocumentoCopia = orig.serie and Oridest.folioDocumentoCopia = orig.folio 
and orig.fechaCancelacion is null  
inner join tblSucursales suc2 on suc2.id = Oridest.idSucursal   
left join tblDocumentosCompras dcod on dcod.id = Oridest.idDocumentoCompra    
left join tblUsuarios usu on usu.id = oridest.idUsuarioElabora   
left join tblProveedores prov2 on prov2.id = Oridest.idProveedor  ", "");




            // The final statement is the select and joins, then the where text, then the ordering
            // by company, branch, supplier, series and folio. The list keeps that order.
            cadena += where + " order by emp.clave, emp.nombre,suc.clave, suc.nombre,prov.clave, prov.nombre, orig.serie,orig.folio ";
            #endregion
            // An empty table yields an empty list, not null.
            table = service.ObtenerDataTable(currentTransaction, cadena);
            EvaluacionSurtidoComprobanteCompras item;
            if (table.Rows.Count > 0)
            {
                foreach (DataRow tableRow in table.Rows)
                {
                    #region oor

                    item = new EvaluacionSurtidoComprobanteCompras();
                    // A missing company comes back as 0 through coalesce, so the parse still
                    // succeeds.
                    item.EmpresaClave = int.Parse(tableRow[0].ToString());
                    item.EmpresaNombre = tableRow[1].ToString();
                    // These branch values are replaced further down by the copy's branch, so the
                    // finished item holds the copy's branch, not the original's.
                    item.SucursalClave = tableRow[4].ToString();
                    item.SucursalNombre = tableRow[5].ToString();
                    item.TipoDocumentoUnoClave = tableRow[6].ToString();
                    item.TipoDocumentoUnoNombre = tableRow[7].ToString();
                    item.SerieDocumentoUno = tableRow[8].ToString();
                    item.FolioDocumentoUno = long.Parse(tableRow[9].ToString());

                    // A folio of 0 is the coalesce default for a missing folio and leaves the
                    // series alone. Otherwise the folio is right-aligned to width 6 and appended;
                    // series "A" with folio 42 becomes "A    42".
                    if (item.FolioDocumentoUno > 0)
                    {
                        item.SerieDocumentoUno += item.FolioDocumentoUno.ToString().PadLeft(6);
                    }

                    // fechaEmision is not coalesced. A null renders as empty text, and then both
                    // date and time stay unassigned.
                    if (!string.IsNullOrEmpty(tableRow[10].ToString()))
                    {
                        item.FechaEmisionDocumentoUno = tableRow[10].ToString();
                        item.HoraEmisionDocumentoUno = tableRow[11].ToString();

                    }
                    // A null delivery date is stored as "" so that the property is never left
                    // unset by this branch.
                    if (!string.IsNullOrEmpty(tableRow[25].ToString()))
                    {
                        item.FechaEntrega = tableRow[25].ToString();
                    }
                    else
                    {
                        item.FechaEntrega = "";
                    }
                    // The supplier is copied only when its key is not "0", the coalesce value for
                    // a missing supplier. Otherwise both supplier fields keep their defaults.
                    if (string.IsNullOrEmpty(item.ProveedorClave))
                    {
                        if (tableRow[12].ToString() != "0")
                        {
                            item.ProveedorClave = tableRow[12].ToString();
                            item.ProveedorNombre = tableRow[13].ToString();
                        }
                    }

                    // Overwrites the branch assigned earlier with the copy's branch from columns
                    // 15–16.
                    item.SucursalClave = tableRow[15].ToString();
                    item.SucursalNombre = tableRow[16].ToString();
                    item.TipoDocumentoDosClave = tableRow[17].ToString();
                    item.TipoDocumentoDosNombre = tableRow[18].ToString();
                    item.SerieDocumentoDos = tableRow[20].ToString();
                    // The copy's folio follows the same zero rule and width-6 padding as the
                    // original's.
                    item.FolioDocumentoDos = long.Parse(tableRow[21].ToString());

                    if (item.FolioDocumentoDos > 0)
                    {
                        item.SerieDocumentoDos += item.FolioDocumentoDos.ToString().PadLeft(6);
                    }

                    if (!string.IsNullOrEmpty(tableRow[22].ToString()))
                    {
                        item.FechaEmisionDocumentoDos = tableRow[22].ToString();
                        item.HoraEmisionDocumentoDos = tableRow[23].ToString();

                    }
                    if (tableRow[16] != DBNull.Value)
                    {
                        // Column 24 is DATEDIFF(day) from the original's emission to the copy's
                        // emission, which counts day boundaries crossed. A null result renders
                        // empty and leaves the days unset.
                        if (!string.IsNullOrEmpty(tableRow[24].ToString()))
                        {
                            item.DiasEmisionDocumentoDos = int.Parse(tableRow[24].ToString());
                        }
                    }
                    if (!string.IsNullOrEmpty(tableRow[25].ToString()))
                    {
                        // When there is a delivery date, the day count is replaced by the delivery
                        // date minus the copy's emission date, both parsed back from their
                        // ToString text with the current culture. TimeSpan.Days truncates toward
                        // zero, so a gap of 1 day and 18 hours gives 1.
                        TimeSpan diferencia = DateTime.Parse(item.FechaEntrega) - DateTime.Parse(item.FechaEmisionDocumentoDos);
                        item.DiasEmisionDocumentoDos = diferencia.Days;
                    }

                    result.Add(item);
                    #endregion
                }

            }
            return result;
        }

        /// <summary>
        /// Follows a chain of up to three documents. orig is the document in the date range,
        /// Oridest is the copy of orig, and dest is the copy of Oridest. All links are left joins,
        /// so originals without follow-ups still return a row, with zero folios and empty dates.
        /// soloConSubsecuentes then decides which rows reach the result.
        /// </summary>
        public IList<EvaluacionProveedorCompras> EvaluarProveedoresyComprasporFechadeCumplimiento(string fechaDesde1, string fechaHasta1, string where, bool esDetallado, string ordenPor, string numRegistros, string excluir, string tipoComprobante1 = "", string tipoComprobante2 = "",string tipoComprobante3="",int soloConSubsecuentes=1)
        {
            IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos service = context.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            SqlTransaction currentTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            List<EvaluacionProveedorCompras> result = new List<EvaluacionProveedorCompras>();


            DataTable table;

            string cadena = string.Empty;
            string sorting = string.Empty;
            string condicion = "";
            string condicion2 = "";
            string condicion3 = "";
            int cantRegistros = 0;
            if (!string.IsNullOrEmpty(numRegistros))
            {
                cantRegistros = int.Parse(numRegistros);
            }
            #region Where
            if (string.IsNullOrEmpty(where))
            {
                where += " where ";
            }
            else
            {
                where += " and ";
            }

            condicion3 = condicion2 = condicion = where;

            where += " (( convert(varchar,orig.fechaEmision,112) between ";
            where += string.Format("'{0}' and ", Convert.ToDateTime(fechaDesde1).ToString("yyyyMMdd"));
            where += string.Format("'{0}' )) ", Convert.ToDateTime(fechaHasta1).ToString("yyyyMMdd"));

            // Only numeric keys survive. Here prov is joined on Oridest.idProveedor, so the
            // exclusion tests the supplier of the second document, and rows without one drop out
            // as well.
            excluir = SoloClavesNumericas(excluir);
            if (!string.IsNullOrEmpty(excluir))
            {
                where = where + " and prov.clave not in(" + excluir + ")";
            }
            // Each type list constrains one link of the chain: list 1 the original, list 2 the
            // second document, list 3 the third. A missing link passes its filter through the "is
            // null" branch. An empty or non-numeric list adds no condition.
            tipoComprobante1 = SoloClavesNumericas(tipoComprobante1);
            tipoComprobante2 = SoloClavesNumericas(tipoComprobante2);
            tipoComprobante3 = SoloClavesNumericas(tipoComprobante3);
            if (!string.IsNullOrEmpty(tipoComprobante1))
            {
                where = where + " and ( dco.clave  in(" + tipoComprobante1 + ") OR dco.clave is null )";
            }
             if (!string.IsNullOrEmpty(tipoComprobante2))
            {
                where = where + " and ( dcod.clave  in(" + tipoComprobante2 + ") OR dcod.clave is null )";
            }
               if (!string.IsNullOrEmpty(tipoComprobante3))
            {
                where = where + " and ( dcd.clave  in(" + tipoComprobante3 + ") OR dcd.clave is null )";
            }
            where += " and orig.fechaCancelacion is null ";
            // Column positions: 0–1 supplier of the second document, 2–3 original type, 4–8
            // original branch id, series, folio, date and time, 9–10 second type, 11–15 second
            // branch id, series, folio, date and time, 16 days from original to second, 17–18
            // third type, 19–23 third branch id, series, folio, date and time, 24 days from second
            // to third, 25–28 company and branch of the original, 29–30 user who prepared the
            // second, 31–32 original supplier, 33–34 third supplier, 35–37 authorization dates.
            cadena = sorting = string.Format(
                            @" select coalesce(prov.clave,0), coalesce(prov.nombre,''),coalesce(dco.clave,0),coalesce(dco.nombre,''), 
orig.idSucursal, coalesce(orig.serie,''), coalesce(orig.folio,0), orig.fechaEmision, coalesce(orig.horaEmision,'')
  ,  
 coalesce(dcod.clave,0),coalesce(dcod.nombre,''),
  Oridest.idSucursal,
  coalesce(Oridest.serie,''), coalesce(Oridest.folio,0),  
Oridest.fechaEmision, coalesce(Oridest.horaEmision,''),
DATEDIFF(day,orig.fechaEmision,Oridest.fechaEmision) DiasRO , 

 coalesce(dcd.clave,0),coalesce(dcd.nombre,''),
dest.idSucursal,
  coalesce(dest.serie,''), coalesce(dest.folio,0),  
dest.fechaEmision, coalesce(dest.horaEmision,''),
DATEDIFF(day,Oridest.fechaEmision,dest.fechaEmision) DiasOC , 


coalesce(emp.clave,0), coalesce(emp.nombre,''),
 coalesce(suc.clave,0),coalesce(suc.nombre,''),coalesce(usu.clave,0),coalesce(usu.nombre,'') ,
    coalesce(pro1.clave,0), coalesce(pro1.nombre,''),

  coalesce(pro3.clave,0), coalesce(pro3.nombre,'')
  , coalesce(orig.usuarioAutorizaFecha,'') , coalesce(oridest.usuarioAutorizaFecha,''), 
 coalesce(dest.usuarioAutorizaFecha,'') 
  from tblDocumentosComprasEmitidos orig with(nolock) 
 left join tblDocumentosComprasEmitidos Oridest on Oridest.idSucursalCopia = orig.idSucursal and Oridest.serieDocumentoCopia = orig.serie and Oridest.folioDocumentoCopia = orig.folio 
and orig.fechaCancelacion is null 

 left join tblDocumentosComprasEmitidos dest on dest.idSucursalCopia = Oridest.idSucursal and dest.serieDocumentoCopia = Oridest.serie and dest.folioDocumentoCopia = Oridest.folio  
 and Oridest.fechaCancelacion is null  

  left join tblDocumentosCompras dco on dco.id = orig.idDocumentoCompra 
 left join tblDocumentosCompras dcod on dcod.id = Oridest.idDocumentoCompra  
 left join tblDocumentosCompras dcd on dcd.id = dest.idDocumentoCompra 


 left join tblProveedores prov on prov.id = Oridest.idProveedor  
  inner join tblempresas emp on emp.id = orig.idEmpresa  
  inner join tblSucursales suc on suc.id = orig.idSucursal 
 left join tblUsuarios usu on usu.id = oridest.idUsuarioElabora 
 left join tblProveedores pro1 on pro1.id = orig.idProveedor  
  left join tblProveedores pro3 on pro3.id = dest.idProveedor    ", "");




            // prov in this ordering is the second document's supplier, so rows without a second
            // document sort with null supplier values.
            cadena += where + " order by emp.clave, emp.nombre,suc.clave, suc.nombre,prov.clave, prov.nombre, orig.serie,orig.folio ";
            #endregion
            table = service.ObtenerDataTable(currentTransaction, cadena);
            // Mostrar records whether the current row has a second document. It is reset for every
            // row and read by the final switch.
            bool Mostrar = false;
            EvaluacionProveedorCompras item;
            if (table.Rows.Count > 0)
            {
                foreach (DataRow tableRow in table.Rows)
                {
                    #region rr

                    item = new EvaluacionProveedorCompras();
                    Mostrar = false;

                    // The supplier is chosen in this order: the second document's supplier, then
                    // the original's (31–32), then the third's (33–34). The first key that is not
                    // "0" wins; for example, with keys "0", "17", "4" the item takes 17.
                    if (string.IsNullOrEmpty(item.ProveedorClave))
                    {
                        if (tableRow[0].ToString() != "0")
                        {
                            item.ProveedorClave = tableRow[0].ToString();
                            item.ProveedorNombre = tableRow[1].ToString();
                        }
                    }
                           if (string.IsNullOrEmpty(item.ProveedorClave))
                    {
                        if (tableRow[31].ToString() != "0")
                        {
                            item.ProveedorClave = tableRow[31].ToString();
                            item.ProveedorNombre = tableRow[32].ToString();
                        }
                    }
                       if (string.IsNullOrEmpty(item.ProveedorClave))
                    {
                        if (tableRow[33].ToString() != "0")
                        {
                            item.ProveedorClave = tableRow[33].ToString();
                            item.ProveedorNombre = tableRow[34].ToString();
                        }
                    }

                    item.TipoDocumentoUnoClave = tableRow[2].ToString();
                    item.TipoDocumentoUnoNombre = tableRow[3].ToString();

                    item.SerieDocumentoUno = tableRow[5].ToString();
                    item.FolioDocumentoUno = long.Parse(tableRow[6].ToString());

                    // A folio of 0 is the coalesce default. Otherwise the folio is padded to width
                    // 6 and appended to the series.
                    if (item.FolioDocumentoUno > 0)
                    {
                        item.SerieDocumentoUno += item.FolioDocumentoUno.ToString().PadLeft(6);
                    }

                    if (!string.IsNullOrEmpty(tableRow[7].ToString()))
                    {
                        item.FechaEmisionDocumentoUno = tableRow[7].ToString();
                        item.HoraEmisionDocumentoUno = tableRow[8].ToString();
                    }

                    item.TipoDocumentoDosClave = tableRow[9].ToString();
                    item.TipoDocumentoDosNombre = tableRow[10].ToString();

                    item.SerieDocumentoDos = tableRow[12].ToString();
                    item.FolioDocumentoDos = long.Parse(tableRow[13].ToString());

                    // A positive second folio, or a second emission date below, marks the row as
                    // having a subsequent document.
                    if (item.FolioDocumentoDos > 0 )
                    {
                        item.SerieDocumentoDos += item.FolioDocumentoDos.ToString().PadLeft(6);
                        Mostrar = true;
                    }           

                    if (!string.IsNullOrEmpty(tableRow[14].ToString()))
                    {
                        item.FechaEmisionDocumentoDos = tableRow[14].ToString();
                        item.HoraEmisionDocumentoDos = tableRow[15].ToString();
                        Mostrar = true;
                    }
                    if (tableRow[16] != DBNull.Value)
                    {
                        // Column 16 is DATEDIFF(day) from the original to the second document. It
                        // is empty when either date is missing.
                        if (!string.IsNullOrEmpty(tableRow[16].ToString()))
                        {
                            item.DiasEmisionDocumentoDos = int.Parse(tableRow[16].ToString());
                        }
                    }

                    item.TipoDocumentoTresClave = tableRow[17].ToString();
                    item.TipoDocumentoTresNombre = tableRow[18].ToString();

                    item.SerieDocumentoTres = tableRow[20].ToString();
                    item.FolioDocumentoTres  = long.Parse(tableRow[21].ToString());

                    // The third document is formatted the same way but does not change Mostrar, so
                    // the subsequent-document filter looks only at the second link.
                    if (item.FolioDocumentoTres > 0)
                    {
                        item.SerieDocumentoTres += item.FolioDocumentoTres.ToString().PadLeft(6);                        
                    }

                    if (!string.IsNullOrEmpty(tableRow[22].ToString()))
                    {
                        item.FechaEmisionDocumentoTres = tableRow[22].ToString();
                        item.HoraEmisionDocumentoTres = tableRow[23].ToString();                       
                    }
                    if (tableRow[24] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(tableRow[24].ToString()))
                        {
                            // Column 24 is DATEDIFF(day) from the second to the third document.
                            item.DiasEmisionDocumentoTres  = int.Parse(tableRow[24].ToString());
                        }
                    }

                    // Company and branch always come from the original document, through inner
                    // joins, so these columns always hold values.
                    item.EmpresaClave = int.Parse(tableRow[25].ToString());
                    item.EmpresaNombre = tableRow[26].ToString();
                    item.SucursalClave = tableRow[27].ToString();
                    item.SucursalNombre = tableRow[28].ToString();

                    // There are three outcomes. Empty text stores "". Text equal to the fixed
                    // default-date literal leaves the property unassigned. Anything else is stored
                    // as rendered. The comparison is on ToString output, so only that exact
                    // rendering is skipped. The same rule repeats for the second and third
                    // authorization dates.
                    if (!string.IsNullOrEmpty(tableRow[35].ToString()))
                    {
                        if (tableRow[35].ToString() != "01/01/1900 12:00:00 a. m.")
                        {
                            item.FechaAutorizaDocto1 = tableRow[35].ToString();
                        }
                    }
                    else
                    {
                        item.FechaAutorizaDocto1 = "";
                    }
                    if (!string.IsNullOrEmpty(tableRow[36].ToString()))
                    {
                        if (tableRow[36].ToString() != "01/01/1900 12:00:00 a. m.")
                        {
                            item.FechaAutorizaDocto2 = tableRow[36].ToString();
                        }
                    }
                    else
                    {
                        item.FechaAutorizaDocto2 = "";
                    }
                    if (!string.IsNullOrEmpty(tableRow[37].ToString()))
                    {
                        if (tableRow[37].ToString() != "01/01/1900 12:00:00 a. m.")
                        {
                            item.FechaAutorizaDocto3 = tableRow[37].ToString();
                        }
                    }
                    else
                    {
                        item.FechaAutorizaDocto3 = "";
                    }

                       // 0 and 1 both return every row. 2 returns only rows with a second
                       // document. 3 returns only rows without one. Any other value returns no
                       // rows.
                       switch (soloConSubsecuentes)
                    {
                        case 0: // Las Dos Opciones
                            {
                                result.Add(item);


                                break;
                            }
                        case 1: // Las Dos Opciones
                        {
                            result.Add(item);
                            break;
                        }
                        case 2://Si Tienen SubSecuentes
                        {
                            if (Mostrar)
                            {
                                result.Add(item);
                            }
                            break;
                        }


                        case 3://Si NO tienen SubSecuentes
                        {
                            if (!Mostrar)
                            {
                                result.Add(item);
                            }
                            break;
                       
                            
                        }

                    }
                    #endregion
                }

            }
            return result;
        }



        /// <summary>
        /// Sums, per buyer (the user in doc.idVendedor) and month, each detail's subtotal minus its
        /// prorated global discount, leaving out advance-payment articles. With ordenado 2 there is
        /// one record per buyer; otherwise there is one per buyer and branch. Records are sorted
        /// and those whose General is 0 are dropped.
        /// </summary>
        public  IList<CompraCompradorAnual > ObtenerComprasAnualesComprador(string where, int ordenado, bool miles, string excluir)
        {

            IList<CompraCompradorAnual  > comprasOCComprador = new List<CompraCompradorAnual  >();

            #region obtiene data
            IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos service = context.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;


            // On the next line every lowercase "where" in the filter is replaced with " and ", so
            // that the caller's clause can follow the fixed art.esAnticipo condition. An uppercase
            // WHERE is not replaced.
            string whereOriginal = where;
            where = where.Replace("where", " and ");
            whereOriginal = whereOriginal.Replace("where", "").Replace("emp.", "emp2.").Replace("suc.", "suc2.").Replace("dc.", "dc2.").Replace("cc.", "cc2.").Replace("p.", "p2.").Replace("cat.", "cat2.").Replace("com.", "com2.").Replace("art.", "art2.");
            // An empty result after filtering omits the supplier exclusion through the ternaries
            // below.
            excluir = SoloClavesNumericas(excluir);

           // Placeholders: {0} is the rewritten filter, {2} an optional divisor applied to the
           // sum, {3} the optional supplier exclusion. Result columns: 0 branch id, 1–2 branch key
           // and name, 3 buyer id, 4–5 buyer key and name, 6 month, 7 year, 8 amount. Rows are
           // grouped by branch, buyer, month and year.
           string cadenaEjecutar = 
                        @" 
                        select distinct suc.id, suc.clave, suc.nombre, com.id, com.clave, com.nombre, doc.mes, doc.anio, (
                        sum((det.subtotal - det.descuentoGlobalProrrateado)) {2}
                        ) as subotalCOMPRA
                         from tblDocumentosComprasEmitidosDetalle det with(nolock)
                        inner join tblDocumentosComprasEmitidos doc with(nolock) on doc.id = det.idDocumentoCompraEmitido
                        inner join tblProveedores p with(nolock) on p.id = doc.idProveedor
                        inner join tblArticulos art with(nolock) on art.id = det.idarticulo
                        inner join tblCategoriasArticulos cat on cat.id = art.idcategoria
                        inner join tblEmpresas emp with(nolock) on emp.id = doc.idempresa
                        inner join tblsucursales suc with(nolock) on suc.id = doc.idsucursal
                        inner join tblTiposDocumentosCompras dc with(nolock) on dc.id = doc.idDocumentoCompra
                        left join tblUsuarios com with(nolock) on com.id = doc.idVendedor
                        left join tblCuentaCompra cc with(nolock) on cc.id = doc.idcuentacompra
                        where art.esAnticipo = 0 {0} {3}
                        group by suc.id, suc.clave, suc.nombre, com.id, com.clave, com.nombre, doc.mes, doc.anio
	                      order by doc.mes, doc.anio, suc.clave, suc.nombre, com.nombre asc";
           // With miles the sum is divided by 1000, so an amount of 2500.00 is reported as 2.5.
           cadenaEjecutar = string.Format(cadenaEjecutar,
                where,
                string.IsNullOrEmpty(whereOriginal) ? "" : "and " +  whereOriginal,
                miles ? " /1000 " : "",
                string.IsNullOrEmpty(excluir) ? "" : " and p.clave not in(" + excluir + ")"

            );
            // This variant drops the branch from the grouping. Its columns are 0 buyer id, 1–2
            // buyer key and name, 3 month, 4 year, 5 amount.
            if (ordenado == 2)
            {
                cadenaEjecutar = string.Format(@" 
                        select distinct com.id, com.clave, com.nombre,  doc.mes, doc.anio, (
                               sum((det.subtotal- det.descuentoGlobalProrrateado)) {2} 
                        ) as subotalCOMPRA
                         from tblDocumentosComprasEmitidosDetalle det with(nolock)
                        inner join tblDocumentosComprasEmitidos doc with(nolock) on doc.id = det.idDocumentoCompraEmitido
                        inner join tblProveedores p with(nolock) on p.id = doc.idProveedor
                        inner join tblArticulos art with(nolock) on art.id = det.idarticulo
                        inner join tblCategoriasArticulos cat on cat.id = art.idcategoria
                        inner join tblEmpresas emp with(nolock) on emp.id = doc.idempresa
                        inner join tblsucursales suc with(nolock) on suc.id = doc.idsucursal
                        inner join tblTiposDocumentosCompras dc with(nolock) on dc.id = doc.idDocumentoCompra
                        left join tblUsuarios com with(nolock) on com.id = doc.idVendedor
                        left join tblCuentaCompra cc with(nolock) on cc.id = doc.idcuentacompra
                        where art.esAnticipo = 0 {0} {3}
                        group by com.id, com.clave, com.nombre, doc.mes, doc.anio
	                      order by  doc.mes, doc.anio, com.nombre asc",
               where,
               string.IsNullOrEmpty(whereOriginal) ? "" : "and " + whereOriginal,
               miles ? " /1000 " : "",
               string.IsNullOrEmpty(excluir) ? "" : " and p.clave not in(" + excluir + ")"

           );
            }
            // This query runs on the connection string, outside the current transaction used by
            // the other reports.
            DataTable dataTable = service.ObtenerDataTable(sm.cadenaConexion, cadenaEjecutar);
            #endregion

            if (dataTable != null)
            {
                int sucursalClave;

                int supervisorClave;
                string supervisorNombre = "";
                int usuarioClave;
                int mesClave ;
                int anioClave ;
                decimal subtotalArticulos = 0;
                bool existeUsuario;
                string sucursalNombre = "";
                foreach (DataRow reader in dataTable.Rows)
                {
                    existeUsuario = false;
                    if (ordenado == 2)
                    {
                        // In the buyer-only variant, rows whose buyer id is null, because of the
                        // left join on tblUsuarios, render as empty text and are skipped entirely.
                        if (!string.IsNullOrEmpty(reader[0].ToString()))
                        {
                            supervisorClave = (int)reader[0];
                            // The text "key name" is the grouping key, so two buyers with the same
                            // key and name are merged into one record.
                            supervisorNombre = reader[1].ToString() + " " + reader[2].ToString();
                            mesClave = (int)reader[3];
                            anioClave = (int)reader[4];
                            subtotalArticulos = (decimal)reader[5];




                            // Each row either starts a new record or adds to the existing one for
                            // the same buyer name.
                            existeUsuario = (comprasOCComprador.Where(r => r.NombreComprador == supervisorNombre).Count() == 0) ? false : true;
                            if (existeUsuario == false)
                            {

                                //CREA USUARIO Y AGREGA LO DE LA SUCURSAL AL MES
                                CompraCompradorAnual compraOC = new CompraCompradorAnual() { NombreComprador = supervisorNombre };
                                // AgregarImporteMes receives the new record, the month and the
                                // amount, and its return value is the record that gets stored.
                                compraOC = AgregarImporteMes(compraOC, mesClave, subtotalArticulos);
                                comprasOCComprador.Add(compraOC);
                            }
                            else//EL USUARIO YA EXISTE
                            {

                                foreach (CompraCompradorAnual compraOC in comprasOCComprador)
                                {
                                    if (compraOC.NombreComprador == supervisorNombre)
                                    {
                                        // Only months 1–12 add to a property; any other month
                                        // value is ignored. The year is not part of the key, so
                                        // the same month from different years accumulates into one
                                        // property.
                                        switch (mesClave)
                                        {
                                            case 1:
                                                {
                                                    compraOC.Enero += subtotalArticulos;
                                                    break;
                                                }
                                            case 2:
                                                {
                                                    compraOC.Febrero += subtotalArticulos;
                                                    break;

                                                }
                                            case 3:
                                                {
                                                    compraOC.Marzo += subtotalArticulos;
                                                    break;
                                                }
                                            case 4:
                                                {
                                                    compraOC.Abril += subtotalArticulos;
                                                    break;
                                                }
                                            case 5:
                                                {
                                                    compraOC.Mayo += subtotalArticulos;
                                                    break;
                                                }
                                            case 6:
                                                {
                                                    compraOC.Junio += subtotalArticulos;
                                                    break;
                                                }
                                            case 7:
                                                {
                                                    compraOC.Julio += subtotalArticulos;
                                                    break;
                                                }
                                            case 8:
                                                {
                                                    compraOC.Agosto += subtotalArticulos;
                                                    break;
                                                }
                                            case 9:
                                                {
                                                    compraOC.Septiembre += subtotalArticulos;
                                                    break;

                                                }
                                            case 10:
                                                {
                                                    compraOC.Octubre += subtotalArticulos;
                                                    break;
                                                }
                                            case 11:
                                                {
                                                    compraOC.Noviembre += subtotalArticulos;
                                                    break;
                                                }
                                            case 12:
                                                {
                                                    compraOC.Diciembre += subtotalArticulos;
                                                    break;
                                                }
                                        }
                                        // Stops at the first record with this name, which is the
                                        // only one because records are added only when no match
                                        // exists.
                                        break;
                                    }
                                }

                            }
                        }
                    }
                    else
                    {



                        // In this variant column 0 is the branch id, kept in usuarioClave, and
                        // columns 1–2 are the branch key and name.
                        usuarioClave = (int)reader[0];
                        sucursalClave = (int)reader[1];
                        sucursalNombre = reader[2].ToString();
                        // A null buyer gives id 0, and its name becomes a single space from two
                        // empty parts, so buyerless rows collect under " " separately for each
                        // branch.
                        supervisorClave = string.IsNullOrEmpty(reader[3].ToString()) ? 0 : (int) reader[3];
                        supervisorNombre = reader[4].ToString() + " " + reader[5].ToString();
                        mesClave = (int)reader[6];
                        anioClave = (int)reader[7];
                        subtotalArticulos = (decimal)reader[8];




                        // Records are keyed by buyer name plus branch key as text. The same buyer
                        // in two branches gives two records.
                        existeUsuario = (comprasOCComprador.Where(r => r.NombreComprador == supervisorNombre.ToString() && r.SucursalClave == sucursalClave.ToString()).Count() == 0) ? false : true;
                        if (existeUsuario == false)
                        {

                            //CREA USUARIO Y AGREGA LO DE LA SUCURSAL AL MES
                            CompraCompradorAnual compraOC = new CompraCompradorAnual() { NombreComprador = supervisorNombre, SucursalClave = sucursalClave.ToString(), SucursalNombre = sucursalNombre };
                            compraOC = AgregarImporteMes(compraOC, mesClave, subtotalArticulos);
                            comprasOCComprador.Add(compraOC);
                        }
                        else//EL USUARIO YA EXISTE
                        {

                            foreach (CompraCompradorAnual compraOC in comprasOCComprador)
                            {
                                if (compraOC.NombreComprador == supervisorNombre && compraOC.SucursalClave == sucursalClave.ToString())
                                {
                                    // Same month mapping as above: months outside 1–12 are ignored
                                    // and the year is not part of the key.
                                    switch (mesClave)
                                    {
                                        case 1:
                                            {
                                                compraOC.Enero += subtotalArticulos;
                                                break;
                                            }
                                        case 2:
                                            {
                                                compraOC.Febrero += subtotalArticulos;
                                                break;

                                            }
                                        case 3:
                                            {
                                                compraOC.Marzo += subtotalArticulos;
                                                break;
                                            }
                                        case 4:
                                            {
                                                compraOC.Abril += subtotalArticulos;
                                                break;
                                            }
                                        case 5:
                                            {
                                                compraOC.Mayo += subtotalArticulos;
                                                break;
                                            }
                                        case 6:
                                            {
                                                compraOC.Junio += subtotalArticulos;
                                                break;
                                            }
                                        case 7:
                                            {
                                                compraOC.Julio += subtotalArticulos;
                                                break;
                                            }
                                        case 8:
                                            {
                                                compraOC.Agosto += subtotalArticulos;
                                                break;
                                            }
                                        case 9:
                                            {
                                                compraOC.Septiembre += subtotalArticulos;
                                                break;

                                            }
                                        case 10:
                                            {
                                                compraOC.Octubre += subtotalArticulos;
                                                break;
                                            }
                                        case 11:
                                            {
                                                compraOC.Noviembre += subtotalArticulos;
                                                break;
                                            }
                                        case 12:
                                            {
                                                compraOC.Diciembre += subtotalArticulos;
                                                break;
                                            }
                                    }
                                    // Only the first record matching name and branch is updated.
                                    break;
                                }
                            }

                        }
                    }
                   
                }
            }      
            
           
            // For ordenado 1, the branch key is compared as text, so "10" sorts before "9", and
            // within a branch the highest General comes first. Other values sort only by General,
            // descending.
            if (ordenado == 1)
            {
                comprasOCComprador = comprasOCComprador.OrderBy(P => P.SucursalClave).ThenByDescending(P => P.General).ToList();

            }
            else
            {
                comprasOCComprador = comprasOCComprador.OrderByDescending(P => P.General).ToList();
            }
            
            // Records whose General is exactly 0 are removed after sorting, and the remaining
            // order is kept.
            IList<CompraCompradorAnual> comprasOCCompradorMostrar = comprasOCComprador.Where(P => P.General != 0).ToList();
            return comprasOCCompradorMostrar;
        }

        /// <summary>
        /// Reduces a comma-separated list to the pieces that parse as long integers, so that only
        /// numeric text reaches the IN clauses built by the report methods.
        /// </summary>
        private static string SoloClavesNumericas(string lista)
        {
            if (string.IsNullOrEmpty(lista))
            {
                // Null and empty input are returned unchanged, and callers then skip their filter.
                return lista;
            }
            long valor;
            // Each piece is trimmed and kept only if long.TryParse accepts it, which allows a
            // leading sign and rejects decimals. For example, " 12, x, -3,,4.5" becomes "12,-3".
            // If no piece is kept, the result is an empty string.
            return string.Join(",", lista.Split(',').Select(s => s.Trim()).Where(s => long.TryParse(s, out valor)).ToArray());
        }

    }
}
