/*
 * Keeps a registry of application domains keyed by friendly name, so that a domain can be created
 * once, found again later and unloaded by name. CreateDomain returns the registered domain when
 * the name is already taken and ignores its other arguments in that case. Unload removes the entry
 * before unloading the domain, so a later CreateDomain with that name builds a fresh domain. The
 * dictionary has no lock of its own; in CrossAppDomainSingleton every call into it is made while
 * holding s_oSync.
 */
using System;
using System.Collections.Generic;

namespace Obsaro.FormulaEngine.Compiler
{
    internal static class AppDomainHelper
    {
        static private Dictionary<String, AppDomain> _domains =
            new Dictionary<String, AppDomain>();

        /// <summary>
        /// Returns null rather than throwing when the name was never created or has already been
        /// unloaded.
        /// </summary>
        internal static AppDomain GetAppDomain(String friendlyName)
        {
            AppDomain retVal;

            if(_domains.TryGetValue(friendlyName, out retVal))
            {
                return retVal;
            }
            
            return null;
        }

        internal static AppDomain CreateDomain(String friendlyName, 
            System.Security.Policy.Evidence evidence, 
            String directoryName, String relativeSearchPath, bool shadowCopyFiles)
        {
            AppDomain retVal;

            if (!_domains.TryGetValue(friendlyName, out retVal))
            {
                retVal = AppDomain.CreateDomain(friendlyName, evidence, 
                    directoryName, relativeSearchPath, shadowCopyFiles);
                _domains.Add(friendlyName, retVal);
            }

             return retVal;
        }

        internal static void Unload(String friendlyName)
        {
            AppDomain target;
            if (_domains.TryGetValue(friendlyName, out target))
            {
                _domains.Remove(friendlyName);
                AppDomain.Unload(target);
                target = null;
            }
        }
    }
}
