/*
 * Builds HQL queries against MovimientoCXC headers and their MovimientoCXCDetalle lines, run
 * through the NHibernate session that the base DAO exposes as _sf. The methods fall into three
 * groups: working out the next Clave number for a header, bulk updates and deletes that cancel,
 * un-cancel or detach detail lines, and report queries that flatten or aggregate detail rows.
 * Report rows are shaped through Tools.GetDynamicObjects, and opening balances come from a fresh
 * AcumuladoCXCDAO. Dates are compared as yyyyMMdd text produced by SQL Server's convert(varchar,
 * ..., 112). The methods share no mutable state beyond the session, so they can be called in any
 * order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using NHibernate.Linq;
using NHibernate.Transform;
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Core;
using VelleLio.Base.Utils;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Text;

namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// Data-access object keyed by int. It inherits FindObjectByQuery and FindObjectsByQuery from
    /// GenericNHibernateDAO, and every query below goes through those helpers or through
    /// _sf.GetCurrentSession().
    /// </summary>
    public class MovimientoCXCDAO : GenericNHibernateDAO<MovimientoCXC, int>, IMovimientoCXCDAO
    {
        #region Vars

        /// <summary>
        /// Current session captured once, when the DAO is constructed.
        /// </summary>
        private ISession db;
        /// <summary>
        /// Supplies the ScriptPermiso fragment that ObtenerMovimientosCxcVerificador splices into
        /// its where clause after "(e.Id".
        /// </summary>
        private PermisoEmpresa PermisoEmpresa = new PermisoEmpresa();

        #endregion

        /// <summary>
        /// Bookkeeping entry used by ObtenerListaMovimientos to remember which concept claves have
        /// been seen for the current account group. Index is set only when the first entry of a
        /// group is added.
        /// </summary>
        public class filtroMovimientoDTO
        {
            private int _clave;
            private int _index;

            public int Clave
            {
                get { return _clave; }
                set { _clave = value; }
            }
            public int Index
            {
                get { return _index; }
                set { _index = value; }
            }
        }

        #region Constructor
        /// <summary>
        /// The name passed in is handed to the base DAO, which sets up _sf. The current session is
        /// read straight afterwards, so a session must already be bound when the DAO is built.
        /// </summary>
        public MovimientoCXCDAO(string sf)
            : base(sf)
        {
            this.db = _sf.GetCurrentSession();
        }

        #endregion

        #region Metodos
        public MovimientoInventario obtenerVistaActualMes(string anio, string mes)
        {
            MovimientoInventario mi = new MovimientoInventario();
            return mi;
        }

        /// <summary>
        /// Encuentra el número del movimiento por día
        /// </summary>
        public int BuscarNumeroPorFecha(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha)
        {
            int? numero = 0;

            // First looks for the highest Clave already used on the exact day, for the same
            // empresa, sucursal and tipo de póliza. The day is written as yyyyMMdd to match style
            // 112; for example 7 Mar 2024 becomes '20240307'. If that day already has movements,
            // the existing maximum is returned as is, without adding 1.
            numero = (int?)this.FindObjectByQuery("select max(c.Clave) from MovimientoCXC c where c.Empresa.Id = " + idEmpresa + " and c.Sucursal.Id = " + idSucursal + " and c.TipoPoliza.Id = " + idTipoPoliza + " and convert(varchar,c.Fecha,112) = '" + fecha.Year.ToString() + fecha.Month.ToString("00") + fecha.Day.ToString("00") + "'");

            // A day with no movements, or whose highest Clave is 0, falls back to the whole month.
            // The last day comes from DaysInMonth, so April 2024 spans '20240401' to '20240430'.
            if (numero == null || numero == 0)
            {
                numero = (int?)this.FindObjectByQuery("select max(c.Clave) from MovimientoCXC c where c.Empresa.Id = " + idEmpresa + " and c.Sucursal.Id = " + idSucursal + " and c.TipoPoliza.Id = " + idTipoPoliza + " and convert(varchar,c.Fecha,112) between '" + fecha.Year.ToString() + fecha.Month.ToString("00") + "01' and  '" + fecha.Year.ToString() + fecha.Month.ToString("00") + DateTime.DaysInMonth(fecha.Year, fecha.Month).ToString() + "'");

                // When the month is empty the number starts at 1. Otherwise it is the month's
                // maximum plus 1; for example a month whose highest Clave is 12 gives 13.
                if (numero == null)
                    numero = 1;
                else
                    numero = numero + 1;
            }

            // By this point numero has always been given a value, so the trailing return of 0 is
            // reached only if the month query yields null after the null check, which the branches
            // above already rule out.
            if (numero != null)
                return numero.Value;

            return 0;
        }

        /// <summary>
        /// Encuentra el número del movimiento por tipo de póliza
        /// </summary>
        public int BuscarNumeroPorTipoPoliza(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha)
        {
            // Loads the TipoPoliza to read its numbering scheme. The cast result is dereferenced
            // straight away, so idTipoPoliza must point to an existing row.
            TipoPoliza tipoPoliza = (TipoPoliza)this.FindObjectByQuery("from TipoPoliza where Id = " + idTipoPoliza);
            int? numero = 0;

            // IniciaNumeracion selects the window searched for the current maximum Clave. Any
            // value other than 1, 2 or 3 leaves numero at 0, and the method returns 0. Unlike
            // BuscarNumeroPorFecha, this method returns the maximum itself and does not add 1.
            switch (tipoPoliza.IniciaNumeracion)
            {
                case 1:// Mensual
                    numero = (int?)this.FindObjectByQuery("select max(c.Clave) from MovimientoCXC c where c.Empresa.Id = " + idEmpresa + " and c.Sucursal.Id = " + idSucursal + " and c.TipoPoliza.Id = " + idTipoPoliza + " and convert(varchar,c.Fecha,112) between '" + fecha.Year.ToString() + fecha.Month.ToString("00") + "01' and  '" + fecha.Year.ToString() + fecha.Month.ToString("00") + DateTime.DaysInMonth(fecha.Year, fecha.Month).ToString() + "'");
                    break;
                case 2:// Anual
                    // The yearly window runs from January 1 up to the last day of fecha's month,
                    // so fecha 10 Feb 2024 covers '20240101' to '20240229'. This branch compares
                    // c.Fecha directly with those strings instead of going through convert.
                    numero = (int?)this.FindObjectByQuery("select max(c.Clave) from MovimientoCXC c where c.Empresa.Id = " + idEmpresa + " and c.Sucursal.Id = " + idSucursal + " and c.TipoPoliza.Id = " + idTipoPoliza + " and c.Fecha between '" + fecha.Year.ToString() + "0101' and  '" + fecha.Year.ToString() + fecha.Month.ToString("00") + DateTime.DaysInMonth(fecha.Year, fecha.Month).ToString() + "'");
                    break;
                case 3://Ninguno
                    // No date filter: the maximum Clave over every movement of this empresa,
                    // sucursal and tipo de póliza.
                    numero = (int?)this.FindObjectByQuery("select max(c.Clave) from MovimientoCXC c where c.Empresa.Id = " + idEmpresa + " and c.Sucursal.Id = " + idSucursal + " and c.TipoPoliza.Id = " + idTipoPoliza);
                    break;
            }

            // A null maximum, which happens when no rows match, is reported as 0.
            if (numero != null)
                return numero.Value;

            return 0;
        }

        /// <summary>
        /// Busca movimientocxc por clave, fecha, idtipopoliza, idempresa, idsucursal
        /// </summary>
        public MovimientoCXC ObtenerMovimientoCXCPorFiltro(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha, int clave)
        {
            // Matches exactly one day, because the yyyyMMdd text of fecha is compared with the
            // style-112 conversion of c.Fecha. If nothing matches, FindObjectByQuery's result is
            // cast to MovimientoCXC and returned as is.
            string query = " from MovimientoCXC c where c.Empresa.Id = {0} and c.Sucursal.Id ={1} and c.TipoPoliza.Id = {2} and convert(varchar,c.Fecha,112) = '{3}' and c.Clave = {4}";
            query = string.Format(query, idEmpresa, idSucursal, idTipoPoliza, fecha.ToString("yyyyMMdd"), clave);
            return (MovimientoCXC)this.FindObjectByQuery(query);
        }

        /// <summary>
        /// Autorizar notas de credito de tipo factura pronto pago
        /// </summary>
        public void AutorizarNotasDeCreditoFacturasProntoPago(string serie, long folio)
        {
            // Flags only 'C' lines whose DocuSerie equals the upper-cased serie and whose
            // DocuNumero equals folio. serie must not be null, because ToUpper is called on it
            // before binding.
            string query = " update MovimientoCXCDetalle set BonificacionProntoPagoAutorizada = 1 where CargoAbono = 'C' and DocuSerie = :serie and DocuNumero = {0} ";
            query = string.Format(query, folio);
            _sf.GetCurrentSession().CreateQuery(query).SetString("serie", serie.ToUpper()).ExecuteUpdate();
        }

        /// <summary>
        /// Eliminar detalles de cxc por venta
        /// </summary>
        public void EliminarMovimientoCXCDetalleVenta(long idVenta, string tipo = "C")
        {
            // Deletes the detail lines of one venta with the given CargoAbono, which defaults to
            // 'C'. A null tipo is bound as an empty string rather than as a null parameter.
            string query = "Delete MovimientoCXCDetalle det where det.CargoAbono = :tipo and Venta.Id = " + idVenta;
            _sf.GetCurrentSession().CreateQuery(query).SetString("tipo", tipo ?? string.Empty).ExecuteUpdate();
        }

        public void ELiminarCXCNotaCredito(string serie, long folio, string tipo = "C")
        {
            // Same delete as above, but keyed on the document's serie and folio instead of the
            // venta. Null serie or tipo are bound as empty strings.
            string query = "Delete MovimientoCXCDetalle det where det.CargoAbono = :tipo and DocuSerie = :serie and DocuNumero = {0} ";
            query = string.Format(query, folio);
            _sf.GetCurrentSession().CreateQuery(query).SetString("tipo", tipo ?? string.Empty).SetString("serie", serie ?? string.Empty).ExecuteUpdate();
        }

        /// <summary>
        /// Eliminar detalles de cxc por documento
        /// </summary>
        public void EliminarMovimientoCXCDetalle(long idComprobante)
        {
            // Deletes every detail line tied to the venta, whatever its CargoAbono, so it covers
            // more rows than EliminarMovimientoCXCDetalleVenta.
            string query = "Delete MovimientoCXCDetalle det where det.Venta.Id = " + idComprobante;
            _sf.GetCurrentSession().CreateQuery(query).ExecuteUpdate();
        }

        public IList<MovimientoCXC> ObtenerMovimientosSinDetalle()
        {
            // Headers whose Id never appears as the MovimientoCXC of any detail line.
            return FindObjectsByQuery("from MovimientoCXC c where c.Id not in (select MovimientoCXC.Id from MovimientoCXCDetalle d)").Cast<MovimientoCXC>().ToList();
        }

        public object ObtenerMovimientoPolizaDia(string tipoMov, string fecha, int idTipoPoliza, int idEmp, int idSuc)
        {
            // tipoMov is appended to "Movimiento" to pick the entity, so "CXC" queries
            // MovimientoCXC. fecha must already be yyyyMMdd text, since it is compared with the
            // style-112 conversion; the between with the same bound twice works as an equality
            // test.
            string query = "from Movimiento{0} mov where convert(varchar,mov.Fecha,112) between :fecha and :fecha and mov.TipoPoliza.Id = {1} and mov.Empresa.Id = {2} and mov.Sucursal.Id = {3} ";
            query = string.Format(query, tipoMov, idTipoPoliza, idEmp, idSuc);
            IQuery por = _sf.GetCurrentSession().CreateQuery(query).SetString("fecha", fecha ?? string.Empty);
            // Takes at most one row, so UniqueResult returns the first matching header, or null
            // when the day has none.
            return por.SetMaxResults(1).UniqueResult();
        }

        /// <summary>
        /// actualiza docuserie , docunumero , docuafectaserie, docuafectanumeradom venta
        /// </summary>
        public void EliminarReferenciaMovimientoPago(long idVenta)
        {
            // On the 'A' lines of the venta, resets DocuNumero and DocuAfectaNumero to 0, blanks
            // DocuSerie and DocuAfectaSerie, and clears the Venta link. After this the lines no
            // longer match any later query that filters by Venta.Id.
            _sf.GetCurrentSession().CreateQuery(" update MovimientoCXCDetalle det set det.DocuNumero = 0, det.DocuSerie = '', det.Venta = null, det.DocuAfectaSerie = '', det.DocuAfectaNumero = 0 where det.CargoAbono = 'A' and det.Venta.Id = " + idVenta).ExecuteUpdate();
        }

        /// <summary>
        /// Runs two updates in sequence. The first clears FechaCancelacion on every line of the
        /// comprobante that still has a positive ImporteCargo. The second picks up 'C' lines whose
        /// ImporteCargo is 0, clears their FechaCancelacion, and recomputes ImporteCargo as
        /// SubTotal + Iva; for example SubTotal 100 and Iva 16 give 116.
        /// </summary>
        public void DesCancelarMovimientosComprobante(long idComprobante)
        {
            //desealizar lo del cliente
            _sf.GetCurrentSession().CreateQuery(" update MovimientoCXCDetalle det set det.FechaCancelacion = null where det.ImporteCargo > 0 and det.Venta.Id = " + idComprobante).ExecuteUpdate();
            //desealizar lo de igv
            _sf.GetCurrentSession().CreateQuery(" update MovimientoCXCDetalle det set det.FechaCancelacion = null, det.ImporteCargo = (det.SubTotal + det.Iva) where det.CargoAbono = 'C' and det.ImporteCargo = 0 and det.Venta.Id = " + idComprobante).ExecuteUpdate();
        }

        /// <summary>
        /// cancelar pago de las facturas
        /// </summary>
        public void CancelarPagoFactura(long idVenta, DateTime fechaCancelacion, bool cancelaCero)
        {
            // Stamps FechaCancelacion as yyyyMMdd text on the venta's 'A' lines. When cancelaCero
            // is true, the same statement also sets ImporteAbono to 0.
            _sf.GetCurrentSession().CreateQuery(" update MovimientoCXCDetalle det set det.FechaCancelacion = '" + fechaCancelacion.ToString("yyyyMMdd") + "' " + (cancelaCero ? ", det.ImporteAbono = 0 " : "") + " where det.CargoAbono = 'A' and det.Venta.Id = " + idVenta).ExecuteUpdate();
        }

        /// <summary>
        /// Obtener id del movimiento
        /// </summary>
        public int? ObtenerIdMovimientoCXC(int idEmp, int idSuc, int idTipoPoliza, DateTime fecha)
        {
            // Lowest Id among headers for that empresa, sucursal, tipo de póliza and day, because
            // of the ascending order and the one-row limit. Returns null when the day has no
            // header.
            return (int?)_sf.GetCurrentSession().CreateQuery("select m.id from MovimientoCXC m where m.Empresa.Id = " + idEmp + " and m.Sucursal.Id = " + idSuc + " and m.TipoPoliza.Id = " + idTipoPoliza + " and convert(varchar,m.Fecha,112) between '" + fecha.ToString("yyyyMMdd") + "' and '" + fecha.ToString("yyyyMMdd") + "' order by m.Id asc ").SetMaxResults(1).UniqueResult();
        }

        /// <summary>
        /// Coloca fecha de cancelacion a los -movimientos detalle de tipo documentodirecto
        /// </summary>
        public void ColocarFechaCancelacionMovimientoDetallePorSerieFolio(string serie, long folio, DateTime fechaCancelacion, string tipo, int idCliente)
        {
            // With a non-empty serie the lines are matched on that serie through a bound
            // parameter. A null or empty serie instead matches lines whose DocuSerie is ''. Both
            // branches also require the folio, the cliente and the CargoAbono tipo.
            if (!string.IsNullOrEmpty(serie))
                _sf.GetCurrentSession().CreateQuery(" update MovimientoCXCDetalle det set det.FechaCancelacion = '" + fechaCancelacion.ToString("yyyyMMdd") + "' where det.CargoAbono = :tipo and det.DocuSerie = :serie and det.DocuNumero = " + folio + " and det.Cliente.Id = " + idCliente).SetString("tipo", tipo ?? string.Empty).SetString("serie", serie).ExecuteUpdate();
            else
                _sf.GetCurrentSession().CreateQuery(" update MovimientoCXCDetalle det set det.FechaCancelacion = '" + fechaCancelacion.ToString("yyyyMMdd") + "' where det.CargoAbono = :tipo and det.DocuSerie ='' and det.DocuNumero = " + folio + " and det.Cliente.Id = " + idCliente).SetString("tipo", tipo ?? string.Empty).ExecuteUpdate();

        }

        /// <summary>
        /// Coloca fecha de cancelacion a los -movimientos detalle
        /// </summary>
        public void ColocarFechaCancelacionMovimientoDetalle(long idVenta, DateTime fechaCancelacion, string tipo)
        {
            // Same cancellation stamp as above, but chosen by venta and CargoAbono instead of
            // serie, folio and cliente.
            _sf.GetCurrentSession().CreateQuery(" update MovimientoCXCDetalle det set det.FechaCancelacion = '" + fechaCancelacion.ToString("yyyyMMdd") + "' where det.CargoAbono = :tipo and det.Venta.Id = " + idVenta).SetString("tipo", tipo ?? string.Empty).ExecuteUpdate();
        }

        /// <summary>
        /// Cancelar importe y ceros en los movimientos detalle
        /// </summary>
        public void CancelarCerosMovimientoDetalle(long idVenta, string tipo)
        {
            // Zeroes ImporteCargo, ImporteAbono, ImportePagar, Iva and SubTotal together on the
            // venta's lines of the given CargoAbono.
            _sf.GetCurrentSession().CreateQuery(" update MovimientoCXCDetalle det set det.ImporteCargo = 0,det.ImporteAbono=0, det.ImportePagar=0, det.Iva=0, det.SubTotal=0 where det.CargoAbono = :tipo and det.Venta.Id = " + idVenta).SetString("tipo", tipo ?? string.Empty).ExecuteUpdate();
        }

        public IList<MovimientoCXCDetalle> ObtenerAuxiliares(int idCliente, int idCuenta, string fecha, int mes, int mesFin, int idEmpresa, int idSucursal)
        {
            string query = string.Empty;
            // fecha is parsed with Convert.ToDateTime, which follows the current culture. Its year
            // fixes the lower bound at January 1 of that year, and the day itself is the upper
            // bound.
            string anio = Convert.ToDateTime(fecha).Year.ToString();
            // mesFin 0 restricts the header Mes to the single month mes. Any other value takes mes
            // through mesFin inclusive. For example fecha 15/03/2024, mes 2 and mesFin 0 select
            // lines dated '20240101'..'20240315' with Mes = 2. The two branches also order
            // differently: by year, month, date in the first, and by date, year, month in the
            // second.
            if (mesFin == 0)
            {
                query = " from MovimientoCXCDetalle mov where " +
                        " mov.Cliente.Id = " + idCliente + " and mov.CXC.Id = " + idCuenta + " " +
                        " and convert(varchar,mov.MovimientoCXC.Fecha,112) >= '" + anio + "0101' and convert(varchar,mov.MovimientoCXC.Fecha,112) <= '" + Convert.ToDateTime(fecha).ToString("yyyyMMdd") + 
                        "' and mov.MovimientoCXC.Mes = " + mes + " and mov.MovimientoCXC.Empresa.Id = " + idEmpresa + " and mov.MovimientoCXC.Sucursal.Id = " + idSucursal +
                        " order by mov.MovimientoCXC.Anio asc, mov.MovimientoCXC.Mes asc, mov.MovimientoCXC.Fecha asc";
            }
            else
            {
                query = " from MovimientoCXCDetalle mov where " +
                        " mov.Cliente.Id = " + idCliente + " and mov.CXC.Id = " + idCuenta + " " +
                        " and convert(varchar,mov.MovimientoCXC.Fecha,112) >= '" + anio + "0101' and convert(varchar,mov.MovimientoCXC.Fecha,112) <= '" + Convert.ToDateTime(fecha).ToString("yyyyMMdd") +
                        "' and mov.MovimientoCXC.Mes between " + mes + " and " + mesFin + " and mov.MovimientoCXC.Empresa.Id = " + idEmpresa + " and mov.MovimientoCXC.Sucursal.Id = " + idSucursal +
                        " order by mov.MovimientoCXC.Fecha asc, mov.MovimientoCXC.Anio asc, mov.MovimientoCXC.Mes asc";
            }

            // Each result is cast to MovimientoCXCDetalle, so the query must return whole
            // entities, as both branches do.
            IList<MovimientoCXCDetalle> movimientos = FindObjectsByQuery(query).Cast<MovimientoCXCDetalle>().ToList();

            return movimientos;
        }

        /// <summary>
        /// Obtener Análisis de Saldos
        /// </summary>
        public IList<object> ObtenerAnalisisSaldos(int idCliente, string fecha, int idEmpresa, int idSucursal, int idCuenta = 0, string serie = null, long folio = 0, int start = -1, int limit = -1)
        {
            string folios = String.Empty;
            if (folio > 0)
            {
                // Only applied when folio > 0. In that case serie must not be null, since Equals
                // is called on it. An empty serie matches lines with DocuSerie ''. Otherwise any
                // single quote in serie is doubled before being embedded.
                folios = serie.Equals(string.Empty) || serie.Equals(null) ? " and mov.DocuSerie ='' and mov.DocuNumero = " + folio : " and mov.DocuSerie = '" + serie.Replace("'", "''") + "' and mov.DocuNumero = " + folio;
            }
            String filterFecha = string.Empty;
            // An empty or null fecha means no upper date bound. Otherwise only headers dated on or
            // before fecha are included.
            if (!string.IsNullOrEmpty(fecha))
                filterFecha = " and convert(varchar,mov.MovimientoCXC.Fecha,112) <= '" + Convert.ToDateTime(fecha).ToString("yyyyMMdd") + "'";

            string filtroCxc = string.Empty;
            // idCuenta 0 or less leaves every account in scope.
            if (idCuenta > 0)
                filtroCxc = " and mov.CXC.Id = " + idCuenta;

            string filtroAuto = string.Empty;
            // Paging mode is on only when both start and limit are 0 or more. It also narrows the
            // rows to automatic 'A' lines with a positive ImporteAbono.
            if (start >= 0 && limit >= 0)
            {
                filtroAuto = " and mov.CargoAbono='A' and mov.MovimientoAutomatico=1 and mov.ImporteAbono>0";
            }

            StringBuilder hql = new StringBuilder();
            // Each row is an object array in this column order. Index 15 holds the pending amount
            // ImporteCargo - ImporteAbonado, and only rows where that amount is above 0 are kept.
            // idSucursal 0 or less drops the sucursal filter. Rows are ordered by document serie
            // and number.
            hql.Append("select mov.CargoAbono," +
                        "mov.MovimientoCXC.Empresa.Clave," +
                        "mov.MovimientoCXC.Sucursal.Clave," +
                        "mov.CXC.Clave," +
                        "mov.MovimientoCXC.TipoPoliza.Clave," +
                        "mov.MovimientoCXC.Clave," +
                        "mov.MovimientoCXC.Fecha," +
                        "mov.ConceptoCargoAbonoCXC.Clave," +
                        "mov.DocuSerie," +
                        "mov.DocuNumero," +
                        "mov.DocuAfectaNumero," +
                        "mov.DocuAfectaSerie," +
                        "mov.FechaVencimiento," +
                        "mov.NumPagos," +
                        "mov.ImporteAbono," +
                        "mov.ImporteCargo - mov.ImporteAbonado ," +
                        "mov.Venta.Estado," +
                        "mov.CXC.Id," +
                        "mov.MovimientoCXC.TipoPoliza.Id," +
                        "mov.ConceptoCargoAbonoCXC.Id," +
                        "mov.MovimientoCXC.Id," +
                        "mov.Id, " +
						"mov.Cliente.Nombre " +
                        "from MovimientoCXCDetalle as mov " +
                        " where mov.Cliente.Id = " + idCliente +
                        filtroCxc + folios +
                        " and (mov.ImporteCargo - mov.ImporteAbonado) > 0 " +
                        "and mov.MovimientoCXC.Empresa.Id=" + idEmpresa +
                        (idSucursal > 0 ? " and mov.MovimientoCXC.Sucursal.Id =" + idSucursal : "") +
                        filterFecha +
                        filtroAuto +
                        " order by mov.DocuSerie, mov.DocuNumero asc ");

            int totalRegistros = 0;
            IList<object> analisisCxc;
            // In paging mode, the page is fetched with start and limit first. The builder is then
            // rewritten with two Replace calls and run again unpaged, and the first value of that
            // second result is parsed as an integer and appended as the last element of the
            // returned list. Callers in paging mode must therefore treat the final element as a
            // number, not as a row.
            if (start >= 0 && limit >= 0)
            {
                analisisCxc = FindObjectsByQuery(hql.ToString(), start, limit).Cast<object>().ToList();
                hql.Replace("select mov.CargoAbono,mov.MovimientoCXC.Empresa.Clave,mov.MovimientoCXC.Sucursal.Clave,mov.CXC.Clave,mov.MovimientoCXC.TipoPoliza.Tipo,mov.MovimientoCXC.Clave,mov.MovimientoCXC.Fecha,mov.ConceptoCargoAbonoCXC.Clave,mov.DocuSerie,mov.DocuNumero,mov.DocuAfectaNumero,mov.DocuAfectaSerie,mov.FechaVencimiento,mov.NumPagos,mov.ImporteAbono,mov.ImporteCargo,doc.Cancelado,mov.CXC.Id,mov.MovimientoCXC.TipoPoliza.Id,mov.ConceptoCargoAbonoCXC.Id,mov.MovimientoCXC.Id,mov.Id", "select count(*)");
                hql.Replace(" order by mov.CargoAbono desc, mov.MovimientoCXC.Fecha asc", "");
                totalRegistros = int.Parse(FindObjectsByQuery(hql.ToString()).Cast<object>().ToList()[0].ToString());
                analisisCxc.Add(totalRegistros);
            }
            else
            {
                analisisCxc = FindObjectsByQuery(hql.ToString()).Cast<object>().ToList();
            }
            return analisisCxc;

        }

        /// <summary>
        /// Obtener Análisis de Saldos Por Vencer Solo Lectura
        /// </summary>
        public IList<object> ObtenerAnalisisSaldosPorVencerSL(int idCliente, string fecha, int idEmpresa, int idSucursal, int idCuenta = 0, string serie = null, long folio = 0, int start = -1, int limit = -1)
        {
            string folios = String.Empty;
            if (folio > 0)
            {
                folios = serie.Equals(string.Empty) || serie.Equals(null) ? " and mov.DocuSerie ='' and mov.DocuNumero = " + folio : " and mov.DocuSerie = '" + serie.Replace("'", "''") + "' and mov.DocuNumero = " + folio;
            }
            String filterFecha = string.Empty;
            // Unlike ObtenerAnalisisSaldos, the fecha argument only decides whether a date bound
            // applies. The bound itself is today's date from DateTime.Now.
            if (!string.IsNullOrEmpty(fecha))
                filterFecha = " and convert(varchar,mov.MovimientoCXC.Fecha,112) <= '" + DateTime.Now.ToString("yyyyMMdd") + "'";

            string filtroCxc = string.Empty;
            if (idCuenta > 0)
                filtroCxc = " and mov.CXC.Id = " + idCuenta;

            string filtroAuto = string.Empty;
            if (start >= 0 && limit >= 0)
            {
                filtroAuto = " and mov.CargoAbono='A' and mov.MovimientoAutomatico=1 and mov.ImporteAbono>0";
            }

            StringBuilder hql = new StringBuilder();
            // Differs from ObtenerAnalisisSaldos in three ways: cancelled lines (FechaCancelacion
            // set) are excluded, the sucursal filter always applies, and index 14 is the pending
            // amount while index 15 is the plain ImporteCargo.
            hql.Append("select mov.CargoAbono," +
                       "mov.MovimientoCXC.Empresa.Clave," +
                       "mov.MovimientoCXC.Sucursal.Clave," +
                       "mov.CXC.Clave," +
                       "mov.MovimientoCXC.TipoPoliza.Clave," +
                       "mov.MovimientoCXC.Clave," +
                       "mov.MovimientoCXC.Fecha," +
                       "mov.ConceptoCargoAbonoCXC.Clave," +
                       "mov.DocuSerie," +
                       "mov.DocuNumero," +
                       "mov.DocuAfectaNumero," +
                       "mov.DocuAfectaSerie," +
                       "mov.FechaVencimiento," +
                       "mov.NumPagos," +
                       "mov.ImporteCargo - mov.ImporteAbonado," +
                       "mov.ImporteCargo," +
                       "mov.Venta.Estado," +
                       "mov.CXC.Id," +
                       "mov.MovimientoCXC.TipoPoliza.Id," +
                       "mov.ConceptoCargoAbonoCXC.Id," +
                       "mov.MovimientoCXC.Id," +
                       "mov.Id, " +
					   "mov.Cliente.Nombre " +
                       "from MovimientoCXCDetalle as mov " +
                       " where mov.FechaCancelacion is null and mov.Cliente.Id = " + idCliente + filtroCxc + folios +
                       " and (mov.ImporteCargo - mov.ImporteAbonado) > 0 " +
                       "and mov.MovimientoCXC.Empresa.Id=" + idEmpresa +
                       " and mov.MovimientoCXC.Sucursal.Id =" + idSucursal +
                       filterFecha +
                       filtroAuto +
                       " order by mov.DocuSerie, mov.DocuNumero asc ");

            int totalRegistros = 0;
            IList<object> analisisCxc;
            // Same paging scheme as ObtenerAnalisisSaldos: the page is fetched, the first value of
            // the rewritten unpaged query is parsed, and it is appended to the list as a trailing
            // integer.
            if (start >= 0 && limit >= 0)
            {
                analisisCxc = FindObjectsByQuery(hql.ToString(), start, limit).Cast<object>().ToList();
                hql.Replace("select mov.CargoAbono,mov.MovimientoCXC.Empresa.Clave,mov.MovimientoCXC.Sucursal.Clave,mov.CXC.Clave,mov.MovimientoCXC.TipoPoliza.Tipo,mov.MovimientoCXC.Clave,mov.MovimientoCXC.Fecha,mov.ConceptoCargoAbonoCXC.Clave,mov.DocuSerie,mov.DocuNumero,mov.DocuAfectaNumero,mov.DocuAfectaSerie,mov.FechaVencimiento,mov.NumPagos,mov.ImporteAbono,mov.ImporteCargo,doc.Cancelado,mov.CXC.Id,mov.MovimientoCXC.TipoPoliza.Id,mov.ConceptoCargoAbonoCXC.Id,mov.MovimientoCXC.Id,mov.Id", "select count(*)");
                hql.Replace(" order by mov.CargoAbono desc, mov.MovimientoCXC.Fecha desc", "");
                totalRegistros = int.Parse(FindObjectsByQuery(hql.ToString()).Cast<object>().ToList()[0].ToString());
                analisisCxc.Add(totalRegistros);
            }
            else
            {
                analisisCxc = FindObjectsByQuery(hql.ToString()).Cast<object>().ToList();
            }

            return analisisCxc;
        }

        /// <summary>
        /// Resumen de vencimientos por cliente
        /// </summary>
        public IList<MovimientoCXCDetalleDTO> ObtenerResumenVencimientos(int idCliente, int idCuenta, string fecha, int idEmpresa, int idSucursal)
        {
            // fecha must be dd/MM/yyyy text of at least 10 characters, because fixed substrings
            // are rearranged into yyyyMMdd. For example "05/03/2024" becomes "20240305". A shorter
            // string throws from Substring.
            return FindObjectsByQuery(
                " from MovimientoCXCDetalleDTO mov where mov.MovimientoCXC.Fecha <= '" + fecha.Substring(6, 4) + fecha.Substring(3, 2) + fecha.Substring(0, 2) + 
                "' and mov.MovimientoCXC.EmpresaDTO.Id =" + idEmpresa +  
                " and mov.MovimientoCXC.SucursalDTO.Id =" + idSucursal + 
                " and mov.ClienteDTO.Id = " + idCliente + 
                " and mov.CuentaPorCobrar.Id = " + idCuenta +
                " order by mov.CargoAbono desc")
               .Cast<MovimientoCXCDetalleDTO>().ToList();
        }


        public List<object> ObtenerListaMovimientos(string fInicio, string fFin, string where)
        {
            // Groups detail lines by empresa, sucursal and account clave into ControlGlobalCxcDTO
            // objects, each carrying a list of per-concept MovimientoAuxiliarCXC totals.
            // clavesFiltradas, existe and existiaCxcClave live outside the row loop, so their
            // values carry over from one row to the next.
            List<object> listaFinal = new List<object>();
            //Se recorreran los movimientos para organizarlo en una estructura
            //de cliente,cuenta,movimiento
            IList<filtroMovimientoDTO> clavesFiltradas = new List<filtroMovimientoDTO>();
            DateTime fecha = Convert.ToDateTime(fInicio);
            int r = 1;
            bool existe = false;
            bool existiaCxcClave = false;

            String hql = ""; 

            // where is appended right after the date condition, so it must start with " and " or
            // be empty. An empty fFin gives an open-ended range from fInicio onward. Rows come
            // back sorted by account clave and then date, and the grouping below depends on that
            // order.
            if (fFin == "")
            {
                hql = string.Format(
                    " from MovimientoCXCDetalle mov where convert(varchar,mov.MovimientoCXC.Fecha,112)>='" + Convert.ToDateTime(fInicio).ToString("yyyyMMdd") + "'" + where + " order by mov.CXC.Clave asc,mov.MovimientoCXC.Fecha asc"
                    );
            }
            else
            {
                hql = string.Format(
                    " from MovimientoCXCDetalle mov where convert(varchar,mov.MovimientoCXC.Fecha,112)>='" + Convert.ToDateTime(fInicio).ToString("yyyyMMdd") + "' and convert(varchar,mov.MovimientoCXC.Fecha,112)<='" + Convert.ToDateTime(fFin).ToString("yyyyMMdd") + "'" + where + " order by mov.CXC.Clave asc,mov.MovimientoCXC.Fecha asc"
                    );
            }


            
            // The query selects whole MovimientoCXCDetalle entities, which the loop casts each row
            // to.
            IList<object> listaMovimientos = this.FindObjectsByQuery(hql).Cast<object>().ToList();


            //Se agregan los datos
            filtroMovimientoDTO filtroMovs = null;
            // For every detail line, a new group is prepared up front. It is added to listaFinal
            // only if no existing group absorbed the line.
            foreach (object r1 in listaMovimientos)
            {
                //Variable para saber si ya se acumulo este registro
                bool acumulado = false;

                MovimientoCXCDetalle mcxcd = (MovimientoCXCDetalle)r1;
                ControlGlobalCxcDTO CGlobalCxcDTO = new ControlGlobalCxcDTO();
                CGlobalCxcDTO.Movimientos = new List<MovimientoAuxiliarCXC>();
                foreach (object r2 in listaFinal)
                {
                    ControlGlobalCxcDTO cgCxc = (ControlGlobalCxcDTO)r2;
                    MovimientoAuxiliarCXC cgMov = new MovimientoAuxiliarCXC();
                    // A line belongs to an existing group when empresa clave, sucursal clave and
                    // account clave all match. In that case acumulado marks that the prepared
                    // group must be discarded.
                    if (mcxcd.MovimientoCXC.Empresa.Clave == cgCxc.Empresa.Clave && mcxcd.MovimientoCXC.Sucursal.Clave == cgCxc.Sucursal.Clave && mcxcd.CXC.Clave == cgCxc.CuentaClave)
                    {
                        acumulado = true;
                        cgMov.ConceptoClave = mcxcd.ConceptoCargoAbonoCXC.Clave;
                        cgMov.ConceptoNombre = mcxcd.ConceptoCargoAbonoCXC.Nombre;
                        cgMov.Abonos = mcxcd.ImporteAbono;
                        cgMov.Cargos = mcxcd.ImporteCargo;
                        existe = false;
                        // Walks the group's concept entries and, inside that, the remembered
                        // concept claves. The position reached in clavesFiltradas (indexExistente
                        // - 1) is then used as the index into cgCxc.Movimientos.
                        foreach (object mov in cgCxc.Movimientos)
                        {
                            MovimientoAuxiliarCXC movCtrlGlobal = (MovimientoAuxiliarCXC)mov;
                            filtroMovs = new filtroMovimientoDTO();
                            int indexExistente = 0;
                            foreach (object o in clavesFiltradas)
                            {
                                indexExistente++;
                                filtroMovs = new filtroMovimientoDTO();
                                filtroMovs = (filtroMovimientoDTO)o;
                                if (filtroMovs.Clave == mcxcd.ConceptoCargoAbonoCXC.Clave)
                                {
                                    existiaCxcClave = true;
                                }
                                if (filtroMovs.Clave == mcxcd.ConceptoCargoAbonoCXC.Clave && movCtrlGlobal.ConceptoClave == mcxcd.ConceptoCargoAbonoCXC.Clave)
                                {
                                    existe = true;

                                    // When the concept is already known and the current entry has
                                    // the same concept, the line's amounts are added to that entry
                                    // and its repeat counter goes up by one. For example an entry
                                    // holding cargos 100 that receives a line with cargo 40 ends
                                    // at 140 with NumRegRepetidos increased.
                                    cgCxc.Movimientos[indexExistente - 1].Abonos += mcxcd.ImporteAbono;
                                    cgCxc.Movimientos[indexExistente - 1].Cargos += mcxcd.ImporteCargo;
                                    cgCxc.Movimientos[indexExistente - 1].NumRegRepetidos += 1;
                                    break;
                                }
                            }
                            // A concept never seen in this group is recorded in clavesFiltradas,
                            // and scanning stops. The existiaCxcClave branch resets that flag only
                            // once a match has been merged.
                            if (!existe && !existiaCxcClave)
                            {
                                filtroMovs = new filtroMovimientoDTO();
                                filtroMovs.Clave = mcxcd.ConceptoCargoAbonoCXC.Clave;
                                clavesFiltradas.Add(filtroMovs);
                                break;
                            }
                            else if (existiaCxcClave)//En este momento ya se agregaron datos del cliente anterior ya no se puede modificar.
                            {
                                if (existe)
                                {
                                    existiaCxcClave = false;
                                    break;
                                }
                            }
                        }
                        // When no entry absorbed the line, a new concept entry is appended to the
                        // group, counted once.
                        if (!existe)
                        {
                            cgMov.Cargos = mcxcd.ImporteCargo;
                            cgMov.Abonos = mcxcd.ImporteAbono;
                            cgMov.NumRegRepetidos += 1;
                            cgCxc.Movimientos.Add(cgMov);
                        }
                    }
                    else
                    {
                        //Si no ya no compara a todos ya solo manda a los de ese grupo
                        object o = listaFinal[listaFinal.Count - 1];
                        // For a group that does not match, only the most recent group is checked.
                        // If the account clave changed, the list of remembered concepts starts
                        // over, because rows arrive sorted by account.
                        ControlGlobalCxcDTO ctrlGlobal = (ControlGlobalCxcDTO)o;
                        if (mcxcd.CXC.Clave != ctrlGlobal.CuentaClave)
                        {
                            clavesFiltradas = new List<filtroMovimientoDTO>();
                        }
                    }
                }
                #region Datos de ctrlGlobal
                // These fields are filled on every row, but they matter only when the prepared
                // group is actually added.
                CGlobalCxcDTO.Empresa = mcxcd.MovimientoCXC.Empresa;
                CGlobalCxcDTO.Sucursal = mcxcd.MovimientoCXC.Sucursal;
                CGlobalCxcDTO.CuentaClave = mcxcd.CXC.Clave;
                CGlobalCxcDTO.CuentaNombre = mcxcd.CXC.Nombre;
                // The prepared group is always new, so this branch always runs. It seeds one
                // concept entry and the group's Cargos and Abonos totals from the current line.
                // The first concept is remembered only when clavesFiltradas is empty, and at that
                // point Index takes the running row counter r.
                if (CGlobalCxcDTO.Movimientos.Count == 0)
                {
                    MovimientoAuxiliarCXC mov = new MovimientoAuxiliarCXC();
                    mov.Abonos = mcxcd.ImporteAbono;
                    mov.Cargos = mcxcd.ImporteCargo;
                    mov.ConceptoClave = mcxcd.ConceptoCargoAbonoCXC.Clave;
                    mov.ConceptoNombre = mcxcd.ConceptoCargoAbonoCXC.Nombre;
                    mov.NumRegRepetidos = 1;
                    
                    CGlobalCxcDTO.Abonos = mcxcd.ImporteAbono;
                    CGlobalCxcDTO.Cargos = mcxcd.ImporteCargo;
                    CGlobalCxcDTO.Movimientos.Add(mov);
                    if (clavesFiltradas.Count == 0)
                    {
                        filtroMovs = new filtroMovimientoDTO();
                        filtroMovs.Clave = mcxcd.ConceptoCargoAbonoCXC.Clave;
                        filtroMovs.Index = r;
                        clavesFiltradas.Add(filtroMovs);
                    }
                }

                AcumuladoCXCDAO udao = new AcumuladoCXCDAO(_sf.ObtenerBaseDatosActual());
                
                // The opening balance is requested for the account as of the line's header date,
                // formatted with ToShortDateString in the current culture. SaldoActual then adds
                // cargos and subtracts abonos; for example opening 500, cargos 200 and abonos 50
                // give 650.
                CGlobalCxcDTO.SaldoAnterior = udao.ObtenerSaldoAntFechaCXC(CGlobalCxcDTO.Empresa.Clave,CGlobalCxcDTO.Sucursal.Clave, mcxcd.CXC.Id, mcxcd.MovimientoCXC.Fecha.ToShortDateString());
                CGlobalCxcDTO.SaldoActual = (CGlobalCxcDTO.SaldoAnterior + (CGlobalCxcDTO.Cargos - CGlobalCxcDTO.Abonos));
                #endregion
                r++;
                // Only a line that matched no existing group creates a new group in the result.
                if (!acumulado)
                    listaFinal.Add(CGlobalCxcDTO);
            }
            return listaFinal;
        }

        public List<object> ObtenerListaClientes(int anio, int mesInicio, int mesFin, string where, string orderBy)
        {
            List<object> listaFinal = new List<object>();
            #region Construyendo el HQL
            StringBuilder hql = new StringBuilder();
            StringBuilder pos = new StringBuilder();
            StringBuilder group = new StringBuilder();

            MovimientoCXCDetalle mdcxc = new MovimientoCXCDetalle();
            UsuarioDTO usuario = new UsuarioDTO();
            Grupo gruposCliente = new Grupo();
            //Obtiene primero lo agrupado por sucursal empresa cuenta
            hql.Append("select distinct mcxcd.MovimientoCXC.Empresa.Id, mcxcd.MovimientoCXC.Empresa.Clave, mcxcd.MovimientoCXC.Empresa.Nombre, mcxcd.MovimientoCXC.Sucursal.Id, mcxcd.MovimientoCXC.Sucursal.Clave, mcxcd.MovimientoCXC.Sucursal.Nombre, mcxcd.CXC.Id, mcxcd.CXC.Clave, mcxcd.CXC.Nombre, g.Id, g.Clave, g.Nombre, mcxcd.Cliente.Id, mcxcd.Cliente.Clave, mcxcd.Cliente.Nombre, u.Clave, u.Nombre, sum(mcxcd.ImporteCargo), sum(mcxcd.ImporteCargo), sum(mcxcd.ImporteAbono), sum(mcxcd.ImporteAbono), max(mcxcd.MovimientoCXC.Fecha), mcxcd.Cliente.Id from MovimientoCXCDetalle as mcxcd left outer join mcxcd.Cliente.VendedorAsignado as u left outer join mcxcd.Cliente.Grupo as g ");

            // A non-empty where must contain its own "where" keyword, since only " and " is added
            // after it. An empty where gets a fresh " where ".
            if (where != "")
            {
                pos.Append(where + " and ");
            }
            else
            {
                pos.Append(" where ");
            }


            // Restricts to one year and an inclusive month range. orderBy is appended after the
            // group by exactly as given, so it must include "order by" itself.
            pos.Append("mcxcd.MovimientoCXC.Anio = " + anio.ToString() + " and (mcxcd.MovimientoCXC.Mes between " + mesInicio.ToString() + " and " + mesFin.ToString() + ") ");
            group.Append(" group by mcxcd.MovimientoCXC.Empresa.Id, mcxcd.MovimientoCXC.Empresa.Clave, mcxcd.MovimientoCXC.Empresa.Nombre, mcxcd.MovimientoCXC.Sucursal.Id, mcxcd.MovimientoCXC.Sucursal.Clave, mcxcd.MovimientoCXC.Sucursal.Nombre, mcxcd.CXC.Id, mcxcd.CXC.Clave, mcxcd.CXC.Nombre, g.Id, g.Clave, g.Nombre, mcxcd.Cliente.Id, mcxcd.Cliente.Clave, mcxcd.Cliente.Nombre, mcxcd.Cliente.VendedorAsignado.Clave, mcxcd.Cliente.VendedorAsignado.Nombre ");
            hql.Append(pos.ToString() + group.ToString() + orderBy);

            ArrayList listaMovimientos = (ArrayList)this.FindObjectsByQuery(hql.ToString());

            // propiedades names each of the 23 select columns in order. The repeated sums land in
            // SaldoAnterior and Cargos (both sum of ImporteCargo) and in Abonos and SaldoActual
            // (both sum of ImporteAbono). The last Cliente.Id lands in Dias, so SaldoAnterior,
            // SaldoActual and Dias hold only placeholders until the loop below overwrites them.
            string[] propiedades = { "EmpresaId", "EmpresaClave", "EmpresaNombre", "SucursalId", "SucursalClave", "SucursalNombre", "CuentaId", "CuentaClave", "CuentaNombre", "GrupoId", "GrupoClave", "GrupoNombre", "ClienteId", "ClienteClave", "ClienteNombre", "VendedorClave", "VendedorNombre", "SaldoAnterior", "Cargos", "Abonos", "SaldoActual", "Fecha", "Dias" };
            #endregion
            //Convertir el ArrayList a Objetos dinamicos de C#
            dynamic aux = (IList<object>)Tools.GetDynamicObjects(listaMovimientos, propiedades, "RelacionesAnaliticasCXC");
            //Ciclo para datos finales
            foreach (dynamic r in aux)
            {
                AcumuladoCXCDAO udao = new AcumuladoCXCDAO(_sf.ObtenerBaseDatosActual());
                // The opening balance comes from AcumuladoCXCDAO for that empresa, sucursal,
                // cliente and account before mesInicio. SaldoActual is then recomputed; for
                // example 100 + (50 - 30) gives 120. Dias is the whole number of days from the
                // latest movement date to now, so a movement 10.5 days ago gives 10.
                r.SaldoAnterior = udao.ObtenerSaldoAnteriorPorMeses(r.EmpresaId, r.SucursalId, r.ClienteId, r.CuentaId, mesInicio);
                r.SaldoActual = (r.SaldoAnterior + (r.Cargos - r.Abonos));
                TimeSpan diferencia = DateTime.Now - r.Fecha;
                r.Dias = diferencia.Days;
            }
            return aux;
        }

        public List<object> ObtenerListaClientesMovimientos(int anio, int mesInicio, int mesFin, string where, string orderBy)
        {
            List<object> listaFinal = new List<object>();
            #region Construyendo el HQL
            StringBuilder hql = new StringBuilder();
            StringBuilder pos = new StringBuilder();

            MovimientoCXCDetalle mdcxc = new MovimientoCXCDetalle();
            UsuarioDTO usuario = new UsuarioDTO();
            Grupo gruposCliente = new Grupo();
            //Obtiene primero lo agrupado por sucursal empresa cuenta
            hql.Append("select mcxcd.MovimientoCXC.Empresa.Id, mcxcd.MovimientoCXC.Empresa.Clave, mcxcd.MovimientoCXC.Empresa.Nombre, mcxcd.MovimientoCXC.Sucursal.Id, mcxcd.MovimientoCXC.Sucursal.Clave, mcxcd.MovimientoCXC.Sucursal.Nombre, mcxcd.CXC.Id, mcxcd.CXC.Clave, mcxcd.CXC.Nombre, g.Id, g.Clave, g.Nombre, mcxcd.Cliente.Id, mcxcd.Cliente.Clave, mcxcd.Cliente.Nombre, mcxcd.Documento.PoliTipo.Tipo, mcxcd.Documento.PoliNumero, u.Clave, u.Nombre, mcxcd.MovimientoCXC.Fecha, mcxcd.ConceptoCargoAbonoCXC.Clave, mcxcd.ConceptoCargoAbonoCXC.Nombre, mcxcd.DocuSerie, mcxcd.DocuNumero, mcxcd.DocuAfectaSerie, mcxcd.DocuAfectaNumero, mcxcd.ImporteCargo, mcxcd.ImporteCargo, mcxcd.ImporteAbono, mcxcd.ImporteAbono from MovimientoCXCDetalle as mcxcd left outer join mcxcd.Cliente.VendedorAsignado as u left outer join mcxcd.Cliente.Grupo as g ");

            // Same where handling as ObtenerListaClientes: a supplied where must carry its own
            // "where". orderBy is appended as is, and there is no group by, so each detail line
            // becomes its own row.
            if (where != "")
            {
                pos.Append(where + " and ");
            }
            else
            {
                pos.Append(" where ");
            }


            pos.Append("mcxcd.MovimientoCXC.Anio = " + anio.ToString() + " and (mcxcd.MovimientoCXC.Mes between " + mesInicio.ToString() + " and " + mesFin.ToString() + ") ");
            hql.Append(pos.ToString() + orderBy);

            
            ArrayList listaMovimientos = (ArrayList)this.FindObjectsByQuery(hql.ToString());

            // propiedades names each of the 30 select columns in order. ImporteCargo is selected
            // twice, so SaldoAnterior and ImporteCargo both start as the line's cargo.
            // ImporteAbono is selected twice, so ImporteAbono and SaldoActual both start as the
            // abono.
            string[] propiedades = {"EmpresaId", "EmpresaClave", "EmpresaNombre", "SucursalId", "SucursalClave", "SucursalNombre","CuentaId","CuentaClave","CuentaNombre", "GrupoId", "GrupoClave","GrupoNombre","ClienteId","ClienteClave", "ClienteNombre","TipoPoliza","PolizaNumero","VendedorClave","VendedorNombre","Fecha","Con","ConNombre","DocSerie","DocNumero","DocSerieAfecta","DocNumeroAfecta","SaldoAnterior","ImporteCargo","ImporteAbono","SaldoActual" };
            #endregion
            //Convertir el ArrayList a Objetos dinamicos de C#
            dynamic aux = (IList<object>)Tools.GetDynamicObjects(listaMovimientos, propiedades, "AuxiliaresCXC");
            foreach (dynamic r in aux)
            {
                AcumuladoCXCDAO udao = new AcumuladoCXCDAO(_sf.ObtenerBaseDatosActual());
                // Replaces the placeholder with the cliente and account opening balance before
                // mesInicio, then sets SaldoActual from that line alone. A new AcumuladoCXCDAO and
                // a balance query are created for every row.
                r.SaldoAnterior = udao.ObtenerSaldoAnteriorPorMeses(r.EmpresaId, r.SucursalId, r.ClienteId, r.CuentaId, mesInicio);
                r.SaldoActual = (r.SaldoAnterior + (r.ImporteCargo - r.ImporteAbono));
            }
            return aux;
        }

        /// <summary>
        /// Obtener Analisis de Saldos Reporte
        /// </summary>
        public IList<MovimientoCXCDetalleDTO> ObtenerAnalisisSaldosReporte(string hql, bool ponerDireccion, bool ponerTelefonos)
        {
            // The caller supplies the complete HQL, and it must return MovimientoCXCDetalleDTO
            // entities, because each result is cast to that type.
            return FindObjectsByQuery(hql).Cast<MovimientoCXCDetalleDTO>().ToList();
        }

        /// <summary>
        /// Crear movimientos para reporte verificador de movimientos cxc
        /// </summary>
        public IList<object> ObtenerMovimientosCxcVerificador(string fInicio, string fFin, string where, string orderBy, bool monedaNacional, bool periodoPagos = false)
        {
            string hql = string.Empty;
            // Starts from headers and left-joins their detail lines and related catalogs. The last
            // column is a subquery that, only for 'C' lines, reads the date of the header whose
            // detail has this line's DocuAfectaSerie and DocuAfectaNumero as its own serie and
            // number.
            hql = "Select e.Clave, e.Nombre, s.Clave, s.Nombre, tp.Nombre,mc.Fecha,ccxc.Clave, ccxc.Nombre, cca.Clave, cca.Nombre, c.Clave, c.Nombre, fp.Clave, fp.Nombre, mcd.ImporteCargo, mcd.ImporteAbono, mcd.DocuAfectaNumero,mcd.FechaVencimiento, mcd.NumPagos, mcd.DocuSerie, mcd.DocuNumero, mcd.DocuAfectaSerie,mc.Clave, mcd.CargoAbono,e.Id, mcd.FormaPago, mc.TipoPoliza.Clave, dmp.Clave, dmp.Nombre, mcd.SerieFolioOrigina, m.Clave,m.Nombre, tm.Clave, tm.Nombre, mcd.ImpMonedaExtranjera, venta.ObservacionesCancelacion,cob.Clave,cob.Nombre, ( select mc2.Fecha from MovimientoCXC as mc2 inner join mc2.MovimientosCXCDetalles as mcd2 where mcd2.DocuNumero = mcd.DocuAfectaNumero and mcd2.DocuSerie = mcd.DocuAfectaSerie and mcd.CargoAbono = 'C')  from MovimientoCXC as mc left join mc.MovimientosCXCDetalles as mcd left join mc.Empresa as e left join mc.Sucursal as s left join mc.TipoPoliza as tp left join mcd.CXC as ccxc left join mcd.Cliente as c left join mcd.ConceptoCargoAbonoCXC as cca left join c.FormaPago as fp left join mcd.Metodo as dmp left join mcd.Moneda as m  left join m.TipoMoneda as tm  left join mcd.Venta as venta  left join mcd.Cobrador as cob";
            // ScriptPermiso is spliced between "(e.Id" and the date condition that follows with
            // only a space. Whatever it contains must therefore complete that fragment so the date
            // condition reads as valid HQL. A non-empty where must already start with "where".
            if (where == "")
            {
                where = " where (e.Id" + PermisoEmpresa.ScriptPermiso;
            }
            else
            {
                where = where + " and (e.Id" + PermisoEmpresa.ScriptPermiso;
            }
            // An empty fFin matches fInicio's single day. Otherwise both bounds are inclusive,
            // compared as yyyyMMdd text.
            if (fFin == "")
            {
                where = where + " convert(varchar,mc.Fecha,112) = '" + Convert.ToDateTime(fInicio).ToString("yyyyMMdd") + "' ";
            }
            else
            {
                where = where + " convert(varchar,mc.Fecha,112)>='" + Convert.ToDateTime(fInicio).ToString("yyyyMMdd") + "' and convert(varchar,mc.Fecha,112)<='" + Convert.ToDateTime(fFin).ToString("yyyyMMdd") + "'";
            }
            hql = hql + where + orderBy;


            ArrayList listaMovimientos = (ArrayList)this.FindObjectsByQuery(hql.ToString());

            // propiedades names each of the 39 select columns in order. TipoCambio receives
            // mcd.ImpMonedaExtranjera, and FechaEmision receives the subquery's date.
            string[] propiedades = { "EmpresaClave", "EmpresaNombre", "SucursalClave", "SucursalNombre", "TipoPolizaNombre", "Fecha", "CuentaClave", "CuentaNombre", "ConcClave", "ConcNombre", "ClienteClave", "ClienteNombre", "ClienteFormaPagoClave", "ClienteFormaPagoNombre", "ImporteCargo", "ImporteAbono", "DocuAfectaNumero", "FechaVencimiento", "NumPagos", "DocuSerie", "DocuNumero", "DocuAfectaSerie", "mcClave", "CargoAbono", "IdEmpresa", "FormaPago", "TipoPolizaClave", "MetodoPClave", "MetodoPNombre", "SerieFolioOrigina", "MonedaClave", "MonedaNombre", "TipoMonedaClave", "TipoMonedaNombre", "TipoCambio", "ObservacionesCancelacion", "CobradorClave", "CobradorNombre", "FechaEmision" };

            //Convertir el ArrayList a Objetos dinamicos de C#
            dynamic auxiliares = (IList<object>)Tools.GetDynamicObjects(listaMovimientos, propiedades, "MoviCXC");

            //Poner tipo de cambio en el importe cargo y abono si el reporte es en moneda nacional
            foreach (dynamic a in auxiliares)
            {
                // Only when monedaNacional is true and the currency type clave is "E" are both
                // amounts multiplied by TipoCambio. For example a cargo of 100 with TipoCambio
                // 17.5 becomes 1750.
                if (monedaNacional && a.TipoMonedaClave == "E")
                {
                    a.ImporteCargo = a.ImporteCargo * a.TipoCambio;
                    a.ImporteAbono = a.ImporteAbono * a.TipoCambio;
                }
            }
            return auxiliares;
        }

        /// <summary>
        /// Procesar los objetos para reporte verificador de movimientos cxc
        /// </summary>
        public void ProcesarVerificadorMovimiento(IList<rptVerificadorMovimientosCXCEnt> movs, out IList<MovimientoCXCDetalleDTO> mdcxcDto, out IList<MovimientoCXCDetalle> mdConceptos)
        {
            mdcxcDto = new List<MovimientoCXCDetalleDTO>();
            mdConceptos = new List<MovimientoCXCDetalle>();

            // Remembers which account claves and concept claves already have an aggregate, so each
            // later row is added to the existing entry instead of creating a new one.
            List<int> cuentasYaIngresadas = new List<int>();
            List<int> conceptosYaIngresados = new List<int>();
            for (int i = 0; i < movs.Count; i++)
            {
                // Rows with account clave 0 are not added to the per-account totals, but they can
                // still count toward the per-concept totals below.
                if (movs[i].CuentaClave != 0)//Si Tiene Clave la cuenta las agrega si no no las agrega
                {
                    if (cuentasYaIngresadas.Contains(movs[i].CuentaClave))//Si ya se encuentra en la lista de el objeto MovimientoCXCDetalleDTO
                    {
                        for (int ii = 0; ii < mdcxcDto.Count; ii++)
                        {
                            if (movs[i].CuentaClave == mdcxcDto[ii].CuentaPorCobrar.Clave)
                            {
                                if (movs[i].CargoAbono == "C")
                                {
                                    mdcxcDto[ii].ImporteCargo += movs[i].ImporteCargo;
                                    mdcxcDto[ii].Importe += movs[i].ImporteCargo;
                                }
                                else
                                {
                                    // For an existing account, a non-'C' row adds its ImporteAbono
                                    // to ImporteAbono, or its ImporteCargo when ImporteAbono is 0.
                                    // For example an 'A' row with abono 0 and cargo 200 adds 200.
                                    // Importe always receives the raw ImporteAbono.
                                    mdcxcDto[ii].ImporteAbono += movs[i].ImporteAbono == 0 ? movs[i].ImporteCargo : movs[i].ImporteAbono;
                                    mdcxcDto[ii].Importe += movs[i].ImporteAbono;
                                }

                                break;
                            }
                        }
                    }
                    else//Si aun no existe en la lista
                    {
                        // The first row of an account creates its aggregate and seeds only
                        // ImporteCargo (for 'C') or ImporteAbono (any other value). Importe is not
                        // seeded here.
                        MovimientoCXCDetalleDTO mov = new MovimientoCXCDetalleDTO();
                        mov.CuentaPorCobrar = new CuentaDeCuentaPorCobrarDTO();
                        mov.CuentaPorCobrar.Clave = movs[i].CuentaClave;
                        mov.CuentaPorCobrar.Nombre = movs[i].CuentaNombre;
                        if (movs[i].CargoAbono == "C")
                        {
                            mov.ImporteCargo += movs[i].ImporteCargo;
                        }
                        else
                        {
                            mov.ImporteAbono += movs[i].ImporteAbono;
                        }
                        mdcxcDto.Add(mov);
                        cuentasYaIngresadas.Add(movs[i].CuentaClave);
                    }
                }
                //Listado de conceptos
                if (movs[i].ConcClave != 0)//Si tiene Clave del conceptoCXC lo agrega en el objeto MovimientoCXCDetalle en donde se hacen operaciones de cargoAbono
                {
                    // Per-concept aggregation matches on ConcClave. 'C' rows add to ImporteCargo,
                    // and 'A' rows add ImporteAbono, falling back to ImporteCargo when it is 0.
                    // Rows with any other CargoAbono leave an existing concept unchanged.
                    if (conceptosYaIngresados.Contains(movs[i].ConcClave))//Si ya se encuentra en la lista
                    {
                        for (int ii = 0; ii < mdConceptos.Count; ii++)
                        {
                            if (movs[i].ConcClave == mdConceptos[ii].ConceptoCargoAbonoCXC.Clave)
                            {
                                if (movs[i].CargoAbono == "C")
                                {
                                    mdConceptos[ii].ImporteCargo += movs[i].ImporteCargo;
                                    break;
                                }
                                else if (movs[i].CargoAbono == "A")
                                {
                                    mdConceptos[ii].ImporteAbono += movs[i].ImporteAbono == 0 ? movs[i].ImporteCargo : movs[i].ImporteAbono;
                                    break;
                                }
                            }
                        }
                    }
                    else//Si no se encuentra en la lista
                    {
                        MovimientoCXCDetalle mdc = new MovimientoCXCDetalle();
                        mdc.ConceptoCargoAbonoCXC = new ConceptoCargoAbonoCuentaPorCobrar();
                        mdc.ConceptoCargoAbonoCXC.Clave = movs[i].ConcClave;
                        mdc.ConceptoCargoAbonoCXC.Nombre = movs[i].ConcNombre;
                        // A new concept entry is labelled "Cargos:" or "Abonos:" in CargoAbono
                        // according to the first row seen. A first row with any other CargoAbono
                        // creates an entry with no label and no amount.
                        if (movs[i].CargoAbono == "C")
                        {
                            mdc.CargoAbono = "Cargos:";
                            mdc.ImporteCargo += movs[i].ImporteCargo;
                        }
                        else if (movs[i].CargoAbono == "A")
                        {
                            mdc.CargoAbono = "Abonos:";
                            mdc.ImporteAbono += movs[i].ImporteAbono == 0 ? movs[i].ImporteCargo : movs[i].ImporteAbono;
                        }
                        mdConceptos.Add(mdc);
                        conceptosYaIngresados.Add(movs[i].ConcClave);
                    }
                }
            }
        }

        /// <summary>
        /// Obtener movimiento para refacturar
        /// </summary>
        public IList<MovimientoCXCDetalleDTO> ObtenerMovimientosCXCParaRefacturacion()
        {
            // Returns every MovimientoCXCDetalleDTO, ordered by header empresa, sucursal, cliente
            // clave and account Id.
            string hql = "from MovimientoCXCDetalleDTO as detalle order by detalle.MovimientoCXC.Empresa asc, detalle.MovimientoCXC.Sucursal asc, detalle.ClienteDTO.Clave asc, detalle.CuentaPorCobrar.Id asc";
            return FindObjectsByQuery(hql).Cast<MovimientoCXCDetalleDTO>().ToList();
        }

        /// <summary>
        /// Obtener Control Global
        /// </summary>
        public IList<object> ObtenerControlGlobal(string fInicio, string fFin, string where)
        {
            #region Construyendo el HQL
            List<object> listaFinal = new List<object>();

            StringBuilder hql = new StringBuilder();
            StringBuilder pos = new StringBuilder();
            StringBuilder group = new StringBuilder();
            StringBuilder order = new StringBuilder();

            DateTime fecha = Convert.ToDateTime(fInicio);

            // Aggregates per empresa, sucursal, account, concept and MovimientoAutomatico. Abonos
            // are negated, and the net is cargos minus abonos. For example cargos 500 and abonos
            // 200 give ImporteAbono -200 and TotalConcepto 300. COUNT gives the number of lines in
            // the group.
            hql.Append("select distinct mcxcd.MovimientoCXC.Empresa.Id, mcxcd.MovimientoCXC.Empresa.Clave, mcxcd.MovimientoCXC.Empresa.Nombre, mcxcd.MovimientoCXC.Sucursal.Id, mcxcd.MovimientoCXC.Sucursal.Clave, mcxcd.MovimientoCXC.Sucursal.Nombre, mcxcd.CXC.Id, mcxcd.CXC.Clave, mcxcd.CXC.Nombre, mcxcd.ConceptoCargoAbonoCXC.Id, mcxcd.ConceptoCargoAbonoCXC.Clave, mcxcd.ConceptoCargoAbonoCXC.Nombre,mcxcd.MovimientoAutomatico, MAX(mcxcd.MovimientoCXC.Fecha), SUM(mcxcd.ImporteCargo), SUM(mcxcd.ImporteCargo), SUM(mcxcd.ImporteAbono)*-1, " +
                        "SUM(mcxcd.ImporteCargo) - SUM(mcxcd.ImporteAbono), COUNT(mcxcd.Id) from MovimientoCXCDetalle as mcxcd ");
            if (where != "")
            {
                pos.Append(where + " and ");
            }
            else
            {
                pos.Append(" where ");
            }

            // Same where rules as the other reports: a supplied where must contain "where". An
            // empty fFin leaves the range open from fInicio onward; otherwise both bounds are
            // inclusive.
            if (fFin == "")
            {
                pos.Append(" convert(varchar,mcxcd.MovimientoCXC.Fecha,112)>='");
                pos.Append(fecha.ToString("yyyyMMdd"));
                pos.Append("' ");
            }
            else
            {
                pos.Append(" ( convert(varchar,mcxcd.MovimientoCXC.Fecha,112)>='");
                pos.Append(Convert.ToDateTime(fInicio).ToString("yyyyMMdd"));
                pos.Append("' and convert(varchar,mcxcd.MovimientoCXC.Fecha,112)<='");
                pos.Append(Convert.ToDateTime(fFin).ToString("yyyyMMdd"));
                pos.Append("' )");
            }

            group.Append(" group by mcxcd.MovimientoCXC.Empresa.Id, mcxcd.MovimientoCXC.Empresa.Clave, mcxcd.MovimientoCXC.Empresa.Nombre, mcxcd.MovimientoCXC.Sucursal.Id, mcxcd.MovimientoCXC.Sucursal.Clave, mcxcd.MovimientoCXC.Sucursal.Nombre, mcxcd.CXC.Id, mcxcd.CXC.Clave, mcxcd.CXC.Nombre, mcxcd.ConceptoCargoAbonoCXC.Id, mcxcd.ConceptoCargoAbonoCXC.Clave, mcxcd.ConceptoCargoAbonoCXC.Nombre,mcxcd.MovimientoAutomatico");
            order.Append(" order by mcxcd.MovimientoCXC.Empresa.Clave asc, mcxcd.MovimientoCXC.Sucursal.Clave asc, mcxcd.CXC.Clave asc ");
            hql.Append(pos.ToString() + group.ToString() + order.ToString());


            ArrayList filas = (ArrayList)this.FindObjectsByQuery(hql.ToString());

            // propiedades names each of the 19 select columns in order. SaldoAnterior first
            // receives the cargo sum and is overwritten below.
            string[] propiedades = { "EmpresaId", "EmpresaClave", "EmpresaNombre", "SucursalId", "SucursalClave", "SucursalNombre", "CuentaId", "CuentaClave", "CuentaNombre", "ConceptoId", "ConceptoClave", "ConceptoNombre", "MovimientoAutomatico", "Fecha", "SaldoAnterior", "ImporteCargo", "ImporteAbono", "TotalConcepto", "Registros" };
            #endregion

            //Convertir el ArrayList a Objetos dinamicos de C#
            dynamic aux = (IList<object>)Tools.GetDynamicObjects(filas, propiedades, "ControlGlobal");
            AcumuladoCXCDAO udao = new AcumuladoCXCDAO(_sf.ObtenerBaseDatosActual());

            // Opening balances are taken as of the day before fInicio, so a start of 01/03/2024
            // asks for 29/02/2024, formatted with ToShortDateString in the current culture. One
            // AcumuladoCXCDAO serves every row.
            fecha = fecha.AddDays(-1);
            foreach (dynamic r in aux)
            {
                r.SaldoAnterior = udao.ObtenerSaldoAntFechaCXC(r.EmpresaId, r.SucursalId, r.CuentaId, fecha.ToShortDateString());
            }
            return aux;
        }

        /// <summary>
        /// Obtener controlglobal
        /// </summary>
        IList<object> IMovimientoCXCDAO.ObtenerControlGlobal(string fInicio, string fFin, string where)
        {
            // The interface member is implemented explicitly and simply delegates to the public
            // method of the same name.
            return ObtenerControlGlobal(fInicio, fFin, where);
        }

        public decimal ObtenerSaldoAnteriorPorMeses(DateTime mesInicial, int tipo)
        {
            // tipo 2 switches the entity pair to MovimientoCXPDetalle and MovimientoCXP; any other
            // value keeps CXC. The cutoff is the first day of mesInicial's month, so 17 May 2024
            // gives '20240501', and only earlier dates count.
            string tipoTabla = "CXC";
            string filtroAnio = mesInicial.ToString("yyyyMM") + "01";
            decimal? saldoAnterior = 0;

            if (tipo == 2)
                tipoTabla = "CXP";

            // Both sums skip lines that carry a FechaCancelacion. Each sum is null when no line
            // qualifies.
            decimal? importeCargo = (decimal?)FindObjectByQuery("select sum(det.ImporteCargo) from Movimiento" + tipoTabla + "Detalle det where det.FechaCancelacion is null and convert(varchar,det.Movimiento" + tipoTabla + ".Fecha,112) < '" + filtroAnio + "' ");
            decimal? importeAbono = (decimal?)FindObjectByQuery("select sum(det.ImporteAbono) from Movimiento" + tipoTabla + "Detalle det where det.FechaCancelacion is null and convert(varchar,det.Movimiento" + tipoTabla + ".Fecha,112) < '" + filtroAnio + "' ");

            decimal? saldoA = (importeAbono == null) ? 0 : importeAbono;
            decimal? saldoC = (importeCargo == null) ? 0 : importeCargo;
            // Null sums count as 0, and the result is abonos minus cargos. For example cargos 1000
            // and abonos 400 give -600.
            saldoAnterior = saldoA - saldoC;
            return saldoAnterior.Value;
        }

        #endregion

    }
}
