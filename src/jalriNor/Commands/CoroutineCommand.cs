/*
 * Command that starts its enumerator as a coroutine on the commander and then chains straight to
 * the next command. The next command does not wait for the coroutine to finish.
 */
using System.Collections;
using jalriNor.Commands;

namespace jalriNor.Commands {
    public class CoroutineCommand : AbsCommand {
        private IEnumerator enumerator;

        public CoroutineCommand(IEnumerator enumerator) {
            this.enumerator = enumerator;
        }

        public override void Execute(Commander commander, object obj) {
            commander.StartCoroutine(enumerator);
            this.OnExecuteEnd(commander, obj);
        }

        public override void OnExecuteEnd(Commander commander, object obj) {
            if(nextCommand != null) {
                nextCommand.Execute(commander, obj);
            }
        }
    }
}
