using System;
using System.Net.Http;

namespace Com.Evletro.Push
{
    /// <summary>
    /// Factory class for IController instances.
    /// </summary>
    public static class Factory
    {
        /// <summary>
        /// Class of implementation to create. Must implement IFactoryImpl. Create returns null while this is not set.
        /// </summary>
        public static Type TemplateType = null;

        /// <summary>
        /// Create IController instance with given arguments.
        /// </summary>
        /// <param name="baseUrl"></param>
        /// <param name="channel"></param>
        /// <returns></returns>
        public static IController Create(string baseUrl, string channel)
        {
            // Without a registered implementation type, Create returns null rather than throwing,
            // so callers must check the result.
            if (TemplateType == null)
            {
                return null;
            }
            // TemplateType needs a public parameterless constructor for Activator.CreateInstance;
            // a type not implementing IFactoryImpl makes the cast null and the call throws
            // NullReferenceException.
            return (Activator.CreateInstance(TemplateType) as IFactoryImpl).Create(baseUrl, channel);
        }
    }

    /// <summary>
    /// Implemented by the concrete client library and registered through Factory.TemplateType.
    /// </summary>
    public interface IFactoryImpl
    {
        IController Create(string baseUrl, string channel);
    }
}
