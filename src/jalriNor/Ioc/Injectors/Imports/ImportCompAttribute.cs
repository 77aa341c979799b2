/*
 * Adds to ImportGoAttribute a public compType field holding a System.Type.
 */
using System;
namespace jalriNor.Ioc.Injectors.Imports
{
    public class ImportCompAttribute : ImportGoAttribute
    {
        public System.Type compType;

        public ImportCompAttribute()
        {

        }
    }
}
