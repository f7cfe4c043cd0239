/*
 * Returns a new, empty component list on every call; nothing is ever added to it.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Brarovo.WatchDog.Core
{
    public class Collector
    {      
        public static List<Component> GetComponents()
        {
            List<Component> components = new List<Component>();
            return components;
        }   
    }
}
