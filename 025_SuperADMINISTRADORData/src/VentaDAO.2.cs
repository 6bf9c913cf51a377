/*
 * Builds the rows for a sales verification report. One HQL query fetches VentaDetalle lines whose
 * sale was issued or canceled within a date window, and a second pass drops some canceled sales by
 * comparing their dates with fInicio and fFin. Each remaining line is then flattened into a
 * positional object array. The isDetalle flag picks both the sort order and the layout: a 64-slot
 * summary row, or an 87-slot detail row that adds article, quantity, price, delivery and
 * commission text. Column names are bound to array slots purely by position, so a slot index and
 * its name in colNames must always change together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Collections;
using VelleLio.Base.Utils;

namespace SuperADMINISTRADOR.Data
{
    public partial class VentaDAO : GenericNHibernateDAO<Venta, long>, IVentaDAO
    {
        /// <summary>
        /// Returns report rows for the sale lines whose sale was issued or canceled between fInicio
        /// and fFin, or on the single day fInicio when fFin is empty. A non-empty where must
        /// already start with the where keyword, because only the empty case adds it. orderBy is
        /// appended verbatim and only in detail mode, so it must be empty or a complete order by
        /// clause. The dates are parsed with Convert.ToDateTime and DateTime.Parse, so they must be
        /// in a format the current culture accepts.
        /// </summary>
        public IList<object> ObtenerVentaVerificador(string fInicio, string fFin, string where, string orderBy, bool isDetalle)
        {
            string queryString = string.Empty;
            string queryCont = string.Empty;
            // Stores the current NHibernate session in the shared db field. The summary branch
            // later runs its per-line commission query through db, so this assignment has to come
            // first.
            db = _sf.GetCurrentSession();

            // The query starts from VentaDetalle, so every result row is one sale line, and a sale
            // with several lines appears several times.
            queryString = " from VentaDetalle as vd";
            // Either opens the condition or chains the date filter onto the caller's condition
            // with and.
            if (where == "") where = " where "; else where += " and ";

            // Dates are compared as text: SQL Server style 112 renders each column as yyyymmdd,
            // and the bounds are formatted as yyyyMMdd. That text sorts in calendar order and
            // ignores the time of day. A line matches when its sale's emission or cancellation
            // date is in range. With an empty fFin only the exact day of fInicio matches;
            // otherwise both bounds are inclusive. The PermisoEmpresa.ScriptPermiso fragment is
            // spliced right after the company id, so the two must join into valid HQL.
            if (fFin == "")
            {
                where = where + "(vd.Venta.Empresa.Id" + PermisoEmpresa.ScriptPermiso + " (convert(varchar,vd.Venta.FechaEmision,112) = '" + Convert.ToDateTime(fInicio).ToString("yyyyMMdd") + "' or convert(varchar,vd.Venta.FechaCancelacion,112) = '" + Convert.ToDateTime(fInicio).ToString("yyyyMMdd") + "') ";
            }
            else
            {
                where = where + "(vd.Venta.Empresa.Id" + PermisoEmpresa.ScriptPermiso + " ((convert(varchar,vd.Venta.FechaEmision,112)>='" + Convert.ToDateTime(fInicio).ToString("yyyyMMdd") + "' and convert(varchar,vd.Venta.FechaEmision,112)<='" + Convert.ToDateTime(fFin).ToString("yyyyMMdd") + "') or  (convert(varchar,vd.Venta.FechaCancelacion,112)>='" + Convert.ToDateTime(fInicio).ToString("yyyyMMdd") + "' and convert(varchar,vd.Venta.FechaCancelacion,112)<='" + Convert.ToDateTime(fFin).ToString("yyyyMMdd") + "')) ";
            }
            // Detail mode keeps whatever ordering the caller passed.
            if (isDetalle == true)
            {

                queryString += where + orderBy;
            }

            if (isDetalle == false)
            {
                // Summary mode sorts by company, branch, document type, serie, folio, state and
                // emission date, so the lines of one sale stay next to each other.
                queryString += where + "  order by vd.Venta.Empresa.Clave asc, vd.Venta.Sucursal.Clave asc, vd.Venta.TipoComprobanteVenta.Clave asc, vd.Venta.Serie asc, vd.Venta.Folio asc, vd.Venta.Estado asc, vd.Venta.FechaEmision asc";
            }
            // The result is used as an ArrayList because lines are removed from it in place below.
            ArrayList _ventaDetalles = (ArrayList)FindObjectsByQuery(queryString, 1); ;
            // Positions to drop are collected first and removed only after the scan, so the loop
            // index stays aligned with the list while it runs.
            IList<int> indicesEliminar = new List<int>();
            for (int i = 0; i < _ventaDetalles.Count; i++)
            {
                // Only sales that have both a cancellation date and an emission date are checked.
                // Both values are turned into DateTime by parsing their string form.
                if (((VentaDetalle)_ventaDetalles[i]).Venta.FechaCancelacion != null && ((VentaDetalle)_ventaDetalles[i]).Venta.FechaEmision != null)
                {
                    DateTime fechaCanDT;
                    DateTime fechaEmiDT;
                    fechaCanDT = DateTime.Parse(((VentaDetalle)_ventaDetalles[i]).Venta.FechaCancelacion.ToString());
                    fechaEmiDT = DateTime.Parse(((VentaDetalle)_ventaDetalles[i]).Venta.FechaEmision.ToString());
                    // A sale canceled after it was issued, and issued before the window start, is
                    // dropped when it has an emission hour.
                    if (fechaCanDT > fechaEmiDT && fechaEmiDT < DateTime.Parse(fInicio))
                    {
                        if (((VentaDetalle)_ventaDetalles[i]).Venta.HoraEmision != null)
                        {
                            //si existe
                            if (!indicesEliminar.Contains(i))
                                indicesEliminar.Add(i);
                        }
                    }

                    // A sale canceled after it was issued, whose cancellation lies past fFin, is
                    // dropped when it has no emission hour. The two checks need opposite
                    // HoraEmision states, so a line is added at most once, and Contains guards
                    // against duplicates as well.
                    if (fechaCanDT > fechaEmiDT && fechaCanDT > DateTime.Parse(fFin))
                    {
                        if (((VentaDetalle)_ventaDetalles[i]).Venta.HoraEmision == null)
                        {
                            //no existe
                            if (!indicesEliminar.Contains(i))
                                indicesEliminar.Add(i);
                        }
                    }
                }
            }

            // The indices were collected in ascending order, so removing from the last one
            // backwards keeps the earlier ones valid. Example: to drop positions 2 and 5, position
            // 5 goes first, and position 2 still points at the right line.
            for (int a = indicesEliminar.Count - 1; a >= 0; a--)
            {
                _ventaDetalles.RemoveAt(indicesEliminar[a]);
            }

            // Becomes true if any line has commissions. It is written only into the first row:
            // slot 54 in summary mode, slot 81 in detail mode.
            bool existeCom = false;
            ArrayList detalle = new ArrayList();
            if (!isDetalle)
            {
                ArrayList _vc = new ArrayList();
                // First commission user key of each kind for the current line. They are declared
                // outside the loop and reset after each row, so one line's values never carry into
                // the next.
                int clvT = 0, clvV = 0;
                for (int i = 0; i < _ventaDetalles.Count; i++)
                {
                    // One slot per summary column name. Slots 55 and 56 are never set and stay
                    // null. Optional slots also stay null when their source is missing: client,
                    // consignee, unit, or a tax kind the line lacks.
                    object[] obj = new object[64];
                    obj.SetValue("", 0);
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.Empresa.Clave, 0);
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.Empresa.Nombre, 1);
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.Sucursal.Clave, 2);
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.Sucursal.Nombre, 3);
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.TipoComprobanteVenta.Clave, 4);
                    // Upper-casing writes back to the shared Venta entity, so every other line of
                    // the same sale sees the changed serie.
                    if (((VentaDetalle)_ventaDetalles[i]).Venta.Serie != null)
                    {
                        ((VentaDetalle)_ventaDetalles[i]).Venta.Serie = ((VentaDetalle)_ventaDetalles[i]).Venta.Serie.ToUpper();
                    }
                    string longSerieFolio = "";
                    longSerieFolio = ((VentaDetalle)_ventaDetalles[i]).Venta.Serie + ((VentaDetalle)_ventaDetalles[i]).Venta.Folio;
                    // When serie plus folio exceed 12 characters, the serie keeps only its tail so
                    // that the pair totals 12. Example: serie ABCDEFGHIJ with folio 12345 gives 15
                    // characters, and Substring(3) keeps DEFGHIJ. The trimmed value is written
                    // back to the entity, so later lines of the same sale already measure 12 and
                    // are not cut again.
                    if (longSerieFolio.Length > 12)
                    {
                        string singSeriFolio = ((VentaDetalle)_ventaDetalles[i]).Venta.Serie.Substring(longSerieFolio.Length - 12);
                        ((VentaDetalle)_ventaDetalles[i]).Venta.Serie = singSeriFolio;
                    }

                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.Serie, 5);
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.Folio, 6);
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.Estado, 7);
                    // Emission date and hour go through their string form to become plain DateTime
                    // values. Each slot stays null when its source is null.
                    if (((VentaDetalle)_ventaDetalles[i]).Venta.FechaEmision != null)
                        obj[8] = Convert.ToDateTime(((VentaDetalle)_ventaDetalles[i]).Venta.FechaEmision.ToString());
                    if (((VentaDetalle)_ventaDetalles[i]).Venta.HoraEmision != null)
                        obj[9] = Convert.ToDateTime(((VentaDetalle)_ventaDetalles[i]).Venta.HoraEmision.ToString());
                    if (((VentaDetalle)_ventaDetalles[i]).Venta.Cliente != null)
                    {
                        obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.Cliente.Clave, 10);
                        obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.Cliente.Nombre, 11);
                    }

                    // Currency is read without a null check, as are CuentaVenta and UsuarioElabora
                    // further down, so every sale is expected to have them.
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.Moneda.Clave, 12);
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.Moneda.Nombre, 13);
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.TipoCambio, 14);
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.TipoPago, 15);
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Total, 16);
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Subtotal, 17);
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.Total, 18);
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.TotalSubtotal, 19);
                    if (((VentaDetalle)_ventaDetalles[i]).UnidadMedida1 != null)
                    {
                        obj.SetValue(((VentaDetalle)_ventaDetalles[i]).UnidadMedida1.Nombre, 20);
                    }
                    if (((VentaDetalle)_ventaDetalles[i]).Venta.ConsignadoA != null)
                    {
                        obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.ConsignadoA.Clave, 21);
                        obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.ConsignadoA.Nombre, 22);
                    }
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.TextoComentario, 23);
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Descripcion, 24);
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.FechaCancelacion, 25);
                    // Working copy of the line subtotal. It is reduced by the G rate applied to
                    // the IEPS collected so far, before the IVA-included split.
                    decimal subTotal = ((VentaDetalle)_ventaDetalles[i]).Subtotal;
                    // Running sum of IT tax amounts, excluding tax id 2. Only IT entries that come
                    // before the G entry in the tax list affect the G calculation, so the order of
                    // Impuestos matters.
                    decimal subTotalIeps = 0;
                    // Each tax kind writes to a fixed amount slot and rate slot: E 26/44, T 27/45,
                    // G 28/46, IT 29/47, ILT 30/48, ISR 31/49, IVA 32/50. If a line has two taxes
                    // of the same kind, the later one overwrites the earlier.
                    for (int j = 0; j < ((VentaDetalle)_ventaDetalles[i]).Impuestos.Count; j++)
                    {
                        if (((VentaDetalle)_ventaDetalles[i]).Impuestos[j].Tipo == "E")
                        {
                            obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Impuestos[j].Importe, 26);
                            obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Impuestos[j].Tasa, 44);
                        }
                        if (((VentaDetalle)_ventaDetalles[i]).Impuestos[j].Tipo == "T")
                        {
                            obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Impuestos[j].Importe, 27);
                            obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Impuestos[j].Tasa, 45);
                        }
                        if (((VentaDetalle)_ventaDetalles[i]).Impuestos[j].Tipo == "G")
                        {
                            // Takes the G rate applied to the accumulated IEPS off the subtotal.
                            // Example: IEPS 8 at a G rate of 16 removes 1.28.
                            subTotal -= subTotalIeps * (((VentaDetalle)_ventaDetalles[i]).Impuestos[j].Tasa / 100);
                            obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Impuestos[j].Importe, 28);
                            // A rate whose decimals are all zeros is stored as its integer text.
                            // Example: 16.00 splits into 16 and 00; 00 empties once zeros are
                            // removed, so slot 46 gets 16. A rate of 10.50 leaves 5 after the
                            // removal, so the decimal value is kept.
                            if (((VentaDetalle)_ventaDetalles[i]).Impuestos[j].Tasa.ToString().Split('.')[1].Replace("0", "") == "")
                            {
                                obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Impuestos[j].Tasa.ToString().Split('.')[0], 46);
                            }
                            else
                            {
                                obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Impuestos[j].Tasa, 46);
                            }
                            // With IVA included, the line subtotal is gross, so it is split back.
                            // subtotal1 is the adjusted subtotal divided by 1 + rate/100, rounded
                            // to 2 places; the tax is the original subtotal minus subtotal1.
                            // Example: subtotal 116, prior IEPS 8, rate 16 gives 116 - 1.28 =
                            // 114.72. Then 114.72 / 1.16 = 98.8965..., which rounds to 98.90, and
                            // the tax is 116 - 98.90 = 17.10. These values replace slots 17 and
                            // 28.
                            if (((VentaDetalle)_ventaDetalles[i]).Venta.IvaIncluido)
                            {
                                decimal subtotal1 = decimal.Round(subTotal / (1 + (((VentaDetalle)_ventaDetalles[i]).Impuestos[j].Tasa / 100)), 2);
                                decimal impuesto1 = ((VentaDetalle)_ventaDetalles[i]).Subtotal - subtotal1;
                                obj.SetValue(subtotal1, 17);
                                obj.SetValue(impuesto1, 28);
                            }
                            // Taxable base of the G tax goes to slot 51, ImporteGravado.
                            obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Impuestos[j].Base, 51);
                        }
                        if (((VentaDetalle)_ventaDetalles[i]).Impuestos[j].Tipo == "IT")
                        {
                            obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Impuestos[j].Importe, 29);
                            obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Impuestos[j].Tasa, 47);
                            // SubTotalIeps is reported only for lines whose TipoIeps is IEPS.
                            if (((VentaDetalle)_ventaDetalles[i]).TipoIeps == "IEPS")
                                obj.SetValue(((VentaDetalle)_ventaDetalles[i]).SubTotalIeps, 52);
                            // IT entries with tax id 2 are left out of the running IEPS sum, so
                            // they do not reduce a later G subtotal.
                            if (((VentaDetalle)_ventaDetalles[i]).Impuestos[j].Impuesto.Id != 2)
                                subTotalIeps += ((VentaDetalle)_ventaDetalles[i]).Impuestos[j].Importe;
                        }
                        if (((VentaDetalle)_ventaDetalles[i]).Impuestos[j].Tipo == "ILT")
                        {
                            obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Impuestos[j].Importe, 30);
                            obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Impuestos[j].Tasa, 48);
                        }
                        if (((VentaDetalle)_ventaDetalles[i]).Impuestos[j].Tipo == "ISR")
                        {
                            obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Impuestos[j].Importe, 31);
                            obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Impuestos[j].Tasa, 49);
                        }
                        if (((VentaDetalle)_ventaDetalles[i]).Impuestos[j].Tipo == "IVA")
                        {
                            obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Impuestos[j].Importe, 32);
                            obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Impuestos[j].Tasa, 50);
                        }
                    }
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Id, 33);
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.Id, 34);
                    // EsDetalle is always 0 in summary rows.
                    obj.SetValue(0, 35);
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.Empresa.Id, 36);
                    // When the sale has any Otros entries, the first two are read, so such a sale
                    // is expected to carry at least two.
                    if (((VentaDetalle)_ventaDetalles[i]).Venta.Otros.Count > 0)
                    {
                        obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.Otros[0].Etiqueta, 37);
                        obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.Otros[0].Valor, 38);
                        obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.Otros[1].Etiqueta, 39);
                        obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.Otros[1].Valor, 40);
                    }
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.TotalIvaTrasladado, 41);
                    // Commissions are loaded with a separate HQL query per line through db, so
                    // summary mode runs one extra query for each row.
                    _vc = (ArrayList)db.CreateQuery("select vd.Comisiones from VentaDetalle as vd  where vd.Id  =" + ((VentaDetalle)_ventaDetalles[i]).Id).List();
                    if (_vc.Count > 0)
                    {
                        existeCom = true;
                        bool clTra = false, clVend = false;
                        // Only the first commission of type 1 sets clvT, and only the first of any
                        // other type sets clvV. The flags stop later commissions from overwriting
                        // them.
                        for (int k = 0; k < _vc.Count; k++)
                        {
                            if (((VentaComision)_vc[k]).TipoComision == 1)
                            {
                                if (!clTra)
                                    clvT = ((VentaComision)_vc[k]).Usuario.Clave;
                                clTra = true;
                            }
                            else
                            {
                                if (!clVend)
                                    clvV = ((VentaComision)_vc[k]).Usuario.Clave;
                                clVend = true;
                            }
                        }
                    }
                    obj.SetValue(clvT, 42);
                    obj.SetValue(clvV, 43);
                    // Reset so that the next line shows 0 when it has no commission of a kind.
                    clvT = 0; clvV = 0;
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.DescuentoGlobalProrrateado, 53);

                    // When the document type key is 50, these slots are negated: line total, line
                    // subtotal, sale total, sale subtotal, G tax and total IVA transferred. The
                    // dynamic cast lets the multiplication run on whatever numeric type each slot
                    // holds.
                    if ((dynamic)obj[4] == 50)
                    {
                        obj.SetValue((dynamic)obj[16] * -1, 16);
                        obj.SetValue((dynamic)obj[17] * -1, 17);
                        obj.SetValue((dynamic)obj[18] * -1, 18);
                        obj.SetValue((dynamic)obj[19] * -1, 19);
                        obj.SetValue((dynamic)obj[28] * -1, 28);
                        obj.SetValue((dynamic)obj[41] * -1, 41);
                    }

                    string nombreCondicion = string.Empty;
                    // Only the first payment's condition name is used; the text is empty when the
                    // sale has no payments.
                    if (((VentaDetalle)_ventaDetalles[i]).Venta.Pagos.Count > 0)
                    {
                        nombreCondicion = ((VentaDetalle)_ventaDetalles[i]).Venta.Pagos[0].Condicion.Nombre;
                    }
                    obj.SetValue(nombreCondicion, 57);
                    // Summary rows keep the raw PagoA number, while detail rows turn it into a
                    // label.
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.CuentaVenta.PagoA, 58);
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.UsuarioElabora.Clave, 59);
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.UsuarioElabora.Nombre, 60);

                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.TipoComprobanteVenta.Nombre, 61);
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.SerieDocumentoCopia, 62);
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.FolioDocumentoCopia, 63);
                    detalle.Add(obj);
                }

                // ExisteComision is set only on row 0, so readers must look at the first row for
                // it.
                if (detalle.Count > 0)
                    ((object[])(detalle[0])).SetValue(existeCom, 54);
            }
            else
            {
                for (int i = 0; i < _ventaDetalles.Count; i++)
                {
                    // One slot per name in the detail colNames list. Slots 34 and 35 are never
                    // filled, and slot 26 is always an empty string.
                    object[] obj = new object[87];
                    obj.SetValue("", 0);
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Id, 0);
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.Empresa.Clave, 1);
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.Empresa.Nombre, 2);
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.Sucursal.Clave, 3);
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.Sucursal.Nombre, 4);
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.TipoComprobanteVenta.Clave, 5);
                    if (((VentaDetalle)_ventaDetalles[i]).Venta.Serie != null)
                    {
                        ((VentaDetalle)_ventaDetalles[i]).Venta.Serie = ((VentaDetalle)_ventaDetalles[i]).Venta.Serie.ToUpper();
                    }
                    string longSerieFolio = "";
                    longSerieFolio = ((VentaDetalle)_ventaDetalles[i]).Venta.Serie + ((VentaDetalle)_ventaDetalles[i]).Venta.Folio;
                    if (longSerieFolio.Length > 12)
                    {
                        string singSeriFolio = ((VentaDetalle)_ventaDetalles[i]).Venta.Serie.Substring(longSerieFolio.Length - 12);
                        ((VentaDetalle)_ventaDetalles[i]).Venta.Serie = singSeriFolio;
                    }
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.Serie, 6);
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.Folio, 7);
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.Estado, 8);
                    if (((VentaDetalle)_ventaDetalles[i]).Venta.FechaEmision != null)
                        obj[9] = Convert.ToDateTime(((VentaDetalle)_ventaDetalles[i]).Venta.FechaEmision.ToString());
                    if (((VentaDetalle)_ventaDetalles[i]).Venta.HoraEmision != null)
                        obj[10] = Convert.ToDateTime(((VentaDetalle)_ventaDetalles[i]).Venta.HoraEmision.ToString());
                    if (((VentaDetalle)_ventaDetalles[i]).Venta.Cliente != null)
                    {
                        obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.Cliente.Clave, 11);
                        obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.Cliente.Nombre, 12);
                    }

                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.Moneda.Clave, 13);
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.Moneda.Nombre, 14);
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.TipoCambio, 15);
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.TipoPago, 16);
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Total, 17);
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Subtotal, 18);
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.Total, 19);
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.TotalSubtotal, 20);
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.TotalIvaTrasladado, 21);
                    // Detail mode reads UnidadMedida1Nombre directly on the line, not through
                    // UnidadMedida1.
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).UnidadMedida1Nombre, 22);
                    if (((VentaDetalle)_ventaDetalles[i]).Venta.ConsignadoA != null)
                    {
                        obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.ConsignadoA.Clave, 23);
                        obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.ConsignadoA.Nombre, 24);
                    }
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.TextoComentario, 25);
                    obj.SetValue("", 26);
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.FechaCancelacion, 27);
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Articulo.Clave, 28);
                    // In the description, the two-character sequence backslash-n becomes a space,
                    // and the cleaned text goes to both slot 29 and slot 80. Without a description
                    // the article name is used instead: slot 29 gets it cleaned, slot 80 gets it
                    // unchanged.
                    if (((VentaDetalle)_ventaDetalles[i]).Descripcion != "")
                    {
                        ((VentaDetalle)_ventaDetalles[i]).Descripcion = ((VentaDetalle)_ventaDetalles[i]).Descripcion.Replace("\\n", " ");
                        obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Descripcion, 29);
                        if (((VentaDetalle)_ventaDetalles[i]).Descripcion.Length > 42)
                        {
                            obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Descripcion, 80);
                        }
                        else
                        {
                            obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Descripcion, 80);
                        }
                    }
                    else
                    {
                        obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Articulo.Nombre.Replace("\\n", " "), 29);
                        if (((VentaDetalle)_ventaDetalles[i]).Articulo.Nombre.Length > 42)
                        {
                            obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Articulo.Nombre, 80);
                        }
                        else
                        {
                            obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Articulo.Nombre, 80);
                        }
                    }
                    // Quantity gets the same trailing-zero handling as tax rates: 5.000 becomes
                    // the text 5, while 2.500 stays a decimal.
                    if (((VentaDetalle)_ventaDetalles[i]).Cantidad1.ToString().Split('.')[1].Replace("0", "") == "")
                    {
                        obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Cantidad1.ToString().Split('.')[0].ToString(), 30);
                    }
                    else
                    {
                        obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Cantidad1, 30);
                    }
                    if (((VentaDetalle)_ventaDetalles[i]).UnidadMedida1 != null)
                    {
                        obj.SetValue(((VentaDetalle)_ventaDetalles[i]).UnidadMedida1.Decimales, 31);
                    }
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).PrecioBase, 32);
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).DescuentoUnidadMedida1, 33);
                    if (((VentaDetalle)_ventaDetalles[i]).CuentaInventario != null)
                    {
                        obj.SetValue(((VentaDetalle)_ventaDetalles[i]).CuentaInventario.Clave, 36);
                        obj.SetValue(((VentaDetalle)_ventaDetalles[i]).CuentaInventario.Nombre, 37);
                    }
                    // Slot 38 holds the number 0 when there is no second quantity, and otherwise a
                    // labeled string such as Segunda Cantidad: 3.5. Its type therefore varies from
                    // row to row.
                    if (((VentaDetalle)_ventaDetalles[i]).Cantidad2 == 0)
                    {
                        obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Cantidad2, 38);
                    }
                    else
                    {
                        obj.SetValue("Segunda Cantidad: " + ((VentaDetalle)_ventaDetalles[i]).Cantidad2, 38);
                    }
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).DescuentoUnidadMedida2, 39);
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.Id, 40);
                    if (((VentaDetalle)_ventaDetalles[i]).Venta.Vendedor != null)
                    {
                        obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.Vendedor.Clave, 41);
                        obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.Vendedor.Nombre, 42);
                    }
                    if (((VentaDetalle)_ventaDetalles[i]).Venta.Trabajador != null)
                    {
                        obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.Trabajador.Clave, 43);
                        obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.Trabajador.Nombre, 44);
                    }

                    // Same tax handling as the summary branch, with detail slots: E 45/46, T
                    // 47/48, G 49/50, IT 51/52, ILT 53/54, ISR 55/56, IVA 57/58.
                    Decimal subTotal = ((VentaDetalle)_ventaDetalles[i]).Subtotal;
                    Decimal subTotalIeps = 0;
                    for (int j = 0; j < ((VentaDetalle)_ventaDetalles[i]).Impuestos.Count; j++)
                    {
                        if (((VentaDetalle)_ventaDetalles[i]).Impuestos[j].Tipo == "E")
                        {
                            obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Impuestos[j].Importe, 45);
                            obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Impuestos[j].Tasa, 46);
                        }
                        if (((VentaDetalle)_ventaDetalles[i]).Impuestos[j].Tipo == "T")
                        {
                            obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Impuestos[j].Importe, 47);
                            obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Impuestos[j].Tasa, 48);
                        }
                        if (((VentaDetalle)_ventaDetalles[i]).Impuestos[j].Tipo == "G")
                        {
                            subTotal = subTotal - (subTotalIeps * (((VentaDetalle)_ventaDetalles[i]).Impuestos[j].Tasa / 100));
                            obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Impuestos[j].Importe, 49);
                            if (((VentaDetalle)_ventaDetalles[i]).Impuestos[j].Tasa.ToString().Split('.')[1].Replace("0", "") == "")
                            {
                                obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Impuestos[j].Tasa.ToString().Split('.')[0], 50);
                            }
                            else
                            {
                                obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Impuestos[j].Tasa, 50);
                            }

                            // Besides subtotal and tax, the unit base price is split with the same
                            // rate and rounded to 2 places. Example: 58 at rate 16 gives 50.00 in
                            // slot 32.
                            if (((VentaDetalle)_ventaDetalles[i]).Venta.IvaIncluido)
                            {
                                decimal subtotal1 = decimal.Round(subTotal / (1 + (((VentaDetalle)_ventaDetalles[i]).Impuestos[j].Tasa / 100)), 2);
                                decimal impuesto1 = ((VentaDetalle)_ventaDetalles[i]).Subtotal - subtotal1;
                                decimal precioBase = decimal.Round(((VentaDetalle)_ventaDetalles[i]).PrecioBase / (1 + (((VentaDetalle)_ventaDetalles[i]).Impuestos[j].Tasa / 100)), 2);
                                obj.SetValue(subtotal1, 18);
                                obj.SetValue(impuesto1, 49);
                                obj.SetValue(precioBase, 32);
                            }
                            // Base of the G tax goes to slot 76, ImporteGravado.
                            obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Impuestos[j].Base, 76);
                        }
                        if (((VentaDetalle)_ventaDetalles[i]).Impuestos[j].Tipo == "IT")
                        {
                            if (((VentaDetalle)_ventaDetalles[i]).TipoIeps == "IEPS")
                                obj.SetValue(((VentaDetalle)_ventaDetalles[i]).SubTotalIeps, 78);
                            if (((VentaDetalle)_ventaDetalles[i]).Impuestos[j].Impuesto.Id != 2)
                                subTotalIeps += ((VentaDetalle)_ventaDetalles[i]).Impuestos[j].Importe;
                            obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Impuestos[j].Importe, 51);
                            obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Impuestos[j].Tasa, 52);
                            if (((VentaDetalle)_ventaDetalles[i]).Venta.IvaIncluido)
                            {
                                decimal subtotal1 = ((VentaDetalle)_ventaDetalles[i]).Subtotal / (1 + (((VentaDetalle)_ventaDetalles[i]).Impuestos[j].Tasa / 100));
                                decimal impuesto1 = ((VentaDetalle)_ventaDetalles[i]).Subtotal - subtotal1;
                            }
                        }
                        if (((VentaDetalle)_ventaDetalles[i]).Impuestos[j].Tipo == "ILT")
                        {
                            obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Impuestos[j].Importe, 53);
                            obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Impuestos[j].Tasa, 54);
                        }
                        if (((VentaDetalle)_ventaDetalles[i]).Impuestos[j].Tipo == "ISR")
                        {
                            obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Impuestos[j].Importe, 55);
                            obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Impuestos[j].Tasa, 56);
                        }
                        if (((VentaDetalle)_ventaDetalles[i]).Impuestos[j].Tipo == "IVA")
                        {
                            obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Impuestos[j].Importe, 57);
                            obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Impuestos[j].Tasa, 58);
                        }
                    }
                    // Slots 63 and 64 are set only for sales with Otros entries; on other rows
                    // they stay null.
                    if (((VentaDetalle)_ventaDetalles[i]).Venta.Otros.Count > 0)
                    {
                        obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.Otros[0].Etiqueta, 59);
                        obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.Otros[0].Valor, 60);
                        obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.Otros[1].Etiqueta, 61);
                        obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.Otros[1].Valor, 62);
                        obj.SetValue(1, 63);
                        obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.Empresa.Id, 64);
                    }
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.DescuentoGlobalProrrateado, 65);
                    string cotiRem = "";
                    // Tipo.Clave picks the label prefix: 5 Cotización, 10 Pedido, 21 to 23
                    // Remisión. The key is zero-padded to two digits, so key 5 yields Cotización:
                    // 05 followed by the type name. Any other key leaves the text empty.
                    if (((VentaDetalle)_ventaDetalles[i]).Venta.TipoComprobanteVenta.Tipo.Clave == 5)
                    {
                        cotiRem = "Cotización: " + ((VentaDetalle)_ventaDetalles[i]).Venta.TipoComprobanteVenta.Tipo.Clave.ToString("00") + " " + ((VentaDetalle)_ventaDetalles[i]).Venta.TipoComprobanteVenta.Tipo.Nombre;
                    }
                    if (((VentaDetalle)_ventaDetalles[i]).Venta.TipoComprobanteVenta.Tipo.Clave == 10)
                    {
                        cotiRem = "Pedido: " + ((VentaDetalle)_ventaDetalles[i]).Venta.TipoComprobanteVenta.Tipo.Clave.ToString("00") + " " + ((VentaDetalle)_ventaDetalles[i]).Venta.TipoComprobanteVenta.Tipo.Nombre;
                    }
                    if (((VentaDetalle)_ventaDetalles[i]).Venta.TipoComprobanteVenta.Tipo.Clave == 21 || ((VentaDetalle)_ventaDetalles[i]).Venta.TipoComprobanteVenta.Tipo.Clave == 22 || ((VentaDetalle)_ventaDetalles[i]).Venta.TipoComprobanteVenta.Tipo.Clave == 23)
                    {
                        cotiRem = "Remisión: " + ((VentaDetalle)_ventaDetalles[i]).Venta.TipoComprobanteVenta.Tipo.Clave.ToString("00") + " " + ((VentaDetalle)_ventaDetalles[i]).Venta.TipoComprobanteVenta.Tipo.Nombre;
                    }
                    obj.SetValue(cotiRem, 66);
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.OrdenCompraCliente, 67);
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.OrdenCompraFecha, 68);

                    string nombreCondicion = string.Empty;
                    if (((VentaDetalle)_ventaDetalles[i]).Venta.Pagos.Count > 0)
                    {
                        nombreCondicion = ((VentaDetalle)_ventaDetalles[i]).Venta.Pagos[0].Condicion.Nombre;
                    }
                    obj.SetValue(nombreCondicion, 69);
                    string cnddlEntrega = "";
                    // The delivery text needs both a delivery type and a channel. FechaEntrega is
                    // read through .Value, so it must have a value whenever both are present.
                    if (((VentaDetalle)_ventaDetalles[i]).Venta.TipoEntrega != null && ((VentaDetalle)_ventaDetalles[i]).Venta.ConductoEntrega != null)
                        cnddlEntrega = ((VentaDetalle)_ventaDetalles[i]).Venta.TipoEntrega.Clave + " " + ((VentaDetalle)_ventaDetalles[i]).Venta.TipoEntrega.Nombre + " " + ((VentaDetalle)_ventaDetalles[i]).Venta.ConductoEntrega.Clave + " " + ((VentaDetalle)_ventaDetalles[i]).Venta.ConductoEntrega.Nombre + " " + ((VentaDetalle)_ventaDetalles[i]).Venta.FechaEntrega.Value.ToShortDateString();

                    obj.SetValue(cnddlEntrega, 70);
                    string otros = "";
                    // Each non-empty value replaces the text instead of adding to it, so slot 71
                    // ends with only the last Otros entry that has a value.
                    for (int otro = 0; otro < ((VentaDetalle)_ventaDetalles[i]).Venta.Otros.Count; otro++)
                    {
                        if (((VentaDetalle)_ventaDetalles[i]).Venta.Otros[otro].Valor != "")
                        {
                            otros = ((VentaDetalle)_ventaDetalles[i]).Venta.Otros[otro].Etiqueta + ": " + ((VentaDetalle)_ventaDetalles[i]).Venta.Otros[otro].Valor + "  ";
                        }
                    }
                    obj.SetValue(otros, 71);
                    string predial = ((VentaDetalle)_ventaDetalles[i]).CuentaPredial;
                    obj.SetValue(predial, 72);
                    string doceava = "";
                    if (((VentaDetalle)_ventaDetalles[i]).UnidadMedida2 != null)
                    {
                        doceava = ((VentaDetalle)_ventaDetalles[i]).UnidadMedida2.Nombre;
                    }
                    obj.SetValue(doceava, 73);
                    string vendedor = "";
                    string trabajador = "";
                    // Any commission on the line sets existeCom, including the one that the text
                    // loop below leaves out.
                    if (((VentaDetalle)_ventaDetalles[i]).Comisiones.Count > 0)
                    {
                        existeCom = true;
                    }
                    // The loop starts at index 1, so the first commission is not listed. Each
                    // entry appends a space, the user key padded to seven digits, the amount with
                    // grouping and two decimals, and the percent with one decimal. Example: key
                    // 42, amount 1234.5 and percent 5 give 0000042 1,234.50 5.0% under a culture
                    // with comma grouping. Type 1 goes to slot 74, all others to 75.
                    for (int cve = 1; cve < ((VentaDetalle)_ventaDetalles[i]).Comisiones.Count; cve++)
                    {
                        if (((VentaDetalle)_ventaDetalles[i]).Comisiones[cve].TipoComision == 1)
                        {
                            trabajador = trabajador + " " + (((VentaDetalle)_ventaDetalles[i]).Comisiones[cve].Usuario != null ? ((VentaDetalle)_ventaDetalles[i]).Comisiones[cve].Usuario.Clave.ToString("0000000") : "") + " " + ((VentaDetalle)_ventaDetalles[i]).Comisiones[cve].Importe.ToString("#,##0.00") + " " + ((VentaDetalle)_ventaDetalles[i]).Comisiones[cve].Porcentaje.ToString("#0.0") + "%";
                        }
                        else
                        {
                            vendedor = vendedor + " " + (((VentaDetalle)_ventaDetalles[i]).Comisiones[cve].Usuario != null ? ((VentaDetalle)_ventaDetalles[i]).Comisiones[cve].Usuario.Clave.ToString("0000000") : "") + " " + ((VentaDetalle)_ventaDetalles[i]).Comisiones[cve].Importe.ToString("#,##0.00") + " " + ((VentaDetalle)_ventaDetalles[i]).Comisiones[cve].Porcentaje.ToString("#0.0") + "%";
                        }
                    }
                    obj.SetValue(trabajador, 74);
                    obj.SetValue(vendedor, 75);
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Series, 77);
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.TipoComprobanteVenta.Nombre, 79);

                    int pag = ((VentaDetalle)_ventaDetalles[i]).Venta.CuentaVenta.PagoA;
                    // PagoA 2 is shown as Crédito, 1 as Contado, and any other value as Ninguno.
                    obj.SetValue(pag == 2 ? "Crédito" : pag == 1 ? "Contado" : "Ninguno", 82);
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.UsuarioElabora.Clave, 83);
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.UsuarioElabora.Nombre, 84);
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.SerieDocumentoCopia, 85);
                    obj.SetValue(((VentaDetalle)_ventaDetalles[i]).Venta.FolioDocumentoCopia, 86);

                    // For document type key 50, the detail row negates line subtotal, sale
                    // subtotal, total IVA transferred, G tax and taxable base. Line total and sale
                    // total keep their sign here.
                    if ((dynamic)obj[5] == 50)
                    {
                        obj.SetValue((dynamic)obj[18] * -1, 18);
                        obj.SetValue((dynamic)obj[20] * -1, 20);
                        obj.SetValue((dynamic)obj[21] * -1, 21);
                        obj.SetValue((dynamic)obj[49] * -1, 49);
                        obj.SetValue((dynamic)obj[76] * -1, 76);
                    }
                    detalle.Add(obj);
                }
                // Same first-row rule as in summary mode, here at slot 81.
                if (detalle.Count > 0)
                    ((object[])(detalle[0])).SetValue(existeCom, 81);
            }

            // Names are bound to slots by position only: the detail list has 87 names and the
            // summary list 64, matching the array sizes built above.
            string[] colNames = null;
            if (isDetalle)
                colNames = new string[] {
                    "IdDetalle",//0
                    "EmpresaClave",
                    "EmpresaNombre",
                    "SucursalClave",
                    "SucursalNombre",//4
                    "DocumentoClave",
                    "VentaSerie",
                    "VentaFolio",
                    "VentaEstado",
                    "VentaFecha",//9
                    "VentaHora",
                    "VentaClienteClave",
                    "VentaClienteNombre",
                    "VentaMonedaClave",
                    "VentaMonedaNombre",//14
                    "VentaTipoCambio",
                    "VentaTipoPago",
                    "VentadetalleTotal",
                    "VentadetalleSubtotal",
                    "VentaTotal",//19
                    "VentaSubtotal",
                    "TotalIvaTrasladado",
                    "VenDetUnidadMedida1Nombre",
                    "consignadoAClave",
                    "ConsignadoANombre",
                    "VentaTextoComentario",
                    "ventaDetalleDescripcion",
                    "FechaCancelacion",
                    "ArticuloClave",
                    "ArticuloNombre",//29
                    "VentaDetalleCantidad1",
                    "VentadetalleUnidad1",
                    "VentaDetallePrecioBase",
                    "DetalleDescuentoUnidadMedida1",
                    "ListaPrecioClave",//34
                    "ListaPrecioNombre",
                    "CuentaInvenClave",
                    "CuentaInvenNombre",
                    "VentaDetalleCantidad2",
                    "VentaDetalleDescuentoUnidadMedida2",
                    "IdVenta",//40
                    "VentaVendedorClave",
                    "VentaVendedorNombre",
                    "VentaTrabajadorClave",
                    "VentaTrabajadorNombre",
                    "IVATrasladadoExento",//45
                    "IVATrasladadoExentoTasa",
                    "IVATasa0",
                    "IVATasa0Tasa",
                    "IVATrasladado",
                    "IVATrasladadoTasa",//50
                    "IEPSTrasladado",
                    "IEPSTrasladadoTasa",
                    "ImpuestoLocal",
                    "ImpuestoLocalTasa",
                    "ISRRetenido",//55
                    "ISRRetenidoTasa",
                    "IVARetenido",
                    "IVARetenidoTasa",
                    "otroEtiqueta1",
                    "otroValor1",//60
                    "otroEtiqueta2",
                    "otroValor2",
                    "EsDetalle",
                    "IdEmpresa",
                    "DescuentoGlobal",//65
                    "CotPedRem",
                    "OrdenCompraCliente",
                    "OrdenCompraFecha",
                    "FormaPago",
                    "Entrega",//70
                    "Otros",
                    "cuentaPredial",
                    "UnidadMedida2",
                    "Vendedores",
                    "Trabajadores",//75
                    "ImporteGravado",
                    "Series",
                    "SubTotalIeps",
                    "DocumentoNombre",
                    "ArticuloNombreSub",//80
                    "ExisteComision",
                    "PagoA",
                    "UsuarioElaboraClave",
                    "UsuarioElaboraNombre",
                    "SerieCopia",
                    "FolioCopia"
                };
            else
                colNames = new string[] {
                    "EmpresaClave",
                    "EmpresaNombre",
                    "SucursalClave",
                    "SucursalNombre",
                    "DocumentoClave",
                    "VentaSerie",
                    "VentaFolio",
                    "VentaEstado",
                    "VentaFecha",
                    "VentaHora",
                    "VentaClienteClave",
                    "VentaClienteNombre",
                    "VentaMonedaClave",
                    "VentaMonedaNombre",
                    "VentaTipoCambio",
                    "VentaTipoPago",
                    "VentadetalleTotal",
                    "VentadetalleSubtotal",
                    "VentaTotal",
                    "VentaSubtotal",
                    "VenDetUnidadMedida1Nombre",
                    "consignadoAClave",
                    "ConsignadoANombre",
                    "VentaTextoComentario",
                    "ventaDetalleDescripcion",
                    "FechaCancelacion",
                    "IVATrasladadoExento",
                    "IVATasa0",
                    "IVATrasladado",
                    "IEPSTrasladado",
                    "ImpuestoLocal",
                    "ISRRetenido",
                    "IVARetenido",
                    "IdDetalle",
                    "IdVenta",
                    "EsDetalle",
                    "IdEmpresa",
                    "otroEtiqueta1",
                    "otroValor1",
                    "otroEtiqueta2",
                    "otroValor2",
                    "TotalIvaTrasladado",
                    "ComTrabajador",
                    "ComVendedor",
                    "IVATrasladadoExentoTasa",
                    "IVATasa0Tasa",
                    "IVATrasladadoTasa",
                    "IEPSTrasladadoTasa",
                    "ImpuestoLocalTasa",
                    "ISRRetenidoTasa",
                    "IVARetenidoTasa",
                    "ImporteGravado",
                    "SubTotalIeps",
                    "DescuentoGlobal",
                    "ExisteComision",
                    "ListaPrecioClave",
                    "ListaPrecioNombre",
                    "FormaPago",
                    "PagoA",
                    "UsuarioElaboraClave",
                    "UsuarioElaboraNombre",
                    "DocumentoNombre",
                    "SerieCopia",
                    "FolioCopia"
                };

            // Both layouts are passed to Tools.GetDynamicObjects with their rows, their column
            // names and the label Venta. The result is cast to IList<object> for the caller.
            object objColecction;
            if (isDetalle)
                objColecction = Tools.GetDynamicObjects(detalle, colNames, "Venta");
            else
                objColecction = Tools.GetDynamicObjects(detalle, colNames, "Venta");
            return (IList<object>)objColecction;
        }
    }
}
