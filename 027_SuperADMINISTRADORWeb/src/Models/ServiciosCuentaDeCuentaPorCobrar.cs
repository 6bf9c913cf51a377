/*
 * Maintains accounts-receivable account entities and runs raw SQL reports and updates against the
 * receivables movement tables. Entity methods mostly delegate to the injected DAO. The "SL"
 * variants and the form-builder method also stamp InformacionGenerica with today's date and the
 * session user, which is resolved through the Spring-registered ServiciosUsuario. The SQL methods
 * fetch ServiciosBaseDatos from the Spring context on each call. They run inside the transaction
 * that NHibernateHelper holds for the session's current database, so their changes commit or roll
 * back with whatever else that transaction does. ObtenerFacturasPagadas builds a multi-statement
 * T-SQL batch, reads the final result set, then ages, merges and sorts the rows in memory.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.Excepciones;
using System.Data;
using VelleLio.Base.Data;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Hides several base members with "new", so the DAO-backed versions here run only when the
    /// caller's static type is this class or the interface maps to them.
    /// </summary>
    public class ServiciosCuentaDeCuentaPorCobrar : ServiciosBarraBotones<CuentaDeCuentaPorCobrar, Int32>,
                                         IServiciosCuentaDeCuentaPorCobrar
    {
        /// <summary>
        /// The same DAO instance handed to the base class, kept so the overriding methods can call
        /// it directly.
        /// </summary>
        private readonly ICuentaDeCuentaPorCobrarDAO _DAO;
        /// <summary>
        /// Supplies currentDataBase, which selects the transaction, and idUsuario, which feeds
        /// every audit stamp. Both are read at call time, not at construction.
        /// </summary>
        private VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();

        public ServiciosCuentaDeCuentaPorCobrar(ICuentaDeCuentaPorCobrarDAO dao) : base(dao)
		{
			_DAO = dao;
		}

        /// <summary>
        /// Doubles each single quote so the value can sit inside a T-SQL '...' literal; for example
        /// O'Neil becomes O''Neil. A null input returns null, which then concatenates as an empty
        /// literal ''.
        /// </summary>
        private static string EscaparTexto(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        public CuentaDeCuentaPorCobrar ObtenerCuentaDeCuentaPorCobrarPorClave(Int32 claveCuenta)
        {
            // Lookup by the business key Clave rather than by Id; the DAO decides what happens
            // when nothing matches.
            CuentaDeCuentaPorCobrar cuenta = _DAO.ObtenerCuentaDeCuentaPorCobrarPorClave(claveCuenta);
            return cuenta;

        }

        /// <summary>
        /// Overwrites the foreign-currency rate on the listed detail rows and keeps the first
        /// original value for a later undo by RegresarCambioTipoCambioEnCXC. idsComprobantes is a
        /// comma list of numeric ids and tipoCambio is a decimal that uses '.' as its separator.
        /// fecha is written as given into fechaActualizoTipoCambio.
        /// </summary>
        public void ActualizarTipoCambioEnFacturasConSaldo(string tipoCambio, string idsComprobantes, string fecha)
        {
            IApplicationContext aplicacion = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBaseDatos = (IServiciosBaseDatos)aplicacion.GetObject("ServiciosBaseDatos");
            SqlTransaction iTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // Each id is parsed as a long and printed back, so only digits reach the IN list. For
            // example "12, 7" becomes "12,7" because long.Parse accepts surrounding spaces. An
            // empty or non-numeric element throws FormatException before any SQL runs.
            string ids = string.Join(",", idsComprobantes.Split(',').Select(idComprobante => long.Parse(idComprobante).ToString(CultureInfo.InvariantCulture)).ToArray());
            // Parsing and printing with the invariant culture keeps the rate in SQL's '.' decimal
            // form whatever the server culture is.
            string tipo = decimal.Parse(tipoCambio, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            // The backup statement must run before the overwrite. The "is null" guard means
            // repeated calls never replace the first saved value, so an undo always restores the
            // rate that existed before the first change.
            string query = " update tblMovimientosCXCDetalle set tipoCambioOriginalRespaldo = impMonedaExtranjera "
                            + " where id in (" + ids + ") and tipoCambioOriginalRespaldo is null "
                            + " update tblMovimientosCXCDetalle set fechaActualizoTipoCambio = '" + EscaparTexto(fecha) + "' "
                            + " ,impMonedaExtranjera = " + tipo + " where id in (" + ids + ") ";

            servicioBaseDatos.ExecuteNonQuery(query, iTransaction);
        }

        /// <summary>
        /// Undoes ActualizarTipoCambioEnFacturasConSaldo for every detail row whose
        /// fechaActualizoTipoCambio falls in the given month and year. fechaActualizoTipoCambio
        /// itself is left in place.
        /// </summary>
        public void RegresarCambioTipoCambioEnCXC(string mes, string anio)
        {
            IApplicationContext aplicacion = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBaseDatos = (IServiciosBaseDatos)aplicacion.GetObject("ServiciosBaseDatos");
            SqlTransaction iTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // int.Parse rejects anything non-numeric, so only integers are concatenated into the
            // WHERE clauses.
            int numeroMes = int.Parse(mes);
            int numeroAnio = int.Parse(anio);
            // The restore has to come before the clear. Reversed, impMonedaExtranjera would be set
            // from an already-nulled backup.
            string query = " update tblMovimientosCXCDetalle  set  impMonedaExtranjera = tipoCambioOriginalRespaldo"
                            + " where MONTH(fechaActualizoTipoCambio) = " + numeroMes + " and Year(fechaActualizoTipoCambio) = " + numeroAnio
                            + " update tblMovimientosCXCDetalle  set  tipoCambioOriginalRespaldo = null"
                            + " where MONTH(fechaActualizoTipoCambio) = " + numeroMes + " and Year(fechaActualizoTipoCambio) = " + numeroAnio;
            servicioBaseDatos.ExecuteNonQuery(query, iTransaction);
        }

        /// <summary>
        /// Saves a new account and resolves a duplicate Clave by accepting the replacement key
        /// offered by the duplicate check.
        /// </summary>
        public new CuentaDeCuentaPorCobrar Save(CuentaDeCuentaPorCobrar entity)
        {

           try
            {
                
                // Checks the Clave column for the entity's key. A conflict is reported by throwing
                // ClaveExistenteException rather than by a return value.
                ExisteEntidadPorClave(new string[] { "Clave" }, entity.Clave);
            }
            catch (ClaveExistenteException e)
            {
                // ClaveNueva carries the key to use instead; it must parse as an int or a
                // FormatException escapes. The entity is then saved under that key, so the
                // caller's object ends up with a Clave different from the one it supplied.
                entity.Clave = int.Parse(e.ClaveNueva);
                return _DAO.Save(entity);  
             }
            catch (Exception ex)
            {
                throw ex;
            }
            // Reached only when the check threw nothing, meaning the original Clave is kept.
            return _DAO.Save(entity);
            
        }

        /// <summary>
        /// Same key-collision handling as Save, but first fills audit data. It creates
        /// InformacionGenerica when absent, sets Alta to today and sets CodigoPersona to the
        /// session user's record.
        /// </summary>
        public CuentaDeCuentaPorCobrar SaveSL(CuentaDeCuentaPorCobrar entity)
        {
            IApplicationContext aplicacion = ContextRegistry.GetContext();
            IServiciosUsuario servicioUsuario = (IServiciosUsuario)aplicacion.GetObject("ServiciosUsuario");
            if (entity.InformacionGenerica == null)
            {
                entity.InformacionGenerica = new InformacionGenerica();
            }
            entity.InformacionGenerica.Alta = DateTime.Today;
            // sm.idUsuario must hold an integer; int.Parse throws otherwise and nothing is saved.
            entity.InformacionGenerica.CodigoPersona = servicioUsuario.obtenerUsuarioClaveNombrePorId(int.Parse(sm.idUsuario.ToString()));

            try
            {

                ExisteEntidadPorClave(new string[] { "Clave" }, entity.Clave);
            }
            catch (ClaveExistenteException e)
            {
                entity.Clave = int.Parse(e.ClaveNueva);
                return _DAO.Save(entity);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Straight pass-through with no audit stamping; UpdateSL is the variant that records who
        /// changed the row.
        /// </summary>
        public new CuentaDeCuentaPorCobrar Update(CuentaDeCuentaPorCobrar entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Requires entity.InformacionGenerica to be non-null already. Only Cambio and
        /// CodigoPersona are refreshed, so Alta and Baja stay as they came in.
        /// </summary>
        public CuentaDeCuentaPorCobrar UpdateSL(CuentaDeCuentaPorCobrar entity)
        {
            IApplicationContext aplicacion = ContextRegistry.GetContext();
            IServiciosUsuario servicioUsuario = (IServiciosUsuario)aplicacion.GetObject("ServiciosUsuario");
            entity.InformacionGenerica.Cambio = DateTime.Today;
            entity.InformacionGenerica.CodigoPersona = servicioUsuario.obtenerUsuarioClaveNombrePorId(int.Parse(sm.idUsuario.ToString()));
            return _DAO.Update(entity);
        }

        public new CuentaDeCuentaPorCobrar FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public new IList<CuentaDeCuentaPorCobrar> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Builds an unsaved entity from form values, either loaded by id or new. The caller
        /// decides whether to pass it to Save/SaveSL or Update/UpdateSL.
        /// </summary>
        public CuentaDeCuentaPorCobrar ObtenerCuentaDeCuentaPorCobrar(int id, int claveCuentaPorCobrar, string nombreCuentaPorCobrar, int tipoCuentaPorCobrar, string CuentaXCobrar, int CuentaAntiCliente, string comentario, string fechaBaja)
        {
            IApplicationContext aplicacion = ContextRegistry.GetContext();
            IServiciosUsuario servicioUsuario = (IServiciosUsuario)aplicacion.GetObject("ServiciosUsuario");
            CuentaDeCuentaPorCobrar cuentaXCobrar = new CuentaDeCuentaPorCobrar();
             // Only a positive id loads from the database. Zero and negative ids start from an
             // empty entity.
             if (id > 0) {
                cuentaXCobrar = FindById(id);
            }

             // A type of 0 clears the relation. Any other value attaches a stub holding only the
             // Id, so the type's other fields are not loaded here.
             if (Convert.ToInt32(tipoCuentaPorCobrar) != 0)
             {
                 cuentaXCobrar.TipoCuentaPorCobrar = new TipoCuentaPorCobrar() { Id = Convert.ToInt32(tipoCuentaPorCobrar) };
             }
             else
             {
                 cuentaXCobrar.TipoCuentaPorCobrar = null;
             }

             cuentaXCobrar.Clave = claveCuentaPorCobrar;
             cuentaXCobrar.Nombre = nombreCuentaPorCobrar; 

             // Makes sure a loaded entity without audit data can still take the Cambio stamp
             // below.
             if (cuentaXCobrar.InformacionGenerica == null)
             {
                 cuentaXCobrar.InformacionGenerica = new InformacionGenerica();
             }
             // A new record (id 0) gets fresh audit data with only Alta set. Any other id,
             // including a negative one, keeps its existing Alta and gets Cambio set to today.
             if (id == 0)
             {
                 cuentaXCobrar.InformacionGenerica = new InformacionGenerica();
                 cuentaXCobrar.InformacionGenerica.Alta = DateTime.Today;
                  cuentaXCobrar.InformacionGenerica.Cambio = null;
             }
             else
             {
                 cuentaXCobrar.InformacionGenerica.Cambio = DateTime.Today;
             }
             // The session user id must parse as an int; the whole DTO is attached as
             // CodigoPersona.
             UsuarioDTO usuarioDTO = servicioUsuario.FindDTOById(int.Parse(sm.idUsuario));
             cuentaXCobrar.InformacionGenerica.CodigoPersona = usuarioDTO;

             // An empty string clears Baja. Otherwise the date is formatted as dd/MM/yy and parsed
             // back, which drops the time of day. That round trip relies on the current culture
             // reading the day-month-two-digit-year form.
             if (fechaBaja != "")
            {
                cuentaXCobrar.InformacionGenerica.Baja = Convert.ToDateTime(Convert.ToDateTime(fechaBaja).ToString("dd/MM/yy"));
            }
            else
            {
                cuentaXCobrar.InformacionGenerica.Baja = null;
            }

             cuentaXCobrar.InformacionGenerica.Comentario = comentario;

             return cuentaXCobrar;
        }




        /// <summary>
        /// Reports invoice lines whose invoices were fully paid by payments dated in the range.
        /// Cash invoices can optionally be added. Lines are aged by days to payment, merged by the
        /// grouping mode in agrupado and sorted. The dates are yyyyMMdd strings compared against
        /// style-112 conversions. The where argument is spliced in raw ahead of further conditions,
        /// so it must be empty or end with a connector such as "and".
        /// </summary>
        public IList<VentaNeta> ObtenerFacturasPagadas(string _fechaDesde, string _fechaHasta, string where, string detalle, string lineasPorEmpresaSucursal, bool facturasContado, string agrupado,int totlineas)
        {
            IList<VentaNeta> files = new List<VentaNeta>();

            IApplicationContext aplicacion = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBaseDatos = (IServiciosBaseDatos)aplicacion.GetObject("ServiciosBaseDatos");
            SqlTransaction iTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            DataTable dt;
            string query = string.Empty;
            // Each DROP runs inside its own TRY/CATCH so the batch works whether or not the temp
            // tables survive from an earlier run on the same connection.
            query = " BEGIN TRY "
                  + " EXEC('drop table #tblPagosFacturas') " 
                  + " END TRY "
                  + " BEGIN CATCH "
                  + " END CATCH "
                  + " BEGIN TRY " 
                  + " EXEC('drop table #tbldetalleFacturas') " 
                  + " END TRY "
                  + " BEGIN CATCH "
                  + " END CATCH "
                   + " BEGIN TRY "
                  + " EXEC('drop table #tblPagosFacturas2') "
                  + " END TRY "
                  + " BEGIN CATCH "
                  + " END CATCH "
                  + " declare @fechaFin varchar(10) = '@@FechaFin'; "
                  + " create table #tblPagosFacturas ( "
                  + " id int identity(1,1), "
                  + " idVenta bigint, "
                  + " serie varchar(1000), "
                  + " folio bigint, "
                  + " serieFolio varchar(1000) "
                  + " ); "

                  + " create table #tblPagosFacturas2 ( "
                  + " id int identity(1,1), "
                  + " idVenta bigint, "
                  + " serie varchar(1000), "
                  + " folio bigint, "
                  + " serieFolio varchar(1000) "
                  + " ); "

                  + " CREATE INDEX PIndex "
                  + " ON #tblPagosFacturas (serieFolio) "

                   + " create table #tbldetalleFacturas ( "
                  + " id int identity(1,1), "
                  + " claveEmpresa int, "
                  + " nombreEmpresa varchar(1000), "
                  + " claveSucursal int, "
                  + " nombreSucursal varchar(1000), "
                   + " linea1 varchar(1000), "
                  + " linea1Nombre varchar(1000), "
                  + " linea2 varchar(1000), "
                  + " linea2Nombre varchar(1000), "
                  + " claveArticulo varchar(1000), "
                  + " NombreArticulo varchar(1000), "
                  + " importe decimal, "
                  + " serie varchar(1000), "
                  + " folio bigint, "
                  + " claveVendedor varchar(1000), "
                   + " nombreVendedor varchar(1000), "
                  + " claveCliente varchar(1000), "
                  + " nombreCliente varchar(1000), "
                  + " total decimal(18,2), "
                  + " porcNC decimal(18,2), "
                  + " diasPago int "
                  + " ); "


                  + " CREATE INDEX PIndex "
                  + " ON #tbldetalleFacturas (claveArticulo) "

                  + " INSERT  #tblPagosFacturas (idVenta, serie,folio,serieFolio) "
                  + " select md.idVenta,docuAfectaSerie,docuAfectaNumero,(isnull(docuAfectaSerie,'')+convert(varchar,docuAfectaNumero)) "
                  + " from tblMovimientosCXCDetalle as md  "
                  + " inner join tblMovimientosCXC as m on md.idMovimientoCXC = m.id   "
                  + " where md.cargoAbono ='A' and md.idConceptoCargoAbonoCXC != 140 AND docuAfectaSerie != 'SI' and idcxc != 18 and docuAfectaSerie !='' "
                  + " and convert(varchar,m.fecha,112) between '" + EscaparTexto(_fechaDesde) + "' and '" + EscaparTexto(_fechaHasta) + "' "
                  + " and ((select sum(importeCargo) from tblMovimientosCXCDetalle as mdc where mdc.cargoAbono ='C' and  mdc.docuSerie=md.docuSerie and mdc.docuNumero = md.docuNumero)-(select sum(importeAbono) from tblMovimientosCXCDetalle as mdc where mdc.cargoAbono ='A' and  mdc.docuAfectaSerie=md.docuSerie and mdc.docuAfectaNumero = md.docuNumero) ) <=0 "
                   + " INSERT  #tblPagosFacturas2 (idVenta, serie,folio,serieFolio) "
                  + " select distinct pf.idVenta, pf.serie, pf.folio, pf.serieFolio from #tblPagosFacturas as pf "
                 + " declare @contador int; set @contador = 1; "
                  + " while @contador <= (select count(id) from #tblPagosFacturas2) begin"
                       + " insert #tbldetalleFacturas (claveEmpresa,nombreEmpresa,claveSucursal,nombreSucursal,linea1,linea1Nombre,linea2,linea2Nombre,claveArticulo,NombreArticulo,importe,serie,folio,claveVendedor,nombreVendedor,claveCliente,nombreCliente,total,porcNC,diasPago) "
                       + " select e.clave,e.nombre,s.clave,s.nombre,n1.lineaImpresion,n1.nombre,n.lineaImpresion,n.nombre,a.clave, vd.descripcion,vd.subtotal,v.serie,v.folio,cob.clave,cob.nombre,cli.clave,cli.nombre,v.totalComprobante "
                       + " , (isnull((select sum(md2.importeAbono) from tblMovimientosCXCDetalle as md2 inner join tblConceptosCargosAbonosCuentasPorCobrar as conc on conc.id = md2.idConceptoCargoAbonoCXC where md2.docuAfectaSerie = v.serie and md2.docuAfectaNumero = v.folio and conc.clave = 140),0)) "

                       + " , (datediff(day,v.fechaEmision,(select top 1 (m.fecha) from tblMovimientosCXCDetalle as md inner join tblMovimientosCXC as m on m.id= md.idMovimientoCXC where md.docuserie = v.serie and md.DocuNumero = v.folio and cargoAbono='A' order by m.fecha desc))) "
                       + " from tblDocumentosVentasEmitidos as v  "
                       + " inner join tblDocumentosVentasEmitidosDetalle as vd on vd.idDocumentoVentaEmitido = v.id  "
                       + " inner join tblEmpresas as e on e.id  = v.idEmpresa "
                       + " inner join tblSucursales as s on s.id = v.idSucursal "
                       + " inner join tblCuentasVentas as cuenta on cuenta.id = v.idCuentaVenta "
                       + " inner join tblClientes as cli on cli.id =  v.idCliente "
                       + " inner join tblArticulos as a on a.id  = vd.idArticulo "
                       + " inner join tblNiveles as n on n.id  = a.idLinea "
                       + " inner join tblLineas as l on l.idNivel = n.id "
                       + " left join tblUsuarios as vend on vend.id = v.idVendedor "
                       + " left join tblUsuarios as trab on trab.id  = v.idTrabajador "
                       + " left join tblUsuarios as cob on cob.id  = v.idCobrador "
                       + " inner join tblniveles as n1  on n1.id = l.idPadreNivel "
                       + " left join tblUsuarios as c on c.id = v.idCobrador "
                       + " where " + where + " v.serie  collate DATABASE_DEFAULT = (select serie collate DATABASE_DEFAULT from  #tblPagosFacturas2 where id = @contador) and v.folio = (select folio from #tblPagosFacturas2 where id = @contador) "
                       + " set @contador = @contador + 1; "
                  + " end ";

            // Cash invoices are taken straight from the sales documents (cuenta clave 1,
            // comprobante claves 30 or 31, not cancelled, emitted in range) without any payment
            // check. diasPago is fixed at 1, so they always land in the 0–30 bucket.
            if (facturasContado)
            {
                query = query
                  + " insert #tbldetalleFacturas (claveEmpresa,nombreEmpresa,claveSucursal,nombreSucursal,linea1,linea1Nombre,linea2,linea2Nombre,claveArticulo,NombreArticulo,importe,serie,folio,claveVendedor,nombreVendedor,claveCliente,nombreCliente,total,porcNC,diasPago) "
                  + " select e.clave,e.nombre,s.clave,s.nombre,n1.lineaImpresion,n1.nombre,n.lineaImpresion,n.nombre,a.clave, "
                   + " vd.descripcion,vd.subtotal,v.serie,v.folio,cob.clave,cob.nombre,cli.clave,cli.nombre,v.totalComprobante "
                   + " , (isnull((select sum(md2.importeAbono) from tblMovimientosCXCDetalle as md2 inner join tblConceptosCargosAbonosCuentasPorCobrar as conc on conc.id = md2.idConceptoCargoAbonoCXC where md2.docuAfectaSerie = v.serie and md2.docuAfectaNumero = v.folio and conc.clave = 140),0)) "
                   + " ,1 "
                  + " from tblDocumentosVentasEmitidos as v   "
                  + " inner join tblDocumentosVentasEmitidosDetalle as vd on vd.idDocumentoVentaEmitido = v.id   "
                   + " inner join tblTiposComprobantesVentas as tc on tc.id = v.idDocumentoVenta "
                  + " inner join tblEmpresas as e on e.id  = v.idEmpresa   "
                  + " inner join tblSucursales as s on s.id = v.idSucursal   "
                  + " inner join tblCuentasVentas as cuenta on cuenta.id = v.idCuentaVenta   "
                  + " inner join tblClientes as cli on cli.id =  v.idCliente   "
                  + " inner join tblArticulos as a on a.id  = vd.idArticulo   "
                  + " inner join tblNiveles as n on n.id  = a.idLinea   "
                  + " inner join tblLineas as l on l.idNivel = n.id "
                  + " left join tblUsuarios as vend on vend.id = v.idVendedor "
                  + " left join tblUsuarios as trab on trab.id  = v.idTrabajador "
                  + " left join tblUsuarios as cob on cob.id  = v.idCobrador   "
                   + " inner join tblniveles as n1  on n1.id = l.idPadreNivel   "
                   + " left join tblUsuarios as c on c.id = v.idCobrador "
                  + " where  " + where + " cuenta.clave = 1 and tc.clave in(30,31) and v.fechaCancelacion is null and convert(varchar, v.fechaEmision,112) between '" + EscaparTexto(_fechaDesde) + "' and '" + EscaparTexto(_fechaHasta) + "'";
            }
            // The ORDER BY is assembled so that rows sharing a merge key are adjacent, which the
            // in-memory merge below relies on. For example, agrupado "3", totlineas 2 and no
            // company split give "claveVendedor asc, linea1 asc, linea2 asc,claveCliente
            // asc,claveArticulo asc".
            query = query
                + " select claveEmpresa,nombreEmpresa,claveSucursal,nombreSucursal,linea1,linea1Nombre,linea2,linea2Nombre,claveArticulo,NombreArticulo,importe,serie,folio,claveVendedor,nombreVendedor "
                + " ,claveCliente,nombreCliente,total,porcNC,diasPago from #tbldetalleFacturas order by "
                + (lineasPorEmpresaSucursal == "vd.Empresa.Clave*vd.Sucursal.Clave" ? " claveEmpresa asc,claveSucursal asc, " : " ")
                + (agrupado == "2" ? "claveVendedor asc," : "")
                + (agrupado == "3" ? "claveVendedor asc," : "")
                + (agrupado == "4" ? " serie asc, folio asc," : "")
                + " linea1 asc, "
                + (totlineas == 1 ? "" : "linea2 asc,")
                + (agrupado == "3" ? "claveCliente asc," : "")
                 + "claveArticulo asc";
            // The whole batch runs as one command in the current transaction; the DataTable holds
            // the final SELECT from #tbldetalleFacturas.
            dt = servicioBaseDatos.ObtenerDataTable(iTransaction, query);

            // Key values of the previous row. Merging compares each row only with the one just
            // before it, never with earlier entries.
            String lineaAnterior = "";
            String lineaAnterior2 = "";
            int clienteAnterior = 0;
            String claveArticuloAnterior = "";
            Int64 claveVendedorAnterior = 0;
            
                


            // With no rows the list stays empty and the sorts below return an empty list.
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow item in dt.Rows)
                {

                    VentaNeta file = new VentaNeta();
                    // Indexes follow the SELECT column order. Company, branch, folio and client
                    // keys are parsed with int.Parse and must be non-null, while an empty vendor
                    // key becomes 0 because the seller columns come from outer joins.
                    file.ClaveEmpresa = int.Parse(item[0].ToString());
                    file.NombreEmpresa = item[1].ToString();
                    file.ClaveSucursal = int.Parse(item[2].ToString());
                    file.NombreSucursal = item[3].ToString();
                    file.Linea = item[4].ToString();
                    file.NombreLinea = item[5].ToString();
                    file.Linea2 = item[6].ToString();
                    file.NombreLinea2 = item[7].ToString();
                    file.ClaveArticulo = item[8].ToString();
                    file.NombreArticulo = item[9].ToString();
                    file.ImporteVentas = decimal.Parse(item[10].ToString());
                    file.Serie = item[11].ToString();
                    file.Folio = int.Parse(item[12].ToString());
                    file.SerieFolio = file.Serie + item[12].ToString();
                    file.ClaveVendedor = string.IsNullOrEmpty(item[13].ToString())?0:int.Parse(item[13].ToString());
                    file.NombreVendedor = item[14].ToString();
                    file.ClaveCliente = int.Parse(item[15].ToString());
                    file.NombreCliente = item[16].ToString();
                    file.TotalFactura = decimal.Parse(item[17].ToString());
                    file.PorcNC = decimal.Parse(item[18].ToString());
                    decimal porcCobro = new decimal(0), impCobro = new decimal(0);
                    if (file.PorcNC > 0)
                        {
                            porcCobro = file.PorcNC * 100 / file.TotalFactura;
                            impCobro = file.ImporteVentas * (porcCobro / 100);
                            file.ImporteVentas = file.ImporteVentas - impCobro;
                            // Writing the reduced amount back into the row matters because the
                            // merge branches re-read item[10] rather than file.ImporteVentas.
                            item[10] = file.ImporteVentas;
                        }

                    // An empty value means the SQL found no payment date, and it is treated as one
                    // day.
                    if (item[19].ToString() == "")
                    {
                        file.DiasPago = 1;
                    }
                    else
                    {
                        file.DiasPago = int.Parse(item[19].ToString());
                    }

                    // Exactly one bucket gets the line amount: 30 days or fewer (negatives
                    // included), 31–60, 61–90 or over 90. For example, 45 days fills Imp31a60. The
                    // merges below add only to ImporteVentas, so a merged entry's bucket keeps the
                    // first row's amount.
                    if (!(file.DiasPago > 30))
                    {
                        file.Imp0a30 = file.ImporteVentas;
                    }
                    else if (file.DiasPago > 30 && file.DiasPago <= 60)
                    {
                        file.Imp31a60 = file.ImporteVentas;
                    }
                    else if (file.DiasPago > 60 && file.DiasPago <= 90)
                    {
                        file.Imp61a90 = file.ImporteVentas;
                    }
                    else if (file.DiasPago > 90)
                    {
                        file.Imp91Mas = file.ImporteVentas;
                    }

                    // These four Linea2 codes are rewritten to new Linea, Linea2 and NombreLinea
                    // values before merging and sorting, so grouping and the final order use the
                    // rewritten codes. NombreLinea2 is left unchanged.
                    if (file.Linea2.Trim() == "02 01")
                    { //Varilla
                        file.Linea = "21";
                        file.Linea2 = "21 01";
                        file.NombreLinea = "VARILLA";
                    }
                    if (file.Linea2.Trim() == "02 02")
                    { //Trafilado
                        file.Linea = "22";
                        file.Linea2 = "22 01";
                        file.NombreLinea = "TRAFILADO";
                    }
                    if (file.Linea2.Trim() == "02 03")
                    { //Galvanizado
                        file.Linea = "23";
                        file.Linea2 = "23 01";
                        file.NombreLinea = "GALVANIZADO";
                    }
                    if (file.Linea2.Trim() == "01 02")
                    { //Adhesivos
                        file.Linea = "24";
                        file.Linea2 = "24 01";
                        file.NombreLinea = "ADHESIVOS";
                    }
                    // With detalle "2", consecutive rows sharing Linea merge into the last entry,
                    // and Linea2 must match too unless totlineas is 1. Any other detalle value
                    // merges consecutive rows of the same article.
                    if (agrupado == "1")
                    { //Linea1, Linea2, Cliente
                        if (detalle == "2")
                        {
                            if (lineaAnterior == file.Linea && (totlineas == 1 ? true : lineaAnterior2 == file.Linea2))
                            {
                                files[files.Count - 1].ImporteVentas += decimal.Parse(item[10].ToString());
                            }
                            else
                            {
                                files.Add(file);
                            }
                        }
                        else { //Articulo
                            if (claveArticuloAnterior == file.ClaveArticulo)
                            {
                                files[files.Count - 1].ImporteVentas += decimal.Parse(item[10].ToString());
                            }
                            else
                            {
                                files.Add(file);
                            }
                        }
                    }
                    else if (agrupado == "2")
                    { //Linea1, Linea2, Vendedor, Cliente
                        if (detalle == "2")
                        {
                            if (claveVendedorAnterior == file.ClaveVendedor && lineaAnterior == file.Linea && ( totlineas == 1 ? true : lineaAnterior2 == file.Linea2))
                            {
                                files[files.Count - 1].ImporteVentas += decimal.Parse(item[10].ToString());
                            }
                            else
                            {
                                files.Add(file);
                            }
                        }
                        else { //Articulo
                            if (claveVendedorAnterior == file.ClaveVendedor && claveArticuloAnterior == file.ClaveArticulo)
                            {
                                files[files.Count - 1].ImporteVentas += decimal.Parse(item[10].ToString());
                            }
                            else
                            {
                                files.Add(file);
                            }
                        }
                    }
                    else if (agrupado == "3")
                    { //Vendedor, Linea1, Linea2, Cliente
                        if (detalle == "2")
                        {
                            if (claveVendedorAnterior == file.ClaveVendedor && lineaAnterior == file.Linea && (totlineas == 1 ? true : lineaAnterior2 == file.Linea2) && clienteAnterior == file.ClaveCliente)
                            {
                                files[files.Count - 1].ImporteVentas += decimal.Parse(item[10].ToString());
                            }
                            else
                            {
                                files.Add(file);
                            }
                        }
                        else
                        { //Articulo
                            if (claveVendedorAnterior == file.ClaveVendedor && lineaAnterior == file.Linea && (totlineas == 1 ? true : lineaAnterior2 == file.Linea2) && clienteAnterior == file.ClaveCliente)
                            {                               
                                    files[files.Count - 1].ImporteVentas += decimal.Parse(item[10].ToString());
                            }
                            else
                            {
                                files.Add(file);
                            }
                        }
                    }
                    else if (agrupado == "4")
                    { //Serie, Folio, Linea1, Linea2, Cliente
                        files.Add(file);
                    }
                    // Trackers move forward on every row, merged or not, so a run keeps merging as
                    // long as each row matches its predecessor.
                    lineaAnterior = file.Linea;
                    lineaAnterior2 = file.Linea2;
                    claveArticuloAnterior = file.ClaveArticulo;
                    claveVendedorAnterior = file.ClaveVendedor;
                    clienteAnterior = file.ClaveCliente;
                }
            }
            // The final order is done in memory and overrides the SQL order. LINQ OrderBy is
            // stable, so entries with equal keys keep their merged order.
            IList<VentaNeta> archivos;
            // The same literal that chose the SQL sort here puts company and branch in front of
            // the other keys.
            if (lineasPorEmpresaSucursal == "vd.Empresa.Clave*vd.Sucursal.Clave")
            {
                if (agrupado == "4")
                {
                    archivos = files.OrderBy(p => p.ClaveEmpresa).ThenBy(p => p.ClaveSucursal).ThenBy(p => p.Serie).ThenBy(p => p.Folio).ThenBy(p => p.ClaveArticulo).ToList();
                }
                else
                {
                    archivos = files.OrderBy(p => p.ClaveEmpresa).ThenBy(p => p.ClaveSucursal).ThenBy(p => p.ClaveVendedor).ThenBy(p => p.Linea).ThenBy(p => p.ClaveCliente).ThenBy(p => p.ClaveArticulo).ToList();
                }
            }
            else
            {
                if (agrupado == "4")
                {
                    archivos = files.OrderBy(p => p.Serie).ThenBy(p => p.Folio).ThenBy(p => p.ClaveArticulo).ToList();
                }
                else
                {
                    archivos = files.OrderBy(p => p.ClaveVendedor).ThenBy(p => p.Linea).ThenBy(p => p.ClaveCliente).ThenBy(p => p.ClaveArticulo).ToList();
                }
                
            }

            return archivos;
        }

        /// <summary>
        /// Returns every account whose type id is 2. Each row's type is attached as a stub holding
        /// only its Id. All four columns are parsed, so a null or non-numeric value throws.
        /// </summary>
        public IList<CuentaDeCuentaPorCobrar> CargarCuentas(int idUsuario) {

            IList<CuentaDeCuentaPorCobrar> files = new List<CuentaDeCuentaPorCobrar>();
            IApplicationContext aplicacion = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBaseDatos = (IServiciosBaseDatos)aplicacion.GetObject("ServiciosBaseDatos");
            SqlTransaction iTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            DataTable dt;
            string query = string.Empty;

            // The condition is fixed text: string.Format has no placeholder here, so the formatted
            // string is the same whatever idUsuario holds.
            query = string.Format( "select id,clave,nombre,idTipoCuentaPorCobrar from tblCuentasDeCuentasPorCobrar where idTipoCuentaPorCobrar = 2 ",idUsuario);

            // Read through the session's current transaction, so rows it has written but not yet
            // committed are visible here.
            dt = servicioBaseDatos.ObtenerDataTable(iTransaction, query);

            if (dt.Rows.Count > 0)
            {
                foreach (DataRow item in dt.Rows)
                {

                    CuentaDeCuentaPorCobrar file = new CuentaDeCuentaPorCobrar();
                    file.Id = int.Parse(item[0].ToString());
                    file.Clave = int.Parse(item[1].ToString());
                    file.Nombre = item[2].ToString();
                    file.TipoCuentaPorCobrar = new TipoCuentaPorCobrar() { Id = int.Parse(item[3].ToString()) };
                    files.Add(file);

                }
            }

            return files;

        }

        /// <summary>
        /// Removal goes through the DAO's MakeTransient rather than the base Delete; no audit Baja
        /// date is set on this path.
        /// </summary>
        public new void Delete(CuentaDeCuentaPorCobrar entity)
        {
            _DAO.MakeTransient(entity);
        }

    }
}
