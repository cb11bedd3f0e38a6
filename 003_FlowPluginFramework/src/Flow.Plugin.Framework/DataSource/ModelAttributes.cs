/*
 * Attaches a list of strings to a property, copied from the params array into a new list; it is
 * not inherited, and each property takes at most one.
 */
using System;
using System.Collections.Generic;

namespace Flow.Plugin.DataSource
{
   [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
   public class ModelAttributes : Attribute
   {
      public ModelAttributes(params string[] ModelAttributesFunction)
      {
         this.ModelAttributesFunction = new List<string>(ModelAttributesFunction);
      }

      public List<string> ModelAttributesFunction { get; private set; }
   }
}
