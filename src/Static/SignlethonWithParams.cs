using System;
using Tools.SingletonTool.Base;

namespace Tools.SingletonTool.Static
{
    /// <summary>
    /// Instance of a class with just one instance at the applictation
    /// Use Create(p) to create:
    ///    1.- If not create the object instance
    ///    2.- If creating the object instance set params with p        
    /// Use Get() to get instance
    /// </summary>
    /// <typeparam name="T">Object type to create a single instance</typeparam>
    /// <typeparam name="P">Params to set at the object when creating it</typeparam>
    public static class SignlethonWithParams<T, P> where T : ISignlethonWithParams<P>, new()
    {
        /// <summary>
        /// Kept apart from Signlethon&lt;T&gt;, so the same T can have one instance here for each
        /// P.
        /// </summary>
        static T single;
        public static bool ExistInstance
        {
            get { return single != null; }
        }
        public static T Create(P p)
        {
            // Creation happens only once. A second Create throws instead of replacing the instance
            // or setting params again.
            if (ExistInstance) throw new Exception("SinglCreate.Create | Singlethon instance already exist");               
            single = new T();
            // The field is assigned before SetParams runs, so the instance counts as existing even
            // if SetParams throws.
            single.SetParams(p);
            return single;
        }

        public static T Get()
        {
            // Get never creates. Create(p) must run first.
            if (!ExistInstance) throw new Exception("SinglCreate.Get() | Singlethon not create. Use Create(p)");
            return single;
        }
    }
}
