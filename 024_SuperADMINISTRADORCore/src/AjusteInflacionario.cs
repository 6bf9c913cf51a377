/*
 * Stores one monthly index entry used for inflation adjustment, with its year, month, current and
 * previous INPC, a factor and a linked PromedioId, as a WCF data contract. An observable list type
 * is provided for binding.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class AjusteInflacionario
    {

        private int _anio;
        private int _mes;
        private decimal _iNPC;
        private decimal _iNPCAnterior;
        private decimal _factor;
        private int _promedioId;


        public AjusteInflacionario() { }

        [DataMember]
        public int Anio
        {
            get { return _anio; }
            set { _anio = value; }
        }

        /// <summary>
        /// Mes is not range-checked, so values outside 1 to 12 pass through unchanged.
        /// </summary>
        [DataMember]
        public int Mes
        {
            get { return _mes; }
            set { _mes = value; }
        }

        [DataMember]
        public decimal INPC
        {
            get { return _iNPC; }
            set { _iNPC = value; }
        }

        [DataMember]
        public decimal INPCAnterior
        {
            get { return _iNPCAnterior; }
            set { _iNPCAnterior = value; }
        }

        /// <summary>
        /// Factor is stored as given. Nothing here derives it from INPC and INPCAnterior, so
        /// editing one of them alone can leave it inconsistent with the other two.
        /// </summary>
        [DataMember]
        public decimal Factor
        {
            get { return _factor; }
            set { _factor = value; }
        }

        [DataMember]
        public int PromedioId
        {
            get { return _promedioId; }
            set { _promedioId = value; }
        }

        
    }
    public class ListaAjusteInflacionario : ObservableCollection<AjusteInflacionario>
    {
       
        public ListaAjusteInflacionario() : base() { }
    }
}
