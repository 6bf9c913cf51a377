/*
 * Holds a charge/credit concept as a bindable object; each setter stores its value and then calls
 * RaisePropertyChange with the property's name.
 */
using System.Windows;

using SIE.Base.Log;
using SIE.Base.Exceptions;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ConceptoCargoAbonoCuentaPorCobrar : PropertyChange
    {
		#region Members
        private int _id;
		private int _clave;
        private string _nombre;
        private string _nombreCorto;
        private TipoCargoAbonoCuentaPorCobrar _tipo;
        private InformacionGenerica _informacionGenerica;
        private bool _noGeneraSaldo;
		#endregion

        #region Properties
        /// <summary>
        /// NoGeneraSaldo is false until it is set.
        /// </summary>
        public bool NoGeneraSaldo
        {
            get { return _noGeneraSaldo; }
            set
            {
                _noGeneraSaldo = value;
                RaisePropertyChange("NoGeneraSaldo");
            }
        }
        public int Id
        {
            get { return _id;}
            set{ _id= value;
                RaisePropertyChange("Id");}
        }
        public int Clave
        {
            get { return _clave;}
            set{ _clave= value;
            RaisePropertyChange("Clave");
            }
        }

        public string Nombre
        {
            get { return _nombre;}
			set{
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }

        public string NombreCorto
        {
            get { return _nombreCorto; }
            set
            {
                _nombreCorto = value;
                RaisePropertyChange("NombreCorto");
            }
        }

        public TipoCargoAbonoCuentaPorCobrar Tipo
        {
            get { return _tipo; }
            set
            {
                _tipo = value;
                RaisePropertyChange("Tipo");
            }
        }

        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica;}
            set{ _informacionGenerica= value;
            RaisePropertyChange("InformacionGenerica");
            }
        }

        #endregion



        #region Methods

        /// <summary>
        /// NombreCorto is set through its setter, so a change is raised during construction and
        /// NombreCorto starts as an empty string instead of null.
        /// </summary>
        public ConceptoCargoAbonoCuentaPorCobrar()
        {
            NombreCorto = "";
        }



        /// <summary>
        /// Sets only Id; NombreCorto is not touched here and stays null, and every other field
        /// keeps its type default of 0, false or null.
        /// </summary>
        public ConceptoCargoAbonoCuentaPorCobrar(int id)
		{
		    Id = id;
        }

        #endregion
    }
}
