using System;

namespace eventDemo
{
  // event args derive from System.EventArgs
  public class someEventArgs : EventArgs
  {
    public someEventArgs(string msg)
    {
      _msg = msg;
    }
    string _msg;
    public string msg
    {
      get { return _msg; }
      // Every handler receives the same args object, so a handler that sets msg changes what later
      // handlers print.
      set { _msg = value; }
    }
  }
  public class Publisher
  {
    // event delegate defines callback interface
    public delegate void someEventHandler(object sender, EventArgs seva);
    // declare the event based on that delegate type
    public event someEventHandler someEvent;

    public Publisher()
    {
      // at this point raising Publisher.someEvent
      // would cause error if there were no subscribers
      Console.Write("\n  Constructing Publisher object\n");
    }
    // raise event, starting callback sequence
    // in a more realistic application, Publish would be
    // called internally by Publisher methods that do useful work
    public void Publish()
    {
      // The args are built even when nobody has subscribed.
      someEventArgs seva =
        new someEventArgs("  invoked by Publisher.Publish()");
      Console.Write("\n  Publisher invoking callbacks for someEvent\n");
      // has anybody subscribed?
      if (someEvent != null)
      { // call each subscriber's OnSomeEvent method
        // Handlers run synchronously in the order they were added. If one throws, the later ones
        // are skipped and the exception reaches the caller of Publish.
        someEvent(this, seva);
      }
    }
  }
}
