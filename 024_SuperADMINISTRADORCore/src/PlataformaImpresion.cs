/*
 * Flat, attribute-free record of one shipment laid out for printing. It splits sending and
 * receiving company and branch into separate key and name strings, and adds date, folio, platform
 * name, day count, status, delay flag, ten Estado strings and nine nullable dates.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    public class PlataformaImpresion
    {   
        public String EmpresaEnviaClave { get; set; }
        public String EmpresaEnviaNombre { get; set; }
        public String EmpresaRecibeClave { get; set; }
        public String EmpresaRecibeNombre { get; set; }
        public String SucursalEnviaClave { get; set; }
        public String SucursalEnviaNombre { get; set; }
        public String SucursalRecibeClave { get; set; }
        public String SucursalRecibeNombre { get; set; }
        public DateTime Fecha { get; set; }
        public Int64 Folio { get; set; }
        public String Observaciones { get; set; }
        public String PlataformaNombre { get; set; }
        public Int32 Dias { get; set; }
        public String Estado { get; set; }
        public Boolean Retrasado { get; set; }

        public String Estado1 { get; set; }
        public String Estado2 { get; set; }
        public String Estado3 { get; set; }
        public String Estado4 { get; set; }
        public String Estado5 { get; set; }
        public String Estado6 { get; set; }
        public String Estado7 { get; set; }
        public String Estado8 { get; set; }
        public String Estado9 { get; set; }
        public String Estado10 { get; set; }

        /// <summary>
        /// Nine nullable dates, the same count as the nullable stage dates of EnvioPlataforma;
        /// nothing here ties a slot to a stage.
        /// </summary>
        public DateTime? Fecha1 { get; set; }
        public DateTime? Fecha2 { get; set; }
        public DateTime? Fecha3 { get; set; }
        public DateTime? Fecha4 { get; set; }
        public DateTime? Fecha5 { get; set; }
        public DateTime? Fecha6 { get; set; }
        public DateTime? Fecha7 { get; set; }
        public DateTime? Fecha8 { get; set; }
        public DateTime? Fecha9 { get; set; }

        public Int32 Contenido { get; set; }

        /// <summary>
        /// Uses the observable list type rather than the IList on EnvioPlataforma, and starts null
        /// until assigned.
        /// </summary>
        public ListaMercanciaRepartidaSucursales MercanciaRepartidaSucursales { get; set; }
    }
}
