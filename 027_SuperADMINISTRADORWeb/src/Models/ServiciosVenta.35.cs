/*
 * Part of the ServiciosVenta sales service. One method walks a list of VentaDetalle and flattens
 * each detail into a positional row of values. Taxes and commissions are packed into that row as
 * bracketed, single-quoted text arrays. The private Obt* helpers coerce boxed values (such as
 * data-row fields) into typed values, rounding amounts to two decimals where asked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Transaction.Interceptor;
using VelleLio.CFD.Core;
using System.Web;
using NHibernate;
using NHibernate.Criterion;
using System.Xml.Serialization;
using System.Web.Services.Protocols;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosVenta : ServiciosBarraBotones<Venta, Int64>, IServiciosVenta
    {
        public IList<VentaDetalle> ConvertirArrayenVentaDetalle(IList<object> detalle)
        {
            IList<object> ary = new List<object>();
            IList<VentaDetalle> formatoDetalleRetencion = new List<VentaDetalle>();
            foreach (VentaDetalle vd in formatoDetalleRetencion)
            {
                // Each row is positional: the order of the Add calls fixes each column's index, so
                // inserting, removing or reordering any Add shifts every later column for whatever
                // reads the row.
                IList<object> r = new List<object>();
                r.Add(0);
                r.Add(vd.Aduana);
                // Dates are written as culture-dependent short date strings, and a missing date
                // becomes an empty string rather than null.
                r.Add(vd.AduanaFecha.HasValue ? Convert.ToDateTime(vd.AduanaFecha).ToShortDateString() : "");
                r.Add(vd.AduanaPedimento);
                r.Add(vd.Articulo.Id);
                r.Add(vd.Cantidad1);
                r.Add(vd.Cantidad2);
                r.Add(vd.CodigoBarra);
                r.Add(vd.CostoVenta);
                r.Add(vd.CuentaInventario != null ? vd.CuentaInventario.Id : 0);
                r.Add(vd.CuentaPredial);
                r.Add(vd.Descripcion);
                r.Add(vd.DescuentoGlobalProrrateado);
                r.Add(vd.DescuentoUnidadMedida1);
                r.Add(vd.DescuentoUnidadMedida2);
                r.Add(vd.DescuentoUnidadMedidaTotal);
                r.Add(vd.DocumentoFuente != null ? vd.DocumentoFuente.Id : 0);
                r.Add(0);
                r.Add(vd.Moneda != null ? vd.Moneda.Id : 0);
                r.Add(vd.OrdenCompraCliente);
                r.Add(vd.OrdenCompraFecha.HasValue ? Convert.ToDateTime(vd.OrdenCompraFecha).ToShortDateString() : "");
                r.Add(vd.Partida);
                r.Add(vd.Series);
                r.Add(vd.Subtotal);
                r.Add(vd.TipoRenglon);
                r.Add(vd.Total);
                r.Add(vd.UnidadMedida1 != null ? vd.UnidadMedida1.Id : 0);
                r.Add(vd.UnidadMedida2 != null ? vd.UnidadMedida2.Id : 0);
                r.Add(vd.PrecioBase);

                // Taxes become one string such as "[['0','1',...],['0','2',...]]": twelve quoted
                // fields per tax, with a comma only between entries. The i < ni check prevents a
                // trailing comma, so no taxes gives "[]".
                StringBuilder impuestos = new StringBuilder();
                int i = 0;
                if (vd.Impuestos == null)
                {
                    // A null tax list is replaced on the detail itself, so the VentaDetalle is
                    // changed as a side effect.
                    vd.Impuestos = new List<VentaImpuesto>();
                }
                int ni = vd.Impuestos.Count;
                impuestos.Append("[");
                foreach (VentaImpuesto vi in vd.Impuestos)
                {
                    impuestos.Append("[");
                    impuestos.Append("'0',");
                    impuestos.Append("'" + vi.Numero + "',");
                    impuestos.Append("'" + vi.IdImpuesto + "',");
                    impuestos.Append("'" + vi.Tasa + "',");
                    impuestos.Append("'" + vi.Importe + "',");
                    impuestos.Append("'" + vi.Base + "',");
                    impuestos.Append("'" + vi.Tipo + "',");
                    impuestos.Append("'" + vi.IncluidoEnPrecio + "',");
                    impuestos.Append("'" + vi.NombreImpuesto + "',");
                    // Each tax must have its Impuesto set, because both its Id and its Clave are
                    // read here.
                    impuestos.Append("'" + vi.Impuesto.Id.ToString() + "',");
                    impuestos.Append("'" + vi.ImpuestoId.ToString() + "',");
                    impuestos.Append("'" + vi.Impuesto.Clave.ToString() + "'");
                    impuestos.Append("]");
                    i++;
                    if (i < ni)
                    {
                        impuestos.Append(",");
                    }
                }
                impuestos.Append("]");
                r.Add(impuestos.ToString());
                r.Add(vd.UnidadMedida1Nombre);

                // Commissions use the same bracketed text form, and a null list yields "[]". Each
                // commission needs Usuario and Linea set, because their Ids are read.
                StringBuilder comisiones = new StringBuilder();
                comisiones.Append("[");
                i = 0;
                int nc = 0;
                if (vd.Comisiones != null)
                {
                    nc = vd.Comisiones.Count;
                }
                if (vd.Comisiones != null)
                {
                    foreach (VentaComision c in vd.Comisiones)
                    {
                        comisiones.Append("[");
                        comisiones.Append("'0',");
                        comisiones.Append("'" + c.TipoComision + "',");
                        comisiones.Append("'" + c.Usuario.Id.ToString() + "',");
                        comisiones.Append("'" + c.Linea.Id.ToString() + "',");
                        comisiones.Append("'" + c.Base + "',");
                        comisiones.Append("'" + c.Porcentaje + "',");
                        comisiones.Append("'" + c.Importe + "',");
                        comisiones.Append("]");
                        i++;
                        if (i < nc)
                        {
                            comisiones.Append(",");
                        }
                    }
                }
                comisiones.Append("]");
                r.Add(comisiones.ToString());

                r.Add(vd.Articulo.NombreCorto);
                // The empty-string entries only hold column positions so that later values land at
                // their expected indexes.
                r.Add("");
                r.Add("");
                r.Add("");
                r.Add(""); r.Add(""); r.Add(""); r.Add(""); r.Add("");
                r.Add(vd.SubTotalQueGravaIva);
                r.Add("");
                r.Add("");
                r.Add(""); r.Add(""); r.Add(""); r.Add("");
                r.Add(string.IsNullOrEmpty(vd.OtrasConversiones) ? "" : vd.OtrasConversiones);
                r.Add(vd.PrecioBaseAntesDescuento);

                r.Add("");
                r.Add(""); r.Add(""); r.Add(""); r.Add(""); r.Add(""); r.Add(""); r.Add("");r.Add(""); r.Add(""); r.Add(""); r.Add(""); r.Add(""); r.Add(""); r.Add(""); r.Add(""); r.Add("");

                r.Add("");
                r.Add(""); r.Add(""); r.Add("");r.Add(""); r.Add(""); r.Add(""); r.Add(""); r.Add(""); r.Add("");
                r.Add("");
                r.Add("");
                r.Add(vd.CostoLista);
                r.Add("");
                r.Add(vd.IdOrdenTrabajoDetalle);
                r.Add(vd.ConsignadoA != null ? vd.ConsignadoA.Id : 0);
                // The row is stored as an object array in ary, one array per detail.
                ary.Add(Enumerable.ToArray(r));
            }

            return formatoDetalleRetencion;
        }

        /// <summary>
        /// Rounding goes through the "0.00" format and back: for example 12.3456 becomes "12.35"
        /// and then 12.35m. A null valor gives 0, while DBNull throws InvalidCastException.
        /// </summary>
        private decimal ObtDec(object valor, Boolean dosDcimales = true)
        {
            decimal dtt = Convert.ToDecimal(valor);
            if (dosDcimales)
            {
                dtt = Convert.ToDecimal(dtt.ToString("0.00"));
            }
            return dtt;
        }
        private int ObtInt(object valor)
        {
            int dtt = Convert.ToInt32(valor);
            return dtt;
        }
        private Int64 ObtInt64(object valor)
        {
            Int64 dtt = Convert.ToInt64(valor);
            return dtt;
        }
        private DateTime ObtDat(object valor)
        {
            DateTime d = Convert.ToDateTime(valor);
            return d;
        }

        /// <summary>
        /// DBNull maps to null and any other value is converted. A C# null valor is not accepted,
        /// since GetType is called on it.
        /// </summary>
        private DateTime? ObtDatN(object valor)
        {
            DateTime? d = null;
            if (valor.GetType() != typeof(DBNull))
            {
                d = Convert.ToDateTime(valor);
            }
            return d;
        }

        /// <summary>
        /// The value is multiplied by tipoCambio only when monedaNacional is set and the rate is
        /// positive, negated only when restarNC is set and tipoDeTipo is 50, and then rounded to
        /// two decimals. Example: 100 with rate 17.5 gives 1750, then -1750 when negated, returned
        /// as -1750.00.
        /// </summary>
        private double ObtDouMN(object valor, bool monedaNacional = false, decimal tipoCambio = 0, bool restarNC = false, int tipoDeTipo = 0)
        {
            decimal valorDec = Convert.ToDecimal(valor);
            if (monedaNacional && tipoCambio > 0)
            {
                valorDec = Convert.ToDecimal(valorDec * tipoCambio);
            }
            if (restarNC && tipoDeTipo == 50)
            {
                valorDec = valorDec * -1;
            }
            double vazenroRellver = Convert.ToDouble(valorDec.ToString("0.00"));
            return vazenroRellver;
        }

        private bool ObtBool(object valor)
        {
            bool dtt = Convert.ToBoolean(valor);
            return dtt;
        }

        /// <summary>
        /// Uses the value's own ToString, so a null valor throws and DBNull gives an empty string.
        /// </summary>
        private String ObtStr(object valor)
        {
            String dtt = valor.ToString();
            return dtt;
        }
    }
}
