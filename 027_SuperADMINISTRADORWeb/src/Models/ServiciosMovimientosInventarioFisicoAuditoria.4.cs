/*
 * Builds the verifier list for physical-inventory audit movements. Rows returned by the DAO become
 * detail objects, and each one with a positive Id gets its lots from a direct SQL query. When
 * requested, the list is followed by synthetic rows for articles that hold stock but have no
 * capture in an unapplied audit within the date range. The lot query and the extra-rows query both
 * use the one transaction taken at the start for the session's current database. Filters arrive as
 * '~'-separated strings and their segments are written into SQL IN (...) lists as given.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Validation;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientosInventarioFisicoAuditoria : ServiciosBarraBotones<MovimientosInventarioFisicoAuditoria, long>, IServiciosMovimientosInventarioFisicoAuditoria
    {
        /// <summary>
        /// fInicio and fFin must be text that Convert.ToDateTime can parse, since both are turned
        /// into yyyyMMdd strings further down. linea goes to the DAO and also drives the line-level
        /// filter of the extra query. sbFiltros holds, by position, company keys, branch keys,
        /// inventory-account keys, an unused fourth segment and folios. Each non-empty segment must
        /// already be a comma-separated list that can sit inside IN (...).
        /// </summary>
        public IList<MovimientoInventarioFisicoDetalleNoCapturados> ObtenerMovimientosInventarioFisicoAuditoriaVerificador(string fInicio, string fFin, string where, string orderBy, bool generarNoCapturadosConExistencia = false, string linea = "", string sbFiltros ="")
        {
            // The database service is taken from the Spring context by name rather than injected,
            // so the object "ServiciosBaseDatos" must be registered there.
            IApplicationContext contextoSpring = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBD = (IServiciosBaseDatos)contextoSpring.GetObject("ServiciosBaseDatos");
            // One transaction for the current database is shared by every ObtenerDataTable call
            // below, so the lot reads and the extra query run in the same transaction.
            var trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString() );

            // Each returned item is read through dynamic, so its property names must match the
            // ones used in the assignments below, or the access fails at run time.
            IList<object> listaRetorno = _DAO.ObtenerMovimientosInventarioFisicoAuditoriaVerificador(fInicio, fFin, where, orderBy, linea);
            List<MovimientoInventarioFisicoDetalleNoCapturados> lstMovtosFinal = new List<MovimientoInventarioFisicoDetalleNoCapturados>();

            foreach (dynamic movt in listaRetorno)
            {
                // The Id is parsed from its text form, so any numeric type coming from the DAO is
                // accepted.
                MovimientoInventarioFisicoDetalleNoCapturados movimiento = new MovimientoInventarioFisicoDetalleNoCapturados { Id = int.Parse(movt.Id.ToString()) };
                // Lots are loaded only for rows with a positive Id. For other rows
                // ListaLotesdeInventario keeps whatever the constructor gives, while every other
                // field is still copied.
                if (movimiento.Id > 0)
                {
                    ListaLotesdeInventarioFisico lstLotes = new ListaLotesdeInventarioFisico();

                    // This is one query per detail row, filtered on the detail Id. The Id is an
                    // int, so it formats as plain digits.
                    string strSqlLotes = string.Format("select id, idEmpresa, idSucursal,  idMovimientoInventarioFisico, idMovimientoInventarioFisicoDetalle, identificador,fechaCaducidad, cantidadOriginal, saldo from tblLotesdeInventarioFisico where idMovimientoInventarioFisicoDetalle = {0} ", movimiento.Id);
                    DataTable dtLotesArti = new DataTable();
                    dtLotesArti = servicioBD.ObtenerDataTable(trans, strSqlLotes);
                    // Columns are read by position, so their order must stay the same as the
                    // select list above. A column that is DBNull, or whose text is empty, is
                    // skipped and keeps the lot's default value.
                    foreach (DataRow lot in dtLotesArti.Rows)
                    {
                        LotesdeInventarioFisico l = new LotesdeInventarioFisico();

                        if (lot[0] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(lot[0].ToString()))
                            {
                            l.Id = int.Parse(lot[0].ToString()); 
                            }
                        }
                        if (lot[1] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(lot[1].ToString()))
                            {
                            // Empresa, Sucursal and the detail are set as new objects that carry
                            // only their Id, not loaded entities.
                            l.Empresa = new EmpresaDTO() { Id = int.Parse(lot[1].ToString()) }; 
                            }                            
                        }
                        if (lot[2] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(lot[2].ToString()))
                            {
                            l.Sucursal = new SucursalDTO() { Id = int.Parse(lot[2].ToString()) }; 
                            }
                        }
                        if (lot[3] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(lot[3].ToString()))
                            {
                            l.IdMovimientosInventarioFisico = int.Parse(lot[3].ToString()); 
                            }
                        }
                        if (lot[4] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(lot[4].ToString()))
                            {
                            l.MovimientosInventarioFisicoDetalle = new MovimientosInventarioFisicoDetalle() { Id = int.Parse(lot[4].ToString()) }; 
                            }

                        }
                        if (lot[5] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(lot[5].ToString()))
                            {
                            l.Identificador = lot[5].ToString();
                            }
                        }
                        if (lot[6] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(lot[6].ToString()))
                            {
                            // The date is converted through its string form, so the parse depends
                            // on the current culture's date format.
                            l.FechaCaducidad = Convert.ToDateTime(lot[6].ToString());
                            }
                        }
                        if (lot[7] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(lot[7].ToString()))
                            {
                            l.CantidadOriginal = decimal.Parse(lot[7].ToString());  
                            }
                        }
                        if (lot[8] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(lot[8].ToString()))
                            {
                            l.Saldo = decimal.Parse(lot[8].ToString());   
                            }
                        }
                        lstLotes.Add(l);    
                    }
                    // An empty lot table still assigns an empty list, so every row with a positive
                    // Id ends up with a non-null lot list.
                    movimiento.ListaLotesdeInventario = lstLotes;
                  }

                    // The dynamic values are assigned directly, so each source value's type must
                    // be assignable to the target property.
                    movimiento.idEmpresa = movt.idEmpresa;
                    movimiento.EmpresaClave = movt.EmpresaClave;
                    movimiento.EmpresaNombre=movt.EmpresaNombre;
                    movimiento.SucursalClave=movt.SucursalClave;
                    movimiento.SucursalNombre=movt.SucursalNombre;
                    movimiento.CuentaClave = movt.CuentaClave;
                    movimiento.CuentaNombre = movt.CuentaNombre;
                    movimiento.Fecha = movt.Fecha;
                    movimiento.ConcClave = movt.ConcClave;
                    movimiento.ConcNombre = movt.ConcNombre;
                    // A null LineaClave counts as "no line": the key becomes 0, and the name and
                    // print text become empty even if the source has them.
                    movimiento.LineaClave =movt.LineaClave==null?0:movt.LineaClave;
                    movimiento.LineaNombre =movt.LineaClave==null?"":movt.LineaNombre;
                    movimiento.LineaImpresion =movt.LineaClave==null?"":movt.LineaImpresion;                   
                    movimiento.ArtSerClave = movt.ArtSerClave;
                    movimiento.ArtSerNombre = movt.ArtSerNombre;
                    movimiento.ExistenciaSistema = movt.ExistenciaSistema;
                    movimiento.Costo = movt.Costo;
                    movimiento.ConteoFisico =movt.ConteoFisico;
                    // PendienteporSurtir is assigned only when the source has a value, so a null
                    // leaves the property at its default.
                    if (movt.PendienteporSurtir != null)
                    {
                        movimiento.PendienteporSurtir = movt.PendienteporSurtir;
                    }
                    movimiento.ImporteConteoFisico = movt.ImporteConteoFisico;
                    movimiento.Diferencia =movt.Diferencia;
                    movimiento.Importe =movt.Importe;
                    movimiento.Folio =movt.Folio;
                    movimiento.Aplicado =movt.Aplicado;
                    movimiento.FechaAplicado = movt.FechaAplicado;
                    movimiento.HoraAplicado =movt.HoraAplicado;
                    movimiento.Observaciones =  movt.Observaciones;
                    movimiento.FechaCancelado =  movt.FechaCancelado;
                    movimiento.CategoriaClave = movt.CategoriaClave;
                    movimiento.CategoriaNombre = movt.CategoriaNombre;
                    movimiento.CantConversion = movt.CantConversion;
                    movimiento.CodigoProveedor =  movt.CodigoProveedor;

                lstMovtosFinal.Add(movimiento);

            }
            // q collects the line-level conditions added to the WHERE clause of the extra query.
            string q = string.Empty;

            if (!string.IsNullOrEmpty(linea))
            {
                string[] lineasSeleccionadas = linea.Split('~');
                if (lineasSeleccionadas.Length > 0)
                {
                    int indice = 0;
                    // The position of a segment, not its content, picks the level. Empty segments
                    // still advance indice, and segments past the fifth are ignored. For example,
                    // "3,4~~7" gives "and lin.lineaNivel1 in (3,4) and lin.lineaNivel3 in (7)".
                    foreach (string li in lineasSeleccionadas)
	                {
                        indice++;
                        if (!string.IsNullOrEmpty(li))
                        {
                            switch (indice)
                            {
                                case 1:
                                    q += "  and lin.lineaNivel1 in  (" + li + ") ";
                                    break;
                                case 2:
                                    q += "  and lin.lineaNivel2 in  (" + li + ") ";
                                    break;
                                case 3:
                                    q += "  and lin.lineaNivel3 in  (" + li + ") ";
                                    break;
                                case 4:
                                    q += "  and lin.lineaNivel4 in  (" + li + ") ";
                                    break;
                                case 5:
                                    q += "  and lin.lineaNivel5 in  (" + li + ") ";
                                    break;
                                default:
                                    break;
                            }
                        }
                    }

                }
            }

            // yyyyMMdd matches SQL Server's convert(varchar, date, 112), so the string comparisons
            // in the query order the same way as dates. For example, 2 March yields "…0302".
            string l1fI = Convert.ToDateTime(fInicio).ToString("yyyyMMdd");
            string l1fF = Convert.ToDateTime(fFin).ToString("yyyyMMdd");

            // The array is indexed by position from here on: 0 company keys, 1 branch keys, 2
            // inventory-account keys, 4 folios. Index 3 is not read in this method.
            string[] FiltrosConsulta = { "" };

            if (!string.IsNullOrEmpty(sbFiltros))
            {
                FiltrosConsulta = sbFiltros.Split('~');                   
            }

            // The extra rows are only built on request. Without it, the result holds exactly the
            // DAO rows.
            if (generarNoCapturadosConExistencia)
            {
                var q2 = new StringBuilder();
                q2.Append("  ");
                q2.Append("  select  AR.id, AR.clave,AR.nombre,UM.abreviacion,  ");
                // Existencia is the net quantity, charges minus credits, across every costing
                // entry up to fFin, narrowed by the company, branch and account filters.
                q2.Append("  ( select SUM(AC.cantidadCargo-ac.cantidadAbono)   ");
                q2.Append("  from tblArticuloCosteo AC   inner join tblEmpresas emp on emp.id = ac.idEmpresa   inner join tblSucursales suc on suc.id = ac.idSucursal   inner join tblCuentasInventario cui on cui.id = ac.idCuentaInventario   ");
                q2.Append("  where AC.idArticuloServicio = AR.id  and convert(varchar,ac.fecha,112) <='" + l1fF + "' ");
                
                if (!string.IsNullOrEmpty(FiltrosConsulta.GetValue(0).ToString()))
                {
                    q2.Append("  AND emp.clave in (" + FiltrosConsulta.GetValue(0).ToString() + ") ");
                }
                if (!string.IsNullOrEmpty(FiltrosConsulta.GetValue(1).ToString()))
                {
                    q2.Append("  AND suc.clave  in (" + FiltrosConsulta.GetValue(1).ToString() + ") ");
                }
                if (!string.IsNullOrEmpty(FiltrosConsulta.GetValue(2).ToString()))
                {
                    q2.Append("  AND cui.clave  in (" + FiltrosConsulta.GetValue(2).ToString() + ") ");
                }
 
		        q2.Append("  ) AS Existencia,  ");
		        q2.Append("  ");
		        // CostoParaEntradas is the costoFinal of the costing entry with the highest id
		        // that has a positive cost up to fFin, under the same filters.
		        q2.Append("  ( select top 1 costoFinal   ");
                q2.Append("  from tblArticuloCosteo AC   inner join tblEmpresas emp on emp.id = ac.idEmpresa   inner join tblSucursales suc on suc.id = ac.idSucursal   inner join tblCuentasInventario cui on cui.id = ac.idCuentaInventario   ");
                q2.Append("  where  AC.costoFinal > 0 and AC.idArticuloServicio = AR.id    and convert(varchar,ac.fecha,112) <='" + l1fF + "' ");
                if (!string.IsNullOrEmpty(FiltrosConsulta.GetValue(0).ToString()))
                {
                    q2.Append("  AND emp.clave in (" + FiltrosConsulta.GetValue(0).ToString() + ") ");
                }
                if (!string.IsNullOrEmpty(FiltrosConsulta.GetValue(1).ToString()))
                {
                    q2.Append("  AND suc.clave  in (" + FiltrosConsulta.GetValue(1).ToString() + ") ");
                }
                if (!string.IsNullOrEmpty(FiltrosConsulta.GetValue(2).ToString()))
                {
                    q2.Append("  AND cui.clave  in (" + FiltrosConsulta.GetValue(2).ToString() + ") ");
                }
                
		        q2.Append("  order by AC.id  desc ) AS CostoParaEntradas, niv.Clave, niv.Nombre, niv.LineaImpresion   ");
		        q2.Append("  ");
                // Every join from the article is a LEFT JOIN, so articles with no unit or line
                // still appear; their line columns then come back as DBNull.
                q2.Append("  from tblArticulos AR   ");
                q2.Append("  left join tblUnidadesMedida UM on UM.id = AR.idUnidadMedidaUno    ");
                q2.Append("  left join tblNiveles niv on niv.id = AR.idLinea    ");
                q2.Append("  left join tblLineas lin on lin.idNivel = niv.id    ");
                q2.Append("  left join tblCategoriasArticulos CAT on CAT.id = AR.idCategoria    ");
                q2.Append("  left join tblProveedores PRO on PRO.id = AR.ProveedorAsignado    ");
                // Only articles of class 1 are considered, and the line-level conditions built in
                // q are appended here.
                q2.Append("  where  AR.idClase = 1    " + q);
		
                
                // This excludes articles already captured in any unapplied audit (aplicado = 0)
                // dated from fInicio to fFin inclusive, under the same company, branch and account
                // filters. A folio filter is added when it is given.
                q2.Append("  AND  AR.id NOT IN (select idArticuloServicio   ");
                q2.Append("  from tblMovimientosInventarioFisicoDetalle   ");
                q2.Append("  MIFD inner join tblMovimientosInventarioFisicoAuditoria MIF on MIF.id = MIFD.idMovimientoFisico inner join tblEmpresas emp on emp.id = mif.idEmpresa   inner join tblSucursales suc on suc.id = mif.idSucursal   inner join tblCuentasInventario cui on cui.id = MIFD.idCuentaInventario        ");
                q2.Append("  where  MIF.id is not null   ");
                q2.Append("  AND MIF.aplicado = 0   ");
	            q2.Append("  AND convert(varchar,MIF.Fecha,112) >= '" +l1fI + "'" + "  AND convert(varchar,MIF.Fecha,112) <= '" +l1fF +"'"+ "    ");
                if (!string.IsNullOrEmpty(FiltrosConsulta.GetValue(0).ToString()))
                {
                    q2.Append("  AND emp.clave in (" + FiltrosConsulta.GetValue(0).ToString() + ") ");
                }
                if (!string.IsNullOrEmpty(FiltrosConsulta.GetValue(1).ToString()))
                {
                    q2.Append("  AND suc.clave  in (" + FiltrosConsulta.GetValue(1).ToString() + ") ");
                }
                if (!string.IsNullOrEmpty(FiltrosConsulta.GetValue(2).ToString()))
                {
                    q2.Append("  AND cui.clave  in (" + FiltrosConsulta.GetValue(2).ToString() + ") ");                    
                }

                // The folio segment is read only when sbFiltros has at least five parts, so
                // strings with fewer parts simply skip this filter.
                if (!(FiltrosConsulta.Length < 5))
                {
                    if (!string.IsNullOrEmpty(FiltrosConsulta.GetValue(4).ToString()))
                    {
                        q2.Append("  AND MIF.folio in (" + FiltrosConsulta.GetValue(4).ToString() + ") ");
                    }
                }
	
                q2.Append(")  ");
                // This keeps only articles whose net quantity up to fFin, under the filters, is
                // not zero, so both positive and negative stock qualify.
                q2.Append("  AND  AR.id IN (select idArticuloServicio   ");
                q2.Append("  from tblArticuloCosteo AC   inner join tblEmpresas emp on emp.id = ac.idEmpresa   inner join tblSucursales suc on suc.id = ac.idSucursal   inner join tblCuentasInventario cui on cui.id = ac.idCuentaInventario   ");
                q2.Append("  where AC.idArticuloServicio = AR.id     and convert(varchar,ac.fecha,112) <='" + l1fF + "' ");
                if (!string.IsNullOrEmpty(FiltrosConsulta.GetValue(0).ToString()))
                {
                    q2.Append("  AND emp.clave in (" + FiltrosConsulta.GetValue(0).ToString() + ") ");
                }
                if (!string.IsNullOrEmpty(FiltrosConsulta.GetValue(1).ToString()))
                {
                    q2.Append("  AND suc.clave  in (" + FiltrosConsulta.GetValue(1).ToString() + ") ");
                }
                if (!string.IsNullOrEmpty(FiltrosConsulta.GetValue(2).ToString()))
                {
                    q2.Append("  AND cui.clave  in (" + FiltrosConsulta.GetValue(2).ToString() + ") ");
                }
                q2.Append("  GROUP BY AC.idArticuloServicio  ");
                q2.Append("  HAVING SUM(AC.CantidadCargo - AC.CantidadAbono) <> 0 )   ");
                // The extra rows come out sorted by article key and are appended after the DAO
                // rows, which keep the order the DAO returned.
                q2.Append("  ORDER BY AR.clave  ");

                DataTable dt2 = new DataTable();
                dt2 = servicioBD.ObtenerDataTable(trans, q2.ToString());

                // Columns are read by position: 0 id, 1 key, 2 name, 3 unit, 4 Existencia, 5
                // CostoParaEntradas, 6 line key, 7 line name, 8 line print text.
                foreach (DataRow rowArticulosConExistencia in dt2.Rows)
                {
                    MovimientoInventarioFisicoDetalleNoCapturados mov = new MovimientoInventarioFisicoDetalleNoCapturados();
                    // Each synthetic row carries zero keys and a fixed company label, which marks
                    // it as not captured rather than tied to a company, branch or folio. Its date
                    // is the moment of the call.
                    mov.idEmpresa = 0;
                    mov.EmpresaClave = 0;
                    mov.EmpresaNombre = "NO CAPTURADOS CON EXISTENCIA";
                    mov.SucursalClave = 0;
                    mov.SucursalNombre = "";
                    mov.Folio = 0;
                    mov.Fecha = DateTime.Now;
                    mov.ArtSerClave = rowArticulosConExistencia[1].ToString();
                    mov.ArtSerNombre = rowArticulosConExistencia[2].ToString();

                    // A DBNull value returns an empty string from ToString, so the empty check is
                    // what leaves ExistenciaSistema and Costo at their defaults when the
                    // subqueries find nothing.
                    if (rowArticulosConExistencia[4] != null)
                    {
                        if (!string.IsNullOrEmpty(rowArticulosConExistencia[4].ToString()))
                        {
                        mov.ExistenciaSistema = decimal.Parse(rowArticulosConExistencia[4].ToString()); 
                        }
                    }
                    if (rowArticulosConExistencia[5] != null)
                    {
                        if (!string.IsNullOrEmpty(rowArticulosConExistencia[5].ToString()))
                        {
                        mov.Costo = decimal.Parse(rowArticulosConExistencia[5].ToString());   
                        }
                    }

                    mov.ConteoFisico = 0;
                    // Nothing was counted, so the difference is the whole system stock with its
                    // sign reversed. For example, an existence of 12 gives -12.
                    mov.Diferencia = mov.ExistenciaSistema * -1;
                    mov.ImporteConteoFisico = 0;
                    // The amount values the system stock at the last positive cost. For example,
                    // 12 units at 8.50 give 102.00, and a negative existence gives a negative
                    // amount.
                    mov.Importe = mov.Costo * mov.ExistenciaSistema;
                    // The line key is parsed with int.Parse, so column 6 must hold an integer.
                    mov.LineaClave = int.Parse(rowArticulosConExistencia[6].ToString());
                    mov.LineaNombre = rowArticulosConExistencia[7].ToString();
                    mov.LineaImpresion = rowArticulosConExistencia[8].ToString();

                    lstMovtosFinal.Add(mov);

                }
            }

            // The list holds the DAO rows, in order, followed by any extra rows.
            return lstMovtosFinal;
        }

    }
}
