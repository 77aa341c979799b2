/*
 * ExportAttribute variant without a key constructor; a key can still be set through the Key
 * property.
 */
namespace jalriNor.Ioc.Injectors.Exports
{
    public class ExportGoAttribute : ExportAttribute
    {
        public ExportGoAttribute()
        {
        }
    }
}
