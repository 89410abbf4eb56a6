/*
 * Holds the types T that the configuration router accepts: a config record and a list of config
 * records.
 */
using EMR.EFMODEL.DataModels;
using System;
using System.Collections.Generic;

namespace EMR.GetManager.GetConfigBO
{
    class TypeCollection
    {
        internal static readonly List<Type> EmrConfig = new List<Type>() {
            typeof(EMR_CONFIG),
            typeof(List<EMR_CONFIG>),
        };
    }
}
