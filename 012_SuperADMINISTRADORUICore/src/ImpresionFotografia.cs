/*
 * Bundles report filter values (company and branch key/name, date, exchange rate), six section
 * lists that each have a stored decimal total, aggregate totals, a set of free-form 'otros' values
 * with their labels, and seven boolean flags into one mutable object. Every property reads or
 * writes its backing field as-is, with no validation, no derived values and no change
 * notification. Lists start null and totals start at 0. Whoever fills the object decides which
 * lists to set and must keep each total in step with its list, because nothing here recalculates
 * one from the other.
 */
using System;
using System.Collections.Generic;


namespace SuperADMINISTRADOR.UI.Core
{
    public class ImpresionFotografia
    {
        /// <summary>
        /// Identifier of the snapshot. Only the parameterized constructor and the Id setter assign
        /// it; otherwise it stays 0.
        /// </summary>
        private int _id;
        /// <summary>
        /// Company and branch filters are each kept as a key/name pair. The halves are set
        /// independently, so nothing ensures a name matches its key.
        /// </summary>
        private string _empresaClaveFiltro;
        private string _empresaNombreFiltro;
        private string _sucursalClaveFiltro;
        private string _sucursalNombreFiltro;
        /// <summary>
        /// Defaults to DateTime.MinValue until assigned, since DateTime is a struct and no
        /// constructor sets it.
        /// </summary>
        private DateTime _fechaFiltro;
        /// <summary>
        /// Starts at 0 and is not checked on set, so code that divides by it must handle zero
        /// itself.
        /// </summary>
        private decimal _tipoCambioFiltro; 
        /// <summary>
        /// Each section pairs a list with a separately stored decimal total. Setting a list does
        /// not touch its total, so the filler must assign both.
        /// </summary>
        private List<ImpresionFotografiaCarteras> _listaBancos; 
        private decimal _listaBancosTotal; 
        /// <summary>
        /// Inventory detail rows use a different element type from the four account-style sections
        /// and carry their own total.
        /// </summary>
        private List<ExistenciaCostoParametros> _listaInventarios; 
        private decimal _listaInventariosTotal;
        /// <summary>
        /// A second, summary view of inventory with its own total, held alongside the detail list
        /// rather than computed from it.
        /// </summary>
        private List<ArticuloExistenciaResumenFotografia> _listaInventariosResumen;
        private decimal _listaInventariosTotalResumen; 
        private List<ImpresionFotografiaCarteras> _listaClientes; 
        private decimal _listaClientesTotal; 
        private List<ImpresionFotografiaCarteras> _listaAcreedores; 
        private decimal _listaAcreedoresTotal; 
        private List<ImpresionFotografiaCarteras> _listaProveedores; 
        private decimal _listaProveedoresTotal; 
        /// <summary>
        /// Aggregate totals are plain stored values. Nothing in this class keeps them consistent
        /// with the section totals.
        /// </summary>
        private decimal _totalActivoCirculante; 
        private decimal _totalPasivoCirculante; 
        private decimal _totalGeneral;
        /// <summary>
        /// Four value slots for the 'otros' section, each with a matching name field below. Values
        /// default to 0 and names to null.
        /// </summary>
        private decimal _otrosValorParametro1;
        private decimal _otrosValorParametro2;
        private decimal _otrosValorParametro3;
        private decimal _otrosValorParametro4;
        /// <summary>
        /// Four totals for the same section, independent of the four parameter values above.
        /// </summary>
        private decimal _otrosValorTotal1;
        private decimal _otrosValorTotal2;
        private decimal _otrosValorTotal3;
        private decimal _otrosValorTotal4;
        private string _otrosNombreParametro1;
        private string _otrosNombreParametro2;
        private string _otrosNombreParametro3;
        private string _otrosNombreParametro4;
        /// <summary>
        /// Heading text for the 'otros' section; null unless assigned.
        /// </summary>
        private string _otrosNombreSeccion;
        private string _otrosNombreTotal1;
        private string _otrosNombreTotal2;
        /// <summary>
        /// Seven flags, all false by default, so every section counts as included until a caller
        /// sets its flag. This class only stores the flags and applies none of them to the lists or
        /// totals.
        /// </summary>
        private bool _excluirBancos; 
        private bool _excluirInventarios;
        /// <summary>
        /// Unlike its neighbours this flag is not an exclusion; it defaults to false like the rest.
        /// </summary>
        private bool _inventarioGlobalEmpresaSucursal;
        private bool _excluirCxC; 
        private bool _excluirAcreedores; 
        private bool _excluirCxP;
        private bool _excluirOtros;

        /// <summary>
        /// Leaves every field at its default, so all six lists are null and every total is 0.
        /// </summary>
        public ImpresionFotografia() { }
        /// <summary>
        /// Sets Id only; every other member keeps the same defaults as the parameterless
        /// constructor.
        /// </summary>
        public ImpresionFotografia(int id, int clave, string nombre, string letra)
        {
            _id = id;
        }


