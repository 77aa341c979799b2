using jalriNor.Datas.Sqlites.Orm;

namespace jalriNor.Legion.Routers.Common
{
	/// <summary>
	/// Router entry for the game data kept in SQLite.
	/// </summary>
	public class SqliteProvider : IProvider
	{
		private readonly IGameData gameData;

		public SqliteProvider(IGameData gameData)
		{
			this.gameData = gameData;
		}
	}
}
