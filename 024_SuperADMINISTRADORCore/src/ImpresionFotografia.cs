/*
 * Holds the inputs and results of a financial snapshot printout. The inputs are the company,
 * branch, date and exchange-rate filters it was run with. The results are per-section detail lists
 * with their totals, the circulating-asset, circulating-liability and general totals, a free-form
 * "otros" section, and one exclusion flag per section. ImpresionFotografia is a data contract, so
 * only its [DataMember] properties are handled by DataContractSerializer; each property passes
 * straight through to its backing field with no validation or derivation. Bank, client, creditor
 * and supplier sections share the ImpresionFotografiaCarteras row shape, while inventories use
 * their own row types. Nothing here computes a total from a list, so whoever fills a list must
 * also set the matching total.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ImpresionFotografia
    {
        /// <summary>
        /// Zero until set: the parameterless constructor leaves it at its default and the other
        /// constructor assigns it.
        /// </summary>
        private int _id;
        /// <summary>
        /// Company and branch filters come as key/name pairs; both strings stay null until
        /// assigned, and neither is checked against the other.
        /// </summary>
        private string _empresaClaveFiltro;
        private string _empresaNombreFiltro;
        private string _sucursalClaveFiltro;
        private string _sucursalNombreFiltro;
        /// <summary>
        /// DateTime.MinValue when never set, since no constructor assigns it.
        /// </summary>
        private DateTime _fechaFiltro;
        /// <summary>
        /// Zero by default; no member of this class applies it to any amount.
        /// </summary>
        private decimal _tipoCambioFiltro;
        /// <summary>
        /// Every list field starts null because no constructor creates the lists, so a caller must
        /// assign one before adding rows or reading Count.
        /// </summary>
        private List<ImpresionFotografiaCarteras> _listaBancos;
        /// <summary>
        /// Stored apart from _listaBancos and not tied to it, so replacing or editing the list
        /// leaves this total as it was.
        /// </summary>
        private decimal _listaBancosTotal;
        /// <summary>
        /// Inventory detail uses ExistenciaCostoParametros rows rather than the shared account-row
        /// shape.
        /// </summary>
        private List<ExistenciaCostoParametros> _listaInventarios;
        private decimal _listaInventariosTotal;
        /// <summary>
        /// A second inventory view with its own summary row type and its own stored total, kept
        /// beside the detailed list rather than derived from it.
        /// </summary>
        private List<ArticuloExistenciaResumenFotografia> _listaInventariosResumen;
        private decimal _listaInventariosTotalResumen;
        /// <summary>
        /// Client, creditor and supplier lists reuse the ImpresionFotografiaCarteras row, each with
        /// its own separately stored total.
        /// </summary>
        private List<ImpresionFotografiaCarteras> _listaClientes;
        private decimal _listaClientesTotal;
        private List<ImpresionFotografiaCarteras> _listaAcreedores;
        private decimal _listaAcreedoresTotal;
        private List<ImpresionFotografiaCarteras> _listaProveedores;
        private decimal _listaProveedoresTotal;
        /// <summary>
        /// Grand totals are stored values set by whoever fills the snapshot; no member here sums
        /// the section totals into them.
        /// </summary>
        private decimal _totalActivoCirculante;
        private decimal _totalPasivoCirculante;
        private decimal _totalGeneral;
        /// <summary>
        /// The "otros" section is held as four numbered value/name pairs for its parameters, a
        /// section title, and its totals.
        /// </summary>
        private decimal _otrosValorParametro1;
        private decimal _otrosValorParametro2;
        private decimal _otrosValorParametro3;
        private decimal _otrosValorParametro4;
        private string _otrosNombreParametro1;
        private string _otrosNombreParametro2;
        private string _otrosNombreParametro3;
        private string _otrosNombreParametro4;
        private string _otrosNombreSeccion;
        /// <summary>
        /// Two total labels are held against the four total values below, so OtrosValorTotal3 and
        /// OtrosValorTotal4 have no label field of their own.
        /// </summary>
        private string _otrosNombreTotal1;
        private string _otrosNombreTotal2;
        /// <summary>
        /// Defaults to zero, so a zero here cannot be told apart from a value that was never set.
        /// </summary>
        private decimal _otrosValorTotal1;
        private decimal _otrosValorTotal2;
        private decimal _otrosValorTotal3;
        private decimal _otrosValorTotal4;
        /// <summary>
        /// All flags default to false, and no member of this class reads any of them to clear or
        /// skip a list.
        /// </summary>
        private bool _excluirBancos;
        private bool _excluirInventarios;
        private bool _inventarioGlobalEmpresaSucursal;
        private bool _excluirCxC;
        private bool _excluirAcreedores;
        private bool _excluirCxP;
        private bool _excluirOtros;

        /// <summary>
        /// Leaves every field at its default: null strings and lists, zero numbers, false flags and
        /// DateTime.MinValue for the date.
        /// </summary>
        public ImpresionFotografia()
        { }

        /// <summary>
        /// Only the id is assigned; the lists stay null just as with the parameterless constructor.
        /// </summary>
        public ImpresionFotografia(int id)
        {
            _id = id;
        }

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public string EmpresaClaveFiltro
        {
            get { return _empresaClaveFiltro; }
            set { _empresaClaveFiltro = value; }
        }

        [DataMember]
        public string EmpresaNombreFiltro
        {
            get { return _empresaNombreFiltro; }
            set { _empresaNombreFiltro = value; }
        }

        [DataMember]
        public string SucursalClaveFiltro
        {
            get { return _sucursalClaveFiltro; }
            set { _sucursalClaveFiltro = value; }
        }

        [DataMember]
        public string SucursalNombreFiltro
        {
            get { return _sucursalNombreFiltro; }
            set { _sucursalNombreFiltro = value; }
        }

        [DataMember]
        public DateTime FechaFiltro
        {
            get { return _fechaFiltro; }
            set { _fechaFiltro = value; }
        }

        [DataMember]
        public decimal TipoCambioFiltro
        {
            get { return _tipoCambioFiltro; }
            set { _tipoCambioFiltro = value; }
        }

        [DataMember]
        public List<ImpresionFotografiaCarteras> ListaBancos
        {
            // Returns the stored list reference itself, so rows a caller adds through it change
            // this object's list.
            get { return _listaBancos; }
            set { _listaBancos = value; }
        }

        [DataMember]
        public decimal ListaBancosTotal
        {
            // Not recomputed from ListaBancos; the setter stores whatever value it is given.
            get { return _listaBancosTotal; }
            set { _listaBancosTotal = value; }
        }

        [DataMember]
        public List<ExistenciaCostoParametros> ListaInventarios
        {
            get { return _listaInventarios; }
            set { _listaInventarios = value; }
        }

        [DataMember]
        public decimal ListaInventariosTotal
        {
            get { return _listaInventariosTotal; }
            set { _listaInventariosTotal = value; }
        }

        [DataMember]
        public List<ArticuloExistenciaResumenFotografia> ListaInventariosResumen
        {
            get { return _listaInventariosResumen; }
            set { _listaInventariosResumen = value; }
        }

        [DataMember]
        public decimal ListaInventariosTotalResumen
        {
            get { return _listaInventariosTotalResumen; }
            set { _listaInventariosTotalResumen = value; }
        }

        [DataMember]
        public List<ImpresionFotografiaCarteras> ListaClientes
        {
            get { return _listaClientes; }
            set { _listaClientes = value; }
        }

        [DataMember]
        public decimal ListaClientesTotal
        {
            get { return _listaClientesTotal; }
            set { _listaClientesTotal = value; }
        }

        [DataMember]
        public List<ImpresionFotografiaCarteras> ListaAcreedores
        {
            get { return _listaAcreedores; }
            set { _listaAcreedores = value; }
        }

        [DataMember]
        public decimal ListaAcreedoresTotal
        {
            get { return _listaAcreedoresTotal; }
            set { _listaAcreedoresTotal = value; }
        }

        [DataMember]
        public List<ImpresionFotografiaCarteras> ListaProveedores
        {
            get { return _listaProveedores; }
            set { _listaProveedores = value; }
        }

        [DataMember]
        public decimal ListaProveedoresTotal
        {
            get { return _listaProveedoresTotal; }
            set { _listaProveedoresTotal = value; }
        }

        [DataMember]
        public decimal TotalActivoCirculante
        {
            get { return _totalActivoCirculante; }
            set { _totalActivoCirculante = value; }
        }

        [DataMember]
        public decimal TotalPasivoCirculante
        {
            get { return _totalPasivoCirculante; }
            set { _totalPasivoCirculante = value; }
        }

        [DataMember]
        public decimal TotalGeneral
        {
            get { return _totalGeneral; }
            set { _totalGeneral = value; }
        }

        [DataMember]
        public decimal OtrosValorParametro1
        {
            get { return _otrosValorParametro1; }
            set { _otrosValorParametro1 = value; }
        }

        [DataMember]
        public decimal OtrosValorParametro2
        {
            get { return _otrosValorParametro2; }
            set { _otrosValorParametro2 = value; }
        }

        [DataMember]
        public decimal OtrosValorParametro3
        {
            get { return _otrosValorParametro3; }
            set { _otrosValorParametro3 = value; }
        }

        [DataMember]
        public decimal OtrosValorParametro4
        {
            get { return _otrosValorParametro4; }
            set { _otrosValorParametro4 = value; }
        }

        [DataMember]
        public string OtrosNombreParametro1
        {
            get { return _otrosNombreParametro1; }
            set { _otrosNombreParametro1 = value; }
        }

        [DataMember]
        public string OtrosNombreParametro2
        {
            get { return _otrosNombreParametro2; }
            set { _otrosNombreParametro2 = value; }
        }

        [DataMember]
        public string OtrosNombreParametro3
        {
            get { return _otrosNombreParametro3; }
            set { _otrosNombreParametro3 = value; }
        }

        [DataMember]
        public string OtrosNombreParametro4
        {
            get { return _otrosNombreParametro4; }
            set { _otrosNombreParametro4 = value; }
        }

        [DataMember]
        public string OtrosNombreSeccion
        {
            get { return _otrosNombreSeccion; }
            set { _otrosNombreSeccion = value; }
        }

        [DataMember]
        public string OtrosNombreTotal1
        {
            get { return _otrosNombreTotal1; }
            set { _otrosNombreTotal1 = value; }
        }

        [DataMember]
        public string OtrosNombreTotal2
        {
            get { return _otrosNombreTotal2; }
            set { _otrosNombreTotal2 = value; }
        }

        [DataMember]
        public decimal OtrosValorTotal1
        {
            get { return _otrosValorTotal1; }
            set { _otrosValorTotal1 = value; }
        }

        [DataMember]
        public decimal OtrosValorTotal2
        {
            get { return _otrosValorTotal2; }
            set { _otrosValorTotal2 = value; }
        }

        [DataMember]
        public decimal OtrosValorTotal3
        {
            get { return _otrosValorTotal3; }
            set { _otrosValorTotal3 = value; }
        }

        [DataMember]
        public decimal OtrosValorTotal4
        {
            get { return _otrosValorTotal4; }
            set { _otrosValorTotal4 = value; }
        }

        [DataMember]
        public bool ExcluirBancos
        {
            get { return _excluirBancos; }
            set { _excluirBancos = value; }
        }

        [DataMember]
        public bool ExcluirInventarios
        {
            get { return _excluirInventarios; }
            set { _excluirInventarios = value; }
        }

        [DataMember]
        public bool InventarioGlobalEmpresaSucursal
        {
            get { return _inventarioGlobalEmpresaSucursal; }
            set { _inventarioGlobalEmpresaSucursal = value; }
        }

        [DataMember]
        public bool ExcluirCxC
        {
            get { return _excluirCxC; }
            set { _excluirCxC = value; }
        }

        [DataMember]
        public bool ExcluirAcreedores
        {
            get { return _excluirAcreedores; }
            set { _excluirAcreedores = value; }
        }

        [DataMember]
        public bool ExcluirCxP
        {
            get { return _excluirCxP; }
            set { _excluirCxP = value; }
        }

        [DataMember]
        public bool ExcluirOtros
        {
            get { return _excluirOtros; }
            set { _excluirOtros = value; }
        }
    }

    /// <summary>
    /// Row shape shared by the bank, client, creditor and supplier lists: one company, one account
    /// and an amount.
    /// </summary>
    public class ImpresionFotografiaCarteras
    {
        /// <summary>
        /// An int key, unlike the string EmpresaClaveFiltro on the snapshot, so the two are not
        /// directly comparable without conversion.
        /// </summary>
        private int _claveEmpresa;
        private string _nombreEmpresa;
        private int _numeroCuenta;
        private string _nombreCuenta;
        /// <summary>
        /// The section totals on ImpresionFotografia are stored separately and are not summed from
        /// these amounts.
        /// </summary>
        private decimal _importe;

        /// <summary>
        /// Leaves all fields at their defaults: zero for the numbers and null for the names.
        /// </summary>
        public ImpresionFotografiaCarteras()
        { }

        [DataMember]
        public int ClaveEmpresa
        {
            get { return _claveEmpresa; }
            set { _claveEmpresa = value; }
        }

        [DataMember]
        public string NombreEmpresa
        {
            get { return _nombreEmpresa; }
            set { _nombreEmpresa = value; }
        }

        [DataMember]
        public int NumeroCuenta
        {
            get { return _numeroCuenta; }
            set { _numeroCuenta = value; }
        }

        [DataMember]
        public string NombreCuenta
        {
            get { return _nombreCuenta; }
            set { _nombreCuenta = value; }
        }

        [DataMember]
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }
    }
}
