/*
 * Generates and applies the differences of a global physical inventory count for one company,
 * branch and inventory account over a date range, returning a status message. When
 * esGeneracionDiferencias is true, it first deletes earlier unapplied automatic global movements
 * in the range. It then aggregates the pending captures per article into one new "captured"
 * movement and, unless sololoCapturado, adds a second movement that zeroes articles with stock but
 * no capture. Otherwise it applies the adjustments of the automatic movements through
 * AplicarAjustesMovimientosInventarioFisicoAuditoria and marks the source captures as applied.
 * Every query shares the transaction taken from NHibernateHelper, and ListaCategoriasSegura builds
 * the category IN list.
 */
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{

    public partial class ServiciosMovimientosInventarioFisicoAuditoria :
        ServiciosBarraBotones<MovimientosInventarioFisicoAuditoria, long>,
        IServiciosMovimientosInventarioFisicoAuditoria
    {
        /// <summary>
        /// Returns a message instead of throwing for both the "nothing found" case and a mismatched
        /// capture. A mismatched capture returns early, after the deletions of the generation
        /// branch have already been issued. idUsuario goes on the generated detail lines, while the
        /// session user read below is not used further here.
        /// </summary>
        public string AplicacionGlobaldeCapturasdeInventarioFisico(System.DateTime fechaInicial, System.DateTime fechaFinal, int idempresa, int idSucursal, int idCuentaInventario, bool sololoCapturado,int idUsuario,bool esGeneracionDiferencias, string _categoriasAfiltrar)
        {

            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos ServiciosBaseDatos =
             (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosSucursal ServiciosSucursal = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");
            // This transaction is passed to every ObtenerDiversos and ObtenerDataTable call, so
            // the reads see rows written earlier in the same unit of work.
            System.Data.SqlClient.SqlTransaction transaction = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            IServiciosArticuloServicio ServiciosArticuloServicio = (IServiciosArticuloServicio)ctx.GetObject("ServiciosArticuloServicio");
            // Default reply, returned unchanged whenever the relevant query finds no rows; the
            // wording depends on which branch runs.
            string resultado = "No hay registros " + (esGeneracionDiferencias == true ? "para generar Diferencias" : "de diferencias por Aplicar Ajustes") + " con los parametros indicados";
            // These session values must exist and be integers; a missing key or a non-numeric
            // value makes the call throw before any work is done.
            int idUsuarioSesion = int.Parse(System.Web.HttpContext.Current.Session["idUsuario"].ToString());
            int idEmpresaSesion = int.Parse(System.Web.HttpContext.Current.Session["idEmpresa"].ToString());
            int idSucursalSesion = int.Parse(System.Web.HttpContext.Current.Session["idSucursal"].ToString());
            bool calcularExistenciasEnTiempoReal = false;

            // Company or branch setting that chooses how differences are computed. If it is absent
            // the method keeps the stored capture figures; when present its text must parse as a
            // boolean.
            object calcular = ServiciosBaseDatos.ObtenerDiversos(idEmpresaSesion, idSucursalSesion, "DiversosInventariosCalcularExistenciasAlGenerarDiferenciasEnInventarioFisico", transaction);

            if (calcular != null)
                calcularExistenciasEnTiempoReal = System.Convert.ToBoolean(calcular.ToString());

            string strconsulta = string.Empty;
            System.Data.DataTable dt = new System.Data.DataTable();

            string fechaInicialConsulta = fechaInicial.ToShortDateString();
            string horainicial = System.DateTime.Now.ToShortTimeString();

            // Keeps the date part of fechaInicial and replaces its time with the current time.
            // Both conversions use the current culture's short date and time format. This combined
            // value is stamped as Fecha/Hora on every movement and line created or applied below.
            fechaInicial = System.Convert.ToDateTime(fechaInicialConsulta + " " + horainicial);

            int concepto_entradas = 0;
            int concepto_salidas = 0;
            int numeroalta = 0;

            // Generation branch: builds new movements. The else branch applies movements that
            // already exist.
            if (esGeneracionDiferencias == true)
            {
                string tmpstrcategorias = string.Empty;

                // The category filter is added only here. The apply branch below ignores
                // _categoriasAfiltrar.
                if (!string.IsNullOrEmpty(_categoriasAfiltrar))
                {
                    tmpstrcategorias = " and CAT.Clave in (" + ListaCategoriasSegura(_categoriasAfiltrar) + ")";
                }

                // Finds earlier automatic global movements (EsAutomaticoGlobal = 1, not yet
                // applied) in the range that contain class-1 articles of the filtered categories.
                // Dates are compared as yyyyMMdd strings, so the range is inclusive by whole day
                // and ignores time.
                strconsulta = "select Distinct MIF.id,MIF.idConceptoEntrada,MIF.idConceptoSalida, MIF.folio " +
     " from tblMovimientosInventarioFisicoAuditoria MIF inner join tblMovimientosInventarioFisicoDetalle MIFD on MIFD.idMovimientoFisico = MIF.id " +
     " inner join tblARticulos AR on AR.id = MIFD.idArticuloServicio inner join tblCategoriasArticulos CAT on CAT.id = AR.idCategoria where ( AR.idclase = 1 and " +
     " mif.aplicado = 0 AND mif.esParaAplicacionGlobal = 0 AND mif.EsAutomaticoGlobal = 1 ) AND convert(varchar,MIF.Fecha,112) >= '" + fechaInicial.ToString("yyyyMMdd") +
                "' AND convert(varchar,MIF.Fecha,112) <= '" + fechaFinal.ToString("yyyyMMdd") +
                "' AND MIF.idEmpresa = " + idempresa + " AND MIF.idSucursal =  " + idSucursal +
                "  AND MIF.idCuentaInventario =  " + idCuentaInventario + tmpstrcategorias + " order by MIF.id,MIF.idConceptoEntrada,MIF.idConceptoSalida, MIF.folio ";

                dt = ServiciosBaseDatos.ObtenerDataTable(transaction, strconsulta);

                // Each such movement is removed through _DAO before regenerating, so repeated runs
                // over the same range replace the previous automatic result rather than adding to
                // it.
                if (dt.Rows.Count > 0)
                {
                    //SE AGREGO UN PROCESO PARA ELIMINAR CAPTURAS DE INVENTARIO FISIO AUTOMATICOS PARA QUE NO SE ACREDITEN EN LA EXISTENCIA
                    foreach (System.Data.DataRow rowTmpMIF in dt.Rows)
                    {
                        long id = long.Parse(rowTmpMIF[0].ToString());
                        MovimientosInventarioFisicoAuditoria MISTMP = _DAO.FindById(id);
                        _DAO.MakeTransient(MISTMP);
                    }
                }

                List<MovimientosInventarioFisicoDetalleAuditoria> MIFDCONTEOC = new List<MovimientosInventarioFisicoDetalleAuditoria>();

                // Aggregates the unapplied, uncancelled captures marked for global application,
                // one row per article and concept pair. Column order used below: 3 article id, 4
                // key, 5 name, 6 average system stock, 7 summed count, 8 difference, 9 unit, 10
                // average cost, 11/12 entry/exit concept, 13 maximum system stock, 14 average
                // pending. Example: two captures with stock 10, counts 4 and 3 and no pending give
                // 10 − 7 = 3.
                strconsulta = "select MIF.idEmpresa,MIF.idSucursal,MIF.idCuentaInventario, AR.id, AR.clave,AR.nombre,AVG(MIFD.existenciaSistema) as ExistenciaSistema ,SUM(MIFD.conteoFisico) as ConteoFisico,(AVG(MIFD.existenciaSistema)-SUM(MIFD.conteoFisico- ISNULL(MIFD.pendienteporSurtir,0))) as Diferencia, UM.abreviacion,AVG(MIFD.Costo),MIF.idConceptoEntrada,MIF.idConceptoSalida,MAX(MIFD.existenciaSistema) as maxExistencia, AVG(MIFD.pendienteporSurtir) " +
                    " from tblArticulos AR left join tblMovimientosInventarioFisicoDetalle MIFD on MIFD.idArticuloServicio = AR.id left join tblMovimientosInventarioFisicoAuditoria MIF on MIF.id = MIFD.idMovimientoFisico " +
                    " left join tblUnidadesMedida UM on UM.id = AR.idUnidadMedidaUno  inner join tblCategoriasArticulos CAT on CAT.id = AR.idCategoria  " +
                    "   where (mif.fechaCancelado is null and  MIF.id is not null AND mif.aplicado = 0 AND esParaAplicacionGlobal = 1 ) AND convert(varchar,MIF.Fecha,112) >= '" +
                    fechaInicial.ToString("yyyyMMdd") +
                    "' AND convert(varchar,MIF.Fecha,112) <= '" + fechaFinal.ToString("yyyyMMdd") +
                    "' AND MIF.idEmpresa = " + idempresa + " AND MIF.idSucursal =  " + idSucursal +
                    "  AND MIF.idCuentaInventario =  " + idCuentaInventario + tmpstrcategorias + "  group by  " +
                    " MIF.idEmpresa,MIF.idSucursal,MIF.idCuentaInventario, AR.id, AR.clave,AR.nombre , UM.abreviacion,MIF.idConceptoEntrada,MIF.idConceptoSalida ";

                dt = ServiciosBaseDatos.ObtenerDataTable(transaction, strconsulta);

                numeroalta = 0;

                if (dt.Rows.Count > 0)
                {
                    // Header for the "captured" movement. It is created once and shared by every
                    // detail line; its folio is requested before any line is built.
                    MovimientosInventarioFisicoAuditoria mif = new MovimientosInventarioFisicoAuditoria
                           {
                               Empresa = new EmpresaDTO { Id = idempresa },
                               Sucursal = new SucursalDTO { Id = idSucursal },
                               CuentaInventario = new CuentaInventarioDTO { Id = idCuentaInventario },
                               Fecha = fechaInicial,
                               Hora = fechaInicial,
                               Folio =
                                   ObtenerFolioSiguienteMovimientosInventarioFisicoAuditoria(idempresa, idSucursal,
                                                                                             fechaInicial, null),
                               Anio = fechaInicial.Year,
                               Mes = fechaInicial.Month,
                               EsAutomaticoGlobal = true,
                               EsParaAplicacionGlobal = false,
                               Observaciones =
                                   "Movimiento automático generado en la Aplicación Global de Inventario Físico del " +
                                   fechaInicial.ToShortDateString().ToUpper()
                           };

                    foreach (System.Data.DataRow rowsmif in dt.Rows)
                    {
                        // In stored-figure mode every capture of an article must have recorded the
                        // same system stock. If the average and the maximum differ (for example 10
                        // and 12 give average 11, maximum 12), the whole call stops with an error
                        // naming the article.
                        if (calcularExistenciasEnTiempoReal == false)
                        {
                            if ((decimal.Parse(rowsmif[6].ToString())) != (decimal.Parse(rowsmif[13].ToString())))
                            {
                                string strError = "Hay una captura con existencia Erronea en artículo " + rowsmif[4].ToString() +
                                       "   " + rowsmif[5].ToString() + " Favor de Verificar en los Folios de Captura ";

                                return strError;

                            }
                        }

                        int idarticuloServicio = int.Parse(rowsmif[3].ToString());

                        // Loads the lots with non-zero balance from unapplied captures of this
                        // article, company, branch and account. The date range is not applied
                        // here. The lot columns are read by position below, so this relies on the
                        // column order of tblLotesdeInventarioFisico.
                        string stlote =
                            @"  Select lif.*  from tblLotesdeInventarioFisico lif   inner join tblMovimientosInventarioFisicoDetalle mifd on mifd.id = lif.idMovimientoInventarioFisicoDetalle  inner join tblMovimientosInventarioFisicoAuditoria mif on mif.id = mifd.idMovimientoFisico   where  mif.Aplicado = 0 and  lif.saldo <> 0 and lif.idEmpresa = {0} and lif.idSucursal = {1} and lif.idCuentaInventario = {2} and  lif.idArticulo = {3} ";

                        stlote = string.Format(stlote, idempresa, idSucursal, idCuentaInventario, idarticuloServicio);

                        System.Data.DataTable dtLotesInventarioFisico = ServiciosBaseDatos.ObtenerDataTable(transaction, stlote);

                        ListaLotesdeInventarioFisico lotesIF = new ListaLotesdeInventarioFisico();

                        // The concepts are taken from each row, so after the loop they hold the
                        // last row's values. The headers and the zeroing movement use those last
                        // values.
                        concepto_entradas = int.Parse(rowsmif[11].ToString());
                        concepto_salidas = int.Parse(rowsmif[12].ToString());

                        MovimientosInventarioFisicoDetalleAuditoria midifd = new MovimientosInventarioFisicoDetalleAuditoria();

                        if (dtLotesInventarioFisico.Rows.Count > 0)
                        {

                            foreach (System.Data.DataRow rowloteif in dtLotesInventarioFisico.Rows)
                            {
                                LotesdeInventarioFisico loteif = new LotesdeInventarioFisico();

                                loteif.Articulo = new ArticuloDTO { Id = idarticuloServicio };
                                loteif.CantidadEnEntradas = decimal.Parse(rowloteif[16].ToString());
                                loteif.CantidadEnSalidas = decimal.Parse(rowloteif[17].ToString());
                                loteif.CantidadOriginal = decimal.Parse(rowloteif[15].ToString());
                                loteif.CantidadUltimoMovimiento = decimal.Parse(rowloteif[19].ToString());
                                loteif.CodigoCaducidad = rowloteif[12].ToString();
                                loteif.ConceptoES = new ConceptoEntradaSalida()
                                                    {
                                                        Id = int.Parse(rowloteif[13].ToString())
                                                    };
                                loteif.ConceptoESUltimoMovimiento = new ConceptoEntradaSalida()
                                                                    {
                                                                        Id = int.Parse(rowloteif[14].ToString())
                                                                    };
                                loteif.CuentaInventario = new CuentaInventarioDTO { Id = idCuentaInventario };
                                loteif.Descripcion = rowloteif[20].ToString();
                                loteif.DescripcionAdicional = rowloteif[21].ToString();
                                loteif.Empresa = new EmpresaDTO { Id = idempresa };
                                loteif.EsProduccionInterna = false;
                                loteif.Estatus = new TiposdeEstatusdeLotes { Id = int.Parse(rowloteif[22].ToString()) };
                                loteif.FechaCaducidad = System.Convert.ToDateTime(rowloteif[11].ToString());
                                loteif.FechaRegistro = System.DateTime.Now;
                                loteif.FechaUltimoMovimiento = System.DateTime.Now;
                                loteif.Identificador = rowloteif[8].ToString();
                                loteif.NombreEstatus = "Activo";
                                loteif.Numero = int.Parse(rowloteif[7].ToString());
                                loteif.Saldo = decimal.Parse(rowloteif[18].ToString());
                                loteif.Sucursal = new SucursalDTO { Id = idSucursal };

                                lotesIF.Add(loteif);

                            }

                            // The lot list is attached only when at least one lot was read;
                            // otherwise ListaLotesdeInventario is left as the new detail line has
                            // it.
                            if (lotesIF.Count > 0)
                            {
                                midifd.ListaLotesdeInventario = lotesIF;

                            }
                        }

                        midifd.CuentaInventario = new CuentaInventarioDTO
                                                  {
                                                      Id = int.Parse(rowsmif[2].ToString())
                                                  };

                        midifd.ArticuloServicio = new ArticuloDTO { Id = idarticuloServicio };

                        // Real-time mode ends with ExistenciaSistema holding the live stock from
                        // ServiciosArticuloServicio, not the averaged stored value. The difference
                        // is computed from that live figure. Example: live 15, count 12, pending 2
                        // gives 15 − (12 − 2) = 5.
                        if (calcularExistenciasEnTiempoReal == true)
                        {
                            midifd.ExistenciaSistema = decimal.Parse(rowsmif[6].ToString());
                            decimal variable = ServiciosArticuloServicio.ObtenerExistenciaArticulo(mif.Empresa.Id,
                                                                                       mif.Sucursal.Id,
                                                                                       mif.CuentaInventario.Id,
                                                                                       midifd.ArticuloServicio.Id,
                                                                                     false, "");
    
                            midifd.ExistenciaSistema = variable;

                            midifd.Costo = decimal.Parse(rowsmif[10].ToString());
                            midifd.ConteoFisico = decimal.Parse(rowsmif[7].ToString());
                            midifd.PendienteporSurtir = decimal.Parse(rowsmif[14].ToString());

                            if (midifd.PendienteporSurtir != (decimal)0.0)
                            {
                                midifd.Diferencia = variable - (midifd.ConteoFisico - midifd.PendienteporSurtir);
                            }
                            else
                            {
                                midifd.Diferencia = variable - midifd.ConteoFisico;
                            }
                        }
                        else
                        {
                            midifd.ExistenciaSistema = decimal.Parse(rowsmif[6].ToString());
                            midifd.Costo = decimal.Parse(rowsmif[10].ToString());
                            midifd.ConteoFisico = decimal.Parse(rowsmif[7].ToString());
                            midifd.PendienteporSurtir = decimal.Parse(rowsmif[14].ToString());
                            midifd.Diferencia = decimal.Parse(rowsmif[8].ToString());

                        }

                        midifd.Fecha = fechaInicial;
                        midifd.Hora = fechaInicial;
                        // Orden is a zero-based position in the order the query returned the rows.
                        midifd.Orden = numeroalta;

                        midifd.Usuario = new UsuarioDTO { Id = idUsuario };
                        midifd.NombreUnidad = rowsmif[9].ToString();

                        // A positive difference gets the entry concept, and zero or negative gets
                        // the exit concept. For example, a difference of 3 uses column 11 and −2
                        // uses column 12.
                        if (midifd.Diferencia > 0)
                            midifd.ConceptoEntradaSalida = new ConceptoEntradaSalida { Id = concepto_entradas };
                        else
                            midifd.ConceptoEntradaSalida = new ConceptoEntradaSalida { Id = concepto_salidas };

                        midifd.MovimientosInventarioFisico = mif;

                        MIFDCONTEOC.Add(midifd);

                        numeroalta = numeroalta + 1;
                    }

                    mif.MovimientosInventarioFisicoDetalle = MIFDCONTEOC;
                    mif.ConceptoESEntradas = new ConceptoEntradaSalida { Id = concepto_entradas };
                    mif.ConceptoESSalidas = new ConceptoEntradaSalida { Id = concepto_salidas };
                    mif.ContadordeLlamadas = 1;
                    // The header, its detail lines and their lots are saved together through
                    // SaveSL. The folio is then read back into the message, padded to six digits
                    // (42 becomes 000042).
                    SaveSL(mif, null, null);

                    // "_saltoLinea" is a literal marker in the text that separates the sections of
                    // the returned message.
                    resultado = "Se generaron diferencias del Inventario Físico Global del " +
                       fechaInicial.ToShortDateString() +
                       "_saltoLineaLo CAPTURADO con el Folio: " + mif.Folio.ToString().PadLeft(6, '0') + " ";

                    // The "not captured" movement is only built when the caller did not ask for
                    // captured articles alone.
                    if (sololoCapturado == false)
                    {
                        MIFDCONTEOC = new List<MovimientosInventarioFisicoDetalleAuditoria>();

                        // Selects class-1 articles with costing history in this account that
                        // appear in no pending global capture of the range. Column 4 is the stock,
                        // the sum of charges minus credits up to fechaInicial's day. Column 5 is
                        // the most recent positive final cost up to that day.
                        strconsulta = " select  AR.id, AR.clave,AR.nombre,UM.abreviacion,(select SUM(AC.cantidadCargo-ac.cantidadAbono) from tblArticuloCosteo AC where AC.idArticuloServicio = AR.id AND AC.idEmpresa = " +
                            idempresa + " AND AC.idSucursal =  " + idSucursal + "  AND AC.idCuentaInventario =   " + idCuentaInventario +
                            "  and convert(varchar,ac.fecha,112) <= '" + fechaInicial.ToString("yyyyMMdd") +
                             "'   ) AS Existencia,(select top 1 costoFinal from tblArticuloCosteo AC where  AC.costoFinal > 0 and AC.idArticuloServicio = AR.id AND  AC.idEmpresa = " +
                            idempresa + " AND AC.idSucursal =  " + idSucursal + "  AND AC.idCuentaInventario =   " + idCuentaInventario +
                            "  and convert(varchar,ac.fecha,112) <= '" + fechaInicial.ToString("yyyyMMdd") + "' order by AC.id  desc ) AS CostoParaEntradas " +
                     " from tblArticulos AR left join tblUnidadesMedida UM on UM.id = AR.idUnidadMedidaUno  inner join tblCategoriasArticulos CAT on CAT.id = AR.idCategoria  " +
                     "where  AR.idClase = 1  AND  AR.id NOT IN (select idArticuloServicio from tblMovimientosInventarioFisicoDetalle MIFD inner join tblMovimientosInventarioFisicoAuditoria MIF on MIF.id = MIFD.idMovimientoFisico where  MIF.id is not null AND MIF.aplicado = 0 AND esParaAplicacionGlobal = 1   AND convert(varchar,MIF.Fecha,112) >= '" +
                             fechaInicial.ToString("yyyyMMdd") + "'  AND convert(varchar,MIF.Fecha,112) <= '" +
                             fechaFinal.ToString("yyyyMMdd") + "'  AND MIF.idEmpresa = " + idempresa +
                              " AND MIF.idSucursal =  " + idSucursal + "  AND MIF.idCuentaInventario =   " + idCuentaInventario + tmpstrcategorias + " ) AND  AR.id IN (select idArticuloServicio from tblArticuloCosteo AC where AC.idArticuloServicio = AR.id AND  AC.idEmpresa = " +
                              idempresa + " AND AC.idSucursal =  " + idSucursal + "  AND AC.idCuentaInventario =   " + idCuentaInventario + tmpstrcategorias + " )  ";


                        dt = ServiciosBaseDatos.ObtenerDataTable(transaction, strconsulta);

                        numeroalta = 0;

                        if (dt.Rows.Count > 0)
                        {
                            // Second header with its own new folio, built the same way as the
                            // first but with observations marking it as the zeroing of
                            // non-captured products.
                            mif = new MovimientosInventarioFisicoAuditoria
                                   {
                                       Empresa = new EmpresaDTO { Id = idempresa },
                                       Sucursal = new SucursalDTO { Id = idSucursal },
                                       CuentaInventario = new CuentaInventarioDTO { Id = idCuentaInventario },
                                       Fecha = fechaInicial,
                                       Hora = fechaInicial,
                                       Folio =
                                           ObtenerFolioSiguienteMovimientosInventarioFisicoAuditoria(idempresa,
                                                                                                     idSucursal,
                                                                                                     fechaInicial,
                                                                                                     null),
                                       Anio = fechaInicial.Year,
                                       Mes = fechaInicial.Month,
                                       EsAutomaticoGlobal = true,
                                       EsParaAplicacionGlobal = false,
                                       Observaciones =
                                           "Movimiento automático para poner en ceros a los productos  NO CAPTURADOS, generado en la Aplicación Global de Inventario Físico del " +
                                           fechaInicial.ToShortDateString().ToUpper()
                                   };

                            foreach (System.Data.DataRow rowsdts in dt.Rows)
                            {
                                MovimientosInventarioFisicoDetalleAuditoria midifd = new MovimientosInventarioFisicoDetalleAuditoria();

                                midifd.CuentaInventario = new CuentaInventarioDTO
                                                          {
                                                              Id = idCuentaInventario
                                                          };

                                midifd.ArticuloServicio = new ArticuloDTO
                                                          {
                                                              Id = long.Parse(rowsdts[0].ToString())
                                                          };

                                // A database NULL turns into an empty string, so the corresponding
                                // property is simply left unset instead of failing to parse.
                                if (rowsdts[4] != null)
                                    if (string.IsNullOrEmpty(rowsdts[4].ToString()) == false)
                                    {
                                        midifd.ExistenciaSistema = decimal.Parse(rowsdts[4].ToString());
                                    }

                                if (rowsdts[5] != null)
                                    if (string.IsNullOrEmpty(rowsdts[5].ToString()) == false)
                                    {
                                        midifd.Costo = decimal.Parse(rowsdts[5].ToString());
                                    }

                                // Non-captured articles count as zero, so the difference equals
                                // the whole system stock. Example: stock −3 gives −3 and the exit
                                // concept, while stock 7 gives 7 and the entry concept.
                                midifd.ConteoFisico = 0;

                                if (midifd.ExistenciaSistema < 0)
                                {

                                    midifd.Diferencia = midifd.ExistenciaSistema;
                                }
                                else
                                {
                                    midifd.Diferencia = midifd.ExistenciaSistema;

                                }

                                midifd.Fecha = fechaInicial;
                                midifd.Hora = fechaInicial;
                                midifd.Orden = numeroalta;

                                midifd.Usuario = new UsuarioDTO { Id = idUsuario };
                                midifd.NombreUnidad = rowsdts[3].ToString();

                                if (midifd.Diferencia > 0)
                                    midifd.ConceptoEntradaSalida = new ConceptoEntradaSalida { Id = concepto_entradas };
                                else
                                    midifd.ConceptoEntradaSalida = new ConceptoEntradaSalida { Id = concepto_salidas };

                                midifd.MovimientosInventarioFisico = mif;

                                // Articles whose stock is zero get no line, but numeroalta still
                                // advances, so Orden values in this movement can skip numbers.
                                if (midifd.ExistenciaSistema != 0)
                                {
                                    MIFDCONTEOC.Add(midifd);
                                }

                                numeroalta = numeroalta + 1;
                            }

                            mif.MovimientosInventarioFisicoDetalle = MIFDCONTEOC;
                            mif.ConceptoESEntradas = new ConceptoEntradaSalida { Id = concepto_entradas };
                            mif.ConceptoESSalidas = new ConceptoEntradaSalida { Id = concepto_salidas };
                            mif.ContadordeLlamadas = 1;
                            // Saved even when every row was skipped for zero stock, leaving a
                            // header with an empty detail list.
                            SaveSL(mif, null, null);
                            resultado += "_saltoLineaLo NO CAPTURADO con el Folio: " +
                                           mif.Folio.ToString().PadLeft(6, '0');

                        }
                    }
                }

                return resultado;
            }
            else
            {
                // Apply branch, step one: the unapplied automatic global movements in the range,
                // each with its own entry and exit concepts.
                strconsulta = "select MIF.id,MIF.idConceptoEntrada,MIF.idConceptoSalida " +
                              " from tblMovimientosInventarioFisicoAuditoria MIF where ( mif.aplicado = 0 AND mif.esParaAplicacionGlobal = 0 AND mif.EsAutomaticoGlobal = 1 ) AND convert(varchar,MIF.Fecha,112) >= '" +
                                 fechaInicial.ToString("yyyyMMdd") +
                                 "' AND convert(varchar,MIF.Fecha,112) <= '" + fechaFinal.ToString("yyyyMMdd") +
                                 "' AND MIF.idEmpresa = " + idempresa + " AND MIF.idSucursal =  " + idSucursal +
                                 "  AND MIF.idCuentaInventario =  " + idCuentaInventario + " order by " +
                                 " MIF.idEmpresa,MIF.idSucursal,MIF.idCuentaInventario ";

                dt = ServiciosBaseDatos.ObtenerDataTable(transaction, strconsulta);

                if (dt.Rows.Count > 0)
                {
                    foreach (System.Data.DataRow rowmfidt in dt.Rows)
                    {
                        long id = long.Parse(rowmfidt[0].ToString());

                        concepto_entradas = int.Parse(rowmfidt[1].ToString());
                        concepto_salidas = int.Parse(rowmfidt[2].ToString());

                        // Each automatic movement is applied with its own concepts and a trailing
                        // true flag.
                        AplicarAjustesMovimientosInventarioFisicoAuditoria(id, idUsuario, concepto_entradas,
                                                                           concepto_salidas, true);


                    }
                }

                // Step two: the source captures (marked for global application, not automatic)
                // that fed the differences.
                strconsulta = "select MIF.id from tblMovimientosInventarioFisicoAuditoria MIF where ( mif.aplicado = 0 AND mif.esParaAplicacionGlobal = 1 AND mif.EsAutomaticoGlobal = 0 ) AND convert(varchar,MIF.Fecha,112) >= '" +
                               fechaInicial.ToString("yyyyMMdd") +
                               "' AND convert(varchar,MIF.Fecha,112) <= '" + fechaFinal.ToString("yyyyMMdd") +
                               "' AND MIF.idEmpresa = " + idempresa + " AND MIF.idSucursal =  " + idSucursal +
                               "  AND MIF.idCuentaInventario =  " + idCuentaInventario + " order by " +
                               " MIF.idEmpresa,MIF.idSucursal,MIF.idCuentaInventario ";

                dt = ServiciosBaseDatos.ObtenerDataTable(transaction, strconsulta);

                if (dt.Rows.Count > 0)
                {
                    foreach (System.Data.DataRow rowmfidt in dt.Rows)
                    {
                        long id = long.Parse(rowmfidt[0].ToString());

                        // Each capture is loaded through _DAO, stamped as applied with the
                        // combined date and time, and its previous observations are kept after the
                        // new prefix.
                        MovimientosInventarioFisicoAuditoria mif = _DAO.FindById(id);

                        mif.FechaAplicado = fechaInicial;
                        mif.Aplicado = true;
                        mif.HoraAplicado = fechaInicial;
                        mif.Observaciones = "Esta Captura fue incluida en la  APLICACION GLOBAL DE INVENTARIO FISICO DEL " + fechaInicial.ToShortDateString().ToUpper() + " Anotaciones Previas: " + mif.Observaciones;
                        SaveSL(mif, null, null);

                    }

                    // Only step two decides the reply. If no source captures are found, the
                    // default "no records" text is returned even when step one applied
                    // adjustments.
                    resultado = "Se aplicó correctamente los ajustes de las diferencias - Inventario Global del " +
                                fechaInicial.ToShortDateString();

                    return resultado;
                }
                else
                {
                    return resultado;
                }
            }
        }

        /// <summary>
        /// Builds the SQL IN list from a comma-separated string. Each key is trimmed and stripped
        /// of surrounding single quotes, any inner quote is doubled, and the result is wrapped in
        /// quotes. For example, "A, 'B',C'D" becomes 'A','B','C''D'. An empty entry such as a
        /// trailing comma becomes ''.
        /// </summary>
        private static string ListaCategoriasSegura(string categorias)
        {
            List<string> claves = new List<string>();
            foreach (string clave in categorias.Split(','))
                claves.Add("'" + clave.Trim().Trim('\'').Replace("'", "''") + "'");
            return string.Join(",", claves);
        }
    }
}
