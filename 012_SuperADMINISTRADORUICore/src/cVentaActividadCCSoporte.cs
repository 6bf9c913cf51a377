/*
 * Defines FaltanteySurtidoDetalle, one movement tied to a FaltanteySurtido. It records
 * EmpresaSurtio, SucursalSurtio and UsuarioMovto, FechaMovto and HoraMovto, the EstatusFaltante in
 * AccionRealizada, a Decimal CantidadSurtida, notes and the related VentaDetalle.
 * ListaFaltanteySurtidoDetalle holds these observably. Although the class derives from
 * PropertyChange, none of its setters calls RaisePropertyChange.
 */
using System.Collections.ObjectModel;
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    #region Faltantes y surtidos
    public class FaltanteySurtidoDetalle : PropertyChange
    {
        /// <summary>
        /// Each field is initialised with default(T), which gives the same value as leaving it
        /// uninitialised: 0 for numbers and null for references.
        /// </summary>
        private Int32 _id = default(Int32);

        public Int32 Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private FaltanteySurtido _faltanteySurtido = default(FaltanteySurtido);

        public FaltanteySurtido FaltanteySurtido
        {
            get { return _faltanteySurtido; }
            set { _faltanteySurtido = value; }
        }
        private EmpresaDTO _empresaSurtio = default(EmpresaDTO);

        public EmpresaDTO EmpresaSurtio
        {
            get { return _empresaSurtio; }
            set { _empresaSurtio = value; }
        }
        private SucursalDTO _sucursalSurtio = default(SucursalDTO);

        public SucursalDTO SucursalSurtio
        {
            get { return _sucursalSurtio; }
            set { _sucursalSurtio = value; }
        }
        /// <summary>
        /// FechaMovto and HoraMovto are two separate DateTime values, both DateTime.MinValue until
        /// set; nothing here keeps them in step.
        /// </summary>
        private DateTime _fechaMovto = default(DateTime);

        public DateTime FechaMovto
        {
            get { return _fechaMovto; }
            set { _fechaMovto = value; }
        }
        private DateTime _horaMovto = default(DateTime);

        public DateTime HoraMovto
        {
            get { return _horaMovto; }
            set { _horaMovto = value; }
        }
        private UsuarioDTO _usuarioMovto = default(UsuarioDTO);

        public UsuarioDTO UsuarioMovto
        {
            get { return _usuarioMovto; }
            set { _usuarioMovto = value; }
        }
        private EstatusFaltante _accionRealizada = default(EstatusFaltante);

        public EstatusFaltante AccionRealizada
        {
            get { return _accionRealizada; }
            set { _accionRealizada = value; }
        }
        /// <summary>
        /// Starts at 0 and is not checked, so a negative quantity is kept as given.
        /// </summary>
        private Decimal _cantidadSurtida = default(Decimal);

        public Decimal CantidadSurtida
        {
            get { return _cantidadSurtida; }
            set { _cantidadSurtida = value; }
        }
        private String _observacionesMovto = default(String);

        public String ObservacionesMovto
        {
            get { return _observacionesMovto; }
            set { _observacionesMovto = value; }
        }
        private VentaDetalle _ventaDetalle = default(VentaDetalle);

        public VentaDetalle VentaDetalle
        {
            get { return _ventaDetalle; }
            set { _ventaDetalle = value; }
        }

    }

    public class ListaFaltanteySurtidoDetalle : ObservableCollection<FaltanteySurtidoDetalle>
    {
        /// <summary>
        /// Passes straight to the ObservableCollection base constructor, so a new list is empty.
        /// </summary>
        public ListaFaltanteySurtidoDetalle() : base() { }
    }
    #endregion
}
