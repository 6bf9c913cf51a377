// The members of ServiciosMovimientosInventarioFisico that IServiciosMovimientosInventarioFisico declares and no piece of
// the class holds: saving a capture, building it from the screen's rows, and the folio and look-up helpers. Written
// from the sibling ServiciosMovimientosInventarioFisicoAuditoria, which does the same over the audit captures.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using NHibernate;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Data;
using VelleLio.Base.Excepciones;
using VelleLio.Base.Utils;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientosInventarioFisico
    {
        // The lines of a saved capture as they were before the screen's changes (article|account|system stock|count|difference|conversion).
        protected IList<string> _movimientoSinModificar = new List<string>();

        public MovimientosInventarioFisico SaveSL(MovimientosInventarioFisico entidad, IStatelessSession SlSession = null, MovimientosInventarioFisico idMovtoCancelar = null)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosLotesdeInventario servLoteInv = (IServiciosLotesdeInventario)ctx.GetObject("ServiciosLotesdeInventario");
            IServiciosLotesMovimientosDetalle servLotesMtoDetalle = (IServiciosLotesMovimientosDetalle)ctx.GetObject("ServiciosLotesMovimientosDetalle");
            IServiciosBaseDatos servBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction sqlTran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            IServiciosConceptoEntradaSalida servConcepto = (IServiciosConceptoEntradaSalida)ctx.GetObject("ServiciosConceptoEntradaSalida");
            long idYaGrabado = 0;
            // An existing movement is updated without folio or duplicate checks, and its lots are
            // written again.
            if (entidad.Id != 0)
            {
                _DAO.Update(entidad);
                VerificaManejodeLotes(entidad, servBD, sqlTran);
                
            }
            else
            {
                long idAnteriorGrabado = 0;
                // This whole branch runs only on the first call for the entity. On any other
                // ContadordeLlamadas value, a new entity is returned without being saved.
                if (entidad.ContadordeLlamadas == 1)
                {
                    entidad.Aplicado = false;
                    entidad.FechaAplicado = null;
                    entidad.HoraAplicado = null;

                    bool esIgual = false;
                    // Duplicate check for a new capture: it looks for a saved movement with the
                    // same company, branch, inventory account, day and folio, with its detail
                    // ordered by orden so it lines up with the submitted detail.
                    string query = "  select mif.folio, mif.fecha, mif.hora, midf.idarticuloServicio, midf.orden, midf.conteoFisico, mif.id, mif.idCuentaInventario,mif.idSucursal, mif.idEmpresa from tblMovimientosInventarioFisico mif  inner join tblMovimientosInventarioFisicoDetalle midf on midf.idMovimientoFisico =  mif.id where  mif.idEmpresa = @p0 and mif.IdSucursal = @p1 and mif.idCuentaInventario = @p2  and convert(varchar,mif.Fecha,112) between @p3 and @p3  and mif.Folio = @p4 order by midf.orden ";
                    DataTable DTDuplicados = new DataTable("tabla");
                    using (SqlCommand cmd = ComandoParametros(sqlTran, query, entidad.Empresa.Id, entidad.Sucursal.Id, entidad.CuentaInventario.Id, entidad.Fecha.ToString("yyyyMMdd"), entidad.Folio))
                        DTDuplicados.Load(cmd.ExecuteReader());
                    if (DTDuplicados.Rows.Count > 0)
                    {
                        DataRow row = DTDuplicados.Rows[0];
                        // Column 0 is the folio, not the row id, so the error message below
                        // reports the folio number.
                        idYaGrabado = long.Parse(row[0].ToString());

                        int empresaTemporal = int.Parse(row[7].ToString());
                        int sucursalTemporal = int.Parse(row[8].ToString());
                        int cuentaTemporal = int.Parse(row[9].ToString());
                        // The row id is kept so the caller gets back the id of the capture that is
                        // already saved when this call throws.
                        idAnteriorGrabado = long.Parse(row[6].ToString());
                        string fechaLocal = row[2].ToString();

                        if (empresaTemporal == entidad.Empresa.Id)
                        {
                            if (sucursalTemporal == entidad.Sucursal.Id)
                            {
                                if (cuentaTemporal == entidad.CuentaInventario.Id)
                                {
                                    // Only treated as the same capture when all of these hold: the
                                    // same number of detail lines, saved within the last 25
                                    // minutes, and the same articles and counts in the same order.
                                    // Any mismatch lets the save go ahead.
                                    if (entidad.MovimientosInventarioFisicoDetalle.Count == DTDuplicados.Rows.Count)
                                    {
                                        // Column 2 is the saved hora, so the age is measured from
                                        // that time. Example: saved at 10:00 and checked at 10:20
                                        // gives 20 minutes, which is inside the window.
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
                        // Folio numbering runs only for movements that are not cancelled. A
                        // cancelled one keeps the folio it came with and is saved below.
                        if (entidad.FechaCancelado == null)
                        {
                            try
                            {
                                int numeroRegresa = 0;
                                string consultaManual = "select top 1 valor  FROM tblConfiguracionGlobal   where idEmpresa = @p0 and idSucursal = @p1 and campo like ('DiversosInventariosFolioManualCapturasInventarioFisico')";
                                string queryUltimoFolioRepetido = "select isnull(max(folio),0)  from tblMovimientosInventarioFisico mif where idEmpresa = @p0 and idSucursal = @p1 and anio = @p2   and Folio = @p3  ";
                                string queryUltimoFolioBienLocal = "select isnull(max(folio),0)+1 from tblMovimientosInventarioFisico mif where idEmpresa = @p0 and idSucursal = @p1 and anio = @p2  ";
                                //  Se ha decidido asignar el numero local del ultimo movimiento pues cambio la configuracion de no permitir folios manuales
                                object flag = ComandoParametros(sqlTran, consultaManual, entidad.Empresa.Id, entidad.Sucursal.Id).ExecuteScalar();
                                bool modificaAutomatico = false;
                                if (flag != null)
                                {
                                    if (flag.ToString() != "")
                                    {
                                        modificaAutomatico = Convert.ToBoolean(flag.ToString());
                                    }
                                }



                                // Automatic mode replaces the submitted folio with the highest
                                // folio for the company, branch and year plus one. The check for a
                                // repeated folio is then rebuilt for that new value.
                                if (modificaAutomatico == false)
                                {
                                    object nuevo = ComandoParametros(sqlTran, queryUltimoFolioBienLocal, entidad.Empresa.Id, entidad.Sucursal.Id, entidad.Fecha.Year).ExecuteScalar();
                                    numeroRegresa = int.Parse(nuevo.ToString());
                                    entidad.Folio = numeroRegresa;
                                }

                                // A nonzero result means the folio is already used in that
                                // company, branch and year. The exception carries the next free
                                // folio, and the catch below saves the movement with it.
                                object regreso = ComandoParametros(sqlTran, queryUltimoFolioRepetido, entidad.Empresa.Id, entidad.Sucursal.Id, entidad.Fecha.Year, entidad.Folio).ExecuteScalar();
                                int numeroNuevo = int.Parse(regreso.ToString());
                                if (numeroNuevo != 0)
                                {
                                    Object obj = ComandoParametros(sqlTran, queryUltimoFolioBienLocal, entidad.Empresa.Id, entidad.Sucursal.Id, entidad.Fecha.Year).ExecuteScalar();
                                    numeroRegresa = int.Parse(obj.ToString());

                                    throw new ClaveExistenteException("La Clave ya Existe ", numeroRegresa.ToString());
                                }


                            }
                            catch (ClaveExistenteException ex)
                            {
                                if (!string.IsNullOrEmpty(ex.ClaveNueva.ToString()))
                                {
                                    entidad.Folio = int.Parse(ex.ClaveNueva);
                                    limpiaNumeroconError = true;
                                }
                                _DAO.Save(entidad);
                                VerificaManejodeLotes(entidad, servBD, sqlTran);


                            }
                            catch (Exception exs)
                            {
                                limpiaNumeroconError = true;
                                string asd = exs.Message;
                                throw new VelleLioException("Error al grabar el Movimiento de Inventario fisico, no se pudo realizar la operación", 0, "");

                            }
                        }
                        if (limpiaNumeroconError == false)
                        {
                            _DAO.Save(entidad);
                            VerificaManejodeLotes(entidad, servBD, sqlTran);
                            string queryFinal = string.Empty;
                            // Serial numbers are written only after _DAO.Save, because each insert
                            // uses the detail Id that the save assigns. The inserts are tagged
                            // with series "AIF" and the final folio.
                            foreach (MovimientosInventarioFisicoDetalle ent in entidad.MovimientosInventarioFisicoDetalle)
                            {
                                if (ent.ListaArticulosIdentificados != null)
                                {
                                    foreach (ArticuloIdentificado itemArtIdentificado in ent.ListaArticulosIdentificados)
                                    {
                                        string subQuery = "INSERT INTO tblArticuloIdentificadoDetalleInventarioFisico (idInventarioFisicoDetalle,comprobanteSerie,comprobanteFolio,fechaEntrada,serie) VALUES (@p0,@p1,@p2,@p3,@p4)";
                                        queryFinal = subQuery;
                                        int nu = ComandoParametros(sqlTran, queryFinal, ent.Id, "AIF", entidad.Folio, entidad.Fecha.ToString("yyyyMMdd"), itemArtIdentificado.Serie ?? "").ExecuteNonQuery();
                                    }

                                }
                            }
                        }
                    }
                    else
                    {
                        entidad.Id = idAnteriorGrabado;
                        throw new VelleLioException("La Captura ya esta Grabada con  el Folio:  " + idYaGrabado.ToString(),0,"");
                    }
                }
            }
            return entidad;
        }

        /// <summary>
        /// Compares the submitted detail against the saved rows by position, not by article. Column
        /// 3 is the article and column 5 the physical count. If there are fewer saved rows than
        /// submitted lines, the result is false.
        /// </summary>
        private bool tieneMismosArticulosCantidadesNuevo(DataTable copia, MovimientosInventarioFisico entidad)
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
        /// A command in the transaction with its values as parameters @p0, @p1 ... (in the order given).
        /// </summary>
        private static SqlCommand ComandoParametros(SqlTransaction sqlTran, string sql, params object[] valores)
        {
            SqlCommand cmd = new SqlCommand(sql, sqlTran.Connection, sqlTran) { CommandTimeout = 900000 };
            for (int i = 0; i < valores.Length; i++)
            {
                cmd.Parameters.AddWithValue("@p" + i, valores[i] ?? DBNull.Value);
            }
            return cmd;
        }

        #region "Lotes inventario fisico"

        /// <summary>
        /// Writes the lots of every detail line. A lot is written only when its original quantity
        /// is positive or its last movement quantity is nonzero; other lots are skipped.
        /// </summary>
        private static void VerificaManejodeLotes(MovimientosInventarioFisico entidad, IServiciosBaseDatos sbd, SqlTransaction sqlTran)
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
                                // A lot that already has an Id is deleted and inserted again
                                // instead of updated. The same statement also removes lots whose
                                // detail line no longer exists.
                                if (rengLote.Id != 0)
                                {
                                    query = "   delete tblLotesdeInventarioFisico where id  = @p0 delete lif from tblLotesdeInventarioFisico lif   left join tblMovimientosInventarioFisicoDetalle mifd on mifd.id = lif.idMovimientoInventarioFisicoDetalle   where mifd.id is null ";
                                    ComandoParametros(sqlTran, query, rengLote.Id).ExecuteNonQuery();
                                }

                                string descripcionL = "";
                                // The description is kept to 49 characters. A short description
                                // gets the 32-character suffix appended: 10 characters plus the
                                // suffix gives 42 and is kept whole, while 20 characters plus the
                                // suffix gives 52 and is cut to 49.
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
                                query = "INSERT INTO tblLotesdeInventarioFisico  (idEmpresa,idSucursal,idCuentaInventario,idArticulo,numero,identificador,fechaRegistro,fechaUltimoMovimiento,fechaCaducidad,codigoCaducidad,idConcepto,idConceptoUltimoMovto,cantidadOriginal,cantidadEnSalidas,cantidadEnEntradas,saldo,cantidadUltimoMovimiento,descripcion,descripcionAdicional,idEstatus,esProduccionInterna,nombreEstatus,idMovimientoInventarioFisico,idMovimientoInventarioFisicoDetalle) VALUES (@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,@p11,@p12,@p13,@p14,@p15,@p16,@p17,@p18,@p19,@p20,@p21,@p22,@p23)";
                                ComandoParametros(sqlTran, query,
                                                            entidad.Empresa.Id, entidad.Sucursal.Id,
                                                            entidad.CuentaInventario.Id, rengDetalle.ArticuloServicio.Id,
                                                            0, rengLote.Identificador ?? "", rengLote.FechaRegistro.ToString("yyyyMMdd"),
                                                            rengLote.FechaUltimoMovimiento.ToString("yyyyMMdd"),
                                                            rengLote.FechaCaducidad.HasValue ? rengLote.FechaCaducidad.Value.ToString("yyyyMMdd") : "",
                                                            rengLote.CodigoCaducidad ?? "", rengDetalle.ConceptoEntradaSalida.Id,
                                                            rengDetalle.ConceptoEntradaSalida.Id, rengLote.CantidadOriginal,
                                                            0, 0, rengLote.CantidadOriginal, rengLote.CantidadOriginal, descripcionL,
                                                            rengLote.DescripcionAdicional ?? "", 1, 0, "Activo", entidad.Id, rengDetalle.Id).ExecuteNonQuery();

                            }
                        }
                    }
                }
            }

        }

        #endregion


        public MovimientosInventarioFisico ObtenerMovimientosInventarioFisicoPorPropiedades(int idEmpresa, int idSucursal, int idCuentaInventario, DateTime fecha, int numero)
        {
            MovimientosInventarioFisico objMovIngresos = new MovimientosInventarioFisico();
            string[] strProperty = new string[] { "Empresa.Id", "Sucursal.Id", "CuentaInventario.Id", "Folio", "Anio", "Mes" };
            object[] objValor = { idEmpresa, idSucursal, idCuentaInventario, numero, fecha.Year, fecha.Month };
            objMovIngresos = this._DAO.BuscarMovimientosInventarioFisicoPorEmpresaSucursal(idEmpresa,idSucursal, idCuentaInventario,fecha,numero);
            return objMovIngresos;
        }

        public int ObtenerFolioSiguienteMovimientosInventarioFisico(int idEmpresa, int idSucursal, int idCuentaInventario, DateTime fecha, IStatelessSession SlSession = null)
        {
            return this._DAO.ObtenerFolioSiguienteMovimientosInventarioFisico(idEmpresa, idSucursal, idCuentaInventario, fecha, SlSession);
        }

        public MovimientosInventarioFisico ObtenerMovimientosInventarioFisico(int idEmpresa, int idSucursal, DateTime fecha)
        {
            return this._DAO.ObtenerMovimientosInventarioFisico(idEmpresa, idSucursal, fecha);
        }

        /// <summary>
        /// Builds the entity from the user's submission. With a nonzero Id, the saved movement is
        /// loaded and its current lines are recorded in _movimientoSinModificar before any change
        /// is made.
        /// </summary>
        public MovimientosInventarioFisico ObtenerMovimientosInventarioFisico(int Id, int IdEmpresa, int idSucursal, int idCuentaInventario, int folio, List<MovimientosInventarioFisicoDetalle> detalleMovimientosInventarioFisico, string fecha, string hora, string observaciones, int idConceptoEntradas, string esParaAplicacionGlobal, int idConceptoSalidas)
        {

            MovimientosInventarioFisico entidad = new MovimientosInventarioFisico();
            if (!Id.Equals(0))
            {
                entidad = this.FindById(Id);
                foreach (MovimientosInventarioFisicoDetalle item in entidad.MovimientosInventarioFisicoDetalle)
                {
                    // Snapshot key format is article|account|system
                    // stock|count|difference|conversion.
                    this._movimientoSinModificar.Add(item.ArticuloServicio.Id + "|" + item.CuentaInventario.Id + "|" + item.ExistenciaSistema + "|" + item.ConteoFisico + "|" + item.Diferencia + "|" + item.Conversion);
                }
            }
            else
            {
                entidad.MovimientosInventarioFisicoDetalle = new List<MovimientosInventarioFisicoDetalle>();
            }
            // At this point Anio and Mes come from the entity's Fecha before the date argument is
            // applied. The values that are kept are set again at the end.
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
            if (detalleMovimientosInventarioFisico != null)
            {
                foreach (MovimientosInventarioFisicoDetalle item in detalleMovimientosInventarioFisico)
                {

                    // A submitted line with an Id updates the saved line that has the same Id. If
                    // no saved line matches, it is dropped, but the position counter still
                    // advances.
                    if (item.Id > 0)
                    {
                        //Buscar en los movimientosdetalle originales 
                        foreach (MovimientosInventarioFisicoDetalle originalDetalle in entidad.MovimientosInventarioFisicoDetalle)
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
                        // A new line is inserted at its submitted position, so orden follows the
                        // order in which lines were submitted.
                        entidad.MovimientosInventarioFisicoDetalle.Insert(contador, item);//agregar count detalle.

                    }
                    contador++;
                }
            }


            // Obtener  los que necesitan ser eliminados
            List<MovimientosInventarioFisicoDetalle> listaBorrado = new List<MovimientosInventarioFisicoDetalle>();
            // Saved lines that were not marked Actualizado above were not resubmitted, so they are
            // removed from the movement.
            listaBorrado = entidad.MovimientosInventarioFisicoDetalle.Where(f => !f.Actualizado).ToList();
            //Eliminarlos
            foreach (MovimientosInventarioFisicoDetalle item in listaBorrado)
            {
                entidad.MovimientosInventarioFisicoDetalle.Remove(item);//remover del count
            }

            entidad.Observaciones = observaciones;

            // For a new movement, the submitted hora is replaced by the current time on the given
            // date. For an existing movement, the hora argument is not used.
            if (entidad.Id.Equals(0L))
            {
                DateTime fechaHoraActual = DateTime.Now;
                string horaActual = fechaHoraActual.TimeOfDay.Hours.ToString("0#");
                string minutosActual = fechaHoraActual.TimeOfDay.Minutes.ToString("0#");
                string segundosActual = fechaHoraActual.TimeOfDay.Seconds.ToString("0#");

                hora = horaActual + ":" + minutosActual + ":" + segundosActual;
                entidad.Hora = DateTime.Parse(fecha + " " + hora);
            }
            // A date that parses to DateTime.MinValue is replaced by today. The time part is
            // dropped in either case.
            if (DateTime.Parse(fecha) == DateTime.MinValue)
            {
                entidad.Fecha = VelleLio.Base.Utils.Tools.ConvertirFechaSinHora(DateTime.Now);
            }
            else
            {
                entidad.Fecha = VelleLio.Base.Utils.Tools.ConvertirFechaSinHora(DateTime.Parse(fecha));
            }

            // Year and month are recomputed from the final date, so Anio and Mes always match
            // Fecha.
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


        #region Metodos

        /// <summary>
        /// Returns null, not an empty list, when no array is posted; each element must be an object
        /// array that fits the index layout of LlenadoMovimientosInventarioFisicoDetalle.
        /// </summary>
        public List<MovimientosInventarioFisicoDetalle> GetListDetail(Array listArray, bool TipoMovimientoManual, int idUsuarioSession,
                                                                          string fecha = "", string hora = "", int _idEmpresa = 0, int _idSucursal = 0)
        {
            if (listArray == null)
            {
                return null;
            }
            List<MovimientosInventarioFisicoDetalle> detailValues = new List<MovimientosInventarioFisicoDetalle>();

            for (int i = 0; i < listArray.Length; i++)
            {
                MovimientosInventarioFisicoDetalle objDetail = new MovimientosInventarioFisicoDetalle();
                var row = (Array)listArray.GetValue(i);
                // Index 9 carries the stored detail id; 0 marks a new row, so Id keeps its default
                // and the record is inserted.
                if (Convert.ToInt64(row.GetValue(9)) != 0)
                {
                    objDetail.Id = Convert.ToInt64(row.GetValue(9));
                }
                // objDetail was just created, so this branch never runs.
                if (objDetail == null)
                {
                    objDetail = new MovimientosInventarioFisicoDetalle();
                }

                /*El enviar Idusuario por parametro en la llamada es una forma temporal, ya que se debe de
                 pasar un Id de sesion a la capa de negacio por derecho se enfoque en backEnd    
                 */
                LlenadoMovimientosInventarioFisicoDetalle(objDetail, row, TipoMovimientoManual, idUsuarioSession, fecha, hora, _idEmpresa, _idSucursal);

                detailValues.Add(objDetail);
            }
            return detailValues;
        }

        /// <summary>
        /// Cells are read in the order account, item, concept, system stock, count, difference,
        /// factor and Id. The user is looked up again for every row and the same result is assigned
        /// to each.
        /// </summary>
        public List<MovimientosInventarioFisicoDetalle> GetListDetail(Array listArray, bool tipoMovimientoManual, int idUsuarioSession,
                                                                          int idMoneda = 0, decimal tipoCambio = 0)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosUsuario ServiciosUsuario =
                (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");

            List<MovimientosInventarioFisicoDetalle> detailValues = new List<MovimientosInventarioFisicoDetalle>();

            for (int i = 0; i < listArray.Length; i++)
            {
                MovimientosInventarioFisicoDetalle objDetail = new MovimientosInventarioFisicoDetalle();
                var row = (Array)listArray.GetValue(i);
                objDetail.CuentaInventario = new CuentaInventarioDTO();
                objDetail.ArticuloServicio = new ArticuloDTO();
                objDetail.ConceptoEntradaSalida = new ConceptoEntradaSalida();

                if ((CuentaInventarioDTO)row.GetValue(0) != null)
                {
                    objDetail.CuentaInventario = (CuentaInventarioDTO)row.GetValue(0);
                }
                // The null test casts the cell to ArticuloServicio while the assignment casts it
                // to ArticuloDTO, so a cell that is not both types throws InvalidCastException
                // here, and a null cell leaves the empty ArticuloDTO set above.
                if ((ArticuloServicio)row.GetValue(1) != null)
                {
                    objDetail.ArticuloServicio = (ArticuloDTO)row.GetValue(1);
                }
                objDetail.ConceptoEntradaSalida = (ConceptoEntradaSalida)row.GetValue(2);
                // Convert.ToDecimal returns 0 for a null cell, so an empty cell stores 0 rather
                // than null.
                if (Convert.ToDecimal(row.GetValue(3)) == 0)
                {
                    objDetail.ExistenciaSistema = 0;
                }
                else
                {
                    objDetail.ExistenciaSistema = Convert.ToDecimal(row.GetValue(3));
                }
                if (Convert.ToDecimal(row.GetValue(4)) == 0)
                {
                    objDetail.ConteoFisico = 0;
                }
                else
                {
                    objDetail.ConteoFisico = Convert.ToDecimal(row.GetValue(4));
                }
                if (Convert.ToDecimal(row.GetValue(5)) == 0)
                {
                    objDetail.Diferencia = 0;
                }
                else
                {
                    objDetail.Diferencia = Convert.ToDecimal(row.GetValue(5));
                }
                if (Convert.ToDecimal(row.GetValue(6)) == 0)
                {
                    objDetail.FactorConversion = 0;
                }
                else
                {
                    objDetail.FactorConversion = Convert.ToDecimal(row.GetValue(6));
                }
                objDetail.Id = Convert.ToInt64(row.GetValue(7));

                /*Se estan obteniendo los datos del Usuario*/
                var usuario = ServiciosUsuario.FindDTOById(idUsuarioSession);
                objDetail.Usuario = usuario;
                detailValues.Add(objDetail);
            }

            return detailValues;
        }

        public MovimientosInventarioFisico ObtenerMovimientosInventarioFisicoDTO(string[] propertys, object[] values)
        {
            string projection1 = "Id";
            string projection2 = "Folio";
            string[] projections = { projection1, projection2 };
            // The first row of the projection gives Id and Folio; when nothing is found, both are
            // 0. The Int32 conversion overflows on ids above int.MaxValue.
            Array Lista = _DAO.FindByExpressionsProjections(propertys, values, projections);
            return new MovimientosInventarioFisico
            {
                Id = Lista != null ? Convert.ToInt32(Lista.GetValue(0)) : 0, 
                Folio = Lista != null ? Convert.ToInt32(Lista.GetValue(1)) : 0
            };
        }

        public void LlenadoMovimientosInventarioFisicoDetalle(MovimientosInventarioFisicoDetalle objDetail, Array row, bool TipoMovimientoManual, 
                                                              int idUsuarioSession, string fecha = "", string hora = "", int _idEmpresa = 0, int _idSucursal = 0)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            objDetail.CuentaInventario = (CuentaInventarioDTO)row.GetValue(0);
            IServiciosArticuloServicio ServiciosArticuloServicio =
              (IServiciosArticuloServicio)ctx.GetObject("ServiciosArticuloServicio");
            // Index 1 must hold an ArticuloDTO with an Id, and the item must exist, or this
            // throws. Only the copied fields are kept, so UnidadVentaCompra is always null in the
            // DTO and FactorConversion is always set to 1 below.
            ArticuloServicio articuloServicioId = ServiciosArticuloServicio.FindById((long)((ArticuloDTO)row.GetValue(1)).Id);
            ArticuloDTO articuloDTO = new ArticuloDTO
            {
                Id = articuloServicioId.Id,
                Clave = articuloServicioId.Clave,
                Nombre = articuloServicioId.Nombre,
                UnidadMedidaUno = articuloServicioId.UnidadMedidaUno,
                CuentaSAInventario = articuloServicioId.CuentaSAInventario
            };
            objDetail.ArticuloServicio = articuloDTO;
            IServiciosConceptoEntradaSalida ServiciosConceptoEntradaSalida =
             (IServiciosConceptoEntradaSalida)ctx.GetObject("ServiciosConceptoEntradaSalida");
            objDetail.ConceptoEntradaSalida = ServiciosConceptoEntradaSalida.FindById(Convert.ToInt32(row.GetValue(2)));
            // These direct casts require each cell to already be a boxed decimal; an int or a
            // string throws InvalidCastException.
            objDetail.ExistenciaSistema = (decimal)row.GetValue(3);
            objDetail.Costo = (decimal)row.GetValue(4);
            objDetail.NombreUnidad = row.GetValue(5).ToString();
            objDetail.ConteoFisico = (decimal)row.GetValue(6);
            objDetail.PendienteporSurtir = (decimal)row.GetValue(13);
            objDetail.Diferencia = (decimal)row.GetValue(7);
            objDetail.Conversion = (string)row.GetValue(10);

            if (objDetail.ArticuloServicio.UnidadVentaCompra != null)
            {
                objDetail.FactorConversion = (decimal)objDetail.ArticuloServicio.UnidadVentaCompra;
            }
            else
            {
                objDetail.FactorConversion = 1;
            }



            // Index 11 is a '~'-separated list of lot records with '¬'-separated fields; the cast
            // throws if the cell is not a string.
            if (!string.IsNullOrEmpty((string)row.GetValue(11)))
            {
                LlenadodeListaLotesdeInventario(objDetail, row, _idEmpresa, _idSucursal);
            }

            if (!string.IsNullOrEmpty((string)row.GetValue(12)))
            {
                LlenadodeListaArticulosIndentificados(objDetail, row);
            }

            // When the row has exactly 9 cells, index 9 is out of range, so GetValue(9) throws
            // IndexOutOfRangeException; rows that reach this point have already supplied index 13,
            // so this block never changes the Id. The Id set by the caller from index 9 is the one
            // that stands.
            if (row.Length == 9)
            {
                if (row.GetValue(9) != null)
                {
                    objDetail.Id = long.Parse(row.GetValue(9).ToString());
                }
            }

            IServiciosUsuario ServiciosUsuario =
               (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            var usuario = ServiciosUsuario.FindDTOById(idUsuarioSession);
            objDetail.Usuario = usuario;

            // A non-empty fecha must parse with the current culture; the stored Fecha keeps only
            // the date part.
            if (!string.IsNullOrEmpty(fecha))
            {
                objDetail.Fecha = Tools.ConvertirFechaSinHora(Convert.ToDateTime(fecha));
            }
            else
            {
                objDetail.Fecha = Tools.ConvertirFechaSinHora(DateTime.Now);
            }

            if (!string.IsNullOrEmpty(hora))
            {
                objDetail.Hora = Convert.ToDateTime(hora);
            }
            else
            {
                // Without a posted time, a detail not yet tied to a header builds its Hora from
                // the time of day of Fecha joined to the fecha string. Fecha has already been cut
                // to its date, so the time is 00:00:00 in practice, and an empty fecha parses only
                // as a bare time on the current date.
                if (objDetail.MovimientosInventarioFisico == null)
                {
                    var d1 = (DateTime)objDetail.Fecha;
                    string aux1 = d1.TimeOfDay.Hours.ToString("0#");
                    string aux2 = d1.TimeOfDay.Minutes.ToString("0#");
                    string aux3 = d1.TimeOfDay.Seconds.ToString("0#");
                    hora = aux1 + ":" + aux2 + ":" + aux3;
                    objDetail.Hora = DateTime.Parse(fecha + " " + hora);
                }
                else
                {
                    objDetail.Hora = objDetail.Fecha;
                }
            }
        }

        private static void LlenadodeListaArticulosIndentificados(MovimientosInventarioFisicoDetalle objDetail, Array row)
        {
            var ListaArticulosIdentificadosAux = new ListaArticuloIdentificado();
            var iaux = new SuperADMINISTRADOR.Core.InformacionAduanera();
            if (!String.IsNullOrEmpty(row.GetValue(12).ToString()))
            {
                // Each '~' record needs at least 10 '¬' fields, or indexing campos throws. An
                // empty record inside the list also yields only one field and throws.
                string[] registros = row.GetValue(12).ToString().Split('~');

                if (registros.LongLength > 0)
                {
                    foreach (var item in registros)
                    {
                        var campos = item.Split('¬');

                        var aiAux = new ArticuloIdentificado();
                        aiAux.IdInformacionAduanera = new SuperADMINISTRADOR.Core.InformacionAduanera();


                        if (!String.IsNullOrEmpty(campos[0]))
                        {
                            aiAux.Id = long.Parse(campos[0]);
                        }

                        if (!String.IsNullOrEmpty(campos[1]))
                        {
                            aiAux.IdArticuloCosteo = new ArticuloCosteo();
                            aiAux.IdArticuloCosteo.Id = long.Parse(campos[1]);
                        }

                        DateTime? FechaEntrada = null;
                        if (!String.IsNullOrEmpty(campos[2]))
                        {
                            FechaEntrada = DateTime.Parse(campos[2]);
                            aiAux.FechaEntrada = (DateTime)FechaEntrada;
                        }

                        DateTime? FechaSalida = null;
                        if (!String.IsNullOrEmpty(campos[3]))
                        {
                            FechaSalida = DateTime.Parse(campos[3]);
                            aiAux.FechaSalida = FechaSalida;
                        }


                        if (!String.IsNullOrEmpty(campos[4]))
                        {
                            aiAux.Serie = campos[4];
                        }

                        if (!String.IsNullOrEmpty(campos[5]))
                        {
                            iaux.Id = long.Parse(campos[5]);
                        }
                        if (!String.IsNullOrEmpty(campos[6]))
                        {
                            iaux.NumeroPedimento = campos[6];
                        }
                        DateTime? FechaPedimento = null;
                        if (!String.IsNullOrEmpty(campos[7]))
                        {
                            FechaPedimento = DateTime.Parse(campos[7]);
                            iaux.FechaPedimento = FechaPedimento;
                        }
                        if (!String.IsNullOrEmpty(campos[8]))
                        {
                            iaux.Aduana = campos[8];
                        }
                        if (!String.IsNullOrEmpty(campos[9]))
                        {
                            iaux.AgenciaAduanal = campos[9];
                        }
                        // A customs record is attached only when Aduana, NumeroPedimento and
                        // FechaPedimento are all present; otherwise the item has no customs data.
                        // The same iaux instance is reused for every record, so fields set by an
                        // earlier record carry over, and all attached items share one object.
                        if (string.IsNullOrEmpty(iaux.Aduana) || string.IsNullOrEmpty(iaux.NumeroPedimento) || (iaux.FechaPedimento == null))
                        {
                            aiAux.IdInformacionAduanera = null;
                        }
                        else
                        {
                            aiAux.IdInformacionAduanera = iaux;
                        }

                        ListaArticulosIdentificadosAux.Add(aiAux);
                    }
                }
                objDetail.ListaArticulosIdentificados = ListaArticulosIdentificadosAux;
            }
        }

        private static void LlenadodeListaLotesdeInventario(MovimientosInventarioFisicoDetalle objDetail, Array row, int idEmpresa, int idSucursal)
        {
            /*Se Agregan las referencias de las dependencias*/
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosLotesdeInventario ServiciosLotesdeInventario = (IServiciosLotesdeInventario)ctx.GetObject("ServiciosLotesdeInventario");
            IServiciosLotesdeInventarioFisico ServiciosLotesdeInventarioFisico = (IServiciosLotesdeInventarioFisico)ctx.GetObject("ServiciosLotesdeInventarioFisico");
            var ListaLoteAux = new List<LotesdeInventarioFisico>();
            if (!String.IsNullOrEmpty(row.GetValue(11).ToString()))
            {
                string[] registros = row.GetValue(11).ToString().Split('~');

                if (registros.LongLength > 0)
                {
                    foreach (var item in registros)
                    {
                        var campos = item.Split('¬');

                        /*Declaracion de la instancia de el objeto de LOtes de Inventario*/
                        var loteInventario = new LotesdeInventarioFisico();

                        /*Se recupera la instancia del objeto para hacer el Update en caso de que exista*/
                        if (int.Parse(campos[0]) != 0)
                        {
                            loteInventario = ServiciosLotesdeInventarioFisico.FindById((int.Parse(campos[0])));
                            if (loteInventario == null)
                            {
                                loteInventario = new LotesdeInventarioFisico();
                            }
                        }

                        /*recordar que esta referencia objeto del query no puede ser nula, por tal motivo se manda un objeto en null*/
                        loteInventario.MovimientosInventarioFisicoDetalle = null;
                        loteInventario.IdMovimientosInventarioFisico = 0;
                        loteInventario.Id = int.Parse(campos[0]);
                        loteInventario.CantidadUltimoMovimiento = decimal.Parse(campos[10].ToString());
                        loteInventario.ConceptoESUltimoMovimiento = objDetail.ConceptoEntradaSalida;
                        loteInventario.Empresa = new EmpresaDTO
                        {
                            Id = idEmpresa
                        };
                        loteInventario.Sucursal = new SucursalDTO
                        {
                            Id = idSucursal
                        };
                        loteInventario.CuentaInventario = new CuentaInventarioDTO
                        {
                            Id = objDetail.CuentaInventario.Id,
                        };

                        loteInventario.Articulo = new ArticuloDTO
                        {
                            Id = objDetail.ArticuloServicio.Id
                        };
                        if (!String.IsNullOrEmpty(campos[1]))
                        {
                            loteInventario.Numero = int.Parse(campos[1]);
                        }
                        if (!String.IsNullOrEmpty(campos[2]))
                        {
                            loteInventario.Identificador = campos[2].ToString();
                        }
                        DateTime? FechaRegistro = null;
                        if (!String.IsNullOrEmpty(campos[3]))
                        {
                            FechaRegistro = DateTime.Parse(campos[3]);
                            loteInventario.FechaRegistro = (DateTime)FechaRegistro;
                        }
                        DateTime? FechaUltimoMovimiento = null;
                        if (!String.IsNullOrEmpty(campos[4]))
                        {
                            FechaUltimoMovimiento = DateTime.Parse(campos[4]);
                            loteInventario.FechaUltimoMovimiento = (DateTime)FechaUltimoMovimiento;
                        }
                        DateTime? FechaCaducidad = null;
                        if (!String.IsNullOrEmpty(campos[5]))
                        {
                            FechaCaducidad = DateTime.Parse(campos[5]);
                            loteInventario.FechaCaducidad = FechaCaducidad;
                        }
                        if (!string.IsNullOrEmpty(campos[6]))
                        {
                            loteInventario.CantidadOriginal = decimal.Parse(campos[6].ToString());
                            // Saldo = CantidadOriginal - CantidadEnSalidas + CantidadEnEntradas,
                            // using the exit and entry amounts of the lot loaded above, or zero
                            // for a new lot. For example, original 100, exits 30 and entries 5
                            // give a Saldo of 75.
                            loteInventario.Saldo = loteInventario.CantidadOriginal - loteInventario.CantidadEnSalidas + loteInventario.CantidadEnEntradas;
                        }

                        loteInventario.ConceptoES = objDetail.ConceptoEntradaSalida;
                        loteInventario.ConceptoESUltimoMovimiento = objDetail.ConceptoEntradaSalida;
                        loteInventario.Descripcion = campos[11].ToString();
                        loteInventario.DescripcionAdicional = campos[12].ToString();
                        loteInventario.Estatus = new TiposdeEstatusdeLotes() { Id = int.Parse(campos[13].ToString()) };
                        loteInventario.EsProduccionInterna = Convert.ToBoolean(campos[14].ToString());
                        loteInventario.NombreEstatus = "Estatus";
                        ListaLoteAux.Add(loteInventario);
                    }

                    // The list is replaced only when index 11 holds text, so a row without lots
                    // leaves the detail's list as it was.
                    objDetail.ListaLotesdeInventario = ListaLoteAux;
                }
            }
        }

        /// <summary>
        /// Se asigna un detalle existente en BD con lo reportado en la pantalla
        /// </summary>
        public void AsignarDetalleInv(MovimientosInventarioFisicoDetalle detalleBD, MovimientosInventarioFisicoDetalle detalleVista, MovimientosInventarioFisico encabezado)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            // asigno records whether any tracked field differs between the stored detail and the
            // screen, and only then does the user move to the stored detail. The lists
            // are copied without being compared, so changing only those leaves the user
            // unchanged. When a stored reference is set, the screen reference must not be null, or
            // reading its Id throws.
            bool asigno = false;
            asigno |= detalleBD.CuentaInventario == null && detalleVista.CuentaInventario != null;
            if (detalleBD.CuentaInventario != null)
            {
                asigno |= detalleBD.CuentaInventario.Id != detalleVista.CuentaInventario.Id;
            }
            asigno |= detalleBD.ArticuloServicio == null && detalleVista.ArticuloServicio != null;
            if (detalleBD.ArticuloServicio != null)
            {
                asigno |= detalleBD.ArticuloServicio.Id != detalleVista.ArticuloServicio.Id;
            }
            asigno |= detalleBD.ConceptoEntradaSalida == null && detalleVista.ConceptoEntradaSalida != null;
            if (detalleBD.ConceptoEntradaSalida != null)
            {
                asigno |= detalleBD.ConceptoEntradaSalida.Id != detalleVista.ConceptoEntradaSalida.Id;
            }
            asigno |= detalleBD.ExistenciaSistema != detalleVista.ExistenciaSistema;
            asigno |= detalleBD.Costo != detalleVista.Costo;
            asigno |= detalleBD.NombreUnidad != detalleVista.NombreUnidad;
            asigno |= detalleBD.ConteoFisico != detalleVista.ConteoFisico;
            asigno |= detalleBD.PendienteporSurtir != detalleVista.PendienteporSurtir;
            asigno |= detalleBD.Diferencia != detalleVista.Diferencia;
            asigno |= detalleBD.FactorConversion != detalleVista.FactorConversion;


            // Every field is overwritten from the screen whether or not asigno is set, so null
            // references on the screen also clear the stored ones. (A capture has no cause of
            // difference: that belongs to the audit captures only.)
            detalleBD.ConceptoEntradaSalida = detalleVista.ConceptoEntradaSalida;
            detalleBD.CuentaInventario = detalleVista.CuentaInventario;
            detalleBD.ArticuloServicio = detalleVista.ArticuloServicio;
            detalleBD.ExistenciaSistema = detalleVista.ExistenciaSistema;
            detalleBD.Costo = detalleVista.Costo;
            detalleBD.NombreUnidad = detalleVista.NombreUnidad;
            detalleBD.ConteoFisico = detalleVista.ConteoFisico;
            detalleBD.Diferencia = detalleVista.Diferencia;
            detalleBD.PendienteporSurtir = detalleVista.PendienteporSurtir;

            detalleBD.FactorConversion = detalleVista.FactorConversion;
            detalleBD.ListaArticulosIdentificados = detalleVista.ListaArticulosIdentificados;
            detalleBD.ListaInformacionAduanera = detalleVista.ListaInformacionAduanera;
            detalleBD.ListaLotesdeInventario = detalleVista.ListaLotesdeInventario;

            if (asigno)
            {
                detalleBD.Usuario = detalleVista.Usuario;
            }

        }

        /// <summary>
        /// The order of this array is not the one the fill methods read: index 2 is the concept id,
        /// 8 the factor, 9 the Id and 10 the header. A round trip through
        /// LlenadoMovimientosInventarioFisicoDetalle therefore misreads the cells, for instance the
        /// factor as the pending quantity.
        /// </summary>
        public Array ConvertirMovimientosInventarioFisicoDetalleAArreglo(MovimientosInventarioFisicoDetalle mid)
        {
            var res = new List<object>();
            res.Add(mid.CuentaInventario);
            res.Add(mid.ArticuloServicio);
            res.Add(mid.ConceptoEntradaSalida.Id);
            res.Add(mid.ExistenciaSistema);
            res.Add(mid.Costo);
            res.Add(mid.NombreUnidad);
            res.Add(mid.ConteoFisico);
            res.Add(mid.Diferencia);
            res.Add(mid.FactorConversion);
            res.Add(mid.Id);
            //Se llena el mid completo para tratarlo en el controler
            res.Add(mid.MovimientosInventarioFisico);
            //Se llena el mid compledo para poder hacer el update
            res.Add(mid.Id);
            return res.ToArray();
        }
        #endregion

        /// <summary>
        /// Only the first detail's header is used, and all details are assumed to share it. It
        /// returns 0 for an empty list, when there is no header, or when the header id is 0.
        /// </summary>
        public long ObtenerIdMovimientosInventarioFisicoPorArray(List<MovimientosInventarioFisicoDetalle> detalleMovimientosInventarioFisico)
        {
            var detalleMovimientosInventarioFisicoID = 0L;
            if (detalleMovimientosInventarioFisico.Count > 0)
            {
                if (detalleMovimientosInventarioFisico[0].MovimientosInventarioFisico != null)
                {
                    var idMovimientoInventarioFisico =
                        detalleMovimientosInventarioFisico[0].MovimientosInventarioFisico.Id;
                    if (!idMovimientoInventarioFisico.Equals(0))
                    {
                        detalleMovimientosInventarioFisicoID =
                            _DAO.ObtenerMovimientosInventarioFisicoPorIdDocumentoDetalle(
                                idMovimientoInventarioFisico).Id;
                    }
                }
            }
            return detalleMovimientosInventarioFisicoID;
        }
    }
}
