using System;

namespace eventDemo
{
  class eventDemo
  {
    [STAThread]
    static void Main(string[] args)
    {
      Console.Write("\n  Demonstrating use of Delegates ");
      Console.Write("\n ================================\n");
      // create publisher, that specifies raising of delegates
      Publisher pub = new Publisher();
      // create subscriber, that specifies handling of delegates
      new Subscriber(pub);
      // generate an event where delegate called, for subscriber
      pub.Publish();
      Console.Write("\n\n");
    }
  }
}
