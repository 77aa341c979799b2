/*
 * Export that is prepared before its class is injected: the Injector calls Load with the marked
 * class, and a subclass loads what it names and hands it to Injector.AddExporter.
 */
namespace jalriNor.Ioc.Injectors.Exports
{
    public abstract class ExportPreAttribute : ExportAttribute
    {
        public abstract void Load(System.Type type);
    }
}
