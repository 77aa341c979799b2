/*
 * Event carrying a warning id, its text and a flag for whether to show it. C_UNDERATTACK is a
 * ready-made text for content.
 */
using jalriNor.Sniper.Core;

namespace jalriNor.Sniper.Messages {
    public class NpcWarningEvent
        : AbsSniperEvent {
        public const string C_UNDERATTACK = "Your are under attack!";
        public string id;
        public string content;
        public bool show;

        public NpcWarningEvent(string id, string content, bool show) {
            this.id = id;
            this.content = content;
            this.show = show;
        }

    }
}
