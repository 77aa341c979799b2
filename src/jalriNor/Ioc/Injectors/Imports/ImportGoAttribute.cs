/*
 * ImportAttribute with an extra GoName string property, settable as a named argument.
 */
namespace jalriNor.Ioc.Injectors.Imports
{
    public class ImportGoAttribute : ImportAttribute
    {
        public ImportGoAttribute()
        {
        }

        public string GoName { get; set; }
    }
}
