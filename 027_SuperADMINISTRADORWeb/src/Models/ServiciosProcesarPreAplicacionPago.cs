/*
 * Moves pre-applied payments onto a final receivable account, bank and date, and can reverse that
 * move later. Procesar extracts payment ids from a comma-separated list and runs three SQL updates
 * through ServiciosBaseDatos on the session connection string. It then saves a
 * ProcesarPreAplicacionPago record holding the previous and final accounts and dates plus the
 * original list, and writes an audit entry. DeshacerMovimientos loads that record and reruns the
 * updates with the stored previous values. It then deletes the record, so an undo depends entirely
 * on what Procesar saved.
 */
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;
using System;

namespace SuperADMINISTRADOR.Web.Models
{
  public class ServiciosProcesarPreAplicacionPago : ServiciosBarraBotones<ProcesarPreAplicacionPago, Int32>, IServiciosProcesarPreAplicacionPago
  {
    #region Miembros de IServicios<ProcesarPreAplicacionPago,int>

    private readonly IProcesarPreAplicacionPagoDAO _DAO;
    /// <summary>
    /// Supplies the connection string plus the user, company and branch values that both processes
    /// read.
    /// </summary>
    private VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();

    public ServiciosProcesarPreAplicacionPago(IProcesarPreAplicacionPagoDAO dao)
      : base(dao)
    {
      _DAO = dao;
    }

    public void Procesar(string idsProcesar, int idCuentaFinal, int idCuentaAnterior, string fechaAplicacion,
        string fechaAnterior, Decimal total, int idBanco)
    {
      IApplicationContext ctx = ContextRegistry.GetContext();
      IServiciosBaseDatos _sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

      String idsDetalle = "";
      String ids = idsProcesar;
      // Each comma item may carry extra data after a '|'; only the part before the first '|' is
      // parsed. For "12|A, 15, x" the list becomes "12,15", because "x" fails TryParse and is
      // skipped.
      String[] id = ids.Split(',');
      foreach (String i in id)
      {
        int idPago;
        if (Int32.TryParse(i.Split('|')[0].Trim(), out idPago))
          idsDetalle += idPago + ",";
      }
      // Strips the trailing comma so the list fits the SQL IN clause. If no item parses, the list
      // is an empty string.
      idsDetalle = idsDetalle.TrimEnd(',');

      // First update: the receivable detail rows linked to these payments are reassigned to
      // idCuentaFinal and given idBanco.
      String consulta = string.Format(@"
          update cxcdet
            set cxcdet.idcxc = {0},
                idBanco= {2}
          from tblMovimientosPagos mp 
          inner join tblMovimientosPagosDetalle det on det.idMovimientoPago = mp.id
          inner join tblMovimientosCXCDetalle cxcdet on cxcdet.id = det.idMovimientoCXCDetalle
          where mp.id in({1})",
          idCuentaFinal, idsDetalle, idBanco);
      _sbd.ExecuteScalar(sm.cadenaConexion, consulta);

      // Second update: the parent receivable movements get the application date as yyyyMMdd in
      // both fecha and hora, plus its year and month. For example, the 5th of March ends in "0305"
      // and sets mes to 3.
      consulta = string.Format(@"
                              update cxc
                              set cxc.fecha = '{0}',
                                  cxc.hora = '{0}',
                                  cxc.anio = {2},
                                  cxc.mes = {3}
                              from tblMovimientosPagos mp 
                              inner join tblMovimientosPagosDetalle det on det.idMovimientoPago = mp.id
                              inner join tblMovimientosCXCDetalle cxcdet on cxcdet.id = det.idMovimientoCXCDetalle
                              inner join tblMovimientosCXC cxc on cxc.id = cxcdet.idMovimientoCXC
                              where mp.id in({1})",
                     Convert.ToDateTime(fechaAplicacion).ToString("yyyyMMdd"),
                     idsDetalle,
                     Convert.ToDateTime(fechaAplicacion).Year,
                     Convert.ToDateTime(fechaAplicacion).Month);
      _sbd.ExecuteScalar(sm.cadenaConexion, consulta);

      // Third update clears the pre-application flag and sets the payment date and idChequera,
      // using the bank id.
      consulta = string.Format(@"
          update mp
            set mp.esPreAplicacionPago = 0,
                mp.fecha = '{1}',
                idChequera = {2}
          from tblMovimientosPagos mp 
          where mp.id in({0})",
          idsDetalle,
          Convert.ToDateTime(fechaAplicacion).ToString("yyyyMMdd"),
          idBanco);
      _sbd.ExecuteScalar(sm.cadenaConexion, consulta);

      // Stores the raw idsProcesar string rather than the cleaned list, so DeshacerMovimientos
      // reparses it the same way. AnioMes is yyyyMM read as an integer, so March of year Y becomes
      // Y*100 + 3.
      Save(new ProcesarPreAplicacionPago()
      {
        FechaAnterior = Convert.ToDateTime(fechaAnterior),
        FechaFinal = Convert.ToDateTime(fechaAplicacion),
        FechaProceso = DateTime.Now,
        IdCxcFinal = idCuentaFinal,
        IdCxcPrePago = idCuentaAnterior,
        IdsPagos = idsProcesar,
        IdUsuarioProcesa = Int32.Parse(sm.idUsuario),
        TotalProcesado = total,
        AnioMes = int.Parse(Convert.ToDateTime(fechaAplicacion).ToString("yyyyMM"))
      });

      // After the record is saved, an audit entry of type Alta is written with the session's user,
      // company and branch names. The total is formatted with thousands separators and two to six
      // decimals.
      IServiciosBitacora _sb = (IServiciosBitacora)ctx.GetObject("ServiciosBitacora");

      int idUser = Int32.Parse(sm.idUsuario.ToString());
      string nombreEmpresa = sm.nombreEmpresa.ToString();
      string nombreSucursal = sm.nombreSucursal.ToString();
      string nombreUser = sm.nombreUsuario.ToString();

      VelleLio.Infraestructure.Core.Bitacora _bitacora = new VelleLio.Infraestructure.Core.Bitacora(Int32.Parse(sm.idEmpresa),
          nombreEmpresa,
          Int32.Parse(sm.idSucursal),
          nombreSucursal,
          idUser,
          nombreUser,
          "Procesar Pre-Aplicación Pago",
          VelleLio.Infraestructure.Core.EnumTipoMovimiento.Alta,
          "Se procesaron pagos pre-aplicados por: " + total.ToString("#,##0.00####"));
      _sb.GrabarBitacora(_bitacora, sm.cadenaConexion.ToString(), true);
    }

