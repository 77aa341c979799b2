namespace jalriNor.Datas.Sqlites.Orm
{
    /// <summary>
    /// One source table a generator may import; the game's generator seeds its tables by code and
    /// hands out none.
    /// </summary>
    public class GenerateInfo
    {
    }
}
