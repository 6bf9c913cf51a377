/*
 * Helpers of the purchase service that merge commission and tax rows posted as nested arrays into
 * a purchase detail, ready extra charges and other items for saving, refresh issuer, consignee,
 * supplier and branch data from the database, and fill a promissory-note template. The two array
 * mergers share one pattern: column 0 holds an existing Id, a matching entry is updated in place
 * or a new one is appended, and persisted entries the rows no longer name are dropped.
 * ObtenerCompraOtrosCargosPorArray and RevisarEsquemaDeEmision run their SQL in the transaction
 * NHibernateHelper holds for sm.currentDataBase, resolving services from the Spring context.
 * ObtenerPagare reads the Empresa and Proveedor names, RFCs and addresses that
 * RevisarEsquemaDeEmision copies onto the purchase.
 */
#region Directivas de Librerías
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Xml.Serialization;
using VelleLio.Base.Data;
using VelleLio.Base.Utils;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Ionic.Zip;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.Collections;
using VelleLio.Base.View;
using Spring.Context.Support;
using Spring.Context;
using Spring.Objects.Factory;
#endregion

namespace SuperADMINISTRADOR.Web.Models
{
	public partial class ServiciosCompra : ServiciosBarraBotones<Compra, long>, IServiciosCompra
	{
        /// <summary>
        /// Each element of comisiones is itself an array whose columns are Id, type, user Id, line
        /// Id, base, percentage and amount, in that order.
        /// </summary>
        private void ObtenerCompraComisionPorArray(Array comisiones, CompraDetalle detalle)
        {
            // Creating the list here lets the add and removal passes below run on a detail that
            // had no commissions yet.
            if (detalle.Comisiones == null) detalle.Comisiones = new List<CompraComision>();
            
            // Collects the Ids of existing commissions that a row updated, so the cleanup pass can
            // tell them from ones the rows left out.
            ArrayList ids = new ArrayList();
            foreach (Array row in comisiones)
            {
                CompraComision obj = new CompraComision();
                int i = 0;
                decimal d = 0;
                long longTemp = 0;
                bool actualizar = false;
                bool func;
                func = long.TryParse(row.GetValue(0).ToString(), out longTemp);
                // An Id of 0, a negative Id or an unparsable column 0 skips the lookup, so the row
                // becomes a new commission.
                if (longTemp > 0)
                {
                    // Reusing the entry already in the list means the columns below edit that
                    // object in place instead of adding a copy; an Id with no match falls back to
                    // a new commission.
                    obj = detalle.Comisiones.Where(c => c.Id == longTemp).ToList().FirstOrDefault();
                    if (obj == null)
                        obj = new CompraComision();
                    else
                        actualizar = true;
                }

                // Each column is applied only if it parses, so an unreadable cell leaves an
                // existing commission's old value in place.
                func = int.TryParse(row.GetValue(1).ToString(), out i);
                if (func)
                    obj.TipoComision = i;

                // A user Id of 0 means no user and leaves Usuario as it was.
                func = int.TryParse(row.GetValue(2).ToString(), out i);
                if (func)
                    if (!i.Equals(0)) obj.Usuario = new UsuarioDTO { Id = i };

                func = int.TryParse(row.GetValue(3).ToString(), out i);
                if (func)
                    if (!i.Equals(0))
                    {
                        // Only the Id is filled, set through the Nivel type, so the Linea carries
                        // just the key of the line.
                        Linea linea = new Linea();
                        ((Nivel)linea).Id = i;
                        obj.Linea = linea;
                    }

                func = decimal.TryParse(row.GetValue(4).ToString(), out d);
                if (func)
                    obj.Base = d;

                func = decimal.TryParse(row.GetValue(5).ToString(), out d);
                if (func)
                    obj.Porcentaje = d;

                func = decimal.TryParse(row.GetValue(6).ToString(), out d);
                if (func)
                    obj.Importe = d;

                // The back-reference is set on both new and updated commissions.
                obj.Detalle = detalle;

                // Updated entries already sit in the list, so only their Id is recorded; new ones
                // are appended.
                if (actualizar)
                {
                    ids.Add(obj.Id);
                }
                else
                {
                    detalle.Comisiones.Add(obj);
                }
            }

            int cantidad = detalle.Comisiones.Count;

            // Walking from the end keeps lower indexes valid while entries are removed.
            for (int i = cantidad; i > 0; i--)
            {
                CompraComision comision = detalle.Comisiones[i - 1];
                // Entries with Id 0 are the ones appended above and are always kept. Example: the
                // list holds Ids 5 and 7 and the rows carry Ids 5 and 0, so 5 is updated, a new
                // entry is added and 7 is removed.
                if (!comision.Id.Equals(0))
                {
                    bool flag = true;
                    // ids and comision.Id both box the same Id type, so ArrayList.Contains
                    // compares values rather than references.
                    if (ids.Contains(comision.Id))
                    {
                        flag = false;
                    }

                    if (flag)
                    {
                        detalle.Comisiones.Remove(comision);
                    }
                }
            }
        }
        
