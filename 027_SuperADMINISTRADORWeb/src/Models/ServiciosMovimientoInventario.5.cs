/*
 * Creates an extra inventory movement that charges goods to a virtual custody account, built from
 * an existing movement's costing records. It also compares a movement's detail lines with an
 * earlier copy. GenerarEntradaResguardoVirtual asks the costing service for each source detail's
 * records and turns every record with a nonzero quantity into a charge line on a new movement. It
 * then saves that movement through SaveSL. The two tieneMismosArticulosCantidades methods check,
 * position by position, that articles and sold quantities match either another
 * MovimientoInventario or the rows of a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Web.Mvc;
using System.Data.SqlClient;
using System.Data;
using System.ServiceModel;
using VelleLio.Base.Data;
using SuperADMINISTRADOR.Validation;
using VelleLio.Base.View;





namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoInventario : ServiciosBarraBotones<MovimientoInventario, int>, IServiciosMovimientoInventario
    {
        #region Metodos Privados
        /// <summary>
        /// datosDestino must hold at least three items, since index 2 is the destination account.
        /// idsComprobanteVentaDetalle must hold one entry per source detail, matched by position.
        /// The new movement's header copies company, branch, policy type, dates, time and notes
        /// from entidad.
        /// </summary>
        private void GenerarEntradaResguardoVirtual(MovimientoInventario entidad, List<int> datosDestino = null, List<long> idsComprobanteVentaDetalle = null,  bool esCancelacion = false, bool esEnTransito = false, bool esRemisionFromResguardo = false )
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosArticuloCosteo ObjServicioCosteo = (IServiciosArticuloCosteo)ctx.GetObject("ServiciosArticuloCosteo");
            IServiciosArticuloIdentificado ObjServicioArticulosIdentificados = (IServiciosArticuloIdentificado)ctx.GetObject("ServiciosArticuloIdentificado");
            IServiciosInformacionAduanera ObjServiciosInformacionAduaneratesorera = (IServiciosInformacionAduanera)ctx.GetObject("ServiciosInformacionAduanera");
            IServiciosConfiguracionGlobal ObjServicioConfiguracionGlobal = (IServiciosConfiguracionGlobal)ctx.GetObject("ServiciosConfiguracionGlobal");
            IServiciosBaseDatos sBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosVenta ObjServicioVenta = (IServiciosVenta)ctx.GetObject("ServiciosVenta");
            SqlTransaction tx = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            int cuentaInventarioResguardo = 0, dClaveMovimiento = 0;
            // When entidad has no details, no movement is built or saved.
            if (entidad.MovimientosDetalle.Count > 0)
            {
                dClaveMovimiento = 20;
                int idConceptoEntradaSalida = 23;//RG
                // The new movement takes the source Clave plus one; for example, source 57 gives
                // 58.
                MovimientoInventario movInventario = new MovimientoInventario()
                {
                    Empresa = new EmpresaDTO() { Id = entidad.Empresa.Id },
                    Sucursal = new SucursalDTO() { Id = entidad.Sucursal.Id },
                    TipoPoliza = entidad.TipoPoliza, Fecha = entidad.Fecha,
                    FechaCancelado = entidad.FechaCancelado,
                    Hora = entidad.Hora, Clave = entidad.Clave + 1,
                    Anio = entidad.Anio, Mes = entidad.Mes,
                    Observaciones = entidad.Observaciones
                };
                List<MovimientoInventarioDetalle> detallesMov = new List<MovimientoInventarioDetalle>();
                int index = 0, orden = 0;
                //Aqui obtenemos los Datos de la cuenta destino del Resguardo Virtual 
                cuentaInventarioResguardo = datosDestino[2];
                foreach (var mov in entidad.MovimientosDetalle)
                {
                    // The sale-detail id is paired with the source detail by position, because
                    // index moves once per source detail and not once per costing record.
                    long idComprobanteVentaDetalle = idsComprobanteVentaDetalle[index];
                    int id_ArticuloCosteo_NoLote = 0;

                    // Each costing record of this source detail can become its own line in the new
                    // movement.
                    List<ArticuloCosteo> listArticuloCosteo = ObjServicioCosteo.ObtenerListaArticuloCosteoPorIdMovInvDet(mov.Id);
                    // The account is read once before the loop and never changes. A zero value
                    // therefore throws on the first detail, before SaveSL is reached.
                    if (cuentaInventarioResguardo == 0)
                        throw new VelleLioException("No hay datos de Cuenta de Inventarios de Resguardo Virtual, no se puede hacer la Remisión");
                    id_ArticuloCosteo_NoLote = cuentaInventarioResguardo;

                    foreach (ArticuloCosteo artCosteo in listArticuloCosteo)
                    {
                        // Records whose abono and cargo cancel out are skipped, such as abono 2
                        // with cargo -2. Abono 0 with cargo 2 still produces a line, with quantity
                        // 0.
                        if ((artCosteo.CantidadAbono + artCosteo.CantidadCargo) != 0)
                        {
                            // Every line is a charge ("C") with concept 23. It uses the record's
                            // CantidadAbono as both purchase and sale quantity and its Costo as
                            // unit cost, so abono 3 at cost 10.5 gives ImporteCargo 31.5 and
                            // ImporteAbono 0. Identified articles, customs data and lots are taken
                            // from the source detail.
                            MovimientoInventarioDetalle detMov = new MovimientoInventarioDetalle()
                            {
                                MovimientoInventario = movInventario,

                                CuentaInventario = new CuentaInventario() { Id = id_ArticuloCosteo_NoLote },
                                ArticuloServicio = mov.ArticuloServicio,
                                ConceptoEntradaSalida = new ConceptoEntradaSalida() { Id = idConceptoEntradaSalida },
                                Orden = orden,
                                ComprobanteSerie = mov.ComprobanteSerie,
                                ComprobanteFolio = mov.ComprobanteFolio,
                                MovimientoAutomatico = mov.MovimientoAutomatico,

                                CantidadCompra = artCosteo.CantidadAbono,
                                CantidadVenta = artCosteo.CantidadAbono,
                                FactorConversion = mov.FactorConversion,
                                CostoUnitarioCompra = artCosteo.Costo,
                                CostoUnitarioVenta = artCosteo.Costo,
                                ImporteCargo = (artCosteo.CantidadAbono * artCosteo.Costo),
                                ImporteAbono = 0,
                                CargoAbono = "C",
                                CantidadDos = mov.CantidadDos,
                                Usuario = mov.Usuario,
                                Fecha = mov.Fecha,
                                Hora = mov.Hora,
                                ComprobanteVentaDetalle = new VentaDetalleMovimientoInventario() { Id = idComprobanteVentaDetalle },
                                ListaArticulosIdentificados = mov.ListaArticulosIdentificados,
                                ListaInformacionAduanera = mov.ListaInformacionAduanera,
                                ListaLotesdeInventario = mov.ListaLotesdeInventario


                            };
                            // Orden keeps counting across all source details, so the new
                            // movement's lines are numbered 0, 1, 2 and so on in creation order.
                            orden++;
                            detallesMov.Add(detMov);

                        }
                    }




                    index++;
                }
                movInventario.MovimientosDetalle = detallesMov;
                // The movement is saved even when every costing record was filtered out and
                // detallesMov is empty.
                this.SaveSL(movInventario,null,null,false,false,null,null);
            }
        }
        /// <summary>
        /// Walks entidad's details and compares each with the detail at the same position in copia.
        /// copia must have at least as many details, and any extra ones are ignored. Returns false
        /// at the first differing article Id or CantidadVenta, and true otherwise, including when
        /// entidad has no details.
        /// </summary>
        private bool tieneMismosArticulosCantidades(MovimientoInventario copia, MovimientoInventario entidad)
        {

            for (int x = 0; x < entidad.MovimientosDetalle.Count; x++)
            {
                //Se revisa que sean los mismos articulos
                if (entidad.MovimientosDetalle[x].ArticuloServicio.Id
                    != copia.MovimientosDetalle[x].ArticuloServicio.Id)
                    return false;
                //Se revisa que tengan las mismas cantidades
                if (entidad.MovimientosDetalle[x].CantidadVenta
                    != copia.MovimientosDetalle[x].CantidadVenta)
                    return false;

            }

            return true;
        }
        /// <summary>
        /// Row x of the table is compared with detail x, reading column 3 as the article id and
        /// column 5 as the sale quantity. A table with fewer rows than details gives false, and
        /// extra rows are ignored.
        /// </summary>
        private bool tieneMismosArticulosCantidadesNuevo(DataTable copia, MovimientoInventario entidad)
        {

            for (int x = 0; x < entidad.MovimientosDetalle.Count; x++)
            {
                if ((copia.Rows.Count) > (x))
                {
                    //Se revisa que sean los mismos articulos
                    if (entidad.MovimientosDetalle[x].ArticuloServicio.Id
                        != Int32.Parse(copia.Rows[x][3].ToString()))
                        return false;
                    //Se revisa que tengan las mismas cantidades
                    if (entidad.MovimientosDetalle[x].CantidadVenta
                        != decimal.Parse(copia.Rows[x][5].ToString()))
                        return false;
                }
                else
                {
                    return false;
                }

            }
            return true;
        }
        #endregion
    }
}
