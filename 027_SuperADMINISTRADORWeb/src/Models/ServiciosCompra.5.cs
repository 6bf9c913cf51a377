/*
 * Holds part of the purchase service: a lookup of a purchase's id, the creation of a purchase
 * order from a suggested purchase, and two purchase reports. Each method gets its collaborators by
 * name from the Spring application context on every call rather than keeping them in fields. The
 * two write-side methods run their SQL on the current transaction found by sm.currentDataBase, so
 * their reads and writes share one unit of work. The two reports read through sm.cadenaConexion
 * into DataTables and fold the rows into DTO lists, accumulating amounts per month.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Services;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.Utils;
using VelleLio.Base.Data;
using System.Data.SqlClient;
using VelleLio.Base.View;
using log4net;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core;
using Spring.Objects.Factory;
namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosCompra : ServiciosBarraBotones<Compra, Int64>, IServiciosCompra
    {
        /// <summary>
        /// Returns the id of the issued purchase document identified by company, branch, document
        /// type, serie and folio.
        /// </summary>
        public Int64 ObtenerIdCompra(int idEmpresa, int idSucursal, int idDocumento, string serie, Int64 folio)
        {
            // Services come from the Spring context by object name, so the name
            // "ServiciosBaseDatos" must match the container configuration.
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            // Runs the lookup inside the transaction already open for sm.currentDataBase, so rows
            // written earlier in that transaction are visible.
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            // The numeric keys are concatenated directly; single quotes in serie are doubled so it
            // stays one SQL string literal, and a null serie becomes an empty string.
            string sql = "select id from tblDocumentosComprasEmitidos where idempresa = " + idEmpresa + " and idSucursal = " + 
                            idSucursal + " and idDocumentoCompra = " + idDocumento + " and serie = '" + (serie ?? "").Replace("'", "''") + "' and folio = "+folio;

            // The cast is an unbox, so the scalar must come back as a boxed Int64; when no row
            // matches, the null result cannot be unboxed and the cast throws.
            return (Int64)serviciosBaseDatos.ExecuteScalar(trans, sql);
        }



        /// <summary>
        /// Fills in the header of the given compra, assigns it the next folio for its company,
        /// branch, document type and serie, builds the tax lines of every detail, saves it and
        /// returns the folio used.
        /// </summary>
        public int GenerarionOrdenCompraDeCompraSugerida(int idEmpresa, int idSucursal, int idEmpresaSolicitarA, int idSucursalSolicitarA, int idTipoComprobante,string serie, Compra compra)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = context.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            // The save at the end goes through the container's ServiciosCompra object, not through
            // this instance.
            IServiciosCompra serviciosCompra = context.GetObject("ServiciosCompra") as IServiciosCompra;
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            IServiciosArticuloImpuestoAplicable serviciosArticuloImpuestoAplicable = (IServiciosArticuloImpuestoAplicable)context.GetObject("ServiciosArticuloImpuestoAplicable");
            // Only ids are set on these references, so the save works with the key values rather
            // than loaded entities.
            compra.Empresa = new EmpresaDTO() { Id = idEmpresa };
            compra.Sucursal = new SucursalDTO() { Id = idSucursal };
            compra.TipoComprobanteCompra = new TipoComprobanteCompra() { Id = idTipoComprobante };
            // The destination branch comes from idSucursalSolicitarA, the branch the order is
            // requested from.
            compra.SucursalDestino = new SucursalDTO() { Id = idSucursalSolicitarA };
            compra.Serie = serie;

            // Picks the highest existing folio for this company, branch, document type and serie
            // and adds one; with highest folio 57 the query returns 58.
            string sql = " select top 1 folio+1 from tblDocumentosComprasEmitidos as c "+
                         " inner join tblEmpresas as e on e.id = c.idEmpresa "+
                         " inner join tblSucursales as s on s.id  = c.idSucursal "+
                         " inner join tblTiposDocumentosCompras as td on td.id = c.idDocumentoCompra "+
                         " where c.idEmpresa = "+compra.Empresa.Id+" and c.idSucursal = "+compra.Sucursal.Id+" and td.id = "+compra.TipoComprobanteCompra.Id+
                         " and serie = '"+(serie ?? "").Replace("'", "''")+"' order by folio desc ";

            // When no document exists yet the scalar is null or DBNull; DBNull's ToString is
            // empty, so both cases leave ultimoFolio at 1.
            object folio = serviciosBaseDatos.ExecuteScalar(trans, sql);
            int ultimoFolio = 1;
            // Both checks are needed: null has no ToString, and DBNull would make int.Parse fail
            // on an empty string.
            if (folio != null)
                if(!string.IsNullOrEmpty(folio.ToString()) )
                {
                    ultimoFolio = int.Parse(folio.ToString());
                }

            // The computed folio is written to the compra before the save, and the same value is
            // returned to the caller.
            compra.Folio = ultimoFolio;

            // Records the folio just taken as the serie's last folio, in the same transaction,
            // with the serie quoted the same way as in the lookup.
            serviciosBaseDatos.ExecuteNonQuery("update tblSeriesFoliosDocumentosCompras set ultimoFolio = " + ultimoFolio+
                                                                                                " where idEmpresa = "+compra.Empresa.Id+" and idSucursal ="+
                                                                                                 compra.Sucursal.Id+" and idTipoDocto = "+compra.TipoComprobanteCompra.Id+
                                                                                                 " and serie = '"+(serie ?? "").Replace("'", "''")+"' ", trans);
            // Delivery route, currency and delivery type are set to the record with id 1
            // regardless of the input compra.
            compra.ConductoEntrega = new ConductoEntrega() { Id = 1 };
            compra.Moneda = new Moneda() { Id = 1 };
            compra.TipoEntrega = new TipoEntregaProveedor() { Id = 1 };
            // int.Parse throws if sm.idUsuario is not a whole number, before anything is saved.
            compra.UsuarioElabora = new UsuarioDTO() { Id = int.Parse(sm.idUsuario) };
            // All date fields, year and month are taken from separate DateTime.Now calls, so they
            // reflect the moment the order is generated.
            compra.UsuarioElaboraFecha = DateTime.Now;
            compra.FechaEmision = DateTime.Now;
            compra.Anio = DateTime.Now.Year;
            compra.Mes = DateTime.Now.Month;
            compra.HoraEmision = DateTime.Now;
           
           
            List<CompraImpuesto> impuestosDelDetalle;
            ArticuloImpuestoAplicable impuestos;
            decimal impuesto;
            CompraImpuesto impuestoLocal;
            CompraImpuesto impuestoIVA;
            // Each detail gets a fresh tax list: an optional local tax line and always one VAT
            // line, both built from the article's current tax setup.
            foreach (CompraDetalle detalle in compra.Detalle)
            {
                impuestosDelDetalle = new List<CompraImpuesto>();
                // Loads the applicable tax setup by the id referenced in the article's tax list
                // and stores it on the article before reading its rates.
                detalle.Articulo.ImpuestoActual = serviciosArticuloImpuestoAplicable.FindById(detalle.Articulo.ImpuestoLista.Id);
                impuestos = detalle.Articulo.ImpuestoActual;
                impuesto = 0;

                // A local tax line is only added when the setup has a local transferred tax.
                impuestoLocal = new CompraImpuesto();

                if (impuestos.ImpLocalTrasladado != null)
                {
                    impuesto = impuestos.ImpLocalTrasladado.Tasa;
                    // Local tax is subtotal times rate over 100, rounded to two decimals, minus
                    // the detail's prorated global discount; subtotal 100 at rate 3 with discount
                    // 0.50 gives 3.00 - 0.50 = 2.50.
                    impuestoLocal.Importe = decimal.Parse((detalle.Subtotal * impuesto / 100).ToString("0.00")) - detalle.DescuentoGlobalProrrateado;
                    // Local tax lines are tagged "ILT" with IdImpuesto 3, while VAT lines use
                    // IdImpuesto 1.
                    impuestoLocal.Tipo = "ILT";
                    impuestoLocal.Tasa = impuesto;
                    impuestoLocal.IdImpuesto = 3;
                    impuestoLocal.ImpuestoId = impuestos.ImpLocalTrasladado.Id;
                    impuestoLocal.NombreImpuesto = impuestos.ImpLocalTrasladado.Nombre;
                    impuestoLocal.Base = detalle.Subtotal;
                    impuestosDelDetalle.Add(impuestoLocal);
                }

                // A VAT line is created for every detail even when the article has no VAT rate.
                impuestoIVA = new CompraImpuesto();

                // Without a VAT tax the rate is 0, which also becomes the line's Tasa further
                // down.
                impuesto = impuestos.IVATrasladado != null ? impuestos.IVATrasladado.Tasa : 0;
                // VAT is subtotal times rate over 100 kept to six decimals; subtotal 100 at 16
                // gives 16.000000, and a zero subtotal gives 0 without formatting.
                impuestoIVA.Importe = detalle.Subtotal == 0 ? 0 : decimal.Parse((detalle.Subtotal * impuesto / 100).ToString("0.000000"));


                // Tipo is chosen from two flags: not exempt without VAT gives "T", not exempt with
                // VAT gives "G", exempt gives "E" whether or not a VAT tax exists.
                if (!impuestos.IVATrasladadoExcento && impuestos.IVATrasladado == null)
                {

                    impuestoIVA.Tipo = "T";

                }
                // The ImpuestoTipo set here is replaced a few lines below whenever IVATrasladado
                // is present, by a new object carrying only its id.
                if (!impuestos.IVATrasladadoExcento && impuestos.IVATrasladado != null)
                {
                    impuestoIVA.Impuesto = impuestos.IVATrasladado.ImpuestoTipo;
                    impuestoIVA.Tipo = "G";

                }
                // Exemption is checked last, so "E" applies even when a VAT tax is configured.
                if (impuestos.IVATrasladadoExcento)
                {
                    impuestoIVA.Tipo = "E";
                }

                // When VAT is configured the line references it by id and name; otherwise Tipo is
                // necessarily "T" or "E", and the line falls back to tax type 1 with an empty
                // name.
                if (impuestos.IVATrasladado != null)
                {
                    impuestoIVA.Impuesto = new ImpuestoTipo() { Id = impuestos.IVATrasladado.ImpuestoTipo.Id };
                    impuestoIVA.ImpuestoId = impuestos.IVATrasladado.Id;
                    impuestoIVA.NombreImpuesto = impuestos.IVATrasladado.Nombre;

                }
                else if (impuestoIVA.Tipo.Equals("T") || impuestoIVA.Tipo.Equals("E"))
                {
                    // Tax type id 1 is used as the default when the article has no VAT tax.
                    impuestoIVA.Impuesto = new ImpuestoTipo() { Id = 1 };
                    impuestoIVA.NombreImpuesto = "";
                }
                // IncluidoEnPrecio is only ever set to true here; when the flag is off the
                // property keeps whatever value a new CompraImpuesto has.
                if (impuestos.IVATrasladadoIncluidoPrecio)
                {
                    impuestoIVA.IncluidoEnPrecio = true;
                }

                // Both tax lines use the detail's subtotal as their base.
                impuestoIVA.Base = detalle.Subtotal;
                impuestoIVA.Tasa = impuesto;
                // The VAT line points back to its detail, and the detail below points back to the
                // compra, so the saved graph is linked in both directions.
                impuestoIVA.IdImpuesto = 1;
                impuestoIVA.Detalle = detalle;
                if (detalle != null)
                    impuestosDelDetalle.Add(impuestoIVA);

                // Replaces any tax list the detail already carried with the one built here.
                detalle.Impuestos = impuestosDelDetalle;
                detalle.Compra = compra;

            }

            // Saves the compra with its details and their tax lines after the folio has already
            // been written to the series table in the same transaction.
            serviciosCompra.Save(compra);


            // The returned value is the folio assigned to the saved order.
            return ultimoFolio;
        }

        /// <summary>
        /// Builds a per-category yearly report of purchase amounts (subtotal minus prorated global
        /// discount) split into month columns, either per branch and category or per category only.
        /// </summary>
        public IList<CompraCompradorAnual> ObtenerComprasAnualesCategoria(string where, int ordenado, bool miles, string excluir)
        {
            IList<CompraCompradorAnual> compraCatAnual = new List<CompraCompradorAnual>();
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = context.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            // A null where throws at the Replace calls below, so callers must pass at least an
            // empty string.
            string whereX = where;

            where = where.Replace("where", " and ");
            // whereX is the filter with its "where" keyword removed and each table alias given a
            // "2" suffix.
            whereX = whereX.Replace("where", "").Replace("emp.","emp2.").Replace("suc.","suc2.").
                                                Replace("dv.", "dv2.").Replace("cv.", "cv2.").
                                                Replace("cli.", "cli2.").Replace("cat.", "cat2.").
                             Replace("ven.", "ven2.").Replace("art.", "art2.");

            // {0} receives the caller's filter with "where" turned into "and", {2} optionally
            // divides the sums by 1000 and {3} excludes provider keys; rows are grouped per
            // branch, category, month and year.
            string slCategorias = @"select distinct suc.id, suc.clave, suc.nombre, cat.id, cat.nombre, doc.mes, doc.anio, sum((det.subtotal - det.descuentoGlobalProrrateado) ) {2} as subotalCOMPRA
                                       from tblDocumentosComprasEmitidosDetalle det with(nolock)
                                       inner join tblDocumentosComprasEmitidos doc with(nolock) on doc.id = det.idDocumentoCompraEmitido
                                      inner join tblProveedores prov with(nolock) on prov.id = doc.idProveedor
                                      inner join tblArticulos art with(nolock) on art.id = det.idarticulo
                                      inner join tblCategoriasArticulos cat with(nolock) on cat.id = art.idcategoria
                                      inner join tblEmpresas emp with(nolock) on emp.id = doc.idempresa
                                      inner join tblsucursales suc with(nolock) on suc.id = doc.idsucursal
                                            inner join tblTiposDocumentosCompras dc with(nolock) on dc.id = doc.idDocumentoCompra
                                      inner join tblUsuarios com with(nolock) on com.id = doc.idVendedor
                                      left join tblCuentaCompra cc with(nolock) on cc.id = doc.idCuentaCompra
                                      where art.esAnticipo = 0
                                      {0} {3}
	                                    group by suc.id, suc.clave, suc.nombre, cat.id, cat.nombre, doc.mes, doc.anio  order by doc.mes, doc.anio, suc.clave, suc.nombre, cat.nombre asc";
            // excluir is inserted as-is inside not in(...), so it must already be a
            // comma-separated list of SQL literals; miles true divides every sum by 1000.
            string sqlQuery = string.Format(slCategorias, where,string.IsNullOrEmpty(whereX)?"":"and "+whereX,miles?" / 1000 ":"",string.IsNullOrEmpty(excluir)?"":" and prov.clave not in("+excluir+")");
            
                // With ordenado 2 the branch columns are dropped and amounts are grouped only by
                // category, month and year, which changes the column positions read below.
                if (ordenado == 2)
                {
                     // Same joins and filters as the branch query, with category id and name at
                     // positions 0 and 1, month at 2, year at 3 and amount at 4.
                     slCategorias = @"select distinct cat.id, cat.nombre, doc.mes, doc.anio, sum((det.subtotal - det.descuentoGlobalProrrateado)) {2} as subotalCOMPRA
                                       from tblDocumentosComprasEmitidosDetalle det with(nolock)
                                      inner join tblDocumentosComprasEmitidos doc with(nolock) on doc.id = det.idDocumentoCompraEmitido
                                      inner join tblProveedores prov with(nolock) on prov.id = doc.idProveedor
                                      inner join tblArticulos art with(nolock) on art.id = det.idarticulo
                                      inner join tblCategoriasArticulos cat with(nolock) on cat.id = art.idcategoria
                                      inner join tblEmpresas emp with(nolock) on emp.id = doc.idempresa
                                      inner join tblsucursales suc with(nolock) on suc.id = doc.idsucursal
                                      inner join tblTiposDocumentosCompras dc with(nolock) on dc.id = doc.idDocumentoCompra
                                      inner join tblUsuarios com with(nolock) on com.id = doc.idVendedor
                                      left join tblCuentaCompra cc with(nolock) on cc.id = doc.idCuentaCompra
                                      where art.esAnticipo = 0
                                      {0} {3}
	                                    group by cat.id, cat.nombre, doc.mes, doc.anio  order by doc.mes, doc.anio, cat.nombre asc";
              // Replaces the query built above, filling it with the same arguments.
              sqlQuery = string.Format(slCategorias, where,
                                                                        string.IsNullOrEmpty(whereX)?"":"and "+whereX, miles?" / 1000 ":"",string.IsNullOrEmpty(excluir)?"":" and prov.clave not in("+excluir+")");
                    
                }

            // Runs on the connection string, outside any transaction, and the query reads with
            // nolock.
            DataTable dt = serviciosBaseDatos.ObtenerDataTable(sm.cadenaConexion, sqlQuery);

            // A null table leaves the list empty, and the sorting and filtering below still run.
            if (dt != null)
            {
                CompraCompradorAnual companiaCompra;
                // Each predicate is built once and reused; since it captures the local variables,
                // every Where call compares against the current row's values.
                Func<CompraCompradorAnual, bool> whereCategoriaSucursal = null;
                Func<CompraCompradorAnual, bool> whereVendedorOEjecutivo = null;
                int IdComprador;
                int idSucursal;
                int Mes;
                int Anio;
                decimal Subtotal = 0;
                int claveSucursal = 0;
                string nombreSucursal = "";
                string nombreComprador = "";
                bool existe;
                // Rows are merged into one entry per category (and per branch when grouped by
                // branch), adding each row's amount to the column of its month.
                foreach (DataRow tipoCompra in dt.Rows)
                {
                    existe = false;
                    // The same ordenado test as the query, so the column positions read here match
                    // the query that was run.
                    if (ordenado == 2)
                    {
                        // In this layout column 1 is the category name, which is stored in
                        // NombreComprador and used as the matching key.
                        IdComprador = (int)tipoCompra[0];
                        nombreComprador = tipoCompra[1].ToString();
                        Mes = (int)tipoCompra[2];
                        Anio = (int)tipoCompra[3];
                        Subtotal = (decimal)tipoCompra[4];
                        // An entry already exists when one has the same category name; the count
                        // test makes existe true for one or more matches.
                        existe = !(compraCatAnual.Where(whereVendedorOEjecutivo ?? (whereVendedorOEjecutivo = P => (P.NombreComprador == nombreComprador))).Count() == 0);
                        // A new entry takes its first month's amount through AgregarImporteMes and
                        // is added using the instance that method returns.
                        if (!existe)
                        {
                            companiaCompra = new CompraCompradorAnual();
                            companiaCompra.NombreComprador = nombreComprador;
                            companiaCompra = AgregarImporteMes(companiaCompra, Mes, Subtotal);
                            compraCatAnual.Add(companiaCompra);
                        }
                        else
                        {
                            // Finds the first entry with the same name and adds the amount to its
                            // month; the break after the switch stops at that entry.
                            foreach (CompraCompradorAnual compraComp in compraCatAnual)
                            {
                                companiaCompra = compraComp;
                                if (companiaCompra.NombreComprador == nombreComprador)
                                {
                                    // A month outside 1 to 12 matches no case and the amount is
                                    // not added.
                                    switch (Mes)
                                    {
                                        case 1:
                                            companiaCompra.Enero += Subtotal;
                                            break;
                                        case 2:
                                            companiaCompra.Febrero += Subtotal;
                                            break;
                                        case 3:
                                            companiaCompra.Marzo += Subtotal;
                                            break;
                                        case 4:
                                            companiaCompra.Abril += Subtotal;
                                            break;
                                        case 5:
                                            companiaCompra.Mayo += Subtotal;
                                            break;
                                        case 6:
                                            companiaCompra.Junio += Subtotal;
                                            break;
                                        case 7:
                                            companiaCompra.Julio += Subtotal;
                                            break;
                                        case 8:
                                            companiaCompra.Agosto += Subtotal;
                                            break;
                                        case 9:
                                            companiaCompra.Septiembre += Subtotal;
                                            break;
                                        case 10:
                                            companiaCompra.Octubre += Subtotal;
                                            break;
                                        case 11:
                                            companiaCompra.Noviembre += Subtotal;
                                            break;
                                        case 12:
                                            companiaCompra.Diciembre += Subtotal;
                                            break;
                                    }
                                    // Leaves the search loop once the matching entry has been
                                    // updated.
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Branch layout: branch id, key, name, category id, category name, month,
                        // year, amount.
                        idSucursal = (int)tipoCompra[0];
                        // The branch key must come back as an int for this unbox to work; it is
                        // kept as a string on the entry.
                        claveSucursal = (int)tipoCompra[1];
                        nombreSucursal = tipoCompra[2].ToString();
                        IdComprador = (int)tipoCompra[3];
                        Mes = (int)tipoCompra[5];
                        Anio = (int)tipoCompra[6];
                        Subtotal = (decimal)tipoCompra[7];
                                                // The category name again becomes NombreComprador;
                                                // together with the branch key it forms the matching
                                                // key for this layout.
                                                nombreComprador = tipoCompra[4].ToString(); 
                        // Entries match on category name and branch key, so the same category in
                        // two branches gives two entries.
                        existe = !(compraCatAnual.Where(whereCategoriaSucursal ?? (whereCategoriaSucursal = P => (P.NombreComprador == nombreComprador && P.SucursalClave == claveSucursal.ToString()))).Count() == 0);
                        if (!existe)
                        {
                            companiaCompra = new CompraCompradorAnual();
                            companiaCompra.NombreComprador = nombreComprador;
                            companiaCompra.SucursalClave = claveSucursal.ToString();
                            companiaCompra.SucursalNombre = nombreSucursal;
                            companiaCompra = AgregarImporteMes(companiaCompra, Mes, Subtotal);
                            compraCatAnual.Add(companiaCompra);
                        }
                        else
                        {
                            foreach (CompraCompradorAnual compraComp in compraCatAnual)
                            {
                                companiaCompra = compraComp;
                                // Same key test as the predicate, so the entry updated is the one
                                // found to exist.
                                if (companiaCompra.NombreComprador == nombreComprador && companiaCompra.SucursalClave == claveSucursal.ToString())
                                {
                                    switch (Mes)
                                    {
                                        case 1:
                                            companiaCompra.Enero += Subtotal;
                                            break;
                                        case 2:
                                            companiaCompra.Febrero += Subtotal;
                                            break;
                                        case 3:
                                            companiaCompra.Marzo += Subtotal;
                                            break;
                                        case 4:
                                            companiaCompra.Abril += Subtotal;
                                            break;
                                        case 5:
                                            companiaCompra.Mayo += Subtotal;
                                            break;
                                        case 6:
                                            companiaCompra.Junio += Subtotal;
                                            break;
                                        case 7:
                                            companiaCompra.Julio += Subtotal;
                                            break;
                                        case 8:
                                            companiaCompra.Agosto += Subtotal;
                                            break;
                                        case 9:
                                            companiaCompra.Septiembre += Subtotal;
                                            break;
                                        case 10:
                                            companiaCompra.Octubre += Subtotal;
                                            break;
                                        case 11:
                                            companiaCompra.Noviembre += Subtotal;
                                            break;
                                        case 12:
                                            companiaCompra.Diciembre += Subtotal;
                                            break;
                                    }
                                    // Stops after the first matching entry so the amount is added
                                    // once.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // ordenado 1 sorts by branch key as a string, then by General descending within each
            // branch; every other value sorts by General descending only.
            if(ordenado == 1)
                compraCatAnual = compraCatAnual.Cast<CompraCompradorAnual>().OrderBy(P => P.SucursalClave).ThenByDescending(P => P.General).ToList();
            else
                compraCatAnual = compraCatAnual.Cast<CompraCompradorAnual>().OrderByDescending(P => P.General).ToList();
            // Entries whose General is zero are dropped after sorting.
            compraCatAnual = compraCatAnual.Cast<CompraCompradorAnual>().Where(P => P.General != 0).ToList();

            return compraCatAnual;
        }

        /// <summary>
        /// Returns one entry per month comparing purchase subtotals of anio1 and anio2, in
        /// thousands, with the difference in amount and in percent.
        /// </summary>
        public IList<CompraAcumuladaMensual> ObtenerComprasAnualesAcumuladas(string where, int anio1, int anio2, string excluir)
        {
            IList<CompraAcumuladaMensual> compraAnualMes = new List<CompraAcumuladaMensual>();
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = context.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            string whereX = where;
            // A null where throws here at Replace, before the empty checks below.
            whereX = whereX.Replace("where", "").Replace("emp.","emp2.").Replace("suc.","suc2.").
                                                Replace("dv.", "dv2.").Replace("cv.", "cv2.").
                                                Replace("cli.", "cli2.").Replace("cat.", "cat2.").
                             Replace("ven.", "ven2.").Replace("art.", "art2.");
            // The SQL fills a 12-row month table: the loop sets, for each month 1 to 12, the sum
            // of detail subtotals for year {2} divided by 1000, and months without purchases
            // return 0 through isnull.
            string sqlQuery = @"DECLARE @meses TABLE( id INT IDENTITY, mes int, anio int NULL, compras decimal(18,2) NULL )
                                          DECLARE @pos as int;
                                          set @pos = 1;
                                          INSERT INTO @meses (mes) VALUES (1)
                                          INSERT INTO @meses (mes) VALUES (2)
                                          INSERT INTO @meses (mes) VALUES (3)
                                          INSERT INTO @meses (mes) VALUES (4)
                                          INSERT INTO @meses (mes) VALUES (5)
                                          INSERT INTO @meses (mes) VALUES (6)
                                          INSERT INTO @meses (mes) VALUES (7)
                                          INSERT INTO @meses (mes) VALUES (8)
                                          INSERT INTO @meses (mes) VALUES (9) 
                                          INSERT INTO @meses (mes) VALUES (10)
                                          INSERT INTO @meses (mes) VALUES (11)
                                          INSERT INTO @meses (mes) VALUES (12)
                                          WHILE @pos <= 12 BEGIN
                                          update @meses set compras = (select sum(det.subtotal )
                                                                           from tblDocumentosComprasEmitidosDetalle det with(nolock)
                                                                          inner join tblDocumentosComprasEmitidos doc with(nolock) on doc.id = det.idDocumentoCompraEmitido
                                                                          inner join tblProveedores prov with(nolock) on prov.id = doc.idProveedor
                                                                          inner join tblArticulos art with(nolock) on art.id = det.idarticulo
                                                                          inner join tblCategoriasArticulos cat on cat.id = art.idcategoria
                                                                          inner join tblEmpresas emp with(nolock) on emp.id = doc.idempresa
                                                                          inner join tblsucursales suc with(nolock) on suc.id = doc.idsucursal
                                                                          inner join tblTiposDocumentosCompras dc with(nolock) on dc.id = doc.idDocumentoCompra
                                                                          inner join tblUsuarios com with(nolock) on com.id = doc.idVendedor
                                                                          left join tblCuentaCompra cc with(nolock) on cc.id = doc.idcuentacompra
                                                                           where art.esAnticipo = 0 and doc.mes = @pos and doc.anio = {2} {0} {3}  )/1000,
									                                           anio = {2}
                                          where mes = @pos
                                          set @pos = @pos+1;
                                          END
                                        select mes, anio, isnull(compras,0) from @meses
                                          ";
            // The filter is prefixed with "and", so callers pass it without the "where" keyword;
            // {2} is anio1 and {3} the excluded provider keys, inserted as-is.
            string slDocumentos = string.Format(sqlQuery, string.IsNullOrEmpty(where) ? "" : " and " + where, string.IsNullOrEmpty(whereX)?"":"and "+ whereX, anio1,string.IsNullOrEmpty(excluir)?"":" and prov.clave not in("+excluir+")",string.IsNullOrEmpty(excluir)?"":" and prov2.clave not in("+excluir+")");
            // Each row of the first year becomes a list entry holding the month name and the anio1
            // amount.
            DataTable dt = serviciosBaseDatos.ObtenerDataTable(sm.cadenaConexion, slDocumentos);
            if (dt != null)
            {
                foreach (DataRow compasRegistro in dt.Rows)
                {
                    // The month is read as an int and the amount as decimal, matching the table
                    // variable's column types.
                    compraAnualMes.Add(new CompraAcumuladaMensual() { Mes = Tools.ObtenerMesNombre((int)compasRegistro[0], true), Anio1 = (decimal)compasRegistro[2] });
                }
            }

            // Same script as the first year, run again for anio2.
            sqlQuery = @"DECLARE @meses TABLE( id INT IDENTITY, mes int, anio int NULL, compras decimal(18,2) NULL )
                                          DECLARE @pos as int;
                                          set @pos = 1;
                                          INSERT INTO @meses (mes) VALUES (1)
                                          INSERT INTO @meses (mes) VALUES (2)
                                          INSERT INTO @meses (mes) VALUES (3)
                                          INSERT INTO @meses (mes) VALUES (4)
                                          INSERT INTO @meses (mes) VALUES (5)
                                          INSERT INTO @meses (mes) VALUES (6)
                                          INSERT INTO @meses (mes) VALUES (7)
                                          INSERT INTO @meses (mes) VALUES (8)
                                          INSERT INTO @meses (mes) VALUES (9)
                                          INSERT INTO @meses (mes) VALUES (10)
                                          INSERT INTO @meses (mes) VALUES (11)
                                          INSERT INTO @meses (mes) VALUES (12)
                                          WHILE @pos <= 12 BEGIN
                                          update @meses set compras = (select sum(det.subtotal)
                                                                           from tblDocumentosComprasEmitidosDetalle det with(nolock)
                                                                          inner join tblDocumentosComprasEmitidos doc with(nolock) on doc.id = det.idDocumentoCompraEmitido
                                                                          inner join tblProveedores prov with(nolock) on prov.id = doc.idProveedor
                                                                          inner join tblArticulos art with(nolock) on art.id = det.idarticulo
                                                                          inner join tblCategoriasArticulos cat  with(nolock) on cat.id = art.idcategoria
                                                                          inner join tblEmpresas emp with(nolock) on emp.id = doc.idempresa
                                                                          inner join tblsucursales suc with(nolock) on suc.id = doc.idsucursal
                                                                          inner join tblTiposDocumentosCompras dc with(nolock) on dc.id = doc.idDocumentoCompra
                                                                          inner join tblUsuarios com with(nolock) on com.id = doc.idVendedor
                                                                          left join tblCuentaCompra cc with(nolock) on cc.id = doc.idcuentacompra
                                                                           where art.esAnticipo = 0 and doc.mes = @pos and doc.anio = {2} {0} {3} )/1000,
									                                           anio = {2}
                                          where mes = @pos
                                          set @pos = @pos+1;
                                          END
                                        select mes, anio, isnull(compras,0) from @meses
                                          ";
            // Same arguments as before except the year, now anio2.
            slDocumentos = string.Format(sqlQuery, string.IsNullOrEmpty(where) ? "" : " and " + where, string.IsNullOrEmpty(whereX) ? "" : "and " + whereX, anio2 ,string.IsNullOrEmpty(excluir)?"":" and prov.clave not in("+excluir+")",string.IsNullOrEmpty(excluir)?"":" and prov2.clave not in("+excluir+")");
            DataTable dt2 = serviciosBaseDatos.ObtenerDataTable(sm.cadenaConexion, slDocumentos);
            if (dt2 != null)
            {
                {
                    // Second-year amounts are paired with entries by position, so the result must
                    // list the months in the same order as the first and have no more rows than
                    // the list holds.
                    int index = 0;
                    foreach (DataRow compasRegistro in dt2.Rows)
                    {
                        // Fills Anio2 of the entry created for the same position in the first
                        // pass.
                        compraAnualMes[index].Anio2 = (decimal)compasRegistro[2];
                        ++index;
                    }
                }
            }
            // Computes each month's comparison after both years are loaded; if the first query
            // returned no table, the list is empty and nothing is computed.
            foreach (CompraAcumuladaMensual comprasAnualMes in compraAnualMes)
            {
                comprasAnualMes.DiferenciaPesos = comprasAnualMes.Anio2 - comprasAnualMes.Anio1;
                // A zero first-year amount would divide by zero, so that case is set to 100
                // percent instead.
                if (comprasAnualMes.Anio1 != 0)
                {
                    // Percent change is rounded up: 200 to 250 gives 25; 300 to 301 gives 0.33, so
                    // 1; 300 to 299 gives -0.33, so 0.
                    comprasAnualMes.DiferenciaPorcentaje = Math.Ceiling((comprasAnualMes.DiferenciaPesos / comprasAnualMes.Anio1) * 100);
                }
                else
                {
                    // Applies whenever Anio1 is 0, including when both years are 0.
                    comprasAnualMes.DiferenciaPorcentaje = 100;
                }
            }
            // The list has one entry per row of the first query, in that query's row order.
            return compraAnualMes;
        }

       
    }
}
