/*
 * Holds one detail line of a PoliticaDescuento: Id, Clave, Nombre, LimiteSuperior, Porcentaje,
 * Precio, the PorProducto and Activo flags, and an optional date window. The class only stores
 * these values. It does not compare LimiteSuperior with any amount, apply Porcentaje or Precio, or
 * test Activo or the dates.
 */
#region
using System;
using System.Runtime.Serialization;

#endregion

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class PoliticaDescuentoDetalle
    {
        #region Private Fields
        private int _id;
        private int _clave;
        private string _nombre;
        private decimal _limiteSuperior;
        private decimal _porcentaje;
        private decimal _precio;
        private bool _porProducto;
        private bool _activo;
        /// <summary>
        /// Back-reference to the owning PoliticaDescuento. It has no [DataMember], so a
        /// data-contract copy arrives with it null.
        /// </summary>
        private PoliticaDescuento _politicaDescuento;
        /// <summary>
        /// Nullable, so null means no date was assigned. Nothing here checks FechaInicio against
        /// FechaFin.
        /// </summary>
        private DateTime? _fechaInicio;
        private DateTime? _fechaFin;
        #endregion


        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        [DataMember]
        public decimal LimiteSuperior
        {
            get { return _limiteSuperior; }
            set { _limiteSuperior = value; }
        }

        [DataMember]
        public decimal Porcentaje
        {
            get { return _porcentaje; }
            set { _porcentaje = value; }
        }

        [DataMember]
        public decimal Precio
        {
            get { return _precio; }
            set { _precio = value; }
        }

        [DataMember]
        public bool PorProducto
        {
            get { return _porProducto; }
            set { _porProducto = value; }
        }

        [DataMember]
        public bool Activo
        {
            get { return _activo; }
            set { _activo = value; }
        }

        public PoliticaDescuento PoliticaDescuento
        {
            get { return _politicaDescuento; }
            set { _politicaDescuento = value; }
        }

        [DataMember]
        public DateTime? FechaInicio
        {
            get { return _fechaInicio; }
            set { _fechaInicio = value; }
        }

        [DataMember]
        public DateTime? FechaFin
        {
            get { return _fechaFin; }
            set { _fechaFin = value; }
        }
    }
}
