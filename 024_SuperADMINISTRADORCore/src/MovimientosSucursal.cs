/*
 * Flat row describing one movement of a branch. Company, branch and client are each flattened into
 * an id, a key and a name, alongside a date, a text date, a type, series, folio and total. Every
 * property is a plain get/set over its field with no checks and no links between fields. Fecha and
 * StrFecha can therefore disagree unless the caller keeps them in step.
 */
namespace SuperADMINISTRADOR.Core
{
    using System;

    public class MovimientosSucursal
    {
        /// <summary>
        /// Text form of the date, kept separately from Fecha; nothing here formats one from the
        /// other.
        /// </summary>
        private string _strFecha;
        /// <summary>
        /// Tipo is a raw int with no range check.
        /// </summary>
        private int _tipo;

        /// <summary>
        /// VentaId is a long, while the company, branch and client ids are int.
        /// </summary>
        private long _ventaId;
        private int _EmpresaId;
        private int _EmpresaClave;
        private string _EmpresaNombre;
        private int _SucursalId;
        private int _SucursalClave;
        private string _SucursalNombre;
        /// <summary>
        /// Not nullable, so an unset date reads DateTime.MinValue.
        /// </summary>
        private DateTime _fecha;
        private string _serie;
        private long _folio;
        private int _ClienteId;
        private int _ClienteClave;
        private string _ClienteNombre;
        /// <summary>
        /// Decimal total, so currency amounts keep exact cents.
        /// </summary>
        private decimal _total;


        /// <summary>
        /// The constructor leaves every field at its default: null strings, zero numbers and
        /// DateTime.MinValue.
        /// </summary>
        public MovimientosSucursal()
        {
        }

        public string StrFecha
        {
            get { return _strFecha; }
            set { _strFecha = value; }
        }

        public int Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        public long VentaId
        {
            get { return _ventaId; }
            set { _ventaId = value; }
        }

        public int EmpresaId
        {
            get { return _EmpresaId; }
            set { _EmpresaId = value; }
        }

        public int EmpresaClave
        {
            get { return _EmpresaClave; }
            set { _EmpresaClave = value; }
        }

        public string EmpresaNombre
        {
            get { return _EmpresaNombre; }
            set { _EmpresaNombre = value; }
        }

        public int SucursalId
        {
            get { return _SucursalId; }
            set { _SucursalId = value; }
        }

        public int SucursalClave
        {
            get { return _SucursalClave; }
            set { _SucursalClave = value; }
        }

        public string SucursalNombre
        {
            get { return _SucursalNombre; }
            set { _SucursalNombre = value; }
        }

        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        public int ClienteId
        {
            get { return _ClienteId; }
            set { _ClienteId = value; }
        }

        public int ClienteClave
        {
            get { return _ClienteClave; }
            set { _ClienteClave = value; }
        }

        public string ClienteNombre
        {
            get { return _ClienteNombre; }
            set { _ClienteNombre = value; }
        }

        public decimal Total
        {
            get { return _total; }
            set { _total = value; }
        }



    }
}