        /// <summary>
        /// Columns are read out of order: 0 Id, 1 number, 9 tax type Id, 8 name, 3 rate, 4 amount,
        /// 5 base, 6 type text and 7 included-in-price flag; column 2 is not read.
        /// </summary>
        private void ObtenerCompraImpuestoPorArray(Array impuestos, CompraDetalle detalle)
        {
            if (detalle.Impuestos == null) detalle.Impuestos = new List<CompraImpuesto>();
            
            ArrayList ids = new ArrayList();
            foreach (Array row in impuestos)
            {
                CompraImpuesto obj = new CompraImpuesto();
                int i = 0;
                decimal d = 0;
                bool b;
                bool actualizar = false;
                bool func, func2;
                int contador = 0;
                long longTemp = 0;
                func = long.TryParse(row.GetValue(0).ToString(), out longTemp); 
                // A non-positive or unparsable Id makes the row a new tax; a positive Id with no
                // match also falls back to a new one.
                if (longTemp > 0)
                {
                    obj = detalle.Impuestos.Where(c => c.Id == longTemp).ToList().FirstOrDefault();
                    if (obj == null)
                        obj = new CompraImpuesto();
                    else
                        actualizar = true;
                }

                func = int.TryParse(row.GetValue(1).ToString(), out contador);
                if (func)
                    obj.Numero = contador;

                // A tax type Id of 0 leaves Impuesto unchanged.
                func = int.TryParse(row.GetValue(9).ToString(), out i);
                if (func)
                    if (!i.Equals(0)) obj.Impuesto = new global::SuperADMINISTRADOR.Core.ImpuestoTipo { Id = i };

                // Unlike the numeric columns, name and type text are always overwritten with the
                // cell's string, even when it is empty.
                obj.NombreImpuesto = row.GetValue(8).ToString();

                func = decimal.TryParse(row.GetValue(3).ToString(), out d);
                if (func)
                    obj.Tasa = d;

                func = decimal.TryParse(row.GetValue(4).ToString(), out d);
                if (func)
                    obj.Importe = d;

                func = decimal.TryParse(row.GetValue(5).ToString(), out d);
                if (func)
                    obj.Base = d;

                obj.Tipo = row.GetValue(6).ToString();
                // bool.TryParse accepts only "True" or "False" in any letter case, so other text
                // such as "1" leaves IncluidoEnPrecio as it was.
                func2 = bool.TryParse(row.GetValue(7).ToString(), out b);
                if (func2)
                    obj.IncluidoEnPrecio = b;

                obj.Detalle = detalle;

                if (actualizar)
                {
                    ids.Add(obj.Id);
                }
                else
                {
                    detalle.Impuestos.Add(obj);
                }
            }

            // Same cleanup as for commissions: walking backwards, any tax with a non-zero Id that
            // no row updated is removed, while the new entries (Id 0) stay.
            int cantidad = detalle.Impuestos.Count;

            for (int i2 = cantidad; i2 > 0; i2--)
            {
                CompraImpuesto impuesto = detalle.Impuestos[i2 - 1];
                if (!impuesto.Id.Equals(0))
                {
                    bool flag = true;
                    if (ids.Contains(impuesto.Id))
                    {
                        flag = false;
                    }

                    if (flag)
                    {
                        detalle.Impuestos.Remove(impuesto);
                    }
                }
            }
        }
              

