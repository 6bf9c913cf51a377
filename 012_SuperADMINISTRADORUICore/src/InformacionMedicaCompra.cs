/*
 * Holds the medical information attached to a purchase: patient and affiliation, admission and
 * discharge dates, a record date that is also kept as a separate year and month, a diagnosis, five
 * classifying objects, an applied flag, notes, a reception date, a discount and a list of
 * patients. Each stored property except Pacientes stores the value and notifies through the
 * inherited RaisePropertyChange, and an observable list type wraps many records.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class InformacionMedicaCompra : PropertyChange
    {
        private int _id;
        private string _paciente;
        private string _afiliacion;
        /// <summary>
        /// Nullable&lt;DateTime&gt; is the same type as DateTime?; null means the date is not set,
        /// while Fecha below is non-nullable and defaults to DateTime.MinValue.
        /// </summary>
        private Nullable<DateTime> _ingreso;
        private Nullable<DateTime> _egreso;
        private DateTime _fecha;
        /// <summary>
        /// FechaAnio and FechaMes are stored independently of Fecha; setting Fecha does not update
        /// them, so callers must assign all three to keep them aligned.
        /// </summary>
        private int _fechaAnio;
        private int _fechaMes;
        private string _diagnostico;
        /// <summary>
        /// Five classification objects, each of its own type; each is a separate reference that
        /// stays null until assigned.
        /// </summary>
        private InformacionMedicaCompraCategoria _categoria;
        private InformacionMedicaCompraClase _clase;
        private InformacionMedicaCompraTipo _tipo;
        private InformacionMedicaCompraEspecialidad _especialidad;
        private InformacionMedicaCompraGrupo _grupo;
        /// <summary>
        /// Defaults to false; the class itself never changes it.
        /// </summary>
        private bool _aplicado;
        private string _notas;
        private Nullable<DateTime> _fechaRecepcion;
        /// <summary>
        /// A decimal stored as given, with no range check.
        /// </summary>
        private decimal _descuento;
        /// <summary>
        /// A list of patients held alongside the single Paciente string; the two are not kept in
        /// sync here.
        /// </summary>
        private ListaInformacionMedicaCompraPaciente _pacientes;

        public InformacionMedicaCompra() { }

        #region PROPIEDADES

        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        public string Paciente
        {
            get { return _paciente; }
            set { _paciente = value; RaisePropertyChange("Paciente"); }
        }

        public string Afiliacion
        {
            get { return _afiliacion; }
            set { _afiliacion = value; RaisePropertyChange("Afiliacion"); }
        }

        public Nullable<DateTime> Ingreso
        {
            get { return _ingreso; }
            set { _ingreso = value; RaisePropertyChange("Ingreso"); }
        }

        public Nullable<DateTime> Egreso
        {
            get { return _egreso; }
            set { _egreso = value; RaisePropertyChange("Egreso"); }
        }

        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; RaisePropertyChange("Fecha"); }
        }

        public int FechaAnio
        {
            get { return _fechaAnio; }
            set { _fechaAnio = value; RaisePropertyChange("FechaAnio"); }
        }

        public int FechaMes
        {
            get { return _fechaMes; }
            set { _fechaMes = value; RaisePropertyChange("FechaMes"); }
        }

        public string Diagnostico
        {
            get { return _diagnostico; }
            set { _diagnostico = value; RaisePropertyChange("Diagnostico"); }
        }

        public InformacionMedicaCompraCategoria Categoria
        {
            get { return _categoria; }
            set { _categoria = value; RaisePropertyChange("Categoria"); }
        }

        public InformacionMedicaCompraClase Clase
        {
            get { return _clase; }
            set { _clase = value; RaisePropertyChange("Clase"); }
        }

        public InformacionMedicaCompraTipo Tipo
        {
            get { return _tipo; }
            set { _tipo = value; RaisePropertyChange("Tipo"); }
        }

        public InformacionMedicaCompraEspecialidad Especialidad
        {
            get { return _especialidad; }
            set { _especialidad = value; RaisePropertyChange("Especialidad"); }
        }

        public InformacionMedicaCompraGrupo Grupo
        {
            get { return _grupo; }
            set { _grupo = value; RaisePropertyChange("Grupo"); }
        }

        public bool Aplicado
        {
            get { return _aplicado; }
            set { _aplicado = value; RaisePropertyChange("Aplicado"); }
        }

        public string Notas
        {
            get { return _notas; }
            set { _notas = value; RaisePropertyChange("Notas"); }
        }

        public Nullable<DateTime> FechaRecepcion
        {
            get { return _fechaRecepcion; }
            set { _fechaRecepcion = value; RaisePropertyChange("FechaRecepcion"); }
        }

        public decimal Descuento
        {
            get { return _descuento; }
            set { _descuento = value; RaisePropertyChange("Descuento"); }
        }

        public ListaInformacionMedicaCompraPaciente Pacientes
        {
            get { return _pacientes; }
            // Unlike every other setter in this class, replacing the list makes no
            // RaisePropertyChange call, and the list stays null until assigned.
            set { _pacientes = value; }
        }

        #endregion

    }

    public class ListaInformacionMedicaCompra : System.Collections.ObjectModel.ObservableCollection<InformacionMedicaCompra> { }

}
