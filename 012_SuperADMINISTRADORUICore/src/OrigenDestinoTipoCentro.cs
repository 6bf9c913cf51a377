namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Origin/destination type entry for cost centers; each setter raises a change notification.
    /// </summary>
    public class OrigenDestinoTipoCentro:PropertyChange
    {
		public OrigenDestinoTipoCentro()
		{}
        /// <summary>
        /// Se obtiene o establece el Identificador de la OrigenDestinoTipoCentro.
        /// </summary>
        /// <value>El Identificador</value>
        private int _id;
        public int Id
        {
            get { return _id; }

            set { _id = value; RaisePropertyChange("Id"); }
        }

        /// <summary>
        /// Se obtiene o establece la Clave de la OrigenDestinoTipoCentro.
        /// </summary>
        /// <value>La clave de la OrigenDestinoTipoCentro</value>
        private int _clave;
        public int Clave
        {
            get { return _clave; }

            set { _clave = value; RaisePropertyChange("Clave"); }
        }

        /// <summary>
        /// Se obtiene o establece el Nombre de la OrigenDestinoTipoCentro.
        /// </summary>
        /// <value>El Nombre</value>
        private string _nombre;
        public string Nombre
        {
            get { return _nombre; }

            set { _nombre = value; RaisePropertyChange("Nombre"); }
        }

    }
}
