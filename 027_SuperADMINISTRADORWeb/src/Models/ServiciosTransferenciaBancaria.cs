/*
 * Records bank transfers between treasury accounts. Each transfer is persisted through the
 * injected DAO, together with matching treasury movement detail rows, an optional accounting
 * policy, and an audit log entry. Save goes through SaveSL, which saves the policy, then the
 * entity, then builds and runs raw SQL in ModificarTesoreria. Update goes through UpdateSL, which
 * first deletes the detail rows tied to the transfer id and then rebuilds them. Collaborating
 * services are fetched from the Spring application context on each call. Every raw SQL statement
 * runs in the current NHibernate transaction for the database named by the SessionManager field.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Base.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Models
{
  /// <summary>
  /// Builds on the generic ServiciosBarraBotones base for TransferenciaBancaria keyed by int; the
  /// same DAO is handed to the base constructor and kept in both fields below.
  /// </summary>
  public class ServiciosTransferenciaBancaria:
    ServiciosBarraBotones <TransferenciaBancaria,int>, IServiciosTransferenciaBancaria
  {
    /// <summary>
    /// Used for the entity operations: Save, Update, FindById, FindAll and MakeTransient.
    /// </summary>
    ITransferenciaBancariaDAO _DAO;
    /// <summary>
    /// Holds the same object as _DAO and is used only by BusquedaGenericaSQL.
    /// </summary>
    ITransferenciaBancariaDAO _DAO_SQL;
    /// <summary>
    /// Supplies the current database name, user id, company, branch and user names, and the
    /// connection string used by every method here; user ids are read from it with int.Parse, so it
    /// must hold integer text.
    /// </summary>
    private VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();
    public
      ServiciosTransferenciaBancaria(ITransferenciaBancariaDAO dao) : base(dao)
    {
      // Both fields end up pointing at the one DAO instance passed in.
      this._DAO_SQL = _DAO = dao;
    }

    /// <summary>
    /// Returns one more than the clave of the first row the query yields for the company and
    /// branch, or 1 when that pair has no transfers. All rows share the same company and branch, so
    /// the descending sort effectively orders by t.clave; for claves 3, 7 and 5 the first row is 7
    /// and the result is 8.
    /// </summary>
    public int SiguienteClaveTransferenciaporEmpresaSucursal(int idEmpresa, int idSucursal)
    {
      int siguienteClave = 0;
      Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
      IServiciosBaseDatos servicioBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
      DataTable tblUltimaClave = new DataTable();
      SqlTransaction transaction;
      transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
      // The ids are concatenated into the SQL text, and top 1 with the descending order leaves
      // only the highest clave.
      tblUltimaClave = servicioBD.ObtenerDataTable(transaction, "select top 1 t.clave from tblTransferenciasBancarias as t inner join tblEmpresas as e on e.id  = t.idEmpresa inner join tblSucursales as s on s.id = t.idSucursal where t.idEmpresa = " + idEmpresa + " and t.idSucursal= " + idSucursal + "  order by e.clave desc,s.clave desc,t.clave desc");
      //Se obtiene el ultimo registro de la consulta ya que es el consecutivo
      if (tblUltimaClave.Rows.Count > 0)
      {
        // Reads the first row only; the break stops after one value even though top 1 already
        // limits the result.
        foreach (DataRow r in tblUltimaClave.Rows)
        {
          siguienteClave = int.Parse(r[0].ToString());
          break;
        }
      }
      //Se le suma el uno para tener la siguiente
      return siguienteClave + 1;
    }

    /// <summary>
    /// Counts the transfers for the company and branch; a count query returns a single row, so the
    /// result is that count, which is 0 when none match. The inner joins leave out transfers whose
    /// company or branch row is missing.
    /// </summary>
    public int ObtenerNumeroTransferencias(int idEmpresa, int idSucursal)
    {
      int siguienteClave = 0;
      Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
      IServiciosBaseDatos servicioBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
      DataTable tblUltimaClave = new DataTable();
      SqlTransaction transaction;
      transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
      tblUltimaClave = servicioBD.ObtenerDataTable(transaction, "select count (t.id) from tblTransferenciasBancarias as t inner join tblEmpresas as e on e.id  = t.idEmpresa inner join tblSucursales as s on s.id = t.idSucursal where t.idEmpresa = " + idEmpresa + " and t.idSucursal= " + idSucursal);
      if (tblUltimaClave.Rows.Count > 0)
      {
        foreach (DataRow r in tblUltimaClave.Rows)
        {
          // The variable name is reused from the method above, but here it holds the count itself,
          // with no increment.
          siguienteClave = int.Parse(r[0].ToString());
          break;
        }
      }
      return siguienteClave;
    }

    /// <summary>
    /// Writes the treasury detail rows for a transfer. It finds or creates the day's movement
    /// header for the origin company and branch, then adds an egress row for the origin account. It
    /// adds an ingress row for the destination account either in the same batch (same company and
    /// branch) or in a second batch under the destination's own header. Rows carry the transfer Id
    /// so borrarMovimientoTesoreria can remove them later.
    /// </summary>
    void ModificarTesoreria(TransferenciaBancaria transferenciaBancaria)
    {
      Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
      IServiciosMovimientoTesoreria servicioMovimiento = (IServiciosMovimientoTesoreria)ctx.GetObject("ServiciosMovimientoTesoreria");

      MovimientoTesoreria movimiento = null;
      int conceptoEgreso= 0;
      int conceptoIngreso= 0;
      // A missing concept leaves 0, which makes the SQL below fall back to a subquery that looks
      // up the concept id by a fixed clave.
      if (transferenciaBancaria.ConceptoEgreso!=null)
      {
      conceptoEgreso = transferenciaBancaria.ConceptoEgreso.Id;
      }
      if(transferenciaBancaria.ConceptoIngreso!=null)
      {
        conceptoIngreso = transferenciaBancaria.ConceptoIngreso.Id;
      }
      // Fetches the day's movement header for the origin company and branch; the date is passed as
      // yyyyMMdd text, so month 3 and day 5 become "03" and "05", and the literal 2 is passed as
      // the policy type.
      movimiento = servicioMovimiento.ObtenerMovimientoPolizaDiaSQL(
                (transferenciaBancaria.Fecha.Year.ToString() +
                 transferenciaBancaria.Fecha.Month.ToString("00") +
                 transferenciaBancaria.Fecha.Day.ToString("00")),
                 2, transferenciaBancaria.Empresa.Id, transferenciaBancaria.Sucursal.Id);

      string query = "";
      // An Id of 0 means no header exists yet for that day, and the Clave of the returned object
      // is still used as the new header's clave.
      if (movimiento.Id == 0)
      {
        // Both fecha and hora receive the same yyyyMMdd text, and anio and mes take the transfer
        // date's year and unformatted month.
        query = "insert into tblMovimientosTesoreria(idEmpresa,idSucursal,idTipoPoliza,fecha,clave,anio,mes,hora) values(" +
                 transferenciaBancaria.Empresa.Id + "," +
                 transferenciaBancaria.Sucursal.Id + "," +
                 2 + ",convert(varchar," +
                 "'" + transferenciaBancaria.Fecha.Year.ToString() +
                 transferenciaBancaria.Fecha.Month.ToString("00") +
                 transferenciaBancaria.Fecha.Day.ToString("00") + "',112)," +
                 movimiento.Clave + "," +
                 transferenciaBancaria.Fecha.Year + "," +
                 transferenciaBancaria.Fecha.Month + ",convert(varchar," +
                 "'" + transferenciaBancaria.Fecha.Year.ToString() +
                 transferenciaBancaria.Fecha.Month.ToString("00") +
                 transferenciaBancaria.Fecha.Day.ToString("00") + "',112)) ";
        // @@Identity captures the new header's id within the batch, so the detail inserts must run
        // in the same ExecuteNonQuery call to see @idMov.
        query = query + " declare @idMov int " + " set @idMov = @@Identity ";
      }
      // The egress row puts Importe in both importeEgreso and importePagar and sets
      // fechaVencimiento to today, not to the transfer date. Single quotes in Observacion are
      // doubled so the text stays one SQL literal, and the transfer Clave fills both docuNumero
      // and folioCheque. The Id written is whatever the entity holds at call time; SaveSL calls
      // this after _DAO.Save.
      query = query + " insert into tblMovimientosTesoreriaDetalle (" +
      "  idMovimientoTesoreria, idct, idConceptoIngresoEgreso, subtotal, iva, " +
      "     importeEgreso, importePagar, fechaVencimiento, movimientoAutomatico, referencia,orden,idTransferencia,ingresoEgreso,idMoneda,tipoCambio,idUsuario,docuNumero,folioCheque " +
      ")" +
      "values( "
      + (movimiento.Id == 0 ? "@idMov" : movimiento.Id.ToString()) + ","
      + transferenciaBancaria.CtOrigen.Id + ","
      + (conceptoEgreso == 0 ? "(select id from tblConceptosIngresoEgresoTesoreria where clave = 160)" : conceptoEgreso.ToString()) + ",0,0,"
      + transferenciaBancaria.Importe + ","
      + transferenciaBancaria.Importe + ","
      + "convert(varchar," + "'" + System.DateTime.Now.Year.ToString() + System.DateTime.Now.Month.ToString("00") + System.DateTime.Now.Day.ToString("00") + "',112),"
      + 0 + ",'" + (transferenciaBancaria.Observacion ?? "").Replace("'", "''") + "'," + 0 + "," + transferenciaBancaria.Id + ",'E'," + transferenciaBancaria.CtOrigen.Moneda.Id + "," + transferenciaBancaria.TipoCambio
     + "," + int.Parse(sm.idUsuario) + "," + transferenciaBancaria.Clave 
      + "," + transferenciaBancaria.Clave
      + " )";

      //DESDE AQUI INICIA TRANSFERENCIAS MISMA EMPRESA
      //PARA EL LADO DEL DEPOSITO

      //--COMPRUEBA SI SE TIENE EN DIFERENTES MONEDAS
      Boolean diferentesMonedas = false;
      // When the two accounts have different currency ids and different currency types, the
      // ingress amount is converted. It is divided by TipoCambio when the origin type id is 1, and
      // multiplied otherwise. For Importe 1000 and TipoCambio 20, the destination gets 50 or
      // 20000; with the same currency type it gets 1000.
      Boolean monedaOrigenFR = false;
      // A missing currency on either account counts as currency id 1 for this comparison only.
      if ((transferenciaBancaria.CtOrigen.Moneda == null ? 1 : transferenciaBancaria.CtOrigen.Moneda.Id) != (transferenciaBancaria.CtDestino.Moneda == null?1:transferenciaBancaria.CtDestino.Moneda.Id))
      {
        if (transferenciaBancaria.CtOrigen.Moneda.TipoMoneda.Id != transferenciaBancaria.CtDestino.Moneda.TipoMoneda.Id)
        {
          diferentesMonedas = true;
          //SI SE TIENE LA MONEDA ORIGEN COMO FR
          if (transferenciaBancaria.CtOrigen.Moneda.TipoMoneda.Id == 1)
          {
            monedaOrigenFR = true;
          }
        }
      }

      // For a transfer within one company and branch, the ingress row joins the egress row under
      // the same header in the same batch.
      if (transferenciaBancaria.Empresa == transferenciaBancaria.EmpresaDestino && transferenciaBancaria.Sucursal == transferenciaBancaria.SucursalDestino)
      {
        // The converted amount goes into both importeIngreso and importePagar, and the currency id
        // comes from the destination account.
        query = query + " insert into tblMovimientosTesoreriaDetalle (" +
          "  idMovimientoTesoreria, idct, idConceptoIngresoEgreso, subtotal, iva, " +
          "     importeIngreso, importePagar, fechaVencimiento, movimientoAutomatico, referencia,orden,idTransferencia,ingresoEgreso,idMoneda,tipoCambio,idUsuario,docuNumero,folioCheque  " +
          ")" +
          "values(  "
          + (movimiento.Id == 0 ? "@idMov" : movimiento.Id.ToString()) + ","
          + transferenciaBancaria.CtDestino.Id + ","
          + (conceptoIngreso == 0 ? "(select id from tblConceptosIngresoEgresoTesoreria where clave = 60)" : conceptoIngreso.ToString()) + ",0,0,"
          + (diferentesMonedas ? (monedaOrigenFR ? transferenciaBancaria.Importe / transferenciaBancaria.TipoCambio : transferenciaBancaria.Importe * transferenciaBancaria.TipoCambio) : transferenciaBancaria.Importe) + ","
          + (diferentesMonedas ? (monedaOrigenFR ? transferenciaBancaria.Importe / transferenciaBancaria.TipoCambio : transferenciaBancaria.Importe * transferenciaBancaria.TipoCambio) : transferenciaBancaria.Importe) + ","
          + "convert(varchar," + "'" + System.DateTime.Now.Year.ToString() + System.DateTime.Now.Month.ToString("00") + System.DateTime.Now.Day.ToString("00") + "',112),"
          + 0 + ",'" + (transferenciaBancaria.Observacion ?? "").Replace("'", "''") + "'," + 0 + "," + transferenciaBancaria.Id + ",'E'," + transferenciaBancaria.CtDestino.Moneda.Id + "," + transferenciaBancaria.TipoCambio
          + "," + int.Parse(sm.idUsuario) + "," + transferenciaBancaria.Clave
          + "," + transferenciaBancaria.Clave
          + " )";

      }
      // Runs the header insert (if any), the egress row and any same-company ingress row as one
      // batch in the current transaction.
      IServiciosBaseDatos os1 = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
      SqlTransaction trd1 = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
      os1.ExecuteNonQuery(query, trd1);
      // Clears the batch so the destination side below starts from an empty string and its own
      // @idMov declaration.
      query = "";

      //HASTA AQUI TERMINA TRANSFERENCIAS MISMA EMPRESA
      /////////////////////////////REGISTROS POR MULTIEMPRESA///////////////////////////////
      if (transferenciaBancaria.Empresa != transferenciaBancaria.EmpresaDestino || transferenciaBancaria.Sucursal != transferenciaBancaria.SucursalDestino)
      {
        // Looks up the destination company and branch's header for the same day and policy type,
        // which may differ from the origin's header.
        movimiento = servicioMovimiento.ObtenerMovimientoPolizaDiaSQL(
                (transferenciaBancaria.Fecha.Year.ToString() +
                 transferenciaBancaria.Fecha.Month.ToString("00") +
                 transferenciaBancaria.Fecha.Day.ToString("00")),
                 2, transferenciaBancaria.EmpresaDestino.Id, transferenciaBancaria.SucursalDestino.Id);

        // Same header creation as on the origin side, but for the destination company and branch.
        if (movimiento.Id == 0)
        {
          query = "insert into tblMovimientosTesoreria(idEmpresa,idSucursal,idTipoPoliza,fecha,clave,anio,mes,hora) values(" +
                   transferenciaBancaria.EmpresaDestino.Id + "," +
                   transferenciaBancaria.SucursalDestino.Id + "," +
                   2 + ",convert(varchar," +
                   "'" + transferenciaBancaria.Fecha.Year.ToString() +
                   transferenciaBancaria.Fecha.Month.ToString("00") +
                   transferenciaBancaria.Fecha.Day.ToString("00") + "',112)," +
                   movimiento.Clave + "," +
                   transferenciaBancaria.Fecha.Year + "," +
                   transferenciaBancaria.Fecha.Month + ",convert(varchar," +
                   "'" + transferenciaBancaria.Fecha.Year.ToString() +
                   transferenciaBancaria.Fecha.Month.ToString("00") +
                   transferenciaBancaria.Fecha.Day.ToString("00") + "',112)) ";
          query = query + " declare @idMov int " + " set @idMov = @@Identity ";
        }
        // Same ingress row as the same-company case, attached to the destination header.
        query = query + " insert into tblMovimientosTesoreriaDetalle (" +
        "  idMovimientoTesoreria, idct, idConceptoIngresoEgreso, subtotal, iva, " +
        "     importeIngreso, importePagar, fechaVencimiento, movimientoAutomatico, referencia,orden,idTransferencia,ingresoEgreso,idMoneda,tipoCambio,idUsuario,docuNumero,folioCheque " +
        ")" +
        "values( "
        + (movimiento.Id == 0 ? "@idMov" : movimiento.Id.ToString()) + ","
        + transferenciaBancaria.CtDestino.Id + ","
        + (conceptoIngreso == 0 ? "(select id from tblConceptosIngresoEgresoTesoreria where clave = 60)" : conceptoIngreso.ToString()) + ",0,0,"
        + (diferentesMonedas ? (monedaOrigenFR ? transferenciaBancaria.Importe / transferenciaBancaria.TipoCambio : transferenciaBancaria.Importe * transferenciaBancaria.TipoCambio) : transferenciaBancaria.Importe) + ","
        + (diferentesMonedas ? (monedaOrigenFR ? transferenciaBancaria.Importe / transferenciaBancaria.TipoCambio : transferenciaBancaria.Importe * transferenciaBancaria.TipoCambio) : transferenciaBancaria.Importe) + ","
        + "convert(varchar," + "'" + System.DateTime.Now.Year.ToString() + System.DateTime.Now.Month.ToString("00") + System.DateTime.Now.Day.ToString("00") + "',112),"
        + 0 + ",'" + (transferenciaBancaria.Observacion ?? "").Replace("'", "''") + "'," + 0 + "," + transferenciaBancaria.Id + ",'E'," + transferenciaBancaria.CtDestino.Moneda.Id + "," + transferenciaBancaria.TipoCambio
       + "," + int.Parse(sm.idUsuario) + "," + transferenciaBancaria.Clave
        + "," + transferenciaBancaria.Clave
        + " )";

        IServiciosBaseDatos os = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
        SqlTransaction trd = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
        // This second batch runs in the same current transaction as the first.
        os.ExecuteNonQuery(query, trd);
      }
      /////////////////////////////REGISTROS POR MULTIEMPRESA///////////////////////////////

    }

    /// <summary>
    /// Returns the day's movement header for the origin company and branch, using the same lookup
    /// as ModificarTesoreria with the date formatted via ToString("yyyyMMdd").
    /// </summary>
    MovimientoTesoreria ParametrizarMovimientoTesoreria(TransferenciaBancaria transferenciaBancaria)
    {
      Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
      IServiciosMovimientoTesoreria servicioMovimiento = (IServiciosMovimientoTesoreria)ctx.GetObject("ServiciosMovimientoTesoreria");
      MovimientoTesoreria movimiento = servicioMovimiento.ObtenerMovimientoPolizaDiaSQL(transferenciaBancaria.Fecha.ToString("yyyyMMdd"), 2, transferenciaBancaria.Empresa.Id, transferenciaBancaria.Sucursal.Id);

      return movimiento;
    }

    /// <summary>
    /// Delegates to SaveSL.
    /// </summary>
    public TransferenciaBancaria Save(TransferenciaBancaria entity)
    {
      return SaveSL(entity);
    }

    /// <summary>
    /// The order matters. The policy is saved first, so entity.Poliza holds the stored policy (or
    /// null) when the entity is saved. The entity is saved before ModificarTesoreria writes its Id
    /// into the detail rows. The audit entry comes last.
    /// </summary>
    public TransferenciaBancaria SaveSL(TransferenciaBancaria entity)
    {
      Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();

      IServiciosUsuario servicioUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");


      // Creates the generic information holder when it is missing so the Alta stamp below has
      // somewhere to go.
      if (entity.InformacionGenerica == null)
        entity.InformacionGenerica = new InformacionGenerica();

      entity.InformacionGenerica.Alta = System.DateTime.Today;
      // Stores the user's clave and name as resolved by the user service from the session user id.
      entity.InformacionGenerica.CodigoPersona = servicioUsuario.obtenerUsuarioClaveNombrePorId(int.Parse(sm.idUsuario.ToString()));

      GuardarActualizarPoliza(entity);

      _DAO.Save(entity);
      ModificarTesoreria(entity);

      string description = string.Empty;
      if (entity != null)
      {
        IServiciosBitacora servicioBitacora = (IServiciosBitacora)ctx.GetObject("ServiciosBitacora");
        IServiciosChequeraTesoreria servicioChequeraTesoreria = (IServiciosChequeraTesoreria)ctx.GetObject("ServiciosChequeraTesoreria");

        string s1;

        // Logs an Alta entry with the transfer clave, name and date. The date text is
        // round-tripped through ToString and DateTime.Parse, then formatted dd/MMM/yyyy and
        // upper-cased, so the month abbreviation follows the current culture.
        Bitacora bitacora = new Bitacora
        {
          Catalogo = "TransferenciaBancaria",
          Fecha = System.DateTime.Now,
          Descripcion = s1 = "Se Guardo la Transferencia Bancaria: " + entity.Clave + " " + entity.Nombre + ", con fecha :" + System.DateTime.Parse(entity.Fecha.ToString()).ToString("dd/MMM/yyyy").ToUpper(),
          IdEmpresa = entity.Empresa.Id,
          NombreEmpresa = sm.nombreEmpresa.ToString(),
          IdSucursal = entity.Sucursal.Id,
          NombreSucursal = sm.nombreSucursal.ToString(),
          IdUsuario = int.Parse(sm.idUsuario.ToString()),
          NombreUsuario = sm.nombreUsuario.ToString(),
          TipoMovimiento = VelleLio.Infraestructure.Core.EnumTipoMovimiento.Alta
        };
        // The entry is written through the session's connection string.
        servicioBitacora.GrabarBitacora(bitacora, sm.cadenaConexion.ToString(), true);
      }
      return entity;
    }

    /// <summary>
    /// Delegates to UpdateSL.
    /// </summary>
    public TransferenciaBancaria Update(TransferenciaBancaria entity)
    {
      return UpdateSL(entity);
    }


    /// <summary>
    /// Deletes every detail row of this transfer before ModificarTesoreria rebuilds them, so
    /// repeated updates do not pile up duplicate rows; header rows are left in place. Unlike
    /// SaveSL, it expects InformacionGenerica to be set already, because Cambio is assigned without
    /// a null check. The entity is updated after its treasury rows are written.
    /// </summary>
    public TransferenciaBancaria UpdateSL(TransferenciaBancaria entity)
    {
      Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
      IServiciosUsuario servicioUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
      IServiciosMetodoPago servicioMetodoPago = (IServiciosMetodoPago)ctx.GetObject("ServiciosMetodoPago");
      IServiciosConfiguracionGlobal servicioconfiguracionGlobal = ctx.GetObject("ServiciosConfiguracionGlobal") as IServiciosConfiguracionGlobal ;


      borrarMovimientoTesoreria(entity.Id);
      GuardarActualizarPoliza(entity);
      entity.InformacionGenerica.Cambio = System.DateTime.Today;
      entity.InformacionGenerica.CodigoPersona = servicioUsuario.obtenerUsuarioClaveNombrePorId(int.Parse(sm.idUsuario.ToString()));
      ModificarTesoreria(entity);
      _DAO.Update(entity);

      string description = string.Empty;
      if (entity != null)
      {
        IServiciosBitacora servicioBitacora = (IServiciosBitacora)ctx.GetObject("ServiciosBitacora");
        IServiciosChequeraTesoreria servicioChequeraTesoreria = (IServiciosChequeraTesoreria)ctx.GetObject("ServiciosChequeraTesoreria");

        string s1;

        // Logs a Cambio entry with the catalog and description text given here.
        Bitacora bitacora = new Bitacora
        {
          Catalogo = "ComisionBancaria",
          Fecha = System.DateTime.Now,
          Descripcion = s1 = "Se Modifico el cheque: " + entity.Clave + " " + entity.Nombre + ", con fecha :" + System.DateTime.Parse(entity.Fecha.ToString()).ToString("dd/MMM/yyyy").ToUpper(),
          IdEmpresa = entity.Empresa.Id,
          NombreEmpresa = sm.nombreEmpresa.ToString(),
          IdSucursal = entity.Sucursal.Id,
          NombreSucursal = sm.nombreSucursal.ToString(),
          IdUsuario = int.Parse(sm.idUsuario.ToString()),
          NombreUsuario = sm.nombreUsuario.ToString(),
          TipoMovimiento = VelleLio.Infraestructure.Core.EnumTipoMovimiento.Cambio
        };
        servicioBitacora.GrabarBitacora(bitacora, sm.cadenaConexion.ToString(), true);
      }
      return entity;
    }



    /// <summary>
    /// Saves or updates the transfer's policy and replaces entity.Poliza with the result. A null
    /// policy is left alone. A policy without detail lines is dropped to null so no empty policy is
    /// stored.
    /// </summary>
    void GuardarActualizarPoliza(TransferenciaBancaria entity)
    {
      Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
      IServiciosBaseDatos servicioBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
      IServiciosCapturaPoliza servicioCapturaPoliza =(IServiciosCapturaPoliza)ctx.GetObject("ServiciosCapturaPoliza");
      SqlTransaction transaction;
      transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

      
      //Se verifica que la poliza no este nula
      {
        if (entity.Poliza != null)
        {
          //Se comprueba si la póliza tiene detalles para guardar la poliza
          if (entity.Poliza.CapturaPolizaDetalle.Count > 0)
          {
            //Si es una poliza es nueva se guarda con un INSERT normal
            if (entity.Poliza.Id == 0)
            {
              // For a new policy, the clave is raised by one until BuscarPoliza finds no stored
              // policy with it; a starting clave of 10 with 10 and 11 taken ends at 12.
              bool busqueda = true;
              while (busqueda)
              {
                CapturaPoliza tblpolizabusqueda = servicioCapturaPoliza.BuscarPoliza(entity.Poliza, 0);
                busqueda = tblpolizabusqueda.Id > 0;
                if (busqueda)
                {
                  entity.Poliza.Clave = entity.Poliza.Clave + 1; //Se suma 1 a la clave para que no repita la busqueda
                }
              }
              //Se guarda la poliza despues de realizar la consulta y ya que se tenga una clave
              entity.Poliza = servicioCapturaPoliza.Save(entity.Poliza);
            }
            //Caso contrario se actualiza la póliza
            else
            {
              // An existing policy (Id not 0) is updated in place with its clave unchanged.
              entity.Poliza = servicioCapturaPoliza.Update(entity.Poliza);
            }
          }
          //Si el objeto esta vacio entonces se guarda null
          else
          {
            entity.Poliza = null;
          }
        }
      }
    }



    /// <summary>
    /// Deletes all detail rows linked to the transfer, whichever side of the transfer and whichever
    /// company's header they belong to; header rows remain.
    /// </summary>
    public void borrarMovimientoTesoreria( int idTransferencia)
    {
      SqlTransaction transaction;
      transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
      Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
      IServiciosBaseDatos servicioBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

      servicioBD.ExecuteNonQuery("delete tblMovimientosTesoreriaDetalle where idTransferencia = " + idTransferencia, transaction);

    }

    /// <summary>
    /// Delegates to the DAO.
    /// </summary>
    public TransferenciaBancaria FindById(int id)
    {
      return _DAO.FindById(id);
    }

    /// <summary>
    /// Returns every transfer the DAO holds, with no company or branch filter.
    /// </summary>
    public IList<TransferenciaBancaria> FindAll()
    {
      return _DAO.FindAll();
    }

    /// <summary>
    /// Passes the search through with the current transaction for the session's database and the
    /// session user id converted with Convert.ToInt32.
    /// </summary>
    public object BusquedaGenericaSQL(string textoBusqueda, string campos, int limite, string where)
    {
      return _DAO_SQL.BusquedaGenericaSQL(textoBusqueda, campos, limite, where,
                                          NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase),
                                          Convert.ToInt32(sm.idUsuario));

    }

    /// <summary>
    /// Reloads the entity by Id, so the caller's object only needs its Id. It deletes the treasury
    /// detail rows, removes the entity, then asks the policy service to remove the linked policy
    /// when there is one, and finally logs a Baja entry.
    /// </summary>
    public void Delete(TransferenciaBancaria entity)
    {
      Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
      IServiciosCapturaPoliza servicioCapturaPoliza = (IServiciosCapturaPoliza)ctx.GetObject("ServiciosCapturaPoliza");

      entity = this.FindById(entity.Id);
      borrarMovimientoTesoreria(entity.Id);
      _DAO.MakeTransient(entity);
      if(entity.Poliza!=null)
      {
        servicioCapturaPoliza.EliminarPolizaTransferenciaBancaria(entity);
      }
      
      if (entity != null)
      {
        IServiciosBitacora servicioBitacora = (IServiciosBitacora)ctx.GetObject("ServiciosBitacora");
        IServiciosChequeraTesoreria servicioChequeraTesoreria = (IServiciosChequeraTesoreria)ctx.GetObject("ServiciosChequeraTesoreria");

        string s1;

        // The description for a deletion includes the clave and date but not the name.
        Bitacora bitacora = new Bitacora
        {
          Catalogo = "TransferenciaBancaria",
          Fecha = System.DateTime.Now,
          Descripcion = s1 = "Se Elimino la Transferencia Bancaria: " + entity.Clave + " , con fecha :" + System.DateTime.Parse(entity.Fecha.ToString()).ToString("dd/MMM/yyyy").ToUpper(),
          IdEmpresa = entity.Empresa.Id,
          NombreEmpresa = sm.nombreEmpresa.ToString(),
          IdSucursal = entity.Sucursal.Id,
          NombreSucursal = sm.nombreSucursal.ToString(),
          IdUsuario = int.Parse(sm.idUsuario.ToString()),
          NombreUsuario = sm.nombreUsuario.ToString(),
          TipoMovimiento = VelleLio.Infraestructure.Core.EnumTipoMovimiento.Baja
        };
        servicioBitacora.GrabarBitacora(bitacora, sm.cadenaConexion.ToString(), true);
      }
    }
  }
}
