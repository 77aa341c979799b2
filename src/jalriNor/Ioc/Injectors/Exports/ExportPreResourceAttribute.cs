/*
 * Preloads an asset from a Resources path. Load ignores its type argument, calls Resources.Load on
 * Path, logs a warning when nothing is found, and otherwise hands the loaded object to
 * Injector.AddExporter.
 */
using UnityEngine;

namespace jalriNor.Ioc.Injectors.Exports
{
    public class ExportPreResourceAttribute : ExportPreAttribute
    {
        public ExportPreResourceAttribute(string path)
        {
            Path = path;
        }

        public virtual string Path { get; set; }

        public override void Load(System.Type type)
        {
            var  obj = Resources.Load(Path);
            if (obj == null)
            {
                Debug.LogWarning("Resource " + Path + " is not found");
            }
            else
            {
                Injector.AddExporter(obj);
            }
        }
    }
}
