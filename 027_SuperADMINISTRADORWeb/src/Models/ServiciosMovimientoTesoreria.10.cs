/*
 * Reads treasury movements (tblMovimientosTesoreria headers with their
 * tblMovimientosTesoreriaDetalle lines) and rebuilds them as MovimientoTesoreria objects with
 * MovimientoTesoreriaDetalle lines, and works out the next clave (folio) for a tipo de póliza. The
 * SQL methods get the "ServiciosBaseDatos" service from the Spring context and run hand-built
 * queries on the SqlTransaction returned for sm.currentDataBase, mapping result columns by
 * position. The NHibernate path asks _DAO for the day's movement. When there is none,
 * ObtenerPolizaDelDia builds a new movement and gets its clave from ObtenerNuevoFolioTipoPoliza.
 * Clave numbering is the highest existing clave plus one, counted within a year, or within a month
 * when a flag equals 1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using Spring.Context;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context.Support;
using VelleLio.Base.View;
using VelleLio.Base.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoTesoreria : ServiciosBarraBotones<MovimientoTesoreria, Int32>, IServiciosMovimientoTesoreria
    {
        #region ServiciosMovimientoTesoreria Members

        /// <summary>
        /// Returns the movement with the highest clave for one empresa, sucursal and tipo de póliza
        /// within anio, or within mes too when tipoEnumeracion is 1, together with its detail
        /// lines. One query returns one row per detail line with the header columns repeated. The
        /// first row fills the header and every row becomes a detail line. When nothing matches,
        /// the fresh MovimientoTesoreria comes back with only what its constructor sets, and no
        /// detail list is assigned here.
        /// </summary>
        public MovimientoTesoreria ObtenerUltimoRegistroMovimientoTesoreria(int idEmpresa, int idSucursal, int idTipoPoliza,
             int anio, int mes, int tipoEnumeracion)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos _sbd = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            // The read runs on the SqlTransaction returned for sm.currentDataBase rather than on a
            // new one, so it takes part in whatever work that transaction is already carrying.
            SqlTransaction miTransaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            MovimientoTesoreria Objeto = new MovimientoTesoreria();
            // The query matches mt.clave against a subquery that returns max(clave) under the same
            // year, month, empresa, sucursal and tipo filters, so only the lines of the
            // highest-numbered movement come back. For example, with tipoEnumeracion 1 and mes 3
            // both the outer query and the subquery add MONTH(fecha) = 3; any other
            // tipoEnumeracion leaves only the YEAR test. The inner joins to the concept and level
            // tables drop detail lines that have no match there.
            DataTable consultaRegistros;
            //Busca el último folio del tipo póliza  (Atributo consecutivo)
            string SQL = " select  mt.id,mt.idEmpresa,mt.idSucursal,mt.idTipoPoliza, mt.clave,mt.fecha,mt.fechaCancelacion"
                       + ",mt.hora,mt.anio,mt.consecutivo1,mt.consecutivo2"
                       + ",  mtd.id,mtd.docuSerie,mtd.docuNumero,mtd.estado,mtd.fechaCancelacion,mtd.fechaVencimiento,mtd.folioCheque,mtd.idCheque"
                       + ",mtd.idChequera,mtd.idCliente,  mtd.idCompra,mtd.idConceptoIngresoEgreso,mtd.idct,mtd.idMoneda,mtd.idMovimientoTesoreria"
                       + ",mtd.idMovPago,mtd.idMovPagoCXP,mtd.idProveedor,mtd.idUsuario,mtd.impMonedaExtranjera,"
                       + "mtd.importeAbonado,mtd.importeEgreso,mtd.importeIngreso,mtd.importePagar,mtd.ingresoEgreso,mtd.iva,mtd.movimientoAutomatico"
                       + ",mtd.orden,mtd.referencia,mtd.subtotal,"
                       + "cie.clave,cie.nombre,m.clave,m.nombre,p.clave,p.nombre, u.clave,u.nombre,mp.folio,mpcxp.folio,n.lineaImpresion, chectes.clave, chectes.nombre "
                       + ", mtd.tipoCambio,tp.id,tp.clave,tp.nombre from tblMovimientosTesoreriaDetalle as mtd "
                       + " inner join tblMovimientosTesoreria as mt on mt.id = mtd.idMovimientoTesoreria "
                       + " inner join tblConceptosIngresoEgresoTesoreria as cie on cie.id = mtd.idConceptoIngresoEgreso "
                       + " left join tblMonedas as m on m.id= mtd.idMoneda "
                       + " left join tblProveedores as p on p.id  = mtd.idProveedor "
                       + " left join tblUsuarios as u on u.id = mtd.idUsuario "
                       + " left join tblMovimientosPagos as mp on mp.id = mtd.idMovPago "
                       + " left join tblMovimientosPagosCXP as mpcxp on mpcxp.id = mtd.idMovPagoCXP "
                       + " inner join tblNiveles as n on n.id = mtd.idct "
                       + " left join tblTiposPagos tp with(NOLOCK) on tp.id = mtd.idTipoPago "
                       + "  left join  tblChequerasTesoreria as chectes on chectes.id = mtd.idChequera "
                     + " where YEAR(mt.fecha) = " + anio
                     + (tipoEnumeracion == 1 ? " and MONTH(mt.fecha) = " + mes : " ")
                     + " and mt.idEmpresa = " + idEmpresa
                     +  " and mt.idSucursal = " + idSucursal
                     + " and mt.idTipoPoliza = " + idTipoPoliza
                     +" and mt.clave =  (select max(mt2.clave) from tblMovimientosTesoreriaDetalle as mtd2 "
                     +" inner join tblMovimientosTesoreria as mt2 on mt2.id = mtd2.idMovimientoTesoreria " + 
                    " where year(mt2.fecha)  = " + anio + (tipoEnumeracion == 1
                         ? " and MONTH(mt2.fecha) = " + mes
                         : " ") + " and mt2.idEmpresa = " + idEmpresa + " and mt2.idSucursal = " + idSucursal +
                    " and mt2.idTipoPoliza = " + idTipoPoliza + ")";
            // Columns are read by position: 0–10 header, 11–40 detail, 41–42 concept clave/nombre,
            // 43–44 currency, 45–46 supplier, 47–48 user, 49 and 50 payment folios, 51
            // lineaImpresion, 52–53 chequera, 54 tipoCambio and 55–57 tipo de pago. Adding or
            // moving a selected column shifts every later index.
            consultaRegistros = _sbd.ObtenerDataTable(miTransaccion, SQL);
            // Every row repeats the same header columns, so the flag makes the header fields be
            // read only once, from the first row.
            Boolean primerRegistro = true;
            if (consultaRegistros.Rows.Count > 0)
            {
                foreach (DataRow FilaRegistros in consultaRegistros.Rows)
                {
                    MovimientoTesoreriaDetalle RegistroDetalle = new MovimientoTesoreriaDetalle();
                    if (primerRegistro)
                    {
                        // Column 8 (anio) is selected but not read. The empresa, sucursal and tipo
                        // de póliza references carry only their ids.
                        Objeto.Id =int.Parse(FilaRegistros[0].ToString());
                        Objeto.Empresa = new EmpresaDTO() { Id = int.Parse(FilaRegistros[1].ToString()) };
                        Objeto.Sucursal = new SucursalDTO() { Id = int.Parse(FilaRegistros[2].ToString())};
                        Objeto.TipoPoliza = new TipoPoliza(){Id=int.Parse(FilaRegistros[3].ToString())};
                        Objeto.Clave = int.Parse(FilaRegistros[4].ToString());
                        Objeto.Fecha = DateTime.Parse(FilaRegistros[5].ToString());
                        // A NULL column comes back as DBNull, whose ToString is empty, so the
                        // IsNullOrEmpty checks leave the property at its default instead of
                        // letting DateTime.Parse or int.Parse throw.
                        if (!String.IsNullOrEmpty(FilaRegistros[6].ToString()))
                            Objeto.FechaCancelado = DateTime.Parse(FilaRegistros[6].ToString());
                        if (!String.IsNullOrEmpty(FilaRegistros[7].ToString()))
                            Objeto.Hora = DateTime.Parse(FilaRegistros[7].ToString());
                        
                        if (!String.IsNullOrEmpty(FilaRegistros[9].ToString()))
                            Objeto.Consecutivo1 = int.Parse(FilaRegistros[9].ToString());
                        if (!String.IsNullOrEmpty(FilaRegistros[10].ToString()))
                            Objeto.Consecutivo2 = int.Parse(FilaRegistros[10].ToString());
                        primerRegistro = false;
                    }
                    // Id, docuNumero and, further down, orden are parsed without the empty check,
                    // so these columns must hold numbers on every line or int.Parse throws.
                    RegistroDetalle.Id = int.Parse(FilaRegistros[11].ToString());
                    RegistroDetalle.DocuSerie = FilaRegistros[12].ToString();
                    RegistroDetalle.DocuNumero =int.Parse(FilaRegistros[13].ToString());
                    // Estado, like MovimientoAutomatico below, becomes true for any text other
                    // than "0".
                    RegistroDetalle.Estado = FilaRegistros[14].ToString() == "0" ? false : true;
                    if (!String.IsNullOrEmpty(FilaRegistros[15].ToString()))
                        RegistroDetalle.FechaCancelacion = DateTime.Parse(FilaRegistros[15].ToString());
                    if (!String.IsNullOrEmpty(FilaRegistros[16].ToString()))
                        RegistroDetalle.FechaVencimiento = DateTime.Parse(FilaRegistros[16].ToString());
                    if (!String.IsNullOrEmpty(FilaRegistros[17].ToString()))
                        RegistroDetalle.FolioCheque = int.Parse(FilaRegistros[17].ToString());
                    if (!String.IsNullOrEmpty(FilaRegistros[18].ToString()))
                        RegistroDetalle.Cheque = new Cheque() { Id = int.Parse(FilaRegistros[18].ToString()) };
                    // The presence test uses tp.id from the left join, not a detail column. An
                    // empty column 55 means the line has no tipo de pago, and clave and nombre
                    // come from columns 56–57.
                    if (!String.IsNullOrEmpty(FilaRegistros[55].ToString()))
                        RegistroDetalle.TipoPago = new TipoPago() { Id = int.Parse(FilaRegistros[55].ToString()), Clave = int.Parse(FilaRegistros[56].ToString()), Nombre = FilaRegistros[57].ToString() };
                    // The chequera is attached when the detail's foreign key is set. Its clave and
                    // nombre come from the left-joined tblChequerasTesoreria columns 52–53.
                    if (!String.IsNullOrEmpty(FilaRegistros[19].ToString()))
                        RegistroDetalle.Chequera = new ChequeraTesoreria()
                            {
                                Id = int.Parse(FilaRegistros[19].ToString()),
                                Clave = int.Parse(FilaRegistros[52].ToString()),
                                Nombre = FilaRegistros[53].ToString()
                            };
                    if (!String.IsNullOrEmpty(FilaRegistros[20].ToString()))
                        RegistroDetalle.Cliente = new ClienteDTO() { Id = int.Parse(FilaRegistros[20].ToString()) };
                    if (!String.IsNullOrEmpty(FilaRegistros[21].ToString()))
                        RegistroDetalle.Compra = new CompraDTO() { Id = int.Parse(FilaRegistros[21].ToString()) };
                    // Because cie is inner-joined, this key is always filled for returned rows,
                    // and clave and nombre come from columns 41–42.
                    if (!String.IsNullOrEmpty(FilaRegistros[22].ToString()))
                        RegistroDetalle.ConceptoIngresoEgreso = new ConceptoIngresoEgresoTesoreria()
                            {
                                Id = int.Parse(FilaRegistros[22].ToString()),
                                Clave = int.Parse(FilaRegistros[41].ToString()),
                                Nombre = FilaRegistros[42].ToString()
                            };
                    // The account level gets its id and lineaImpresion (column 51) through a cast
                    // to Nivel. idct is inner-joined to tblNiveles, so every returned line carries
                    // one.
                    if (!String.IsNullOrEmpty(FilaRegistros[23].ToString()))
                    {
                        CuentaTesoreriaNivel cuentaNivel = new CuentaTesoreriaNivel();
                        ((Nivel)cuentaNivel).Id = int.Parse(FilaRegistros[23].ToString());
                        ((Nivel)cuentaNivel).LineaImpresion = FilaRegistros[51].ToString();
                        RegistroDetalle.CT = cuentaNivel;
                    }
                    // An idMoneda of "0" is treated like a missing one, so Moneda stays unset for
                    // both NULL and zero.
                    if (!string.IsNullOrEmpty(FilaRegistros[24].ToString())){
                        if (FilaRegistros[24].ToString() != "0")
                            RegistroDetalle.Moneda = new Moneda()
                                {
                                    Id = int.Parse(FilaRegistros[24].ToString()),
                                    Clave = int.Parse(FilaRegistros[43].ToString()),
                                    Nombre = FilaRegistros[44].ToString()
                                };
                    }
                    // Every line points back to the same header instance that is being filled, so
                    // header and lines reference each other.
                    RegistroDetalle.MovimientoTesoreria = Objeto;
                    // Payment links carry the id from the detail and the folio from the joined
                    // payment table, columns 49 and 50.
                    if (!String.IsNullOrEmpty(FilaRegistros[26].ToString()))
                        RegistroDetalle.MovPago = new MovimientoPago()
                        {
                            Id = int.Parse(FilaRegistros[26].ToString()),
                            Folio = int.Parse(FilaRegistros[49].ToString())
                        };
                    if (!String.IsNullOrEmpty(FilaRegistros[27].ToString()))
                        RegistroDetalle.MovPagoCXP = new MovimientoPagoCXP()
                            {
                                Id = int.Parse(FilaRegistros[27].ToString()),
                                Folio = int.Parse(FilaRegistros[50].ToString())
                            };
                    // The supplier is attached only when both the foreign key and the joined clave
                    // are present. A key with no matching tblProveedores row is skipped instead of
                    // making int.Parse fail on an empty clave.
                    if (!String.IsNullOrEmpty(FilaRegistros[28].ToString()) && !string.IsNullOrEmpty(FilaRegistros[45].ToString()))
                        RegistroDetalle.Proveedor = new ProveedorDTO()
                            {
                                Id = int.Parse(FilaRegistros[28].ToString()),
                                Clave = int.Parse(FilaRegistros[45].ToString()),
                                Nombre = FilaRegistros[46].ToString()
                            };
                    if (!String.IsNullOrEmpty(FilaRegistros[29].ToString()))
                        RegistroDetalle.Usuario = new UsuarioDTO()
                            {
                                Id = int.Parse(FilaRegistros[29].ToString()),
                                Clave = int.Parse(FilaRegistros[47].ToString()),
                                Nombre = FilaRegistros[48].ToString()
                            };
                    // Amount columns that are NULL keep the property's default value.
                    if (!String.IsNullOrEmpty(FilaRegistros[30].ToString())) RegistroDetalle.ImpMonedaExtranjera = decimal.Parse(FilaRegistros[30].ToString());
                    if (!String.IsNullOrEmpty(FilaRegistros[31].ToString())) RegistroDetalle.ImporteAbonado = decimal.Parse(FilaRegistros[31].ToString());
                    if (!String.IsNullOrEmpty(FilaRegistros[32].ToString())) RegistroDetalle.ImporteEgreso = decimal.Parse(FilaRegistros[32].ToString());
                    if (!String.IsNullOrEmpty(FilaRegistros[33].ToString())) RegistroDetalle.ImporteIngreso = decimal.Parse(FilaRegistros[33].ToString());
                    if (!String.IsNullOrEmpty(FilaRegistros[34].ToString())) RegistroDetalle.ImportePagar = decimal.Parse(FilaRegistros[34].ToString());
                    // ingresoEgreso is copied without a check, so a NULL becomes an empty string.
                    RegistroDetalle.IngresoEgreso = FilaRegistros[35].ToString();
                    if (!String.IsNullOrEmpty(FilaRegistros[36].ToString())) RegistroDetalle.Iva = decimal.Parse(FilaRegistros[36].ToString());
                    RegistroDetalle.MovimientoAutomatico = FilaRegistros[37].ToString() == "0" ? false : true;
                    RegistroDetalle.Orden = int.Parse(FilaRegistros[38].ToString());
                    if (!String.IsNullOrEmpty(FilaRegistros[39].ToString())) RegistroDetalle.Referencia = FilaRegistros[39].ToString();
                    if (!String.IsNullOrEmpty(FilaRegistros[40].ToString())) RegistroDetalle.Subtotal = decimal.Parse(FilaRegistros[40].ToString());
                    if (!string.IsNullOrEmpty(FilaRegistros[54].ToString()))
                        RegistroDetalle.TipoCambio = decimal.Parse(FilaRegistros[54].ToString());
                    // The list is created on the first line added. When no rows are returned, this
                    // method never assigns the collection.
                    if (Objeto.MovimientosTesoreriaDetalles == null)
                        Objeto.MovimientosTesoreriaDetalles = new List<MovimientoTesoreriaDetalle>();
                    Objeto.MovimientosTesoreriaDetalles.Add(RegistroDetalle);
                }
            }
            return Objeto;
        }

        #region Generó Poliza del día

        /// <summary>
        /// Returns the id of a movement dated exactly on fecha for the given empresa, sucursal and
        /// tipo de póliza, or 0 when there is none. Style 112 renders mt.fecha as eight-digit
        /// yyyymmdd text, so fecha must use that same form to match. Single quotes in fecha are
        /// doubled before it is embedded, and a null fecha becomes empty text, which matches no
        /// row.
        /// </summary>
        public int ObteneridMovimientoPolizaDiaSQL(string fecha,int idTipoPoliza,int idEmp,int idSuc)
        {
            int IdMovimientoPoliza = 0;
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos _sbd = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            SqlTransaction miTransaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            DataTable consultaRegistros;
            string extras = string.Empty;
            // top 1 has no ORDER BY, so if several movements share the day, which id is returned
            // is not fixed.
            string SQL = " select top 1 mt.id "
                +" from tblMovimientosTesoreria as mt where 1=1 "
                + " and convert(varchar, mt.fecha,112) = '" + (fecha ?? string.Empty).Replace("'", "''") + "'"
                + " and mt.idEmpresa = " + idEmp
                + " and mt.idSucursal = " + idSuc
                + " and mt.idTipoPoliza = " + idTipoPoliza;

            consultaRegistros = _sbd.ObtenerDataTable(miTransaccion, SQL);
            if (consultaRegistros.Rows.Count > 0)
            {
                // Only the first column of the first row is read. Without rows, IdMovimientoPoliza
                // keeps 0.
                IdMovimientoPoliza = int.Parse(consultaRegistros.Rows[0][0].ToString());                
            }

            return IdMovimientoPoliza;
        }

        /// <summary>
        /// Computes the next clave within the month of fecha. Characters 0–3 give the year and 4–5
        /// the month, so a fecha shorter than six characters makes Substring throw, and non-digits
        /// make int.Parse throw. Unlike the tipoEnumeracion switch in
        /// ObtenerUltimoRegistroMovimientoTesoreria, the month filter always applies here.
        /// </summary>
        public int ObtenerSiguenteClaveMovimientoPolizaDiaSQL(string fecha, int idTipoPoliza, int idEmp, int idSuc)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos _sbd = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            SqlTransaction miTransaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            //Busca el último folio del tipo póliza  (Atributo consecutivo)
            string extras = string.Empty;
            // The inner select takes the highest clave through order by desc and top 1, and the
            // outer isnull returns 0 when no movement matches. The scalar is therefore never NULL.
            string SQL = " select isnull((select top 1 isnull(clave,0) "
                + " from tblMovimientosTesoreria as mt "
                + " where 1=1 "
                + " and YEAR(mt.fecha) = " + int.Parse(fecha.Substring(0, 4))
                + " and MONTH(mt.fecha) = " + int.Parse(fecha.Substring(4, 2))
                + " and mt.idEmpresa = " + idEmp
                + " and mt.idSucursal = " + idSuc
                + " and mt.idTipoPoliza = " + idTipoPoliza
                + " order by clave desc),0)";

            // Adds one to the stored maximum: a highest clave of 7 yields 8, and no movements
            // yield 1.
            int Clave = Convert.ToInt32(_sbd.ExecuteScalar(miTransaccion, SQL)) + 1;            
            return Clave;
        }

        /// <summary>
        /// Loads the movement dated exactly on fecha with its detail, or, when there is none,
        /// builds an unsaved header for that day with a suggested clave. fecha is passed as quoted
        /// yyyymmdd text for SQL Server to convert when comparing with mt.fecha, with single quotes
        /// doubled. The inner joins to tblEmpresas and tblSucursales require both rows to exist.
        /// </summary>
        public MovimientoTesoreria ObtenerMovimientoPolizaDiaSQL(string fecha, int idTipoPoliza, int idEmp, int idSuc)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos _sbd = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            SqlTransaction miTransaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            MovimientoTesoreria Objeto = new MovimientoTesoreria();
            DataTable consultaRegistros;
            string extras = string.Empty;
            // top 1 applies to the joined detail rows, so at most one detail line is returned and
            // the resulting list holds no more than one line.
            string SQL = " select top 1 mt.id,mt.idEmpresa,mt.idSucursal,mt.idTipoPoliza,"
                +" mt.clave,mt.fecha,mt.fechaCancelacion"
                + ",mt.hora,mt.anio,mt.consecutivo1,mt.consecutivo2"
                + ",  mtd.id,mtd.docuSerie,mtd.docuNumero,mtd.estado"
                + ",mtd.fechaCancelacion,mtd.fechaVencimiento,mtd.folioCheque,mtd.idCheque"
                + ",mtd.idChequera,mtd.idCliente,  mtd.idCompra,mtd.idConceptoIngresoEgreso"
                + ",mtd.idct,mtd.idMoneda,mtd.idMovimientoTesoreria"
                + ",mtd.idMovPago,mtd.idMovPagoCXP,mtd.idProveedor,mtd.idUsuario,mtd.impMonedaExtranjera"
                + ",mtd.importeAbonado,mtd.importeEgreso,mtd.importeIngreso,mtd.importePagar"
                + ",mtd.ingresoEgreso,mtd.iva,mtd.movimientoAutomatico"
                + ",mtd.orden,mtd.referencia,mtd.subtotal,mtd.tipoCambio"
                + " from tblMovimientosTesoreriaDetalle as mtd "
                + " inner join tblMovimientosTesoreria as mt on mt.id = mtd.idMovimientoTesoreria "
                + " inner join tblEmpresas as e on e.id = mt.idEmpresa "
                + " inner join tblSucursales  as s on s.id = mt.idSucursal "
                + " where mt.fecha = CONVERT(varchar,'" + (fecha ?? string.Empty).Replace("'", "''") + "',112) "
                + " and mt.idEmpresa = " + idEmp
                + " and mt.idSucursal = " + idSuc
                + " and mt.idTipoPoliza = " + idTipoPoliza;
            // The column layout differs from ObtenerUltimoRegistroMovimientoTesoreria: no lookup
            // columns are selected, so index 41 is tipoCambio here and related objects carry only
            // their ids.
            consultaRegistros = _sbd.ObtenerDataTable(miTransaccion, SQL);
            Boolean primerRegistro = true;
            if (consultaRegistros.Rows.Count > 0)
            {
                foreach (DataRow FilaRegistros in consultaRegistros.Rows)
                {
                    MovimientoTesoreriaDetalle RegistroDetalle = new MovimientoTesoreriaDetalle();
                    if (primerRegistro)
                    {
                        Objeto.Id = int.Parse(FilaRegistros[0].ToString());
                        Objeto.Empresa = new EmpresaDTO() { Id = int.Parse(FilaRegistros[1].ToString()) };
                        Objeto.Sucursal = new SucursalDTO() { Id = int.Parse(FilaRegistros[2].ToString()) };
                        Objeto.TipoPoliza = new TipoPoliza() { Id = int.Parse(FilaRegistros[3].ToString()) };
                        Objeto.Clave = int.Parse(FilaRegistros[4].ToString());
                        Objeto.Fecha = DateTime.Parse(FilaRegistros[5].ToString());
                        if (!String.IsNullOrEmpty(FilaRegistros[6].ToString()))
                            Objeto.FechaCancelado = DateTime.Parse(FilaRegistros[6].ToString());
                        if (!String.IsNullOrEmpty(FilaRegistros[7].ToString()))
                            Objeto.Hora = DateTime.Parse(FilaRegistros[7].ToString());

                        if (!String.IsNullOrEmpty(FilaRegistros[9].ToString()))
                            Objeto.Consecutivo1 = int.Parse(FilaRegistros[9].ToString());
                        if (!String.IsNullOrEmpty(FilaRegistros[10].ToString()))
                            Objeto.Consecutivo2 = int.Parse(FilaRegistros[10].ToString());
                        primerRegistro = false;
                    }

                    RegistroDetalle.Id = int.Parse(FilaRegistros[11].ToString());
                    RegistroDetalle.DocuSerie = FilaRegistros[12].ToString();
                    // Unlike the year query above, docuNumero is guarded here, so a NULL leaves it
                    // at its default.
                    if (!String.IsNullOrEmpty(FilaRegistros[13].ToString()))
                        RegistroDetalle.DocuNumero = int.Parse(FilaRegistros[13].ToString());
                    RegistroDetalle.Estado = FilaRegistros[14].ToString() == "0" ? false : true;
                    if (!String.IsNullOrEmpty(FilaRegistros[15].ToString()))
                        RegistroDetalle.FechaCancelacion = DateTime.Parse(FilaRegistros[15].ToString());
                    if (!String.IsNullOrEmpty(FilaRegistros[16].ToString()))
                        RegistroDetalle.FechaVencimiento = DateTime.Parse(FilaRegistros[16].ToString());
                    if (!String.IsNullOrEmpty(FilaRegistros[17].ToString()))
                        RegistroDetalle.FolioCheque = int.Parse(FilaRegistros[17].ToString());
                    if (!String.IsNullOrEmpty(FilaRegistros[18].ToString()))
                        RegistroDetalle.Cheque = new Cheque() { Id = int.Parse(FilaRegistros[18].ToString()) };
                    if (!String.IsNullOrEmpty(FilaRegistros[19].ToString()))
                        RegistroDetalle.Chequera = new ChequeraTesoreria() { Id = int.Parse(FilaRegistros[19].ToString()) };
                    if (!String.IsNullOrEmpty(FilaRegistros[20].ToString()))
                        RegistroDetalle.Cliente = new ClienteDTO() { Id = int.Parse(FilaRegistros[20].ToString()) };
                    if (!String.IsNullOrEmpty(FilaRegistros[21].ToString()))
                        RegistroDetalle.Compra = new CompraDTO() { Id = int.Parse(FilaRegistros[21].ToString()) };
                    if (!String.IsNullOrEmpty(FilaRegistros[22].ToString()))
                        RegistroDetalle.ConceptoIngresoEgreso = new ConceptoIngresoEgresoTesoreria() { Id = int.Parse(FilaRegistros[22].ToString()) };
                    if (!String.IsNullOrEmpty(FilaRegistros[23].ToString()))
                    {
                        CuentaTesoreriaNivel cuentaNivel = new CuentaTesoreriaNivel();
                        ((Nivel)cuentaNivel).Id = int.Parse(FilaRegistros[23].ToString());
                        RegistroDetalle.CT = cuentaNivel;
                    }
                    if (!String.IsNullOrEmpty(FilaRegistros[24].ToString()))
                        RegistroDetalle.Moneda = new Moneda() { Id = int.Parse(FilaRegistros[24].ToString()) };
                    RegistroDetalle.MovimientoTesoreria = Objeto;
                    if (!String.IsNullOrEmpty(FilaRegistros[26].ToString()))
                        RegistroDetalle.MovPago = new MovimientoPago() { Id = int.Parse(FilaRegistros[26].ToString()) };
                    if (!String.IsNullOrEmpty(FilaRegistros[27].ToString()))
                        RegistroDetalle.MovPagoCXP = new MovimientoPagoCXP() { Id = int.Parse(FilaRegistros[27].ToString()) };
                    if (!String.IsNullOrEmpty(FilaRegistros[28].ToString()))
                        RegistroDetalle.Proveedor = new ProveedorDTO() { Id = int.Parse(FilaRegistros[28].ToString()) };
                    if (!String.IsNullOrEmpty(FilaRegistros[29].ToString()))
                        RegistroDetalle.Usuario = new UsuarioDTO() { Id = int.Parse(FilaRegistros[29].ToString()) };
                    if (!String.IsNullOrEmpty(FilaRegistros[30].ToString())) RegistroDetalle.ImpMonedaExtranjera = decimal.Parse(FilaRegistros[30].ToString());
                    if (!String.IsNullOrEmpty(FilaRegistros[31].ToString())) RegistroDetalle.ImporteAbonado = decimal.Parse(FilaRegistros[31].ToString());
                    if (!String.IsNullOrEmpty(FilaRegistros[32].ToString())) RegistroDetalle.ImporteEgreso = decimal.Parse(FilaRegistros[32].ToString());
                    if (!String.IsNullOrEmpty(FilaRegistros[33].ToString())) RegistroDetalle.ImporteIngreso = decimal.Parse(FilaRegistros[33].ToString());
                    if (!String.IsNullOrEmpty(FilaRegistros[34].ToString())) RegistroDetalle.ImportePagar = decimal.Parse(FilaRegistros[34].ToString());
                    if (!String.IsNullOrEmpty(FilaRegistros[35].ToString())) RegistroDetalle.IngresoEgreso = FilaRegistros[35].ToString();
                    if (!String.IsNullOrEmpty(FilaRegistros[36].ToString())) RegistroDetalle.Iva = decimal.Parse(FilaRegistros[36].ToString());
                    RegistroDetalle.MovimientoAutomatico = FilaRegistros[37].ToString() == "0" ? false : true;
                    RegistroDetalle.Orden = int.Parse(FilaRegistros[38].ToString());
                    // Referencia is copied without a check; a NULL becomes an empty string.
                    RegistroDetalle.Referencia = FilaRegistros[39].ToString();
                    if (!String.IsNullOrEmpty(FilaRegistros[40].ToString())) RegistroDetalle.Subtotal = decimal.Parse(FilaRegistros[40].ToString());
                    if (!String.IsNullOrEmpty(FilaRegistros[41].ToString()))
                        RegistroDetalle.TipoCambio = decimal.Parse(FilaRegistros[41].ToString());
                    if (Objeto.MovimientosTesoreriaDetalles == null)
                        Objeto.MovimientosTesoreriaDetalles = new List<MovimientoTesoreriaDetalle>();
                    Objeto.MovimientosTesoreriaDetalles.Add(RegistroDetalle);
                }


            }
            else
            {
                // This branch also runs when a header for the day exists but has no detail lines,
                // because the inner join to the detail table then returns no row. The query takes
                // the month number from characters 4–5 of fecha and returns the highest clave plus
                // one for that month, empresa, sucursal and tipo.
                SQL = " select top 1 clave+1 from tblMovimientosTesoreria as mt "
                    + " where MONTH(mt.fecha) = " + int.Parse(fecha.Substring(4, 2))
                    + "  and mt.idEmpresa = " + idEmp
                    + " and mt.idSucursal = " + idSuc
                    + " and mt.idTipoPoliza = " + idTipoPoliza
                    + " order by clave desc";
                consultaRegistros = _sbd.ObtenerDataTable(miTransaccion, SQL);

                // The header is filled from the parameters rather than from a stored row, and its
                // Id is not assigned.
                if (Objeto.Empresa == null) Objeto.Empresa = new EmpresaDTO();
                Objeto.Empresa.Id = idEmp;
                if (Objeto.Sucursal == null) Objeto.Sucursal = new SucursalDTO();
                Objeto.Sucursal.Id = idSuc;
                if (Objeto.TipoPoliza == null) Objeto.TipoPoliza = new TipoPoliza();
                Objeto.TipoPoliza.Id = idTipoPoliza;
                // fecha is rearranged as yyyy/MM/dd before DateTime.Parse, so it needs at least
                // eight characters. Hora takes the same value, midnight of that day.
                Objeto.Fecha = DateTime.Parse(fecha.Substring(0,4) +"/"+ fecha.Substring(4,2) +"/"+ fecha.Substring(6,2));
                Objeto.Hora = Objeto.Fecha;
                // With a highest existing clave of 4 the query yields 5. With no earlier movement
                // the clave starts at 1. Because of top 1, the loop reads a single row.
                if (consultaRegistros.Rows.Count > 0)
                {
                    foreach (DataRow FilaRegistros in consultaRegistros.Rows)
                    {
                        Objeto.Clave = int.Parse(FilaRegistros[0].ToString());
                    }
                }
                else
                {
                    Objeto.Clave = 1;
                }

                // An empty list replaces any prior value, so callers can add lines without a null
                // check.
                Objeto.MovimientosTesoreriaDetalles = new List<MovimientoTesoreriaDetalle>();
            }
            
            return Objeto;
        }

        #endregion

        #region Generó Poliza del día NHIBERNATE
        /// <summary>
        /// Asks _DAO.ObtenerMovimientoPolizaDia for the movement of the day, passing fecha as
        /// yyyyMMdd, and returns it unchanged when found, with no folio assigned. Otherwise it
        /// builds a new MovimientoTesoreria for that day. Because Objeto is typed as object, every
        /// property is set by reflection by name, so renaming one of those properties makes
        /// GetProperty return null and the call throw at run time.
        /// </summary>
        public object ObtenerPolizaDelDia(DateTime fecha, int idTipoPoliza,
                              int idEmp, int idSuc)
        {
            //se obtiene la factoria DAO
            IApplicationContext contexto = ContextRegistry.GetContext();
            // The sFolios service is obtained but not used by the code below.
            IServiciosConfiguracionGlobal sFolios = contexto.GetObject("ServiciosConfiguracionGlobal") as IServiciosConfiguracionGlobal;

            int folioTipoPoliza = 0;
            object Objeto = null;
            //Busca la poliza de acuerdo a un rango de fecha, tipo y si hay empresa y sucursal tambien
            Objeto = _DAO.ObtenerMovimientoPolizaDia(fecha.ToString("yyyyMMdd"), 
                                idTipoPoliza, idEmp, idSuc);
            if (Objeto == null)
            {

                Objeto = new MovimientoTesoreria();
                //Llenar los registros basicos                
                Objeto.GetType().GetProperty("MovimientosTesoreriaDetalles").SetValue(Objeto, new List<MovimientoTesoreriaDetalle>(),
                    null);
                Objeto.GetType().GetProperty("TipoPoliza").SetValue(Objeto, new TipoPoliza(), null);
                // Each nested Id is set by reading back the reference just assigned and setting
                // its Id, so TipoPoliza.Id ends up as idTipoPoliza. The same steps follow for
                // Empresa and Sucursal.
                Objeto.GetType().GetProperty("TipoPoliza").GetValue(Objeto, null).GetType().GetProperty("Id").SetValue(Objeto.GetType().GetProperty("TipoPoliza").GetValue(Objeto, null), idTipoPoliza, null);
                Objeto.GetType().GetProperty("Empresa").SetValue(Objeto, new EmpresaDTO(), null);
                Objeto.GetType().GetProperty("Empresa").GetValue(Objeto, null).GetType().GetProperty("Id").SetValue(Objeto.GetType().GetProperty("Empresa").GetValue(Objeto, null), idEmp, null);
                Objeto.GetType().GetProperty("Sucursal").SetValue(Objeto, new SucursalDTO(), null);
                Objeto.GetType().GetProperty("Sucursal").GetValue(Objeto, null).GetType().GetProperty("Id").SetValue(Objeto.GetType().GetProperty("Sucursal").GetValue(Objeto, null), idSuc, null);
                Objeto.GetType().GetProperty("Fecha").SetValue(Objeto, fecha, null);
                Objeto.GetType().GetProperty("Hora").SetValue(Objeto, fecha, null);
                // Mes and Anio are filled from fecha because ObtenerNuevoFolioTipoPoliza filters
                // stored movements on m.Anio and m.Mes rather than on the date.
                Objeto.GetType().GetProperty("Mes").SetValue(Objeto, fecha.Month, null);
                Objeto.GetType().GetProperty("Anio").SetValue(Objeto, fecha.Year, null);


                //si es un nuevo registro sugerir folio   
                if ((int)Objeto.GetType().GetProperty("Id").GetValue(Objeto, null) == 0)
                {
                    folioTipoPoliza = ObtenerNuevoFolioTipoPoliza(idTipoPoliza, 1, idEmp, idSuc, fecha);
                    Objeto.GetType().GetProperty("Clave").SetValue(Objeto, folioTipoPoliza, null);
                }
                   
            }

            return Objeto;
        } 
        #endregion
        //FIN OBJETO SQL
        public int ObtenerNuevoFolioTipoPoliza(int idTipoPoliza, int tipoMov, int idEmpresa,
                                                int idSucursal, DateTime fecha)
        {
            //se obtiene la factoria DAO
            IApplicationContext contexto = ContextRegistry.GetContext();
            // Returns the highest stored clave plus one for the same tipo de póliza, empresa,
            // sucursal and year, or for the same month as well when the tipo de póliza's
            // IniciaNumeracion is 1, and 1 when no movement matches. The query is an object query
            // over MovimientoTesoreria properties handed to _DAO.FindObjectsByQuery, not SQL over
            // the tables. Neither tipoMov nor sTipoPolCXP is used below.
            IServiciosTipoPoliza sTipoPol = (IServiciosTipoPoliza)contexto.GetObject("ServiciosTipoPoliza");
            IServiciosTipoPolizaCXP sTipoPolCXP = (IServiciosTipoPolizaCXP)contexto.GetObject("ServiciosTipoPolizaCXP");

            // The TipoPoliza is loaded only to read IniciaNumeracion, which chooses between
            // monthly and yearly numbering.
            TipoPoliza TipoPol = sTipoPol.FindById(idTipoPoliza);
                        

            int NewFolio = 0;
            object ObjetoCon = null;

            System.Text.StringBuilder Consulta = new System.Text.StringBuilder(" select max(m.Clave) from MovimientoTesoreria as m ");

            Consulta.Append(" where m.TipoPoliza.Id = " + idTipoPoliza + " and  m.Empresa.Id = "
                                                            + idEmpresa + " and Sucursal.Id = "
                                                            + idSucursal );

            Consulta.Append(" and m.Anio = " + fecha.Year);

            // IniciaNumeracion is read by reflection and unboxed to int. For example, with a value
            // of 1 and a highest clave of 12 in that month the result is 13; any other value
            // counts across the whole year.
            if ((int)TipoPol.GetType().GetProperty("IniciaNumeracion").GetValue(TipoPol, null) == 1)
            {
                Consulta.Append(" and m.Mes = " + fecha.Month);
            }

            // The result is cast to an ArrayList. An aggregate max over no matching rows yields a
            // single null element, which the check below turns into folio 1.
            ObjetoCon = _DAO.FindObjectsByQuery(Consulta.ToString(), 1);

            

            if (((System.Collections.ArrayList)ObjetoCon)[0] == null)
            {
                NewFolio = 1;
            }
            else
            {
                // The maximum is unboxed straight to int, so the mapped Clave must be an int, then
                // incremented to give the next folio.
                NewFolio = (int)((System.Collections.ArrayList)ObjetoCon)[0];
                NewFolio++;
            }

            return NewFolio;
        }

        #endregion        
    }
}
