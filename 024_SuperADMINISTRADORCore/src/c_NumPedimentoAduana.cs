/*
 * Holds one catalog row as a data contract: an Aduana number with its name, a Patente string, an
 * Ejercicio int, a string Cantidad, and a validity window given by a required start date and an
 * optional end date. Every member is a plain get/set property.
 */
using System;
using System.Runtime.Serialization;
namespace SuperADMINISTRADOR.Core {
[DataContract]
   public class c_NumPedimentoAduana { 
      private int _id;
      private int _aduana;
      private string _aduanaNombre;
      private string _patente;
      private int _ejercicio;
      /// <summary>
      /// Cantidad is kept as text, so any numeric comparison or sum requires the caller to parse it
      /// first.
      /// </summary>
      private string _cantidad;
      /// <summary>
      /// The start date is not nullable, so an unset start reads as DateTime.MinValue, while the
      /// end date below is nullable and can be absent. Nothing here checks that the end falls after
      /// the start.
      /// </summary>
      private DateTime _fechaInicioVigencia;
      private DateTime? _fechaFinVigencia;
      public c_NumPedimentoAduana() { 
      }
            [DataMember]
             public int Id
      {
         get { return _id; }
         set { _id = value; }
      }
      [DataMember]
             public int Aduana
      {
         get { return _aduana; }
         set { _aduana = value; }
      }
      [DataMember]
             public string AduanaNombre
      {
         get { return _aduanaNombre; }
         set { _aduanaNombre = value; }
      }
      [DataMember]
             public string Patente
      {
         get { return _patente; }
         set { _patente = value; }
      }
      [DataMember]
             public int Ejercicio
      {
         get { return _ejercicio; }
         set { _ejercicio = value; }
      }
      [DataMember]
             public string Cantidad
      {
         get { return _cantidad; }
         set { _cantidad = value; }
      }
      [DataMember]
             public DateTime FechaInicioVigencia
      {
         get { return _fechaInicioVigencia; }
         set { _fechaInicioVigencia = value; }
      }
      [DataMember]
             public DateTime? FechaFinVigencia
      {
         get { return _fechaFinVigencia; }
         set { _fechaFinVigencia = value; }
      }
        
   }
}
