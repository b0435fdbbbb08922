/*
 * Parses each command-line argument to an int through InterceptorBehaviour, tracing to the
 * console, and prints the value or the error message.
 */
#:project ../src/Security.csproj
using System.Diagnostics;
using Microsoft.Practices.Unity.InterceptionExtension;
using Services;

Trace.Listeners.Add(new ConsoleTraceListener());
var behaviour = new InterceptorBehaviour(new Logging());
var parse = typeof(int).GetMethod("Parse", [typeof(string)]);
foreach (var arg in args)
{
    var result = behaviour.Invoke(new MethodInvocation(parse, new[] { arg }), () => (input, _) =>
    {
        // A FormatException is returned, not thrown, so the loop goes on to the next argument.
        try { return new MethodReturn(int.Parse(arg), null); }
        catch (FormatException e) { return new MethodReturn(null, e); }
    });
    Console.WriteLine(result.Exception?.Message ?? result.ReturnValue);
}
