/*
 * Links one user to a commission line with a Porcentaje, a PorcentajeImporte, an Orden and a Tipo,
 * all stored as given. ListaComisionLineaUsuario gathers these links in an ObservableCollection.
 * Nothing here ties PorcentajeImporte to Porcentaje or checks that Orden values are unique.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ComisionLineaUsuario
    {
        private int _id;
        private ComisionLinea _comisionLinea;
        private Usuario _usuario;
        private decimal _porcentaje;
        private decimal _porcentajeImporte;
        private int _orden;
        private int _tipo;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// The parent ComisionLinea has no [DataMember], so serializing this link carries the
        /// Usuario but not the line, and the property is null after deserialization.
        /// </summary>
        public ComisionLinea ComisionLinea
        {
            get { return _comisionLinea; }
            set { _comisionLinea = value; }
        }

        [DataMember]
        public Usuario Usuario
        {
            get { return _usuario; }
            set { _usuario = value; }
        }

        [DataMember]
        public decimal Porcentaje
        {
            get { return _porcentaje; }
            set { _porcentaje = value; }
        }

        [DataMember]
        public decimal PorcentajeImporte
        {
            get { return _porcentajeImporte; }
            set { _porcentajeImporte = value; }
        }

        [DataMember]
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }

        /// <summary>
        /// Tipo is a bare int, and no values for it are defined in this class.
        /// </summary>
        [DataMember]
        public int Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }
    }

    public class ListaComisionLineaUsuario : ObservableCollection<ComisionLineaUsuario>
    {

    }
}
