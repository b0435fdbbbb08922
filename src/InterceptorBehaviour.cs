/*
 * Wraps each intercepted call: it runs the rest of the Unity pipeline, then, if the result carries
 * an exception, logs the method, its arguments and the exception through the injected ILogging,
 * and returns the result unchanged.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Contracts.Service;
using Microsoft.Practices.Unity.InterceptionExtension;

namespace Services
{
    /// <summary>
    /// A class that will log all exceptions from a method invocation
    /// </summary>
    public class InterceptorBehaviour : IInterceptionBehavior
    {
        private readonly ILogging _logging;

        public InterceptorBehaviour(ILogging logging)
        {
            _logging = logging;
        }

        public IMethodReturn Invoke(IMethodInvocation input, GetNextInterceptionBehaviorDelegate getNext)
        {
            Debug.WriteLine("Before method execution");
            // Calling the delegate returned by getNext continues the chain toward the target
            // method.
            var methodReturn = getNext()(input, getNext);
            // An exception thrown by the target arrives inside the result rather than propagating
            // here.
            if (methodReturn.Exception != null)
                _logging.Log(
                    $"Exception occurred in {input.MethodBase}.\nParameters: {string.Join(",", input.Inputs.Cast<object>())}\nException:\u00A0{methodReturn.Exception}");
            Debug.WriteLine("After method execution");
            return methodReturn;
        }

        public IEnumerable<System.Type> GetRequiredInterfaces()
        {
            return System.Type.EmptyTypes;
        }

        public bool WillExecute => true;
    }
}
