/*
 * Runs command objects from a MonoBehaviour in three ways. Plain commands go through a coroutine
 * that logs any exception they throw. Result commands run inline and return their value. Update
 * commands are components found or created on a child GameObject named after their type.
 * ExecuteCommandQueue links commands through nextCommand and starts only the first one.
 */
using System.Collections;
using UnityEngine;
using jalriNor.Unity;
using jalriNor.Commands;
using Logger = jalriNor.Devs.Logger;
/// <summary>
/// 指挥器， 负责执行 Command
/// </summary>
public class Commander : SingletonScript<Commander> {


    public virtual void Execute(AbsCommand command) {
        // A null literal cannot convert to float, so this call resolves to the object overload and
        // runs the command in the same frame.
        Execute(command, null);
    }

    public virtual void Execute(AbsCommand command, float delay) {
        StartCoroutine(StartCommandC(command, null, delay));
    }

    public virtual void Execute(AbsCommand command, object obj) {
        // StartCoroutine runs the coroutine body up to its first yield before returning, so the
        // command executes synchronously here and the final yield only ends the coroutine a frame
        // later.
        StartCoroutine(StartCommandC(command, obj));
    }

    public virtual T Execute<T>(AbsResultCommand<T> command) {
        return Execute<T>(command, null);
    }

    public virtual T Execute<T>(AbsResultCommand<T> command, object obj) {
        return command.Execute(this, obj);
    }

    public virtual void Execute(System.Type updateCommandType) {
        Execute(updateCommandType, null);
    }

	public virtual void Execute(System.Type updateCommandType, System.Object obj) {
        AbsUpdateCommand cmd = FindOrNewUpdateCommand(updateCommandType);
        if (cmd != null) {
            cmd.Execute(this, obj);
        }
    }

    public AbsUpdateCommand FindOrNewUpdateCommand(System.Type updateCommand) {
        // Transform.Find looks up a direct child by the type's short Name, so two types with the
        // same short name share one child GameObject.
        var command = transform.Find(updateCommand.Name);

        GameObject go = null;
        if (command == null) {
            go = new GameObject(updateCommand.Name);
            go.transform.parent = this.transform;
        } else {
            go = command.gameObject;
        }

        AbsUpdateCommand cmd = null;
        // Reuses the component if the child already has one, so repeated calls keep the same
        // update command instance and its state.
        if (go.GetComponent(updateCommand) != null) {
            cmd = go.GetComponent(updateCommand) as AbsUpdateCommand;
        } else {
            cmd = go.AddComponent(updateCommand) as AbsUpdateCommand;
        }
        return cmd;
    }
  
    public IEnumerator StartCommandC(AbsCommand command, System.Object obj) {
        try {
            command.Execute(this, obj);
        } catch (System.Exception exception) {
            Logger.E(exception);
        }
        yield return null;
    }

	public IEnumerator StartCommandC(AbsCommand command, System.Object obj, float delay) {
        yield return new WaitForSeconds(delay);
        try {
            command.Execute(this, obj);
        } catch (System.Exception exception) {
            Logger.E(exception);
        }
        yield return null;
    }

    public virtual void ExecuteCommandQueue(params AbsCommand[] commands) {
        ExecuteCommandQueue(null, commands);
    }

    public virtual void ExecuteCommandQueue(object obj, params AbsCommand[] commands) {
        // Each command except the last gets a link to its successor; with zero or one command the
        // loop body never runs.
        for (int i = 0; i < (commands.Length - 1); i++) {
            AbsCommand current = commands[i];
            AbsCommand next = commands[i + 1];
            current.nextCommand = next;
        }
        if (commands.Length >= 1) {
            Execute(commands[0], obj);
        }
    }

    public virtual GameObject GetGameObject<T>() {
        var command = transform.Find(typeof(T).Name);
        if (command == null) {
            GameObject go = new GameObject(typeof(T).Name);
            go.transform.parent = this.transform;
            command = go.transform;
        }
        return command.gameObject;
    }
}
