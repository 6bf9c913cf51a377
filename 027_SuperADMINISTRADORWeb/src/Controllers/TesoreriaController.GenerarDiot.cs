using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.Security;
using VelleLio.Base.View;
using VelleLio.CFD.Core;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// The DIOT of a month made from the treasury's movements (GenerarDeclaracion, when the DIOT is not made from the
    /// accounting entries): ServiciosMovimientoTesoreria.generarDiot writes the month's rows of tblDiot; a row's edit and
    /// its mark as not used in the declaration's maintenance.
    /// </summary>
    public partial class TesoreriaController
    {
        /// <summary>
        /// Makes the month's DIOT and answers, as Contabilidad/GenerarDIOT does, the taxed, exempt and zero-rate
        /// subtotals in message and the totals by tax (then zero rate, exempt and the total) as Base64 JSON in Lista;
        /// the rows are left for Reportes/Visualizador.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GenerarDiot(int idEmpresa, int mes, int anio)
        {
            try
            {
                var servicios = (IServiciosMovimientoTesoreria)ContextRegistry.GetContext().GetObject("ServiciosMovimientoTesoreria");
                List<Diot> lista = servicios.generarDiot(idEmpresa, mes, anio).ToList();
                DateTime inicio = new DateTime(anio, mes, 1), fin = new DateTime(anio, mes, DateTime.DaysInMonth(anio, mes));
                Session.Add("ImpresionParametros", new ParametrosReporteDTO
                {
                    Titulo = "Diot (Declaración Informativa de Operaciones con Terceros) " + inicio.ToString("dd/MM/yyyy") + " al " + fin.ToString("dd/MM/yyyy"),
                    TipoReporte = "true", Entidad = "Diot", Reporte = "Generar Declaracíon", Hql = "", IsTotalesDetalles = "", NombrePantalla = "",
                    NumeroCeros = "", ExtraParams = "", OcultarEncabezados = false
                });
                Session.Add("ImpresionListObject", lista);
                decimal gravado = lista.Sum(d => d.SubtotalGrabado), exento = lista.Sum(d => d.SubtotalExento), tasa0 = lista.Sum(d => d.SubtotalTasa0);
                List<DiotTotal> totales = lista.Where(d => Math.Round(d.SubtotalGrabado, 2) != 0).GroupBy(d => d.TipoImpuesto)
                    .Select(g => new DiotTotal { Nombre = g.Key, Importe = g.Sum(d => d.SubtotalGrabado) }).ToList();
                totales.Add(new DiotTotal { Nombre = "Tasa 0%", Importe = tasa0 });
                totales.Add(new DiotTotal { Nombre = "Tasa Exento", Importe = exento });
                totales.Add(new DiotTotal { Nombre = "Total", Importe = gravado + exento + tasa0 });
                return new JsonDataResult("{success:true,message:'" + gravado + "|" + exento + "|" + tasa0 + "',Lista:'" + EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(totales)) + "'}");
            }
            catch (Exception e)
            {
                return Fallo(e);
            }
        }

        /// <summary>
        /// The row of the declaration's maintenance that its edit popup sends (diot: JSON), saved in place: supplier,
        /// its DIOT kinds, invoice, date, reference, amounts and taxes, currency, tax id and country.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ActualizarDeclaracion(string diot)
        {
            try
            {
                var d = (Diot)JsonManager.ConvertJsonToObject(typeof(Diot), diot);
                var transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
                using (var cmd = new SqlCommand(@"update tblDiot set proveedorClave = @proveedorClave, proveedorNombre = @proveedorNombre, proveedorRFC = @proveedorRFC,
                        idTiposOpTerceros = @idTiposOpTerceros, idOperacion = @idOperacion, factura = @factura, fecha = @fecha, referencia = @referencia,
                        subTotal = @subTotal, subtotalGrabado = @subtotalGrabado, ivaGrabado = @ivaGrabado, ivaRetenido = @ivaRetenido, isrRetenido = @isrRetenido,
                        subtotalTasa0 = @subtotalTasa0, subtotalExento = @subtotalExento, ivaBonificacion = @ivaBonificacion, idMoneda = @idMoneda,
                        tipoCambio = @tipoCambio, tax = @tax, paisNombre = @paisNombre where id = @id", transaccion.Connection, transaccion))
                {
                    object[] valores =
                    {
                        "@proveedorClave", d.ProveedorClave, "@proveedorNombre", d.ProveedorNombre, "@proveedorRFC", d.ProveedorRFC,
                        "@idTiposOpTerceros", d.TiposOpTerceros == null ? null : (object)d.TiposOpTerceros.Id, "@idOperacion", d.Operacion == null ? null : (object)d.Operacion.Id,
                        "@factura", d.Factura, "@fecha", d.Fecha, "@referencia", d.Referencia, "@subTotal", d.SubTotal, "@subtotalGrabado", d.SubtotalGrabado,
                        "@ivaGrabado", d.IvaGrabado, "@ivaRetenido", d.IvaRetenido, "@isrRetenido", d.IsrRetenido, "@subtotalTasa0", d.SubtotalTasa0,
                        "@subtotalExento", d.SubtotalExento, "@ivaBonificacion", d.IvaBonificacion, "@idMoneda", d.Moneda == null ? null : (object)d.Moneda.Id,
                        "@tipoCambio", d.TipoCambio, "@tax", d.Tax, "@paisNombre", d.PaisNombre, "@id", d.Id
                    };
                    for (int i = 0; i < valores.Length; i += 2)
                        cmd.Parameters.AddWithValue((string)valores[i], valores[i + 1] ?? DBNull.Value);
                    cmd.ExecuteNonQuery();
                }
                return new JsonDataResult("{success:true}");
            }
            catch (Exception e)
            {
                return Fallo(e);
            }
        }

        /// <summary>
        /// The row clicked in the declaration's maintenance (diot: JSON) marked as not used: left out of every month's
        /// declaration, as leaving it out by its check does (ServiciosDiot.CambiarEstadoMovimientoDiot).
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult MarcarNoUsado(string diot, int mes, int anio)
        {
            var d = (Diot)JsonManager.ConvertJsonToObject(typeof(Diot), diot);
            ServiciosDiot().CambiarEstadoMovimientoDiot(d.Id, mes, anio, false);
            return new JsonDataResult("{success:true}");
        }
    }
}