    /// <summary>
    /// Reverses Procesar using only the stored record. Detail rows go back to IdCxcPrePago,
    /// receivables and payments get FechaAnterior, and the pre-application flag returns to 1.
    /// </summary>
    public void DeshacerMovimientos(int idMovimientoAplicacion)
    {
      IApplicationContext ctx = ContextRegistry.GetContext();
      IServiciosBaseDatos _sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

      ProcesarPreAplicacionPago ppap = FindById(idMovimientoAplicacion);

      String idsDetalle = "";
      String ids = ppap.IdsPagos;
      String[] id = ids.Split(',');
      foreach (String i in id)
      {
        int idPago;
        if (Int32.TryParse(i.Split('|')[0].Trim(), out idPago))
          idsDetalle += idPago + ",";
      }
      idsDetalle = idsDetalle.TrimEnd(',');

      String consulta = string.Format(@"
          update cxcdet
            set cxcdet.idcxc = {0}
          from tblMovimientosPagos mp 
          inner join tblMovimientosPagosDetalle det on det.idMovimientoPago = mp.id
          inner join tblMovimientosCXCDetalle cxcdet on cxcdet.id = det.idMovimientoCXCDetalle
          where mp.id in({1})",
          ppap.IdCxcPrePago, idsDetalle);
      _sbd.ExecuteScalar(sm.cadenaConexion, consulta);

      consulta = string.Format(@"
                              update cxc
                              set cxc.fecha = '{0}',
                                  cxc.hora = '{0}',
                                  cxc.anio = {2},
                                  cxc.mes = {3}
                              from tblMovimientosPagos mp 
                              inner join tblMovimientosPagosDetalle det on det.idMovimientoPago = mp.id
                              inner join tblMovimientosCXCDetalle cxcdet on cxcdet.id = det.idMovimientoCXCDetalle
                              inner join tblMovimientosCXC cxc on cxc.id = cxcdet.idMovimientoCXC
                              where mp.id in({1})",
                 ppap.FechaAnterior.ToString("yyyyMMdd"),
                 idsDetalle,
                 ppap.FechaAnterior.Year,
                 ppap.FechaAnterior.Month);
      _sbd.ExecuteScalar(sm.cadenaConexion, consulta);

      consulta = string.Format(@"
          update mp
            set mp.esPreAplicacionPago = 1,
                mp.fecha = '{1}'
          from tblMovimientosPagos mp 
          where mp.id in({0})",
          idsDetalle,
          ppap.FechaAnterior.ToString("yyyyMMdd"));
      _sbd.ExecuteScalar(sm.cadenaConexion, consulta);

      // The record is deleted last, after all three updates have run.
      Delete(ppap);
    }

    public ProcesarPreAplicacionPago Save(ProcesarPreAplicacionPago entity)
    {
      return _DAO.Save(entity);
    }
    public ProcesarPreAplicacionPago FindById(Int32 id)
    {
      return _DAO.FindById(id);
    }

    public IList<ProcesarPreAplicacionPago> FindAll()
    {
      return _DAO.FindAll();
    }
    public ProcesarPreAplicacionPago Update(ProcesarPreAplicacionPago entity)
    {
      return _DAO.Update(entity);
    }
    public void Delete(ProcesarPreAplicacionPago entity)
    {
      _DAO.MakeTransient(entity);
    }
    #endregion
  }
}