        /// <summary>
        /// Despite the name, no array is read: the purchase's stored extra charges are deleted and
        /// the ones now in memory are reset so they are written again as fresh rows.
        /// </summary>
        private void ObtenerCompraOtrosCargosPorArray(Compra compra)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serv = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // The delete must join the transaction of the current database so it commits or rolls
            // back together with the rest of the save.
            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            // A purchase with Id 0 has not been stored yet, so there are no old rows to delete.
            if (compra.Id != 0)
            {
                serv.ExecuteNonQuery(string.Format("delete tblCargosExtrasCompras where idCompra = {0}", compra.Id), transaccion);
            }

            if (compra.CargosExtras != null)
            {
                for (int j = 0; j < compra.CargosExtras.Count; j++)
                {
                    // Id 0 is the value this file treats as not yet saved; the back-reference ties
                    // each charge to the purchase being saved.
                    compra.CargosExtras[j].Id = 0;
                    compra.CargosExtras[j].Compra = compra;
                }
            }
        }

        /// <summary>
        /// Marks every other item as new with Id 0, fixes its Tipo to 1 and points it at the
        /// purchase; no rows are deleted here.
        /// </summary>
        private void ObtenerCompraOtroPorArray(Compra compra)
        {
            if (compra.Otros != null)
            {
                foreach (CompraOtro o in compra.Otros)
                {
                    o.Id = 0;
                    o.Tipo = 1;
                    o.Compra = compra;
                }
            }
        }

