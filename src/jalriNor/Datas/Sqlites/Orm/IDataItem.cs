namespace jalriNor.Datas.Sqlites.Orm
{
    /// <summary>
    /// A table row that names its own key, e.g. a row class answering its ID column.
    /// </summary>
    public interface IDataItem<T>
    {
        T DataId { get; set; }
    }
}
