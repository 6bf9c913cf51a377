/*
 * Assigns a sales classification to one article at a company branch, with coverage and factor
 * values and a modification date. It is a data contract of plain get/set properties. Id is
 * declared last, but DataContractSerializer orders members without an explicit Order
 * alphabetically, so its position here does not change the serialized layout.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract()]
    public class ClasificacionProductosSucursal
    {
        #region Atributos
        private int _id;
        private int _clave;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private ArticuloServicio _articulo;
        private ClasificacionVentaTipos _clasificacionProductos;
        private decimal _cobertura;
        private decimal _factor;
        /// <summary>
        /// This date is not updated automatically when other properties change, so callers must set
        /// it.
        /// </summary>
        private DateTime _fechaModificacion;
        #endregion

        #region Propiedades

        [DataMember()]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        [DataMember()]
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        [DataMember()]
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        [DataMember()]
        public ArticuloServicio Articulo
        {
            get { return _articulo; }
            set { _articulo = value; }
        }

        [DataMember()]
        public ClasificacionVentaTipos ClasificacionProductos
        {
            get { return _clasificacionProductos; }
            set { _clasificacionProductos = value; }
        }

        [DataMember()]
        public decimal Cobertura
        {
            get { return _cobertura; }
            set { _cobertura = value; }
        }

        [DataMember()]
        public decimal Factor
        {
            get { return _factor; }
            set { _factor = value; }
        }

        [DataMember()]
        public DateTime FechaModificacion
        {
            get { return _fechaModificacion; }
            set { _fechaModificacion = value; }
        }
        [DataMember()]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        #endregion Fin de Propieades

        #region Constructores

        public ClasificacionProductosSucursal()
        {
        }

        /// <summary>
        /// Sets only the id and the key. The references stay null, Cobertura and Factor stay 0, and
        /// FechaModificacion stays DateTime.MinValue until assigned.
        /// </summary>
        public ClasificacionProductosSucursal(int id, int clave)
        {
            _id = id;
            _clave = clave;
        }

        #endregion Fin de Constructores
    }
}
