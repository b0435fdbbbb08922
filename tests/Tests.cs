/*
 * Checks with xUnit that InterceptorBehaviour returns each inner result as the same object and
 * traces both calls.
 */
#:package xunit.v3@3.2.2
#:project ../src/Security.csproj
using System.Diagnostics;
using Microsoft.Practices.Unity.InterceptionExtension;
using Services;
using Xunit;

public class InterceptorBehaviourTests
{
    [Fact]
    public void LogsTheExceptionAndHandsEachReturnOn()
    {
        var log = new StringWriter();
        Trace.Listeners.Add(new TextWriterTraceListener(log));
        var behaviour = new InterceptorBehaviour(new Logging());
        var method = typeof(object).GetMethod("ToString");
        var failed = new MethodReturn(null, new InvalidOperationException("boom"));
        var passed = new MethodReturn(7, null);

        // The null input appears as an empty item between the commas in the expected Parameters
        // line.
        Assert.Same(failed, behaviour.Invoke(new MethodInvocation(method, new object?[] { "a", null, 1 }), () => (_, _) => failed));
        Assert.Same(passed, behaviour.Invoke(new MethodInvocation(method, new[] { "b" }), () => (_, _) => passed));
        // Flushing moves buffered listener text into the StringWriter before it is compared.
        Trace.Flush();
        // Only the failing call adds exception lines; the passing one traces just the before and
        // after lines.
        Assert.Equal(
            "Before method execution\nException occurred in System.String ToString().\nParameters: a,,1\nException:\u00A0System.InvalidOperationException: boom\nAfter method execution\n" +
            "Before method execution\nAfter method execution\n", log.ToString());
    }
}
