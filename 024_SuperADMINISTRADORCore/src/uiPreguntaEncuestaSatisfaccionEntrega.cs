/*
 * Describes one survey question together with its answer: id, key, text, an int score in
 * Califica110, a yes/no answer, a free-text reason, whether the question appears in the survey,
 * and two flags for the answer kind. ListaPreguntaEncuestaSatisfaccionEntrega collects questions
 * in an observable collection.
 */
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core {
[DataContract]
   public class PreguntaEncuestaSatisfaccionEntrega { 
      private int _id;
      private int _clave;
      private string _nombre;
      /// <summary>
      /// No range is enforced on Califica110; any int, including 0 and negatives, is stored as
      /// given.
      /// </summary>
      private int _califica110;
      private bool _calificaSiNo;
      private string _porqueCalificaAsi;
      private bool _saleEnEncuesta;
      /// <summary>
      /// TipoSiNo and TipoCalifica110 are independent flags, so the class allows both or neither to
      /// be true. Code reading the answer has to decide which of CalificaSiNo and Califica110
      /// applies.
      /// </summary>
      private bool _tipoSiNo;
      private bool _tipoCalifica110;
            [DataMember]
             public int Id
      {
         get { return _id; }
         set { _id = value; }
      }
      [DataMember]
             public int Clave
      {
         get { return _clave; }
         set { _clave = value; }
      }
      [DataMember]
             public string Nombre
      {
         get { return _nombre; }
         set { _nombre = value; }
      }
      [DataMember]
             public int Califica110
      {
         get { return _califica110; }
         set { _califica110 = value; }
      }
      [DataMember]
             public bool CalificaSiNo
      {
         get { return _calificaSiNo; }
         set { _calificaSiNo = value; }
      }
      [DataMember]
             public string PorqueCalificaAsi
      {
         get { return _porqueCalificaAsi; }
         set { _porqueCalificaAsi = value; }
      }
      [DataMember]
             public bool SaleEnEncuesta
      {
         get { return _saleEnEncuesta; }
         set { _saleEnEncuesta = value; }
      }
      [DataMember]
             public bool TipoSiNo
      {
         get { return _tipoSiNo; }
         set { _tipoSiNo = value; }
      }
      [DataMember]
             public bool TipoCalifica110
      {
         get { return _tipoCalifica110; }
         set { _tipoCalifica110 = value; }
      }
        
   }
   public class ListaPreguntaEncuestaSatisfaccionEntrega: ObservableCollection<PreguntaEncuestaSatisfaccionEntrega>
   {
   }
}
