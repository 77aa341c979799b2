namespace jalriNor.Datas.Sqlites.Orm
{
    /// <summary>
    /// A column value of the class's own type, stored as TEXT: written with ToString and read back
    /// into a new instance with FromString.
    /// </summary>
    public interface IColumnParser
    {
        void FromString(string str);
    }
}
