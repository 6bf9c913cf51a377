/*
 * Builds two inventory reports by composing SQL text, running it through a database service looked
 * up in the Spring application context, inside the transaction returned for the name in
 * sm.currentDataBase, and mapping each DataRow by column position into report objects. One method
 * lists supplier kardex entries that still have quantity left after their exits. The other lists
 * serial numbers and customs data (pedimentos) of entry lines with their optional exit lines, and
 * drops some consecutive rows that repeat a key. Both read columns by ordinal, so any change to a
 * SELECT list must be mirrored in the index reads below it.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;


using System.Text;
using System.Data.SqlClient;
using VelleLio.Base.Data;
using NHibernate;
using NHibernate.Criterion;
using VelleLio.Base.View;


namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoInventario : ServiciosBarraBotones<SuperADMINISTRADOR.Core.MovimientoInventario, int>, IServiciosMovimientoInventario
    {
        /// <summary>
        /// Returns kardex entries whose summed exits (rows whose idEntradaAfecta points at the
        /// entry) are below cantidadEntrada. A zero argument means that filter is not applied.
        /// Example: an entry of 10 with exits of 3 and 4 gives cantidadSalida 7 and existencia 3
        /// and is listed; with exits totalling 10 it drops out. The result is empty when no row
        /// matches.
        /// </summary>
        public List<SuperADMINISTRADOR.Core.KardexProveedor> ObtenerListadoKardexdeProveedorEntradasconSaldoDisponible(int idEmpresa, int idSucursal, int idCuentaInventario, int idProveedor, long idArticulo)
        {
            // The services are fetched by their object names in the context, so these strings must
            // match the names registered there.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDeDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // The query runs on the transaction returned for the current database name, so it
            // reads within the same transaction as other work using that helper.
            SqlTransaction pTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosConceptoEntradaSalida serv = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosConceptoEntradaSalida)ctx.GetObject("ServiciosConceptoEntradaSalida");
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosKardexProveedor servK = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosKardexProveedor)ctx.GetObject("ServiciosKardexProveedor");


            List<SuperADMINISTRADOR.Core.KardexProveedor> movimientos = new List<SuperADMINISTRADOR.Core.KardexProveedor>();
            StringBuilder clausulaWhere = new StringBuilder();
            string consultaClave = string.Empty;
            // The base filter keeps dated entries whose remaining quantity is positive; the
            // correlated sum is wrapped in isnull so an entry with no exits counts as 0 and is
            // kept.
            string adicionalSQL = " where kpe.Fecha is not null  and  isnull(( select  sum(kps.cantidadSalida) from tblKardexProveedor kps  where kps.idEntradaAfecta = kpe.id),0)  < kpe.cantidadEntrada ";
            // Each id is written into the text as a single-value IN list only when non-zero; with
            // all five ids at 0 the query covers every company, branch, account, article and
            // supplier.
            if (idEmpresa != 0)
                adicionalSQL += "  and emp.Id in (" + idEmpresa + ")";
            if (idSucursal != 0)
                adicionalSQL += "  and suc.Id in (" + idSucursal + ")";
            if (idCuentaInventario != 0)
                adicionalSQL += "  and cui.Id in (" + idCuentaInventario + ")";
            if (idArticulo != 0)
                adicionalSQL += "  and art.Id in (" + idArticulo + ")";
            if (idProveedor != 0)
                adicionalSQL += "  and pro.Id in (" + idProveedor + ")";





            // Column ordinals read below: 0-1 company, 2-3 branch, 4-5 inventory account, 6-7
            // supplier, 8-9 article, 10 date, 11 cancel date, 12-13 document serie/folio, 14
            // entered, 15 summed exits, 16 remaining, 18 affected entry id, 19-20 that entry's
            // document, 21-22 concept, 23 movement clave, 24 supplier id, 25 entry id. Supplier
            // and affected-entry joins are left joins, so isnull supplies 0 or '' when absent.
            consultaClave = string.Format(" select emp.clave, emp.nombre,suc.clave, suc.nombre,cui.clave, cui.nombre,isnull(pro.clave,0) proClave, isnull(pro.nombre,'') proNombre,  " +
                " art.clave, art.nombre, kpe.fecha, kpe.fechaCancelado,mid.comprobanteSerie, mid.comprobanteFolio, kpe.cantidadEntrada, isnull(( select  sum(kps.cantidadSalida) from tblKardexProveedor kps  where kps.idEntradaAfecta = kpe.id),0)  cantidadSalida,   (kpe.cantidadEntrada -  isnull(( select  sum(kps.cantidadSalida) from tblKardexProveedor kps  where kps.idEntradaAfecta = kpe.id),0) ) existencia,  kpe.id, isnull(kpe.idEntradaAfecta,0) , isnull(midea.comprobanteSerie,''), isnull(midea.comprobanteFolio,0) ,  " +
                " ces.clave, ces.nombre, mii.clave, isnull(pro.Id,0) proId, kpe.Id  from tblKardexProveedor kpe  " +
                " inner join  tblArticulos art on art.id = kpe.idArticulo  " +
                " inner join tblMovimientosInventariosDetalle mid on mid.id = kpe.idMovimientoInventarioDetalle  " +
                " inner join tblConceptoEntradaSalida ces on ces.id = mid.idConceptoEntradaSalida  " +
                " inner join tblMovimientosInventarios mii on mii.id = mid.idMovimiento   " +
                " inner join tblEmpresas emp on emp.id = kpe.idEmpresa  " +
                " inner join tblSucursales suc on suc.id  = kpe.idSucursal  " +
                " inner join tblCuentasInventario cui on cui.id = kpe.idCuentaInventario  " +
                " left join tblProveedores pro on pro.id = kpe.idProveedor  " +
                " left join tblKardexProveedor kpea on kpea.id = kpe.idEntradaAfecta  " +
                " left join tblMovimientosInventariosDetalle midea on midea.id = kpea.idMovimientoInventarioDetalle  " +
                "" + adicionalSQL + " order by emp.clave,suc.clave, cui.clave,art.clave,pro.clave,pro.nombre,kpe.fecha asc   ");
            // Rows arrive already sorted by company, branch, account, article, supplier and date,
            // and the list keeps that order.
            DataTable pDT = serviciosBaseDeDatos.ObtenerDataTable(pTransaction, consultaClave);
            if (pDT.Rows.Count > 0)
            {
                DataRow Row = pDT.Rows[0];
                decimal Length = pDT.Rows.Count;
                foreach (DataRow dr in pDT.Rows)
                {
                    KardexProveedor klar = new KardexProveedor();
                    // The entry id is taken from ordinal 25, the trailing kpe.Id in the SELECT
                    // list.
                    klar.Id = long.Parse(dr[25].ToString());
                    klar.Empresa = new EmpresaDTO
                    {
                        Clave = int.Parse(dr[0].ToString()),
                        Nombre = dr[1].ToString()
                    };

                    klar.Sucursal = new SucursalDTO
                    {
                        Clave = int.Parse(dr[2].ToString()),
                        Nombre = dr[3].ToString()
                    };

                    klar.CuentaInventario = new SuperADMINISTRADOR.Core.CuentaInventario
                    {
                        Clave = int.Parse(dr[4].ToString()),
                        Nombre = dr[5].ToString()
                    };
                    // Supplier clave and id come through isnull as 0 and the name as '', so
                    // entries without a supplier still parse to a supplier object with zero
                    // values.
                    klar.Proveedor = new ProveedorDTO
                    {
                        Clave = int.Parse(dr[6].ToString()),
                        Nombre = dr[7].ToString(),
                        Id = int.Parse(dr[24].ToString())
                    };
                    klar.ArticuloServicio = new SuperADMINISTRADOR.Core.ArticuloDTO
                    {
                        Clave = dr[8].ToString(),
                        Nombre = dr[9].ToString()
                    };
                    // A SQL NULL arrives as DBNull, whose ToString is empty, so that test is what
                    // detects a missing date; a missing Fecha is replaced by the current time.
                    if (string.IsNullOrEmpty(dr[10].ToString()))
                        klar.Fecha = DateTime.Now;
                    else
                        klar.Fecha = Convert.ToDateTime(dr[10].ToString());
                    // FechaCancelado stays null for entries that have no cancel date.
                    if (string.IsNullOrEmpty(dr[11].ToString()))
                        klar.FechaCancelado = null;
                    else
                        klar.FechaCancelado = Convert.ToDateTime(dr[11].ToString());
                    // The detail object carries the entry's own document serie and folio plus the
                    // concept (ordinals 21-22) and the movement clave (ordinal 23).
                    klar.MovimientoInventarioDetalle = new SuperADMINISTRADOR.Core.MovimientoInventarioDetalle()
                    {
                        ComprobanteSerie = dr[12].ToString(),
                        ComprobanteFolio = long.Parse(dr[13].ToString()),
                        ConceptoEntradaSalida = new SuperADMINISTRADOR.Core.ConceptoEntradaSalida
                        {
                            Clave = int.Parse(dr[21].ToString()),
                            Nombre = dr[22].ToString()
                        },
                        MovimientoInventario = new MovimientoInventario
                        {
                            Clave = int.Parse(dr[23].ToString())

                        }

                    };

                    // Quantities are the values computed in SQL, so Existencia already equals
                    // CantidadEntrada minus CantidadSalida, e.g. 10 - 7 = 3.
                    klar.CantidadEntrada = decimal.Parse(dr[14].ToString());
                    klar.CantidadSalida = decimal.Parse(dr[15].ToString());
                    klar.Existencia = decimal.Parse(dr[16].ToString());
                    // When the entry affects no other entry, the isnull defaults give
                    // EntradaAfecta an Id of 0, an empty serie and a folio of 0 instead of a null
                    // object.
                    klar.EntradaAfecta = new KardexProveedorAfecta
                    {
                        Id = long.Parse(dr[18].ToString()),
                        MovimientoInventarioDetalle = new MovimientoInventarioDetalle
                        {
                            ComprobanteSerie = dr[19].ToString(),
                            ComprobanteFolio = long.Parse(dr[20].ToString())
                        }
                    };
                    movimientos.Add(klar);



                }
            }
            return movimientos;



        }


        /// <summary>
        /// Positions read from pParametros are 0-6 and 9: element 3 selects the existence filter,
        /// elements 4 and 5 are 1 to group by company/branch and by account, element 6 picks the
        /// sort, and element 9 is a WHERE clause built by the caller. The array needs at least ten
        /// entries, and elements 3-6 must parse as integers or int.Parse throws.
        /// </summary>
        public List<SuperADMINISTRADOR.Core.KardexSeriesPedimentos> ObtenerListadodeSeriesyPedimentos(string[] pParametros)
        {



            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDeDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction pTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosConceptoEntradaSalida serv = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosConceptoEntradaSalida)ctx.GetObject("ServiciosConceptoEntradaSalida");
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosKardexProveedor servK = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosKardexProveedor)ctx.GetObject("ServiciosKardexProveedor");
             

            string[] p = pParametros;
            string pOpcionEntradaSalida = p.GetValue(0).ToString();
            string ClaveInicioArticulo = p.GetValue(1).ToString();
            string ClaveFinArticulo = p.GetValue(2).ToString();
            int RadioUltimaExistencia =int.Parse(p.GetValue(3).ToString());
            int ChkEmpresa = int.Parse(p.GetValue(4).ToString());
            int ChkCuentaInventario = int.Parse(p.GetValue(5).ToString());
            int ChkOrden = int.Parse(p.GetValue(6).ToString());
            // Element 9 must be empty or a complete clause starting with "where", because only "
            // and ..." conditions are appended to it later.
            string ClausulaWhereEmpresasSucursalesPermitidasItemRadioUltimaExistencia = p.GetValue(9).ToString();
            List<SuperADMINISTRADOR.Core.KardexSeriesPedimentos> Series = new List<KardexSeriesPedimentos>();
         
            StringBuilder SQL = new StringBuilder();
            string sql = string.Empty;
            // The grouping prefixes end with a comma, so the column list is closed by the ChkOrden
            // case. Example: ChkEmpresa 1, ChkCuentaInventario 0 and ChkOrden 2 give " Order By
            // em.clave,su.clave,  art.Clave,ifa.fechaPedimento,ifa.numeroPedimento ".
            string OrderBy = " Order By ";
            if (ChkEmpresa == 1)
            {
                OrderBy += " em.clave,su.clave, ";
            }
            if (ChkCuentaInventario ==1 )
            {
                OrderBy += "  cu.clave, ";
            }
            // Cases 1, 4 and 6 end with the serial or its dates, and 2, 3, 5 and 7 with pedimento
            // fields, which keeps rows sharing a serial or pedimento next to each other for the
            // repeat check in the loop.
            switch (ChkOrden)
            {
                case 1:
                    OrderBy += " art.clave,aid.serie, mid.fecha,mids.fecha ";
                    break;

                case 2:

                    OrderBy += " art.Clave,ifa.fechaPedimento,ifa.numeroPedimento ";
                    break;

                case 3:
                    OrderBy += " ifa.fechaPedimento,ifa.numeroPedimento,art.Clave ";
                    break;

                case 4:
                    OrderBy += " mid.ComprobanteSerie,mid.comprobanteFolio, art.Clave,aid.serie ";
                    break;

                case 5:
                    OrderBy += "  mid.ComprobanteSerie,mid.comprobanteFolio,art.Clave,ifa.numeroPedimento ";
                    break;

                case 6:
                    OrderBy += "  pro.clave,mid.ComprobanteSerie,mid.comprobanteFolio,art.Clave,aid.serie ";
                    break;

                case 7:
                    OrderBy += "  pro.clave,mid.ComprobanteSerie,mid.comprobanteFolio,art.Clave,ifa.numeroPedimento ";
                    break;


            }
            // The exact text of an article condition with a blank clave is removed first; if
            // nothing is left, " where 1 = 1 " is used so the appended " and ..." conditions still
            // form valid SQL.
            ClausulaWhereEmpresasSucursalesPermitidasItemRadioUltimaExistencia = ClausulaWhereEmpresasSucursalesPermitidasItemRadioUltimaExistencia.Replace("and ( art.Clave = ' '  ) ", " ");
            if (string.IsNullOrEmpty(ClausulaWhereEmpresasSucursalesPermitidasItemRadioUltimaExistencia))
                ClausulaWhereEmpresasSucursalesPermitidasItemRadioUltimaExistencia = " where 1 = 1 ";

            // Option 1 keeps lines with a serial, 2 those whose serial has no exit date, 3 lines
            // with a pedimento, and 4 pedimentos with positive existence; any other value adds no
            // condition.
            switch (RadioUltimaExistencia)
            {
                case 1:

                    ClausulaWhereEmpresasSucursalesPermitidasItemRadioUltimaExistencia += " and aid.Serie is not null  ";
                    break;

                case 2:

                    ClausulaWhereEmpresasSucursalesPermitidasItemRadioUltimaExistencia += " and aid.Serie is not null  and aid.FechaSalida is null   ";
                    break;

                case 3:
                    ClausulaWhereEmpresasSucursalesPermitidasItemRadioUltimaExistencia += " and ifa.numeroPedimento is not null   ";
                    break;

                case 4:
                    ClausulaWhereEmpresasSucursalesPermitidasItemRadioUltimaExistencia += " and ifa.numeroPedimento is not null  and ifa.existencia > 0  ";
                    break;


            }



            string adicionalSQL = ClausulaWhereEmpresasSucursalesPermitidasItemRadioUltimaExistencia;

            StringBuilder q = new StringBuilder();

            // Column ordinals read below: 0-5 company, branch and account, 6-7 supplier, 8-11
            // article id, clave, name and serial, 12-15 entry date, document and movement, 16-19
            // exit date, document and movement, 20-23 customs office, agency, pedimento number and
            // date, 24-27 entry and exit concept, 28-30 customs quantities and existence.
            q.Append(" select em.clave, em.nombre, su.clave, su.nombre, cu.clave, cu.nombre,COALESCE(pro.clave,0) proveedorClave,COALESCE(pro.nombre,'') proveedorNombre,art.id articuloId,art.clave articuloClave, art.nombre articuloNombre, aid.serie, ");
            q.Append(" mid.fecha fechaEntrada, mid.comprobanteSerie comprobanteSerieEntrada, mid.comprobanteFolio comprobanteFolioEntrada, mii.clave movInvEntrada,  ");
            q.Append(" mids.fecha fechaSalida, mids.comprobanteSerie comprobanteSerieSalida, mids.comprobanteFolio comprobanteFolioSalida, miis.clave movInvSalida, ");
            q.Append(" ifa.aduana, ifa.agenciaAduanal,ifa.numeroPedimento, ifa.fechaPedimento, ");
            q.Append(" ces.clave, ces.nombreCorto, cess.clave, cess.nombreCorto,ifa.cantidadEntrada,ifa.cantidadSalida,ifa.existencia  ");
            // Rows start from movement detail lines as entries. The serial table links each entry
            // to an optional exit line (mids), customs data hangs off the entry line, and the
            // supplier is reached through the purchase document chain. Those are left joins, so an
            // entry without serial, exit, customs data or purchase still yields a row with
            // COALESCE defaults or nulls.
            q.Append("   from  tblMovimientosInventariosDetalle mid " +
                    "  left join  tblArticuloIdentificado aid " +
                    "  on  mid.id = aid.idMovimientoInventarioDetalle " +
                    "inner join tblArticulos art on art.id = mid.idArticuloServicio " +
                    "inner join tblMovimientosInventarios mii on mii.id = mid.idMovimiento " +
                    " left join tblMovimientosInventariosDetalle mids on mids.id = aid.idMovimientoInventarioDetalleSalida " +
                    "left join tblArticulos arts on arts.id = mids.idArticuloServicio " +
                    "left join tblMovimientosInventarios miis on miis.id = mids.idMovimiento " +
                    "left join tblInformacionAduanera ifa on ifa.idMovimientoInventarioDetalle = mid.id " +
                    " inner join tblEmpresas em on em.id = mii.idEmpresa " +
                    "inner join tblSucursales su on su.id = mii.idSucursal " +
                    " inner join tblCuentasInventario cu on cu.id = mid.idCuentaInventario " +
                    "left join tblDocumentosComprasEmitidosDetalle ced on ced.id = mid.idComprobanteCompraDetalle " +
                    "left join tblDocumentosComprasEmitidos cem on cem.id = ced.idDocumentoCompraEmitido " +
                    "left join tblProveedores pro on pro.id = cem.idProveedor " +
                    " inner join tblConceptoEntradaSalida ces on ces.id = mid.idConceptoEntradaSalida  " +
                    "left join tblConceptoEntradaSalida cess on cess.id = mids.idConceptoEntradaSalida");

            // The WHERE text is appended before ORDER BY, and the trailing space ends the
            // statement.
            q.Append(adicionalSQL);
            q.Append(OrderBy);
            q.Append(" ");
            sql = q.ToString();
            DataTable pDT = serviciosBaseDeDatos.ObtenerDataTable(pTransaction, sql);

            if (pDT.Rows.Count > 0)
            {
                DataRow Row = pDT.Rows[0];
                decimal Length = pDT.Rows.Count;
             

                // These values carry state from the previous row for the repeat check: last
                // pedimento, article, serial and entry date, plus the last entry and exit document
                // serie/folio seen in the repeat branch. They start as empty strings, 0 and null.
                string strPedimento = "";
                long longArticuloBuscar = 0;
                
                string serieStamp = "";
                decimal dSaldoFinal=0;

                string serieDocumentoEntrada = "";
                long folioDocumentoEntrada = 0;
              

                string serieDocumentoSalida = "";
                long folioDocumentoSalida = 0;
                DateTime? daFechaEntrada=null;
                foreach (DataRow dr in pDT.Rows)
                {
                    KardexSeriesPedimentos serieSalida = new KardexSeriesPedimentos();
                    serieSalida.EmpresaClave = int.Parse(dr[0].ToString());
                    serieSalida.EmpresaNombre=  dr[1].ToString();
                    serieSalida.SucursalClave = int.Parse(dr[2].ToString());
                    serieSalida.SucursalNombre = dr[3].ToString();
                    serieSalida.CuentaClave=   int.Parse(dr[4].ToString());
                    serieSalida.CuentaNombre=  dr[5].ToString();
                    serieSalida.ProveedorClave = int.Parse(dr[6].ToString());
                    serieSalida.ProveedorNombre = dr[7].ToString();
                    serieSalida.ArticuloId = long.Parse(dr[8].ToString());
                    serieSalida.ArticuloClave=dr[9].ToString();
                    serieSalida.ArticuloNombre =dr[10].ToString();
                    serieSalida.NumerodeSerie=dr[11].ToString();
                    // A DataRow returns DBNull rather than null for SQL NULL, so the outer != null
                    // checks pass and the IsNullOrEmpty tests are what skip missing values;
                    // ordinals 13 and 20 have no inner test and receive an empty string instead.
                    if (!string.IsNullOrEmpty(dr[12].ToString()))
                    {
                        serieSalida.FechaEntrada = Convert.ToDateTime(dr[12].ToString());
                    }
                    if (dr[13]!=null )
                    {
                        serieSalida.SerieDocumentoEntrada =dr[13].ToString();
                    }
                    if (dr[14] != null)
                    {
                        if (!string.IsNullOrEmpty(dr[14].ToString()) )
                        {
                            serieSalida.FolioDocumentoEntrada = int.Parse(dr[14].ToString());
                        }
                    }
                    if (dr[15] != null)
                    {
                        if (!string.IsNullOrEmpty(dr[15].ToString()))
                        {
                            serieSalida.ClaveMovimientoInventarioEntrada = int.Parse(dr[15].ToString());
                        }
                    }
                    if (dr[24] != null)
                    {
                        if (!string.IsNullOrEmpty(dr[24].ToString()))
                        {
                            serieSalida.ClaveConceptoEntrada = int.Parse(dr[24].ToString());
                        }
                    }
                    if (dr[25] != null)
                    {
                        if (!string.IsNullOrEmpty(dr[25].ToString()))
                        {
                            serieSalida.NombreConceptoEntrada =dr[25].ToString();
                        }
                    }






                    // The exit fields stay at their defaults when the serial has no exit line,
                    // because the left joins give NULL for every mids and miis column.
                    if (!string.IsNullOrEmpty(dr[16].ToString()))
                    {
                        serieSalida.FechaSalida = Convert.ToDateTime(dr[16].ToString());
                    }

                    if (dr[17] != null)
                    {
                        if (!string.IsNullOrEmpty(dr[17].ToString()))
                        {
                            serieSalida.SerieDocumentoSalida = dr[17].ToString();
                        }
                    }
                    if (dr[18] != null) 
                    {
                        if (!string.IsNullOrEmpty(dr[18].ToString()))
                        {
                            serieSalida.FolioDocumentoSalida = int.Parse(dr[18].ToString());
                        }
                    }
                    if (dr[19] != null)
                    {
                        if (!string.IsNullOrEmpty(dr[19].ToString()))
                        {
                            serieSalida.ClaveMovimientoInventarioSalida = int.Parse(dr[19].ToString());
                        }
                    }
                    if (dr[26] != null)
                    {
                        if (!string.IsNullOrEmpty(dr[26].ToString()))
                        {
                            serieSalida.ClaveConceptoSalida = int.Parse(dr[26].ToString());
                        }
                    }
                    if (dr[27] != null)
                    {
                        if (!string.IsNullOrEmpty(dr[27].ToString()))
                        {
                            serieSalida.NombreConceptoSalida = dr[27].ToString();
                        }
                    }


                    // The customs fields are filled only when the entry line has customs data;
                    // NumeroPedimento is left unassigned when the column is empty.
                    if (dr[20] != null)
                    {
                        serieSalida.AduanaEntrada =dr[20].ToString();
                    }
                    if (dr[21] != null)
                    {
                        if (!string.IsNullOrEmpty(dr[21].ToString()))
                        {
                            serieSalida.AgenciaAduanal = dr[21].ToString();
                        }
                    }
                    if (dr[23] != null)
                    {
                        if (!string.IsNullOrEmpty(dr[23].ToString()))
                        {
                            serieSalida.FechaPedimento = Convert.ToDateTime(dr[23].ToString());
                        }
                    }
                    if (dr[22] != null)
                    {
                        if (!string.IsNullOrEmpty(dr[22].ToString()))
                        {
                            serieSalida.NumeroPedimento=dr[22].ToString();
                        }
                    }
                   

                    // Quantities come from the customs row, so they stay at their defaults for
                    // serial-only lines without customs data.
                    if (dr[28] != null)
                    {
                        if (!string.IsNullOrEmpty(dr[28].ToString()))
                        {

                            serieSalida.CantidadEntrada = decimal.Parse(dr[28].ToString());
                        }
                    }
                    if (dr[29] != null)
                    {
                        if (!string.IsNullOrEmpty(dr[29].ToString()))
                        {
                            serieSalida.CantidadSalida = decimal.Parse(dr[29].ToString());
                        }
                    }
                    if (dr[30] != null)
                    {
                        if (!string.IsNullOrEmpty(dr[30].ToString()))
                        {
                            serieSalida.Existencia = decimal.Parse(dr[30].ToString());
                        }
                    }




                    // The first branch runs on the first row or when serial, pedimento or article
                    // differs from the stored values. With options 3 or 4 the row is added only if
                    // the pedimento or article changed or the entry date differs, and the trackers
                    // are refreshed; with other options every such row is added. Example with
                    // option 3: after a row for pedimento P1, article 5 and date D1, a second row
                    // with P1, 5 and D1 skips this branch.
                    if ((serieStamp == "" && strPedimento == "") || (serieStamp != serieSalida.NumerodeSerie ||
                        strPedimento != serieSalida.NumeroPedimento || longArticuloBuscar != serieSalida.ArticuloId))
                    {
                        if (RadioUltimaExistencia == 3 || RadioUltimaExistencia == 4)
                        {
                            if ((strPedimento == "") || (strPedimento != serieSalida.NumeroPedimento || longArticuloBuscar != serieSalida.ArticuloId) || daFechaEntrada != serieSalida.FechaEntrada)
                            { 
                                Series.Add(serieSalida);
                            }
                            strPedimento = serieSalida.NumeroPedimento;
                            serieStamp = serieSalida.NumerodeSerie;
                            daFechaEntrada=serieSalida.FechaEntrada;
                            dSaldoFinal =serieSalida.CantidadEntrada;
                            longArticuloBuscar  = serieSalida.ArticuloId;
                        }
                        else
                        { 
                            Series.Add(serieSalida);
                        }
                        serieStamp = serieSalida.NumerodeSerie;
                        daFechaEntrada = serieSalida.FechaEntrada;
        	
		
                    }
                    else
                    {
                        // Rows repeating the stored key reach this branch; under options 3 or 4
                        // they are added only when the entry or exit document serie or folio
                        // differs from the last values stored here. The document trackers change
                        // only in this branch, so the first repeat is compared with the initial
                        // empty string and zero values.
                        if (RadioUltimaExistencia == 3 || RadioUltimaExistencia == 4)
                        {

                            if (serieDocumentoEntrada != serieSalida.SerieDocumentoEntrada || folioDocumentoEntrada != serieSalida.FolioDocumentoEntrada
                                || serieDocumentoSalida != serieSalida.SerieDocumentoSalida || folioDocumentoSalida != serieSalida.FolioDocumentoSalida)
                            {
                                Series.Add(serieSalida);
                            }
                        }
                        serieDocumentoEntrada = serieSalida.SerieDocumentoEntrada;
                        folioDocumentoEntrada = serieSalida.FolioDocumentoEntrada;
                        serieDocumentoSalida = serieSalida.SerieDocumentoSalida;
                        folioDocumentoSalida = serieSalida.FolioDocumentoSalida;
                    }
              }
            } 

            // The list keeps SQL order minus the rows dropped by the repeat check, and is empty
            // when the query returns nothing.
            return Series;
        }
    }
}
