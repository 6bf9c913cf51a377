/*
 * Describes an OtroCargo belonging to an EmpresaDTO and a SucursalDTO, with Clave, Nombre, a
 * decimal Tasa, an ImporteCargo and boolean flags such as Prorrateado, ApareceTotales,
 * AplicaComoCargo, TomarTotal, PorPorcentaje and AfectaImporteTotal. It has no base class and
 * raises no change notifications, so setters only assign fields. Three read-only render properties
 * turn Tasa and the company and branch Clave into display strings. ListaOtroCargo, declared at the
 * end, is an ObservableCollection of these charges.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class OtroCargo
    {
        private EmpresaDTO _empresa;

        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }
        private SucursalDTO _sucursal;

        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        private int _id;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _clave;

        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        private string _nombre;

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        private decimal _tasa;

        public decimal Tasa
        {
            get { return _tasa; }
            set { _tasa = value; }
        }
        private bool _prorrateado;

        public bool Prorrateado
        {
            get { return _prorrateado; }
            set { _prorrateado = value; }
        }
        private bool _apareceTotales;

        public bool ApareceTotales
        {
            get { return _apareceTotales; }
            set { _apareceTotales = value; }
        }
        private bool _aplicaComoCargo;

        public bool AplicaComoCargo
        {
            get { return _aplicaComoCargo; }
            set { _aplicaComoCargo = value; }
        }
        private string _etiquetaTotales;

        public string EtiquetaTotales
        {
            get { return _etiquetaTotales; }
            set { _etiquetaTotales = value; }
        }
        private bool _tomarTotal;

        public bool TomarTotal
        {
            get { return _tomarTotal; }
            set { _tomarTotal = value; }
        }
        private bool _porPorcentaje;

        public bool PorPorcentaje
        {
            get { return _porPorcentaje; }
            set { _porPorcentaje = value; }
        }
        private decimal _importeCargo;

        public decimal ImporteCargo
        {
            get { return _importeCargo; }
            set { _importeCargo = value; }
        }
        private bool _afectaImporteTotal;

        public bool AfectaImporteTotal
        {
            get { return _afectaImporteTotal; }
            set { _afectaImporteTotal = value; }
        }


        /// <summary>
        /// Formats Tasa with digit grouping and two decimals, then appends a percent sign. For
        /// example, 1234.5 gives "1,234.50%" under a culture using comma grouping and a dot
        /// decimal. The separators follow the current culture.
        /// </summary>
        public string TasaRender
        {
            get { return Tasa.ToString("#,##0.00")+"%"; }
        }

        /// <summary>
        /// Pads Empresa.Clave to at least three digits, so 7 gives "007" and 1234 stays "1234". It
        /// throws NullReferenceException if Empresa has been set to null.
        /// </summary>
        public string EmpresaRender
        {
            get { return this.Empresa.Clave.ToString("000"); }
        }

        /// <summary>
        /// Same three-digit padding for Sucursal.Clave, with the same null behaviour if Sucursal is
        /// cleared.
        /// </summary>
        public string SucursalRender
        {
            get { return this.Sucursal.Clave.ToString("000"); }
        }


        /// <summary>
        /// Creates empty EmpresaDTO and SucursalDTO objects so that EmpresaRender and
        /// SucursalRender can be read on a new object without a null reference.
        /// </summary>
        public OtroCargo()
        {
            this.Empresa = new EmpresaDTO();
            this.Sucursal = new SucursalDTO();
        }
    }

    /// <summary>
    /// Collection of OtroCargo that notifies on add and remove. Edits to an item raise nothing,
    /// since OtroCargo itself does not notify.
    /// </summary>
    public class ListaOtroCargo : ObservableCollection<OtroCargo>
    {
    }
}
