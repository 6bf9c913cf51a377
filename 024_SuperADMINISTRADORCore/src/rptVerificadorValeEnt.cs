/*
 * Defines rptVerificadorValeEnt, a flat row holding Empresa, Sucursal, Tipo and Moneda clave/name
 * pairs, along with Folio, Descripcion, TipoCambio, Total, Fecha and the elaborating user. It also
 * holds cheque references, Proveedor and Autorizado. Each value is a stored get/set with no
 * computation or validation. Most properties carry [DataMember]; ChequeFolio, ChequeraClave and
 * Autorizado do not.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace SuperADMINISTRADOR.Core
{
    public class rptVerificadorValeEnt
    {
        /// <summary>
        /// Id and Folio are long while every Clave is int. A zero means unset or a real zero, and
        /// the class cannot tell which.
        /// </summary>
        private long _id;
        [DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private int _empresaClave;
        [DataMember]
        public int EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }

        private string _empresaNombre;
        [DataMember]
        public string EmpresaNombre
        {
            get { return _empresaNombre; }
            set { _empresaNombre = value; }
        }

        private int _sucursalClave;
        [DataMember]
        public int SucursalClave
        {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }

        private string _sucursalNombre;
        [DataMember]
        public string SucursalNombre
        {
            get { return _sucursalNombre; }
            set { _sucursalNombre = value; }
        }

        private long _folio;
        [DataMember]
        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        private string _descripcion;
        [DataMember]
        public string Descripcion
        {
            get { return _descripcion; }
            set { _descripcion = value; }
        }

        private int _tipoClave;
        [DataMember]
        public int TipoClave
        {
            get { return _tipoClave; }
            set { _tipoClave = value; }
        }

        private string _tipoNombre;
        [DataMember]
        public string TipoNombre
        {
            get { return _tipoNombre; }
            set { _tipoNombre = value; }
        }

        private int _monedaClave;
        [DataMember]
        public int MonedaClave
        {
            get { return _monedaClave; }
            set { _monedaClave = value; }
        }

        private string _monedaNombre;
        [DataMember]
        public string MonedaNombre
        {
            get { return _monedaNombre; }
            set { _monedaNombre = value; }
        }

        /// <summary>
        /// TipoCambio is stored but is not applied to Total here.
        /// </summary>
        private decimal _tipoCambio;
        [DataMember]
        public decimal TipoCambio
        {
            get { return _tipoCambio; }
            set { _tipoCambio = value; }
        }

        private decimal _total;
        [DataMember]
        public decimal Total
        {
            get { return _total; }
            set { _total = value; }
        }

        /// <summary>
        /// Fecha is a non-nullable DateTime, so an unset date reads as DateTime.MinValue rather
        /// than null.
        /// </summary>
        private DateTime _fecha;
        [DataMember]
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        private int _usuarioElaboraClave;
        [DataMember]
        public int UsuarioElaboraClave
        {
            get { return _usuarioElaboraClave; }
            set { _usuarioElaboraClave = value; }
        }

        private string _usuarioElaboraNombre;
        [DataMember]
        public string UsuarioElaboraNombre
        {
            get { return _usuarioElaboraNombre; }
            set { _usuarioElaboraNombre = value; }
        }

        /// <summary>
        /// Unlike the neighbouring members, ChequeFolio and ChequeraClave carry no [DataMember]
        /// mark, so a serializer that picks members by that attribute leaves them out. Both default
        /// to zero.
        /// </summary>
        public long ChequeFolio { get; set; }
        public int ChequeraClave { get; set; }

        /// <summary>
        /// Proveedor is a single string here, whereas rptVerificadorProgramacionPagosEnt keeps a
        /// ProveedorClave int and a ProveedorNombre string.
        /// </summary>
        private string _proveedor;
        [DataMember]
        public string Proveedor
        {
            get { return _proveedor; }
            set { _proveedor = value; }
        }

        private string _autorizado;
        /// <summary>
        /// Autorizado also lacks [DataMember], so the same rule applies as for the two cheque
        /// properties above; it is null until set.
        /// </summary>
        public string Autorizado
        {
            get { return _autorizado; }
            set { _autorizado = value; }
        }
    }
}
