/*
 * Holds one row of a receipt document: company, branch and supplier keys with their names, the
 * receipt Clave, a supplier invoice reference, dates, an amount and a note. Every property only
 * reads and writes its backing field.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ContraReciboEnt
    {
        #region Atributos
        private long _id;
        private int _empresaClave;
        private string _empresaNombre;
        private int _sucursalClave;
        private string _sucursalNombre;
        /// <summary>
        /// Clave is a long, so receipt numbers can exceed the int range used for the company and
        /// branch keys.
        /// </summary>
        private long _clave;
        /// <summary>
        /// ProveedorClave is an int here but a string in AnalisisSaldoCXPDTO, so moving a value
        /// between them needs a conversion.
        /// </summary>
        private int _proveedorClave;
        private string _proveedorNombre;
        /// <summary>
        /// Both dates are plain strings, stored without parsing, so sorting compares text. For
        /// example "10/01" sorts before "9/12" because '1' precedes '9'.
        /// </summary>
        private string _fecha;
        private string _facturaProveedor;
        private string _fechaDetalle;
        /// <summary>
        /// The amount is decimal and is not checked for sign or range.
        /// </summary>
        private decimal _importe;
        private string _observacion;
        #endregion

        #region Propiedades

        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public int EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }

        public string EmpresaNombre
        {
            get { return _empresaNombre; }
            set { _empresaNombre = value; }
        }

        public int SucursalClave
        {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }

        public string SucursalNombre
        {
            get { return _sucursalNombre; }
            set { _sucursalNombre = value; }
        }

        public long Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        public int ProveedorClave
        {
            get { return _proveedorClave; }
            set { _proveedorClave = value; }
        }

        public string ProveedorNombre
        {
            get { return _proveedorNombre; }
            set { _proveedorNombre = value; }
        }

        public string Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        public string FacturaProveedor
        {
            get { return _facturaProveedor; }
            set { _facturaProveedor = value; }
        }

        public string FechaDetalle
        {
            get { return _fechaDetalle; }
            set { _fechaDetalle = value; }
        }

        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }

        public string Observacion
        {
            get { return _observacion; }
            set { _observacion = value; }
        }
        #endregion
    }
}
