/*
 * Ties an Id and a Tipo to a session company and branch, a structure string, a list of
 * EtiquetaNivel labels and a ConceptoGastoNumeroCatalogo record in one bindable object. Each
 * setter stores its value and then calls RaisePropertyChange with a name. No constructor or
 * initializer fills anything, so Id and Tipo start at zero and every reference at null.
 * ListaEstructuraNivel wraps many of them in an ObservableCollection for list binding.
 */
using System.Collections.Generic;

namespace SuperADMINISTRADOR.UI.Core
{
    public class EstructuraNivel : PropertyChange
    {
        private int _id;
        public int Id
        {
            set
            {
                this._id = value;
                RaisePropertyChange("Id");
            }
            get
            {
                return this._id;
            }
        }

        private int _tipo;
        public int Tipo
        {
            set
            {
                this._tipo = value;
                RaisePropertyChange("Tipo");
            }
            get
            {
                return this._tipo;
            }
        }

        /// <summary>
        /// Empresa and Sucursal are set by callers and stay null until then; nothing here checks
        /// that the branch belongs to the company.
        /// </summary>
        private EmpresaSesion _empresa;
        public EmpresaSesion Empresa
        {
            set
            {
                this._empresa = value;
                RaisePropertyChange("Empresa");
            }
            get
            {
                return this._empresa;
            }
        }

        private SucursalSesion _sucursal;
        public SucursalSesion Sucursal
        {
            set
            {
                this._sucursal = value;
                RaisePropertyChange("Sucursal");
            }
            get
            {
                return this._sucursal;
            }
        }

        private string _estructura;
        public string Estructura
        {
            set
            {
                this._estructura = value;
                RaisePropertyChange("Estructura");
            }
            get
            {
                return this._estructura;
            }
        }

        /// <summary>
        /// NombresNiveles keeps whatever list it is given; adding or removing labels in that list
        /// later does not go through this setter and calls no RaisePropertyChange.
        /// </summary>
        private IList<EtiquetaNivel> _nombresNiveles;
        public IList<EtiquetaNivel> NombresNiveles
        {
            set
            {
                this._nombresNiveles = value;
                RaisePropertyChange("Nivel");
            }
            get
            {
                return this._nombresNiveles;
            }
        }

        private ConceptoGastoNumeroCatalogo _numeroCatalogo;
        public ConceptoGastoNumeroCatalogo NumeroCatalogo
        {
            set
            {
                this._numeroCatalogo = value;
                RaisePropertyChange("NumeroCatalogo");
            }
            get
            {
                return this._numeroCatalogo;
            }
        }

        /// <summary>
        /// Leaves every field at its default, so callers must assign Empresa, Sucursal,
        /// NombresNiveles and NumeroCatalogo before reading through them.
        /// </summary>
        public EstructuraNivel()
        {
        }
    }

    /// <summary>
    /// An ObservableCollection of EstructuraNivel with no members of its own, used as a named list
    /// type for binding.
    /// </summary>
    public class ListaEstructuraNivel : System.Collections.ObjectModel.ObservableCollection<EstructuraNivel>
    {
        public ListaEstructuraNivel()
        {
        }
    }
}
