using System.Collections.Generic;

namespace jalriNor.Datas.Sqlites.Orm
{
    /// <summary>
    /// Creates a model's tables and seeds or upgrades them; SqliteOrmModel runs it once when the
    /// model opens its database.
    /// </summary>
    public abstract class Generator
    {
        public abstract void Generate(IOrm sqliteHelper, List<GenerateInfo> generateInfos);

        public abstract List<GenerateInfo> GetGenerateInfos();
    }
}
