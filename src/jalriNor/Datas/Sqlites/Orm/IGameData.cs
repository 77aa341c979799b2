namespace jalriNor.Datas.Sqlites.Orm
{
    /// <summary>
    /// Marks the game's data model, the object handed to the data provider.
    /// </summary>
    public interface IGameData
    {
    }
}
