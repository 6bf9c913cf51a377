/*
 * Loads accounts-payable movements (tblMovimientosCXP) and their detail rows from SQL Server into
 * one MovimientoCXP object graph, and passes property searches to the DAO. Both loaders get
 * ServiciosBaseDatos from the Spring context, build a 67-column select, run it, and map each
 * DataRow by position into a MovimientoCXPDetalle while copying movement header fields onto the
 * single returned MovimientoCXP. ObtenerMovimientoCxPPrimeroDelMes first resolves a movement id by
 * month, year and clave, and runs on the current NHibernate transaction. ObtenerMovimientoCXP
 * first resolves the number or the date, and runs on a connection string. The order of the select
 * list and the indexes used in the mapping loops must stay in step.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Linq;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using NHibernate;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using SuperADMINISTRADOR.Contabilidad;
using VelleLio.Infraestructure;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Clase de servicios para movimientos de cuentas por pagar
    /// </summary>
    public partial class ServiciosMovimientoCXP : ServiciosBarraBotones<MovimientoCXP, int>, IServiciosMovimientoCXP
    {
        #region Miembros de IServiciosMovimientoCXP

         /// <summary>
        /// Método que devuelve el primer registro de los movimientos contables del mes al momento de editar
        /// </summary>
        /// <param name="idEmpresa">id de la empresa</param>
        /// <param name="idSucursal">id de la sucursal</param>
        /// <param name="idTipoPoliza">id del tipo de poliza</param>        
        /// <param name="numero">Clave de la poliza</param>
        /// <param name="mes">Mes de la poliza</param>
        /// <param name="anio">año de la poliza</param>
        /// <param name="idmovimiento">id de movimiento</param>
        /// <returns></returns>
        public MovimientoCXP ObtenerMovimientoCxPPrimeroDelMes(int idEmpresa = 0, int idSucursal = 0, int idTipoPoliza = 0, int numero=0, int mes=0,int anio=0, long idmovimiento = 0)
        {
            // The service is looked up by name in the Spring context on every call; the cast
            // throws InvalidCastException if the object registered as ServiciosBaseDatos does not
            // implement IServiciosBaseDatos.
            IApplicationContext appContext = ContextRegistry.GetContext();
            IServiciosBaseDatos servicio;
            servicio = (IServiciosBaseDatos)appContext.GetObject("ServiciosBaseDatos");
            // Both queries in this method are given the transaction that NHibernateHelper holds
            // for the database named by sm.currentDataBase, so they take part in that transaction
            // instead of opening their own.
            SqlTransaction tran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            ArrayList parameters = new ArrayList();
            StringBuilder builder = new StringBuilder();
            // Returned even when nothing matches; in that case it carries only an empty detail
            // list and default header values.
            MovimientoCXP movimiento = new MovimientoCXP();

            // Picks the earliest-dated movement (top 1 ordered by fecha asc) with this empresa,
            // sucursal, tipo de póliza, mes, clave and anio; every value is an int written
            // straight into the SQL text.
            String strQuery = "select top 1 id from tblMovimientosCXP mov " +
                " where mov.idEmpresa = " + idEmpresa.ToString() +
                " and mov.idSucursal = " + idSucursal.ToString() +
                " and mov.idTipoPoliza = " + idTipoPoliza.ToString() +
                " and mov.mes = " + mes.ToString()  +
                " and mov.clave = " + numero.ToString() +
                " and mov.anio = " + anio.ToString() + "order by mov.fecha asc";

            // A null table is tolerated here and leaves idmovimiento as the caller passed it.
            System.Data.DataTable registros = servicio.ObtenerDataTable(tran, strQuery);
            if (registros != null)
                if (registros.Rows.Count > 0)
                    foreach (DataRow row in registros.Rows)
                    {
                        // Because of top 1 the loop runs at most once. A found id replaces the
                        // idmovimiento argument, so a match by month and clave wins over an id the
                        // caller supplied. Parsing through ToString accepts any numeric column
                        // type.
                        idmovimiento = long.Parse( row[0].ToString());                        
                    }
            #region Detalle

            IList<MovimientoCXPDetalle> movimientoscontablesDetalle = new List<MovimientoCXPDetalle>();
            // The detail loop reads these columns by index, and the //N marks give positions: for
            // example det.importeCargo is 10, mov.alta is 44, e.id is 54 and mov.mes is 66.
            // Inserting or removing a column shifts every later index.
            builder.Append("select ");//0
            builder.Append("CXP.id,");
            builder.Append("CXP.clave,");
            builder.Append("conc.id,");
            builder.Append("conc.clave,");
            builder.Append("cliente.id,");
            builder.Append("cliente.clave,");
            builder.Append("det.docuSerie,");
            builder.Append("det.docuNumero,");
            builder.Append("det.docuAfectaSerie,");
            builder.Append("det.docuAfectaNumero,");
            builder.Append("det.importeCargo,");//10
            builder.Append("det.importeAbono,");
            builder.Append("det.fechaVencimiento,");
            builder.Append("det.importeFactura,");
            builder.Append("det.diferencia,");
            // isnull turns missing values into '' or 0, so those positions never hold DBNull; the
            // columns without isnull can.
            builder.Append("isnull(det.formaPago,''),");
            builder.Append("isnull(chequera.id,0),");
            builder.Append("isnull(chequera.nombre,''),");
            builder.Append("isnull(metodo.id,0),");
            builder.Append("isnull(metodo.nombre,''),");
            builder.Append("det.cargoAbono, ");//20
            builder.Append("mov.id, ");
            builder.Append("isnull(mon.id,0), ");
            builder.Append("isnull(mon.clave,0), ");
            builder.Append("det.impMonedaExtranjera, ");
            builder.Append("isnull(ct.id,0),");
            builder.Append("isnull(ct.nombre,''),");
            builder.Append("isnull(ct.lineaImpresion,''),");            
            builder.Append("det.fechaAplicacion, ");
            builder.Append("det.fechaCancelacion, ");
            builder.Append("isnull(cobrador.id,0),");//30
            builder.Append("isnull(cobrador.clave,0), ");
            builder.Append("isnull(cobrador.nombre,''), ");
            builder.Append("isnull(det.complementoPago,0), ");
            builder.Append("det.id, ");
            builder.Append("isnull(det.cuentaBancariaCliente,''), ");
            builder.Append("isnull(det.bancoClienteRfc,''), ");
            builder.Append("isnull(det.bancoCliente,''), ");
            builder.Append("isnull(det.cuentaBancariaEmpresa,''), ");
            builder.Append("isnull(det.bancoEmpresa,''), ");
            builder.Append("isnull(det.bancoEmpresaRfc,''), ");//40
            builder.Append("isnull(det.esPPD,0), ");
            builder.Append("isnull(doc.tipoFormaPago,1), ");
            builder.Append("det.fechaPago, ");

            //Movimiento contable
            builder.Append("mov.alta, ");//44 posiciones en arreglo            
            builder.Append("mov.baja, ");
            builder.Append("mov.cambio, ");
            builder.Append("mov.comentarios, ");
            builder.Append("mov.codigoUsuario, ");
            builder.Append("usuario.clave, ");
            builder.Append("usuario.nombre, ");
            builder.Append("isnull(det.horaPago,''), ");
            builder.Append("mov.fecha, ");
            builder.Append("mov.Concepto, ");
            builder.Append("e.id, ");//54
            builder.Append("e.clave, ");
            builder.Append("e.nombre, ");
            builder.Append("s.id, ");
            builder.Append("s.clave, ");
            builder.Append("s.nombre, ");
            builder.Append("tp.id, ");
            builder.Append("tp.clave, ");
            builder.Append("tp.nombre, ");
            builder.Append("mov.hora, ");
            builder.Append("mov.clave, ");
            builder.Append("mov.anio, ");
            builder.Append("mov.mes "); //66

            // with(nolock) reads without taking shared locks, so rows still being written by other
            // transactions can be returned before they commit.
            builder.Append("from tblMovimientosCXPDetalle det with(nolock) ");
            // Inner joins drop any detail whose movement, empresa, sucursal, tipo de póliza,
            // account, concept or counterpart row is missing. Left joins keep the detail and give
            // null or the isnull default in those columns.
            builder.Append("inner join tblMovimientosCXP mov with(nolock) on mov.id = det.idMovimientoCXP ");
            builder.Append("inner join tblEmpresas as e with(nolock) on e.id  = mov.idEmpresa ");
            builder.Append("inner join tblSucursales as s with(nolock) on s.id  = mov.idSucursal ");
            builder.Append("inner join tblTiposPolizas as tp with(nolock) on tp.id  = mov.idTipoPoliza ");
            builder.Append("inner join tblCuentasDeCuentasPorCobrar CXP with(nolock) on CXP.id = det.idCXP ");
            builder.Append("inner join tblConceptosCargosAbonosCuentasPorCobrar conc with(nolock) on conc.id = det.idConceptoCargoAbonoCXP ");
            builder.Append("inner join tblClientes cliente with(nolock) on cliente.id = det.idCliente ");
            builder.Append("left join tblChequeras chequera with(nolock) on chequera.id = det.idChequera ");
            builder.Append("left join tblMonedas mon with(nolock) on mon.id  = det.idmoneda ");
            builder.Append("left join tblMetodosPagosIngresos metodo with(nolock) on metodo.id = det.idMetodo ");
            builder.Append("left join tblNiveles ct with(nolock) on ct.id = det.idCuentaTesoreria ");
            builder.Append("left join tblUsuarios cobrador with(nolock) on cobrador.id = det.idCobrador ");
            builder.Append("left join tblUsuarios usuario with(nolock) on usuario.id = mov.codigoUsuario ");
            builder.Append("left join tblDocumentosVentasEmitidos doc with(nolock) on doc.id = det.idVenta ");

            // A positive id, found above or passed in, selects exactly one movement. Otherwise the
            // same six filters as the lookup are used, and they can match several movements.
            if(idmovimiento>0)
            {
                builder.Append(" where mov.id = "+ idmovimiento);
            }
            else
            {
                builder.Append("where mov.idEmpresa = " + idEmpresa);
                builder.Append(" and mov.idSucursal = " + idSucursal);
                builder.Append(" and mov.idTipoPoliza = " + idTipoPoliza);
                builder.Append(" and mov.mes = " + mes);
                builder.Append(" and mov.clave = " + numero);
                builder.Append(" and mov.anio = " + anio);
            }
           
            // The returned detail list keeps the det.orden sequence.
            builder.Append(" order by det.orden asc");

            System.Data.DataTable datos = servicio.ObtenerDataTable(tran, builder.ToString());            
            movimiento.MovimientosCXPDetalles = new System.Collections.Generic.List<MovimientoCXPDetalle>();

            // Each row is one detail. Movement header columns repeat on every row and are
            // reassigned each time, so the last row's values remain; when several movements match,
            // the header describes whichever comes last in det.orden order.
            foreach (DataRow item in datos.Rows)
            {
                MovimientoCXPDetalle detalle = new MovimientoCXPDetalle();
                // Unboxing with (int) requires SQL int columns, and a bigint or smallint value
                // throws InvalidCastException; likewise the (long) casts for docuNumero and
                // docuAfectaNumero require bigint.
                detalle.CXP = new CuentaDeCuentaPorPagar() { Id = (int)item[0], Clave = (int)item[1] };
                detalle.ConceptoCargoAbonoCXP = new ConceptoCargoAbonoCuentaPorPagar() { Id = (int)item[2], Clave = (int)item[3] };
                detalle.Proveedor = new ProveedorDTO() { Id = (int)item[4], Clave = (int)item[5] };
                // Nullable document and amount fields fall back to '' or 0 instead of DBNull,
                // while FechaVencimiento stays null.
                detalle.DocuSerie = item[6] == DBNull.Value ? "" : item[6].ToString();
                detalle.DocuNumero = item[7] == DBNull.Value ? 0 : (long)item[7];
                detalle.DocuAfectaSerie = item[8] == DBNull.Value ? "" : item[8].ToString();
                detalle.DocuAfectaNumero = item[9] == DBNull.Value ? 0 : (long)item[9];
                detalle.ImporteCargo = item[10] == DBNull.Value ? 0 : (decimal)item[10];
                detalle.ImporteAbono = item[11] == DBNull.Value ? 0 : (decimal)item[11];
                detalle.FechaVencimiento = item[12] != DBNull.Value ? (DateTime?)item[12] : null;
                detalle.ImporteFactura = item[13] == DBNull.Value ? 0 : (decimal)item[13];
                detalle.Diferencia = item[14] == DBNull.Value ? 0 : (decimal)item[14];
                detalle.FormaPago = item[15].ToString();
                detalle.CargoAbono = item[20].ToString();
                detalle.IdMovimientoCXP = (int)item[21];
                // Reads position 35, isnull(det.cuentaBancariaCliente,''), so the value is '' when
                // that column is null.
                detalle.CodigoContableEmpresa = item[35].ToString();
                // Position 34 is det.id. Because it goes through int.Parse, a value above
                // Int32.MaxValue throws OverflowException even though Id is a long.
                detalle.Id = (long) int.Parse( item[34].ToString());


                // Position 22 comes from isnull(mon.id,0) and is never DBNull, so a detail with no
                // currency gets a Moneda with Id 0 and Clave 0.
                if (item[22] != DBNull.Value)
                {
                    detalle.Moneda = new Moneda()
                    {
                        Id = (int)item[22],
                        Clave = (int)item[23]
                    };
                }
                // The foreign-currency amount keeps its default when the column is null.
                if (item[24] != DBNull.Value)
                {
                    detalle.ImpMonedaExtranjera = (decimal)item[24];
                }
                // FechaCancelacion is set only for cancelled details, that is, when the column is
                // not null.
                if (item[29] != DBNull.Value)
                {
                    detalle.FechaCancelacion = (DateTime)item[29];
                }
               
                //Movimiento contable
                movimiento.Fecha = (DateTime)item[52];
                // mov.fecha was cast above without a null check, so a null date throws there;
                // Concepto becomes '' on DBNull because DBNull.ToString() is empty.
                movimiento.Concepto = item[53].ToString();
                // Empresa, sucursal and tipo de póliza come from inner joins, so their ids are
                // present on every row; the (string) casts on the names throw if a name is null.
                if (item[54] != DBNull.Value)
                {
                    movimiento.Empresa = new EmpresaDTO() { Id = (int)item[54], Clave = (int)item[55], Nombre = (string)item[56] };
                }
                if (item[57] != DBNull.Value)
                {
                    movimiento.Sucursal = new SucursalDTO() { Id = (int)item[57], Clave = (int)item[58], Nombre = (string)item[59] };
                }
                if (item[60] != DBNull.Value)
                {
                    // TipoPoliza.Clave is read as a string, unlike the int claves of empresa and
                    // sucursal.
                    movimiento.TipoPoliza = new TipoPoliza() { Id = (int)item[60], Clave = (string)item[61], Nombre = (string)item[62] };
                }                
                // mov.hora is cast directly, so a null hora throws InvalidCastException.
                movimiento.Hora = (DateTime)item[63];                
                movimiento.Clave = (int)item[64];
                movimiento.Anio = (int)item[65];
                movimiento.Mes = (int)item[66];
                movimiento.MovimientosCXPDetalles.Add(detalle);
            }
            builder.Append("mov.comentarios ");//47
            builder.Append("mov.codigoUsuario ");//48
            // Audit data is taken from the first row only, because these movement columns repeat
            // on each row. With no rows, InformacionGenerica keeps whatever MovimientoCXP sets by
            // default.
            if (datos.Rows.Count > 0)
            {
                movimiento.InformacionGenerica = new InformacionGenerica();
                movimiento.InformacionGenerica.Alta = datos.Rows[0][44] != DBNull.Value ? (DateTime?)datos.Rows[0][44] : null;
                movimiento.InformacionGenerica.Baja = datos.Rows[0][45] != DBNull.Value ? (DateTime?)datos.Rows[0][45] : null;
                movimiento.InformacionGenerica.Cambio = datos.Rows[0][46] != DBNull.Value ? (DateTime?)datos.Rows[0][46] : null;
                // Position 47 is mov.comentarios, and DBNull gives ''.
                movimiento.InformacionGenerica.Comentario = datos.Rows[0][47].ToString();
                // The user at positions 48–50 is filled only when the comment is not empty; the
                // (int) casts then need codigoUsuario and usuario.clave to be non-null.
                if (datos.Rows[0][47] != null)
                    if (!string.IsNullOrEmpty(datos.Rows[0][47].ToString()))
                        movimiento.InformacionGenerica.CodigoPersona = new UsuarioDTO() { Id = (int)datos.Rows[0][48], Clave = (int)datos.Rows[0][49], Nombre = datos.Rows[0][50].ToString() };
            }

            #endregion

            // The caller gets the header from the rows plus the full detail list, or an empty
            // shell when no rows matched.
            return movimiento;
        }


        /// <summary>
        /// Método que devuelve un registro de los movimientos contables y su detalle.
        /// </summary>
        /// <param name="idEmpresa">id de la empresa</param>
        /// <param name="idSucursal">id de la sucursal</param>
        /// <param name="idTipoPoliza">id del tipo de poliza</param>
        /// <param name="fecha">Fecha a buscar</param>
        /// <param name="numero">Id del movimiento a buscar</param>
        /// <param name="conn">Cadena de conexion actual</param>
        /// <returns></returns>
        public MovimientoCXP ObtenerMovimientoCXP(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha, int numero, string conn)
        {            
            // Same service lookup as the method above; this method passes the conn string to every
            // query instead of a transaction.
            IApplicationContext appContext = ContextRegistry.GetContext();
            IServiciosBaseDatos servicio;
            servicio = (IServiciosBaseDatos)appContext.GetObject("ServiciosBaseDatos");            
            ArrayList parameters = new ArrayList();
            StringBuilder builder = new StringBuilder();
            // Even when no rows match, the result is still filled with the resolved fecha and
            // numero further down.
            MovimientoCXP movimiento = new MovimientoCXP();

            //verifico si el numero a buscar es el de por default
            if (numero == 0)
            {
                // A zero numero is replaced by the number the DAO returns for this empresa,
                // sucursal, tipo and date, and that number drives the detail query and the
                // returned Clave.
                numero = this._DAO.BuscarNumeroPorFecha(idEmpresa, idSucursal, idTipoPoliza, fecha);
            }
            else
            {
                /**
                 *El parámetro de fecha es la fecha de navegación. Si existe la póliza a ese año, ignorar la fecha de navegación.
                 */
                var month = fecha.Month;
                // The month and year of the navigation date limit the lookup to that month.
                var year = fecha.Year;

                // Gets the earliest stored date of the movement with this clave in the navigation
                // month and year.
                String digito = "select top 1 fecha from tblMovimientosCXP where idEmpresa = " + idEmpresa.ToString() +
                    " and idSucursal = " + idSucursal.ToString() +
                    " and idTipoPoliza = " + idTipoPoliza.ToString() +
                    " and clave = " + numero.ToString() +
                    " and anio = " + year.ToString() +
                    " and mes = " + month.ToString() + " order by fecha asc";

                System.Data.DataTable fechadigito = servicio.ObtenerDataTable(conn, digito.ToString());

                // When found, fecha becomes the movement's stored date, so the detail query
                // matches that day even if navigation pointed at another day of the month. When
                // not found, the navigation date is kept.
                if (fechadigito.Rows.Count > 0)
                {
                    foreach (DataRow row in fechadigito.Rows)
                    {
                        fecha = (DateTime)row[0];
                    }
                }

            }

            #region Detalle

            IList<MovimientoCXPDetalle> movimientoscontablesDetalle = new List<MovimientoCXPDetalle>();
            // Same 67 positions as in ObtenerMovimientoCxPPrimeroDelMes, with the provider id and
            // clave at 4 and 5; the mapping loop depends on this order.
            builder.Append("select cxp.id,");//0
            builder.Append("cxp.clave,");
            builder.Append("conc.id,");
            builder.Append("conc.clave,");
            builder.Append("proveedor.id,");
            builder.Append("proveedor.clave,");
            builder.Append("det.docuSerie,");
            builder.Append("det.docuNumero,");
            builder.Append("det.docuAfectaSerie,");
            builder.Append("det.docuAfectaNumero,");
            builder.Append("det.importeCargo,");//10
            builder.Append("det.importeAbono,");
            builder.Append("det.fechaVencimiento,");
            builder.Append("det.importeFactura,");
            builder.Append("det.diferencia,");
            builder.Append("isnull(det.formaPago,''),");
            builder.Append("isnull(chequera.id,0),");
            builder.Append("isnull(chequera.nombre,''),");
            builder.Append("isnull(metodo.id,0),");
            builder.Append("isnull(metodo.nombre,''),");
            builder.Append("det.cargoAbono, ");//20
            builder.Append("mov.id, ");
            builder.Append("isnull(mon.id,0), ");
            builder.Append("isnull(mon.clave,0), ");
            builder.Append("det.impMonedaExtranjera, ");
            builder.Append("isnull(ct.id,0),");
            builder.Append("isnull(ct.nombre,''),");
            builder.Append("isnull(ct.lineaImpresion,''),");            
            builder.Append("det.fechaAplicacion, ");
            builder.Append("det.fechaCancelacion, ");
            builder.Append("isnull(cobrador.id,0),");//30
            builder.Append("isnull(cobrador.clave,0), ");
            builder.Append("isnull(cobrador.nombre,''), ");
            builder.Append("isnull(det.complementoPago,0), ");
            builder.Append("det.id, ");
            builder.Append("isnull(det.cuentaBancariaCliente,''), ");
            builder.Append("isnull(det.bancoClienteRfc,''), ");
            builder.Append("isnull(det.bancoCliente,''), ");
            builder.Append("isnull(det.cuentaBancariaEmpresa,''), ");
            builder.Append("isnull(det.bancoEmpresa,''), ");
            builder.Append("isnull(det.bancoEmpresaRfc,''), ");//40
            builder.Append("isnull(det.esPPD,0), ");
            builder.Append("isnull(doc.tipoFormaPago,1), ");
            builder.Append("det.fechaPago, ");

            //Movimiento contable
            builder.Append("mov.alta, ");//44 posiciones en arreglo            
            builder.Append("mov.baja, ");
            builder.Append("mov.cambio, ");
            builder.Append("mov.comentarios, ");
            builder.Append("mov.codigoUsuario, ");
            builder.Append("usuario.clave, ");
            builder.Append("usuario.nombre, ");
            builder.Append("isnull(det.horaPago,''), ");
            builder.Append("mov.fecha, ");
            builder.Append("mov.Concepto, ");
            builder.Append("e.id, ");//54
            builder.Append("e.clave, ");
            builder.Append("e.nombre, ");
            builder.Append("s.id, ");
            builder.Append("s.clave, ");
            builder.Append("s.nombre, ");
            builder.Append("tp.id, ");
            builder.Append("tp.clave, ");
            builder.Append("tp.nombre, ");
            builder.Append("mov.hora, ");
            builder.Append("mov.clave, ");
            builder.Append("mov.anio, ");
            builder.Append("mov.mes "); //66

            builder.Append("from tblMovimientosCXPDetalle det with(nolock) ");
            builder.Append("inner join tblMovimientosCXP mov with(nolock) on mov.id = det.idMovimientoCXP ");
            builder.Append("inner join tblEmpresas as e with(nolock) on e.id  = mov.idEmpresa ");
            builder.Append("inner join tblSucursales as s with(nolock) on s.id  = mov.idSucursal ");
            builder.Append("inner join tblTiposPolizas as tp with(nolock) on tp.id  = mov.idTipoPoliza ");
            // These joins use the payables account, concept and provider tables, and the purchases
            // documents table in the last left join.
            builder.Append("inner join tblCuentasDeCuentasPorPagar cxp with(nolock) on cxp.id = det.idcxp ");
            builder.Append("inner join tblConceptosCargosAbonosCuentasPorPagar conc with(nolock) on conc.id = det.idConceptoCargoAbonoCXP ");
            builder.Append("inner join tblProveedores proveedor with(nolock) on proveedor.id = det.idProveedor ");
            builder.Append("left join tblChequeras chequera with(nolock) on chequera.id = det.idChequera ");
            builder.Append("left join tblMonedas mon with(nolock) on mon.id  = det.idmoneda ");
            builder.Append("left join tblMetodosPagosIngresos metodo with(nolock) on metodo.id = det.idMetodo ");
            builder.Append("left join tblNiveles ct with(nolock) on ct.id = det.idCuentaTesoreria ");
            builder.Append("left join tblUsuarios cobrador with(nolock) on cobrador.id = det.idCobrador ");
            builder.Append("left join tblUsuarios usuario with(nolock) on usuario.id = mov.codigoUsuario ");
            builder.Append("left join tblDocumentosComprasEmitidos doc with(nolock) on doc.id = det.idCompra ");

            // The movement is found by empresa, sucursal, tipo de póliza, calendar day and clave,
            // with no id filter.
            builder.Append("where mov.idEmpresa = " + idEmpresa);
            builder.Append(" and mov.idSucursal = " + idSucursal);
            builder.Append(" and mov.idTipoPoliza = " + idTipoPoliza);
            // Style 112 renders mov.fecha as yyyyMMdd, the same pattern fecha.ToString produces,
            // so the match covers the whole day whatever the time part of either value.
            builder.Append(" and CONVERT(varchar,mov.fecha,112) = '" + fecha.ToString("yyyyMMdd") + "' ");
            builder.Append(" and mov.clave = " + numero);
            builder.Append(" order by det.orden asc");
            // Runs on the conn argument; the table is used without a null check.
            System.Data.DataTable datos = servicio.ObtenerDataTable(conn, builder.ToString());
            movimiento.MovimientosCXPDetalles = new System.Collections.Generic.List<MovimientoCXPDetalle>();

            // As above, header fields repeat per row and the last row's values remain; several
            // movements on the same day with the same clave would merge into one detail list.
            foreach (DataRow item in datos.Rows)
            {
                MovimientoCXPDetalle detalle = new MovimientoCXPDetalle();
                detalle.CXP = new CuentaDeCuentaPorPagar() { Id = (int)item[0], Clave = (int)item[1] };
                detalle.ConceptoCargoAbonoCXP = new ConceptoCargoAbonoCuentaPorPagar() { Id = (int)item[2], Clave = (int)item[3] };
                detalle.Proveedor = new ProveedorDTO() { Id = (int)item[4], Clave = (int)item[5] };
                detalle.DocuSerie = item[6] == DBNull.Value ? "" : item[6].ToString();
                detalle.DocuNumero = item[7] == DBNull.Value ? 0 : (long)item[7];
                detalle.DocuAfectaSerie = item[8] == DBNull.Value ? "" : item[8].ToString();
                detalle.DocuAfectaNumero = item[9] == DBNull.Value ? 0 : (long)item[9];
                detalle.ImporteCargo = item[10] == DBNull.Value ? 0 : (decimal)item[10];
                detalle.ImporteAbono = item[11] == DBNull.Value ? 0 : (decimal)item[11];
                detalle.FechaVencimiento = item[12] != DBNull.Value ? (DateTime?)item[12] : null;
                detalle.ImporteFactura = item[13] == DBNull.Value ? 0 : (decimal)item[13];
                detalle.Diferencia = item[14] == DBNull.Value ? 0 : (decimal)item[14];
                detalle.FormaPago = item[15].ToString();
                detalle.CargoAbono = item[20].ToString();
                detalle.IdMovimientoCXP = (int)item[21];
                // det.id is parsed through int, so it must fit in Int32.
                detalle.Id = (long)int.Parse(item[34].ToString());


                if (item[22] != DBNull.Value)
                {
                    detalle.Moneda = new Moneda()
                    {
                        Id = (int)item[22],
                        Clave = (int)item[23]
                    };
                }
                if (item[24] != DBNull.Value)
                {
                    detalle.ImpMonedaExtranjera = (decimal)item[24];
                }
                // Position 16 comes from isnull(chequera.id,0), and a DataRow holds DBNull rather
                // than null, so every detail gets a Cheque, with Id 0 when there is no chequera.
                if (item[16] != null)
                {
                    detalle.Cheque = new ChequeDTO() { Id = (long)int.Parse(item[16].ToString()) };
                }
                // isnull(ct.id,0) likewise gives every detail a CuentaTesoreria, with Id 0 and an
                // empty Nombre and LineaImpresion when no tblNiveles row joins.
                if (item[25] != null)
                {
                    detalle.CuentaTesoreria = new CuentaTesoreriaNivel()
                    {
                        Id = int.Parse(item[25].ToString()),                        
                        Nombre = item[26] == DBNull.Value ? "" : item[26].ToString(),
                        LineaImpresion = item[27] == DBNull.Value ? "" : item[27].ToString()
                    };
                }                
                // FechaCancelacion is set only when the column holds a date.
                if (item[29] != DBNull.Value)
                {
                    detalle.FechaCancelacion = (DateTime)item[29];
                }


                //Movimiento contable
                movimiento.Fecha = (DateTime)item[52];
                movimiento.Concepto = item[53].ToString();
                if (item[54] != DBNull.Value)
                {
                    movimiento.Empresa = new EmpresaDTO() { Id = (int)item[54], Clave = (int)item[55], Nombre = (string)item[56] };
                }
                if (item[57] != DBNull.Value)
                {
                    movimiento.Sucursal = new SucursalDTO() { Id = (int)item[57], Clave = (int)item[58], Nombre = (string)item[59] };
                }
                if (item[60] != DBNull.Value)
                {
                    movimiento.TipoPoliza = new TipoPoliza() { Id = (int)item[60], Clave = (string)item[61], Nombre = (string)item[62] };
                }
                if (item[63] != DBNull.Value)
                {
                    movimiento.Hora = movimiento.Fecha;
                }
                else
                {
                    movimiento.Hora = string.IsNullOrEmpty(item[63].ToString()) ? movimiento.Fecha : (DateTime)item[63];
                }
                // Clave, Anio and Mes are cast directly and must be non-null ints.
                movimiento.Clave = (int)item[64];
                movimiento.Anio = (int)item[65];
                movimiento.Mes = (int)item[66];
                movimiento.MovimientosCXPDetalles.Add(detalle);
            }
            // With no detail rows, the returned movement still carries the resolved date, so the
            // caller can show the day that was searched.
            if (datos.Rows.Count == 0)
            {
                movimiento.Fecha = fecha;
            }
            // Clave is set to the resolved numero in every case; when rows exist it equals
            // mov.clave, because the query filters on it.
            movimiento.Clave = numero;
            builder.Append("mov.comentarios ");//47
            builder.Append("mov.codigoUsuario ");//48
            // Audit fields come from the first row, because all rows share one movement header;
            // with no rows InformacionGenerica is left at its default.
            if (datos.Rows.Count > 0)
            {
                movimiento.InformacionGenerica = new InformacionGenerica();
                movimiento.InformacionGenerica.Alta = datos.Rows[0][44] != DBNull.Value ? (DateTime?)datos.Rows[0][44] : null;
                movimiento.InformacionGenerica.Baja = datos.Rows[0][45] != DBNull.Value ? (DateTime?)datos.Rows[0][45] : null;
                movimiento.InformacionGenerica.Cambio = datos.Rows[0][46] != DBNull.Value ? (DateTime?)datos.Rows[0][46] : null;
                movimiento.InformacionGenerica.Comentario = datos.Rows[0][47].ToString();
                // The user is built from positions 48–50 only when the comment at 47 is non-empty,
                // and codigoUsuario and usuario.clave must then be non-null ints.
                if (datos.Rows[0][47] != null)
                    if (!string.IsNullOrEmpty(datos.Rows[0][47].ToString()))
                        movimiento.InformacionGenerica.CodigoPersona = new UsuarioDTO() { Id = (int)datos.Rows[0][48], Clave = (int)datos.Rows[0][49], Nombre = datos.Rows[0][50].ToString() };
            }

            #endregion

            // The result holds either the loaded movement or an empty shell that carries only the
            // resolved fecha and Clave.
            return movimiento;
        }

        /// <summary>
        /// Sobre escritura del método
        /// </summary>
        /// <param name="parametros"></param>
        /// <param name="valores"></param>
        /// <returns></returns>
        public IList<MovimientoCXP> FindAllByProperties(string[] parametros, object[] valores)
        {
            // Passes both arrays unchanged to the DAO and returns its list as is, with no extra
            // filtering here.
            return this._DAO.FindAllByProperties(parametros, valores);
        }

        #endregion
    }
}
