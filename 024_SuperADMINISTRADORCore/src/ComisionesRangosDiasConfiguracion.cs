/*
 * Holds one row of commission settings keyed by DiasVencido, with PorcentajeAPagar,
 * PorcentajeMinimoUtilidad and Observaciones. It also defines an observable list type for these
 * rows. Every property is a plain field wrapper marked [DataMember], so the whole row serializes.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Data.SqlClient;
using NHibernate;
using NHibernate.Cfg;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ComisionesRangosDiasConfiguracion
    {
        #region Atributos
        private int _id;
        private int _clave;
        private int _diasVencido;
        private decimal _porcentajeAPagar;
        private string _observaciones;
        private decimal _porcentajeMinimoUtilidad;
        #endregion
        #region Propiedades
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

        /// <summary>
        /// No range is enforced here: negative days or percentages are stored as given. Nothing
        /// orders the rows or rejects two rows with the same DiasVencido.
        /// </summary>
        [DataMember]
        public int DiasVencido
        {
            get { return _diasVencido; }
            set { _diasVencido = value; }
        }

        [DataMember]
        public decimal PorcentajeAPagar
        {
            get { return _porcentajeAPagar; }
            set { _porcentajeAPagar = value; }
        }

        [DataMember]
        public decimal PorcentajeMinimoUtilidad
        {
            get { return _porcentajeMinimoUtilidad; }
            set { _porcentajeMinimoUtilidad = value; }
        }

        [DataMember]
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }
        #endregion
    }

    /// <summary>
    /// Adds no members. ObservableCollection raises change notifications on add, remove and
    /// replace.
    /// </summary>
    public class ListaComisionesRangosDiasConfiguracion : System.Collections.ObjectModel.ObservableCollection<ComisionesRangosDiasConfiguracion>
    {
    }

}
