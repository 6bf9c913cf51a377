/*
 * Holds one line of a CotizacionSN quotation: an article, a name, a quantity, amounts, a list of
 * sub-details, and extra flags and numbers. All are plain get/set properties marked for
 * data-contract serialization, except the back-reference to the parent.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class CotizacionSNDetalle
    {
        private int _id;
        private int _orden;
        private CotizacionSN _cotizacion;
        private ArticuloServicio _articulo;
        private string _nombre;
        private int _cantidad;
        private decimal _importe;
        private decimal _total;
        private IList<CotizacionSNArticuloDetalle> _detalle;
        private bool _esMultiusuario;
        private bool _esSQL;
        private int _tipoEmpresa;
        private int _razonesSociales;
        private decimal _porcentajeDescuento;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }


        [DataMember]
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }

        /// <summary>
        /// Not a DataMember, so the parent reference is dropped on serialization and is null on the
        /// receiving side until set again.
        /// </summary>
        public CotizacionSN Cotizacion
        {
            get { return _cotizacion; }
            set { _cotizacion = value; }
        }

        [DataMember]
        public ArticuloServicio Articulo
        {
            get { return _articulo; }
            set { _articulo = value; }
        }

        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        [DataMember]
        public int Cantidad
        {
            get { return _cantidad; }
            set { _cantidad = value; }
        }

        [DataMember]
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }

        [DataMember]
        public decimal Total
        {
            get { return _total; }
            set { _total = value; }
        }

        /// <summary>
        /// Null by default. No constructor is declared, so the list must be assigned before items
        /// are added.
        /// </summary>
        [DataMember]
        public IList<CotizacionSNArticuloDetalle> Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }

        [DataMember]
        public bool EsMultiusuario
        {
            get { return _esMultiusuario; }
            set { _esMultiusuario = value; }
        }

        [DataMember]
        public bool EsSQL
        {
            get { return _esSQL; }
            set { _esSQL = value; }
        }

        [DataMember]
        public int TipoEmpresa
        {
            get { return _tipoEmpresa; }
            set { _tipoEmpresa = value; }
        }

        [DataMember]
        public int RazonesSociales
        {
            get { return _razonesSociales; }
            set { _razonesSociales = value; }
        }

        /// <summary>
        /// PorcentajeDescuento is only stored, and Total does not change when it is set. With
        /// Importe 100 and 10 here, Total keeps whatever value was assigned.
        /// </summary>
        [DataMember]
        public decimal PorcentajeDescuento
        {
            get { return _porcentajeDescuento; }
            set { _porcentajeDescuento = value; }
        }
    }
}
