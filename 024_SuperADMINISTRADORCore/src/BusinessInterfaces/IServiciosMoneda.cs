/*
 * Extends the generic int-keyed Moneda service with lookups by id for billing, invoices, vouchers
 * and currency type, plus a list read through SQL. It also returns the ids of the first currency
 * and of the foreign currency, and gives an exchange-rate query by year, month and day.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosMoneda : IGenericServices<Moneda, int>
    {
        Moneda ObtenerMonedaFacturacion(int id);
        IList<Moneda> ObtenerMonedasSQL();
        decimal ObtenerTipoCambioBANXICO(int anio, int mes, int dia);
        /// <summary>
        /// Takes the caller's SqlTransaction, so the caller opens and ends the transaction this
        /// read joins.
        /// </summary>
        Moneda ObtenerMonedaParaFactura(int idMoneda, SqlTransaction trans);
        int ObtenerIdMonedaExtranjera();
        int ObtenerPrimerMoneda();
        int ObtenerTipoMoneda(int id);
        Moneda ObtenerMonedaComprobante(int id);

        Moneda ObtenerMoneda(int clave, string descripcion, int tipomoneda, int idioma, string nombresingular, string nombreplural, string leyendacentavos ,int decimalesRedondear, string comentarios, int Id, string fechaBaja, string claveEstandarMoneda);
    }
}
