namespace Tools.SingletonTool.Static
{
    /// <summary>
    /// Instance of a class with just one instance at the applictation
    /// Use Get() to create:
    ///    1.- If not create the object instance it will have new instance
    ///    2.- else it will just return the existing instance        
    /// </summary>
    /// <typeparam name="T">Object type to create a single instance</typeparam>
    public static class Signlethon<T> where T : class, new()
    {
        /// <summary>
        /// Each closed generic type has its own field, so every T keeps a separate instance.
        /// </summary>
        static T single;

        public static bool ExistInstance
        {
            get { return single != null; }
        }

        public static T Get()
        {
            // Creates on first request, so every later call returns this same object.
            if (single == null) single = new T();
            return single;
        }
    }

}
