/*
 * Plain data holder for one deposit entry that ties an Importe and Fecha to an EmpresaDTO,
 * SucursalDTO and Banco, with a named observable list type for groups of entries. Each property
 * reads and writes its backing field directly, with no checks. Importe can therefore be zero or
 * negative, and the references stay null until they are assigned.
 */
using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Depositos no identificados,  son depositos capturados a manera de bitacora de control, para llevar un control de depositos para depositos
    /// </summary>
    public class DepositoNoIdentificado
    {
        #region Atributos
        private int _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private Banco _banco;
        private DateTime _fecha;
        private decimal _importe;
        private string _observaciones;
        #endregion
        #region Propiedades

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
        public Banco Banco
        {
            get { return _banco; }
            set { _banco = value; }
        }
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }
        #endregion
    }

    /// <summary>
    /// Adds nothing to ObservableCollection and only gives the deposit list a named type. Inherited
    /// Add, Remove and replace calls raise collection-change notifications.
    /// </summary>
    public class ListaDepositoNoIdentificado : ObservableCollection<DepositoNoIdentificado>
    {
    }
}
