using System;
using System.Reflection;
using System.Resources;

namespace SoftProtectPro.Special
{
    /// <summary>
    /// Read information from licence file (the resources of this program)
    /// </summary>
    public class ResourcesReader
    {
        /// <summary>
        /// Singleton. The constructor is hide.
        /// </summary>
        private ResourcesReader()
        {

        }

        /// <summary>
        /// Read the resource that ResourcesCreator wrote into "(name).resources"
        /// </summary>
        public static object Read(string name)
        {
            return new ResourceManager(name, Assembly.GetExecutingAssembly()).GetObject(name);
        }
    }
}
