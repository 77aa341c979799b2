/*
 * MonoBehaviour form of a command, so it can sit on a GameObject. Its OnExecuteEnd is not virtual
 * and chains into a plain AbsCommand.
 */
using UnityEngine;

namespace jalriNor.Commands {
    public abstract class AbsUpdateCommand : MonoBehaviour {
        public AbsCommand nextCommand;
        public abstract void Execute(Commander commander, object obj);
        public void OnExecuteEnd(Commander commander, object obj) {
            if(nextCommand != null) {
                nextCommand.Execute(commander, obj);
            }
        }
	}
}
