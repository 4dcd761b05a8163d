using System;
using Tools.SingletonTool.Base;
using Tools.SingletonTool.Manager;
using Tools.SingletonTool.Static;

namespace Tools.SingletonTool.Example
{
    /// <summary>
    /// Plain class shared through Signlethon and SinglethonManager.
    /// </summary>
    class Counter
    {
        public int Count;
    }

    /// <summary>
    /// Gets its name once, when it is created.
    /// </summary>
    class Greeter : ISignlethonWithParams<string>
    {
        public string Name;

        public void SetParams(string param)
        {
            Name = param;
        }
    }

    /// <summary>
    /// Same as Greeter, but held through SignlethonWithParamsManager.
    /// </summary>
    class ManagedGreeter : Greeter
    {
    }

    static class Program
    {
        /// <summary>
        /// Uses each holder and prints whether the same instance comes back. The first argument is
        /// the param, "world" when there is none.
        /// </summary>
        static void Main(string[] args)
        {
            string param = args.Length > 0 ? args[0] : "world";

            Counter counter = Signlethon<Counter>.Get();
            counter.Count++;
            ISignlethonManager<Counter> counters = new SinglethonManager<Counter>();
            counters.Get().Count++;
            Console.WriteLine($"Signlethon: count {counter.Count}, same through SinglethonManager: {counters.Get() == counter}");

            Greeter greeter = SignlethonWithParams<Greeter, string>.Create(param);
            Console.WriteLine($"SignlethonWithParams: name {greeter.Name}, same on Get: {SignlethonWithParams<Greeter, string>.Get() == greeter}");

            ISignlethonManager<ManagedGreeter> created = new SignlethonWithParamsManager<ManagedGreeter, string>(param);
            ISignlethonManager<ManagedGreeter> attached = new SignlethonWithParamsManager<ManagedGreeter, string>();
            Console.WriteLine($"SignlethonWithParamsManager: name {created.Get().Name}, same when attached: {attached.Get() == created.Get()}");
        }
    }
}
