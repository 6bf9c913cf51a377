/*
 * Records one direct or indirect cost line inside a unit production. It holds the cost it refers
 * to, the article and production it belongs to, and its quantity, unit cost, amount and a deletion
 * flag. Each property only wraps its field, so no amount is derived or validated here.
 */
using System;
using System.Runtime.Serialization;
using NHibernate;
using NHibernate.Criterion;


namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ProduccionUnitariaCostoDirectoIndirecto
    {
        private Int64 _id;
        private CostoDirectoIndirecto _costoDirectoIndirecto;
        private ArticuloDTO _articuloPertenece;
        private ProduccionUnitaria _produccionPertenece;
        private Decimal _cantidad;
        private Decimal _costoUnitario;
        /// <summary>
        /// Stored as given; no code here multiplies Cantidad by CostoUnitario. Whoever fills the
        /// line keeps Importe consistent with them; for example, 3 units at 12.50 pair with 37.50.
        /// </summary>
        private Decimal _importe;
        /// <summary>
        /// A flag only; setting it removes nothing from any collection.
        /// </summary>
        private Boolean _eliminado;

        #region Constructor

        public ProduccionUnitariaCostoDirectoIndirecto()
        {

        }

        #endregion Constructor


        [DataMember]
        public Int64 Id
        {
            get
            {
                return _id;
            }

            set
            {
                _id = value;
            }
        }
        [DataMember]
        public CostoDirectoIndirecto CostoDirectoIndirecto
        {
            get
            {
                return _costoDirectoIndirecto;
            }

            set
            {
                _costoDirectoIndirecto = value;
            }
        }

        /// <summary>
        /// ArticuloPertenece and ProduccionPertenece carry no [DataMember], so data-contract
        /// serialization leaves out both owner references while sending the rest of the line.
        /// </summary>
        public ArticuloDTO ArticuloPertenece
        {
            get
            {
                return _articuloPertenece;
            }

            set
            {
                _articuloPertenece = value;
            }
        }

        public ProduccionUnitaria ProduccionPertenece
        {
            get
            {
                return _produccionPertenece;
            }

            set
            {
                _produccionPertenece = value;
            }
        }

        [DataMember]
        public Decimal Cantidad
        {
            get
            {
                return _cantidad;
            }

            set
            {
                _cantidad = value;
            }
        }

        [DataMember]
        public Decimal CostoUnitario
        {
            get
            {
                return _costoUnitario;
            }

            set
            {
                _costoUnitario = value;
            }
        }

        [DataMember]
        public Decimal Importe
        {
            get
            {
                return _importe;
            }

            set
            {
                _importe = value;
            }
        }

        [DataMember]
        public Boolean Eliminado
        {
            get
            {
                return _eliminado;
            }

            set
            {
                _eliminado = value;
            }
        }
    }
}
