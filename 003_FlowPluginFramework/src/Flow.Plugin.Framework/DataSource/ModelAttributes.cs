using System;
using System.Collections.Generic;

namespace Flow.Plugin.DataSource
{
   [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
   public class ModelAttributes : Attribute
   {
      public ModelAttributes(List<string> ModelAttributesFunction)
      {
         this.ModelAttributesFunction = ModelAttributesFunction;
      }

      public List<string> ModelAttributesFunction { get; private set; }
   }
}
