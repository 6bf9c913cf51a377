/*
 * Holds one row of purchase data for a period. The row carries company, branch and account keys
 * and names, a year, month and day, a supplier and an article. It also carries the series, folio
 * and issue date of both an order and an entry. The class has no serialization attributes and no
 * logic, so every value is set from outside.
 */
namespace SuperADMINISTRADOR.Core
{
    using System;
    using System.ServiceModel;

    public class CompraSugeridaComprasPeriodo
    {
        /// <summary>
        /// Company, branch and account each come as a numeric key plus a separate name, and nothing
        /// checks that the key and name agree.
        /// </summary>
        private int claveEmpresa;
        private string nombreEmpresa;
        private int claveSucursal;
        private string nombreSucursal;
        private int claveCuenta;

        /// <summary>
        /// Year, month and day are kept as three separate ints rather than a DateTime, so no
        /// validation happens: a month of 13 or a day of 0 is accepted as given.
        /// </summary>
        private int _anio;
        private int _mes;
        private int _dia;

        private int _claveProveedor;
        private string _nombreProveedor;
        private string _claveArticulo;
        private string _nombreArticulo;
        private string _ordenSerie;
        private int _ordenFolio;
        /// <summary>
        /// An unset DateTime stays at DateTime.MinValue, so this field alone cannot tell a row with
        /// no order date from one dated on that minimum.
        /// </summary>
        private DateTime _ordenFechaEmision;
        private string _entradaSerie;
        private int _entradaFolio;
        private DateTime _entradaFechaEmision;
        /// <summary>
        /// This value is stored, not computed. Nothing here subtracts OrdenFechaEmision from
        /// EntradaFechaEmision, so the caller must set it. Because it is decimal, fractional days
        /// such as 2.5 can be held.
        /// </summary>
        private decimal _diferenciaEnDias;
        private decimal _cantidadPedida;

        public CompraSugeridaComprasPeriodo()
        { }

        public int ClaveEmpresa
        {
            get { return claveEmpresa; }
            set { claveEmpresa = value; }
        }

        public string NombreEmpresa
        {
            get { return nombreEmpresa; }
            set { nombreEmpresa = value; }
        }

        public int ClaveSucursal
        {
            get { return claveSucursal; }
            set { claveSucursal = value; }
        }

        public string NombreSucursal
        {
            get { return nombreSucursal; }
            set { nombreSucursal = value; }
        }

        public int ClaveCuenta
        {
            get { return claveCuenta; }
            set { claveCuenta = value; }
        }

        public int Anio
        {
            get { return _anio; }
            set { _anio = value; }
        }

        public int Mes
        {
            get { return _mes; }
            set { _mes = value; }
        }

        public int Dia
        {
            get { return _dia; }
            set { _dia = value; }
        }


        public int ClaveProveedor
        {
            get { return _claveProveedor; }
            set { _claveProveedor = value; }
        }

        public string NombreProveedor
        {
            get { return _nombreProveedor; }
            set { _nombreProveedor = value; }
        }

        public string ClaveArticulo
        {
            get { return _claveArticulo; }
            set { _claveArticulo = value; }
        }

        public string NombreArticulo
        {
            get { return _nombreArticulo; }
            set { _nombreArticulo = value; }
        }

        public string OrdenSerie
        {
            get { return _ordenSerie; }
            set { _ordenSerie = value; }
        }

        public int OrdenFolio

        {
            get { return _ordenFolio; }
            set { _ordenFolio = value; }
        }

        public DateTime OrdenFechaEmision
        {
            get { return _ordenFechaEmision; }
            set { _ordenFechaEmision = value; }
        }

        public string EntradaSerie
        {
            get { return _entradaSerie; }
            set { _entradaSerie = value; }
        }

        public int EntradaFolio
        {
            get { return _entradaFolio; }
            set { _entradaFolio = value; }
        }

        public DateTime EntradaFechaEmision
        {
            get { return _entradaFechaEmision; }
            set { _entradaFechaEmision = value; }
        }

        public decimal DiferenciaEnDias
        {
            get { return _diferenciaEnDias; }
            set { _diferenciaEnDias = value; }
        }

        public decimal CantidadPedida
        {
            get { return _cantidadPedida; }
            set { _cantidadPedida = value; }
        }

    }
}
