/*
 * Holds one catalogue entry with a string key, a name, an import/export indicator and an optional
 * validity range, as a data contract of plain get/set properties. Listacp_RegimenAduanero wraps
 * such entries in an ObservableCollection for bound lists.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;


namespace SuperADMINISTRADOR.Core
{
    [DataContract()]
    public class cp_RegimenAduanero
    {
        private int _id;
        private string _clave;
        private string _nombre;
        /// <summary>
        /// A free string whose allowed values are not checked here.
        /// </summary>
        private string _impoExpo;
        /// <summary>
        /// Both validity dates are nullable, so a missing start or end stays null. Nothing here
        /// checks that the start precedes the end or tests any date against the range.
        /// </summary>
        private DateTime? _fechaInicioVigencia;
        private DateTime? _fechaFinVigencia;

        #region Constructores

        public cp_RegimenAduanero()
        {
        }
        #endregion

        #region Propiedades

        [DataMember()]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember()]
        public string Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        [DataMember()]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        [DataMember()]
        public string ImpoExpo
        {
            get { return _impoExpo; }
            set { _impoExpo = value; }
        }

        [DataMember()]
        public DateTime? FechaInicioVigencia
        {
            get { return _fechaInicioVigencia; }
            set { _fechaInicioVigencia = value; }
        }

        [DataMember()]
        public DateTime? FechaFinVigencia
        {
            get { return _fechaFinVigencia; }
            set { _fechaFinVigencia = value; }
        }

        #endregion
    }
    public class Listacp_RegimenAduanero : ObservableCollection<cp_RegimenAduanero>
    {
        public Listacp_RegimenAduanero()
            : base()
        {
        }
    }

}
