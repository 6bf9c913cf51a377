/*
 * Describes one line of ticket output as text plus formatting values (size, underline, alignment,
 * bold), serializable as a data contract. ListarptTicketEntidad is an ObservableCollection of
 * these lines, so binding code gets change notifications as lines are added, removed or replaced.
 * Neither class checks or normalizes the formatting values.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class rptTicketEntidad
    {
        public rptTicketEntidad()
        {
        }

        private string _text;
        /// <summary>
        /// Size, Underline and Bold are Int32 rather than bool or enum, so any integer is accepted;
        /// all three start at 0.
        /// </summary>
        private Int32 _size;
        private Int32 _underline;
        /// <summary>
        /// Alignment is free text; no set of allowed values is enforced and an unset value is null.
        /// </summary>
        private string _align;
        private Int32 _bold;

        [DataMember]
        public string Text
       {
               get
               {
                  return _text;
               }

               set
               {
                  _text = value;
               }
       }

        [DataMember]
        public Int32 Size
       {
               get
               {
                  return _size;
               }

               set
               {
                  _size = value;
               }
       }

        [DataMember]
        public Int32 Underline
       {
               get
               {
                  return _underline;
               }

               set
               {
                  _underline = value;
               }
       }

        [DataMember]
        public string Align
       {
               get
               {
                  return _align;
               }

               set
               {
                  _align = value;
               }
       }

        [DataMember]
        public Int32 Bold
       {
               get
               {
                  return _bold;
               }

               set
               {
                  _bold = value;
               }
       }                
    }    
    /// <summary>
    /// Adds nothing to ObservableCollection: it raises CollectionChanged for list changes but not
    /// for edits to the properties of a contained line, since rptTicketEntidad does not raise
    /// change notifications.
    /// </summary>
    public class ListarptTicketEntidad : System.Collections.ObjectModel.ObservableCollection<rptTicketEntidad>
    {
        public ListarptTicketEntidad()
        {
        }
    }
}
