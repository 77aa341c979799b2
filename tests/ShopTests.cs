using System;
using System.IO;
using jalriNor.Cs;
using jalriNor.Excel;
using jalriNor.Legion;
using jalriNor.Unity;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>Shops, offers, purchases, the profile and the reward pop-up.</summary>
    public class ShopTests
    {
        static int Count(string id)
        {
            return GameData.Instance.GetItemInfo(id).count;
        }

        /// <summary>
        /// The one test where a purchase is paid: the test plays the platform's part. The paid gold
        /// is credited × the VIP tier's factor with its VIP points, once, also when the game stopped
        /// before the credit and a load through the Loading scene wakes a second handler.
        /// </summary>
        [Fact]
        public void APaidPurchaseIsCreditedOnceWithTheVipFactorAlsoAfterARestart()
        {
            using (GameRun run = new GameRun())
            {
                GameRun.StartProgram();
                Singleton<GameContext>.Instance.st_vippoint = 120;
                int gold = Count("item02");
                // Paid for the first gold pack (50 gold, 20 VIP points), then the game stops.
                UnityHandler.Instance.OnPurchaseSuccess("6");
                GameRun.EndProgram();
                Assert.Equal(gold, Count("item02"));

                GameRun.StartProgram();
                GameRun.RunUntil(() => false, 1);
                Assert.Equal(gold + 55, Count("item02"));
                Assert.Equal(140, Singleton<GameContext>.Instance.st_vippoint);
                Assert.Equal(-1, PlayerPrefs.GetInt("AAA", -1));

                // Paid again, and the player goes through the Loading scene before the credit.
                UnityHandler.Instance.OnPurchaseSuccess("6");
                DoodleLegion.Instance.SceneLoadAsync("Main", "Loading");
                Assert.True(GameRun.RunUntil(() => Application.loadedLevelName == "Loading", 5));
                Assert.True(GameRun.RunUntil(() => Application.loadedLevelName == "Main" && NGUIManager.Instance.CurrentState is MainState && !NGUIManager.Instance.IsLocked, 20));
                GameRun.RunUntil(() => false, 1);
                Assert.Equal(gold + 110, Count("item02"));
                Assert.Equal(160, Singleton<GameContext>.Instance.st_vippoint);

                // In the Main scene after that load the kept handler still hears the platform.
                UnityHandler.Instance.OnPurchaseSuccess("0");
                int bucks = Count("item01");
                GameRun.RunUntil(() => false, 1);
                Assert.Equal(bucks + (int)(GameData.Instance.SelectAll<Bucks>()[0].count * 1.1f), Count("item01"));
                GameRun.EndProgram();
            }
        }
    }
}
