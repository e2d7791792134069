using System;

namespace eventDemo
{
  // Subscriber class defines two handlers, one instance and one static
  public class Subscriber
  {
    // Subscribers register a callback(s) with publisher
    public Subscriber(Publisher pub)
    {
      pub.someEvent += new Publisher.someEventHandler(instanceHandler_OnSomeEvent);
      // Added after the instance handler, so it prints second.
      pub.someEvent += new Publisher.someEventHandler(staticHandler_OnSomeEvent);
    }
    // an instance callback method
    void instanceHandler_OnSomeEvent(object obj, EventArgs seva)
    {
      Console.Write("\n  Subscriber.instanceHandler called");
      // The delegate only promises EventArgs, so this cast throws InvalidCastException if the
      // event is raised with any other args type.
      Console.Write("\n  " + ((someEventArgs)seva).msg);
    }
    // a static callback method
    static void staticHandler_OnSomeEvent(object obj, EventArgs seva)
    {
      Console.Write("\n\n  Subscriber.staticHandler called");
      Console.Write("\n  " + ((someEventArgs)seva).msg);
    }
  }
}
