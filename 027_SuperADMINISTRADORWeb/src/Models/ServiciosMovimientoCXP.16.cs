/*
 * Implements part of the service for movements of accounts payable (MovimientoCXP). SaveSL and
 * UpdateSL stamp audit data and tidy the detail lines before handing the header to _DAO. Each then
 * writes a Bitacora entry built from the session values held in sm. SaveSL also classifies each
 * detail as charge or credit, drops incomplete details, and deletes stored detail rows that are no
 * longer in the list, using the transaction currently open for the session database. The two query
 * methods build raw SQL over tblMovimientosCXPDetalle and tblMovimientosCXP through
 * IServiciosBaseDatos: one returns a single net balance, the other returns open credit documents
 * with their remaining balance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Data;
using System.Data.SqlClient;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Collections;

using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.View;


namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoCXP : ServiciosBarraBotones<MovimientoCXP, int>, IServiciosMovimientoCXP
    {
        /// <summary>
        /// Saves a new or edited movement and returns the same instance, with its detail list
        /// replaced by the filtered list that was actually persisted.
        /// </summary>
        public MovimientoCXP SaveSL(MovimientoCXP objMovCXP)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosTipoComprobanteCompra serviciosTipoComprobante = (IServiciosTipoComprobanteCompra)ctx.GetObject("ServiciosTipoComprobanteCompra");
            
            objMovCXP.Hora = DateTime.Now;            

            // This transaction is passed to the cleanup delete after _DAO.Save, so that delete
            // runs inside the current transaction.
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosConceptoCargoAbonoCuentaPorPagar serviciosCtaPorPagar = (IServiciosConceptoCargoAbonoCuentaPorPagar)ctx.GetObject("ServiciosConceptoCargoAbonoCuentaPorPagar");
                    
                // Year and month are always taken from Fecha, overwriting whatever the caller
                // sent; a Fecha in month 3 gives Mes 3.
                objMovCXP.Anio = objMovCXP.Fecha.Year;
                objMovCXP.Mes = objMovCXP.Fecha.Month;

                if (objMovCXP.InformacionGenerica == null)  objMovCXP.InformacionGenerica = new InformacionGenerica();
                objMovCXP.InformacionGenerica.Alta = DateTime.Today;
                objMovCXP.InformacionGenerica.CodigoPersona = new UsuarioDTO()
                {
                    Id = int.Parse(sm.idUsuario.ToString())
                };

                // Collects only the details that end up with both a concept and a CXP with
                // non-zero ids; every other detail is left out of the save.
                List<MovimientoCXPDetalle> lsDetalles = new List<MovimientoCXPDetalle>();
                for (int i = 0; i < objMovCXP.MovimientosCXPDetalles.Count; i++)
                {
                    // A detail with concept Id 0 is skipped entirely and keeps none of the changes
                    // below.
                    if (objMovCXP.MovimientosCXPDetalles[i].ConceptoCargoAbonoCXP.Id != 0)
                    {
                        objMovCXP.MovimientosCXPDetalles[i].MovimientoCXP = objMovCXP;
                        // A Moneda or Usuario with Id 0 is set to null, so the detail is stored
                        // with no reference rather than a reference to id 0.
                        if (objMovCXP.MovimientosCXPDetalles[i].Moneda != null)
                        {
                            if (objMovCXP.MovimientosCXPDetalles[i].Moneda.Id == 0)
                            {
                                objMovCXP.MovimientosCXPDetalles[i].Moneda = null;
                            }
                        }
                        if (objMovCXP.MovimientosCXPDetalles[i].Usuario != null)
                        {
                            if (objMovCXP.MovimientosCXPDetalles[i].Usuario.Id == 0)
                            {
                                objMovCXP.MovimientosCXPDetalles[i].Usuario = null;
                            }
                        }
                        objMovCXP.MovimientosCXPDetalles[i].IdEmpresa = objMovCXP.Empresa.Id;
                        objMovCXP.MovimientosCXPDetalles[i].IdSucursal = objMovCXP.Sucursal.Id;

                        // Replaces the concept sent by the client with the one loaded by id, so
                        // the Clave test below uses the stored value.
                        objMovCXP.MovimientosCXPDetalles[i].ConceptoCargoAbonoCXP = serviciosCtaPorPagar.FindById(objMovCXP.MovimientosCXPDetalles[i].ConceptoCargoAbonoCXP.Id);
                        // Concept Clave above 100 makes the line a credit ("A") with ImporteAbono
                        // = Importe; 100 or below makes it a charge ("C") with ImporteCargo =
                        // Importe. For example, Clave 101 gives "A" and Clave 100 gives "C". The
                        // other amount field is not touched.
                        if (objMovCXP.MovimientosCXPDetalles[i].ConceptoCargoAbonoCXP.Clave > 100)
                        {
                            objMovCXP.MovimientosCXPDetalles[i].CargoAbono = "A";
                            objMovCXP.MovimientosCXPDetalles[i].ImporteAbono = objMovCXP.MovimientosCXPDetalles[i].Importe;
                        }
                        else
                        {
                            objMovCXP.MovimientosCXPDetalles[i].CargoAbono = "C";
                            objMovCXP.MovimientosCXPDetalles[i].ImporteCargo = objMovCXP.MovimientosCXPDetalles[i].Importe;
                        }
                        objMovCXP.MovimientosCXPDetalles[i].ImportePagar = objMovCXP.MovimientosCXPDetalles[i].Importe;
                        
                        // Orden follows the position in the incoming list, so skipped lines leave
                        // gaps: if the second line is skipped, the third still gets Orden 3.
                        objMovCXP.MovimientosCXPDetalles[i].Orden = (i + 1);
                        // Both branches end the same way: the detail's Usuario becomes a new
                        // UsuarioDTO carrying the session user id, whatever was sent.
                        if (objMovCXP.MovimientosCXPDetalles[i].Usuario == null)
                        {
                            objMovCXP.MovimientosCXPDetalles[i].Usuario = new UsuarioDTO()
                            {
                                Id = int.Parse(sm.idUsuario.ToString())
                            };
                        }
                        else
                        {
                            objMovCXP.MovimientosCXPDetalles[i].Usuario = new UsuarioDTO();
                            objMovCXP.MovimientosCXPDetalles[i].Usuario.Id = int.Parse(sm.idUsuario.ToString());
                        }
                        
                        if (objMovCXP.MovimientosCXPDetalles[i].ConceptoCargoAbonoCXP != null && objMovCXP.MovimientosCXPDetalles[i].CXP != null)
                        {
                            if (objMovCXP.MovimientosCXPDetalles[i].ConceptoCargoAbonoCXP.Id != 0 && objMovCXP.MovimientosCXPDetalles[i].CXP.Id != 0)
                            {
                                lsDetalles.Add(objMovCXP.MovimientosCXPDetalles[i]);
                            }
                        }
                    }
                }
                // The movement now carries only the filtered details, and these are what _DAO.Save
                // persists.
                objMovCXP.MovimientosCXPDetalles = null;
                objMovCXP.MovimientosCXPDetalles = lsDetalles;                

                _DAO.Save(objMovCXP);
                // Detail ids are read after _DAO.Save. With kept ids 7 and 9 the statement becomes
                // "delete ... where idMovimientoCXP=<id> and id not in (7,9)", which removes
                // stored lines dropped from the list.
                string idsDetalle = string.Join(",", lsDetalles.Select(f => f.Id).ToArray());
                // When no details were kept, the joined string is empty and no delete is issued,
                // so previously stored lines stay in the table.
                if (!string.IsNullOrEmpty(idsDetalle))
                    serviciosBaseDatos.ExecuteNonQuery(string.Format("delete tblMovimientosCXPDetalle where idMovimientoCXP={0} and id not in ({1});", objMovCXP.Id, idsDetalle), transaction);

                // Sets each kept detail's back reference to the header again after the save.
                for (int i = 0; i < objMovCXP.MovimientosCXPDetalles.Count; i++)
                {
                    objMovCXP.MovimientosCXPDetalles[i].MovimientoCXP = objMovCXP;
                }

                //Bitacora
                string Descripcion = string.Empty;
                if (objMovCXP != null)
                {
                    IServiciosBitacora serviciosBitacora = (IServiciosBitacora)ctx.GetObject("ServiciosBitacora");
                    IServiciosTipoPoliza serviciosTipoPoliza = (IServiciosTipoPoliza)ctx.GetObject("ServiciosTipoPoliza");
                    Descripcion = string.Empty;
                    // The log text includes the TipoPoliza Clave (loaded by id), the movement
                    // Clave and Fecha formatted as dd/MMM/yyyy in upper case.
                    Descripcion = "Se Guardo el comprobante, Tipo Poliza: " + serviciosTipoPoliza.FindById(objMovCXP.TipoPoliza.Id).Clave + ", con Numero: " + objMovCXP.Clave + ", con fecha :" + (DateTime.Parse(objMovCXP.Fecha.ToString())).ToString("dd/MMM/yyyy").ToUpper();
                    Bitacora obj = new Bitacora
                    {
                        Catalogo = "MovimientoCXP",
                        Fecha = DateTime.Now,
                        Descripcion = Descripcion,
                        IdEmpresa = objMovCXP.Empresa.Id,
                        NombreEmpresa = sm.nombreEmpresa.ToString(),
                        IdSucursal = objMovCXP.Sucursal.Id,
                        NombreSucursal = sm.nombreSucursal.ToString(),
                        IdUsuario = int.Parse(sm.idUsuario.ToString()),
                        NombreUsuario = sm.nombreUsuario.ToString(),
                        TipoMovimiento = EnumTipoMovimiento.Alta
                    };
                    // Writes the log entry with the session connection string, after the movement
                    // has been saved.
                    serviciosBitacora.GrabarBitacora(obj, sm.cadenaConexion.ToString(), true);
                }

            return objMovCXP;
        }

        /// <summary>
        /// Updates an existing movement. Unlike SaveSL, it does not filter details, recalculate the
        /// charge/credit fields or Orden, or delete stored lines; it only cleans up references and
        /// stamps audit data.
        /// </summary>
        public MovimientoCXP UpdateSL(MovimientoCXP objMovCXP)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosTipoComprobanteCompra serviciosTipoComprobante = (IServiciosTipoComprobanteCompra)ctx.GetObject("ServiciosTipoComprobanteCompra");

            objMovCXP.Hora = DateTime.Now;            

            // Alta keeps its stored value unless it is missing or earlier than year 1900, in which
            // case today is used; Cambio is always set to today.
            if ( objMovCXP.InformacionGenerica == null ) { objMovCXP.InformacionGenerica = new InformacionGenerica() { Alta = DateTime.Today }; } 
            if ( !objMovCXP.InformacionGenerica.Alta.HasValue ) { objMovCXP.InformacionGenerica.Alta = DateTime.Today; }
            if (objMovCXP.InformacionGenerica.Alta.Value.Year < 1900) objMovCXP.InformacionGenerica.Alta = DateTime.Today;
            objMovCXP.InformacionGenerica.Cambio = DateTime.Today;
            objMovCXP.InformacionGenerica.CodigoPersona = new UsuarioDTO()
            {
                Id = int.Parse(sm.idUsuario.ToString())
            };

            // Every detail is kept and relinked to the header; a Moneda or Usuario with Id 0
            // becomes null, as in SaveSL.
            for (int i = 0; i < objMovCXP.MovimientosCXPDetalles.Count; i++)
            {
                objMovCXP.MovimientosCXPDetalles[i].MovimientoCXP = objMovCXP;
                if (objMovCXP.MovimientosCXPDetalles[i].Moneda != null)
                {
                    if (objMovCXP.MovimientosCXPDetalles[i].Moneda.Id == 0)
                    {
                        objMovCXP.MovimientosCXPDetalles[i].Moneda = null;
                    }
                }
                if (objMovCXP.MovimientosCXPDetalles[i].Usuario != null)
                {
                    if (objMovCXP.MovimientosCXPDetalles[i].Usuario.Id == 0)
                    {
                        objMovCXP.MovimientosCXPDetalles[i].Usuario = null;
                    }
                }
            }                
            _DAO.Update(objMovCXP);

            //Bitacora
            string Descripcion = string.Empty;
            if (objMovCXP != null)
            {
                IServiciosBitacora serviciosBitacora = (IServiciosBitacora)ctx.GetObject("ServiciosBitacora");
                IServiciosTipoPoliza serviciosTipoPoliza = (IServiciosTipoPoliza)ctx.GetObject("ServiciosTipoPoliza");

                Descripcion = string.Empty;
                // Builds the same log text as SaveSL but with the update wording; the entry is
                // still recorded with TipoMovimiento Alta.
                Descripcion = "Se Actualizo el comprobante, Tipo Poliza: " + serviciosTipoPoliza.FindById(objMovCXP.TipoPoliza.Id).Clave + ", con Numero: " + objMovCXP.Clave + ", con fecha :" + (DateTime.Parse(objMovCXP.Fecha.ToString())).ToString("dd/MMM/yyyy").ToUpper();
                Bitacora obj = new Bitacora
                {
                    Catalogo = "MovimientoCXP",
                    Fecha = DateTime.Now,
                    Descripcion = Descripcion,
                    IdEmpresa = objMovCXP.Empresa.Id,
                    NombreEmpresa = sm.nombreEmpresa.ToString(),
                    IdSucursal = objMovCXP.Sucursal.Id,
                    NombreSucursal = sm.nombreSucursal.ToString(),
                    IdUsuario = int.Parse(sm.idUsuario.ToString()),
                    NombreUsuario = sm.nombreUsuario.ToString(),
                    TipoMovimiento = EnumTipoMovimiento.Alta
                };
                serviciosBitacora.GrabarBitacora(obj, sm.cadenaConexion.ToString(), true);
            }

            return objMovCXP;
        }

        /// <summary>
        /// Returns total credits minus total charges over non-cancelled detail lines. For example,
        /// credits of 500 and charges of 200 give 300.
        /// </summary>
        public decimal ObtenerSaldoGeneralProveedor(int idEmp, int idSuc, int idCta, int idProveedor, string conn)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos sqls2 = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            decimal saldo = 0;

            System.Text.StringBuilder strSQL = new System.Text.StringBuilder();
            // isnull wraps both each value and each SUM, so no matching rows gives 0 rather than
            // NULL. The aggregate always returns exactly one row, which makes Rows[0][0] valid.
            strSQL.Append("select isnull(SUM(isnull(det.importeAbono,0)),0) - isnull(SUM(isnull(det.importeCargo,0)),0) ");
            strSQL.Append("from tblMovimientosCXPDetalle det ");
            strSQL.Append("inner join tblMovimientosCXP mov ");
            strSQL.Append("on det.idMovimientoCXP = mov.id ");            
            strSQL.Append("where det.fechaCancelacion is null ");
            // Each filter is added only for an id greater than 0, so passing 0 leaves that
            // dimension unfiltered.
            if (idEmp > 0) { strSQL.Append(string.Format("and mov.idEmpresa = {0} ", idEmp)); }
            if (idSuc > 0) { strSQL.Append(string.Format("and mov.idSucursal = {0} ", idSuc)); }
            if (idCta > 0) { strSQL.Append(string.Format("and det.idcxp = {0} ", idCta)); }
            if (idProveedor > 0) { strSQL.Append(string.Format("and det.idProveedor = {0} ", idProveedor)); }
            DataTable dt = sqls2.ObtenerDataTable(conn, strSQL.ToString());
            saldo = decimal.Parse(dt.Rows[0][0].ToString());

            return saldo;
        }

        /// <summary>
        /// Lists credit ("A") detail lines that are not cancelled and still have a positive
        /// balance, ordered by movement date (oldest first).
        /// </summary>
        public IList<FacturaPorPagarCXP> ObtenerComprobantesPendientes(int idEmp, int idSuc, int idCta, int idProveedor, string conn)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos sqls2 = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            IList<FacturaPorPagarCXP> lsCxc = new List<FacturaPorPagarCXP>();
            
            // Balance = importeAbono minus the non-cancelled charge ("C") lines with the same
            // supplier and facturaProveedor whose docuAfectaSerie and docuAfectaNumero point to
            // this line's docuSerie and docuNumero; null series compare as ''. The returned
            // balance column also subtracts diferencia, while the WHERE test compares without it.
            string sqlS2 = "select det.docuSerie,det.docuNumero,mov.fecha,det.fechaVencimiento,isnull(usuario.id,''),det.importeAbono,det.importeAbono - isnull((select sum(det2.importeCargo + isnull(det2.diferencia,0)) from tblMovimientosCXPDetalle det2 where det2.fechaCancelacion is null and det2.idProveedor = det.idProveedor and isnull(det2.docuAfectaSerie,'') = isnull(det.docuSerie,'') and det2.docuAfectaNumero = det.docuNumero and det2.cargoAbono = 'C' and det.facturaProveedor = det2.facturaProveedor),0) ,suc.id ,suc.Nombre ,det.idCompra ,isnull(usuario.nombre,'') ,emp.id ,det.idcxp ,det.facturaProveedor ,det.idConceptoCargoAbonoCXP ,m.id ,m.clave ,m.nombre ,isnull(det.UUID,'') from tblMovimientosCXPDetalle det inner join tblMovimientosCXP mov on mov.id = det.idMovimientoCXP left join tblDocumentosComprasEmitidos compra on compra.id = det.idCompra left join tblUsuarios usuario on usuario.id = compra.idVendedor inner join tblsucursales suc on suc.id = mov.idSucursal inner join tblEmpresas emp on emp.id = mov.idEmpresa left join tblmonedas as m on m.id = det.idMoneda where det.cargoAbono = 'A' and det.fechaCancelacion is null  and (det.importeAbono - isnull((select sum(det2.importeCargo) from tblMovimientosCXPDetalle det2 where det2.fechaCancelacion is null and det2.idProveedor = det.idProveedor and isnull(det2.docuAfectaSerie,'') = isnull(det.docuSerie,'') and det2.docuAfectaNumero = det.docuNumero and det2.cargoAbono = 'C' and det.facturaProveedor = det2.facturaProveedor),0)) > 0";
                
            if (idEmp > 0) { sqlS2 += " and mov.idEmpresa = " + idEmp; }
            if (idSuc > 0) { sqlS2 += " and mov.idSucursal = " + idSuc; }
            if (idCta > 0) { sqlS2 += " and det.idcxp = " + idCta; }
            if (idProveedor > 0) { sqlS2 += " and det.idProveedor = " + idProveedor; }

            sqlS2 += " order by mov.fecha asc ";
            DataTable dt = sqls2.ObtenerDataTable(conn, sqlS2);
                           
            ArrayList lista = new ArrayList();
            FacturaPorPagarCXP factura;
            // Columns are read by position, so their order must match the SELECT list exactly.
            foreach (DataRow row in dt.Rows)
            {
                factura = new FacturaPorPagarCXP();
                factura.Seleccionado = false;
                // Keeps only the text before the first '-' of facturaProveedor; "F100-2" becomes
                // "F100", and an empty value stays empty.
                factura.FacturaProveedor = row[13].ToString() == "" ? "" : row[13].ToString().Split('-')[0].ToString();
                factura.Serie = row[0].ToString();
                factura.Folio = (long)row[1];
                factura.FechaEmision = (DateTime)row[2];
                // DiasPlazo is the whole-day gap between issue date and due date; issued on day 1
                // and due on day 31 gives 30.
                factura.DiasPlazo = ((DateTime)row[3] - (DateTime)row[2]).Days;
                factura.FechaVence = (DateTime)row[3];
                factura.Vendedor = row[4] == DBNull.Value ? null : new UsuarioDTO()
                {
                    Id = (int)row[4],
                    Nombre = row[10].ToString(),
                };
                factura.Importe = (decimal)row[5];
                // Saldo comes from column 6, the remaining balance computed in SQL, while Importe
                // is the original credit amount.
                factura.Saldo = (decimal)row[6];
                factura.Cuenta = row[12] != DBNull.Value ? new CuentaDeCuentaPorPagarDTO() { Id = (int)row[12] } : null;
                factura.Sucursal = new SucursalDTO()
                {
                    Id = (int)row[7],
                    Nombre = row[8].ToString()
                };
                factura.Empresa = new EmpresaDTO()
                {
                    Id = (int)row[11]
                };
                // IdCompra stays null when the line has no purchase, because of the left join.
                factura.IdCompra = row[9] != DBNull.Value ? (long?)row[9] : null;

                // A Moneda is built only when the left join found a currency; DBNull turns into an
                // empty string and is skipped.
                if (!string.IsNullOrEmpty(row[15].ToString()))
                {
                    factura.Moneda = new Moneda()
                    {
                        Id = (int)row[15],
                        Clave = (int)row[16],
                        Nombre = row[17].ToString()
                    };
                }
                factura.UUID = row[18].ToString();


                lsCxc.Add(factura);
            }
            
            return lsCxc;
        }
    }
}
