/*
 * Base of a command chain: OnExecuteEnd passes the same commander and object to nextCommand, and
 * the chain ends where nextCommand is null.
 */
namespace jalriNor.Commands {
    public abstract class AbsCommand {
        public AbsCommand nextCommand;
        public abstract void Execute(Commander commander, object obj);

        public virtual void OnExecuteEnd(Commander commander, object obj) {
            if(nextCommand != null) {
                nextCommand.Execute(commander, obj);
            }
        }
    }
}