        /// <summary>
        /// Replaces the names, RFCs and addresses carried by the purchase with values read from the
        /// database, plus the logo name and motto from oSfd.
        /// </summary>
        private void RevisarEsquemaDeEmision(SerieFolioComprobanteCompra oSfd, Compra compra, bool esUpdate = false)
        {

            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serv = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // Every query below runs inside this transaction, so it can see rows written earlier
            // in the same unit of work.
            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            IServiciosEmpresa servEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            IServiciosProveedor servProveedor = (IServiciosProveedor)ctx.GetObject("ServiciosProveedor");
            IServiciosConsignadoA servConsignadoA = (IServiciosConsignadoA)ctx.GetObject("ServiciosConsignadoA");
            IServiciosSucursal servSucursal = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");
            //Esquema de emision de empresa
             DataTable dtEmpresa = serv.ObtenerDataTable
                (transaccion, "select e.nombre,e.rfc,e.curp,d.geneCalle,d.geneCiudad,d.geneColonia,d.geneCP,d.geneEntre,d.geneEstado,d.geneEstadoNombre,d.geneInternet,d.geneMunicipio,d.geneNumeroExterior,d.geneNumeroInterior,d.genePais,d.genePaisNombre,d.genePaisNombreCorto,d.geneTelefono,d.id,d.nombre,d.rfc  from tblEmpresas as e inner join tblDirecciones as d on d.id = e.idDireccion where e.id = " + compra.Empresa.Id);
            Empresa EmpresaEmision = new Empresa();
            if (dtEmpresa.Rows.Count > 0)
            {
                // Should the join return more than one row, the last row's values win because each
                // pass overwrites the same object.
                foreach (DataRow dr in dtEmpresa.Rows)
                {
                    EmpresaEmision.Nombre = dr[0].ToString();
                    EmpresaEmision.Rfc = dr[1].ToString();
                    EmpresaEmision.Curp = dr[2].ToString();
                    EmpresaEmision.Direccion = new Direccion();
                    EmpresaEmision.Direccion.Calle = dr[3].ToString();
                    EmpresaEmision.Direccion.Ciudad = dr[4].ToString();
                    EmpresaEmision.Direccion.Colonia = dr[5].ToString();
                    EmpresaEmision.Direccion.CodigoPostal = dr[6].ToString();
                    EmpresaEmision.Direccion.EntreCalle = dr[7].ToString();
                    // A NULL cell turns into an empty string through DBNull.ToString, so Estado,
                    // Pais and Id are parsed only when text is present and otherwise keep their
                    // defaults.
                    if (!string.IsNullOrEmpty(dr[8].ToString())) EmpresaEmision.Direccion.Estado = int.Parse(dr[8].ToString());
                    EmpresaEmision.Direccion.EstadoNombre = dr[9].ToString();
                    EmpresaEmision.Direccion.Internet = dr[10].ToString();
                    EmpresaEmision.Direccion.Municipio = dr[11].ToString();
                    EmpresaEmision.Direccion.NumeroExterior = dr[12].ToString();
                    EmpresaEmision.Direccion.NumeroInterior = dr[13].ToString();
                    if (!string.IsNullOrEmpty(dr[14].ToString())) EmpresaEmision.Direccion.Pais = int.Parse(dr[14].ToString());
                    EmpresaEmision.Direccion.PaisNombre = dr[15].ToString();
                    EmpresaEmision.Direccion.PaisNombreCorto = dr[16].ToString();
                    EmpresaEmision.Direccion.Telefono = dr[17].ToString();
                    if (!string.IsNullOrEmpty(dr[18].ToString())) EmpresaEmision.Direccion.Id = int.Parse(dr[18].ToString());
                    EmpresaEmision.Direccion.Nombre = dr[19].ToString();
                    EmpresaEmision.Direccion.Rfc = dr[20].ToString();
                }
            }
            //Esquema de emision de consignado A
            ConsignadoA ConsignadoAEmision = null;
            // ConsignadoAEmision stays null when there is no consignee or no row matches, and in
            // that case the consignee on the purchase is left untouched below.
            if (compra.ConsignadoA != null)
            {
                dtEmpresa = serv.ObtenerDataTable
                  (transaccion, " select ca.nombre,ca.rfc,d.geneCalle,d.geneCiudad,d.geneColonia,d.geneCP,d.geneEntre,d.geneEstado,d.geneEstadoNombre,d.geneInternet,d.geneMunicipio,d.geneNumeroExterior,d.geneNumeroInterior,d.genePais, d.genePaisNombre,d.genePaisNombreCorto,d.geneTelefono,d.id,d.nombre,d.rfc  from tblConsignadosA as ca inner join tblDirecciones as d on d.id = ca.idDireccion where ca.id = " + compra.ConsignadoA.Id);
                if (dtEmpresa.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtEmpresa.Rows)
                    {
                        ConsignadoAEmision = new ConsignadoA();
                        ConsignadoAEmision.Nombre = dr[0].ToString();
                        ConsignadoAEmision.RFC = dr[1].ToString();
                        ConsignadoAEmision.Direccion = new Direccion();
                        ConsignadoAEmision.Direccion.Calle = dr[2].ToString();
                        ConsignadoAEmision.Direccion.Ciudad = dr[3].ToString();
                        ConsignadoAEmision.Direccion.Colonia = dr[4].ToString();
                        ConsignadoAEmision.Direccion.CodigoPostal = dr[5].ToString();
                        ConsignadoAEmision.Direccion.EntreCalle = dr[6].ToString();
                        if (!string.IsNullOrEmpty(dr[7].ToString())) ConsignadoAEmision.Direccion.Estado = int.Parse(dr[7].ToString());
                        ConsignadoAEmision.Direccion.EstadoNombre = dr[8].ToString();
                        ConsignadoAEmision.Direccion.Internet = dr[9].ToString();
                        ConsignadoAEmision.Direccion.Municipio = dr[10].ToString();
                        ConsignadoAEmision.Direccion.NumeroExterior = dr[11].ToString();
                        ConsignadoAEmision.Direccion.NumeroInterior = dr[12].ToString();
                        if (!string.IsNullOrEmpty(dr[13].ToString())) ConsignadoAEmision.Direccion.Pais = int.Parse(dr[13].ToString());
                        ConsignadoAEmision.Direccion.PaisNombre = dr[14].ToString();
                        ConsignadoAEmision.Direccion.PaisNombreCorto = dr[15].ToString();
                        ConsignadoAEmision.Direccion.Telefono = dr[16].ToString();
                        if (!string.IsNullOrEmpty(dr[17].ToString())) ConsignadoAEmision.Direccion.Id = int.Parse(dr[17].ToString());
                        ConsignadoAEmision.Direccion.Nombre = dr[18].ToString();
                        ConsignadoAEmision.Direccion.Rfc = dr[19].ToString();
                    }
                }
            }
            //Esquema de emision de proveedor
            Proveedor ProveedorEmision = null;
            if (compra.Proveedor != null)
            {
                // A supplier Id of 0 or less clears the supplier from the purchase instead of
                // looking it up.
                if (compra.Proveedor.Id > 0)
                {
                    ProveedorEmision =  servProveedor.ObtenerProveedorComoReceptor(compra.Proveedor.Id);
                }
                else
                {
                    compra.Proveedor = null;
                }
            }
            //Esquema de emision de sucursal
            SucursalDTO SucursalEmision = new SucursalDTO();
            dtEmpresa = serv.ObtenerDataTable
                  (transaccion, "select s.id,s.clave,s.nombre,s.esEmpDom from tblSucursales as s  where id = " + compra.Sucursal.Id);
            if (dtEmpresa.Rows.Count > 0)
            {
                foreach (DataRow dr in dtEmpresa.Rows)
                {
                    // Id and Clave use int.Parse, so both must hold integer text; a bit column
                    // renders as "True" or "False", which bool.Parse accepts.
                    SucursalEmision.Id = int.Parse(dr[0].ToString());
                    SucursalEmision.Clave = int.Parse(dr[1].ToString());
                    SucursalEmision.Nombre = dr[2].ToString();
                    SucursalEmision.EsEmpDom = bool.Parse(dr[3].ToString());
                }
            }
            Direccion DireccionSucursalEmision = null;
            // EsEmpDom keeps its default of false when no branch row is found, so the address is
            // fetched in that case too.
            if (!SucursalEmision.EsEmpDom)
            {
                DireccionSucursalEmision =  servSucursal.ObtenerSucursalDireccion(new Sucursal() { Id = compra.Sucursal.Id });
                compra.Sucursal.Direccion = DireccionSucursalEmision;
            }

