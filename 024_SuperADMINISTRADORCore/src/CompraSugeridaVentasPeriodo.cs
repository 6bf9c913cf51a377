/*
 * Holds one row of period sales figures for an article: company, branch and account keys with
 * names, a year, month and day split, the article key and name, and decimal sales, average cost,
 * two deviation values and a cost amount. The first five properties are declared ahead of their
 * backing fields, which C# allows because member order within a class does not affect compilation.
 * No property computes or checks anything.
 */
using System;

namespace SuperADMINISTRADOR.Core {
    public class CompraSugeridaVentasPeriodo {
        public CompraSugeridaVentasPeriodo() {
        }

        public int ClaveEmpresa {
            get { return claveEmpresa; }
            set { claveEmpresa = value; }
        }

        public string NombreEmpresa {
            get { return nombreEmpresa; }
            set { nombreEmpresa = value; }
        }

        public int ClaveSucursal {
            get { return claveSucursal; }
            set { claveSucursal = value; }
        }

        public string NombreSucursal {
            get { return nombreSucursal; }
            set { nombreSucursal = value; }
        }

        public int ClaveCuenta {
            get { return claveCuenta; }
            set { claveCuenta = value; }
        }

        private int claveEmpresa;
        private string nombreEmpresa;
        private int claveSucursal;
        private string nombreSucursal;
        private int claveCuenta;

        /// <summary>
        /// Anio, Mes and Dia are separate ints with no range check, so a Mes of 13 or a Dia of 0 is
        /// stored as given.
        /// </summary>
        private Int32 _anio;
        private Int32 _mes;
        private Int32 _dia;
        private String _claveArticulo;
        private String _nombreArticulo;
        private Decimal _ventaPeriodo;
        private Decimal _costoPromedioPeriodo;
        /// <summary>
        /// DesviacionEstandar and DesviacionEstandar2 are two independent decimals; this class
        /// derives neither from VentaPeriodo or from the other.
        /// </summary>
        private Decimal _desviacionEstandar;
        private Decimal _desviacionEstandar2;
        /// <summary>
        /// ImporteCosto is stored as assigned, not computed here from VentaPeriodo and
        /// CostoPromedioPeriodo.
        /// </summary>
        private Decimal _importeCosto;

        public Int32 Anio
        {
            get { return _anio; }
            set { _anio = value; }
        }

        public Int32 Mes
        {
            get { return _mes; }
            set { _mes = value; }
        }

        public Int32 Dia
        {
            get { return _dia; }
            set { _dia = value; }
        }

        public String ClaveArticulo
        {
            get { return _claveArticulo; }
            set { _claveArticulo = value; }
        }

        public String NombreArticulo
        {
            get { return _nombreArticulo; }
            set { _nombreArticulo = value; }
        }

        public Decimal VentaPeriodo
        {
            get { return _ventaPeriodo; }
            set { _ventaPeriodo = value; }
        }

        public Decimal CostoPromedioPeriodo
        {
            get { return _costoPromedioPeriodo; }
            set { _costoPromedioPeriodo = value; }
        }

        public Decimal DesviacionEstandar
        {
            get { return _desviacionEstandar; }
            set { _desviacionEstandar = value; }
        }

        public Decimal DesviacionEstandar2 {
            get { return _desviacionEstandar2; }
            set { _desviacionEstandar2 = value; }
        }

        public Decimal ImporteCosto
        {
            get { return _importeCosto; }
            set { _importeCosto = value; }
        }
    }
}
