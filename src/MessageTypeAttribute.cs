using System;

namespace Elladex.Messaging.GptProxy.Recs;

/// <summary>
/// The message type number that a request travels under.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public class MessageTypeAttribute : Attribute
{
    public MessageTypeAttribute(int type)
    {
        Type = type;
    }

    public int Type { get; }
}