            //Reemplazar esquemas de emision
            if (EmpresaEmision != null)
            {
                // EmpresaEmision is always created above, so this copy runs even when the company
                // query returned no row.
                compra.Empresa.Direccion = EmpresaEmision.Direccion;
                compra.Empresa.Nombre = EmpresaEmision.Nombre;
                compra.Empresa.Rfc = EmpresaEmision.Rfc;
                compra.Empresa.NombreLogotipo = oSfd.NombreLogotipo;
                compra.Empresa.Curp = EmpresaEmision.Curp;
                compra.Empresa.Lema = oSfd.Lema;
            }
            if (ConsignadoAEmision != null)
            {
                compra.ConsignadoA.Direccion = ConsignadoAEmision.Direccion;
                compra.ConsignadoA.Nombre = ConsignadoAEmision.Nombre;
                compra.ConsignadoA.RFC = ConsignadoAEmision.RFC;
            }
            if (ProveedorEmision != null)
            {
                compra.Proveedor.Direccion = ProveedorEmision.Direccion;
                compra.Proveedor.Nombre = ProveedorEmision.Nombre;
                compra.Proveedor.Rfc = ProveedorEmision.Rfc;
                compra.Proveedor.Clave = ProveedorEmision.Clave;
                compra.Proveedor.Curp = ProveedorEmision.Curp;
            }
            if (SucursalEmision != null)
            {
                // SucursalEmision is never null, so the branch name and flag are always copied;
                // the address was already set above when needed.
                compra.Sucursal.Nombre = SucursalEmision.Nombre;
                compra.Sucursal.EsEmpDom = SucursalEmision.EsEmpDom;
            }
        }

        /// <summary>
        /// Returns pagare with each @@ placeholder replaced by data from the purchase;
        /// strFechaVencimientoCondicionPago must be day/month/year split by '/', or empty to use
        /// the issue date.
        /// </summary>
        private string ObtenerPagare(string pagare, Compra compra, string strFechaVencimientoCondicionPago)
        {
            System.Globalization.CultureInfo cultura = new System.Globalization.CultureInfo("es-MX");
            if (strFechaVencimientoCondicionPago == "") {
                // The format string's '/' takes the current culture's date separator, and the
                // Split calls below need it to be '/'.
                strFechaVencimientoCondicionPago = Convert.ToDateTime(compra.FechaEmision).ToString("dd/MM/yyyy");
            }

            string ret = pagare;
            // The long due date keeps day and year and puts the upper-case Spanish month name
            // between them; a month part of 03 gives MARZO.
            string strFechaVencimientoCondicionPagoLarga = strFechaVencimientoCondicionPago.Split('/')[0] + "/" + cultura.DateTimeFormat.GetMonthName(int.Parse(strFechaVencimientoCondicionPago.Split('/')[1])).ToUpper() + "/" + strFechaVencimientoCondicionPago.Split('/')[2];
            ret = ret.Replace("@@NOMBREEMISOR", compra.Empresa.Nombre);
            ret = ret.Replace("@@NOMBRERECEPTOR", compra.Proveedor.Nombre);
            // Total is printed with thousands grouping and two decimals, so 12345.6 becomes
            // 12,345.60 where the current culture uses those separators.
            ret = ret.Replace("@@IMPORTENUMERO", compra.Total.ToString("#,##0.00"));
            // The converter is set up to write the amount in Spanish words, with "PESOS" as
            // decimal separator and "00/100 M.N." as the mask for the cents.
            VelleLio.Base.Utils.ConvertirImporteALetras convertidorALetras = new VelleLio.Base.Utils.ConvertirImporteALetras();
            convertidorALetras.MascaraSalidaDecimal = "00/100 M.N.";
            convertidorALetras.ApocoparUnoParteEntera = true;
            convertidorALetras.SeparadorDecimalSalida = "PESOS";
            ret = ret.Replace("@@IMPORTELETRA", convertidorALetras.Espanol(compra.Total));
            ret = ret.Replace("@@FECHAVENCCORTO", strFechaVencimientoCondicionPago);
            ret = ret.Replace("@@FECHAVENCLARGO", strFechaVencimientoCondicionPagoLarga);
            ret = ret.Replace("@@FECHAVENCDIA", strFechaVencimientoCondicionPago.Split('/')[0]);
            ret = ret.Replace("@@FECHAVENCMES", strFechaVencimientoCondicionPago.Split('/')[1]);
            ret = ret.Replace("@@FECHAVENCNOMBREMESL", cultura.DateTimeFormat.GetMonthName(int.Parse(strFechaVencimientoCondicionPago.Split('/')[1])).ToUpper());
            // The short month name is the first three letters of the long one, so MARZO gives MAR.
            ret = ret.Replace("@@FECHAVENCNOMBREMESC", cultura.DateTimeFormat.GetMonthName(int.Parse(strFechaVencimientoCondicionPago.Split('/')[1])).ToUpper().Substring(0,3));
            ret = ret.Replace("@@FECHAVENCANIO4", strFechaVencimientoCondicionPago.Split('/')[2]);
            // Takes the last two digits of a four-digit year, which assumes the year part has four
            // characters.
            ret = ret.Replace("@@FECHAVENCANIO2", strFechaVencimientoCondicionPago.Split('/')[2].Substring(2, 2));
            ret = ret.Replace("@@FECHAFAC", Convert.ToDateTime(compra.FechaEmision).ToString("dd/MM/yyyy"));
            // This month name comes from the thread's current culture, not from the es-MX culture
            // used above.
            ret = ret.Replace("@@LARGOFECHAFACTURA", Convert.ToDateTime(compra.FechaEmision).ToString("dd/MMMM/yyyy").ToUpper());
            // A null Serie counts as empty, so Serie "A" with Folio 15 gives "A15" and a null
            // Serie gives "15".
            ret = ret.Replace("@@SERIEFOLIO", (compra.Serie != null ? compra.Serie : "") + compra.Folio);
            ret = ret.Replace("@@FACSERIE", compra.Serie != null ? compra.Serie : "");
            ret = ret.Replace("@@FACFOLIO", compra.Folio.ToString());
            ret = ret.Replace("@@RFCEMISOR", compra.Empresa.Rfc);
            ret = ret.Replace("@@CIUDADEMISOR", compra.Empresa.Direccion.Ciudad);
            ret = ret.Replace("@@ESTADOEMISOR", compra.Empresa.Direccion.EstadoNombre);
            // The address placeholders read the Direccion objects that RevisarEsquemaDeEmision
            // copies onto the company and supplier.
            ret = ret.Replace("@@DIRECCIONEMISOR", compra.Empresa.Direccion.DireccionFormatoReporte);
            ret = ret.Replace("@@RFCRECEPTOR", compra.Proveedor.Rfc);
            ret = ret.Replace("@@CIUDADRECEPTOR", compra.Proveedor.Direccion.Ciudad);
            ret = ret.Replace("@@ESTADORECEPTOR", compra.Proveedor.Direccion.EstadoNombre);
            ret = ret.Replace("@@DIRECCIONRECEPTOR", compra.Proveedor.Direccion.DireccionFormatoReporte);
            ret = ret.Replace("@@TELEFONORECEPTOR", compra.Proveedor.Direccion.Telefono);

            return ret;
        }

	}
}
