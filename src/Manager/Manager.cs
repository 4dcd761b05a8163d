using System;
using Tools.SingletonTool.Base;
using Tools.SingletonTool.Static;

namespace Tools.SingletonTool.Manager
{

    /// <summary>
    /// Intermedierary manager of the Signleton classes to abstract its use on the library
    /// It creates if already doesn´t exist an intance of the class 
    /// </summary>
    /// <typeparam name="T">Object type to create a single instance</typeparam>
    /// <typeparam name="P">Parameter of the instance</typeparam>
    public class SignlethonWithParamsManager<T, P> : ISignlethonManager<T> where T : class, ISignlethonWithParams<P>, new()
    {
        /// <summary>
        /// Only attaches to an instance already made by Create. It never creates one, so it throws
        /// while none exists.
        /// </summary>
        public SignlethonWithParamsManager()
        {
            if (!SignlethonWithParams<T, P>.ExistInstance)
                throw new Exception("Instance not create. Use SignlethonWithParamsManager(P param) first");
        }

        /// <summary>
        /// Goes through Create, so building a second manager with a parameter throws because the
        /// instance already exists.
        /// </summary>
        public SignlethonWithParamsManager(P param)
        {
            SignlethonWithParams<T, P>.Create(param);
        }

        /// <summary>
        /// Every manager for the same T and P returns the same shared instance.
        /// </summary>
        public T Get()
        {
            return SignlethonWithParams<T, P>.Get();
        }
    }


    /// <summary>
    /// Intermedierary manager of the Signleton classes to abstract its use on the library
    /// It creates if already doesn´t exist an intance of the class 
    /// </summary>
    /// <typeparam name="T">Object type to create a single instance</typeparam>
    public class SinglethonManager<T> : ISignlethonManager<T> where T : class, new()
    {
        /// <summary>
        /// The first call creates the instance through Signlethon&lt;T&gt;, and later calls reuse
        /// it.
        /// </summary>
        public T Get()
        {
            return Signlethon<T>.Get();
        }
    }
}
