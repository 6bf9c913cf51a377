/*
 * Manages inventory lots between the web layer and the lot DAO, adding session-based auditing,
 * company access checks and raw T-SQL maintenance of balances. Most public methods resolve their
 * collaborating services by object name from the Spring.NET application context at call time, and
 * the raw SQL built here goes through a generic database service together with the SqlTransaction
 * NHibernateHelper reports for the session's database. Adjustments, manual inserts and
 * identification edits change one lot, record a lot movement where needed, and write a bitácora
 * entry with names and ids taken from the SessionManager field. Balance regeneration replays each
 * lot's movement rows in date order to rewrite running existences and totals, and sale lot
 * assignment uses the greedy allocator in this class to fill or split sale lines across available
 * lots.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Spring.Transaction.Interceptor;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using log4net;
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;
using VelleLio.Base.Utils;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Base.Data;

using System.Data;
using System.Data.SqlClient;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Extends the generic ServiciosBarraBotones base with int keys and implements
    /// IServiciosLotesdeInventario. It defines its own Save and Update that check company access
    /// before reaching the DAO, and several methods here call FindById and Update on this same
    /// class, so those access rules also apply inside adjustments, edits and recalculations.
    /// </summary>
    public class ServiciosLotesdeInventario : ServiciosBarraBotones<LotesdeInventario, int>, IServiciosLotesdeInventario
    {
        #region ATRIBUTOS
        /// <summary>
        /// Typed DAO used for the lot-specific queries (verificador, available lots, searches) and
        /// for the basic Save, Update, FindById, FindAll and MakeTransient calls; the same instance
        /// is also handed to the base class.
        /// </summary>
        private readonly ILotesdeInventarioDAO _DAO;
        /// <summary>
        /// Per-instance SessionManager read for the user, company and branch names and ids written
        /// to the bitácora, the connection string passed to GrabarBitacora, and the database key
        /// used to get the NHibernate session and current transaction. idEmpresa and idSucursal go
        /// through int.Parse, so a non-numeric session value throws in the methods that use them.
        /// </summary>
        private SessionManager sm = new SessionManager();
        #endregion

        #region

        /// <summary>
        /// Keeps the DAO both in the base class and in _DAO, so inherited operations and the
        /// lot-specific ones in this class work on the same data access object.
        /// </summary>
        public ServiciosLotesdeInventario(ILotesdeInventarioDAO dao)
            : base(dao)
        {
            this._DAO = dao;
        }
        #endregion

        /// <summary>
        /// Doubles every single quote so the value can be placed between quotes in the T-SQL this
        /// class builds by concatenation, e.g. a'b becomes a''b; null comes back as null. Numeric
        /// filters are concatenated directly and do not pass through here.
        /// </summary>
        private static string EscaparSql(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Sets a lot's balance to saldoAjustado and records the difference as a lot movement. The
        /// current balance comes from FindById, not from the saldo argument, while entradas and
        /// salidas overwrite the lot's counters exactly as given. When the difference is non-zero
        /// the lot is updated and a LotesMovimientosDetalle is saved; a Cambio bitácora entry is
        /// written whenever the method gets past the lookup. Any exception is logged and rethrown
        /// as a VelleLioException whose text embeds the original message.
        /// </summary>
        public LotesdeInventario AplicarAjusteSaldoLote(int idLote, decimal entradas, decimal salidas, decimal saldo, decimal saldoAjustado, string razonAjuste)
        {
            IApplicationContext applicationContext = ContextRegistry.GetContext();
            // The three services are looked up by the object names ServiciosSesionUsuario,
            // ServiciosBitacora and ServiciosLotesMovimientosDetalle, so those names must exist in
            // the Spring configuration or the call fails before any change is made.
            IServiciosSesionUsuario serviciosSesionUsuario = (IServiciosSesionUsuario)applicationContext.GetObject("ServiciosSesionUsuario");
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBitacora servicioBitacora = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBitacora)applicationContext.GetObject("ServiciosBitacora");
            IServiciosLotesMovimientosDetalle servicioLotesMD = (IServiciosLotesMovimientosDetalle)applicationContext.GetObject("ServiciosLotesMovimientosDetalle");

            decimal Entradas;
            decimal Salidas;
            Entradas = entradas;
            Salidas = salidas;

            try
            {
                LotesdeInventario dtoLoteI;
                // FindById goes straight to the DAO; if it returns null the next line throws and
                // the catch turns that into a VelleLioException.
                dtoLoteI = FindById(idLote);
                // The audit text is appended to the existing description before Saldo changes, so
                // it records the old balance, the new one, the session user name and the current
                // time formatted as dd/MMM/yyyy HH:mm:ss with the current culture.
                dtoLoteI.Descripcion = dtoLoteI.Descripcion + " Ajuste de Saldo de Lote cambiado de [" + dtoLoteI.Saldo + "] a  [" + saldoAjustado + "] hecho por :" + sm.nombreUsuario + " el dia [" + DateTime.Now.ToString("dd/MMM/yyyy HH:mm:ss") + "] Razón:" + razonAjuste;
                dtoLoteI.CantidadEnEntradas = Entradas;
                dtoLoteI.CantidadEnSalidas = Salidas;
                // A positive difference means the balance goes down and a negative one means it
                // goes up. Example: saldo 50 adjusted to 40 gives 10, saved as an S movement of 10
                // with existence 40; saldo 30 adjusted to 40 gives -10, saved as an E movement of
                // 10.
                decimal cantidadlMovlote = dtoLoteI.Saldo-saldoAjustado;

                LotesMovimientosDetalle dtoLoteMidetalle = new LotesMovimientosDetalle();
                // With no difference no movement is built and Update is not called here, so the
                // appended description and the counters set above are not passed to Update by this
                // method; the bitácora entry is still written.
                if (cantidadlMovlote != 0)
                {
                    dtoLoteMidetalle.IdArticulo = dtoLoteI.Articulo.Id;
                    // Concept 10, series AMSL and folio 1 are fixed literals here, so every
                    // adjustment movement carries the same voucher series and folio and cannot be
                    // told apart by them.
                    dtoLoteMidetalle.IdConcepto = 10;
                    dtoLoteMidetalle.IdCuentaInventario = dtoLoteI.CuentaInventario.Id;
                    dtoLoteMidetalle.Lote = dtoLoteI;
                    dtoLoteMidetalle.LoteId = dtoLoteI.Id;
                    // Cantidad is always stored as a positive amount; the direction of the
                    // movement is carried only by EsEntradaSalida below.
                    dtoLoteMidetalle.Cantidad = Math.Abs(cantidadlMovlote);
                    dtoLoteMidetalle.ComprobanteSerie = "AMSL";
                    dtoLoteMidetalle.ComprobanteFolio = 1;
                    // The movement's Existencia and the lot's Saldo both take the adjusted value,
                    // so the movement row shows the balance after the adjustment.
                    dtoLoteMidetalle.Existencia = saldoAjustado;
                    dtoLoteI.Saldo = saldoAjustado;
                    dtoLoteMidetalle.Fecha = DateTime.Now;
                    if (cantidadlMovlote > 0)
                    {
                        dtoLoteMidetalle.EsEntradaSalida = "S";
                    }
                    else
                    {
                        dtoLoteMidetalle.EsEntradaSalida = "E";
                    }

                    // The lot is updated before the movement is saved, and Update runs the company
                    // access check, so a user without access gets an exception before any movement
                    // is written.
                    Update(dtoLoteI);
                    if (cantidadlMovlote != 0)
                    {
                        servicioLotesMD.Save(dtoLoteMidetalle);
                    }
                }

                string descripcionBitacora = string.Empty;
                if (dtoLoteI != null)
                {
                    // Evento a guardar en la bitácora.
                    string accion = "Se Modifico el Lote de Inventario :" + dtoLoteI.Identificador + "  el :" + DateTime.Now.ToString("dd/MMM/yyyy").ToUpper() + " ==>" + dtoLoteI.Descripcion;

                    // Valores nuevos.
                    string NombreEmpresa = sm.nombreEmpresa.ToString();
                    // Company and branch names come from the session while their ids come from the
                    // lot's own Empresa and Sucursal, so the entry mixes both sources.
                    string NombreSucursal = sm.nombreSucursal.ToString();
                    string nombreUsuario = sm.nombreUsuario.ToString();

                    // Construir el Dto de la bitácora.
                    VelleLio.Infraestructure.Core.Bitacora bitacora = new VelleLio.Infraestructure.Core.Bitacora()
                    {
                        Catalogo = "LotesdeInventario",
                        Fecha = DateTime.Now,
                        Descripcion = accion,
                        IdEmpresa = dtoLoteI.Empresa.Id,
                        NombreEmpresa = NombreEmpresa,
                        IdSucursal = dtoLoteI.Sucursal.Id,
                        NombreSucursal = NombreSucursal,
                        IdUsuario = int.Parse(sm.idUsuario.ToString()),
                        NombreUsuario = nombreUsuario,
                        TipoMovimiento = VelleLio.Infraestructure.Core.EnumTipoMovimiento.Cambio,
                    };

                    // Insertar en la bitácora.
                    servicioBitacora.GrabarBitacora(bitacora, sm.cadenaConexion.ToString(), true);
                }


                // Returns the instance that was changed, carrying the appended description and,
                // when a difference existed, the new Saldo.
                return dtoLoteI;
            }
            catch (Exception exc)
            {
                // The logger is named after the current request URL, so this path needs a live
                // HttpContext; the new exception is built from a message string that includes
                // exc.Message.
                ILog log = LogManager.GetLogger(System.Web.HttpContext.Current.Request.Url.ToString());
                log.Error(exc);
                throw new VelleLioException("Error al Aplicar el Ajuste de saldo al Lote, no se pudo realizar la operación.  Datos Técnicos:[" + exc.Message + "]");
            }
        }

        //Metodo para insertar datos de identificacion de lotes no registrados
        #region InsertarDatosdeIdentificaciondeLotes
        public LotesdeInventario InsertarLotesNoRegistrados(string articulo, string serie, string folio, string lote, string fechaCaducidad, decimal cantidad, string fechaRegistro, string observaciones, int idCuentaInventario)
        {
            //inyecciones necesarias
            IApplicationContext applicationContext = ContextRegistry.GetContext();
            // Creates a lot that has no registration yet, together with its first entry movement,
            // in one T-SQL batch; the batch links that movement to an existing inventory movement
            // detail when series, folio, article key and account all match. An empty serie becomes
            // IML and an empty folio becomes 1. A bitácora Alta entry is written only when lote is
            // not empty, and errors are logged and rethrown as VelleLioException.
            IServiciosSesionUsuario serviciosSesionUsuario = (IServiciosSesionUsuario)applicationContext.GetObject("ServiciosSesionUsuario");
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBitacora servicioBitacora = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBitacora)applicationContext.GetObject("ServiciosBitacora");
            IServiciosLotesMovimientosDetalle servicioLotesMD = (IServiciosLotesMovimientosDetalle)applicationContext.GetObject("ServiciosLotesMovimientosDetalle");
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicioBDGenerico = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)applicationContext.GetObject("ServiciosBaseDatos");
            // The batch is executed with the SqlTransaction NHibernateHelper reports as current
            // for the session database.
            SqlTransaction lcurrentTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            // This empty instance is what the method returns; no field is filled from the insert,
            // and the new lot id selected at the end of the batch is only held in result.
            LotesdeInventario lotesdeInventario = new LotesdeInventario();

            try
            {
                StringBuilder StrConsulta1 = new StringBuilder();
                // NOCOUNT is turned off for the two inserts and turned back on just before the
                // final select of the new id.
                StrConsulta1.Append(" SET  NOCOUNT OFF ");
                StrConsulta1.Append(" DECLARE @idLotes int, @idMid int, @claveArticulo varchar(25), @fechaMovto datetime, @fechaCaducidad datetime, @cantidad decimal,@idCUI int,@idArticulo int,@serieCompra varchar(10), @folioCompra int, @lote varchar(30), @claveCUI int ");
                // String arguments are placed between quotes after EscaparSql doubles their single
                // quotes; folio, cantidad and idCuentaInventario are written as unquoted numbers.
                StrConsulta1.AppendFormat(" set @lote = '{0}'", EscaparSql(lote));
                StrConsulta1.AppendFormat(" set @claveArticulo = '{0}'", EscaparSql(articulo));
                if (!string.IsNullOrEmpty(serie))
                {
                    StrConsulta1.AppendFormat(" set @serieCompra = '{0}'", EscaparSql(serie));
                }
                else
                {
                    StrConsulta1.AppendFormat(" set @serieCompra = '{0}'", "IML");
                }
                if (!string.IsNullOrEmpty(folio))
                {
                    // int.Parse throws on a non-numeric folio; the catch below wraps that error
                    // like any other failure of the method.
                    StrConsulta1.AppendFormat(" set @folioCompra = {0}", int.Parse(folio));
                }
                else
                {
                    StrConsulta1.AppendFormat(" set @folioCompra = {0}", 1);
                }
                // Decimal values reach the batch through AppendFormat, which formats them with the
                // current culture's number format.
                StrConsulta1.AppendFormat(" set @Cantidad =  {0}", cantidad);
                StrConsulta1.AppendFormat(" set @idCUI =  {0}", idCuentaInventario);
                StrConsulta1.AppendFormat(" set @cantidad =  {0}", cantidad);
                // fechaCaducidad and fechaRegistro are passed as quoted text for SQL Server to
                // convert; an empty registration date falls back to getdate() on the server. The
                // caducity variable is set here, while the lot INSERT below writes NULL into that
                // column.
                if (!string.IsNullOrEmpty(fechaCaducidad))
                {
                    StrConsulta1.AppendFormat(" set @fechaCaducidad = '{0}'", EscaparSql(fechaCaducidad));
                }
                else
                {
                    StrConsulta1.Append(" set @fechaCaducidad = null");
                }

                if (!string.IsNullOrEmpty(fechaRegistro))
                {
                    StrConsulta1.AppendFormat(" set @fechaMovto = '{0}'", EscaparSql(fechaRegistro));
                }
                else
                {
                    StrConsulta1.Append(" set @fechaMovto = getdate()");
                }

                // @idMid takes the first inventory movement detail matching series, folio, article
                // key and account; with no match it stays NULL and the lot movement is stored
                // without that link.
                StrConsulta1.Append(" set @idMid =   (select  top 1  mid.id from tblMovimientosInventariosDetalle mid inner join tblCuentasInventario cui on cui.id = mid.idCuentaInventario   inner join tblArticulos art on art.id = mid.idArticuloServicio where comprobanteSerie = @serieCompra and comprobanteFolio = @folioCompra and art.clave = @claveArticulo and cui.id = @idCUI ) ");
                // @idArticulo is looked up by article key; this scalar subquery must return at
                // most one row, otherwise SQL Server raises an error for the batch.
                StrConsulta1.Append(" set @idArticulo = (select art.id from tblArticulos art  where art.clave = @claveArticulo ) ");
                
                // The lot gets cantidad as original quantity, balance and last movement quantity,
                // zero entradas and salidas, idEstatus 1 with nombreEstatus Activo, and the
                // literal 1 for both empresa and sucursal.
                StrConsulta1.Append(" INSERT INTO  tblLotesdeInventario (idEmpresa,idSucursal,idCuentaInventario,idArticulo,numero,identificador,fechaRegistro,fechaUltimoMovimiento,fechaCaducidad,codigoCaducidad,idConcepto,idConceptoUltimoMovto,cantidadOriginal,cantidadEnSalidas,cantidadEnEntradas,saldo,cantidadUltimoMovimiento,descripcion,descripcionAdicional,idEstatus,esProduccionInterna,nombreEstatus) ");
                StrConsulta1.Append("     VALUES (1,1,@idCUI,@idArticulo,0,@lote,@fechaMovto,@fechaMovto, NULL,'',1,1,@cantidad,0,0,@cantidad,@cantidad,'','',1,0,'Activo') ");
                // @@IDENTITY is read right after the lot INSERT so the movement row below can
                // reference the new lot id.
                StrConsulta1.Append(" set @idLotes = @@IDENTITY ");
                // The first movement is an E entry for the whole cantidad with existence equal to
                // cantidad, concept 1 and the same series and folio, so the lot's starting balance
                // matches its only movement.
                StrConsulta1.Append("  INSERT INTO tblLotesMovimientosDetalle ");
                StrConsulta1.Append("  (idLote,idMovimientoInventarioDetalle,fecha,fechaCancelado,cantidad,existencia,esEntradaSalida,idCuentaInventario,idArticulo,idConcepto,comprobanteSerie,comprobanteFolio,idComprobante) ");
	            StrConsulta1.Append("  VALUES (@idLotes,@idMid,@fechaMovto,null,@cantidad,@cantidad,'E',@idCUI,@idArticulo,1, @serieCompra,@folioCompra,null) ");
                StrConsulta1.Append(" SET  NOCOUNT ON ");
                // The last statement selects the new lot id as the batch's result set.
                StrConsulta1.Append("  select @idLotes ");

                #region Ejecutar la consulta.
                // The whole batch goes in one call; if it fails the exception jumps to the catch,
                // so no bitácora entry is written for a failed insert.
                object result = servicioBDGenerico.EjecutarAccionTablaPorQuery(lcurrentTransaction, StrConsulta1.ToString());

                #endregion
                string descripcionBitacora = string.Empty;
                // The audit entry uses the session company and branch ids and the observaciones
                // text; with an empty lote no entry is written even though the batch ran.
                if (!string.IsNullOrEmpty(lote))
                {
                    // Evento a guardar en la bitácora.
                    string accion = "Se Inserto de forma Manual el Lote de Inventario  No Registrado:" + lote + "  el :" + DateTime.Now.ToString("dd/MMM/yyyy").ToUpper() + " ==>" + observaciones;

                    // Valores nuevos.
                    string NombreEmpresa = sm.nombreEmpresa.ToString();
                    string NombreSucursal = sm.nombreSucursal.ToString();
                    string nombreUsuario = sm.nombreUsuario.ToString();

                    // Construir el Dto de la bitácora.
                    VelleLio.Infraestructure.Core.Bitacora bitacora = new VelleLio.Infraestructure.Core.Bitacora()
                    {
                        Catalogo = "LotesdeInventario",
                        Fecha = DateTime.Now,
                        Descripcion = accion,
                        IdEmpresa = int.Parse(sm.idEmpresa),
                        NombreEmpresa = NombreEmpresa,
                        IdSucursal = int.Parse(sm.idSucursal),
                        NombreSucursal = NombreSucursal,
                        IdUsuario = int.Parse(sm.idUsuario.ToString()),
                        NombreUsuario = nombreUsuario,
                        TipoMovimiento = VelleLio.Infraestructure.Core.EnumTipoMovimiento.Alta,
                    };

                    // Insertar en la bitácora.
                    servicioBitacora.GrabarBitacora(bitacora, sm.cadenaConexion.ToString(), true);
                }


                return lotesdeInventario;
            }
            catch (Exception exc)
            {
                ILog log = LogManager.GetLogger(System.Web.HttpContext.Current.Request.Url.ToString());
                log.Error(exc);
                throw new VelleLioException("Error al insertar los datos de identificación del Lote, no se pudo realizar la operación.  Datos Técnicos:[" + exc.Message + "]");
            }
        }
        #endregion
        /// <summary>
        /// Changes a lot's identifier and caducity date, replaces its description with
        /// observaciones plus a change note dated with ToLongDateString, updates it and writes a
        /// Cambio bitácora entry. Unlike the balance adjustment, the previous description is not
        /// kept. An empty fechaCaducidad clears the date; any other text goes through
        /// Convert.ToDateTime with the current culture, and text it cannot parse ends in the
        /// wrapped VelleLioException.
        /// </summary>
        public LotesdeInventario EditarDatosdeIdentificaciondeLotes(int idLote, string identificadorLote, string fechaCaducidad, string observaciones)
        {
            //inyecciones necesarias
            IApplicationContext applicationContext = ContextRegistry.GetContext();
            IServiciosSesionUsuario serviciosSesionUsuario = (IServiciosSesionUsuario)applicationContext.GetObject("ServiciosSesionUsuario");
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBitacora servicioBitacora = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBitacora)applicationContext.GetObject("ServiciosBitacora");
            IServiciosLotesMovimientosDetalle servicioLotesMD = (IServiciosLotesMovimientosDetalle)applicationContext.GetObject("ServiciosLotesMovimientosDetalle");

            try
            {
                LotesdeInventario dtoLotes;
                dtoLotes = FindById(idLote);
                dtoLotes.Descripcion = observaciones + "  Se cambio/actualizo datos de identificación del lote el dia :" + DateTime.Now.ToLongDateString();
                dtoLotes.Identificador = identificadorLote;
                if (!string.IsNullOrEmpty(fechaCaducidad))
                {
                    DateTime fecha = Convert.ToDateTime(fechaCaducidad);
                    dtoLotes.FechaCaducidad = fecha;
                }
                else
                {
                    dtoLotes.FechaCaducidad = null;
                }
                // Update applies the company access check before the DAO update, and the bitácora
                // is written only after it returns.
                Update(dtoLotes);


                string descripcionBitacora = string.Empty;
                if (dtoLotes != null)
                {
                    // Evento a guardar en la bitácora.
                    string accion = "Se Modifico el Lote de Inventario :" + dtoLotes.Identificador + "  el :" + DateTime.Now.ToString("dd/MMM/yyyy").ToUpper() + " ==>" + dtoLotes.Descripcion;

                    // Valores nuevos.
                    string NombreEmpresa = sm.nombreEmpresa.ToString();
                    string NombreSucursal = sm.nombreSucursal.ToString();
                    string nombreUsuario = sm.nombreUsuario.ToString();

                    // Construir el Dto de la bitácora.
                    VelleLio.Infraestructure.Core.Bitacora bitacora = new VelleLio.Infraestructure.Core.Bitacora()
                    {
                        Catalogo = "LotesdeInventario",
                        Fecha = DateTime.Now,
                        Descripcion = accion,
                        IdEmpresa = dtoLotes.Empresa.Id,
                        NombreEmpresa = NombreEmpresa,
                        IdSucursal = dtoLotes.Sucursal.Id,
                        NombreSucursal = NombreSucursal,
                        IdUsuario = int.Parse(sm.idUsuario.ToString()),
                        NombreUsuario = nombreUsuario,
                        TipoMovimiento = VelleLio.Infraestructure.Core.EnumTipoMovimiento.Cambio,
                    };

                    // Insertar en la bitácora.
                    servicioBitacora.GrabarBitacora(bitacora, sm.cadenaConexion.ToString(), true);
                }


                return dtoLotes;
            }
            catch (Exception exc)
            {
                ILog log = LogManager.GetLogger(System.Web.HttpContext.Current.Request.Url.ToString());
                log.Error(exc);
                throw new VelleLioException("Error al actualizar los datos de identificación del Lote, no se pudo realizar la operación.  Datos Técnicos:[" + exc.Message + "]");
            }
        }
        /// <summary>
        /// Hands the date range, the where and orderBy text, the caducity flag and the saldo type
        /// to the DAO and returns the list it builds unchanged.
        /// </summary>
        public IList<object> ObtenerLotesInventarioVerificador(string fInicio, string fFin, string where, string orderBy, Boolean fechasCaducidad = false, enumTipoSaldoLotes tipoSaldo = enumTipoSaldoLotes.Todos)
        {
            //inyecciones necesarias
            IApplicationContext applicationContext = ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicioBDGenerico = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)applicationContext.GetObject("ServiciosBaseDatos");
            SqlTransaction lcurrentTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            return _DAO.ObtenerLotesInventarioVerificador(fInicio, fFin, where, orderBy,fechasCaducidad,tipoSaldo);

        }

        /// <summary>
        /// Recomputes the balance, entries and salidas of each selected lot from its movement rows
        /// and rewrites the running existence on every movement. Zero or empty filters are ignored,
        /// so zeros with empty keys select every lot. Lots without movement rows are excluded by
        /// the inner join and stay unchanged. There is no catch here, so a parse or update failure
        /// propagates as it is, after earlier lots and movements may already have been passed to
        /// Update.
        /// </summary>
        public string RegenerarSaldoslotes(int pidEmpresa, int pidSucursal, int claveCuentaInventario, string claveArticulo, string Identificador, int pIdCuentaInventario, long pIdArtirculo, int pidLote)
        {
            //inyecciones necesarias
            IApplicationContext applicationContext = ContextRegistry.GetContext();
            IServiciosSesionUsuario serviciosSesionUsuario = (IServiciosSesionUsuario)applicationContext.GetObject("ServiciosSesionUsuario");
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBitacora servicioBitacora = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBitacora)applicationContext.GetObject("ServiciosBitacora");
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicioBDGenerico = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)applicationContext.GetObject("ServiciosBaseDatos");
            SqlTransaction lcurrentTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosLotesMovimientosDetalle servicioLotesMD = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosLotesMovimientosDetalle)applicationContext.GetObject("ServiciosLotesMovimientosDetalle");

            // Starting with where 1 = 1 lets every optional filter be appended with a leading and.
            string where = " where 1 = 1 ";
            if (pidEmpresa != 0) { where = where + " and lot.idEmpresa = " + pidEmpresa + " "; }
            if (pidSucursal != 0) { where = where + " and lot.idSucursal = " + pidSucursal + " "; }
            // A non-zero account key filters by cui.clave; only when it is zero does a non-zero
            // pIdCuentaInventario filter by cui.Id. The article follows the same rule: a non-empty
            // claveArticulo wins over pIdArtirculo.
            if (claveCuentaInventario == 0 && pIdCuentaInventario != 0) { where = where + " and cui.Id = " + pIdCuentaInventario + " "; }
            if (claveCuentaInventario != 0) { where = where + " and cui.clave = " + claveCuentaInventario + " "; }
            if (claveCuentaInventario == 0 && pIdCuentaInventario != 0) { where = where + " and cui.Id = " + pIdCuentaInventario + " "; }
            if (pidLote != 0) { where = where + " and lot.Id = " + pidLote + " "; }
            // Identifier and article key are quoted and pass through EscaparSql; the numeric
            // filters are appended as plain numbers.
            if (Identificador != "") { where = where + " and lot.Identificador = '" + EscaparSql(Identificador) + "' "; }
            if (claveArticulo != "") { where = where + " and art.clave = '" + EscaparSql(claveArticulo) + "' "; }
            if (claveArticulo == "" && pIdArtirculo != 0) { where = where + " and art.Id = " + pIdArtirculo + " "; }
            
            
            StringBuilder StrConsulta1 = new StringBuilder();
            // lot.* and lod.* expand to every column in table order, and the loop reads fixed
            // positions: 0 is art.id, 2 the lot id, 5 the lot's account, 25 the movement id, 30
            // its quantity, 32 its E/S flag and 40 ces.clave. Adding or reordering columns in
            // either table shifts these positions.
            StrConsulta1.Append(" select art.id,art.clave,lot.*,lod.* , mid.cargoAbono , ces.clave ");
            StrConsulta1.Append(" from tblLotesdeInventario lot ");
            StrConsulta1.Append(" inner join tblArticulos art on art.id = lot.idArticulo ");
            StrConsulta1.Append(" inner join tblLotesMovimientosDetalle lod on lod.idLote = lot.id ");
            // Inventory movement details and concepts are left joins, so a lot movement with no
            // linked inventory movement still appears, with ces.clave NULL, and is classified only
            // by its E/S flag.
            StrConsulta1.Append(" left join tblMovimientosInventariosDetalle mid on mid.id = lod.idMovimientoInventarioDetalle ");
            StrConsulta1.Append(" left join tblCuentasInventario cui on cui.id = lot.idCuentaInventario ");
            StrConsulta1.Append(" left join tblConceptoEntradaSalida ces on ces.id = mid.idConceptoEntradaSalida ");
            StrConsulta1.Append( where);
            // This ordering keeps each lot's rows together in date then id order; both the running
            // balance and the point where a finished lot is saved depend on it.
            StrConsulta1.Append("  order by  lot.idEmpresa, lot.idSucursal, art.clave, lot.idCuentaInventario, lot.Id,lod.fecha , lod.id ");
            string SQL = StrConsulta1.ToString();

            // All matching rows are loaded into a DataTable on the current transaction before the
            // first update starts.
            System.Data.DataTable LotesMovimientos = servicioBDGenerico.ObtenerDataTable(lcurrentTransaction, SQL);
            
            //variables bariables para el ciclo
            int idArticuloActual = 0;
            int idCuentaActual = 0;
            int idLotedeInventario = 0;
            int idEmpresa = 0;
            int idSucursal = 0;
            int idCuentaInventario = 0;
            long idArticulo = 0;
            int numero = 0;   
            string identificador = "";
            DateTime  FechaRegistro=DateTime.Now  ;                
            DateTime FechaUltimoMovto=DateTime.Now  ;                   
            DateTime? FechaCaducidad=null ;                
            string CodigoCaducidad="" ;               
            int idConcepto = 0;  
            int idConceptoUltimoMovto = 0;   
            decimal cantidadOriginal = 0 ;               
            decimal cantidadEnSalidas = 0 ;                
            decimal cantidadEnEntradas = 0 ;                
            decimal saldo = 0;                
            decimal  cantidadUltimoMovimiento = 0;                  
            string Descripcion="" ;                   
            string DescripcionAdicional = ""; 

            int idEstatus = 0;   
            Boolean esProduccionInterna = false ;              
            string nombreEstatus = "" ;

            //Resultados
            decimal Saldo = 0;
            // Saldo is the running balance of the current lot and becomes each movement's
            // Existencia; CantidadEnEntradas and CantidadEnSalidas total the movements after the
            // first one; contReg counts the rows already processed for the lot.
            decimal CantidadAnterior = 0;
            decimal CantidadMovimiento = 0;
            decimal CantidadEnEntradas = 0;
            decimal CantidadEnSalidas = 0;
            int contReg = 0;
            if (LotesMovimientos.Rows.Count > 0)
            {
                long idLotesMovimientosD = 0;
                foreach (DataRow dr in LotesMovimientos.Rows)
                {
                    // A new group starts when the article, the account or the lot id differs from
                    // the previous row, or on the first row while those ids are still zero.
                    if (idArticuloActual == 0 || idArticuloActual != int.Parse(dr[0].ToString()) || idCuentaActual == 0 || idCuentaActual != int.Parse(dr[5].ToString()) || idLotedeInventario == 0 || idLotedeInventario != int.Parse(dr[2].ToString()))
                    {
                        // The finished lot is saved only when the lot id changes and a previous
                        // lot exists; the table's last lot is saved after the loop. Example: rows
                        // for lots 7, 7, 9 save lot 7 when the first row of lot 9 arrives.
                        if (idArticuloActual != 0 && idCuentaActual != 0 && idLotedeInventario != 0 && idLotedeInventario != int.Parse(dr[2].ToString()) )
                        {
                            //Grabar
                            LotesdeInventario lotesdeInventario = new LotesdeInventario();
                            LotesdeInventario lotesdeInventarioAux = new LotesdeInventario();
                            Boolean continua = false;
                            try
                            {
                                // Load and Contains decide whether the session already holds this
                                // lot; any exception from either is treated as absent, and the lot
                                // is then rebuilt from the values of its first row.
                                lotesdeInventarioAux = NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()).Load<LotesdeInventario>(idLotedeInventario);
                                continua = NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()).Contains(lotesdeInventarioAux);
                            }
                            catch
                            {
                                continua = false;
                            }

                            if (continua)
                            {
                                lotesdeInventario = lotesdeInventarioAux;

                            }
                            else
                            {
                                // The rebuilt lot carries the column values read from its first
                                // row and id-only objects for company, branch, account, article,
                                // concepts and status, so Update receives an object built only
                                // from those values.
                                lotesdeInventario.Id = idLotedeInventario;
                                lotesdeInventario.Empresa = new EmpresaDTO() { Id = idEmpresa };
                                lotesdeInventario.Sucursal = new SucursalDTO() { Id = idSucursal };
                                lotesdeInventario.CuentaInventario = new CuentaInventarioDTO() { Id = idCuentaInventario };
                                lotesdeInventario.Articulo = new ArticuloDTO() { Id = idArticulo };
                                lotesdeInventario.Numero = numero;
                                lotesdeInventario.Identificador = identificador;
                                lotesdeInventario.FechaRegistro = FechaRegistro;
                                
                                lotesdeInventario.FechaUltimoMovimiento = FechaUltimoMovto;
                                lotesdeInventario.FechaCaducidad = FechaCaducidad;
                                lotesdeInventario.CodigoCaducidad = CodigoCaducidad;
                                lotesdeInventario.ConceptoES = new ConceptoEntradaSalida() { Id = idConcepto };
                                lotesdeInventario.ConceptoESUltimoMovimiento = new ConceptoEntradaSalida() { Id = idConceptoUltimoMovto };
                                lotesdeInventario.CantidadOriginal = cantidadOriginal;
                                lotesdeInventario.CantidadUltimoMovimiento = cantidadUltimoMovimiento;
                                lotesdeInventario.Descripcion = Descripcion;
                                lotesdeInventario.DescripcionAdicional = DescripcionAdicional;
                                lotesdeInventario.Estatus = new TiposdeEstatusdeLotes() { Id = idEstatus };
                                lotesdeInventario.EsProduccionInterna = esProduccionInterna;
                                lotesdeInventario.NombreEstatus = nombreEstatus;
                            }

                            // Only the three replayed totals are replaced; every other field keeps
                            // what the session instance or the row values provided.
                            lotesdeInventario.CantidadEnEntradas = CantidadEnEntradas;
                            lotesdeInventario.CantidadEnSalidas = CantidadEnSalidas;
                            lotesdeInventario.Saldo = Saldo;

                            Update(lotesdeInventario);
                        }
                        //Variables del nuevo lote
                        idLotedeInventario = int.Parse(dr[2].ToString());
                        idEmpresa = int.Parse(dr[3].ToString());
                        idSucursal = int.Parse(dr[4].ToString());
                        idCuentaInventario = int.Parse(dr[5].ToString());
                        idArticulo =  long.Parse(dr[6].ToString());
                        numero = int.Parse(dr[7].ToString());     
                        identificador = dr[8].ToString();     

                        // Dates are parsed from the cell text with Convert.ToDateTime; a DBNull
                        // cell gives an empty string, so an empty registration or last-movement
                        // date keeps the previous value while an empty caducity resets to null.
                        if (dr[9] != null) { if (dr[9].ToString() != "") { FechaRegistro = Convert.ToDateTime(dr[9].ToString()); } }                
                        if (dr[10] != null) { if (dr[10].ToString() != "") { FechaUltimoMovto = Convert.ToDateTime(dr[10].ToString()); } }
                        if (dr[11] != null) { if (dr[11].ToString() != "") { FechaCaducidad = Convert.ToDateTime(dr[11].ToString()); } else { FechaCaducidad = null; } }
                        CodigoCaducidad = dr[12].ToString();

                        // Integer and decimal columns go through int.Parse and decimal.Parse on
                        // their text, so a NULL in any of them throws and stops the recalculation.
                        idConcepto = int.Parse(dr[13].ToString());
                        idConceptoUltimoMovto = int.Parse(dr[14].ToString());

                        cantidadOriginal = decimal.Parse(dr[15].ToString());
                        cantidadEnSalidas= decimal.Parse(dr[16].ToString());
                        cantidadEnEntradas = decimal.Parse(dr[17].ToString());
                        saldo = decimal.Parse(dr[18].ToString());
                        cantidadUltimoMovimiento = decimal.Parse(dr[19].ToString());
                        Descripcion = dr[20].ToString();
                        DescripcionAdicional = dr[21].ToString(); 

                        idEstatus = int.Parse(dr[22].ToString());
                        esProduccionInterna = false;
                        nombreEstatus = dr[24].ToString();

                        idArticuloActual = int.Parse(dr[0].ToString());
                        idCuentaActual = int.Parse(dr[5].ToString());
                        idLotedeInventario = int.Parse(dr[2].ToString());

                        //reinicar totales
                        Saldo = 0;
                        // Totals restart at zero for each lot; the balance is rebuilt only from
                        // the movement rows, not from the stored saldo or original quantity.
                        CantidadAnterior = 0;
                        CantidadMovimiento = 0;
                        CantidadEnEntradas = 0;
                        CantidadEnSalidas = 0;
                        contReg = 0;
                        CantidadAnterior = decimal.Parse(dr[15].ToString());

                    }

                    // Every row, the first of a lot included, is one movement: position 25 gives
                    // its id and position 30 its quantity.
                    idLotesMovimientosD = long.Parse(dr[25].ToString());
                    CantidadMovimiento = decimal.Parse(dr[30].ToString());
                    int ConceptoCatalogoSAT ;
                    
                    // Position 40 is ces.clave; NULL or empty becomes 0, and any non-numeric text
                    // makes int.Parse throw.
                    if (dr[40] == System.DBNull.Value)
                    {
                       ConceptoCatalogoSAT = 0;
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(dr[40].ToString()))
                        {
                            ConceptoCatalogoSAT = 0;
                        }
                        else
                        {
                            ConceptoCatalogoSAT = int.Parse(dr[40].ToString());
                        }
                    }
                    
                    // Codes below 100 (negatives included) and 201 count as cargo; 101 to 200
                    // count as abono; 0, 100 and anything above 201 match neither, leaving the E/S
                    // flag to decide. Example: 150 is abono, 201 is cargo, 250 falls back to the
                    // flag.
                    Boolean EsCargo = (ConceptoCatalogoSAT < 100 || ConceptoCatalogoSAT == 201) && ConceptoCatalogoSAT != 0;  
                    Boolean EsAbono = (ConceptoCatalogoSAT > 100 && ConceptoCatalogoSAT < 201) && ConceptoCatalogoSAT != 0;      

                    // The add branch is tested first, so a cargo code or an E flag adds even when
                    // the other indicator says otherwise. The first row changes Saldo but not the
                    // entry or salida totals. Example: E 100, S 30, E 10 gives Saldo 80, entries
                    // 10, salidas 30. A row matching neither branch leaves the balance as it is.
                    if (EsCargo  || dr[32].ToString() == "E" )
                    {
                        Saldo = Saldo + CantidadMovimiento;
                        if (contReg != 0)
                        {
                            CantidadEnEntradas = CantidadEnEntradas + CantidadMovimiento;
                        }
                    }
                    else if (EsAbono || dr[32].ToString() == "S" )
                    {
                        Saldo = Saldo - CantidadMovimiento;
                        if (contReg != 0)
                        {
                            CantidadEnSalidas = CantidadEnSalidas + CantidadMovimiento;
                        }
                    }



                    LotesMovimientosDetalle lotesMovimientosDetalle = new LotesMovimientosDetalle();
                    LotesMovimientosDetalle lotesMovimientosDetalleAux = new LotesMovimientosDetalle();
                    Boolean continuaMD = false;
                    try
                    {
                        // The movement is looked up in the session by entity name and id; when
                        // found, that instance is updated, otherwise a new object carrying the
                        // same id is filled from the row, and any exception from the lookup also
                        // leads to that path.
                        lotesMovimientosDetalleAux = (LotesMovimientosDetalle)NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()).Get("LotesMovimientosDetalle", idLotesMovimientosD);
                        continuaMD = NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()).Contains(lotesMovimientosDetalleAux);
                    }
                    catch
                    {
                        continuaMD = false;
                    }

                    if (continuaMD)
                    {
                        lotesMovimientosDetalle = lotesMovimientosDetalleAux;

                    }
                    else
                    {

                        lotesMovimientosDetalle.Id = idLotesMovimientosD;
                        lotesMovimientosDetalle.LoteId = idLotedeInventario;
                        lotesMovimientosDetalle.Lote = new LotesdeInventario() { Id = idLotedeInventario };
                        // Optional columns are copied only when neither NULL nor empty: 27 the
                        // inventory movement detail id, 32 the E/S flag, 36 the series and 37 the
                        // folio.
                        if (!(dr[27] == (System.DBNull.Value)))
                        {
                            if (!(string.IsNullOrEmpty(dr[27].ToString())))
                            { lotesMovimientosDetalle.MovimientoInventarioDetalle = new MovimientoInventarioDetalleDTO() { Id = long.Parse(dr[27].ToString()) }; } 
                        }
                        if (!(dr[32] == (System.DBNull.Value)))
                        {
                            if (!(string.IsNullOrEmpty(dr[32].ToString())))
                            { lotesMovimientosDetalle.EsEntradaSalida = dr[32].ToString(); }
                        }
                        if (!(dr[36] == (System.DBNull.Value)))
                        {
                            if (!(string.IsNullOrEmpty(dr[36].ToString())))
                            { lotesMovimientosDetalle.ComprobanteSerie = dr[36].ToString(); }
                        }

                        if (!(dr[37] == (System.DBNull.Value)))
                        {
                            if (!(string.IsNullOrEmpty(dr[37].ToString())))
                            { lotesMovimientosDetalle.ComprobanteFolio = int.Parse(dr[37].ToString()); }
                        }

                        if (!(dr[37] == (System.DBNull.Value)))
                        {
                            if (!(string.IsNullOrEmpty(dr[37].ToString())))
                            { lotesMovimientosDetalle.ComprobanteFolio = int.Parse(dr[37].ToString()); }
                        }

                        // Position 28 is the movement date; a NULL there gives an empty string
                        // that Convert.ToDateTime cannot parse.
                        lotesMovimientosDetalle.Fecha = Convert.ToDateTime(dr[28].ToString());
                        lotesMovimientosDetalle.Cantidad = CantidadMovimiento;  
                    }
                    // Existencia is set in both paths to the balance after this row, e.g. 100, 70
                    // and 80 for the movements E 100, S 30, E 10.
                    lotesMovimientosDetalle.Existencia = Saldo;

                    // Each movement is sent to Update as soon as it is processed, so a failure on
                    // a later row happens after earlier movements were already passed on.
                    servicioLotesMD.Update(lotesMovimientosDetalle);

                    // contReg becomes 1 after the first movement, which is what lets the following
                    // rows count toward entries and salidas.
                    contReg++;
                }


            }
             
            //Grabar el ultimo lote De Inventario
            
            if (idLotedeInventario != 0)
            {
                //Grabar
                LotesdeInventario lotesdeInventario = new LotesdeInventario();
                // Saves the last lot the loop accumulated, in the same way as inside it; with no
                // rows idLotedeInventario is still 0 and nothing is saved.
                LotesdeInventario lotesdeInventarioAux = new LotesdeInventario();
                Boolean continua = false;
                try
                {
                    lotesdeInventarioAux = NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()).Load<LotesdeInventario>(idLotedeInventario);
                    continua = NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()).Contains(lotesdeInventarioAux);
                }
                catch
                {
                    continua = false;
                }

                if (continua)
                {
                    lotesdeInventario = lotesdeInventarioAux;

                }
                else
                {
                    lotesdeInventario.Id = idLotedeInventario;
                    lotesdeInventario.Empresa = new EmpresaDTO() { Id = idEmpresa };
                    lotesdeInventario.Sucursal = new SucursalDTO() { Id = idSucursal };
                    lotesdeInventario.CuentaInventario = new CuentaInventarioDTO() { Id = idCuentaInventario };
                    lotesdeInventario.Articulo = new ArticuloDTO() { Id = idArticulo };
                    lotesdeInventario.Numero = numero;
                    lotesdeInventario.Identificador = identificador;
                    lotesdeInventario.FechaRegistro = FechaRegistro;
                    lotesdeInventario.FechaUltimoMovimiento = FechaUltimoMovto;
                    lotesdeInventario.FechaCaducidad = FechaCaducidad;
                    lotesdeInventario.CodigoCaducidad = CodigoCaducidad;
                    lotesdeInventario.ConceptoES = new ConceptoEntradaSalida() { Id = idConcepto };
                    lotesdeInventario.ConceptoESUltimoMovimiento = new ConceptoEntradaSalida() { Id = idConceptoUltimoMovto };
                    lotesdeInventario.CantidadOriginal = cantidadOriginal;
                    lotesdeInventario.CantidadUltimoMovimiento = cantidadUltimoMovimiento;
                    lotesdeInventario.Descripcion = Descripcion;
                    lotesdeInventario.DescripcionAdicional = DescripcionAdicional;
                    lotesdeInventario.Estatus = new TiposdeEstatusdeLotes() { Id = idEstatus };
                    lotesdeInventario.EsProduccionInterna = esProduccionInterna;
                    lotesdeInventario.NombreEstatus = nombreEstatus;
                }
                
                lotesdeInventario.CantidadEnEntradas = CantidadEnEntradas;
                lotesdeInventario.CantidadEnSalidas = CantidadEnSalidas;
                lotesdeInventario.Saldo = Saldo;
                
                Update(lotesdeInventario);
            }
         
       
            string descripcionBitacora = string.Empty;
            // The bitácora entry is written only when rows were found, using the session company
            // and branch and the fixed description Regenerar Saldos de Lotes rather than the
            // accion text built above.
            if (LotesMovimientos.Rows.Count > 0)
             {
                // Evento a guardar en la bitácora.
              
                string accion = "Se recalcularon saldos de Lotes de Inventario    el :" + DateTime.Now.ToString("dd/MMM/yyyy").ToUpper() + "  ";

                    // Construir el Dto de la bitácora.
                    VelleLio.Infraestructure.Core.Bitacora bitacora = new VelleLio.Infraestructure.Core.Bitacora()
                    {
                        Catalogo = "RegenerarLotesdeInventario",
                        Fecha = DateTime.Now,
                        Descripcion = "Regenerar Saldos de Lotes",
                        IdEmpresa = int.Parse(sm.idEmpresa),
                        NombreEmpresa = sm.nombreEmpresa.ToString(),
                        IdSucursal = int.Parse(sm.idSucursal),
                        NombreSucursal = sm.nombreSucursal.ToString(),
                        IdUsuario = int.Parse(sm.idUsuario.ToString()),
                        NombreUsuario = sm.nombreUsuario.ToString(),
                        TipoMovimiento = VelleLio.Infraestructure.Core.EnumTipoMovimiento.Cambio,
                    };

                    // Insertar en la bitácora.
                    servicioBitacora.GrabarBitacora(bitacora, sm.cadenaConexion.ToString(), true);
                }

            // The same success text is returned whether or not any lot matched the filters.
            return "Calculo de Saldos de Lotes terminada Correctamente";

        }
        /// <summary>
        /// Same replay as the filtered overload, restricted only by lot id. Its classification adds
        /// codes 98 and 190 to cargo: 190 therefore moves from abono to cargo here, while 98 was
        /// already cargo as a value below 100.
        /// </summary>
        public string RegenerarSaldoslotes( long pidLote)
        {
            //inyecciones necesarias
            IApplicationContext applicationContext = ContextRegistry.GetContext();
            IServiciosSesionUsuario serviciosSesionUsuario = (IServiciosSesionUsuario)applicationContext.GetObject("ServiciosSesionUsuario");
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBitacora servicioBitacora = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBitacora)applicationContext.GetObject("ServiciosBitacora");
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicioBDGenerico = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)applicationContext.GetObject("ServiciosBaseDatos");
            SqlTransaction lcurrentTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosLotesMovimientosDetalle servicioLotesMD = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosLotesMovimientosDetalle)applicationContext.GetObject("ServiciosLotesMovimientosDetalle");

            string where = " where 1 = 1 ";
            // With no company or branch filter, a pidLote of 0 recalculates lots of every company
            // and branch that have movement rows.
            if (pidLote != 0) { where = where + " and lot.Id = " + pidLote + " "; }
            StringBuilder StrConsulta1 = new StringBuilder();
            StrConsulta1.Append(" select art.id,art.clave,lot.*,lod.* , mid.cargoAbono , ces.clave ");
            StrConsulta1.Append(" from tblLotesdeInventario lot ");
            StrConsulta1.Append(" inner join tblArticulos art on art.id = lot.idArticulo ");
            StrConsulta1.Append(" inner join tblLotesMovimientosDetalle lod on lod.idLote = lot.id ");
            StrConsulta1.Append(" left join tblMovimientosInventariosDetalle mid on mid.id = lod.idMovimientoInventarioDetalle ");
            StrConsulta1.Append(" left join tblCuentasInventario cui on cui.id = lot.idCuentaInventario ");
            StrConsulta1.Append(" left join tblConceptoEntradaSalida ces on ces.id = mid.idConceptoEntradaSalida ");
            StrConsulta1.Append(where);
            // The same grouping order as in the filtered overload is needed, since the loop relies
            // on each lot's rows arriving together and in date order.
            StrConsulta1.Append("  order by  lot.idEmpresa, lot.idSucursal, art.clave, lot.idCuentaInventario, lot.Id,lod.fecha , lod.id ");
            string SQL = StrConsulta1.ToString();

            // The whole result is held in memory; with pidLote 0 it holds every lot movement row
            // in the database.
            System.Data.DataTable LotesMovimientos = servicioBDGenerico.ObtenerDataTable(lcurrentTransaction, SQL);
            
            //variables bariables para el ciclo
            int idArticuloActual = 0;
            int idCuentaActual = 0;
            int idLotedeInventario = 0;
            int idEmpresa = 0;
            int idSucursal = 0;
            int idCuentaInventario = 0;
            long idArticulo = 0;
            int numero = 0;   
            string identificador = "";
            DateTime  FechaRegistro=DateTime.Now  ;                
            DateTime FechaUltimoMovto=DateTime.Now  ;                   
            DateTime? FechaCaducidad=null ;                
            string CodigoCaducidad="" ;               
            int idConcepto = 0;  
            int idConceptoUltimoMovto = 0;   
            decimal cantidadOriginal = 0 ;               
            decimal cantidadEnSalidas = 0 ;                
            decimal cantidadEnEntradas = 0 ;                
            decimal saldo = 0;                
            decimal  cantidadUltimoMovimiento = 0;                  
            string Descripcion="" ;                   
            string DescripcionAdicional = ""; 

            int idEstatus = 0;   
            Boolean esProduccionInterna = false ;              
            string nombreEstatus = "" ;

            //Resultados
            decimal Saldo = 0;
            decimal CantidadAnterior = 0;
            decimal CantidadMovimiento = 0;
            decimal CantidadEnEntradas = 0;
            decimal CantidadEnSalidas = 0;
            int contReg = 0;
            if (LotesMovimientos.Rows.Count > 0)
            {
                long idLotesMovimientosD = 0;
                foreach (DataRow dr in LotesMovimientos.Rows)
                {
                    // Group change works as in the filtered overload: a different article, account
                    // or lot id starts a new lot, and the previous one is saved only on a lot id
                    // change.
                    if (idArticuloActual == 0 || idArticuloActual != int.Parse(dr[0].ToString()) || idCuentaActual == 0 || idCuentaActual != int.Parse(dr[5].ToString()) || idLotedeInventario == 0 || idLotedeInventario != int.Parse(dr[2].ToString()))
                    {
                        if (idArticuloActual != 0 && idCuentaActual != 0 && idLotedeInventario != 0 && idLotedeInventario != int.Parse(dr[2].ToString()) )
                        {
                            //Grabar
                            LotesdeInventario lotesdeInventario = new LotesdeInventario();
                            LotesdeInventario lotesdeInventarioAux = new LotesdeInventario();
                            Boolean continua = false;
                            try
                            {
                                // When the session holds the lot, the replayed totals are written
                                // onto that instance and Update receives it; otherwise the lot is
                                // rebuilt from its first row.
                                lotesdeInventarioAux = NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()).Load<LotesdeInventario>(idLotedeInventario);
                                continua = NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()).Contains(lotesdeInventarioAux);
                            }
                            catch
                            {
                                continua = false;
                            }

                            if (continua)
                            {
                                lotesdeInventario = lotesdeInventarioAux;

                            }
                            else
                            {
                                lotesdeInventario.Id = idLotedeInventario;
                                lotesdeInventario.Empresa = new EmpresaDTO() { Id = idEmpresa };
                                lotesdeInventario.Sucursal = new SucursalDTO() { Id = idSucursal };
                                lotesdeInventario.CuentaInventario = new CuentaInventarioDTO() { Id = idCuentaInventario };
                                lotesdeInventario.Articulo = new ArticuloDTO() { Id = idArticulo };
                                lotesdeInventario.Numero = numero;
                                lotesdeInventario.Identificador = identificador;
                                lotesdeInventario.FechaRegistro = FechaRegistro;
                                
                                lotesdeInventario.FechaUltimoMovimiento = FechaUltimoMovto;
                                lotesdeInventario.FechaCaducidad = FechaCaducidad;
                                lotesdeInventario.CodigoCaducidad = CodigoCaducidad;
                                lotesdeInventario.ConceptoES = new ConceptoEntradaSalida() { Id = idConcepto };
                                lotesdeInventario.ConceptoESUltimoMovimiento = new ConceptoEntradaSalida() { Id = idConceptoUltimoMovto };
                                lotesdeInventario.CantidadOriginal = cantidadOriginal;
                                lotesdeInventario.CantidadUltimoMovimiento = cantidadUltimoMovimiento;
                                lotesdeInventario.Descripcion = Descripcion;
                                lotesdeInventario.DescripcionAdicional = DescripcionAdicional;
                                lotesdeInventario.Estatus = new TiposdeEstatusdeLotes() { Id = idEstatus };
                                lotesdeInventario.EsProduccionInterna = esProduccionInterna;
                                lotesdeInventario.NombreEstatus = nombreEstatus;
                            }

                            lotesdeInventario.CantidadEnEntradas = CantidadEnEntradas;
                            lotesdeInventario.CantidadEnSalidas = CantidadEnSalidas;
                            lotesdeInventario.Saldo = Saldo;

                            Update(lotesdeInventario);
                        }
                        //Variables del nuevo lote
                        idLotedeInventario = int.Parse(dr[2].ToString());
                        idEmpresa = int.Parse(dr[3].ToString());
                        idSucursal = int.Parse(dr[4].ToString());
                        idCuentaInventario = int.Parse(dr[5].ToString());
                        idArticulo =  long.Parse(dr[6].ToString());
                        numero = int.Parse(dr[7].ToString());     
                        identificador = dr[8].ToString();     

                        if (dr[9] != null) { if (dr[9].ToString() != "") { FechaRegistro = Convert.ToDateTime(dr[9].ToString()); } }                
                        if (dr[10] != null) { if (dr[10].ToString() != "") { FechaUltimoMovto = Convert.ToDateTime(dr[10].ToString()); } }
                        if (dr[11] != null) { if (dr[11].ToString() != "") { FechaCaducidad = Convert.ToDateTime(dr[11].ToString()); } else { FechaCaducidad = null; } }
                        CodigoCaducidad = dr[12].ToString();

                        idConcepto = int.Parse(dr[13].ToString());
                        idConceptoUltimoMovto = int.Parse(dr[14].ToString());

                        cantidadOriginal = decimal.Parse(dr[15].ToString());
                        cantidadEnSalidas= decimal.Parse(dr[16].ToString());
                        cantidadEnEntradas = decimal.Parse(dr[17].ToString());
                        saldo = decimal.Parse(dr[18].ToString());
                        cantidadUltimoMovimiento = decimal.Parse(dr[19].ToString());
                        Descripcion = dr[20].ToString();
                        DescripcionAdicional = dr[21].ToString(); 

                        idEstatus = int.Parse(dr[22].ToString());
                        esProduccionInterna = false;
                        nombreEstatus = dr[24].ToString();

                        idArticuloActual = int.Parse(dr[0].ToString());
                        idCuentaActual = int.Parse(dr[5].ToString());
                        idLotedeInventario = int.Parse(dr[2].ToString());

                        //reinicar totales
                        Saldo = 0;
                        // Each lot's replay starts from a zero balance and zero totals.
                        CantidadAnterior = 0;
                        CantidadMovimiento = 0;
                        CantidadEnEntradas = 0;
                        CantidadEnSalidas = 0;
                        contReg = 0;
                        CantidadAnterior = decimal.Parse(dr[15].ToString());

                    }

                    // Movement id and quantity come from positions 25 and 30 of every row,
                    // including the lot's first.
                    idLotesMovimientosD = long.Parse(dr[25].ToString());
                    CantidadMovimiento = decimal.Parse(dr[30].ToString());
                    int ConceptoCatalogoSAT ;
                    
                    if (dr[40] == System.DBNull.Value)
                    {
                       ConceptoCatalogoSAT = 0;
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(dr[40].ToString()))
                        {
                            ConceptoCatalogoSAT = 0;
                        }
                        else
                        {
                            ConceptoCatalogoSAT = int.Parse(dr[40].ToString());
                        }
                    }
                    
                    // Example for this overload: code 190 is cargo and adds, 150 is abono and
                    // subtracts, 98 is cargo, and 0, 100 or 250 fall back to the E/S flag.
                    Boolean EsCargo = (ConceptoCatalogoSAT < 100 || ConceptoCatalogoSAT == 201 || ConceptoCatalogoSAT == 98 || ConceptoCatalogoSAT == 190) && ConceptoCatalogoSAT != 0;  
                    Boolean EsAbono = (ConceptoCatalogoSAT > 100 && ConceptoCatalogoSAT < 201 && ConceptoCatalogoSAT != 98 && ConceptoCatalogoSAT != 190) && ConceptoCatalogoSAT != 0;      

                    // Salidas subtract without any floor, so the balance can go negative; the
                    // first row is left out of the entry and salida totals.
                    if (EsCargo  || dr[32].ToString() == "E" )
                    {
                        Saldo = Saldo + CantidadMovimiento;
                        if (contReg != 0)
                        {
                            CantidadEnEntradas = CantidadEnEntradas + CantidadMovimiento;
                        }
                    }
                    else if (EsAbono || dr[32].ToString() == "S" )
                    {
                        Saldo = Saldo - CantidadMovimiento;
                        if (contReg != 0)
                        {
                            CantidadEnSalidas = CantidadEnSalidas + CantidadMovimiento;
                        }
                    }



                    LotesMovimientosDetalle lotesMovimientosDetalle = new LotesMovimientosDetalle();
                    LotesMovimientosDetalle lotesMovimientosDetalleAux = new LotesMovimientosDetalle();
                    Boolean continuaMD = false;
                    try
                    {
                        // Get by entity name returns the session's movement when present;
                        // otherwise an object with the same id is filled from the row values.
                        lotesMovimientosDetalleAux = (LotesMovimientosDetalle)NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()).Get("LotesMovimientosDetalle", idLotesMovimientosD);
                        continuaMD = NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()).Contains(lotesMovimientosDetalleAux);
                    }
                    catch
                    {
                        continuaMD = false;
                    }

                    if (continuaMD)
                    {
                        lotesMovimientosDetalle = lotesMovimientosDetalleAux;

                    }
                    else
                    {

                        lotesMovimientosDetalle.Id = idLotesMovimientosD;
                        lotesMovimientosDetalle.LoteId = idLotedeInventario;
                        lotesMovimientosDetalle.Lote = new LotesdeInventario() { Id = idLotedeInventario };
                        if (!(dr[27] == (System.DBNull.Value)))
                        {
                            if (!(string.IsNullOrEmpty(dr[27].ToString())))
                            { lotesMovimientosDetalle.MovimientoInventarioDetalle = new MovimientoInventarioDetalleDTO() { Id = long.Parse(dr[27].ToString()) }; } 
                        }
                        if (!(dr[32] == (System.DBNull.Value)))
                        {
                            if (!(string.IsNullOrEmpty(dr[32].ToString())))
                            { lotesMovimientosDetalle.EsEntradaSalida = dr[32].ToString(); }
                        }
                        if (!(dr[36] == (System.DBNull.Value)))
                        {
                            if (!(string.IsNullOrEmpty(dr[36].ToString())))
                            { lotesMovimientosDetalle.ComprobanteSerie = dr[36].ToString(); }
                        }

                        if (!(dr[37] == (System.DBNull.Value)))
                        {
                            if (!(string.IsNullOrEmpty(dr[37].ToString())))
                            { lotesMovimientosDetalle.ComprobanteFolio = int.Parse(dr[37].ToString()); }
                        }

                        if (!(dr[37] == (System.DBNull.Value)))
                        {
                            if (!(string.IsNullOrEmpty(dr[37].ToString())))
                            { lotesMovimientosDetalle.ComprobanteFolio = int.Parse(dr[37].ToString()); }
                        }

                        lotesMovimientosDetalle.Fecha = Convert.ToDateTime(dr[28].ToString());
                        lotesMovimientosDetalle.Cantidad = CantidadMovimiento;  
                    }
                    // Existencia again records the balance after this movement, so running the
                    // method twice on unchanged data writes the same values.
                    lotesMovimientosDetalle.Existencia = Saldo;

                    servicioLotesMD.Update(lotesMovimientosDetalle);

                    contReg++;
                }


            }
             
            //Grabar el ultimo lote De Inventario
            
            if (idLotedeInventario != 0)
            {
                //Grabar
                LotesdeInventario lotesdeInventario = new LotesdeInventario();
                // After the loop the lot still held in the variables is saved; a run for a single
                // non-zero pidLote saves its lot only here, never inside the loop.
                LotesdeInventario lotesdeInventarioAux = new LotesdeInventario();
                Boolean continua = false;
                try
                {
                    lotesdeInventarioAux = NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()).Load<LotesdeInventario>(idLotedeInventario);
                    continua = NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()).Contains(lotesdeInventarioAux);
                }
                catch
                {
                    continua = false;
                }

                if (continua)
                {
                    lotesdeInventario = lotesdeInventarioAux;

                }
                else
                {
                    lotesdeInventario.Id = idLotedeInventario;
                    lotesdeInventario.Empresa = new EmpresaDTO() { Id = idEmpresa };
                    lotesdeInventario.Sucursal = new SucursalDTO() { Id = idSucursal };
                    lotesdeInventario.CuentaInventario = new CuentaInventarioDTO() { Id = idCuentaInventario };
                    lotesdeInventario.Articulo = new ArticuloDTO() { Id = idArticulo };
                    lotesdeInventario.Numero = numero;
                    lotesdeInventario.Identificador = identificador;
                    lotesdeInventario.FechaRegistro = FechaRegistro;
                    lotesdeInventario.FechaUltimoMovimiento = FechaUltimoMovto;
                    lotesdeInventario.FechaCaducidad = FechaCaducidad;
                    lotesdeInventario.CodigoCaducidad = CodigoCaducidad;
                    lotesdeInventario.ConceptoES = new ConceptoEntradaSalida() { Id = idConcepto };
                    lotesdeInventario.ConceptoESUltimoMovimiento = new ConceptoEntradaSalida() { Id = idConceptoUltimoMovto };
                    lotesdeInventario.CantidadOriginal = cantidadOriginal;
                    lotesdeInventario.CantidadUltimoMovimiento = cantidadUltimoMovimiento;
                    lotesdeInventario.Descripcion = Descripcion;
                    lotesdeInventario.DescripcionAdicional = DescripcionAdicional;
                    lotesdeInventario.Estatus = new TiposdeEstatusdeLotes() { Id = idEstatus };
                    lotesdeInventario.EsProduccionInterna = esProduccionInterna;
                    lotesdeInventario.NombreEstatus = nombreEstatus;
                }
                
                lotesdeInventario.CantidadEnEntradas = CantidadEnEntradas;
                lotesdeInventario.CantidadEnSalidas = CantidadEnSalidas;
                lotesdeInventario.Saldo = Saldo;
                
                Update(lotesdeInventario);
            }
         
       
            string descripcionBitacora = string.Empty;
            // As in the filtered overload, the bitácora entry is skipped when no row matched.
            if (LotesMovimientos.Rows.Count > 0)
             {
                // Evento a guardar en la bitácora.
              
                string accion = "Se recalcularon saldos de Lotes de Inventario    el :" + DateTime.Now.ToString("dd/MMM/yyyy").ToUpper() + "  ";

                    // Construir el Dto de la bitácora.
                    VelleLio.Infraestructure.Core.Bitacora bitacora = new VelleLio.Infraestructure.Core.Bitacora()
                    {
                        Catalogo = "RegenerarLotesdeInventario",
                        Fecha = DateTime.Now,
                        Descripcion = "Regenerar Saldos de Lotes",
                        IdEmpresa = int.Parse(sm.idEmpresa),
                        NombreEmpresa = sm.nombreEmpresa.ToString(),
                        IdSucursal = int.Parse(sm.idSucursal),
                        NombreSucursal = sm.nombreSucursal.ToString(),
                        IdUsuario = int.Parse(sm.idUsuario.ToString()),
                        NombreUsuario = sm.nombreUsuario.ToString(),
                        TipoMovimiento = VelleLio.Infraestructure.Core.EnumTipoMovimiento.Cambio,
                    };

                    // Insertar en la bitácora.
                    servicioBitacora.GrabarBitacora(bitacora, sm.cadenaConexion.ToString(), true);
                }

            return "Calculo de Saldos de Lotes terminada Correctamente";

        }
        /// <summary>
        /// Returns the lot movements tied to one inventory movement detail id, straight from the
        /// DAO.
        /// </summary>
        public List<LotesMovimientosDetalle> ObtenerLotesporIdMovimientoInventarioDetalle(long idMID)
        {
            return _DAO.ObtenerLotesporIdMovimientoInventarioDetalle(idMID);
        }

        /// <summary>
        /// Attaches available lots to each lot-managed line of a sale, either keeping one line with
        /// its lot list or splitting it into one cloned line per lot identifier when lotePorDetalle
        /// is set. Nothing changes unless the sale's TipoComprobanteVenta has an inventory account
        /// and concept with non-zero ids. Detalle is replaced by the new list at the end, so lines
        /// kept by neither rule are dropped. surtirSoloExistencia relaxes the shortage checks and
        /// SoloSurteLotes rejects lines whose article has no lot handling.
        /// </summary>
        public Venta AsignarLotesaVentaDetalleAutomatico(Venta venta, Boolean surtirSoloExistencia = false, Boolean lotePorDetalle = false, SuperADMINISTRADOR.Core.enumOrdenadoLotesDisponibles ordenado = SuperADMINISTRADOR.Core.enumOrdenadoLotesDisponibles.FIFO, Boolean SoloSurteLotes = false)
        {
            //inyecciones necesarias
            IApplicationContext applicationContext = ContextRegistry.GetContext();
           SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosConfiguracionGlobal servicioConfigGlobales = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosConfiguracionGlobal)applicationContext.GetObject("ServiciosConfiguracionGlobal");
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicioBDGenerico = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)applicationContext.GetObject("ServiciosBaseDatos");
            System.Data.SqlClient.SqlTransaction lcurrentTransaction = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosTipoComprobanteVenta servicioTCV = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosTipoComprobanteVenta)applicationContext.GetObject("ServiciosTipoComprobanteVenta");
            TipoComprobanteVenta tcv;

            // The comprobante type is reloaded by id, so the account and concept checks below use
            // the stored type, not what the sale object carries.
            tcv = servicioTCV.FindById(venta.TipoComprobanteVenta.Id);

            // The three nested checks mean that a type without account or concept, or with either
            // id equal to 0, returns the sale untouched.
            if (tcv.CuentaInventario != null)
            {
                if (tcv.ConceptoInventario != null)
                {
                    if (tcv.CuentaInventario.Id != 0 && tcv.ConceptoInventario.Id != 0)
                    {
                        // A null Detalle is treated as empty, which still ends with venta.Detalle
                        // set to an empty list.
                        IList<VentaDetalle> lestDetalle = venta.Detalle != null ? venta.Detalle : new List<VentaDetalle>();
                        IList<VentaDetalle> lestDetalleNuevo = new List<VentaDetalle>();
                        string pNombreArticulo = "";
                        foreach (VentaDetalle vd in lestDetalle)
                        {
                            VentaDetalle ventaDetalle = vd;
                            // ManejoLotes is read from the database for every line and written
                            // onto the line's article, replacing the value already there; a NULL
                            // column counts as false.
                            string consulta1 = string.Format("select isnull(manejoLotes,0) from tblArticulos where id = {0} ", ventaDetalle.Articulo.Id);
                            ventaDetalle.Articulo.ManejoLotes = Convert.ToBoolean(servicioBDGenerico.ExecuteScalar(lcurrentTransaction, consulta1));
                            if (ventaDetalle.Articulo.ManejoLotes)
                            {
                                // Asks for lots with balance and soloLotesASurtir true, so
                                // lstLotes holds only the lots the greedy allocator picked for
                                // Cantidad1, each with CantidadMovimientoActual set. The ordenado
                                // argument may be replaced inside that method by the configured
                                // ordering.
                                List<LotesdeInventario> lstLotes = ObtenerLotesDisponiblesPorEmpresaSucursalCuentaArticulo(venta.Empresa.Id, venta.Sucursal.Id, ventaDetalle.CuentaInventario.Clave, ventaDetalle.Articulo.Clave, (int)enumTipoSaldoLotes.ConSaldo, ventaDetalle.Cantidad1, true, ordenado);
                                Boolean mandaAProcesar ;
                                if (lotePorDetalle)
                                {
                                    // No split is needed when at most one lot was picked, the
                                    // picked amounts sum to exactly Cantidad1 and nothing has been
                                    // delivered; otherwise lotePorDetalle splits. Example:
                                    // Cantidad1 5 served by one lot of 5 stays one line; lots of 3
                                    // and 2 split.
                                    if (lstLotes.Count <= 1 && !(lstLotes.Sum(f=>f.CantidadMovimientoActual) != ventaDetalle.Cantidad1) && ventaDetalle.CantidadEntregada <= 0 )
                                    {
                                        mandaAProcesar = false;
                                    }
                                    else
                                    {
                                        mandaAProcesar = true;
                                    }
                                }
                                else
                                {
                                    mandaAProcesar = false;
                                }

                                // Zero picked lots under lotePorDetalle usually reach the split
                                // path, since their sum 0 differs from a positive Cantidad1; the
                                // loop then adds nothing and the line is dropped.
                                if (mandaAProcesar)
                                {
                                    // UltimoIdentificador, conteoLote and cantidadDetalleOrigal
                                    // drive the split: one output line per new identifier, with
                                    // amounts scaled against the line's original quantity read on
                                    // the first group.
                                    string UltimoIdentificador = "";
                                    int conteoLote = 1;
                                    decimal cantidadDetalleOrigal = 0;
                                    foreach (LotesdeInventario l in lstLotes)
                                    {
                                        LotesdeInventario lote = l;
                                        // A group starts whenever the identifier differs from the
                                        // previous lot's; every lot in lstLotes with that
                                        // identifier is gathered and their assigned quantities
                                        // summed, so several lot rows sharing one identifier
                                        // become a single line.
                                        if (UltimoIdentificador != lote.Identificador)
                                        {
                                            UltimoIdentificador = lote.Identificador;
                                            List<LotesdeInventario> MuestraLote = lstLotes.Where(f => f.Identificador == UltimoIdentificador).ToList();
                                            decimal suma = MuestraLote.Sum(f => f.CantidadMovimientoActual);
                                            VentaDetalle vdAux = new VentaDetalle();
                                       
                                   
                                            if (conteoLote == 1)
                                            {
                                                // Cantidad1Original is read once for the first group
                                                // and reused for the rest; a value of 0 is replaced
                                                // by 1 in the division below.
                                                cantidadDetalleOrigal = ventaDetalle.Cantidad1Original;
                                            }


                                         
                                            // Each group starts from a copy of the source line
                                            // made by Tools.ClonarJson, and the amounts below are
                                            // scaled on that copy rather than on ventaDetalle.
                                            vdAux= Tools.ClonarJson<VentaDetalle>(ventaDetalle);

                                            vdAux.Cantidad1 = suma; 
                                            // The factor is the group's share of the original
                                            // quantity, multiplied by 100 and then divided by 100
                                            // again. Example: original 10 and group 4 give 40 then
                                            // 0.4, so a Total of 116 becomes 46.4 and a Subtotal
                                            // of 100 becomes 40.
                                            decimal FactorProporcional = ((vdAux.Cantidad1 * 100) / (cantidadDetalleOrigal == 0? 1: cantidadDetalleOrigal));
                                            FactorProporcional = FactorProporcional /100;
                                             
                                            // Line amounts are rounded to 6 decimals through DecTo
                                            // after scaling, so the split lines can add up to
                                            // slightly more or less than the source amounts.
                                            vdAux.DescuentoUnidadMedidaTotal = DecTo(vdAux.DescuentoUnidadMedidaTotal * FactorProporcional, 6);
                                            vdAux.ImporteIvaDetalle = DecTo(vdAux.ImporteIvaDetalle * FactorProporcional, 6);
                                            vdAux.SubTotalAntesDescuento = DecTo(vdAux.SubTotalAntesDescuento * FactorProporcional, 6);
                                            vdAux.SubTotalAntesIva = DecTo(vdAux.SubTotalAntesIva * FactorProporcional, 6);
                                            vdAux.Subtotal = DecTo(vdAux.Subtotal * FactorProporcional, 6);
                                            vdAux.Total = DecTo(vdAux.Total * FactorProporcional, 6);
                                            
                                            if (vdAux.Impuestos != null)
                                            {
                                                foreach (VentaImpuesto imp in vdAux.Impuestos)
                                                {
                                                    // Tax base and amount are scaled by the same factor
                                                    // and rounded to 4 decimals.
                                                    imp.Base = DecTo(imp.Base * FactorProporcional, 4);
                                                    imp.Importe = DecTo(imp.Importe * FactorProporcional, 4);

                                                    // For rates that format as 8 or 16 with no decimals,
                                                    // the amount expression reduces to Base * Tasa /
                                                    // 100, so the tax is recomputed from the scaled base
                                                    // and not rounded again. Example: base 40 at rate 16
                                                    // gives 6.4 whatever the scaled amount was.
                                                    if (imp.Tasa.ToString("0") == "8" || imp.Tasa.ToString("0") == "16")
                                                    {
                                                         decimal baseCalculo = (imp.Base * (imp.Tasa / 100));
                                                         decimal ImportePermitido = imp.Importe - (imp.Importe - baseCalculo); 
                                                         imp.Importe = ImportePermitido;
                                                    }
                                                }
                                            }
                                            // The group's lots go to LotesTemporal, which the
                                            // second pass turns into the description text and the
                                            // Lotes string.
                                            vdAux.LotesTemporal = MuestraLote;
                                            lestDetalleNuevo.Add(vdAux);
                                            conteoLote ++;
                                        }
                                    }
                                }
                                else
                                {
                                    // Without a split the line is kept only with exactly one lot,
                                    // or with no lots while surtirSoloExistencia is false; with
                                    // two or more lots, or no lots while surtirSoloExistencia is
                                    // true, it is not added and so disappears from venta.Detalle.
                                    if (lstLotes.Count == 1 || (! (lstLotes.Count != 0 || surtirSoloExistencia) ))
                                    {
                                        ventaDetalle.LotesTemporal = lstLotes;
                                        lestDetalleNuevo.Add(ventaDetalle);
                                    }
                                }
                            }
                            else
                            {
                                // Articles without lot handling are kept unchanged unless
                                // SoloSurteLotes is set, in which case the first such line aborts
                                // the whole assignment with an exception naming its key and
                                // quantity; this throw is outside the try below and is not
                                // rewrapped.
                                if (SoloSurteLotes)
                                {
                                    ventaDetalle.Lotes = "";
                                    throw new VelleLioException("El siguiente Articulo no tiene indicado que maneja LOTES y no se le puede Asignar Lotes:  Articulo: " + ventaDetalle.Articulo.Clave + ",  Cantidad: [" + ventaDetalle.Cantidad1 + "]");
                                }
                                else
                                {
                                    lestDetalleNuevo.Add(ventaDetalle);
                                }
                            }
                        }
                        try
                        {
                        // Second pass over the kept lines: checks coverage and writes the lot
                        // description and Lotes string; any exception here, the shortage ones
                        // included, is logged and rewrapped with the sale series and folio.
                        foreach (VentaDetalle vd in lestDetalleNuevo)
                        {
                            VentaDetalle ventaDetalle = vd;
                            if (ventaDetalle.Articulo.ManejoLotes)
                            {
                                // totalLotes is what the picked lots provide for this line; for a
                                // split line it equals its own Cantidad1.
                                decimal totalLotes = ventaDetalle.LotesTemporal.Sum(p => p.CantidadMovimientoActual);
                                string mensaje = "No hay Lotes suficientes para cubrir la cantidad en el Venta Detalle:[" + venta.Serie + venta.Folio + " Articulo:" + pNombreArticulo + " Cantidad :" + ventaDetalle.Cantidad1 + "]";
                                // With surtirSoloExistencia false, no coverage or a total below
                                // Cantidad1 throws; with it true neither check throws and
                                // Cantidad1 is left as it is. Example: Cantidad1 10 covered by
                                // lots of 6 throws unless surtirSoloExistencia is true.
                                if (totalLotes == 0 && !surtirSoloExistencia)
                                {
                                    throw new VelleLioException(mensaje);
                                }
                                else
                                {
                                    if (ventaDetalle.Cantidad1 > totalLotes && !(surtirSoloExistencia))
                                    {
                                        if (surtirSoloExistencia)
                                        {
                                            ventaDetalle.Cantidad1 = totalLotes;
                                        }
                                        else
                                        {
                                            throw new VelleLioException(mensaje);
                                        }
                                    }
                                }

                                pNombreArticulo = ventaDetalle.Articulo.Clave + " " + ventaDetalle.Articulo.Nombre;
                                StringBuilder idsLotesPor = new StringBuilder();
                                if (ventaDetalle.LotesTemporal.Count > 0)
                                {
                                    // The description restarts from DescripcionAdicional when
                                    // present, otherwise from the article name, and each lot with
                                    // a positive assigned quantity adds one more line after a CR
                                    // LF.
                                    if (!string.IsNullOrEmpty(ventaDetalle.DescripcionAdicional))
                                    {
                                        ventaDetalle.Descripcion = ventaDetalle.DescripcionAdicional;
                                    }
                                    else
                                    {
                                        ventaDetalle.Descripcion = ventaDetalle.Articulo.Nombre;
                                    }
                                    foreach (LotesdeInventario l in ventaDetalle.LotesTemporal)
                                    {
                                       LotesdeInventario lote = l;

                                       if (lote.CantidadMovimientoActual > 0)
                                       {

                                           string InfoLote = "";
                                           // Each lot text ends with a comma and a space; the
                                           // caducity date is included only when the lot has one,
                                           // formatted dd/MM/yyyy.
                                           if(lote.FechaCaducidad.HasValue)
                                           {
                                               InfoLote = string.Format("Lote: {0} - Cant: {1} - Cad: {2}, ", lote.Identificador, lote.CantidadMovimientoActual.ToString("#,##0.00####"), lote.FechaCaducidad.Value.ToString("dd/MM/yyyy"));
                                           }
                                           else
                                           {
                                               InfoLote = string.Format("Lote: {0} - Cant: {1}, ", lote.Identificador, lote.CantidadMovimientoActual.ToString("#,##0.00####"));
                                           }
                                           ventaDetalle.Descripcion = ventaDetalle.Descripcion + "\r\n" + InfoLote;
                                           // InfoLoteDesc keeps only the last lot's text, with
                                           // every comma removed from it.
                                           ventaDetalle.InfoLoteDesc = InfoLote.Replace(",", "");
                                           // Lotes collects id|quantity pairs separated by commas.
                                           // Example: lot 5 with 3 and lot 9 with 2 give 5|3,9|2
                                           // once the trailing comma is cut below.
                                           idsLotesPor.Append(string.Format("{0}|{1},", lote.Id, lote.CantidadMovimientoActual));
                                       }
                                    }
                                    if (!string.IsNullOrEmpty(idsLotesPor.ToString()))
                                    {
                                        // Cuts the final comma and space of the last lot text from
                                        // the description and the trailing comma from the Lotes
                                        // string; both end that way once at least one pair was
                                        // appended.
                                        ventaDetalle.Descripcion = ventaDetalle.Descripcion.Substring(0, ventaDetalle.Descripcion.Length - 2);
                                        ventaDetalle.Lotes = idsLotesPor.ToString().Substring(0, idsLotesPor.ToString().Length - 1);
                                    }
                                    else
                                    {
                                        // When every lot had a zero quantity no pair was written,
                                        // so Lotes is cleared and the description falls back to
                                        // the plain article name.
                                        ventaDetalle.Lotes = "";
                                        ventaDetalle.Descripcion = ventaDetalle.Articulo.Nombre;
                                    }
                                    
                                }
                                else
                                {
                                    ventaDetalle.Lotes = "";
                                    ventaDetalle.Descripcion = ventaDetalle.Articulo.Nombre;
                                }
                            }
                        }
                        }
                        catch (Exception exc)
                        {
                            // The message carries venta.Serie and Folio and only exc.Message of
                            // the caught error; the logger needs a live HttpContext request.
                            ILog log = LogManager.GetLogger(System.Web.HttpContext.Current.Request.Url.ToString());
                            log.Error(exc);
                            throw new VelleLioException("Problemas al Asignar Lotes:[" + venta.Serie + venta.Folio + " Articulo:" + pNombreArticulo + " Datos Ténicos :" + exc.Message + "]");
                        }
                        
                        
                        // The sale's line list is replaced as a whole, in the order of the source
                        // lines, so split copies stand where their source line was and dropped
                        // lines are gone.
                        venta.Detalle = lestDetalleNuevo;
                    }

                }
            }
            return venta;
        }

        /// <summary>
        /// Rounds by formatting to 2, 4 or 6 decimals and parsing the text back, both with the
        /// current culture; any other decimales value returns the amount unchanged. Example:
        /// 46.4000004 with 6 gives 46.400000.
        /// </summary>
        private  decimal DecTo(decimal importe, int decimales)
        {
            decimal TextNoInt = importe;

            switch (decimales)
            {
                case 2:
                    TextNoInt = Convert.ToDecimal(importe.ToString("0.00"));
                    break;
                case 4:
                    TextNoInt = Convert.ToDecimal(importe.ToString("0.0000"));
                    break;
                case 6:
                    TextNoInt = Convert.ToDecimal(importe.ToString("0.000000"));
                    break;
                
            }
            return TextNoInt;

        }

        /// <summary>
        /// Returns available lots for a company, branch, account key and article key and, when
        /// cantidadAsignar is positive, fills CantidadMovimientoActual greedily in the order the
        /// DAO returns them. soloLotesASurtir chooses between the picked lots only and the full
        /// list; the full list holds the same objects, so picked lots carry their assigned quantity
        /// there too.
        /// </summary>
        public List<LotesdeInventario> ObtenerLotesDisponiblesPorEmpresaSucursalCuentaArticulo(int idEmpresa, int idSucursal, int claveCuentaInventario, string claveArticulo, int tipoSaldo, decimal cantidadAsignar = 0, Boolean soloLotesASurtir = false, enumOrdenadoLotesDisponibles ordenado =  enumOrdenadoLotesDisponibles.FIFO)
        {
            //inyecciones necesarias
            IApplicationContext applicationContext = ContextRegistry.GetContext();
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosConfiguracionGlobal servicioConfigGlobales = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosConfiguracionGlobal)applicationContext.GetObject("ServiciosConfiguracionGlobal");
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicioBDGenerico = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)applicationContext.GetObject("ServiciosBaseDatos");

            SqlTransaction lcurrentTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            int numOrdenado = 0;
            // A company-branch setting read through ObtenerDiversos, when present, replaces the
            // ordenado argument by casting its integer to enumOrdenadoLotesDisponibles, so the
            // caller's value only applies when the setting is missing; a non-numeric setting makes
            // int.Parse throw.
            object consultaDiversos = servicioBDGenerico.ObtenerDiversos(idEmpresa, idSucursal, "DiversosProduccionOrdenadodeLotesEnSalida", lcurrentTransaction);
            if (consultaDiversos != null)
            {
                numOrdenado = int.Parse(consultaDiversos.ToString());
                ordenado = (enumOrdenadoLotesDisponibles)numOrdenado;
            }
            List<LotesdeInventario> TodosLotesDisponibles = _DAO.ObtenerLotesDisponiblesPorEmpresaSucursalCuentaArticulo(idEmpresa, idSucursal, claveCuentaInventario, claveArticulo,tipoSaldo,ordenado);
            List<LotesdeInventario> LotesDisponiblesFaltantes  = new List<LotesdeInventario>();

            // Greedy allocation: a lot whose Saldo covers the rest takes all of it and ends the
            // loop; a lot with a smaller positive Saldo gives its whole Saldo; lots at zero or
            // below are skipped. Example: 10 requested over balances 4, 0, 8 takes 4 and 6 from
            // the first and third lots.
            if ( cantidadAsignar > 0 && TodosLotesDisponibles != null)
            {
                foreach (LotesdeInventario l in TodosLotesDisponibles)
                {
                    if (l.Saldo >= cantidadAsignar)
                    {
                        l.CantidadMovimientoActual  = cantidadAsignar;
                        cantidadAsignar =0;
                        LotesDisponiblesFaltantes.Add(l);
                        break;
                    }
                    else if (l.Saldo < cantidadAsignar && l.Saldo > 0)
                    {
                        l.CantidadMovimientoActual  = l.Saldo;
                        cantidadAsignar = cantidadAsignar - l.Saldo;
                        LotesDisponiblesFaltantes.Add(l);
                    }
                    // Stops once nothing remains; if the lots run out first, the picked list
                    // simply covers less than requested and no error is raised here.
                    if (cantidadAsignar <= 0)
                    {
                        cantidadAsignar = 0;
                        break;
                    }
                }
            }
            // With cantidadAsignar 0 nothing is picked, so soloLotesASurtir then returns an empty
            // list.
            if (soloLotesASurtir)
            {
                return LotesDisponiblesFaltantes;
            }
            else
            {
                return TodosLotesDisponibles;
            }
        }
         
        /// <summary>
        /// Hands the company and branch ids as strings, the production inputs and the saldo type to
        /// the DAO and returns its list as it comes.
        /// </summary>
        public List<LotesdeInventario> ObtenerLotesporEmpresaSucursalCuentaArticulo (string idEmpresa, string idSucursal, List<ProduccionInsumos>  articulosCuentas,enumTipoSaldoLotes tipoSaldo )
        {
            return _DAO.ObtenerLotesPorEmpresaSucursalCuentaArticulo(idEmpresa, idSucursal, articulosCuentas, tipoSaldo);
        }

        /// <summary>
        /// Returns the DAO's lots for the given identifier as a list; how the identifier is matched
        /// is decided by the DAO.
        /// </summary>
        public List<LotesdeInventario> BuscarLotedeInventarioporIdentificador(string identificador)
        {
            return _DAO.BuscarLotedeInventarioporIdentificador(identificador);
        }

        /// <summary>
        /// Returns a list rather than a single lot; the lookup by id is done by the DAO.
        /// </summary>
        public List<LotesdeInventario> BuscarLotedeInventarioporId(int id)
        {
            return _DAO.BuscarLotedeInventarioporId(id);
        }
        /// <summary>
        /// Metodo existente en IGenericServices, donde se sobre escribe para agregar la
        /// validacion de acceso empresa-sucursal para el contexto del usuario en sesión.
        /// </summary>
        /// <param name="entity">Objeto de negocio a insertar.</param>
        /// <returns>Objeto de negocio insertado ya persistido en la base de datos.</returns>
        
        public LotesdeInventario Save(LotesdeInventario entity)
        {
            IApplicationContext applicationContext = ContextRegistry.GetContext();
            IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)applicationContext.GetObject("ServiciosEmpresa");
            // The company id comes from the web session key idEmpresa, not from the entity, and 0
            // is passed as ValidarAcceso's second argument; a missing session key makes the
            // conversion throw before the check.
            bool accesoEmpresa = servicioEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0);
            if (!accesoEmpresa)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            // Saves through the DAO directly once access is granted.
            return _DAO.Save(entity);
        }
        /// <summary>
        /// Metodo existente en IGenericServices.
        /// </summary>
        /// <param name="id">ID del objeto de negocio a consultar.</param> 
        /// <returns>Objeto de negocio ya persistido en la base de datos.</returns>
        public LotesdeInventario FindById(int id)
        {
            // Reads have no access check; FindById and FindAll go straight to the DAO.
            return _DAO.FindById(id);
        }
        /// <summary>
        /// Metodo existente en IGenericServices.
        /// </summary>
        /// <returns>Lista de objetos de negocio ya persistidos en la base de datos.</returns>
        public IList<LotesdeInventario> FindAll()
        {
            return _DAO.FindAll();
        }
        /// <summary>
        /// Metodo existente en IGenericServices, donde se sobre escribe para agregar la
        /// validacion de acceso empresa-sucursal para el contexto del usuario en sesión.
        /// </summary>
        /// <param name="entity">Objeto de negocio a actualizar.</param>
        /// <returns>Objeto de negocio actualizado.</returns>
        public LotesdeInventario Update(LotesdeInventario entity)
        {
            IApplicationContext applicationContext = ContextRegistry.GetContext();
            IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)applicationContext.GetObject("ServiciosEmpresa");
            // Same check as Save; every Update call from the adjustment, edit and recalculation
            // methods repeats this context lookup and validation.
            bool accesoEmpresa = servicioEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0);
            if (!accesoEmpresa)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            return _DAO.Update(entity);
        }
        /// <summary>
        /// Metodo existente en IGenericServices.
        /// </summary>
        /// <param name="entity">Objeto de negocio a eliminar.</param>
        public void Delete(LotesdeInventario entity)
        {
            // Delete has no access check and passes the entity straight to MakeTransient.
            _DAO.MakeTransient(entity);
        }

        #region Lotes

        /// <summary>
        /// Returns the first lot matching the non-zero or non-empty filters, filled from its row,
        /// or a new empty LotesdeInventario when nothing matches. A non-zero cantidadProcesar keeps
        /// only lots whose Saldo equals it exactly. Rows come ordered by company, branch, article,
        /// account and id, so with several matches the first in that order is returned.
        /// </summary>
        public LotesdeInventario ObtenerLotePorArticuloCuentaIndentificador(int pidEmpresa, int pidSucursal, int pidCuentaInventario, long pidArticulo , string pIdentificador = "", long pId = 0, decimal cantidadProcesar = 0)
        {
            //inyecciones necesarias
            IApplicationContext applicationContext = ContextRegistry.GetContext();
            IServiciosSesionUsuario serviciosSesionUsuario = (IServiciosSesionUsuario)applicationContext.GetObject("ServiciosSesionUsuario");
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBitacora servicioBitacora = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBitacora)applicationContext.GetObject("ServiciosBitacora");
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicioBDGenerico = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)applicationContext.GetObject("ServiciosBaseDatos");
            SqlTransaction lcurrentTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosLotesMovimientosDetalle servicioLotesMD = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosLotesMovimientosDetalle)applicationContext.GetObject("ServiciosLotesMovimientosDetalle");
            LotesdeInventario dtoLotes =  new LotesdeInventario();
            
            //variables bariables para el ciclo
            int idLotedeInventario = 0;
            int idEmpresa = 0;
            int idSucursal = 0;
            int idCuentaInventario = 0;
            long idArticulo = 0;
            int numero = 0;   
            string identificador = "";
            DateTime  FechaRegistro=DateTime.Now  ;                
            DateTime FechaUltimoMovto=DateTime.Now  ;                   
            DateTime? FechaCaducidad=null ;                
            string CodigoCaducidad="" ;               
            int idConcepto = 0;  
            int idConceptoUltimoMovto = 0;   
            decimal cantidadOriginal = 0 ;               
            decimal cantidadEnSalidas = 0 ;                
            decimal cantidadEnEntradas = 0 ;                
            decimal saldo = 0;                
            decimal  cantidadUltimoMovimiento = 0;                  
            string Descripcion="" ;                   
            string DescripcionAdicional = ""; 
            int idEstatus = 0;   
            Boolean esProduccionInterna = false ;              
            string nombreEstatus = "" ;

            // The where starts with lot.id is not null so each filter can be appended with and.
            // Example: empresa 1, article 12 and identifier L1 give where lot.id is not null and
            // lot.idEmpresa = 1 and lot.idArticulo = 12 and lot.Identificador = 'L1'.
            string where = " where lot.id is not null ";
            if (pidEmpresa != 0) { where = where + " and lot.idEmpresa = " + pidEmpresa + " "; }
            if (pidSucursal != 0) { where = where + " and lot.idSucursal = " + pidSucursal + " "; }
            if (pidCuentaInventario != 0) { where = where + " and lot.idCuentaInventario = " + pidCuentaInventario + " "; }
            if (pidArticulo != 0) { where = where + " and  lot.idArticulo = " + pidArticulo + " "; }
            if (pIdentificador != "") { where = where + " and lot.Identificador = '" + EscaparSql(pIdentificador) + "' "; }
            if (pId != 0) { where = where + " and lot.Id  = " + pId + " "; }
            // cantidadProcesar is concatenated as the decimal's text, so only a stored balance
            // equal to that value matches.
            if (cantidadProcesar !=   0){where = where + " and lot.Saldo = " + cantidadProcesar + " "; }
            string SQL = string.Format("select lot.* from tblLotesdeInventario lot  " + where + "  order by  lot.idEmpresa, lot.idSucursal, lot.idArticulo, lot.idCuentaInventario, lot.Id "); 


            System.Data.DataTable LotesMovimientos = servicioBDGenerico.ObtenerDataTable(lcurrentTransaction, SQL);

            if (LotesMovimientos.Rows.Count > 0)
            {
                foreach (DataRow dr in LotesMovimientos.Rows)
                {
                    //Variables del nuevo lote
                    idLotedeInventario = int.Parse(dr[0].ToString());
                    // select lot.* puts the lot id at position 0 and the other columns after it in
                    // table order; positions 0 to 22 are read except 21, and esProduccionInterna
                    // is always set to false.
                    idEmpresa = int.Parse(dr[1].ToString());
                    idSucursal = int.Parse(dr[2].ToString());
                    idCuentaInventario = int.Parse(dr[3].ToString());
                    idArticulo = long.Parse(dr[4].ToString());
                    numero = int.Parse(dr[5].ToString());
                    identificador = dr[6].ToString();

                    if (dr[7] != null) { if (dr[7].ToString() != "") { FechaRegistro = Convert.ToDateTime(dr[7].ToString()); } }
                    if (dr[8] != null) { if (dr[8].ToString() != "") { FechaUltimoMovto = Convert.ToDateTime(dr[8].ToString()); } }
                    if (dr[9] != null) { if (dr[9].ToString() != "") { FechaCaducidad = Convert.ToDateTime(dr[9].ToString()); } else { FechaCaducidad = null; } }
                    CodigoCaducidad = dr[10].ToString();

                    idConcepto = int.Parse(dr[11].ToString());
                    idConceptoUltimoMovto = int.Parse(dr[12].ToString());

                    cantidadOriginal = decimal.Parse(dr[13].ToString());
                    cantidadEnSalidas = decimal.Parse(dr[14].ToString());
                    cantidadEnEntradas = decimal.Parse(dr[15].ToString());
                    saldo = decimal.Parse(dr[16].ToString());
                    cantidadUltimoMovimiento = decimal.Parse(dr[17].ToString());
                    Descripcion = dr[18].ToString();
                    DescripcionAdicional = dr[19].ToString();

                    idEstatus = int.Parse(dr[20].ToString());
                    esProduccionInterna = false;
                    nombreEstatus = dr[22].ToString();


                    LotesdeInventario lotesdeInventario = new LotesdeInventario();
                    LotesdeInventario lotesdeInventarioAux = new LotesdeInventario();
                    Boolean continua = false;
                    try
                    {
                        // If the session holds this lot, dtoLotes becomes that session instance
                        // and the row values below are written onto it, replacing its references
                        // with id-only objects; otherwise the empty instance created at the start
                        // is filled.
                        lotesdeInventarioAux = NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()).Load<LotesdeInventario>(idLotedeInventario);
                        continua = NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()).Contains(lotesdeInventarioAux);
                    }
                    catch
                    {
                        continua = false;
                    }

                    if (continua)
                    {
                        dtoLotes = lotesdeInventarioAux;

                    }
                    dtoLotes.Id = idLotedeInventario;
                    dtoLotes.Empresa = new EmpresaDTO() { Id = idEmpresa };
                    dtoLotes.Sucursal = new SucursalDTO() { Id = idSucursal };
                    dtoLotes.CuentaInventario = new CuentaInventarioDTO() { Id = idCuentaInventario };
                    dtoLotes.Articulo = new ArticuloDTO() { Id = idArticulo };
                    dtoLotes.Numero = numero;
                    dtoLotes.Identificador = identificador;
                    dtoLotes.FechaRegistro = FechaRegistro;
                    dtoLotes.FechaUltimoMovimiento = FechaUltimoMovto;
                    dtoLotes.FechaCaducidad = FechaCaducidad;
                    dtoLotes.CodigoCaducidad = CodigoCaducidad;
                    dtoLotes.ConceptoES = new ConceptoEntradaSalida() { Id = idConcepto };
                    dtoLotes.ConceptoESUltimoMovimiento = new ConceptoEntradaSalida() { Id = idConceptoUltimoMovto };
                    dtoLotes.CantidadOriginal = cantidadOriginal;
                    dtoLotes.CantidadUltimoMovimiento = cantidadUltimoMovimiento;
                    dtoLotes.Descripcion = Descripcion;
                    dtoLotes.DescripcionAdicional = DescripcionAdicional;
                    dtoLotes.Estatus = new TiposdeEstatusdeLotes() { Id = idEstatus };
                    dtoLotes.EsProduccionInterna = esProduccionInterna;
                    dtoLotes.NombreEstatus = nombreEstatus;
                    dtoLotes.CantidadEnEntradas = cantidadEnEntradas;
                    dtoLotes.CantidadEnSalidas = cantidadEnSalidas;
                    dtoLotes.Saldo = saldo;
                    // Only the first row is used; the loop always ends after it.
                    break;
                }


            }
            return dtoLotes;
        }
        #endregion

        #region Lotes
        /// <summary>
        /// Runs the same lot query without identifier or balance filters and returns the first
        /// matching lot as a flat list of 23 values instead of an entity, or an empty list when
        /// nothing matches. Callers read the list by position, so the Add order below is its
        /// contract.
        /// </summary>
        public List<object> ObtenerLotePorArticuloCuentaIdLote(int pidEmpresa, int pidSucursal, int pidCuentaInventario, long pidArticulo, long pId = 0)
        {
            //inyecciones necesarias
            IApplicationContext applicationContext = ContextRegistry.GetContext();
            IServiciosSesionUsuario serviciosSesionUsuario = (IServiciosSesionUsuario)applicationContext.GetObject("ServiciosSesionUsuario");
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBitacora servicioBitacora = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBitacora)applicationContext.GetObject("ServiciosBitacora");
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicioBDGenerico = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)applicationContext.GetObject("ServiciosBaseDatos");
            SqlTransaction lcurrentTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosLotesMovimientosDetalle servicioLotesMD = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosLotesMovimientosDetalle)applicationContext.GetObject("ServiciosLotesMovimientosDetalle");
            LotesdeInventario dtoLotes = new LotesdeInventario();

            //variables bariables para el ciclo
            int idLotedeInventario = 0;
            int idEmpresa = 0;
            int idSucursal = 0;
            int idCuentaInventario = 0;
            long idArticulo = 0;
            int numero = 0;
            string identificador = "";
            DateTime FechaRegistro = DateTime.Now;
            DateTime FechaUltimoMovto = DateTime.Now;
            DateTime? FechaCaducidad = null;
            string CodigoCaducidad = "";
            int idConcepto = 0;
            int idConceptoUltimoMovto = 0;
            decimal cantidadOriginal = 0;
            decimal cantidadEnSalidas = 0;
            decimal cantidadEnEntradas = 0;
            decimal saldo = 0;
            decimal cantidadUltimoMovimiento = 0;
            string Descripcion = "";
            string DescripcionAdicional = "";
            int idEstatus = 0;
            Boolean esProduccionInterna = false;
            string nombreEstatus = "";

            string where = " where lot.id is not null ";
            if (pidEmpresa != 0) { where = where + " and lot.idEmpresa = " + pidEmpresa + " "; }
            if (pidSucursal != 0) { where = where + " and lot.idSucursal = " + pidSucursal + " "; }
            if (pidCuentaInventario != 0) { where = where + " and lot.idCuentaInventario = " + pidCuentaInventario + " "; }
            if (pidArticulo != 0) { where = where + " and  lot.idArticulo = " + pidArticulo + " "; }
            if (pId != 0) { where = where + " and lot.Id  = " + pId + " "; }
            // Same query shape and ordering as the identifier lookup, so the first lot in company,
            // branch, article, account and id order is the one returned.
            string SQL = string.Format("select lot.* from tblLotesdeInventario lot  " + where + "  order by  lot.idEmpresa, lot.idSucursal, lot.idArticulo, lot.idCuentaInventario, lot.Id ");


            System.Data.DataTable LotesMovimientos = servicioBDGenerico.ObtenerDataTable(lcurrentTransaction, SQL);
            List<object> listpuente = new List<object>();
            if (LotesMovimientos.Rows.Count > 0)
            {
                foreach (DataRow dr in LotesMovimientos.Rows)
                {
                    //Variables del nuevo lote
                    idLotedeInventario = int.Parse(dr[0].ToString());
                    idEmpresa = int.Parse(dr[1].ToString());
                    idSucursal = int.Parse(dr[2].ToString());
                    idCuentaInventario = int.Parse(dr[3].ToString());
                    idArticulo = long.Parse(dr[4].ToString());
                    numero = int.Parse(dr[5].ToString());
                    identificador = dr[6].ToString();

                    if (dr[7] != null) { if (dr[7].ToString() != "") { FechaRegistro = Convert.ToDateTime(dr[7].ToString()); } }
                    if (dr[8] != null) { if (dr[8].ToString() != "") { FechaUltimoMovto = Convert.ToDateTime(dr[8].ToString()); } }
                    if (dr[9] != null) { if (dr[9].ToString() != "") { FechaCaducidad = Convert.ToDateTime(dr[9].ToString()); } else { FechaCaducidad = null; } }
                    CodigoCaducidad = dr[10].ToString();

                    idConcepto = int.Parse(dr[11].ToString());
                    idConceptoUltimoMovto = int.Parse(dr[12].ToString());

                    cantidadOriginal = decimal.Parse(dr[13].ToString());
                    cantidadEnSalidas = decimal.Parse(dr[14].ToString());
                    cantidadEnEntradas = decimal.Parse(dr[15].ToString());
                    saldo = decimal.Parse(dr[16].ToString());
                    cantidadUltimoMovimiento = decimal.Parse(dr[17].ToString());
                    Descripcion = dr[18].ToString();
                    DescripcionAdicional = dr[19].ToString();

                    idEstatus = int.Parse(dr[20].ToString());
                    esProduccionInterna = false;
                    nombreEstatus = dr[22].ToString();


                   
                    // Order: lot id, company, branch, account, article, numero, identificador,
                    // registration, last movement and caducity dates, caducity code, concept,
                    // last-movement concept, original quantity, last movement quantity,
                    // description, additional description, status, esProduccionInterna, status
                    // name, entries, salidas and balance. This is not the table's column order:
                    // the three totals come last.
                    listpuente.Add(idLotedeInventario); 
                    listpuente.Add(new EmpresaDTO() { Id = idEmpresa });
                    listpuente.Add(new SucursalDTO() { Id = idSucursal });
                    listpuente.Add(new CuentaInventarioDTO() { Id = idCuentaInventario });
                    listpuente.Add(new ArticuloDTO() { Id = idArticulo });
                    listpuente.Add(numero); 
                    listpuente.Add(identificador); 
                    listpuente.Add(FechaRegistro); 
                    listpuente.Add(FechaUltimoMovto); 
                    listpuente.Add(FechaCaducidad); 
                    listpuente.Add(CodigoCaducidad); 
                    listpuente.Add(new ConceptoEntradaSalida() { Id = idConcepto }); 
                    listpuente.Add(new ConceptoEntradaSalida() { Id = idConceptoUltimoMovto }); 
                    listpuente.Add(cantidadOriginal); 
                    listpuente.Add(cantidadUltimoMovimiento); 
                    listpuente.Add(Descripcion); 
                    listpuente.Add(DescripcionAdicional); 
                    listpuente.Add(new TiposdeEstatusdeLotes() { Id = idEstatus }); 
                    listpuente.Add(esProduccionInterna); 
                    listpuente.Add(nombreEstatus); 
                     listpuente.Add(cantidadEnEntradas); 
                    listpuente.Add(cantidadEnSalidas); 
                    listpuente.Add(saldo); 
                    // Only the first matching row is added to the list.
                    break;
                }


            }
            return listpuente;
        }
       
        #endregion
    }
}
