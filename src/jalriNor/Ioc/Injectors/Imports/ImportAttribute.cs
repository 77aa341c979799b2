/*
 * Marks a method or field to receive an imported value, optionally by key; unlike ExportAttribute
 * it cannot be placed on a class. HasKey is false for a null or empty key.
 */
using System;

namespace jalriNor.Ioc.Injectors.Imports
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Field)]
   public class ImportAttribute : Attribute
    {
        public ImportAttribute()
        {
        }

        public ImportAttribute(string key)
        {
            Key = key;
        }

        public virtual string Key { get; set; }
        public virtual bool HasKey
        {
            get { return !String.IsNullOrEmpty(Key); }
        }
    }
}
