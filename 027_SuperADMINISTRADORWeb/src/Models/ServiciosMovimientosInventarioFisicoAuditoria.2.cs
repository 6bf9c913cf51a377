/*
 * Builds, queries and saves physical-inventory audit movements, mostly through raw SQL strings run
 * on the current transaction for the database named by sm.currentDataBase. Two read methods join
 * the express-audit header and detail tables to the company, branch, inventory account, article
 * and user tables: one maps the rows into AuditoriasExpressReporte items, and the other tests
 * whether a capture exists. SaveSL is the main write path. It rejects a repeated capture, settles
 * the folio number, saves through _DAO, then rewrites lot rows in VerificaManejodeLotes and
 * inserts identified-article serials. The long ObtenerMovimientosInventarioFisicoAuditoria
 * overload assembles an entity from request values before it is saved. Collaborating services are
 * fetched by name from the Spring context on each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;
using NHibernate;
using VelleLio.Base.Utils;
using VelleLio.Base.View;
using System.Data.SqlClient;
using System.Data;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientosInventarioFisicoAuditoria : ServiciosBarraBotones<MovimientosInventarioFisicoAuditoria, long>, IServiciosMovimientosInventarioFisicoAuditoria, IGenericServices<MovimientosInventarioFisicoAuditoria, long>
    {

        /// <summary>
        /// Returns one AuditoriasExpressReporte per audit detail row in a date range. The company,
        /// branch and account filters take comma-separated claves (codes), not ids, and an empty
        /// filter leaves that dimension unfiltered.
        /// </summary>
        public List<Object> ObtenerListaDiariadeCapturasMovimientosInventarioFisicoAuditoria (string idEmpresa,string idSucursal, string idCuentaInventario, string fechaProcesoInicial, string fechaProcesoFinal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosMovimientosInventarioFisicoAuditoria servMIF = (IServiciosMovimientosInventarioFisicoAuditoria)ctx.GetObject("ServiciosMovimientosInventarioFisicoAuditoria");
            IServiciosBaseDatos servBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // The SQL is run on the transaction already open for the current database, so it sees
            // rows written earlier in the same unit of work.
            SqlTransaction sqlTran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            List<Object> lista = new List<object>();
            int user = int.Parse(System.Web.HttpContext.Current.Session["idUsuario"].ToString());
                   
            // Style 112 turns the audit date into yyyyMMdd text, so the two bounds must use that
            // same format for the string BETWEEN to compare correctly. For example, '20240101' to
            // '20240131' covers January.
            string where = " where  " + string.Format("convert(varchar,aeif.fecha,112) between '{0}' and  '{1}'  ", EscaparTexto(fechaProcesoInicial), EscaparTexto(fechaProcesoFinal));
            if (!String.IsNullOrEmpty(idEmpresa))
            {
                where = where + " and emp.clave in (" + ListaNumerica(idEmpresa) + ") ";
            }
            if (!String.IsNullOrEmpty(idSucursal))
            {
                where = where + " and suc.clave in (" + ListaNumerica(idSucursal) + ") ";
            }
            if (!String.IsNullOrEmpty(idCuentaInventario))
            {
                where = where + " and cui.clave in (" + ListaNumerica(idCuentaInventario) + ") ";
            }

            StringBuilder sbQuery = new StringBuilder();
            // Column positions in this select list are what the row mapping below indexes by. For
            // example, 2 is emp.clave, 16 is art.clave, 24 to 26 are the user, and 28 and 29 are
            // the detail date and time.
            sbQuery.Append("  select aeif.id,emp.id, emp.clave, emp.nombre,suc.id, suc.clave, suc.nombre,cui.id, cui.clave, cui.nombre,aeif.fecha,aeif.anio, aeif.mes, aeif.observaciones, aeifd.id,art.id, art.clave, art.nombre,aeifd.orden,aeifd.existenciaSistema,aeifd.nombreUnidad,aeifd.conteoFisico,aeifd.pendienteporSurtir,aeifd.diferencia, usu.id, usu.clave, usu.nombre,aeif.hora,aeifd.fecha, aeifd.hora  ");
            sbQuery.Append("  from tblAuditoriasExpressInventarioFisico aeif  ");
            sbQuery.Append("  inner join tblAuditoriasExpressInventarioFisicoDetalle aeifd on aeifd.idAuditoriaExpressMIF = aeif.id   ");
            sbQuery.Append("  inner join  tblEmpresas emp on emp.id = aeif.idEmpresa  ");
            sbQuery.Append("  inner join tblSucursales suc on suc.id = aeif.idSucursal  ");
            sbQuery.Append("  inner join tblCuentasInventario cui on cui.id = aeif.idCuentaInventario  ");
            sbQuery.Append("  inner join tblArticulos art on art.id = aeifd.idArticuloServicio  ");
            sbQuery.Append("  inner join tblUsuarios usu on usu.id = aeifd.idPersona  ");
            sbQuery.Append(where);


           


            // Each header yields one row per detail because of the inner joins. A detail whose
            // article or user row is missing is dropped from the result.
            DataTable dtConsulta = servBD.ObtenerDataTable(sqlTran, sbQuery.ToString());
            if (dtConsulta.Rows.Count > 0)
            {
                
                foreach (DataRow row in dtConsulta.Rows)
                {
                    AuditoriasExpressReporte item = new AuditoriasExpressReporte();
                    // int.Parse and decimal.Parse throw on an empty string, so a NULL in any
                    // mapped numeric column aborts the whole report.
                    item.EmpresaClave = int.Parse(row[2].ToString());
                    item.EmpresaNombre = row[3].ToString();
                    item.SucursalClave = int.Parse(row[5].ToString());
                    item.SucursalNombre = row[6].ToString();

                    item.CuentaClave = int.Parse(row[8].ToString());
                    item.CuentaNombre = row[9].ToString();
                    item.Observaciones = row[13].ToString();

                    item.ArticuloClave = row[16].ToString();
                    item.ArticuloNombre = row[17].ToString();
                    item.Orden = int.Parse(row[18].ToString());
                    item.ExistenciaSistema = decimal.Parse(row[19].ToString());
                    item.UnidadNombre = row[20].ToString();
                    item.ConteoFisico = decimal.Parse(row[21].ToString());
                    item.PendienteporSurtir = decimal.Parse(row[22].ToString());
                    item.Diferencia = decimal.Parse(row[23].ToString());
                    // The user comes from the detail's idPersona, so each line reports who
                    // captured that particular count.
                    item.Usuario = new UsuarioDTO() { Id= int.Parse(row[24].ToString()), Clave = int.Parse(row[25].ToString()),Nombre=  row[26].ToString()};
                    item.Fecha = Convert.ToDateTime(row[28].ToString());
                    item.Hora = Convert.ToDateTime(row[29].ToString());

                    lista.Add(item);
                }
                
            }
            return lista;
        }

        /// <summary>
        /// Checks for an existing capture on a single day, since both date bounds are the same
        /// fechaProceso in yyyyMMdd form. Unlike the report, the filters here are ids, and a zero
        /// id skips that filter.
        /// </summary>
        public bool ExisteCapturaMovimientosInventarioFisicoAuditoria(int idEmpresa, int idSucursal, int idCuentaInventario, string fechaProceso)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosAuditoriasExpressInventarioFisico servAEIF = (IServiciosAuditoriasExpressInventarioFisico)ctx.GetObject("ServiciosAuditoriasExpressInventarioFisico");
            IServiciosBaseDatos servBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction sqlTran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            
            bool existe = false;
            string where = " where  " + string.Format("convert(varchar,aeif.fecha,112) between '{0}' and  '{1}'  ", EscaparTexto(fechaProceso), EscaparTexto(fechaProceso));
            if (idEmpresa != 0)
            {
                where = where + " and emp.id in (" + idEmpresa + ") ";
            }
            if (idSucursal != 0)
            {
                where = where + " and suc.id in (" + idSucursal + ") ";
            }
            if (idCuentaInventario != 0)
            {
                where = where + " and cui.id in (" + idCuentaInventario + ") ";
            }


            StringBuilder sbQuery = new StringBuilder();
            sbQuery.Append("  select aeif.id,emp.id, emp.clave, emp.nombre,suc.id, suc.clave, suc.nombre,cui.id, cui.clave, cui.nombre,aeif.fecha,aeif.anio, aeif.mes, aeif.observaciones, aeifd.id,art.id, art.clave, art.nombre,aeifd.orden,aeifd.existenciaSistema,aeifd.nombreUnidad,aeifd.conteoFisico,aeifd.pendienteporSurtir,aeifd.diferencia, usu.id, usu.clave, usu.nombre,aeif.hora,aeifd.fecha, aeifd.hora  ");
            sbQuery.Append("  from tblAuditoriasExpressInventarioFisico aeif  ");
            sbQuery.Append("  inner join tblAuditoriasExpressInventarioFisicoDetalle aeifd on aeifd.idAuditoriaExpressMIF = aeif.id   ");
            sbQuery.Append("  inner join  tblEmpresas emp on emp.id = aeif.idEmpresa  ");
            sbQuery.Append("  inner join tblSucursales suc on suc.id = aeif.idSucursal  ");
            sbQuery.Append("  inner join tblCuentasInventario cui on cui.id = aeif.idCuentaInventario  ");
            sbQuery.Append("  inner join tblArticulos art on art.id = aeifd.idArticuloServicio  ");
            sbQuery.Append("  inner join tblUsuarios usu on usu.id = aeifd.idPersona  ");
            sbQuery.Append(where);

            DataTable dtConsulta = servBD.ObtenerDataTable(sqlTran, sbQuery.ToString());
            if (dtConsulta.Rows.Count > 0)
            {
                // The result is true only when the joined query returns exactly five detail rows.
                // Any other non-zero count leaves existe false.
                if (dtConsulta.Rows.Count == 5 )
                {
                    existe = true;
                }    
            }
            return existe;
        }


        /// <summary>
        /// Chooses between update and insert by Id: any non-zero Id is updated, zero is inserted.
        /// The same instance is returned.
        /// </summary>
        public MovimientosInventarioFisicoAuditoria Save(MovimientosInventarioFisicoAuditoria objMovInv)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            if (objMovInv.Id != 0)
                _DAO.Update(objMovInv);
            else
                _DAO.Save(objMovInv);
            return objMovInv;
        }

        /// <summary>
        /// Saves an audit movement. An existing movement (non-zero Id) is updated and its lots
        /// rewritten. A new one is processed only when ContadordeLlamadas is 1; for any other
        /// count, nothing is written and the entity comes back unchanged.
        /// </summary>
        public MovimientosInventarioFisicoAuditoria SaveSL(MovimientosInventarioFisicoAuditoria entidad, IStatelessSession SlSession = null, MovimientosInventarioFisicoAuditoria idMovtoCancelar = null)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosLotesdeInventario servLoteInv = (IServiciosLotesdeInventario)ctx.GetObject("ServiciosLotesdeInventario");
            IServiciosLotesMovimientosDetalle servLotesMtoDetalle = (IServiciosLotesMovimientosDetalle)ctx.GetObject("ServiciosLotesMovimientosDetalle");
            IServiciosBaseDatos servBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction sqlTran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            IServiciosConceptoEntradaSalida servConcepto = (IServiciosConceptoEntradaSalida)ctx.GetObject("ServiciosConceptoEntradaSalida");
            long idYaGrabado = 0;
            if (entidad.Id != 0)
            {
                _DAO.Update(entidad);
                VerificaManejodeLotes(entidad, servBD, sqlTran);
                
            }
            else
            {
                long idAnteriorGrabado = 0;
                if (entidad.ContadordeLlamadas == 1)
                {
                    // A new capture always starts unapplied, whatever the caller sent.
                    entidad.Aplicado = false;
                    entidad.FechaAplicado = null;
                    entidad.HoraAplicado = null;

                    bool esIgual = false;
                    // Finds an earlier movement with the same company, branch, account, day and
                    // folio, with one row per detail ordered by orden, so rows line up position by
                    // position with the entity's details.
                    string query = "  select mif.folio, mif.fecha, mif.hora, midf.idarticuloServicio, midf.orden, midf.conteoFisico, mif.id, mif.idCuentaInventario,mif.idSucursal, mif.idEmpresa from tblMovimientosInventarioFisicoAuditoria mif  inner join tblMovimientosInventarioFisicoDetalle midf on midf.idMovimientoFisico =  mif.id where  mif.idEmpresa = {0} and mif.IdSucursal = {1} and mif.idCuentaInventario = {2}  and convert(varchar,mif.Fecha,112) between '{3}' and '{3}'  and mif.Folio = {4} order by midf.orden ";
                    query = string.Format(query, entidad.Empresa.Id, entidad.Sucursal.Id, entidad.CuentaInventario.Id, entidad.Fecha.ToString("yyyyMMdd"), entidad.Folio);
                    DataTable DTDuplicados = servBD.ObtenerDataTable(sqlTran, query);
                    if (DTDuplicados.Rows.Count > 0)
                    {
                        DataRow row = DTDuplicados.Rows[0];
                        // Column 0 is mif.folio, so idYaGrabado holds the folio shown in the
                        // duplicate message. Column 6 holds the movement id.
                        idYaGrabado = long.Parse(row[0].ToString());

                        // Columns 7, 8 and 9 of the first row are compared, in that order, against
                        // the entity's Empresa, Sucursal and CuentaInventario ids below.
                        int empresaTemporal = int.Parse(row[7].ToString());
                        int sucursalTemporal = int.Parse(row[8].ToString());
                        int cuentaTemporal = int.Parse(row[9].ToString());
                        idAnteriorGrabado = long.Parse(row[6].ToString());
                        // Column 2 is mif.hora, the stored time of the earlier capture, used for
                        // the age check below.
                        string fechaLocal = row[2].ToString();

                        if (empresaTemporal == entidad.Empresa.Id)
                        {
                            if (sucursalTemporal == entidad.Sucursal.Id)
                            {
                                if (cuentaTemporal == entidad.CuentaInventario.Id)
                                {
                                    if (entidad.MovimientosInventarioFisicoDetalle.Count == DTDuplicados.Rows.Count)
                                    {
                                        // A capture counts as a repeat only if the earlier one is
                                        // at most 25 minutes old, has the same number of details,
                                        // and matches article by article and count by count. For
                                        // example, one saved 30 minutes ago is never treated as a
                                        // repeat.
                                        TimeSpan ts = DateTime.Now - Convert.ToDateTime(fechaLocal);
                                        if (ts.TotalMinutes <= 25)
                                        {
                                            if (tieneMismosArticulosCantidadesNuevo(DTDuplicados, entidad))
                                            {
                                                esIgual = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                    }

                    if (!esIgual)
                    {
                        bool limpiaNumeroconError = false;
                        // Folio checks run only for uncancelled movements. A cancelled one falls
                        // through to a plain save with the folio it carries.
                        if (entidad.FechaCancelado == null)
                        {
                            try
                            {
                                int numeroRegresa = 0;
                                // Reads the per-company, per-branch setting for manual capture
                                // folios. A missing or empty value counts as false.
                                string consultaManual = string.Format("select top 1 valor  FROM tblConfiguracionGlobal   where idEmpresa = {0} and idSucursal = {1} and campo like ('DiversosInventariosFolioManualCapturasInventarioFisico')", entidad.Empresa.Id, entidad.Sucursal.Id);
                                string queryUltimoFolioRepetido = "select isnull(max(folio),0)  from tblMovimientosInventarioFisicoAuditoria mif where idEmpresa = {0} and idSucursal = {1} and anio = {2}   and Folio = {3}  ";
                                queryUltimoFolioRepetido = string.Format(queryUltimoFolioRepetido, entidad.Empresa.Id, entidad.Sucursal.Id, entidad.Fecha.Year, entidad.Folio);
                                // Next free folio: the highest folio for this company, branch and
                                // year, plus one. For example, if the maximum is 14, this returns
                                // 15.
                                string queryUltimoFolioBienLocal = string.Format("select isnull(max(folio),0)+1 from tblMovimientosInventarioFisicoAuditoria mif where idEmpresa = {0} and idSucursal = {1} and anio = {2}  ", entidad.Empresa.Id, entidad.Sucursal.Id, entidad.Fecha.Year);
                                //  Se ha decidido asignar el numero local del ultimo movimiento pues cambio la configuracion de no permitir folios manuales
                                object flag = servBD.ExecuteScalar(sqlTran, consultaManual);
                                bool modificaAutomatico = false;
                                if (flag != null)
                                {
                                    if (flag.ToString() != "")
                                    {
                                        modificaAutomatico = Convert.ToBoolean(flag.ToString());
                                    }
                                }



                                // When manual folios are off, the caller's folio is replaced with
                                // the next free one and the clash query is rebuilt for it. The
                                // check that follows then only finds a clash if that folio was
                                // taken in the meantime.
                                if (modificaAutomatico == false)
                                {
                                    object nuevo = servBD.ExecuteScalar(sqlTran, queryUltimoFolioBienLocal);
                                    numeroRegresa = int.Parse(nuevo.ToString());
                                    entidad.Folio = numeroRegresa;
                                    queryUltimoFolioRepetido = "select isnull(max(folio),0)  from tblMovimientosInventarioFisicoAuditoria mif where idEmpresa = {0} and idSucursal = {1} and anio = {2}   and Folio = {3}  ";
                                    queryUltimoFolioRepetido = string.Format(queryUltimoFolioRepetido, entidad.Empresa.Id, entidad.Sucursal.Id, entidad.Fecha.Year, entidad.Folio);
                                }

                                object regreso = servBD.ExecuteScalar(sqlTran, queryUltimoFolioRepetido);
                                int numeroNuevo = int.Parse(regreso.ToString());
                                // A non-zero result means the folio already exists in this year.
                                // The exception carries the next free folio, so the catch below
                                // saves under it instead.
                                if (numeroNuevo != 0)
                                {
                                    Object obj = servBD.ExecuteScalar(sqlTran, queryUltimoFolioBienLocal);
                                    numeroRegresa = int.Parse(obj.ToString());

                                    throw new ClaveExistenteException("La Clave ya Existe ", numeroRegresa.ToString());
                                }


                            }
                            catch (ClaveExistenteException ex)
                            {
                                if (!string.IsNullOrEmpty(ex.ClaveNueva.ToString()))
                                {
                                    // For example, a requested folio 10 that already exists, with
                                    // 14 as the year's maximum, is saved as folio 15.
                                    // limpiaNumeroconError then skips the later save block.
                                    entidad.Folio = int.Parse(ex.ClaveNueva);
                                    limpiaNumeroconError = true;
                                }
                                // This save path rewrites lots but does not insert
                                // identified-article serials; those are written only in the block
                                // at the end.
                                _DAO.Save(entidad);
                                VerificaManejodeLotes(entidad, servBD, sqlTran);


                            }
                            catch (Exception exs)
                            {
                                // Any failure other than a folio clash is replaced by a generic
                                // VelleLioException, and the original message is not passed on.
                                limpiaNumeroconError = true;
                                string asd = exs.Message;
                                throw new VelleLioException("Error al grabar el Movimiento de Inventario fisico, no se pudo realizar la operación", 0, "");

                            }
                        }
                        if (limpiaNumeroconError == false)
                        {
                            // Reached for a new folio with no clash, or for a cancelled movement.
                            // The save runs first so that the detail Ids used in the serial
                            // inserts below are available.
                            _DAO.Save(entidad);
                            VerificaManejodeLotes(entidad, servBD, sqlTran);
                            string queryFinal = string.Empty;
                            foreach (MovimientosInventarioFisicoDetalleAuditoria ent in entidad.MovimientosInventarioFisicoDetalle)
                            {
                                if (ent.ListaArticulosIdentificados != null)
                                {
                                    foreach (ArticuloIdentificado itemArtIdentificado in ent.ListaArticulosIdentificados)
                                    {
                                        // One row per identified serial, tagged with comprobante
                                        // series 'AIF', the movement folio and its date in
                                        // yyyyMMdd. Quotes in the serial are doubled by
                                        // EscaparTexto.
                                        string subQuery = "INSERT INTO tblArticuloIdentificadoDetalleInventarioFisico (idInventarioFisicoDetalle,comprobanteSerie,comprobanteFolio,fechaEntrada,serie) VALUES ({0},'{1}',{2},'{3}','{4}')";
                                        subQuery = string.Format(subQuery, ent.Id, "AIF", entidad.Folio, entidad.Fecha.ToString("yyyyMMdd"), EscaparTexto(itemArtIdentificado.Serie));
                                        queryFinal = subQuery;
                                        int nu = servBD.EjecutarAccionTablaPorQuery(sqlTran, queryFinal);
                                    }

                                }
                            }
                        }
                    }
                    else
                    {
                        // The caller receives the id of the matching earlier movement through the
                        // entity, even though an exception is thrown.
                        entidad.Id = idAnteriorGrabado;
                        throw new VelleLioException("La Captura ya esta Grabada con  el Folio:  " + idYaGrabado.ToString(),0,"");
                    }
                }
            }
            return entidad;
        }

        /// <summary>
        /// Compares the entity's details with the query rows by position, matching the article id
        /// in column 3 and the physical count in column 5. It returns false at the first mismatch,
        /// or if the table has fewer rows than the entity. Extra table rows are not checked here;
        /// SaveSL checks the counts first.
        /// </summary>
        private bool tieneMismosArticulosCantidadesNuevo(DataTable copia, MovimientosInventarioFisicoAuditoria entidad)
        {
            for (int i = 0; i < entidad.MovimientosInventarioFisicoDetalle.Count; i++)
            {
                if (copia.Rows.Count - 1 >= i)
                {
                    if (entidad.MovimientosInventarioFisicoDetalle[i].ArticuloServicio.Id != int.Parse(copia.Rows[i][3].ToString()))
                    {
                        return false;
                    }
                    else
                    {
                        if (entidad.MovimientosInventarioFisicoDetalle[i].ConteoFisico != decimal.Parse(copia.Rows[i][5].ToString()))
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal. For example,
        /// O'Hara becomes O''Hara. Null is returned as null.
        /// </summary>
        private static string EscaparTexto(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Splits on commas and keeps only the entries that parse as long, rejoined without spaces.
        /// For example, "3, x,5" gives "3,5". If nothing parses, the result is an empty string.
        /// </summary>
        private static string ListaNumerica(string lista)
        {
            List<string> valores = new List<string>();
            foreach (string valor in lista.Split(','))
            {
                long numero;
                if (long.TryParse(valor.Trim(), out numero))
                {
                    valores.Add(numero.ToString());
                }
            }
            return string.Join(",", valores);
        }
        
        #region "Lotes inventario fisico"

        /// <summary>
        /// Rewrites the lot rows for each detail. Only lots with a positive original quantity, or a
        /// non-zero last-movement quantity, are written; others are skipped.
        /// </summary>
        private static void VerificaManejodeLotes(MovimientosInventarioFisicoAuditoria entidad, IServiciosBaseDatos sbd, SqlTransaction sqlTran)
        {
            foreach (var rengDetalle in entidad.MovimientosInventarioFisicoDetalle)
            {
                if (rengDetalle.ListaLotesdeInventario != null)
                {
                    if (rengDetalle.ListaLotesdeInventario.Count > 0)
                    {
                        foreach (LotesdeInventarioFisico rengLote in rengDetalle.ListaLotesdeInventario)
                        {
                            string query = "";
                            if (rengLote.CantidadOriginal > 0 || rengLote.CantidadUltimoMovimiento != 0)
                            {
                                if (rengLote.Id != 0)
                                {
                                    // Deletes the lot's previous row, then every lot row whose
                                    // detail no longer exists in
                                    // tblMovimientosInventarioFisicoDetalle. Re-saving therefore
                                    // replaces rows rather than duplicating them, and the
                                    // reinserted row gets a new id.
                                    query = "   delete tblLotesdeInventarioFisico where id  = " + rengLote.Id.ToString() + " delete lif from tblLotesdeInventarioFisico lif   left join tblMovimientosInventarioFisicoDetalle mifd on mifd.id = lif.idMovimientoInventarioFisicoDetalle   where mifd.id is null ";
                                    sbd.EjecutarAccionTablaPorQuery(sqlTran, query);
                                }

                                string descripcionL = "";
                                // The description is capped at 49 characters. A short one gets a
                                // suffix first. For example, "Lote A" plus the 32-character suffix
                                // gives 38 characters, which are kept whole.
                                if (rengLote.Descripcion.Length >= 49)
                                {
                                    descripcionL = rengLote.Descripcion.Substring(0, 49);
                                }
                                else
                                {
                                    descripcionL = rengLote.Descripcion + " Ingresado por Inventario Fisico";
                                    if (descripcionL.Length >= 49)
                                    {
                                        descripcionL = descripcionL.Substring(0, 49);
                                    }
                                }

                                //Insertar lote
                                query = string.Format("INSERT INTO tblLotesdeInventarioFisico  (idEmpresa,idSucursal,idCuentaInventario,idArticulo,numero,identificador,fechaRegistro,fechaUltimoMovimiento,fechaCaducidad,codigoCaducidad,idConcepto,idConceptoUltimoMovto,cantidadOriginal,cantidadEnSalidas,cantidadEnEntradas,saldo,cantidadUltimoMovimiento,descripcion,descripcionAdicional,idEstatus,esProduccionInterna,nombreEstatus,idMovimientoInventarioFisico,idMovimientoInventarioFisicoDetalle) VALUES ({0},{1},{2},{3},{4},'{5}','{6}','{7}','{8}','{9}',{10},{11},{12},{13},{14},{15},{16},'{17}','{18}',{19},{20},'{21}',{22},{23})",
                                                            entidad.Empresa.Id, entidad.Sucursal.Id,
                                                            entidad.CuentaInventario.Id, rengDetalle.ArticuloServicio.Id,
                                                            0, EscaparTexto(rengLote.Identificador), rengLote.FechaRegistro.ToString("yyyyMMdd"),
                                                            rengLote.FechaUltimoMovimiento.ToString("yyyyMMdd"),
                                                            rengLote.FechaCaducidad.HasValue ? rengLote.FechaCaducidad.Value.ToString("yyyyMMdd") : "",
                                                            EscaparTexto(rengLote.CodigoCaducidad), rengDetalle.ConceptoEntradaSalida.Id,
                                                            rengDetalle.ConceptoEntradaSalida.Id, rengLote.CantidadOriginal,
                                                            0, 0, rengLote.CantidadOriginal, rengLote.CantidadOriginal, EscaparTexto(descripcionL),
                                                            EscaparTexto(rengLote.DescripcionAdicional), 1, 0, "Activo", entidad.Id, rengDetalle.Id);
                                sbd.EjecutarAccionTablaPorQuery(sqlTran, query);

                            }
                        }
                    }
                }
            }

        }

        #endregion

        #region "Metodos Generales"

        public NHibernate.IStatelessSession OpenStatelessSession()
        {
            // Delegates to _DAO, so callers can pass the session on to SaveSL or to the folio
            // lookup.
            return _DAO.OpenStatelessSession();
        }

        #endregion

        public MovimientosInventarioFisicoAuditoria ObtenerMovimientosInventarioFisicoAuditoriaPorPropiedades(int idEmpresa, int idSucursal, int idCuentaInventario, DateTime fecha, int numero)
        {
            MovimientosInventarioFisicoAuditoria objMovIngresos = new MovimientosInventarioFisicoAuditoria();
            string[] strProperty = new string[] { "Empresa.Id", "Sucursal.Id", "CuentaInventario.Id", "Folio", "Anio", "Mes" };
            object[] objValor = { idEmpresa, idSucursal, idCuentaInventario, numero, fecha.Year, fecha.Month };
            // The result comes only from the _DAO search by company, branch, account, date and
            // folio. The property and value arrays above are not passed to it.
            objMovIngresos = this._DAO.BuscarMovimientosInventarioFisicoAuditoriaPorEmpresaSucursal(idEmpresa,idSucursal, idCuentaInventario,fecha,numero);
            return objMovIngresos;
        }

        /// <summary>
        /// Passes the optional stateless session through, so the folio can be read inside the
        /// caller's session.
        /// </summary>
        public int ObtenerFolioSiguienteMovimientosInventarioFisicoAuditoria(int idEmpresa, int idSucursal, DateTime fecha, IStatelessSession SlSession = null)
        {
            return this._DAO.ObtenerFolioSiguienteMovimientosInventarioFisicoAuditoria(idEmpresa, idSucursal, fecha, SlSession);
        }

        public MovimientosInventarioFisicoAuditoria ObtenerMovimientosInventarioFisicoAuditoria(int idEmpresa, int idSucursal, DateTime fecha)
        {
            return this._DAO.ObtenerMovimientosInventarioFisicoAuditoria(idEmpresa, idSucursal, fecha);
        }

        /// <summary>
        /// Assembles an entity from request values. A non-zero Id loads the stored movement and
        /// merges the incoming details into it; zero starts a new one. Nothing is saved here.
        /// </summary>
        public MovimientosInventarioFisicoAuditoria ObtenerMovimientosInventarioFisicoAuditoria(int Id, int IdEmpresa, int idSucursal, int idCuentaInventario, int folio, List<MovimientosInventarioFisicoDetalleAuditoria> detalleMovimientosInventarioFisicoAuditoria, string fecha, string hora, string observaciones, int idConceptoEntradas, string esParaAplicacionGlobal, int idConceptoSalidas)
        {

            MovimientosInventarioFisicoAuditoria entidad = new MovimientosInventarioFisicoAuditoria();
            if (!Id.Equals(0))
            {
                entidad = this.FindById(Id);
                foreach (MovimientosInventarioFisicoDetalleAuditoria item in entidad.MovimientosInventarioFisicoDetalle)
                {
                    // Records a pipe-joined snapshot of each stored detail (article, account,
                    // system stock, count, difference, conversion) in _movimientoSinModificar
                    // before any change.
                    this._movimientoSinModificar.Add(item.ArticuloServicio.Id + "|" + item.CuentaInventario.Id + "|" + item.ExistenciaSistema + "|" + item.ConteoFisico + "|" + item.Diferencia + "|" + item.Conversion);
                }
            }
            else
            {
                entidad.MovimientosInventarioFisicoDetalle = new List<MovimientosInventarioFisicoDetalleAuditoria>();
            }
            // Anio and Mes are taken here from the loaded date, but they are recomputed after
            // Fecha is assigned below.
            string anio = entidad.Fecha.Year.ToString();
            string mes = entidad.Fecha.Month.ToString("0#");

            if (Id != 0)
            {
                entidad.Id = Id;
            }
            entidad.Anio = int.Parse(anio);
            entidad.Mes = int.Parse(mes);

            entidad.Empresa = new EmpresaDTO() { Id = IdEmpresa };
            entidad.Sucursal = new SucursalDTO() { Id = idSucursal };
            entidad.CuentaInventario = new CuentaInventarioDTO() { Id = idCuentaInventario };
            entidad.ConceptoESEntradas = new ConceptoEntradaSalida() { Id = idConceptoEntradas };
            entidad.ConceptoESSalidas = new ConceptoEntradaSalida() { Id = idConceptoSalidas };
            if (!string.IsNullOrEmpty(esParaAplicacionGlobal))
            {

                entidad.EsParaAplicacionGlobal = Convert.ToBoolean(esParaAplicacionGlobal);
            }
            entidad.Folio = folio;
            int contador = 0;
            if (detalleMovimientosInventarioFisicoAuditoria != null)
            {
                foreach (MovimientosInventarioFisicoDetalleAuditoria item in detalleMovimientosInventarioFisicoAuditoria)
                {

                    // An incoming detail with an Id updates the stored detail with that Id, and
                    // takes its position in the incoming list as Orden. If no stored detail has
                    // that Id, the item is dropped.
                    if (item.Id > 0)
                    {
                        //Buscar en los movimientosdetalle originales 
                        foreach (MovimientosInventarioFisicoDetalleAuditoria originalDetalle in entidad.MovimientosInventarioFisicoDetalle)
                        {
                            if (originalDetalle.Id == item.Id)//Actualizar count detalle
                            {
                                AsignarDetalleInv(originalDetalle, item, entidad);
                                originalDetalle.Orden = contador;
                                originalDetalle.Actualizado = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        item.MovimientosInventarioFisico = entidad;
                        item.Orden = contador;
                        item.Actualizado = true;
                        // New details are inserted at the running position. For example, with
                        // stored details 7 and 8 and incoming [8, new], detail 8 gets Orden 0, the
                        // new one gets Orden 1, and 7 is removed below.
                        entidad.MovimientosInventarioFisicoDetalle.Insert(contador, item);//agregar count detalle.

                    }
                    contador++;
                }
            }


            // Obtener  los que necesitan ser eliminados
            List<MovimientosInventarioFisicoDetalleAuditoria> listaBorrado = new List<MovimientosInventarioFisicoDetalleAuditoria>();
            // Any detail whose Actualizado is false at this point was not in the request, so it is
            // removed from the collection.
            listaBorrado = entidad.MovimientosInventarioFisicoDetalle.Where(f => !f.Actualizado).ToList();
            //Eliminarlos
            foreach (MovimientosInventarioFisicoDetalleAuditoria item in listaBorrado)
            {
                entidad.MovimientosInventarioFisicoDetalle.Remove(item);//remover del count
            }

            entidad.Observaciones = observaciones;

            // Only a new movement gets a time: the current clock time on the given date, formatted
            // like 09:05:03. The hora argument is overwritten, and an existing movement keeps its
            // stored Hora.
            if (entidad.Id.Equals(0L))
            {
                DateTime fechaHoraActual = DateTime.Now;
                string horaActual = fechaHoraActual.TimeOfDay.Hours.ToString("0#");
                string minutosActual = fechaHoraActual.TimeOfDay.Minutes.ToString("0#");
                string segundosActual = fechaHoraActual.TimeOfDay.Seconds.ToString("0#");

                hora = horaActual + ":" + minutosActual + ":" + segundosActual;
                entidad.Hora = DateTime.Parse(fecha + " " + hora);
            }
            // DateTime.Parse throws on empty or unreadable text. Only an explicit minimum date
            // falls back to today.
            if (DateTime.Parse(fecha) == DateTime.MinValue)
            {
                entidad.Fecha = VelleLio.Base.Utils.Tools.ConvertirFechaSinHora(DateTime.Now);
            }
            else
            {
                entidad.Fecha = VelleLio.Base.Utils.Tools.ConvertirFechaSinHora(DateTime.Parse(fecha));
            }

            // Recomputed because Fecha has just been replaced, so Anio and Mes follow the request
            // date rather than the loaded one.
            anio = entidad.Fecha.Year.ToString();
            mes = entidad.Fecha.Month.ToString("0#");

            if (Id != 0)
            {
                entidad.Id = Id;
            }
            entidad.Anio = int.Parse(anio);
            entidad.Mes = int.Parse(mes);
            return entidad;
        }

    }
}
