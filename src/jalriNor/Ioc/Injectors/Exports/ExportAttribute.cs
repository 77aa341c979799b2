/*
 * Marks a class, method or field for export, with an optional key given to the constructor or the
 * Key property; HasKey is true only for a non-null, non-empty key.
 */
using System;

namespace jalriNor.Ioc.Injectors.Exports
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Field)]
   public class ExportAttribute : Attribute
    {
        public ExportAttribute()
        {
        }
 
        public ExportAttribute(string key)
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
