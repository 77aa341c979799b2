/*
 * Base for commands whose Execute returns a value of type T instead of chaining to a next command.
 */
namespace jalriNor.Commands {
	public abstract class AbsResultCommand<T> {
		public abstract T Execute(Commander commander, object obj);
	}
}
