/*
 * Holds one yearly target or forecast record for a company and branch. It has twelve decimal
 * slots, Mes1 to Mes12, and an Anio value. Each setter stores its value and then passes the
 * property name to RaisePropertyChange. Nothing is derived: no annual total or average is
 * computed, so a total has to add the twelve properties. ListaProduccionMetaPronosticoAnual
 * collects the records.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Clase para Línea de Producción Meta PronosticoAnual
    /// </summary>
    public class ProduccionMetaPronosticoAnual : PropertyChange
    {
        #region Variables Mienbro
        private int _id;
        /// <summary>
        /// Company and branch are plain integer ids here, not DTO objects.
        /// </summary>
        private int _empresaId;
        private int _sucursalId;
        /// <summary>
        /// Anio is an unchecked int, so any value, including 0, is accepted.
        /// </summary>
        private int _anio;
        /// <summary>
        /// The month fields default to 0. A slot that was never loaded therefore cannot be told
        /// apart from a real zero value.
        /// </summary>
        private decimal _mes1;
        private decimal _mes2;
        private decimal _mes3;
        private decimal _mes4;
        private decimal _mes5;
        private decimal _mes6;
        private decimal _mes7;
        private decimal _mes8;
        private decimal _mes9;
        private decimal _mes10;
        private decimal _mes11;
        private decimal _mes12;
        #endregion

        #region Propiedades Publicas
        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }
        public int EmpresaId
        {
            get { return _empresaId; }
            set { _empresaId = value; RaisePropertyChange("EmpresaId"); }
        }
        public int SucursalId
        {
            get { return _sucursalId; }
            set { _sucursalId = value; RaisePropertyChange("SucursalId"); }
        }
        public int Anio
        {
            get { return _anio; }
            set { _anio = value; RaisePropertyChange("Anio"); }
        }
        /// <summary>
        /// Each MesN property reads and writes only _mesN and raises a change under its own name.
        /// For example, setting Mes1 to 250 stores 250 in _mes1 and raises "Mes1".
        /// </summary>
        public decimal Mes1
        {
            get { return _mes1; }
            set { _mes1 = value; RaisePropertyChange("Mes1"); }
        }
        public decimal Mes2
        {
            get { return _mes2; }
            set { _mes2 = value; RaisePropertyChange("Mes2"); }
        }
        public decimal Mes3
        {
            get { return _mes3; }
            set { _mes3 = value; RaisePropertyChange("Mes3"); }
        }
        public decimal Mes4
        {
            get { return _mes4; }
            set { _mes4 = value; RaisePropertyChange("Mes4"); }
        }
        public decimal Mes5
        {
            get { return _mes5; }
            set { _mes5 = value; RaisePropertyChange("Mes5"); }
        }
        public decimal Mes6
        {
            get { return _mes6; }
            set { _mes6 = value; RaisePropertyChange("Mes6"); }
        }
        public decimal Mes7
        {
            get { return _mes7; }
            set { _mes7 = value; RaisePropertyChange("Mes7"); }
        }
        public decimal Mes8
        {
            get { return _mes8; }
            set { _mes8 = value; RaisePropertyChange("Mes8"); }
        }
        public decimal Mes9
        {
            get { return _mes9; }
            set { _mes9 = value; RaisePropertyChange("Mes9"); }
        }
        public decimal Mes10
        {
            get { return _mes10; }
            set { _mes10 = value; RaisePropertyChange("Mes10"); }
        }
        public decimal Mes11
        {
            get { return _mes11; }
            set { _mes11 = value; RaisePropertyChange("Mes11"); }
        }
        public decimal Mes12
        {
            get { return _mes12; }
            set { _mes12 = value; RaisePropertyChange("Mes12"); }
        }
        #endregion
    }
    /// <summary>
    /// An ObservableCollection of ProduccionMetaPronosticoAnual with only a parameterless
    /// constructor.
    /// </summary>
    public class ListaProduccionMetaPronosticoAnual : System.Collections.ObjectModel.ObservableCollection<ProduccionMetaPronosticoAnual>
    {
        public ListaProduccionMetaPronosticoAnual()
        { }
    }
}