        /// <summary>
        /// Every property from here on is a plain pass-through to its backing field, and no setter
        /// raises any change event.
        /// </summary>
        public int Id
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

        public string EmpresaClaveFiltro
        {
            get
            {
                return _empresaClaveFiltro;
            }

            set
            {
                _empresaClaveFiltro = value;
            }
        }

        public string EmpresaNombreFiltro
        {
            get
            {
                return _empresaNombreFiltro;
            }

            set
            {
                _empresaNombreFiltro = value;
            }
        }

        public string SucursalClaveFiltro
        {
            get
            {
                return _sucursalClaveFiltro;
            }

            set
            {
                _sucursalClaveFiltro = value;
            }
        }

        public string SucursalNombreFiltro
        {
            get
            {
                return _sucursalNombreFiltro;
            }

            set
            {
                _sucursalNombreFiltro = value;
            }
        }

        /// <summary>
        /// A reader that needs a real date must treat DateTime.MinValue as unset, since that is
        /// what this returns before any assignment.
        /// </summary>
        public DateTime FechaFiltro
        {
            get
            {
                return _fechaFiltro;
            }

            set
            {
                _fechaFiltro = value;
            }
        }

        /// <summary>
        /// Returned exactly as stored, so 0 comes back if the filter was never set.
        /// </summary>
        public decimal TipoCambioFiltro
        {
            get
            {
                return _tipoCambioFiltro;
            }

            set
            {
                _tipoCambioFiltro = value;
            }
        }

        /// <summary>
        /// Returns the stored reference itself, so adding to or removing from the returned list
        /// changes this object's data without calling the setter. It is null until assigned.
        /// </summary>
        public List<ImpresionFotografiaCarteras> ListaBancos
        {
            get
            {
                return _listaBancos;
            }

            set
            {
                _listaBancos = value;
            }
        }

        /// <summary>
        /// Not derived from ListaBancos. For example, a list whose Importe values add up to 150
        /// still reports 0 here until the total is set explicitly.
        /// </summary>
        public decimal ListaBancosTotal
        {
            get
            {
                return _listaBancosTotal;
            }

            set
            {
                _listaBancosTotal = value;
            }
        }

        /// <summary>
        /// Null until assigned, like the other lists. Its element type differs from the
        /// account-style sections.
        /// </summary>
        public List<ExistenciaCostoParametros> ListaInventarios
        {
            get
            {
                return _listaInventarios;
            }

            set
            {
                _listaInventarios = value;
            }
        }

        public decimal ListaInventariosTotal
        {
            get
            {
                return _listaInventariosTotal;
            }

            set
            {
                _listaInventariosTotal = value;
            }
        }
        /// <summary>
        /// Summary counterpart of ListaInventarios. The two lists are set separately and nothing
        /// links their contents.
        /// </summary>
        public List<ArticuloExistenciaResumenFotografia> ListaInventariosResumen
        {
            get
            {
                return _listaInventariosResumen;
            }

            set
            {
                _listaInventariosResumen = value;
            }
        }

        /// <summary>
        /// Stored independently of both inventory lists and of ListaInventariosTotal.
        /// </summary>
        public decimal ListaInventariosTotalResumen
        {
            get
            {
                return _listaInventariosTotalResumen;
            }

            set
            {
                _listaInventariosTotalResumen = value;
            }
        }

        /// <summary>
        /// Shares the row type of ListaBancos, so the same row shape also carries the client,
        /// creditor and supplier sections below.
        /// </summary>
        public List<ImpresionFotografiaCarteras> ListaClientes
        {
            get
            {
                return _listaClientes;
            }

            set
            {
                _listaClientes = value;
            }
        }

        public decimal ListaClientesTotal
        {
            get
            {
                return _listaClientesTotal;
            }

            set
            {
                _listaClientesTotal = value;
            }
        }

        public List<ImpresionFotografiaCarteras> ListaAcreedores
        {
            get
            {
                return _listaAcreedores;
            }

            set
            {
                _listaAcreedores = value;
            }
        }

        public decimal ListaAcreedoresTotal
        {
            get
            {
                return _listaAcreedoresTotal;
            }

            set
            {
                _listaAcreedoresTotal = value;
            }
        }

        public List<ImpresionFotografiaCarteras> ListaProveedores
        {
            get
            {
                return _listaProveedores;
            }

            set
            {
                _listaProveedores = value;
            }
        }

        public decimal ListaProveedoresTotal
        {
            get
            {
                return _listaProveedoresTotal;
            }

            set
            {
                _listaProveedoresTotal = value;
            }
        }

        /// <summary>
        /// Stored as given; nothing here adds section totals into it.
        /// </summary>
        public decimal TotalActivoCirculante
        {
            get
            {
                return _totalActivoCirculante;
            }

            set
            {
                _totalActivoCirculante = value;
            }
        }

        public decimal TotalPasivoCirculante
        {
            get
            {
                return _totalPasivoCirculante;
            }

            set
            {
                _totalPasivoCirculante = value;
            }
        }

