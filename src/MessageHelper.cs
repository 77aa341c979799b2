/*
 * Static shortcuts that wrap a message array in SwitchMessage, SwitchMessageC, SwitchType or
 * SwitchTypeC builders, such as the SwitchMessage that Bullet.Handle matches on.
 */
using jalriNor.Cs;
using jalriNor.Sniper.Core;
using jalriNor.Sniper.Messages;

public class MessageHelper
    
{
    /// <summary>
    /// T is limited to reference types.
    /// </summary>
    public static SwitchMessage<MessageType, T> OnMessage<T>(MessageType messageType, params object[] messages) where T : class
    {
        return new SwitchMessage<MessageType, T>(messageType, messages);
    }

    /// <summary>
    /// Untyped form: the payload type is fixed to object.
    /// </summary>
    public static SwitchMessage<MessageType, object> OnMessage(MessageType messageType, params object[] messages)
    {
        return new SwitchMessage<MessageType, object>(messageType, messages);
    }

    public static SwitchMessageC<MessageType> OnMessageC(MessageType messageType, params object[] messages)
    {
        return new SwitchMessageC<MessageType>(messageType, messages);
    }

    public static SwitchType<T> OnType<T>(params object[] messages)
    {
        return SwitchType<T>.On<T>(messages);
    }

    /// <summary>
    /// Non-generic form that fixes the type argument to int.
    /// </summary>
    public static SwitchType<int> OnType(params object[] messages)
    {
        return SwitchType<int>.On<int>(messages);
    }

    public static SwitchTypeC OnTypeC(params object[] messages)
    {
        return SwitchTypeC.On(messages);
    }
}
