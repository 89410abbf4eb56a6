/*
 * Holds the types T that the device router accepts: a device record and a list of device records.
 */
using EMR.EFMODEL.DataModels;
using System;
using System.Collections.Generic;

namespace EMR.GetManager.GetDeviceBO
{
    class TypeCollection
    {
        internal static readonly List<Type> EmrDevice = new List<Type>() {
            typeof(EMR_DEVICE),
            typeof(List<EMR_DEVICE>),
        };
    }
}