        /// <summary>
        /// Independent of TotalActivoCirculante and TotalPasivoCirculante; assigning either of them
        /// leaves this unchanged.
        /// </summary>
        public decimal TotalGeneral
        {
            get
            {
                return _totalGeneral;
            }

            set
            {
                _totalGeneral = value;
            }
        }

        /// <summary>
        /// Value slots 1 to 4 pair by number with OtrosNombreParametro1 to 4. The pairing exists
        /// only in the names, as no code ties a value to its label.
        /// </summary>
        public decimal OtrosValorParametro1
        {
            get
            {
                return _otrosValorParametro1;
            }

            set
            {
                _otrosValorParametro1 = value;
            }
        }

        public decimal OtrosValorParametro2
        {
            get
            {
                return _otrosValorParametro2;
            }

            set
            {
                _otrosValorParametro2 = value;
            }
        }

        public decimal OtrosValorParametro3
        {
            get
            {
                return _otrosValorParametro3;
            }

            set
            {
                _otrosValorParametro3 = value;
            }
        }

        public decimal OtrosValorParametro4
        {
            get
            {
                return _otrosValorParametro4;
            }

            set
            {
                _otrosValorParametro4 = value;
            }
        }

        /// <summary>
        /// Totals 1 to 4 are separate from the parameter values; setting a parameter does not
        /// change any total.
        /// </summary>
        public decimal OtrosValorTotal1
        {
            get
            {
                return _otrosValorTotal1;
            }

            set
            {
                _otrosValorTotal1 = value;
            }
        }

        public decimal OtrosValorTotal2
        {
            get
            {
                return _otrosValorTotal2;
            }

            set
            {
                _otrosValorTotal2 = value;
            }
        }

        public decimal OtrosValorTotal3
        {
            get
            {
                return _otrosValorTotal3;
            }

            set
            {
                _otrosValorTotal3 = value;
            }
        }

        public decimal OtrosValorTotal4
        {
            get
            {
                return _otrosValorTotal4;
            }

            set
            {
                _otrosValorTotal4 = value;
            }
        }

        /// <summary>
        /// Label strings may be null, since no constructor initialises them.
        /// </summary>
        public string OtrosNombreParametro1
        {
            get
            {
                return _otrosNombreParametro1;
            }

            set
            {
                _otrosNombreParametro1 = value;
            }
        }

        public string OtrosNombreParametro2
        {
            get
            {
                return _otrosNombreParametro2;
            }

            set
            {
                _otrosNombreParametro2 = value;
            }
        }

        public string OtrosNombreParametro3
        {
            get
            {
                return _otrosNombreParametro3;
            }

            set
            {
                _otrosNombreParametro3 = value;
            }
        }

        public string OtrosNombreParametro4
        {
            get
            {
                return _otrosNombreParametro4;
            }

            set
            {
                _otrosNombreParametro4 = value;
            }
        }

        public string OtrosNombreSeccion
        {
            get
            {
                return _otrosNombreSeccion;
            }

            set
            {
                _otrosNombreSeccion = value;
            }
        }

        public string OtrosNombreTotal1
        {
            get
            {
                return _otrosNombreTotal1;
            }

            set
            {
                _otrosNombreTotal1 = value;
            }
        }

        public string OtrosNombreTotal2
        {
            get
            {
                return _otrosNombreTotal2;
            }

            set
            {
                _otrosNombreTotal2 = value;
            }
        }

        /// <summary>
        /// Flags are only stored. Excluding a section here neither clears its list nor zeroes its
        /// total.
        /// </summary>
        public bool ExcluirBancos
        {
            get
            {
                return _excluirBancos;
            }

            set
            {
                _excluirBancos = value;
            }
        }

        public bool ExcluirInventarios
        {
            get
            {
                return _excluirInventarios;
            }

            set
            {
                _excluirInventarios = value;
            }
        }
        /// <summary>
        /// A plain flag like the exclusions, false by default.
        /// </summary>
        public bool InventarioGlobalEmpresaSucursal
        {
            get
            {
                return _inventarioGlobalEmpresaSucursal;
            }

            set
            {
                _inventarioGlobalEmpresaSucursal = value;
            }
        }

        public bool ExcluirCxC
        {
            get
            {
                return _excluirCxC;
            }

            set
            {
                _excluirCxC = value;
            }
        }

        public bool ExcluirAcreedores
        {
            get
            {
                return _excluirAcreedores;
            }

            set
            {
                _excluirAcreedores = value;
            }
        }

        public bool ExcluirCxP
        {
            get
            {
                return _excluirCxP;
            }

            set
            {
                _excluirCxP = value;
            }
        }

        /// <summary>
        /// Last of the seven flags; like the others it defaults to false.
        /// </summary>
        public bool ExcluirOtros
        {
            get
            {
                return _excluirOtros;
            }

            set
            {
                _excluirOtros = value;
            }
        }
    }
}
