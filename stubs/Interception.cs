// Stand-in for Unity's interception extension, which no package source serves here:
// only the types that src/ and the example use. No proxy and no container.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace Microsoft.Practices.Unity.InterceptionExtension
{
    public delegate Func<IMethodInvocation, GetNextInterceptionBehaviorDelegate, IMethodReturn> GetNextInterceptionBehaviorDelegate();

    public interface IInterceptionBehavior
    {
        IMethodReturn Invoke(IMethodInvocation input, GetNextInterceptionBehaviorDelegate getNext);
        IEnumerable<Type> GetRequiredInterfaces();
        bool WillExecute { get; }
    }

    public interface IMethodInvocation
    {
        MethodBase MethodBase { get; }
        IEnumerable Inputs { get; }
    }

    public interface IMethodReturn
    {
        object ReturnValue { get; }
        Exception Exception { get; }
    }

    public record MethodInvocation(MethodBase MethodBase, IEnumerable Inputs) : IMethodInvocation;

    public record MethodReturn(object ReturnValue, Exception Exception) : IMethodReturn;
}
