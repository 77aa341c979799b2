using System;
using System.Collections.Generic;
using jalriNor.Datas.Sqlites.YxSqlite;
using jalriNor.Devs;

namespace jalriNor.Datas.Sqlites.Orm
{
    /// <summary>
    /// A data model over one SQLite file. The constructor opens the database named by GetDbName
    /// under the persistent data folder and runs NewGenerator's Generate, which creates, seeds or
    /// upgrades the tables. Rows are then read once per class and kept: SelectAll hands out the
    /// same row objects every time, so state set on a row after loading stays with it. The model
    /// may be built on a worker thread; the connection and the row cache are locked.
    /// </summary>
    public abstract class SqliteOrmModel
    {
        /// <summary>
        /// The connection string of the model last opened.
        /// </summary>
        public static string sConnectionString;

        private YxSqliteHelper sqliteHelper;

        private YxSqliteOrmHelper ormHelper;

        private readonly Dictionary<Type, object> rowCache = new Dictionary<Type, object>();

        protected SqliteOrmModel()
        {
            sConnectionString = YxSqliteHelper.GetConnectionString(GetDbName());
            sqliteHelper = new YxSqliteHelper(sConnectionString);
            ormHelper = new YxSqliteOrmHelper(sqliteHelper);

            Generator generator = NewGenerator();
            if (generator != null)
            {
                try
                {
                    generator.Generate(ormHelper, generator.GetGenerateInfos());
                }
                catch (Exception e)
                {
                    // A generator stopped between its "begin" and "end" would leave the
                    // transaction open for every later statement.
                    Logger.E(e);
                    sqliteHelper.Rollback();
                    throw;
                }
            }
        }

        /// <summary>
        /// The database file name, e.g. "game.db".
        /// </summary>
        protected abstract string GetDbName();

        /// <summary>
        /// The generator that builds the tables; null builds none.
        /// </summary>
        protected abstract Generator NewGenerator();

        /// <summary>
        /// Every row of T's table in rowid order, as a new list over the cached row objects:
        /// callers may sort the list, and what they set on a row is seen by every later caller.
        /// </summary>
        public List<T> SelectAll<T>()
        {
            lock (rowCache)
            {
                object rows;
                if (!rowCache.TryGetValue(typeof(T), out rows))
                {
                    rows = ormHelper.SelectAll<T>();
                    rowCache[typeof(T)] = rows;
                }
                return new List<T>((List<T>)rows);
            }
        }

        /// <summary>
        /// Saves every column of the row to the row with the same key. The cached row objects are
        /// not swapped: a copy passed in is written to the database only.
        /// </summary>
        public void Update<T>(T t)
        {
            ormHelper.Update(t);
        }

        public virtual void CloseConnection()
        {
            sqliteHelper.Close();
        }
    }
}
