/*
 * Carries a conciliation summary as a data contract. It holds a title, an optional date range with
 * its display text, the treasury account by id and name, and company, branch and serie ids. It
 * also holds two parallel sets of figures, one for the Ellos side and one for the Nosotros side,
 * each with a current balance, charges and credits. Each of the six amounts has its own Etiqueta
 * string member, and BancariaDeudora is a flag carried alongside them.
 * ListarptResumenConciliacionUI holds these rows in an observable collection.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;
namespace SuperADMINISTRADOR.Core {
[DataContract]
   public class rptResumenConciliacionUI { 
      private string _titulo;
      /// <summary>
      /// Both dates are nullable, so an open-ended range can be represented. Rango is separate text
      /// and is not built from the two dates.
      /// </summary>
      private DateTime? _fechaInicio;
      private DateTime? _fechaFin;
      private string _rango;
      private int _cuentaTesoreriaId;
      /// <summary>
      /// The six amounts are stored, not computed. Nothing here checks that a side's balance
      /// follows from its charges and credits or matches the other side, so both balances keep
      /// whatever values the caller sets.
      /// </summary>
      private decimal _saldoActualEllos;
      private decimal _cargosEllos;
      private decimal _abonosEllos;
      private decimal _cargosNosotros;
      private decimal _abonosNosotros;
      private decimal _saldoActualNosotros;
      private string _cuentaTesoreriaNombre;
      private int _empresaId;
      private int _sucursalId;
      private int _serieId;
      /// <summary>
      /// Each label pairs one to one with an amount. The label names shorten Nosotros to Nos, so
      /// EtiquetaCargosNos goes with CargosNosotros and EtiquetaSaldoActualNos goes with
      /// SaldoActualNosotros.
      /// </summary>
      private string _etiquetaSaldoActualEllos;
      private string _etiquetaCargosEllos;
      private string _etiquetaAbonosEllos;
      private string _etiquetaCargosNos;
      private string _etiquetaAbonosNos;
      private string _etiquetaSaldoActualNos;
      /// <summary>
      /// BancariaDeudora is only stored here; no member of this class changes its behaviour or any
      /// sign based on it.
      /// </summary>
      private bool _bancariaDeudora;

      public rptResumenConciliacionUI() { 
      }
            [DataMember]
             public string Titulo
      {
         get { return _titulo; }
         set { _titulo = value; }
      }
            [DataMember]
             public DateTime? FechaInicio
      {
         get { return _fechaInicio; }
         set { _fechaInicio = value; }
      }
            [DataMember]
             public DateTime? FechaFin
      {
         get { return _fechaFin; }
         set { _fechaFin = value; }
      }
      [DataMember]
             public string Rango
      {
         get { return _rango; }
         set { _rango = value; }
      }
      [DataMember]
             public int CuentaTesoreriaId
      {
         get { return _cuentaTesoreriaId; }
         set { _cuentaTesoreriaId = value; }
      }
      [DataMember]
             public decimal SaldoActualEllos
      {
         get { return _saldoActualEllos; }
         set { _saldoActualEllos = value; }
      }
      [DataMember]
             public decimal CargosEllos
      {
         get { return _cargosEllos; }
         set { _cargosEllos = value; }
      }
      [DataMember]
             public decimal AbonosEllos
      {
         get { return _abonosEllos; }
         set { _abonosEllos = value; }
      }
      [DataMember]
             public decimal CargosNosotros
      {
         get { return _cargosNosotros; }
         set { _cargosNosotros = value; }
      }
      [DataMember]
             public decimal AbonosNosotros
      {
         get { return _abonosNosotros; }
         set { _abonosNosotros = value; }
      }
      [DataMember]
             public decimal SaldoActualNosotros
      {
         get { return _saldoActualNosotros; }
         set { _saldoActualNosotros = value; }
      }
      [DataMember]
             public string CuentaTesoreriaNombre
      {
         get { return _cuentaTesoreriaNombre; }
         set { _cuentaTesoreriaNombre = value; }
      }
      [DataMember]
             public int EmpresaId
      {
         get { return _empresaId; }
         set { _empresaId = value; }
      }
      [DataMember]
             public int SucursalId
      {
         get { return _sucursalId; }
         set { _sucursalId = value; }
      }
      [DataMember]
             public int SerieId
      {
         get { return _serieId; }
         set { _serieId = value; }
      }
      [DataMember]
             public string EtiquetaSaldoActualEllos
      {
         get { return _etiquetaSaldoActualEllos; }
         set { _etiquetaSaldoActualEllos = value; }
      }
      [DataMember]
             public string EtiquetaCargosEllos
      {
         get { return _etiquetaCargosEllos; }
         set { _etiquetaCargosEllos = value; }
      }
      [DataMember]
             public string EtiquetaAbonosEllos
      {
         get { return _etiquetaAbonosEllos; }
         set { _etiquetaAbonosEllos = value; }
      }
      [DataMember]
             public string EtiquetaCargosNos
      {
         get { return _etiquetaCargosNos; }
         set { _etiquetaCargosNos = value; }
      }      
      [DataMember]
             public string EtiquetaAbonosNos
      {
         get { return _etiquetaAbonosNos; }
         set { _etiquetaAbonosNos = value; }
      }
      [DataMember]
             public string EtiquetaSaldoActualNos
      {
         get { return _etiquetaSaldoActualNos; }
         set { _etiquetaSaldoActualNos = value; }
      }
      [DataMember]
      public bool BancariaDeudora
      {
          get { return _bancariaDeudora; }
          set { _bancariaDeudora = value; }
      }   
   }
   /// <summary>
   /// This collection subclass has no DataContract attribute of its own and adds no members beyond
   /// ObservableCollection.
   /// </summary>
   public class ListarptResumenConciliacionUI: ObservableCollection<rptResumenConciliacionUI>
   {
   }
    
}
