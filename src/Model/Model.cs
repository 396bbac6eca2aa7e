/*
 * Keeps two static registries of modules keyed by node number and routes each received message to
 * the module whose node matches it. Clearing a registry disposes every module first, so register
 * observers are told before the entries are dropped.
 */
using System.Collections.Generic;

using UIConfigurator.Comms.Cpts;

namespace UIConfigurator.Model
{
    public static class Acms
    {
        public static Dictionary<byte, Module> acms = new Dictionary<byte, Module>();

        public static bool UpdateFromComms(Cpt cpt)
        {
            if (acms.ContainsKey(cpt.Node))
            {
                return acms[cpt.Node].UpdateFromComms(cpt);
            }
            return false;
        }

        public static void Clear()
        {
            foreach (Module acm in acms.Values)
            {
                acm.Dispose();
            }
            acms.Clear();
        }
    }

    public static class Modules
    {
        public static Dictionary<byte, Module> modules = new Dictionary<byte, Module>();

        /// <summary>
        /// Replaces any module already registered for the same node.
        /// </summary>
        public static void Add(Module module)
        {
            modules[module.Node] = module;
        }

        /// <summary>
        /// Returns false when no module is registered for the message's node.
        /// </summary>
        public static bool UpdateFromComms(Cpt cpt)
        {
            if (modules.ContainsKey(cpt.Node))
            {
                return modules[cpt.Node].UpdateFromComms(cpt);
            }
            return false;
        }

        public static void Clear()
        {
            foreach (Module module in modules.Values)
            {
                module.Dispose();
            }
            modules.Clear();
        }
    }
}
