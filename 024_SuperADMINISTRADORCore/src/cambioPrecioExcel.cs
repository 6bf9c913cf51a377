/*
 * Carries one price-change row: company and branch keys as integers, the article key and name as
 * strings, and three decimals named Costo, Divisor and Candado. The class has no `[DataContract]`
 * attribute; DataContractSerializer still handles such plain types by serializing all public
 * read/write properties.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    public class CambioPrecioExcel
    {
        private Int32 claveEmpresa;
        private Int32 claveSucursal;
        private String claveArticulo;
        private String nombreArticulo;
        /// <summary>
        /// No code relates or validates the three decimals; each defaults to 0, including Divisor,
        /// until set.
        /// </summary>
        private Decimal costo;
        private Decimal  divisor;
        private Decimal candado;

        public Int32 ClaveEmpresa
        {
            get { return claveEmpresa; }
            set { claveEmpresa = value; }
        }

        public Int32 ClaveSucursal
        {
            get { return claveSucursal; }
            set { claveSucursal = value; }
        }

        public String ClaveArticulo
        {
            get { return claveArticulo; }
            set { claveArticulo = value; }
        }

        public String NombreArticulo
        {
            get { return nombreArticulo; }
            set { nombreArticulo = value; }
        }

        public Decimal Costo
        {
            get { return costo; }
            set { costo = value; }
        }

        public Decimal Divisor
        {
            get { return divisor; }
            set { divisor = value; }
        }

        public Decimal Candado
        {
            get { return candado; }
            set { candado = value; }
        }
    }
}
