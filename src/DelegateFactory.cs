using System;
using LuaInterface;

/// <summary>
/// Turns a Lua function into the C# delegate type a wrap asks for.
/// </summary>
public static class DelegateFactory
{
    public static Delegate CreateDelegate(Type t, LuaFunction func)
    {
        if (t == typeof(Action))
        {
            return new Action(() => func.Call());
        }
        if (t == typeof(Action<NotiData>))
        {
            return new Action<NotiData>(data => func.Call(data));
        }
        throw new LuaException("no delegate factory for " + t.FullName);
    }
}
