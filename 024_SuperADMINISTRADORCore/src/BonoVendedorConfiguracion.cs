/*
 * Holds a salesman bonus configuration as a data contract. It has four decimal amounts, for active
 * customers, new customers, credit portfolio and profit margin, plus an InformacionGenerica block
 * and a list of detail rows. The constructor creates the block and an empty list, so a new
 * instance can be filled at once.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class BonoVendedorConfiguracion
    {
        #region Constructor

        public BonoVendedorConfiguracion()
        {
            // On a new object both backing fields are still null, so each test passes and both
            // members are created. The data contract serializer does not run constructors during
            // deserialization, so a received instance keeps null here if the data omits these
            // members.
            if (InformacionGenerica == null)
                InformacionGenerica = new InformacionGenerica();

            if (Detalle == null)
                Detalle = new List<BonoVendedorConfiguracionDetalle>();
        }
        #endregion
        private int _id;
        private decimal _clientesActivos;
        private decimal _clientesNuevos;
        private decimal _carteraCredito;
        private decimal _margenUtilidad;
        private InformacionGenerica _informacionGenerica;
        private IList<BonoVendedorConfiguracionDetalle> _detalle;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public decimal ClientesActivos
        {
            get { return _clientesActivos; }
            set { _clientesActivos = value; }
        }

        [DataMember]
        public decimal ClientesNuevos
        {
            get { return _clientesNuevos; }
            set { _clientesNuevos = value; }
        }

        [DataMember]
        public decimal CarteraCredito
        {
            get { return _carteraCredito; }
            set { _carteraCredito = value; }
        }

        [DataMember]
        public decimal MargenUtilidad
        {
            get { return _margenUtilidad; }
            set { _margenUtilidad = value; }
        }

        [DataMember]
        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set { _informacionGenerica = value; }
        }

        [DataMember]
        public IList<BonoVendedorConfiguracionDetalle> Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }
    }
}
