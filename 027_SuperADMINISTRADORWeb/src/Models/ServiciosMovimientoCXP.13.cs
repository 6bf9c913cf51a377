/*
 * Builds, links and queries accounts-payable movements (MovimientoCXP) and their detail lines for
 * a company and branch. The main path merges detail lines edited in a view into the stored
 * movement. ObtenerMovimientoCuentaPorPagarSL first saves the stored lines as pipe-joined strings
 * in the shared _movimientoSinModificar list and asks the purchase service to remove payments for
 * linked purchases using those old amounts. It then copies edits through AsignarDetalleCXP,
 * inserts new lines, drops lines missing from the view, and fills the header and folio.
 * EliminarPagos repeats the save-and-remove step on its own. The remaining methods run HQL through
 * _DAO or SQL through the Spring-resolved database service, using the current transaction of
 * sm.currentDataBase.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using VelleLio.Base.Data;
using VelleLio.Base.Utils;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;

#endregion

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Servicios con métodos de negocio para la Compra de un producto.
    /// </summary>
    public partial class ServiciosMovimientoCXP : ServiciosBarraBotones<MovimientoCXP, int>, IServiciosMovimientoCXP
    {
        /// <summary>
        /// Returns the movement ready to save, starting from the stored one when id is non-zero or
        /// from a new one when id is 0. fecha is read as dd/MM/yyyy, with the year taken from index
        /// 6 and the month from index 3. hora should be HH:mm:ss; any other length is replaced by
        /// the current time. View lines with Id 0 are new, other lines update the stored line with
        /// the same Id, and stored lines absent from the view are removed.
        /// </summary>
        public MovimientoCXP ObtenerMovimientoCuentaPorPagarSL(int id, int idEmpresa, int idSucursal, int idTipoPoliza, int polizaNumero, List<MovimientoCXPDetalle> detalleMovimientoCuentaPorPagar, string fecha, string hora, bool tipoMovimientoManual)
        {
            // The purchase and supplier services are fetched from the Spring context by object
            // name, so a missing name fails here before any change is made.
            var spring = ContextRegistry.GetContext();
            var servicioCompra = (IServiciosCompra)spring.GetObject("ServiciosCompra");
            var servicioProveedor = (IServiciosProveedor)spring.GetObject("ServiciosProveedor");
            var movimientoCuentaPorPagar = new MovimientoCXP();

            if (!id.Equals(0))
            {
                movimientoCuentaPorPagar = FindById(id);

                foreach (MovimientoCXPDetalle detalle in movimientoCuentaPorPagar.MovimientosCXPDetalles)
                {
                    // Each stored line is flattened to a pipe-separated key: index 2 is the charge
                    // amount, 3 the credit amount, 11 the purchase id or empty, and 12 the concept
                    // key. This keeps the pre-edit values after AsignarDetalleCXP overwrites the
                    // entities further down.
                    _movimientoSinModificar.Add(detalle.Proveedor.Id + "|" + detalle.CXP.Id + "|" + detalle.ImporteCargo + "|" + detalle.ImporteAbono + "|" + detalle.CargoAbono + "|" + detalle.MovimientoCXP.Anio + "|" + detalle.DocuSerie + "|" + detalle.DocuNumero + "|" + detalle.DocuAfectaSerie + "|" + detalle.DocuAfectaNumero + "|" + detalle.Id + "|" + (detalle.Compra != null ? detalle.Compra.Id.ToString() : "") + "|" + detalle.ConceptoCargoAbonoCXP.Clave + "|" + detalle.NumRel + "|" + (detalle.Banco != null ? detalle.Banco.Id.ToString() : "") + "|" + (detalle.Moneda != null ? detalle.Moneda.Id.ToString() : "") + "|" + detalle.TipoCambio + "|" + detalle.SubtotalGrabado + "|" + detalle.IvaGrabado + "|" + detalle.IvaRetenido + "|" + detalle.IsrRetenido + "|"+ detalle.SubtotalTasa0 +"|"+ detalle.SubtotalExento + "|" + detalle.FechaVencimiento);
                }

                //borrar los pagos con el cambio de cargo o cambio de abono
                foreach (var detAntes in _movimientoSinModificar)
                {
                    // Entries are read back by position, and lines with no linked purchase (empty
                    // index 11) are skipped. The loop walks every entry in the
                    // _movimientoSinModificar field, including any added earlier on the same
                    // instance.
                    if (detAntes.Split('|')[11] != "")
                    {
                        var compraSQL = servicioCompra.BuscarCompraPorEmpresaSucursalSQL(1, 1, 0, "", 0, Convert.ToInt32(detAntes.Split('|')[11]), true);
                        if (compraSQL != null)
                        {
                            var saldoAPagarCompra = new decimal(0);
                            // Concept key 40 picks the charge amount at index 2 and any other key
                            // picks the credit amount at index 3. For example, a line with
                            // ImporteCargo 1500, ImporteAbono 0 and key 40 passes 1500; with
                            // another key it passes 0.
                            if (Convert.ToInt32(detAntes.Split('|')[12]) == 40) //cargo
                            {
                                saldoAPagarCompra = Convert.ToDecimal(detAntes.Split('|')[2]);
                            }
                            else //abono
                            {
                                saldoAPagarCompra = Convert.ToDecimal(detAntes.Split('|')[3]);
                            }

                            // This runs before the merge, so payments are removed using the stored
                            // amounts rather than the edited ones.
                            servicioCompra.EliminarPagosPagares(compraSQL, saldoAPagarCompra);
                        } //compra relacionada
                    } //Ya existe la compra relacionada en MovimientoDetalle
                } //foreach
            }

            // For dd/MM/yyyy, Substring(6) gives the year characters and Substring(3, 2) the two
            // month characters. Convert.ToInt32 throws if either part is not numeric, and a string
            // shorter than 6 characters makes Substring throw.
            var anio = fecha.Substring(6);
            var mes = fecha.Substring(3, 2);

            // Header fields are overwritten with the request values. Empresa, Sucursal and
            // TipoPoliza become reference objects that carry only their Id.
            movimientoCuentaPorPagar.Id = id;
            movimientoCuentaPorPagar.Anio = Convert.ToInt32(anio);
            movimientoCuentaPorPagar.Mes = Convert.ToInt32(mes);
            movimientoCuentaPorPagar.Empresa = new EmpresaDTO { Id = idEmpresa };
            movimientoCuentaPorPagar.Sucursal = new SucursalDTO { Id = idSucursal };
            movimientoCuentaPorPagar.TipoPoliza = new TipoPoliza { Id = idTipoPoliza };
            movimientoCuentaPorPagar.Clave = polizaNumero;

            // A null detail collection means there are no stored lines to merge into, so the
            // incoming list is taken as it is.
            if (movimientoCuentaPorPagar.MovimientosCXPDetalles != null)
            {
                for (var d = 0; d < detalleMovimientoCuentaPorPagar.Count; d++)
                {
                    // An existing line is matched by Id against the stored collection and updated
                    // in place, and its Orden becomes its position in the view list. If no stored
                    // line has that Id, continue skips the insert, so the view line is not added.
                    if (detalleMovimientoCuentaPorPagar[d].Id != 0)
                    {

                        for (var dm = 0; dm < movimientoCuentaPorPagar.MovimientosCXPDetalles.Count; dm++)
                        {
                            if (movimientoCuentaPorPagar.MovimientosCXPDetalles[dm].Id.Equals(detalleMovimientoCuentaPorPagar[d].Id))
                            {
                                AsignarDetalleCXP(movimientoCuentaPorPagar.MovimientosCXPDetalles[dm], detalleMovimientoCuentaPorPagar[d], movimientoCuentaPorPagar);
                                movimientoCuentaPorPagar.MovimientosCXPDetalles[dm].Orden = d;

                                break;
                            }
                        }

                        continue;
                    }

                    // New lines get the header back-reference and are inserted at their view
                    // position. For a view list [A with Id 5, B with Id 0], B goes to index 1 with
                    // Orden 1.
                    detalleMovimientoCuentaPorPagar[d].MovimientoCXP = movimientoCuentaPorPagar;
                    detalleMovimientoCuentaPorPagar[d].Orden = d;
                    movimientoCuentaPorPagar.MovimientosCXPDetalles.Insert(d, detalleMovimientoCuentaPorPagar[d]);
                }
            }
            else
            {
                movimientoCuentaPorPagar.MovimientosCXPDetalles = detalleMovimientoCuentaPorPagar;
            }

            //Se busacan los detalles que fueron eliminados
            var detallesEliminados = new List<MovimientoCXPDetalle>();
            // Marks stored lines whose Id is absent from the view list. Newly inserted lines have
            // Id 0 and match the view's own Id-0 lines, so they are kept.
            for (var m = 0; m < movimientoCuentaPorPagar.MovimientosCXPDetalles.Count; m++)
            {
                var existe = false;
                for (var d = 0; d < detalleMovimientoCuentaPorPagar.Count; d++)
                {
                    if (movimientoCuentaPorPagar.MovimientosCXPDetalles[m].Id.Equals(detalleMovimientoCuentaPorPagar[d].Id))
                    {
                        existe = true;
                        break;
                    }
                }

                if (!existe)
                {
                    detallesEliminados.Add(movimientoCuentaPorPagar.MovimientosCXPDetalles[m]);
                }

                // Sets the header back-reference on lines that arrived through the direct list
                // assignment above.
                if (movimientoCuentaPorPagar.MovimientosCXPDetalles[m].MovimientoCXP == null)
                {
                    movimientoCuentaPorPagar.MovimientosCXPDetalles[m].MovimientoCXP = movimientoCuentaPorPagar;
                }
            }

            //Eliminamos los detalles
            for (var d = 0; d < detallesEliminados.Count; d++)
            {
                // Removal happens after the scan so that the indexed loop above is not shifted
                // while it runs.
                movimientoCuentaPorPagar.MovimientosCXPDetalles.Remove(detallesEliminados[d]);
            }

            // For each remaining line, a purchase is looked up by the linked purchase Id if there
            // is one, otherwise by company, branch, DocuAfectaSerie and DocuNumero. When none is
            // found, the supplier's Clave is loaded onto the line's Proveedor from the supplier
            // service.
            foreach (var detalleCXP in movimientoCuentaPorPagar.MovimientosCXPDetalles)
            {
                Compra compra = null;
                if (detalleCXP.Compra == null)
                {
                    compra = servicioCompra.BuscarCompraPorEmpresaSucursal(movimientoCuentaPorPagar.Empresa.Id, movimientoCuentaPorPagar.Sucursal.Id, 7, detalleCXP.DocuAfectaSerie, detalleCXP.DocuNumero);
                }
                else
                {
                    compra = servicioCompra.FindById(detalleCXP.Compra.Id);
                }

                if (compra == null)
                {
                    detalleCXP.Proveedor.Clave = servicioProveedor.FindById(detalleCXP.Proveedor.Id).Clave;
                }
            }

            // Any hora that is not exactly 8 characters is replaced by the current time. The "0#"
            // format pads to two digits, so 7 h 5 min 9 s gives "07:05:09".
            if (hora.Length != 8)
            {
                DateTime date = DateTime.Now;
                var hh = date.TimeOfDay.Hours.ToString("0#");
                var mm = date.TimeOfDay.Minutes.ToString("0#");
                var ss = date.TimeOfDay.Seconds.ToString("0#");

                hora = hh + ":" + mm + ":" + ss;
            }
            // DateTime.Parse throws on an unparsable fecha rather than returning MinValue. When
            // the result does equal MinValue, Fecha and Hora are both set from
            // Tools.ConvertirFechaSinHora of the current time.
            if (DateTime.Parse(fecha) == DateTime.MinValue)
            {
                movimientoCuentaPorPagar.Fecha = Tools.ConvertirFechaSinHora(DateTime.Now);
                movimientoCuentaPorPagar.Hora = Tools.ConvertirFechaSinHora(DateTime.Now);
            }
            else
            {
                movimientoCuentaPorPagar.Fecha = Tools.ConvertirFechaSinHora(DateTime.Parse(fecha));
                // Hora joins the given date and time and parses them together, using the same
                // culture-dependent parsing as fecha.
                movimientoCuentaPorPagar.Hora = DateTime.Parse(fecha + " " + hora);
            }

            // A new, non-manual movement takes a fresh folio for the first day of its year and
            // month. In every other case the caller's polizaNumero is kept as the Clave.
            if (id == 0 && !tipoMovimientoManual)
            {
                var folio = ObtenerNuevoFolioTipoPoliza(idTipoPoliza, 1, idEmpresa, idSucursal, new DateTime(movimientoCuentaPorPagar.Anio, movimientoCuentaPorPagar.Mes, 1));
                polizaNumero = folio;
            }
            movimientoCuentaPorPagar.Clave = polizaNumero;

            return movimientoCuentaPorPagar;
        }//ObtenerMovimientoCuentaPorPagar

        /// <summary>
        /// metodo para guardar la serie y folio con el que se guardo el movimiento de cxp al crear ingreso desde cxp
        /// </summary>
        /// <param name="movimientoCXP"></param>
        /// <param name="facturaProveedor"></param>
        /// <param name="serie"></param>
        /// <param name="folio"></param>
        /// <param name="idProveedor"></param>
        /// <param name="importeAbonado"></param>
        /// <param name="idCompra"></param>
        /// <param name="ListaMovCxpExistentes"></param>
        /// <param name="IdEmpresa"></param>
        /// <param name="IdSucursal"></param>
        /// <returns></returns>
        public MovimientoCXP MovimientoPorFacturaProveedor(int IdEmpresa, int IdSucursal, string facturaProveedor, string serie, long folio, int idProveedor, out decimal importeAbonado, long idCompra = 0, IList<MovimientoCXP> ListaMovCxpExistentes = null)
        {
            #region Query Directo a la Base de Datos

            var spring = ContextRegistry.GetContext();
            var servicioBD = (IServiciosBaseDatos)spring.GetObject("ServiciosBaseDatos");

            // Updates the detail lines of this company, branch and supplier whose facturaProveedor
            // matches and whose idCompra already equals idCompra, writing serie and folio as the
            // affected document. Single quotes are doubled in the two text values.
            string query = String.Format(@"update det 
                        set det.docuAfectaSerie = '{0}', det.docuAfectaNumero = {1}, det.idCompra = {2}
                        from tblMovimientosCXPDetalle det 
                        inner join tblMovimientosCXP mov on mov.id = det.idMovimientoCXP
                        where det.facturaProveedor = '{3}' and mov.idEmpresa = {4} and mov.idSucursal = {5} and det.idProveedor = {6} and det.idCompra = {2}",
                                                                                            (serie ?? "").Replace("'", "''"), folio, idCompra, (facturaProveedor ?? "").Replace("'", "''"), IdEmpresa, IdSucursal, idProveedor);
            // The update runs inside the current transaction of sm.currentDataBase, together with
            // the caller's other work in that transaction.
            servicioBD.ExecuteNonQuery(query, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
            // importeAbonado is always 0 and the returned MovimientoCXP is a new empty instance;
            // the update is the method's only effect.
            importeAbonado = 0;
            return new MovimientoCXP();
            #endregion
        }//MovimientoPorFacturaProveedor

        /// <summary>
        /// Obtiene el movimiento relacionado con la compra dada
        /// </summary>
        /// <param name="idCompra"></param>
        /// <returns></returns>
        public MovimientoCXP ObtenerMovimientoPorIdCompra(long idCompra)
        {
            string sql = "";

            // Because of the HQL inner join, only movements with at least one detail linked to the
            // purchase are found. When several rows match the first is returned, and null is
            // returned when none match.
            sql = String.Format(@"select m from MovimientoCXP m inner join m.MovimientosCXPDetalles d where d.Compra.Id = {0}", idCompra);

            return _DAO.FindObjectsByQuery(sql).Cast<MovimientoCXP>().ToList().FirstOrDefault();
        }//ObtenerMovimientoPorIdCompra

        public MovimientoCXP ObtenerMovimientoPorId(long id)
        {
            var spring = ContextRegistry.GetContext();
            var servicioBD = (IServiciosBaseDatos)spring.GetObject("ServiciosBaseDatos");
            // The transaction is fetched once and reused for every per-line cheque query below.
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            string sql = "";

            // Because of the inner join, a movement with no detail lines yields null here, the
            // same as a missing id.
            sql = String.Format(@"select m from MovimientoCXP m inner join m.MovimientosCXPDetalles d where m.Id = {0}", id);

            MovimientoCXP mov = _DAO.FindObjectsByQuery(sql).Cast<MovimientoCXP>().ToList().FirstOrDefault();

            if (mov != null)
                if (mov.MovimientosCXPDetalles != null)
                    foreach (MovimientoCXPDetalle detalle in mov.MovimientosCXPDetalles)
                    {
                        // One scalar query per line returns the first tblChequeDetalle id tied to
                        // that line, or 0 through isnull. Any positive id sets TieneCheque.
                        long saldo = Convert.ToInt64(servicioBD.ExecuteScalar(trans, "select isnull((select top 1 id from tblChequeDetalle where idMovimientoCXPDetalle =" + detalle.Id + "),0)"));

                        if (saldo > 0)
                            detalle.TieneCheque = true;
                        else
                            detalle.TieneCheque = false;
                    }

            return mov;
        }//ObtenerMovimientoPorId

        /// <summary>
        /// Removes payments for purchases linked to the stored lines of movement id, using the same
        /// pipe-key snapshot as ObtenerMovimientoCuentaPorPagarSL but with only its first 13
        /// fields. An id of 0 does nothing.
        /// </summary>
        public void EliminarPagos(int id)
        {
            var movimientoCuentaPorPagar = new MovimientoCXP();

            var spring = ContextRegistry.GetContext();
            var servicioCompra = (IServiciosCompra)spring.GetObject("ServiciosCompra");

            if (!id.Equals(0))
            {
                movimientoCuentaPorPagar = FindById(id);

                // A missing movement adds no entries, but the loop below still walks whatever
                // _movimientoSinModificar already holds.
                if (movimientoCuentaPorPagar != null)
                {
                    foreach (MovimientoCXPDetalle detalle in movimientoCuentaPorPagar.MovimientosCXPDetalles)
                    {
                        _movimientoSinModificar.Add(detalle.Proveedor.Id + "|" + detalle.CXP.Id + "|" + detalle.ImporteCargo + "|" + detalle.ImporteAbono + "|" + detalle.CargoAbono + "|" + detalle.MovimientoCXP.Anio + "|" + detalle.DocuSerie + "|" + detalle.DocuNumero + "|" + detalle.DocuAfectaSerie + "|" + detalle.DocuAfectaNumero + "|" + detalle.Id + "|" + (detalle.Compra != null ? detalle.Compra.Id.ToString() : "") + "|" + detalle.ConceptoCargoAbonoCXP.Clave);
                    }
                }

                foreach (string detalleAntes in _movimientoSinModificar)
                {
                    if (detalleAntes.Split('|')[11] == "")
                        continue;

                    // Here the purchase is loaded by FindById. Key 40 at index 12 again selects
                    // the charge amount at index 2 over the credit amount at index 3.
                    var compraSQL = servicioCompra.FindById(Convert.ToInt32(detalleAntes.Split('|')[11]));

                    if (compraSQL != null)
                    {
                        var saldoAPagarCompra = new decimal(0);
                        if (Convert.ToInt32(detalleAntes.Split('|')[12]) == 40) //cargo
                        {
                            saldoAPagarCompra = Convert.ToDecimal(detalleAntes.Split('|')[2]);
                        }
                        else //abono
                        {
                            saldoAPagarCompra = Convert.ToDecimal(detalleAntes.Split('|')[3]);
                        }

                        servicioCompra.EliminarPagosPagares(compraSQL, saldoAPagarCompra);
                    } //compra relacionada
                }
            }
        }//EliminarPagos

        /// <summary>
        /// Asigna los valores de los campos en la vista a al registro existente
        /// </summary>
        /// <param name="detalleBD">Detalle del movimiento de cuentas por pagar que está guardado en la base de datos</param>
        /// <param name="detalleVista">Detalle del movimiento de cuentas por pagar relacionado al registro que fue modificado en la vista</param>
        public void AsignarDetalleCXP(MovimientoCXPDetalle detalleBD, MovimientoCXPDetalle detalleVista, MovimientoCXP encabezado)
        {
            var cambio = false;

            if (detalleBD.CargoAbono != detalleVista.CargoAbono) cambio = true;
            if (detalleBD.DocuSerie != detalleVista.DocuSerie) cambio = true;
            if (detalleBD.Proveedor == null && detalleVista.Proveedor != null) cambio = true;
            if (detalleBD.Proveedor != null)
            {
                if (detalleBD.Proveedor.Id != detalleVista.Proveedor.Id) cambio = true;
            }
            if (detalleBD.FacturaProveedor != detalleVista.FacturaProveedor) cambio = true;
            if (detalleBD.DocuNumero != detalleVista.DocuNumero) cambio = true;
            if (detalleBD.DocuAfectaSerie != detalleVista.DocuAfectaSerie) cambio = true;
            if (detalleBD.DocuAfectaNumero != detalleVista.DocuAfectaNumero) cambio = true;
            if (detalleBD.ImporteCargo != detalleVista.ImporteCargo) cambio = true;
            if (detalleBD.ImporteAbono != detalleVista.ImporteAbono) cambio = true;
            if (detalleBD.NumPagos != detalleVista.NumPagos) cambio = true;
            // Due dates are compared by short date string, so a difference in time of day alone is
            // not a change. A due date that is added or cleared on one side is not counted.
            if (detalleVista.FechaVencimiento.HasValue && detalleBD.FechaVencimiento.HasValue)
                if (detalleBD.FechaVencimiento.Value.ToShortDateString() != detalleVista.FechaVencimiento.Value.ToShortDateString())
                    cambio = true;

            if (detalleBD.ImportePagar != detalleVista.ImportePagar) cambio = true;
            if (detalleBD.ImpMonedaExtranjera != detalleVista.ImpMonedaExtranjera) cambio = true;
            // The currency counts as changed when it newly appears or its Id differs; a currency
            // removed in the view is not counted.
            if (detalleBD.Moneda == null && detalleVista.Moneda != null) cambio = true;
            if (detalleBD.Moneda != null && detalleVista.Moneda != null)
            {
                if (detalleBD.Moneda.Id != detalleVista.Moneda.Id) cambio = true;
            }
            if (detalleBD.Orden != detalleVista.Orden) cambio = true;
            // The header is compared by reference, so a line attached to a different MovimientoCXP
            // instance counts as changed even when its data is equal.
            if (detalleBD.MovimientoCXP != encabezado) cambio = true;
            if (detalleBD.SubtotalGrabado != detalleVista.SubtotalGrabado) cambio = true;
            if (detalleBD.IvaGrabado != detalleVista.IvaGrabado) cambio = true;
            if (detalleBD.IvaRetenido != detalleVista.IvaRetenido) cambio = true;
            if (detalleBD.IsrRetenido != detalleVista.IsrRetenido) cambio = true;
            if (detalleBD.SubtotalTasa0 != detalleVista.SubtotalTasa0) cambio = true;
            if (detalleBD.SubtotalExento != detalleVista.SubtotalExento) cambio = true;

            detalleBD.DocuSerie = detalleVista.DocuSerie;
            detalleBD.CXP = detalleVista.CXP;
            detalleBD.ConceptoCargoAbonoCXP = detalleVista.ConceptoCargoAbonoCXP;
            detalleBD.FormaPago = detalleVista.FormaPago;
            detalleBD.Proveedor = detalleVista.Proveedor;
            detalleBD.FacturaProveedor = detalleVista.FacturaProveedor;
            detalleBD.DocuNumero = detalleVista.DocuNumero;
            detalleBD.DocuAfectaSerie = detalleVista.DocuAfectaSerie;
            detalleBD.DocuAfectaNumero = detalleVista.DocuAfectaNumero;
            detalleBD.CargoAbono = detalleVista.CargoAbono;
            detalleBD.ImporteCargo = detalleVista.ImporteCargo;
            detalleBD.ImporteAbono = detalleVista.ImporteAbono;
            detalleBD.NumPagos = detalleVista.NumPagos;
            detalleBD.FechaVencimiento = detalleVista.FechaVencimiento;
            detalleBD.ImportePagar = detalleVista.ImportePagar;
            detalleBD.Usuario = detalleVista.Usuario;
            detalleBD.ImpMonedaExtranjera = detalleVista.ImpMonedaExtranjera;
            detalleBD.Moneda = detalleVista.Moneda;
            detalleBD.NumRel = detalleVista.NumRel;
            detalleBD.Orden = detalleVista.Orden;
            detalleBD.MovimientoCXP = encabezado;
            if (detalleBD.MovimientoAutomatico && cambio)
            {
                detalleBD.MovimientoAutomatico = false;
            }

            if (cambio)
            {
                detalleBD.Usuario.Id = detalleVista.Usuario.Id;
            }

            // Banco, TipoCambio and the tax subtotals are copied after the flag is used. Banco,
            // TipoCambio, CXP, the concept, FormaPago, Usuario and NumRel never set cambio.
            detalleBD.Banco = detalleVista.Banco;
            detalleBD.TipoCambio = detalleVista.TipoCambio;
            detalleBD.SubtotalGrabado = detalleVista.SubtotalGrabado;
            detalleBD.IvaGrabado = detalleVista.IvaGrabado;
            detalleBD.IvaRetenido = detalleVista.IvaRetenido;
            detalleBD.IsrRetenido = detalleVista.IsrRetenido;
            detalleBD.SubtotalTasa0 = detalleVista.SubtotalTasa0;
            detalleBD.SubtotalExento = detalleVista.SubtotalExento;
        }//AsignarDetalleCXP

        #region Metodo CXP

        /// <summary>
        /// Runs a projection of Id and Clave filtered by the given property/value pairs and returns
        /// a MovimientoCXP that carries only those two values. When the query yields null, both are
        /// 0.
        /// </summary>
        public MovimientoCXP ObtenerMovimientoCXPDTO(String[] propertys, Object[] values)
        {
            String[] prop = { "Id", "Clave" };
            Array obj = _DAO.FindByExpressionsProjections(propertys, values, prop);

            MovimientoCXP mov = new MovimientoCXP
            {
                Id = obj != null ? Convert.ToInt32(obj.GetValue(0)) : 0,
                Clave = obj != null ? Convert.ToInt32(obj.GetValue(1)) : 0
            };

            return mov;
        }

        #endregion

    }
}
