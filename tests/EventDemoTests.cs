/*
 * Tests for the event demo that capture console output and compare the printed text. Output sends
 * Console.Out to a buffer while each action runs; the tests drive the program's entry point, a
 * handler-less Publisher, and a Publisher given its own handler before a Subscriber attaches.
 */
using System;
using System.IO;
using eventDemo;
using Xunit;

namespace eventDemo.Tests
{
  // one class: every test swaps the shared Console.Out
  public class EventDemoTests
  {
    /// <summary>
    /// Returns all text the action wrote; the old writer is restored in finally, so a throwing
    /// action cannot leave later output going into this buffer.
    /// </summary>
    static string Output(Action action)
    {
      TextWriter console = Console.Out;
      StringWriter writer = new StringWriter();
      Console.SetOut(writer);
      try
      {
        action();
      }
      finally
      {
        Console.SetOut(console);
      }
      return writer.ToString();
    }

    [Fact]
    public void MainPrintsTheWholeDemo()
    {
      string text = Output(() =>
        typeof(Publisher).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] }));
      Assert.Equal(
        "\n  Demonstrating use of Delegates \n ================================\n" +
        "\n  Constructing Publisher object\n" +
        "\n  Publisher invoking callbacks for someEvent\n" +
        "\n  Subscriber.instanceHandler called\n    invoked by Publisher.Publish()" +
        "\n\n  Subscriber.staticHandler called\n    invoked by Publisher.Publish()\n\n", text);
    }

    [Fact]
    public void PublishWithNoSubscribersOnlyAnnounces()
    {
      string text = Output(() => new Publisher().Publish());
      Assert.Equal(
        "\n  Constructing Publisher object\n\n  Publisher invoking callbacks for someEvent\n", text);
    }

    [Fact]
    public void HandlersRunInOrderOnOneArgsObjectAndAThrowStopsTheRest()
    {
      string text = Output(() =>
      {
        Publisher pub = new Publisher();
        // Subscribed first, so it runs before the Subscriber's handlers; both then print
        // "changed", showing they all receive one args object.
        pub.someEvent += (sender, seva) => ((someEventArgs)seva).msg = "changed";
        new Subscriber(pub);
        pub.Publish();
      });
      Assert.EndsWith(
        "\n  Subscriber.instanceHandler called\n  changed" +
        "\n\n  Subscriber.staticHandler called\n  changed", text);

      Exception thrown = new InvalidOperationException("first handler");
      text = Output(() =>
      {
        Publisher pub = new Publisher();
        // The same exception object must escape Publish, and the missing Subscriber output checked
        // below shows no later handler ran.
        pub.someEvent += (sender, seva) => throw thrown;
        new Subscriber(pub);
        Assert.Same(thrown, Assert.Throws<InvalidOperationException>(() => pub.Publish()));
      });
      Assert.DoesNotContain("Subscriber", text);
    }
  }
}
